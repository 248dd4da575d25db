/*
 * Bridges COM connection-point events to .NET delegates. Each handler passed to an add_ method is
 * wrapped in a new _DVRClientKitEvents_SinkHelper, handed to IConnectionPoint.Advise as the sink,
 * and kept in m_aEventSinkHelpers together with the cookie Advise returned. Init looks up the
 * connection point lazily on the first add. The remove_ method that takes out the last remaining
 * helper releases it again, so a later add starts over through Init. Every add, every remove and
 * the finalizer run under a lock on the provider instance, and Dispose runs the finalizer directly
 * to unadvise whatever helpers remain.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed class _DVRClientKitEvents_EventProvider : _DVRClientKitEvents_Event, IDisposable
    {
        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per successful add, across all event kinds, in insertion order; the
        /// remove_ methods scan it from the front. It is null before the first add and again after
        /// the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Init sets this field together with the helper list, and the last remove clears both. The
        /// add_ methods test this field to decide whether Init must run, while the remove_ methods
        /// test the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        // Methods
        public _DVRClientKitEvents_EventProvider(object container)
        {
            // This is only a cast; no COM call happens until the first add. A container that is
            // not an IConnectionPointContainer fails here with InvalidCastException, while null is
            // stored and fails only when Init uses it.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Subscribes handler by giving it a sink of its own: one Advise call and one cookie per
        /// handler, even when other handlers of this or another kind are already attached.
        /// </summary>
        public void add_OnMotion(_DVRClientKitEvents_OnMotionEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            // Locks on the provider itself. Every add_ and remove_ method and the finalizer use
            // this same lock, so Init, the list and the connection point only change while it is
            // held.
            Monitor.Enter(this);
            try
            {
                // The field is null before the first add, or after a remove_ method released the
                // connection point, so Init runs again in either case.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A fresh helper is created for every call, and only m_OnMotionDelegate is set on
                // it here.
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the list insert. If it throws, the helper is never added and
                // the finally below still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // remove_OnMotion and the finalizer later pass this cookie to Unadvise to detach
                // exactly this helper.
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMotionDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnMotion, storing handler in m_OnMotionStartedDelegate.
        /// remove_OnMotionStarted finds the helper by that field alone.
        /// </summary>
        public void add_OnMotionStarted(_DVRClientKitEvents_OnMotionStartedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    // When this is the first subscription of any kind, Init creates both the
                    // connection point and the empty list that the Add below needs.
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMotionStartedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adding the same handler twice creates two helpers and two cookies, so it is advised
        /// twice. One remove_OnMotionStopped call takes out only the first of them.
        /// </summary>
        public void add_OnMotionStopped(_DVRClientKitEvents_OnMotionStoppedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMotionStoppedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Handlers of different event kinds share one list and one connection point. For example,
        /// an OnNotification sink keeps the connection alive after every OnMotion handler has been
        /// removed.
        /// </summary>
        public void add_OnNotification(_DVRClientKitEvents_OnNotificationEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnNotificationDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If Init throws, m_ConnectionPoint stays null and nothing is added, so the next add tries
        /// Init again.
        /// </summary>
        public void add_OnRecorderActivated(_DVRClientKitEvents_OnRecorderActivatedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnRecorderActivatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A null handler is not rejected: a helper is still advised with a null
        /// m_OnRecorderDeactivatedDelegate. No remove_ call can find it later, because they skip
        /// helpers whose field is null; only the finalizer or Dispose unadvises it.
        /// </summary>
        public void add_OnRecorderDeactivated(_DVRClientKitEvents_OnRecorderDeactivatedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnRecorderDeactivatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Trace: with one OnMotion and one OnNotification handler already attached, this call
        /// finds m_ConnectionPoint set and skips Init. It advises a third helper and leaves the
        /// list with three entries.
        /// </summary>
        public void add_OnSample(_DVRClientKitEvents_OnSampleEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnSampleDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns nothing, and the cookie is kept only in the helper. The helper object in
        /// m_aEventSinkHelpers is therefore the sole record of this subscription.
        /// </summary>
        public void add_OnServerConnected(_DVRClientKitEvents_OnServerConnectedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnServerConnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Monitor.Enter sits outside the try, so the Exit in the finally only runs once the lock
        /// is actually held.
        /// </summary>
        public void add_OnServerConnecting(_DVRClientKitEvents_OnServerConnectingEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnServerConnectingDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Between Advise and the Add below, the helper is registered with the component but not
        /// yet in the list. The lock keeps remove_ methods and Dispose on other threads from acting
        /// during that gap.
        /// </summary>
        public void add_OnServerDisconnected(_DVRClientKitEvents_OnServerDisconnectedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnServerDisconnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler goes into m_OnServerDisconnectingDelegate. It is detached by
        /// remove_OnServerDisconnecting, by Dispose, or by the finalizer.
        /// </summary>
        public void add_OnServerDisconnecting(_DVRClientKitEvents_OnServerDisconnectingEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnServerDisconnectingDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After a full cycle of adding and then removing the only handler, both fields are null
        /// again. This call then goes through Init and FindConnectionPoint a second time.
        /// </summary>
        public void add_OnStoredStreamBuffering(_DVRClientKitEvents_OnStoredStreamBufferingEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStoredStreamBufferingDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal later matches with Delegate.Equals, so a different delegate instance with the
        /// same target and method can remove this subscription.
        /// </summary>
        public void add_OnStoredStreamError(_DVRClientKitEvents_OnStoredStreamErrorEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStoredStreamErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lock is held across the Advise call into the component. Other adds and removes on
        /// this provider wait until that call returns.
        /// </summary>
        public void add_OnStoredStreamFinished(_DVRClientKitEvents_OnStoredStreamFinishedEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStoredStreamFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The list grows by exactly one entry per successful call. For example, three adds
        /// followed by one matching remove leave two helpers and keep the connection point.
        /// </summary>
        public void add_OnStoredStreamSample(_DVRClientKitEvents_OnStoredStreamSampleEventHandler handler)
        {
            _DVRClientKitEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DVRClientKitEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStoredStreamSampleDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Resolves the connection point from the container and creates a new, empty helper list.
        /// It is called only from the add_ methods, under the lock, when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            // The GUID passed to FindConnectionPoint selects which outgoing interface's connection
            // point the container returns; the call takes it by ref.
            Guid riid = new Guid(new byte[] { 
                0x6f, 0x99, 0x63, 0xb1, 0x60, 0x11, 0xee, 0x4f, 170, 0x3a, 0x54, 0xa9, 0x25, 0xe2, 0x21, 0xe9
             });
            // If the container has no connection point for this id, the call throws and neither
            // field below is assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // Replaces the list only when m_ConnectionPoint was null. At that point the list is
            // either unset or was nulled by the last remove, so no helpers are dropped here.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~_DVRClientKitEvents_EventProvider()
        {
            // Takes the same lock as add_ and remove_, so a Dispose call waits for any add or
            // remove in progress on another thread.
            lock (this)
            {
                // Any exception is swallowed. A failing Unadvise ends the loop early and skips
                // ReleaseComObject, and the method still returns normally.
                try
                {
                    // Null when nothing was ever added or the last handler was removed; then there
                    // is nothing to unadvise or release.
                    if (this.m_ConnectionPoint != null)
                    {
                        // Each remaining helper is unadvised with its own cookie, whichever event
                        // kind it carries.
                        foreach (_DVRClientKitEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        // Decrements the runtime wrapper's reference count for the connection
                        // point. Neither field is cleared, so both still refer to the same objects
                        // afterwards.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Silences the CA1063 code-analysis rule for this way of implementing IDisposable.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063")]
        public void Dispose()
        {
            // Fetches Object.Finalize by reflection and invokes it on this instance. The call
            // dispatches virtually, so it runs the destructor body above, which C# does not allow
            // calling directly.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the GC from running the finalizer again; otherwise the same Unadvise calls
            // would be repeated with the same cookies.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribes the first helper whose m_OnMotionDelegate equals handler and unadvises its
        /// cookie. It matches only on that field, which add_OnMotion fills.
        /// </summary>
        public void remove_OnMotion(_DVRClientKitEvents_OnMotionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last remove; then the call
                // does nothing, just as when no helper matches.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt, so it includes the helper about to be
                    // removed.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate.Equals compares target and method, so an equal but separately
                        // created delegate also matches. A null handler matches nothing.
                        if ((helper.m_OnMotionDelegate != null) && helper.m_OnMotionDelegate.Equals(handler))
                        {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the helper is already gone, and the exception propagates after the
                            // finally releases the lock.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Worked case: with one helper, count is 1, so the list is now empty
                            // and the connection point is released. With three helpers, count is 3
                            // and the connection point stays for the other two.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Nulling both fields makes the next add_ call run Init again.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, so the index shift caused by RemoveAt never
                            // reaches the loop. Duplicate subscriptions need one remove each.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_OnMotion, matching on m_OnMotionStartedDelegate. A handler added twice
        /// needs two calls here before both sinks are gone.
        /// </summary>
        public void remove_OnMotionStarted(_DVRClientKitEvents_OnMotionStartedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnMotionStartedDelegate != null) && helper.m_OnMotionStartedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Counts helpers of every kind, not just OnMotionStarted ones.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing a handler that was never added walks the whole list and returns without
        /// touching the connection point.
        /// </summary>
        public void remove_OnMotionStopped(_DVRClientKitEvents_OnMotionStoppedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnMotionStoppedDelegate != null) && helper.m_OnMotionStoppedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The release check counts helpers of every kind. Removing the last OnNotification handler
        /// therefore keeps the connection point while any other subscription remains.
        /// </summary>
        public void remove_OnNotification(_DVRClientKitEvents_OnNotificationEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnNotificationDelegate != null) && helper.m_OnNotificationDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Trace with helpers [A, B], where B holds handler: count is 2 and i=1 matches. B is
        /// removed and unadvised, and since 2 &gt; 1 the connection point and the one-item list
        /// remain.
        /// </summary>
        public void remove_OnRecorderActivated(_DVRClientKitEvents_OnRecorderActivatedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnRecorderActivatedDelegate != null) && helper.m_OnRecorderActivatedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A helper added with a null handler is never matched here, because the null check skips
        /// it.
        /// </summary>
        public void remove_OnRecorderDeactivated(_DVRClientKitEvents_OnRecorderDeactivatedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnRecorderDeactivatedDelegate != null) && helper.m_OnRecorderDeactivatedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs under the same instance lock as the add_ methods, so the index found in the scan is
        /// still valid at RemoveAt.
        /// </summary>
        public void remove_OnSample(_DVRClientKitEvents_OnSampleEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnSampleDelegate != null) && helper.m_OnSampleDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After this removes the final helper of any kind, m_ConnectionPoint is null. A later
        /// Dispose then finds nothing to unadvise or release.
        /// </summary>
        public void remove_OnServerConnected(_DVRClientKitEvents_OnServerConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnServerConnectedDelegate != null) && helper.m_OnServerConnectedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lookup is linear in the number of helpers across all event kinds, not just
        /// OnServerConnecting ones.
        /// </summary>
        public void remove_OnServerConnecting(_DVRClientKitEvents_OnServerConnectingEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnServerConnectingDelegate != null) && helper.m_OnServerConnectingDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the first matching helper in insertion order is taken out. With the same handler
        /// added at positions 0 and 2, this call removes the one at 0 and the other stays advised.
        /// </summary>
        public void remove_OnServerDisconnected(_DVRClientKitEvents_OnServerDisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnServerDisconnectedDelegate != null) && helper.m_OnServerDisconnectedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If ReleaseComObject throws after the last Unadvise, both fields keep their old values
        /// and the finally still releases the lock.
        /// </summary>
        public void remove_OnServerDisconnecting(_DVRClientKitEvents_OnServerDisconnectingEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnServerDisconnectingDelegate != null) && helper.m_OnServerDisconnectingDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_OnStoredStreamBufferingDelegate. The parameter's delegate type already
        /// limits which handlers can be passed.
        /// </summary>
        public void remove_OnStoredStreamBuffering(_DVRClientKitEvents_OnStoredStreamBufferingEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnStoredStreamBufferingDelegate != null) && helper.m_OnStoredStreamBufferingDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns nothing either way, so a caller cannot tell whether a subscription was found and
        /// removed.
        /// </summary>
        public void remove_OnStoredStreamError(_DVRClientKitEvents_OnStoredStreamErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnStoredStreamErrorDelegate != null) && helper.m_OnStoredStreamErrorDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise uses the cookie that Advise returned in add_OnStoredStreamFinished, which
        /// identifies that one sink to the component.
        /// </summary>
        public void remove_OnStoredStreamFinished(_DVRClientKitEvents_OnStoredStreamFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnStoredStreamFinishedDelegate != null) && helper.m_OnStoredStreamFinishedDelegate.Equals(handler))
                        {
                            // Removal uses the index from the scan, not the helper object.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like the other remove_ methods, this leaves the list and connection point untouched when
        /// nothing matches, and clears both when count was 1.
        /// </summary>
        public void remove_OnStoredStreamSample(_DVRClientKitEvents_OnStoredStreamSampleEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DVRClientKitEvents_SinkHelper helper = (_DVRClientKitEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnStoredStreamSampleDelegate != null) && helper.m_OnStoredStreamSampleDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // The list is already empty here, so dropping it loses no
                                // subscription.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
