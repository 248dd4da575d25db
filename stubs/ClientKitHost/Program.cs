/* Stand-in launcher: plays the ActiveX container Mono lacks. It patches Mono's AxHost with
   Harmony so that forms holding AxHost controls can be shown and every AxCDVRClientKit gets the
   stand-in kit, then runs the program exe given as first argument on an STA thread.
   Usage: mono ClientKitHost.exe path/to/Program.exe [program arguments...] */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxDVRClientKitModule;
using HarmonyLib;

namespace ClientKitHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: ClientKitHost.exe <program.exe> [arguments...]");
                return 2;
            }

            Harmony harmony = new Harmony("ClientKitHost");
            Type ax = typeof(AxHost);
            // Mono's EndInit does nothing: attach the stand-in kit there, as creating the ActiveX would.
            harmony.Patch(AccessTools.Method(ax, "EndInit"), postfix: Hook("AfterEndInit"));
            // What Mono's AxHost throws on for a control that has no window of its own.
            harmony.Patch(AccessTools.Method(ax, "CreateHandle"), prefix: Hook("Skip"));
            harmony.Patch(AccessTools.Method(ax, "SetVisibleCore"), prefix: Hook("Skip"));
            harmony.Patch(AccessTools.Method(ax, "ProcessMnemonic"), prefix: Hook("NoMnemonic"));
            harmony.Patch(AccessTools.Method(ax, "Dispose", new[] { typeof(bool) }), prefix: Hook("BeforeDispose"));

            string path = Path.GetFullPath(args[0]);
            // The program's own dependencies (and types its resources name) load from its folder.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(Path.GetDirectoryName(path), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Assembly program = Assembly.LoadFrom(path);
            MethodInfo entry = program.EntryPoint;
            object[] entryArgs = entry.GetParameters().Length == 0 ? null : new object[] { args.Skip(1).ToArray() };
            int exitCode = 0;
            Thread ui = new Thread(() =>
            {
                object result = entry.Invoke(null, entryArgs);
                if (result is int)
                {
                    exitCode = (int)result;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            return exitCode;
        }

        private static HarmonyMethod Hook(string name)
        {
            return new HarmonyMethod(typeof(Program).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic));
        }

        private static void AfterEndInit(AxHost __instance)
        {
            AxCDVRClientKit kit = __instance as AxCDVRClientKit;
            if (kit != null)
            {
                KitAttach.Attach(kit);
            }
        }

        private static bool Skip()
        {
            return false;
        }

        private static bool NoMnemonic(ref bool __result)
        {
            __result = false;
            return false;
        }

        private static void BeforeDispose(AxHost __instance)
        {
            KitAttach.Detach(__instance);
        }
    }
}
