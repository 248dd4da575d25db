/* Stand-in for the ActiveX container Mono lacks: gives one AxCDVRClientKit a stand-in kit by
   reflection (no patching), as CoCreateInstance and the COM connection point do on Windows.
   The launcher calls it from its EndInit patch; tests call it directly. */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxDVRClientKitModule;

namespace ClientKitHost
{
    public static class KitAttach
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private static readonly FieldInfo Instance = typeof(AxHost).GetField("instance", Private);

        /// <summary>
        /// Fills AxHost's private instance with a stand-in kit reading dataFile (null: servers.txt or
        /// CLIENTKIT_SERVERS), calls AttachInterfaces, gives the control its own multicaster as
        /// CreateSink would, and hands that multicaster to the kit as its sink. Call it on the UI
        /// thread: the kit's events are posted there.
        /// </summary>
        public static StandInKit Attach(AxCDVRClientKit control, string dataFile = null)
        {
            StandInKit kit = new StandInKit(dataFile);
            Instance.SetValue(control, kit);
            typeof(AxCDVRClientKit).GetMethod("AttachInterfaces", Private).Invoke(control, null);
            // What CreateSink does, less its ConnectionPointCookie: on Mono that constructor throws,
            // and the half-built cookie's finalizer throws again later and ends the process.
            AxCDVRClientKitEventMulticaster sink = new AxCDVRClientKitEventMulticaster(control);
            typeof(AxCDVRClientKit).GetField("eventMulticaster", Private).SetValue(control, sink);
            kit.SetSink(sink, SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext());
            return kit;
        }

        /// <summary>
        /// Shuts the stand-in kit down and clears instance, so that Mono's AxHost.Dispose does not
        /// pass a managed object to Marshal.ReleaseComObject (which throws). Call before disposing.
        /// </summary>
        public static void Detach(AxHost control)
        {
            StandInKit kit = Instance.GetValue(control) as StandInKit;
            if (kit != null)
            {
                kit.Shutdown();
            }
            Instance.SetValue(control, null);
        }
    }
}
