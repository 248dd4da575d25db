/*
 * Lets managed code subscribe delegates to the six IScreenEventsEx events of a COM object through
 * its connection point. The object passed to the constructor is kept as an
 * IConnectionPointContainer. The first add looks up the connection point for the event interface.
 * Every add then creates a fresh IScreenEventsEx_SinkHelper, advises it, records its cookie and
 * keeps it in a list. Each remove finds the first sink holding an equal delegate for that event
 * and unadvises it; when that was the only sink, it releases the connection point and clears the
 * list, so the next add starts over. All add and remove calls, and the finalizer that Dispose
 * runs, lock on the provider instance.
 */
namespace DVRClientTools {
    using System;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices;
    using ComTypes = System.Runtime.InteropServices.ComTypes;
    // Define an event provider class that can be used to connect and disconnect
    // a client event delegate to a COM event source.
    internal sealed partial class IScreenEventsEx_EventProvider : IScreenEventsEx_Event, IDisposable {
        /// <summary>
        /// Set only by the constructor and used by Init to look up the connection point; nothing
        /// else touches it.
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds every advised sink, whatever event it serves, which also keeps each sink reachable
        /// while the component may call it; null before the first add and after the last sink is
        /// removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last sink is removed; each add tests it to
        /// decide whether Init must run.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs lazily from the add methods while no connection point is held, and replaces the
        /// sink list with an empty one, so it must not run while sinks are still advised.
        /// </summary>
        private void Init() {
            ComTypes.IConnectionPoint pICP = null;
#pragma warning disable 618
            Guid eventsGuid = new Guid(0x8BB42643u, 0x7AF9, 0x4BC4, 0xAE, 0xA6, 0x42, 0x81, 0x00, 0xD0, 0x4C, 0xD1);

#pragma warning restore 618
            // The GUID is the interface ID of the outgoing interface to look up, and the container
            // returns the matching connection point. A failure surfaces as an exception, which
            // leaves the connection point null so the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out pICP);
            m_ConnectionPoint = pICP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnPainting(IScreenEventsEx_OnPaintingEventHandler handler) {
            // Locking this serialises subscription changes with the other add and remove methods
            // and with the finalizer's lock(this).
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Each handler gets its own sink and its own Advise, even for the same event, so
                // the component calls every sink for every event; sinks with no delegate for that
                // event ignore it.
                IScreenEventsEx_SinkHelper sinkHelper = new IScreenEventsEx_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink is never added to the list and nothing needs undoing.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                // The cookie is stored on the sink because remove and the finalizer need it to
                // Unadvise that exact sink.
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnPaintingDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the first sink whose OnPainting delegate equals the handler is removed, so a
        /// handler added twice needs two removes. An unknown handler, or a provider with no sinks,
        /// leaves everything unchanged.
        /// </summary>
        public void remove_OnPainting(IScreenEventsEx_OnPaintingEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // ic is the count before removal, and both the loop bound and the last-sink
                    // test below use it. The loop stops right after a removal, so the shifted list
                    // is never indexed.
                    int ic = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < ic)) {
                        do {
                            IScreenEventsEx_SinkHelper sinkHelper = ((IScreenEventsEx_SinkHelper)(m_aEventSinkHelpers[i]));
                            // For a single-method delegate, equality compares target and method,
                            // so a new delegate built from the same method and instance matches
                            // the one that was added.
                            if (((sinkHelper.m_OnPaintingDelegate != null)
                                        && sinkHelper.m_OnPaintingDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with two sinks ic is 2, so the first matching removal
                                // stops here and keeps the connection point for the remaining
                                // sink. With one sink ic is 1, and the code goes on to release it.
                                if ((ic > 1)) {
                                    break;
                                }
                                // After the last sink is gone, the connection point is released
                                // and both fields are set to null, so the next add runs Init again
                                // to get a fresh one.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < ic));
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnPainting; only the delegate field set on the new sink differs.
        /// </summary>
        public void add_OnConstructingGraph(IScreenEventsEx_OnConstructingGraphEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IScreenEventsEx_SinkHelper sinkHelper = new IScreenEventsEx_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnConstructingGraphDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OnPainting, matching on the OnConstructingGraph delegate. Sinks
        /// serving other events never match, because each add sets only one delegate field and
        /// leaves this one null.
        /// </summary>
        public void remove_OnConstructingGraph(IScreenEventsEx_OnConstructingGraphEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int ic = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < ic)) {
                        do {
                            IScreenEventsEx_SinkHelper sinkHelper = ((IScreenEventsEx_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_OnConstructingGraphDelegate != null)
                                        && sinkHelper.m_OnConstructingGraphDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((ic > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < ic));
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern again, setting the OnGraphConstructed field.
        /// </summary>
        public void add_OnGraphConstructed(IScreenEventsEx_OnGraphConstructedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IScreenEventsEx_SinkHelper sinkHelper = new IScreenEventsEx_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnGraphConstructedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the OnGraphConstructed delegate; otherwise identical to remove_OnPainting,
        /// including the release after the last sink.
        /// </summary>
        public void remove_OnGraphConstructed(IScreenEventsEx_OnGraphConstructedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int ic = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < ic)) {
                        do {
                            IScreenEventsEx_SinkHelper sinkHelper = ((IScreenEventsEx_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_OnGraphConstructedDelegate != null)
                                        && sinkHelper.m_OnGraphConstructedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((ic > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < ic));
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void add_OnSettingSample(IScreenEventsEx_OnSettingSampleEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IScreenEventsEx_SinkHelper sinkHelper = new IScreenEventsEx_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnSettingSampleDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void remove_OnSettingSample(IScreenEventsEx_OnSettingSampleEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int ic = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < ic)) {
                        do {
                            IScreenEventsEx_SinkHelper sinkHelper = ((IScreenEventsEx_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_OnSettingSampleDelegate != null)
                                        && sinkHelper.m_OnSettingSampleDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((ic > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < ic));
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern, setting the OnConnectingGraphPins field on the new sink.
        /// </summary>
        public void add_OnConnectingGraphPins(IScreenEventsEx_OnConnectingGraphPinsEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IScreenEventsEx_SinkHelper sinkHelper = new IScreenEventsEx_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnConnectingGraphPinsDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void remove_OnConnectingGraphPins(IScreenEventsEx_OnConnectingGraphPinsEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int ic = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < ic)) {
                        do {
                            IScreenEventsEx_SinkHelper sinkHelper = ((IScreenEventsEx_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_OnConnectingGraphPinsDelegate != null)
                                        && sinkHelper.m_OnConnectingGraphPinsDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((ic > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < ic));
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void add_OnGraphPinsConnected(IScreenEventsEx_OnGraphPinsConnectedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IScreenEventsEx_SinkHelper sinkHelper = new IScreenEventsEx_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnGraphPinsConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void remove_OnGraphPinsConnected(IScreenEventsEx_OnGraphPinsConnectedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int ic = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < ic)) {
                        do {
                            IScreenEventsEx_SinkHelper sinkHelper = ((IScreenEventsEx_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_OnGraphPinsConnectedDelegate != null)
                                        && sinkHelper.m_OnGraphPinsConnectedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((ic > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < ic));
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object does not implement
        /// IConnectionPointContainer; no connection is made until the first add.
        /// </summary>
        public IScreenEventsEx_EventProvider(object container) {
            m_ConnectionPointContainer = ((ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~IScreenEventsEx_EventProvider() {
            // Takes the same monitor as add and remove, so when Dispose runs this body it cannot
            // interleave with a concurrent subscription change.
            lock (this) {
                try {
                    // A null connection point means no sinks are advised, since the last remove
                    // clears it, so there is nothing to undo.
                    if (m_ConnectionPoint != null) {
                        foreach (IScreenEventsEx_SinkHelper helper in m_aEventSinkHelpers) {
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        // Releases the runtime callable wrapper's reference to the connection
                        // point after all sinks have been unadvised; any exception along the way
                        // is swallowed by the empty catch.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }

        public void Dispose() {
          // Object.Finalize is fetched by reflection and invoked on this instance. The call
          // dispatches virtually, so it runs the destructor above, which C# code cannot call
          // directly.
          typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
          // Suppressing finalization afterwards stops the garbage collector from running the same
          // teardown a second time.
          GC.SuppressFinalize(this);
        }
    }
}
