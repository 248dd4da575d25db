/*
 * Connects COM connection-point events to .NET delegates. Each event provider holds the
 * component's connection-point container and, on the first add_ call, looks up the connection
 * point for one source interface by IID. Every subscription creates its own sink helper holding
 * one delegate, advises it and keeps it with its cookie in a list. Removing the last helper
 * releases the connection point, and Dispose or the finalizer unadvises whatever is left. Sink
 * helpers implement the source interface, and each callback runs its delegate only if one is set.
 * All add, remove and finalize steps share the monitor on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
namespace DVRClientKitModule {
    internal sealed partial class IServersEvents_EventProvider : IServersEvents_Event , IDisposable {
        
        /// <summary>
        /// Holds the object passed to the constructor, already cast. Only Init uses it, to look up
        /// the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add_ call. It is null until the first add and goes
        /// back to null after the last helper is removed. Whenever m_ConnectionPoint is non-null
        /// this list is non-null too, because both are set together in Init and cleared together on
        /// the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value means "not connected". The add_ methods take null as the signal to call
        /// Init, and the remove methods reset it to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Replaces the helper list with a new empty one. It must therefore run only when no helper
        /// is registered, and that holds because its only callers invoke it while m_ConnectionPoint
        /// is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmpGuid;
            // Guid(byte[]) needs exactly 16 bytes. They must give the IID of the source interface
            // that IServersEvents_SinkHelper implements, or the lookup fails.
            byte[] bytes = new byte[] { 111, 169, 127, 79, 41, 65, 141, 77, 163, 77, 141, 201, 108, 147, 166, 15 };
            tmpGuid = new System.Guid(bytes);
            // The ComTypes declaration turns a failing HRESULT into an exception.
            // m_ConnectionPoint then stays null, so the next add_ call retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call advises a new helper and gets its own cookie, even when the same handler is
        /// added twice. The component then calls every advised helper for every event. A helper
        /// whose delegate for that event is null simply returns.
        /// </summary>
        public void add_OnAdded(IServersEvents_OnAddedEventHandler handler) {
            // The same monitor guards all add_ and remove_ methods and the finalizer's lock(this),
            // so the list and the connection point change together.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IServersEvents_SinkHelper helper = new IServersEvents_SinkHelper();
                int cookie = 0;
                // Hands the helper to the component and receives the cookie that Unadvise later
                // needs. If Advise throws, the helper is never added to the list and the finally
                // block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is stored only after Advise returns. A callback arriving in between
                // finds a null delegate and does nothing.
                helper.m_OnAddedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches the list in order and removes only the first helper whose OnAdded delegate
        /// equals handler. For example, after adding the same handler twice, one removal leaves one
        /// helper still advised. A handler that was never added changes nothing.
        /// </summary>
        public void remove_OnAdded(IServersEvents_OnAddedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null if nothing was ever added or after the last removal, and the
                // call is then a no-op.
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    // The count is taken once before the loop. That is enough because the loop
                    // breaks right after the one RemoveAt.
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    IServersEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((IServersEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            // Helpers created for OnRemoving or OnSorted have a null OnAdded
                            // delegate and are skipped. Delegate.Equals matches on the same target
                            // and method.
                            if (((helper.m_OnAddedDelegate != null) 
                                        && helper.m_OnAddedDelegate.Equals(handler))) {
                                // The helper leaves the list before Unadvise runs. If Unadvise
                                // throws, the helper is already gone and the finalizer will not
                                // unadvise it again.
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // eventCount is the size before removal. A value above 1 means
                                // other helpers remain, so the connection is kept; for example, 3
                                // helpers minus this one leaves 2, and the loop breaks.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                // Last helper gone: release the runtime callable wrapper and clear
                                // both fields, so that the next add_ call runs Init again with a
                                // fresh list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnAdded, but the new helper carries only the OnRemoving delegate.
        /// </summary>
        public void add_OnRemoving(IServersEvents_OnRemovingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IServersEvents_SinkHelper helper = new IServersEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRemovingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnAdded, matching on the OnRemoving delegate. The connection point is
        /// released only when the list held a single helper.
        /// </summary>
        public void remove_OnRemoving(IServersEvents_OnRemovingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    IServersEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((IServersEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            if (((helper.m_OnRemovingDelegate != null) 
                                        && helper.m_OnRemovingDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnAdded, but the new helper carries only the OnSorted delegate.
        /// </summary>
        public void add_OnSorted(IServersEvents_OnSortedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IServersEvents_SinkHelper helper = new IServersEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSortedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnAdded, matching on the OnSorted delegate. Helpers registered for other
        /// events are skipped because their OnSorted field is null.
        /// </summary>
        public void remove_OnSorted(IServersEvents_OnSortedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    IServersEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((IServersEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            if (((helper.m_OnSortedDelegate != null) 
                                        && helper.m_OnSortedDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container only. No COM call happens until the first add_ call.
        /// </summary>
        public IServersEvents_EventProvider(object container) {
            // The cast throws InvalidCastException if container does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~IServersEvents_EventProvider() {
            // Takes the same monitor as add_ and remove_, so the list cannot change during the
            // enumeration.
            lock (this) {
                try {
                    if (this.m_ConnectionPoint != null) {
                        // Uses the cookie saved at Advise time for each helper still in the list.
                        foreach (IServersEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        // Any exception from Unadvise or the release is swallowed by the empty
                        // catch, so the finalizer never throws. A failing Unadvise skips the
                        // remaining helpers and the release.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }

        /// <summary>
        /// Invokes the protected Object.Finalize through reflection. Dispatch is virtual, so the
        /// destructor above runs now. SuppressFinalize then stops the garbage collector from
        /// running it a second time.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Hidden from the type library and given no class interface. COM sees it only through
    /// ILayoutsEvents, whose methods the component calls as events.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed class ILayoutsEvents_SinkHelper : ILayoutsEvents {
        
        /// <summary>
        /// The provider sets exactly one of these three delegates on each instance, and the other
        /// two stay null.
        /// </summary>
        public ILayoutsEvents_OnChangedEventHandler m_OnChangedDelegate;
        
        public ILayoutsEvents_OnSavingEventHandler m_OnSavingDelegate;
        
        public ILayoutsEvents_OnActivatingEventHandler m_OnActivatingDelegate;
        
        /// <summary>
        /// Set from Advise, and passed to Unadvise when the helper is removed or the provider is
        /// finalized.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Runs the OnChanged delegate if one is set. Otherwise the callback returns without
        /// effect.
        /// </summary>
        public void OnChanged() {
            if ((this.m_OnChangedDelegate != null)) {
                this.m_OnChangedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Passes Item to the handler as received.
        /// </summary>
        public void OnSaving(CLayout Item) {
            if ((this.m_OnSavingDelegate != null)) {
                this.m_OnSavingDelegate(Item);
                return;
            }
        }
        
        /// <summary>
        /// Passes Item to the handler as received, and does nothing when no OnActivating handler is
        /// set.
        /// </summary>
        public void OnActivating(CLayout Item) {
            if ((this.m_OnActivatingDelegate != null)) {
                this.m_OnActivatingDelegate(Item);
                return;
            }
        }
        
        /// <summary>
        /// The internal constructor means only code in this assembly, the event providers, creates
        /// helpers. All fields start empty until the provider fills them in after Advise.
        /// </summary>
        internal ILayoutsEvents_SinkHelper() {
            m_dwCookie = 0;
            this.m_OnChangedDelegate = null;
            this.m_OnSavingDelegate = null;
            this.m_OnActivatingDelegate = null;
        }
    }
    internal sealed partial class ILayoutsEvents_EventProvider : ILayoutsEvents_Event , IDisposable {
        
        /// <summary>
        /// Set once by the constructor and read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One ILayoutsEvents_SinkHelper per subscription. Null before the first add and after the
        /// last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value triggers Init on the next add_ call.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lookup as the other Init methods, for the source interface that
        /// ILayoutsEvents_SinkHelper implements. It runs only while no helper is registered,
        /// because it discards the previous list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmpGuid;
            // Sixteen bytes for Guid(byte[]). They must give the IID of ILayoutsEvents.
            byte[] bytes = new byte[] { 14, 248, 104, 86, 87, 207, 10, 68, 179, 54, 66, 150, 200, 2, 131, 193 };
            tmpGuid = new System.Guid(bytes);
            // A failure throws and leaves m_ConnectionPoint null, so a later add_ call retries.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises a new helper carrying only the OnChanged delegate and records its cookie. The
        /// lock is released in finally even if Init or Advise throws.
        /// </summary>
        public void add_OnChanged(ILayoutsEvents_OnChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ILayoutsEvents_SinkHelper helper = new ILayoutsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes and unadvises the first helper whose OnChanged delegate equals handler. The
        /// connection point is released and both fields are cleared only when that helper was the
        /// last one.
        /// </summary>
        public void remove_OnChanged(ILayoutsEvents_OnChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    ILayoutsEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((ILayoutsEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            if (((helper.m_OnChangedDelegate != null) 
                                        && helper.m_OnChangedDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // eventCount is the size before RemoveAt, so a value above 1 means
                                // helpers remain and the connection stays open.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a new helper carrying only the OnSaving delegate.
        /// </summary>
        public void add_OnSaving(ILayoutsEvents_OnSavingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ILayoutsEvents_SinkHelper helper = new ILayoutsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSavingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnChanged, matching on the OnSaving delegate.
        /// </summary>
        public void remove_OnSaving(ILayoutsEvents_OnSavingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    ILayoutsEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((ILayoutsEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            if (((helper.m_OnSavingDelegate != null) 
                                        && helper.m_OnSavingDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a new helper carrying only the OnActivating delegate.
        /// </summary>
        public void add_OnActivating(ILayoutsEvents_OnActivatingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ILayoutsEvents_SinkHelper helper = new ILayoutsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnActivatingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnChanged, matching on the OnActivating delegate.
        /// </summary>
        public void remove_OnActivating(ILayoutsEvents_OnActivatingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    ILayoutsEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((ILayoutsEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            if (((helper.m_OnActivatingDelegate != null) 
                                        && helper.m_OnActivatingDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container only. The cast throws InvalidCastException if the object is not a
        /// connection-point container.
        /// </summary>
        public ILayoutsEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~ILayoutsEvents_EventProvider() {
            // The same monitor as the add_ and remove_ methods.
            lock (this) {
                try {
                    if (this.m_ConnectionPoint != null) {
                        // Unadvises each remaining helper by its cookie. The list is non-null here
                        // because it is set and cleared together with m_ConnectionPoint.
                        foreach (ILayoutsEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }

        /// <summary>
        /// Runs the finalizer body through a reflected call to Object.Finalize, then suppresses the
        /// garbage collector's own call.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The sink for _ScreenOverlayEvents. Hidden from the type library and exposed to COM only
    /// through that interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed class _ScreenOverlayEvents_SinkHelper : _ScreenOverlayEvents {
        
        /// <summary>
        /// Set by the provider after Advise. It stays null until then.
        /// </summary>
        public _ScreenOverlayEvents_OnPaintOverlayEventHandler m_OnPaintOverlayDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Passes hWnd, hDC and dwRefreshTime to the handler unchanged as ints. Any conversion to
        /// handles is left to the handler.
        /// </summary>
        public void OnPaintOverlay(int hWnd, int hDC, int dwRefreshTime) {
            if ((this.m_OnPaintOverlayDelegate != null)) {
                this.m_OnPaintOverlayDelegate(hWnd, hDC, dwRefreshTime);
                return;
            }
        }
        
        /// <summary>
        /// Starts with no cookie and no delegate. The provider fills in both after Advise succeeds.
        /// </summary>
        internal _ScreenOverlayEvents_SinkHelper() {
            m_dwCookie = 0;
            this.m_OnPaintOverlayDelegate = null;
        }
    }
    internal sealed partial class _ScreenOverlayEvents_EventProvider : _ScreenOverlayEvents_Event , IDisposable {
        
        /// <summary>
        /// Set once by the constructor and read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null before the first add and after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value means no connection, so the next add_OnPaintOverlay calls Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the overlay source interface and starts a new empty
        /// helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmpGuid;
            // Sixteen bytes for Guid(byte[]). They must give the IID of _ScreenOverlayEvents.
            byte[] bytes = new byte[] { 87, 117, 9, 162, 34, 247, 178, 69, 148, 203, 11, 75, 42, 172, 176, 80 };
            tmpGuid = new System.Guid(bytes);
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises its own helper, so adding the same handler twice makes it run twice
        /// per paint callback.
        /// </summary>
        public void add_OnPaintOverlay(_ScreenOverlayEvents_OnPaintOverlayEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ScreenOverlayEvents_SinkHelper helper = new _ScreenOverlayEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPaintOverlayDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose delegate equals handler. When that was the only helper,
        /// it also releases the connection point and clears both fields.
        /// </summary>
        public void remove_OnPaintOverlay(_ScreenOverlayEvents_OnPaintOverlayEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    _ScreenOverlayEvents_SinkHelper helper;
                    if ((0 < eventCount)) {
                        do  {
                            helper = ((_ScreenOverlayEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                            if (((helper.m_OnPaintOverlayDelegate != null) 
                                        && helper.m_OnPaintOverlayDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // eventCount is the size before removal. Because this provider has
                                // a single event, 1 means the list is now empty.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            eventIndex = (eventIndex + 1);
                        }
                        while ((eventIndex < eventCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container only. No connection is made until the first subscription.
        /// </summary>
        public _ScreenOverlayEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~_ScreenOverlayEvents_EventProvider() {
            // Holds the shared monitor while unadvising, so a concurrent add_ or remove_ waits.
            lock (this) {
                try {
                    if (this.m_ConnectionPoint != null) {
                        // Unadvises each helper still listed, using the cookie from Advise.
                        foreach (_ScreenOverlayEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        // Any exception here is swallowed by the empty catch so the finalizer
                        // never throws.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }

        /// <summary>
        /// Invokes the finalizer body through a reflected Object.Finalize call, then suppresses
        /// finalization so the garbage collector does not repeat it.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Implements IDocumentEvents so the component can deliver its six callbacks. Each method
    /// forwards to the matching delegate field if it is set.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed class IDocumentEvents_SinkHelper : IDocumentEvents {
        
        /// <summary>
        /// Each of these delegate fields stays null unless code that creates the helper sets it. A
        /// null field turns the matching callback into a no-op.
        /// </summary>
        public IDocumentEvents_OnFilenameChangedEventHandler m_OnFilenameChangedDelegate;
        
        public IDocumentEvents_OnDirtyChangedEventHandler m_OnDirtyChangedDelegate;
        
        public IDocumentEvents_OnInitializedEventHandler m_OnInitializedDelegate;
        
        public IDocumentEvents_OnWritingToFileEventHandler m_OnWritingToFileDelegate;
        
        public IDocumentEvents_OnAlertingLiveStreamEventHandler m_OnAlertingLiveStreamDelegate;
        
        public IDocumentEvents_OnEventEventHandler m_OnEventDelegate;
        
        /// <summary>
        /// Holds the cookie from Advise so the connection can be unadvised later.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Runs the OnFilenameChanged delegate if one is set, and returns without effect otherwise.
        /// </summary>
        public void OnFilenameChanged() {
            if ((this.m_OnFilenameChangedDelegate != null)) {
                this.m_OnFilenameChangedDelegate();
                return;
            }
        }
        
        public void OnDirtyChanged() {
            if ((this.m_OnDirtyChangedDelegate != null)) {
                this.m_OnDirtyChangedDelegate();
                return;
            }
        }
        
        public void OnInitialized() {
            if ((this.m_OnInitializedDelegate != null)) {
                this.m_OnInitializedDelegate();
                return;
            }
        }
        
        public void OnWritingToFile() {
            if ((this.m_OnWritingToFileDelegate != null)) {
                this.m_OnWritingToFileDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Passes Camera and Alert to the handler as received.
        /// </summary>
        public void OnAlertingLiveStream(CServer Camera, string Alert) {
            if ((this.m_OnAlertingLiveStreamDelegate != null)) {
                this.m_OnAlertingLiveStreamDelegate(Camera, Alert);
                return;
            }
        }
        
        /// <summary>
        /// Passes the Event string to the handler as received.
        /// </summary>
        public void OnEvent(string Event) {
            if ((this.m_OnEventDelegate != null)) {
                this.m_OnEventDelegate(Event);
                return;
            }
        }
        
        /// <summary>
        /// The internal constructor lets only this assembly create helpers. All six delegates and
        /// the cookie start empty.
        /// </summary>
        internal IDocumentEvents_SinkHelper() {
            m_dwCookie = 0;
            this.m_OnFilenameChangedDelegate = null;
            this.m_OnDirtyChangedDelegate = null;
            this.m_OnInitializedDelegate = null;
            this.m_OnWritingToFileDelegate = null;
            this.m_OnAlertingLiveStreamDelegate = null;
            this.m_OnEventDelegate = null;
        }
    }
}
