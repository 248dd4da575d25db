/*
 * Bridges a connection point of the wrapped COM object to .NET event handlers for the screen
 * events. The constructor only stores the container; the first add_ call of any event runs Init,
 * which finds the connection point and creates the helper list. Each add_ advises a new sink
 * helper holding one handler and its cookie, and each remove_ unadvises the first helper whose
 * slot for that event equals the given delegate. Removing the last helper releases the connection
 * point, so the next add_ starts over. All three fields are shared state guarded by lock(this),
 * and the finalizer, also run early by Dispose, unadvises whatever is left.
 */
namespace DVRClientTools
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _ScreenEvents_EventProvider : DVRClientTools._ScreenEvents_Event, IDisposable
    {
        /// <summary>
        /// One sink helper per successful add_ call, for any event; null before the first
        /// subscription and again after the last one is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set once by the constructor and kept, so Init can find the connection point again after
        /// a full unsubscribe.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Doubles as the setup flag: add_ methods run Init while it is null, and the last removal
        /// releases it and sets it back to null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list; it is called only from
        /// add_ methods inside the lock, and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // Interface ID of the outgoing interface whose connection point is requested, built
            // from its sixteen raw bytes.
            Guid riid = new Guid(new byte[] { 0x39, 0x25, 0x52, 0x56, 0xd1, 0x3c, 140, 0x43, 150, 0xa6, 0x66, 0xbc, 0xf2, 0x5d, 0x2b, 0x25 });
            // A failing lookup surfaces as an exception before either field is assigned, so the
            // next add_ call tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // Whenever Init runs, the list is already null, because the connection point and the
            // list are only ever nulled together.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a Click handler by advising a new sink helper on the connection point and
        /// recording it for later removal.
        /// </summary>
        public void add_Click(_ScreenEvents_ClickEventHandler value)
        {
            // Locks on the provider itself, the same lock the other add_ and remove_ methods and
            // the finalizer take, so only one caller at a time changes the fields.
            lock (this)
            {
                // Lazy setup: no connection point is looked up until the first handler of any
                // event is added.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A fresh helper per call, even for a handler that is already subscribed.
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                // Registers the helper as an event sink; the returned cookie is the only handle
                // Unadvise accepts for this registration.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // Kept on the helper so remove_Click and the finalizer can unadvise exactly this
                // registration.
                helper.m_dwCookie = pdwCookie;
                helper.m_ClickDelegate = value;
                // The helper is listed only after Advise succeeds, so a throwing Advise leaves no
                // entry that would later be unadvised.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose Click handler equals value; it does nothing when no
        /// subscription exists or none matches.
        /// </summary>
        public void remove_Click(_ScreenEvents_ClickEventHandler value)
        {
            lock (this)
            {
                // A null list means either no subscription was ever made or every subscription of
                // every event has been removed.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Counted before RemoveAt, so the count includes the helper about to be
                    // removed.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers from other add_ methods have a null Click slot and are skipped;
                        // delegate Equals compares target and method, so a separately built
                        // delegate for the same method and target also matches.
                        if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise runs after RemoveAt, so if it throws the helper is already
                            // out of the list.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count <= 1 means the removed helper was the only one for any event.
                            // Example: Click and KeyUp helpers give count 2, so removing Click
                            // keeps the connection point; later removing KeyUp sees count 1 and
                            // releases it.
                            if (count <= 1)
                            {
                                // Releases the runtime wrapper of the connection point; nulling
                                // both fields lets the next add_ run Init from scratch.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match: after RemoveAt the entries have shifted and
                            // count is stale, so going on could skip an entry or index past the
                            // end. A handler added twice needs two removes.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_Click, with the handler stored in the DblClick slot; the helper gets
        /// no handler for any other event.
        /// </summary>
        public void add_DblClick(_ScreenEvents_DblClickEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DblClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Mirrors remove_Click, matching on the DblClick slot.
        /// </summary>
        public void remove_DblClick(_ScreenEvents_DblClickEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // A Click helper holding the same delegate object is not matched here,
                        // since its DblClick slot is null.
                        if ((helper.m_DblClickDelegate != null) && helper.m_DblClickDelegate.Equals(value))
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
        }

        /// <summary>
        /// Adding the same KeyDown handler twice advises two helpers with two cookies, and the
        /// component then holds two sinks for it.
        /// </summary>
        public void add_KeyDown(_ScreenEvents_KeyDownEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_KeyDownDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_KeyDown(_ScreenEvents_KeyDownEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // With such a duplicate, one call removes the earlier helper, and the
                        // later one stays advised until another remove_KeyDown.
                        if ((helper.m_KeyDownDelegate != null) && helper.m_KeyDownDelegate.Equals(value))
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
        }

        /// <summary>
        /// Subscribes a KeyPress handler through its own helper and cookie.
        /// </summary>
        public void add_KeyPress(_ScreenEvents_KeyPressEventHandler value)
        {
            lock (this)
            {
                // After the last handler of any event has been removed, the connection point is
                // null again, so this call runs Init and looks it up anew.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_KeyPressDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes one KeyPress subscription, matched on the KeyPress slot only.
        /// </summary>
        public void remove_KeyPress(_ScreenEvents_KeyPressEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_KeyPressDelegate != null) && helper.m_KeyPressDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: a lone KeyPress helper gives count 1, so removing it also
                            // releases the connection point and clears both fields.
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
        }

        /// <summary>
        /// Adds a KeyUp sink like the other add_ methods; any first-time Init and the Advise both
        /// run under the lock.
        /// </summary>
        public void add_KeyUp(_ScreenEvents_KeyUpEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws after a first-time Init, the connection point stays set with an
                // empty list, and the next add_ reuses it without calling Init.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_KeyUpDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_KeyUp(_ScreenEvents_KeyUpEventHandler value)
        {
            lock (this)
            {
                // When no handler of any event remains, removal returns at once.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_KeyUpDelegate != null) && helper.m_KeyUpDelegate.Equals(value))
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
        }

        /// <summary>
        /// MouseDown subscriptions share the one connection point and helper list with every other
        /// event.
        /// </summary>
        public void add_MouseDown(_ScreenEvents_MouseDownEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseDownDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_MouseDown(_ScreenEvents_MouseDownEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Only the MouseDown slot is compared, so the same delegate subscribed to
                        // another event stays in place.
                        if ((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(value))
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
        }

        /// <summary>
        /// Subscribing to MouseMove takes the same steps: set up if needed, create a helper,
        /// Advise, then record the cookie and handler.
        /// </summary>
        public void add_MouseMove(_ScreenEvents_MouseMoveEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseMoveDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes one MouseMove subscription; helpers for other events keep their cookies and stay
        /// advised.
        /// </summary>
        public void remove_MouseMove(_ScreenEvents_MouseMoveEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Any remaining helper, for MouseMove or another event, makes count
                            // above 1 and keeps the connection point alive.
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
        }

        /// <summary>
        /// Handlers are never merged into one helper; each add_ of any event adds one list entry
        /// and one cookie.
        /// </summary>
        public void add_MouseUp(_ScreenEvents_MouseUpEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseUpDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Mirrors remove_Click on the MouseUp slot, including the release when this was the only
        /// helper.
        /// </summary>
        public void remove_MouseUp(_ScreenEvents_MouseUpEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie stored at add time picks which of possibly several sinks
                            // on the connection point is dropped.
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
        }

        /// <summary>
        /// Subscribes a ChangingMediaType handler in the same way; the lock is held across the COM
        /// Advise call.
        /// </summary>
        public void add_ChangingMediaType(_ScreenEvents_ChangingMediaTypeEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangingMediaTypeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// A handler never added, or already removed, leaves the list and the connection point
        /// untouched.
        /// </summary>
        public void remove_ChangingMediaType(_ScreenEvents_ChangingMediaTypeEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ChangingMediaTypeDelegate != null) && helper.m_ChangingMediaTypeDelegate.Equals(value))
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
        }

        /// <summary>
        /// Subscribes a MediaTypeChangeCompleted handler through its own sink helper.
        /// </summary>
        public void add_MediaTypeChangeCompleted(_ScreenEvents_MediaTypeChangeCompletedEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MediaTypeChangeCompletedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first helper whose MediaTypeChangeCompleted slot equals value.
        /// </summary>
        public void remove_MediaTypeChangeCompleted(_ScreenEvents_MediaTypeChangeCompletedEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MediaTypeChangeCompletedDelegate != null) && helper.m_MediaTypeChangeCompletedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: helpers for Click, Error and this event give count 3;
                            // removing this one keeps the connection point and leaves two helpers.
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
        }

        /// <summary>
        /// Error handlers are subscribed like any other event, each through a separate helper and
        /// cookie.
        /// </summary>
        public void add_Error(_ScreenEvents_ErrorEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first Error subscription equal to value, if there is one.
        /// </summary>
        public void remove_Error(_ScreenEvents_ErrorEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ErrorDelegate != null) && helper.m_ErrorDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Nulling the list as well makes later remove_ calls return early
                                // and the next add_ rebuild it.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GotFocus2 subscriptions follow the shared pattern, storing the handler in the GotFocus2
        /// slot.
        /// </summary>
        public void add_GotFocus2(_ScreenEvents_GotFocus2EventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_GotFocus2Delegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes one GotFocus2 subscription; handlers for other events are unaffected unless this
        /// was the last helper.
        /// </summary>
        public void remove_GotFocus2(_ScreenEvents_GotFocus2EventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_GotFocus2Delegate != null) && helper.m_GotFocus2Delegate.Equals(value))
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
        }

        /// <summary>
        /// LostFocus2 subscriptions follow the shared pattern, storing the handler in the
        /// LostFocus2 slot.
        /// </summary>
        public void add_LostFocus2(_ScreenEvents_LostFocus2EventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_LostFocus2Delegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes one LostFocus2 subscription, matched on the LostFocus2 slot only.
        /// </summary>
        public void remove_LostFocus2(_ScreenEvents_LostFocus2EventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_LostFocus2Delegate != null) && helper.m_LostFocus2Delegate.Equals(value))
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
        }

        /// <summary>
        /// MouseWheel subscriptions follow the same pattern as add_Click, with the handler in the
        /// MouseWheel slot.
        /// </summary>
        public void add_MouseWheel(_ScreenEvents_MouseWheelEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ScreenEvents_SinkHelper helper = new _ScreenEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseWheelDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes one MouseWheel subscription and, if it was the only helper left, releases the
        /// connection point.
        /// </summary>
        public void remove_MouseWheel(_ScreenEvents_MouseWheelEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ScreenEvents_SinkHelper helper = (_ScreenEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MouseWheelDelegate != null) && helper.m_MouseWheelDelegate.Equals(value))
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
        }

        /// <summary>
        /// Stores the container only; no COM call on it happens until the first add_.
        /// </summary>
        public _ScreenEvents_EventProvider(object container)
        {
            // The cast queries the object for IConnectionPointContainer and throws
            // InvalidCastException if it does not support it.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Unadvises every sink that is still subscribed and releases the connection point, so the
        /// component stops calling handlers that were never removed. Dispose runs it at once.
        /// </summary>
        ~_ScreenEvents_EventProvider()
        {
            // Takes the same lock as add_ and remove_, so a Dispose call cannot interleave with
            // them.
            lock (this)
            {
                // Any exception is swallowed; this body may run on the finalizer thread, where an
                // unhandled exception would end the process.
                try
                {
                    // Null when nothing is subscribed; then the list is null too and there is
                    // nothing to unadvise.
                    if (this.m_ConnectionPoint != null)
                    {
                        // Unadvises every remaining helper, whatever its event, by its cookie.
                        foreach (_ScreenEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        // Releases the connection point wrapper once all sinks are unadvised.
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
            // Object.Finalize is protected and a C# destructor cannot be called directly, so
            // reflection invokes it; the virtual call reaches this class's finalizer and runs it
            // now.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from running the finalizer a second time.
            GC.SuppressFinalize(this);
        }
    }
}
