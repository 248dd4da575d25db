/*
 * Wraps two COM controls from DVRClientKitModule as Windows Forms AxHost controls, so managed code
 * can place them on forms, call their members and receive their events. Each wrapper follows the
 * AxHost lifecycle: the constructor hands AxHost a CLSID, AttachInterfaces casts the created
 * control to its COM interface and stores it in ocx, CreateSink connects an event multicaster to
 * the control's connection point, and DetachSink disconnects it at teardown. Every property and
 * method checks ocx first and throws InvalidActiveXStateException until that cast has succeeded.
 * COM events travel from a multicaster method, which packs the arguments into a small
 * event-argument class, to an internal RaiseOn method on the wrapper, which invokes the handlers
 * added through the public event's synchronized accessors.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxDVRClientKitModule
{
    /// <summary>
    /// DesignTimeVisible(true) lets the designer show the control; the ClsidAttribute value must
    /// match the string passed to the base constructor, and DefaultEvent makes OnError the event
    /// the designer wires up on double-click.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{d77b954c-0caa-4f28-8757-4aa010ba7d22}")]
    [System.ComponentModel.DefaultEventAttribute("OnError")]
    public class AxCCkPtzComponent : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control; it stays null until AttachInterfaces
        /// succeeds, and every member treats that null as the signal to throw instead of calling
        /// into COM.
        /// </summary>
        private DVRClientKitModule.ICkPtzComponent ocx = null;
        /// <summary>
        /// Sink object that the COM control calls for events; created in CreateSink and kept here
        /// next to the cookie that connects it.
        /// </summary>
        private AxCCkPtzComponentEventMulticaster eventMulticaster = null;
        /// <summary>
        /// Connection made in CreateSink and undone in DetachSink; it remains null if CreateSink
        /// failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;
        /// <summary>
        /// Backing multicast delegate for OnError; it is null whenever no handler is subscribed,
        /// which RaiseOnOnError checks before invoking.
        /// </summary>
        private _CkPtzComponentEvents_OnErrorEventHandler OnErrorEvent;

        /// <summary>
        /// AxHost uses this CLSID to create the ActiveX instance; the string must stay identical to
        /// the ClsidAttribute on the class or the attribute and the created control would disagree.
        /// </summary>
        public AxCCkPtzComponent() : 
                base("d77b954c-0caa-4f28-8757-4aa010ba7d22")
        {
        }
        
        /// <summary>
        /// DispId 1 is the property's dispatch identifier on the COM side; Hidden keeps the
        /// designer from writing it into generated code and Browsable(false) hides it from the
        /// property grid, so it can only be set from code at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual DVRClientKitModule.ICkMediaDevice MediaDevice
        {
            get
            {
                // A null ocx means the control has not been created or the interface cast in
                // AttachInterfaces failed; the exception names the property and records that a get
                // was attempted.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MediaDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The call goes straight through the COM interface; this wrapper holds no cached
                // copy of the device.
                return this.ocx.MediaDevice;
            }
            set
            {
                if ((this.ocx == null))
                {
                    // Same guard as the getter, reported as a PropertySet so the message shows
                    // which direction of access failed.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MediaDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value, null included, is forwarded unchanged; there is no managed-side
                // field, so a value cannot be set before the control exists.
                this.ocx.MediaDevice = value;
            }
        }

        /// <summary>
        /// Custom accessors store handlers in OnErrorEvent instead of a compiler-generated field,
        /// which lets RaiseOnOnError invoke that delegate directly.
        /// </summary>
        public event _CkPtzComponentEvents_OnErrorEventHandler OnError
        {
            // MethodImplOptions.Synchronized makes this accessor lock on the wrapper instance, so
            // concurrent subscriptions from different threads are combined one at a time and none
            // is lost.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate combination keeps duplicates: adding handler H twice stores it twice,
                // and one OnError callback then runs H two times.
                this.OnErrorEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removal takes out the last matching occurrence only; after two additions of H
                // and one removal, H runs once per event, and removing a handler never added
                // leaves the list as it was.
                this.OnErrorEvent -= value;
            }
        }
        
        /// <summary>
        /// This virtual declaration hides Control.Refresh rather than overriding it, so a call
        /// through a Control-typed reference runs the base repaint, while a call on this type
        /// forwards to the COM control and uses MethodInvoke as the reported access kind.
        /// </summary>
        public virtual void Refresh()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }

        /// <summary>
        /// Relies on ocx having been set by AttachInterfaces; it creates the sink and advises it on
        /// the control's _CkPtzComponentEvents connection point.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure here is swallowed: method and property calls keep working, but no events
            // arrive and cookie stays null.
            try
            {
                // The multicaster gets a back reference to this wrapper so its COM callbacks can
                // reach RaiseOnOnError.
                this.eventMulticaster = new AxCCkPtzComponentEventMulticaster(this);
                // ConnectionPointCookie looks up the connection point for the given event
                // interface on ocx and advises the sink; if ocx is null or the interface is not
                // offered, the constructor throws and the catch leaves cookie unassigned.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DVRClientKitModule._CkPtzComponentEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Unadvises the sink when AxHost tears the control down, so the COM control stops calling
        /// into this wrapper.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink never assigned cookie this throws NullReferenceException, which
                // the catch absorbs together with any COM error from disconnecting.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the underlying COM object and the cast queries it for ICkPtzComponent; on
        /// failure the exception is swallowed, ocx stays null and every later member access throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((DVRClientKitModule.ICkPtzComponent)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reached from the multicaster; with no subscribers the event is dropped silently,
        /// otherwise all handlers run synchronously on the thread that delivered the COM callback,
        /// in the order they were added.
        /// </summary>
        internal void RaiseOnOnError(object sender, _CkPtzComponentEvents_OnErrorEvent e)
        {
            if ((this.OnErrorEvent != null))
            {
                this.OnErrorEvent(sender, e);
            }
        }
    }

    #region CCkPtzComponent Event Class
    /// <summary>
    /// Carries the single integer from the COM OnError callback to managed handlers; the value
    /// arrives exactly as the control sent it, with no range check.
    /// </summary>
    public class _CkPtzComponentEvents_OnErrorEvent {
        
        public int nErrorCode;
        
        /// <summary>
        /// Plain field copy; handlers can read or overwrite nErrorCode since it is a public mutable
        /// field.
        /// </summary>
        public _CkPtzComponentEvents_OnErrorEvent(int nErrorCode)  {
                this.nErrorCode = nErrorCode;
        }
    }
    #endregion
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the interfaces this class implements, here the
    /// _CkPtzComponentEvents source interface that the connection point was advised with.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCCkPtzComponentEventMulticaster : DVRClientKitModule._CkPtzComponentEvents
    {
        
        /// <summary>
        /// Wrapper whose handlers receive the events; assigned once in the constructor and never
        /// changed.
        /// </summary>
        private AxCCkPtzComponent parent;
        
        public AxCCkPtzComponentEventMulticaster(AxCCkPtzComponent parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the COM control through the event interface; it wraps the code in a new
        /// argument object and passes the wrapper, not this sink, as sender, so handlers see the
        /// control they subscribed to.
        /// </summary>
        public virtual void OnError(int nErrorCode)
        {
            _CkPtzComponentEvents_OnErrorEvent e = new _CkPtzComponentEvents_OnErrorEvent(nErrorCode);
            this.parent.RaiseOnOnError(this.parent, e);
        }
    }

}
namespace AxDVRClientKitModule
{
    
    /// <summary>
    /// Same hosting pattern as the PTZ wrapper, applied to a control with many events;
    /// OnServerConnecting is the event the designer wires on double-click.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{17d318eb-b5ab-4e5c-b4df-a865d03d20af}")]
    [System.ComponentModel.DefaultEventAttribute("OnServerConnecting")]
    public class AxCDVRClientKit : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Starts as null without an initializer, since reference fields default to null; all
        /// members below test it before calling the control.
        /// </summary>
        private DVRClientKitModule.IDVRClientKit ocx;
        /// <summary>
        /// Created in CreateSink with a back reference to this wrapper.
        /// </summary>
        private AxCDVRClientKitEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection handle that DetachSink disconnects; null if the connection was never made.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// One backing delegate per COM event, each null until a handler subscribes; every delegate
        /// field below pairs with exactly one public event and one RaiseOn method.
        /// </summary>
        private _DVRClientKitEvents_OnServerConnectingEventHandler OnServerConnectingEvent;
        private _DVRClientKitEvents_OnServerConnectedEventHandler OnServerConnectedEvent;
        private _DVRClientKitEvents_OnServerDisconnectingEventHandler OnServerDisconnectingEvent;
        private _DVRClientKitEvents_OnServerDisconnectedEventHandler OnServerDisconnectedEvent;
        private _DVRClientKitEvents_OnSampleEventHandler OnSampleEvent;
        private _DVRClientKitEvents_OnMotionEventHandler OnMotionEvent;
        private _DVRClientKitEvents_OnNotificationEventHandler OnNotificationEvent;
        private _DVRClientKitEvents_OnStoredStreamSampleEventHandler OnStoredStreamSampleEvent;
        private _DVRClientKitEvents_OnMotionStartedEventHandler OnMotionStartedEvent;
        private _DVRClientKitEvents_OnMotionStoppedEventHandler OnMotionStoppedEvent;
        private _DVRClientKitEvents_OnRecorderActivatedEventHandler OnRecorderActivatedEvent;
        private _DVRClientKitEvents_OnRecorderDeactivatedEventHandler OnRecorderDeactivatedEvent;
        private _DVRClientKitEvents_OnStoredStreamBufferingEventHandler OnStoredStreamBufferingEvent;
        private _DVRClientKitEvents_OnStoredStreamFinishedEventHandler OnStoredStreamFinishedEvent;
        private _DVRClientKitEvents_OnStoredStreamErrorEventHandler OnStoredStreamErrorEvent;
        
        /// <summary>
        /// The CLSID string must match the ClsidAttribute on this class.
        /// </summary>
        public AxCDVRClientKit() : 
                base("17d318eb-b5ab-4e5c-b4df-a865d03d20af")
        {
        }
        
        /// <summary>
        /// DispId 11 ties this to the COM property; Hidden keeps it out of designer-generated code,
        /// but with no Browsable(false) it is still listed in the property grid.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual bool AllowAutoConnect
        {
            get
            {
                if ((this.ocx == null))
                {
                    // Reported as a PropertyGet so the exception identifies a read before the
                    // control exists.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowAutoConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowAutoConnect;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowAutoConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writes through immediately; a value set before the control is created is not
                // stored for later but causes the throw above.
                this.ocx.AllowAutoConnect = value;
            }
        }

        /// <summary>
        /// All event accessors in this class use the synchronized pattern: each locks this same
        /// instance, so subscriptions to different events from different threads are serialized as
        /// well.
        /// </summary>
        public event _DVRClientKitEvents_OnServerConnectingEventHandler OnServerConnecting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnServerConnectingEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnServerConnectingEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnServerConnectedEventHandler OnServerConnected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnServerConnectedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnServerConnectedEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnServerDisconnectingEventHandler OnServerDisconnecting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnServerDisconnectingEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnServerDisconnectingEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnServerDisconnectedEventHandler OnServerDisconnected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnServerDisconnectedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnServerDisconnectedEvent -= value;
            }
        }

        /// <summary>
        /// Because RaiseOnOnSample invokes these handlers synchronously, the COM callback that
        /// delivered a sample does not return until every handler has finished.
        /// </summary>
        public event _DVRClientKitEvents_OnSampleEventHandler OnSample
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnSampleEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnSampleEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnMotionEventHandler OnMotion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnMotionEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnMotionEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnNotificationEventHandler OnNotification
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnNotificationEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNotificationEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnStoredStreamSampleEventHandler OnStoredStreamSample
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnStoredStreamSampleEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnStoredStreamSampleEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnMotionStartedEventHandler OnMotionStarted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnMotionStartedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnMotionStartedEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnMotionStoppedEventHandler OnMotionStopped
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnMotionStoppedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnMotionStoppedEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnRecorderActivatedEventHandler OnRecorderActivated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnRecorderActivatedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnRecorderActivatedEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnRecorderDeactivatedEventHandler OnRecorderDeactivated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnRecorderDeactivatedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnRecorderDeactivatedEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnStoredStreamBufferingEventHandler OnStoredStreamBuffering
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnStoredStreamBufferingEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnStoredStreamBufferingEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnStoredStreamFinishedEventHandler OnStoredStreamFinished
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnStoredStreamFinishedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnStoredStreamFinishedEvent -= value;
            }
        }

        public event _DVRClientKitEvents_OnStoredStreamErrorEventHandler OnStoredStreamError
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnStoredStreamErrorEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnStoredStreamErrorEvent -= value;
            }
        }
        
        /// <summary>
        /// Returns the ICkServer the control creates; this wrapper keeps no reference to it, so
        /// tracking it is left to the caller or the control.
        /// </summary>
        public virtual DVRClientKitModule.ICkServer CreateServer(string sCustomTitle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateServer(sCustomTitle);
        }
        
        /// <summary>
        /// pServer goes through without a null check; what the control does with null or an unknown
        /// server is decided on the COM side.
        /// </summary>
        public virtual void RemoveServer(DVRClientKitModule.ICkServer pServer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveServer(pServer);
        }
        
        /// <summary>
        /// Pass-through lookup; the wrapper adds no caching, so each call asks the control again.
        /// </summary>
        public virtual DVRClientKitModule.ICkServer GetServerByIdentifier(string sIdentifier)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetServerByIdentifier", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetServerByIdentifier(sIdentifier);
        }
        
        /// <summary>
        /// The code is a signed int, so a value with the high bit set, such as 0x80000000, is
        /// passed as -2147483648.
        /// </summary>
        public virtual string GetExceptionDescription(int nhResult)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetExceptionDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetExceptionDescription(nhResult);
        }
        
        /// <summary>
        /// Forwards hResult unchanged to the control under the same null guard as the other
        /// methods.
        /// </summary>
        public virtual void ExceptionTest(int hResult)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExceptionTest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExceptionTest(hResult);
        }
        
        /// <summary>
        /// Returns whatever object the COM call yields, untyped, so the caller has to inspect or
        /// cast it; the file name is forwarded unmodified.
        /// </summary>
        public virtual object CreateServersFromFile(string sFileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateServersFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateServersFromFile(sFileName);
        }
        
        /// <summary>
        /// Both out parameters are filled by the control call; if ocx is null the throw happens
        /// before either is assigned, so the caller receives no output.
        /// </summary>
        public virtual void DecodeKeySampleToJpeg(DVRClientKitModule.CCkVideoSample pSample, object vParameters, out object pvData, out uint pnDataSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DecodeKeySampleToJpeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DecodeKeySampleToJpeg(pSample, vParameters, out pvData, out pnDataSize);
        }
        
        /// <summary>
        /// Result is an untyped object from the control, passed through as is.
        /// </summary>
        public virtual object GetServers()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetServers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetServers();
        }
        
        /// <summary>
        /// Returns an untyped object; callers must cast it to whatever interface they expect.
        /// </summary>
        public virtual object CreateDecoder()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateDecoder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateDecoder();
        }
        
        /// <summary>
        /// pScreenUnknown is typed object and forwarded as is; nWidth and nHeight are not validated
        /// here, so zero or negative sizes reach the control unchanged.
        /// </summary>
        public virtual DVRClientKitModule.ICkDownsampleFilter CreateDownsampleFilterForCScreen(object pScreenUnknown, int nWidth, int nHeight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateDownsampleFilterForCScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateDownsampleFilterForCScreen(pScreenUnknown, nWidth, nHeight);
        }

        /// <summary>
        /// Advises the sink on the _DVRClientKitEvents connection point using the ocx set by
        /// AttachInterfaces; a failure is swallowed and leaves the control without events.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxCDVRClientKitEventMulticaster(this);
                // Throws when ocx is null or the event interface is not offered, and the catch
                // then leaves cookie unassigned.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DVRClientKitModule._DVRClientKitEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // With a null cookie this throws NullReferenceException, which the catch absorbs.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // A failed cast is swallowed, leaving ocx null so every member throws
                // InvalidActiveXStateException.
                this.ocx = ((DVRClientKitModule.IDVRClientKit)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Each RaiseOn method repeats this shape: skip when no handler is subscribed, otherwise
        /// invoke all handlers synchronously with the sender and argument object it was given.
        /// </summary>
        internal void RaiseOnOnServerConnecting(object sender, _DVRClientKitEvents_OnServerConnectingEvent e)
        {
            if ((this.OnServerConnectingEvent != null))
            {
                this.OnServerConnectingEvent(sender, e);
            }
        }

        internal void RaiseOnOnServerConnected(object sender, _DVRClientKitEvents_OnServerConnectedEvent e)
        {
            if ((this.OnServerConnectedEvent != null))
            {
                this.OnServerConnectedEvent(sender, e);
            }
        }

        internal void RaiseOnOnServerDisconnecting(object sender, _DVRClientKitEvents_OnServerDisconnectingEvent e)
        {
            if ((this.OnServerDisconnectingEvent != null))
            {
                this.OnServerDisconnectingEvent(sender, e);
            }
        }

        internal void RaiseOnOnServerDisconnected(object sender, _DVRClientKitEvents_OnServerDisconnectedEvent e)
        {
            if ((this.OnServerDisconnectedEvent != null))
            {
                this.OnServerDisconnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// Runs on the delivering thread; any slow work in a handler holds up the control's
        /// callback until it completes.
        /// </summary>
        internal void RaiseOnOnSample(object sender, _DVRClientKitEvents_OnSampleEvent e)
        {
            if ((this.OnSampleEvent != null))
            {
                this.OnSampleEvent(sender, e);
            }
        }

        internal void RaiseOnOnMotion(object sender, _DVRClientKitEvents_OnMotionEvent e)
        {
            if ((this.OnMotionEvent != null))
            {
                this.OnMotionEvent(sender, e);
            }
        }

        internal void RaiseOnOnNotification(object sender, _DVRClientKitEvents_OnNotificationEvent e)
        {
            if ((this.OnNotificationEvent != null))
            {
                this.OnNotificationEvent(sender, e);
            }
        }

        internal void RaiseOnOnStoredStreamSample(object sender, _DVRClientKitEvents_OnStoredStreamSampleEvent e)
        {
            if ((this.OnStoredStreamSampleEvent != null))
            {
                // The argument object is shared by all handlers, so a change one handler makes to
                // its public fields is seen by the handlers after it.
                this.OnStoredStreamSampleEvent(sender, e);
            }
        }

        internal void RaiseOnOnMotionStarted(object sender, _DVRClientKitEvents_OnMotionStartedEvent e)
        {
            if ((this.OnMotionStartedEvent != null))
            {
                this.OnMotionStartedEvent(sender, e);
            }
        }

        internal void RaiseOnOnMotionStopped(object sender, _DVRClientKitEvents_OnMotionStoppedEvent e)
        {
            if ((this.OnMotionStoppedEvent != null))
            {
                this.OnMotionStoppedEvent(sender, e);
            }
        }

        internal void RaiseOnOnRecorderActivated(object sender, _DVRClientKitEvents_OnRecorderActivatedEvent e)
        {
            if ((this.OnRecorderActivatedEvent != null))
            {
                this.OnRecorderActivatedEvent(sender, e);
            }
        }

        internal void RaiseOnOnRecorderDeactivated(object sender, _DVRClientKitEvents_OnRecorderDeactivatedEvent e)
        {
            if ((this.OnRecorderDeactivatedEvent != null))
            {
                this.OnRecorderDeactivatedEvent(sender, e);
            }
        }

        internal void RaiseOnOnStoredStreamBuffering(object sender, _DVRClientKitEvents_OnStoredStreamBufferingEvent e)
        {
            if ((this.OnStoredStreamBufferingEvent != null))
            {
                this.OnStoredStreamBufferingEvent(sender, e);
            }
        }

        internal void RaiseOnOnStoredStreamFinished(object sender, _DVRClientKitEvents_OnStoredStreamFinishedEvent e)
        {
            if ((this.OnStoredStreamFinishedEvent != null))
            {
                this.OnStoredStreamFinishedEvent(sender, e);
            }
        }

        /// <summary>
        /// Same dispatch as the other RaiseOn methods; an exception thrown by a handler stops the
        /// handlers after it and propagates back to the caller.
        /// </summary>
        internal void RaiseOnOnStoredStreamError(object sender, _DVRClientKitEvents_OnStoredStreamErrorEvent e)
        {
            if ((this.OnStoredStreamErrorEvent != null))
            {
                this.OnStoredStreamErrorEvent(sender, e);
            }
        }
    }
     
    #region CDVRClientKit Event Class
    ///<summary>
    ///MANAGED wrapper for OnServerConnecting ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnServerConnectingEvent {
        
        /// <summary>
        /// Public mutable field holding the server reference exactly as the COM event supplied it.
        /// </summary>
        public DVRClientKitModule.ICkServer pServer;
        
        public _DVRClientKitEvents_OnServerConnectingEvent(DVRClientKitModule.ICkServer pServer)  {
                this.pServer = pServer;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnServerConnected ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnServerConnectedEvent {
        
        public DVRClientKitModule.ICkServer pServer;
        
        /// <summary>
        /// Integer status passed through from the control without interpretation here.
        /// </summary>
        public int nStatus;
        
        public _DVRClientKitEvents_OnServerConnectedEvent(DVRClientKitModule.ICkServer pServer, int nStatus)  {
                this.pServer = pServer;
                this.nStatus = nStatus;
        }
    }

    ///<summary>
    ///MANAGED wrapper for OnServerDisconnecting ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnServerDisconnectingEvent {
        
        public DVRClientKitModule.ICkServer pServer;
        
        /// <summary>
        /// Result code copied as received; this class attaches no meaning to its values.
        /// </summary>
        public int nConnectionResult;
        
        public _DVRClientKitEvents_OnServerDisconnectingEvent(DVRClientKitModule.ICkServer pServer, int nConnectionResult)  {
                this.pServer = pServer;
                this.nConnectionResult = nConnectionResult;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnServerDisconnected ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnServerDisconnectedEvent {
        
        public DVRClientKitModule.ICkServer pServer;
        
        public int nConnectionResult;
        
        public _DVRClientKitEvents_OnServerDisconnectedEvent(DVRClientKitModule.ICkServer pServer, int nConnectionResult)  {
                this.pServer = pServer;
                this.nConnectionResult = nConnectionResult;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnSample ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnSampleEvent {
        
        /// <summary>
        /// Device that produced the sample, paired with the sample in the field below.
        /// </summary>
        public DVRClientKitModule.ICkMediaDevice pMediaDevice;
        
        /// <summary>
        /// Sample object as handed over by the control; DecodeKeySampleToJpeg on the client kit
        /// wrapper accepts this same type.
        /// </summary>
        public DVRClientKitModule.CCkVideoSample pSample;
        
        public _DVRClientKitEvents_OnSampleEvent(DVRClientKitModule.ICkMediaDevice pMediaDevice, DVRClientKitModule.CCkVideoSample pSample)  {
                this.pMediaDevice = pMediaDevice;
                this.pSample = pSample;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnMotion ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnMotionEvent {
        
        public DVRClientKitModule.ICkMediaDevice pMediaDevice;
        
        public _DVRClientKitEvents_OnMotionEvent(DVRClientKitModule.ICkMediaDevice pMediaDevice)  {
                this.pMediaDevice = pMediaDevice;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnNotification ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnNotificationEvent {
        
        public DVRClientKitModule.ICkMediaDevice pCkMediaDevice;
        
        public int nCode;

        /// <summary>
        /// Untyped payload forwarded exactly as the control supplied it, so handlers must inspect
        /// its runtime type before use.
        /// </summary>
        public object vParameters;
        
        public _DVRClientKitEvents_OnNotificationEvent(DVRClientKitModule.ICkMediaDevice pCkMediaDevice, int nCode, object vParameters)  {
                this.pCkMediaDevice = pCkMediaDevice;
                this.nCode = nCode;
                this.vParameters = vParameters;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnStoredStreamSample ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnStoredStreamSampleEvent {
        
        public DVRClientKitModule.ICkStoredStream pStoredStream;
        
        /// <summary>
        /// Time of the stored sample, already converted to System.DateTime by the interop layer
        /// before this class receives it.
        /// </summary>
        public System.DateTime fSampleTime;
        
        public _DVRClientKitEvents_OnStoredStreamSampleEvent(DVRClientKitModule.ICkStoredStream pStoredStream, System.DateTime fSampleTime)  {
                this.pStoredStream = pStoredStream;
                this.fSampleTime = fSampleTime;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnMotionStarted ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnMotionStartedEvent {
        
        public DVRClientKitModule.ICkMediaDevice pMediaDevice;
        
        public _DVRClientKitEvents_OnMotionStartedEvent(DVRClientKitModule.ICkMediaDevice pMediaDevice)  {
                this.pMediaDevice = pMediaDevice;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnMotionStopped ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnMotionStoppedEvent {
        
        public DVRClientKitModule.ICkMediaDevice pMediaDevice;
        
        public _DVRClientKitEvents_OnMotionStoppedEvent(DVRClientKitModule.ICkMediaDevice pMediaDevice)  {
                this.pMediaDevice = pMediaDevice;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnRecorderActivated ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnRecorderActivatedEvent {
        
        public DVRClientKitModule.ICkMediaDevice pMediaDevice;

        /// <summary>
        /// Enum value from DVRClientKitModule, stored unchanged.
        /// </summary>
        public DVRClientKitModule.DVRCLIENTKIT_RECORDERTYPE type;
        
        public _DVRClientKitEvents_OnRecorderActivatedEvent(DVRClientKitModule.ICkMediaDevice pMediaDevice, DVRClientKitModule.DVRCLIENTKIT_RECORDERTYPE type)  {
                this.pMediaDevice = pMediaDevice;
                this.type = type;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnRecorderDeactivated ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnRecorderDeactivatedEvent {
        
        public DVRClientKitModule.ICkMediaDevice pMediaDevice;

        public DVRClientKitModule.DVRCLIENTKIT_RECORDERTYPE type;
        
        public _DVRClientKitEvents_OnRecorderDeactivatedEvent(DVRClientKitModule.ICkMediaDevice pMediaDevice, DVRClientKitModule.DVRCLIENTKIT_RECORDERTYPE type)  {
                this.pMediaDevice = pMediaDevice;
                this.type = type;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnStoredStreamBuffering ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnStoredStreamBufferingEvent {
        
        public DVRClientKitModule.ICkStoredStream pStoredStream;
        
        /// <summary>
        /// Unsigned count, forwarded together with nBufferSize below; neither is checked against
        /// the other here.
        /// </summary>
        public uint nBuffered;
        
        public uint nBufferSize;
        
        public _DVRClientKitEvents_OnStoredStreamBufferingEvent(DVRClientKitModule.ICkStoredStream pStoredStream, uint nBuffered, uint nBufferSize)  {
                this.pStoredStream = pStoredStream;
                this.nBuffered = nBuffered;
                this.nBufferSize = nBufferSize;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnStoredStreamFinished ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnStoredStreamFinishedEvent {
        
        public DVRClientKitModule.ICkStoredStream pStoredStream;
        
        /// <summary>
        /// Enum value from DVRClientKitModule describing the stream position, stored unchanged.
        /// </summary>
        public DVRClientKitModule.DVRCLIENTKIT_STREAMPOSITION position;
        
        public _DVRClientKitEvents_OnStoredStreamFinishedEvent(DVRClientKitModule.ICkStoredStream pStoredStream, DVRClientKitModule.DVRCLIENTKIT_STREAMPOSITION position)  {
                this.pStoredStream = pStoredStream;
                this.position = position;
        }
    }
    
    ///<summary>
    ///MANAGED wrapper for OnStoredStreamError ActiveX Event
    ///</summary>
    public class _DVRClientKitEvents_OnStoredStreamErrorEvent {
        
        public DVRClientKitModule.ICkStoredStream pStoredStream;
        
        /// <summary>
        /// Integer code forwarded unchanged; GetExceptionDescription on the wrapper takes an int of
        /// the same width.
        /// </summary>
        public int nCode;
        
        public _DVRClientKitEvents_OnStoredStreamErrorEvent(DVRClientKitModule.ICkStoredStream pStoredStream, int nCode)  {
                this.pStoredStream = pStoredStream;
                this.nCode = nCode;
        }
    }
    #endregion
}
