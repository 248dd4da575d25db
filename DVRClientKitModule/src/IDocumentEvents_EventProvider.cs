/*
 * Connects .NET delegates to the document events of one COM object through its connection point.
 * Each add_ method finds the connection point through Init on first use, wraps the handler in a
 * new sink helper and calls Advise. It keeps the helper and its cookie in a list shared by all six
 * event kinds. Each remove_ method unadvises the first helper of its kind holding an equal
 * delegate, and releases the point once no subscription is left. Every access locks this instance;
 * the finalizer, or Dispose, unadvises whatever remains.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Threading;
    /// <summary>
    /// One provider serves the single object given to its constructor; add, remove and cleanup all
    /// share the three fields below.
    /// </summary>
    internal sealed class IDocumentEvents_EventProvider : DVRClientKitModule.IDocumentEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per live subscription, of any event kind. It is null before the
        /// first add and after the last remove, and its Count decides whether a remove releases the
        /// connection point.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove; each add_ method tests it to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only inside an add_ method, under the lock, while m_ConnectionPoint is null, so it
        /// never replaces a list that still holds subscriptions.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            Guid g;
            // The bytes give the interface id of the outgoing event interface. FindConnectionPoint
            // uses it, and Advise later expects sinks of that interface.
            g = new Guid(new byte[] { 252, 74, 75, 113, 188, 3, 15, 71, 131, 162, 224, 232, 244, 73, 115, 131 });
            // If the container has no such point, the failing HRESULT surfaces as an exception
            // before either field is set, and the calling add_ method subscribes nothing.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out point);
            this.m_ConnectionPoint = point;
            // Created only after the point is found, so the two fields are set together.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Each call makes a new subscription, even for a delegate already added, so the same
        /// handler added twice holds two cookies and needs two removes.
        /// </summary>
        public void add_OnFilenameChanged(IDocumentEvents_OnFilenameChangedEventHandler handler)
        {
            IDocumentEvents_SinkHelper helper;
            int cookie;
            // The lock on this instance is shared by all add_ and remove_ methods and by the
            // finalizer, which keeps the list and the connection point consistent across threads.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IDocumentEvents_SinkHelper();
                cookie = 0;
                // If Advise throws, the helper never reaches the list, so remove and cleanup will
                // not try to unadvise a cookie that was never issued.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts, both in remove_OnFilenameChanged
                // and in the finalizer.
                helper.m_dwCookie = cookie;
                // Only this delegate field is set; the other remove_ methods see null here and
                // skip the helper.
                helper.m_OnFilenameChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Runs even when Init or Advise throws, so the lock is never left held.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares with Delegate.Equals, which matches the same method on the same target, and
        /// removes only the first matching helper. An unknown handler, or a call with nothing
        /// subscribed, changes nothing.
        /// </summary>
        public void remove_OnFilenameChanged(IDocumentEvents_OnFilenameChangedEventHandler handler)
        {
            int count;
            int i;
            IDocumentEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                // Null before any add and after the last subscription was removed; in that case
                // there is nothing to unadvise.
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < count)
                    {
                        do
                        {
                            helper = (IDocumentEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // A null slot means the helper belongs to another event kind.
                            if ((helper.m_OnFilenameChangedDelegate != null) && helper.m_OnFilenameChangedDelegate.Equals(handler))
                            {
                                // The helper leaves the list before Unadvise runs, so even if
                                // Unadvise throws, the helper stays gone and the lock is freed by
                                // finally.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was taken before the removal. A value above 1
                                // means other subscriptions of any event kind remain, so the
                                // connection point stays in use.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Example: with one OnFilenameChanged and one OnEvent helper,
                                // count is 2, so removing either one just breaks out above.
                                // Removing the survivor later sees count 1 and comes here.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Both fields go null together, so the next add runs Init again
                                // and later removes return at once.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // Reached only for a non-matching helper; a match always breaks, so
                            // the index never shifts after RemoveAt.
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme as add_OnFilenameChanged. The helper gets only its OnDirtyChanged slot
        /// filled and shares the list and connection point with every other kind.
        /// </summary>
        public void add_OnDirtyChanged(IDocumentEvents_OnDirtyChangedEventHandler handler)
        {
            IDocumentEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IDocumentEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDirtyChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnFilenameChanged for OnDirtyChanged handlers: only the first equal
        /// delegate is removed, and the point is released when it was the last subscription of any
        /// kind.
        /// </summary>
        public void remove_OnDirtyChanged(IDocumentEvents_OnDirtyChangedEventHandler handler)
        {
            int count;
            int i;
            IDocumentEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < count)
                    {
                        do
                        {
                            helper = (IDocumentEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnDirtyChangedDelegate != null) && helper.m_OnDirtyChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: three helpers of any kinds give count 3, so removing
                                // one keeps the point open for the other two.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnInitialized handler with its own sink and cookie, setting up the shared
        /// connection point if no subscription exists yet.
        /// </summary>
        public void add_OnInitialized(IDocumentEvents_OnInitializedEventHandler handler)
        {
            IDocumentEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IDocumentEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnInitializedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first OnInitialized helper whose delegate equals handler; helpers of
        /// other kinds are skipped by the null check.
        /// </summary>
        public void remove_OnInitialized(IDocumentEvents_OnInitializedEventHandler handler)
        {
            int count;
            int i;
            IDocumentEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < count)
                    {
                        do
                        {
                            helper = (IDocumentEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnInitializedDelegate != null) && helper.m_OnInitializedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Reached only when this helper was the only subscription left.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnWritingToFile handler; as with every add_ method, a repeated handler
        /// gets a second cookie.
        /// </summary>
        public void add_OnWritingToFile(IDocumentEvents_OnWritingToFileEventHandler handler)
        {
            IDocumentEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IDocumentEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWritingToFileDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one OnWritingToFile subscription per call: the first equal delegate found.
        /// </summary>
        public void remove_OnWritingToFile(IDocumentEvents_OnWritingToFileEventHandler handler)
        {
            int count;
            int i;
            IDocumentEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < count)
                    {
                        do
                        {
                            helper = (IDocumentEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnWritingToFileDelegate != null) && helper.m_OnWritingToFileDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnAlertingLiveStream handler under the shared lock; an exception from Init
        /// or Advise leaves the list unchanged.
        /// </summary>
        public void add_OnAlertingLiveStream(IDocumentEvents_OnAlertingLiveStreamEventHandler handler)
        {
            IDocumentEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IDocumentEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAlertingLiveStreamDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnAlertingLiveStream subscription with an equal delegate, and releases
        /// the connection point if the list held only that entry.
        /// </summary>
        public void remove_OnAlertingLiveStream(IDocumentEvents_OnAlertingLiveStreamEventHandler handler)
        {
            int count;
            int i;
            IDocumentEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < count)
                    {
                        do
                        {
                            helper = (IDocumentEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnAlertingLiveStreamDelegate != null) && helper.m_OnAlertingLiveStreamDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnEvent handler; the helper stores only this delegate and its cookie.
        /// </summary>
        public void add_OnEvent(IDocumentEvents_OnEventEventHandler handler)
        {
            IDocumentEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IDocumentEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnEvent subscription whose delegate equals handler, following the same
        /// release rule as the other remove_ methods.
        /// </summary>
        public void remove_OnEvent(IDocumentEvents_OnEventEventHandler handler)
        {
            int count;
            int i;
            IDocumentEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < count)
                    {
                        do
                        {
                            helper = (IDocumentEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnEventDelegate != null) && helper.m_OnEventDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the object; nothing is advised until the first add_. The cast throws
        /// InvalidCastException if the object does not offer IConnectionPointContainer.
        /// </summary>
        public IDocumentEvents_EventProvider(object RCW)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCW;
        }

        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~IDocumentEvents_EventProvider()
        {
            // Uses the same lock as add_ and remove_, so cleanup cannot interleave with a
            // subscription change.
            lock (this)
            {
                // Every exception is swallowed, because one escaping a finalizer would end the
                // process.
                try
                {
                    // Null when nothing was ever subscribed or everything was removed;
                    // m_aEventSinkHelpers is non-null whenever this field is.
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IDocumentEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        {
                            // Each cookie still in the list was issued by Advise and has not yet
                            // been unadvised by a remove_ method.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            // Object.Finalize is looked up by reflection and invoked on this instance. Invoke
            // dispatches virtually, so the finalizer body above runs now.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from running the same cleanup a second time.
            GC.SuppressFinalize(this);
        }

    }
}
