/*
 * Acts as the COM sink for the kit's event interface and turns every callback into a .NET event on
 * the hosting control. Each method builds one event-argument object from its raw COM arguments and
 * hands it to the matching RaiseOnOn... method of the stored control. That control is also passed
 * as sender, so handlers see the control and never this sink. The control reference is the only
 * state. The constructor does not check it, so a null parent shows up only at the first callback,
 * as a NullReferenceException.
 */
namespace AxDVRClientKitModule
{
    ///<summary>
    ///Sink for the kit's _DVRClientKitEvents: each call is wrapped in its event class and raised
    ///on the AxCDVRClientKit control.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCDVRClientKitEventMulticaster : DVRClientKitModule._DVRClientKitEvents
    {
        
        /// <summary>
        /// The control that receives every raised event; it is set once by the constructor and read
        /// by all callbacks.
        /// </summary>
        private AxCDVRClientKit parent;
        
        public AxCDVRClientKitEventMulticaster(AxCDVRClientKit parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Methods are virtual, so a derived sink can override one callback and leave the others
        /// forwarding as before.
        /// </summary>
        public virtual void OnServerConnecting(DVRClientKitModule.ICkServer pServer)
        {
            _DVRClientKitEvents_OnServerConnectingEvent e = new _DVRClientKitEvents_OnServerConnectingEvent(pServer);
            // The parent is used twice: once as the object whose raise method runs, and once as
            // the sender the handlers see.
            this.parent.RaiseOnOnServerConnecting(this.parent, e);
        }

        /// <summary>
        /// nStatus is handed on as a plain int; no mapping to DVRCLIENTKIT_SERVER_STATE happens
        /// here.
        /// </summary>
        public virtual void OnServerConnected(DVRClientKitModule.ICkServer pServer, int nStatus)
        {
            _DVRClientKitEvents_OnServerConnectedEvent e = new _DVRClientKitEvents_OnServerConnectedEvent(pServer, nStatus);
            this.parent.RaiseOnOnServerConnected(this.parent, e);
        }

        public virtual void OnServerDisconnecting(DVRClientKitModule.ICkServer pServer, int nConnectionResult)
        {
            _DVRClientKitEvents_OnServerDisconnectingEvent e = new _DVRClientKitEvents_OnServerDisconnectingEvent(pServer, nConnectionResult);
            this.parent.RaiseOnOnServerDisconnecting(this.parent, e);
        }

        public virtual void OnServerDisconnected(DVRClientKitModule.ICkServer pServer, int nConnectionResult)
        {
            _DVRClientKitEvents_OnServerDisconnectedEvent e = new _DVRClientKitEvents_OnServerDisconnectedEvent(pServer, nConnectionResult);
            this.parent.RaiseOnOnServerDisconnected(this.parent, e);
        }

        /// <summary>
        /// The device and sample references are forwarded as received, with no null check.
        /// </summary>
        public virtual void OnSample(DVRClientKitModule.ICkMediaDevice pMediaDevice, DVRClientKitModule.CCkVideoSample pSample)
        {
            _DVRClientKitEvents_OnSampleEvent e = new _DVRClientKitEvents_OnSampleEvent(pMediaDevice, pSample);
            this.parent.RaiseOnOnSample(this.parent, e);
        }

        public virtual void OnMotion(DVRClientKitModule.ICkMediaDevice pMediaDevice)
        {
            _DVRClientKitEvents_OnMotionEvent e = new _DVRClientKitEvents_OnMotionEvent(pMediaDevice);
            this.parent.RaiseOnOnMotion(this.parent, e);
        }

        /// <summary>
        /// vParameters is forwarded as an untyped object alongside nCode, without being inspected.
        /// </summary>
        public virtual void OnNotification(DVRClientKitModule.ICkMediaDevice pCkMediaDevice, int nCode, object vParameters)
        {
            _DVRClientKitEvents_OnNotificationEvent e = new _DVRClientKitEvents_OnNotificationEvent(pCkMediaDevice, nCode, vParameters);
            this.parent.RaiseOnOnNotification(this.parent, e);
        }

        /// <summary>
        /// The sample time arrives already marshaled as a DateTime and is not adjusted.
        /// </summary>
        public virtual void OnStoredStreamSample(DVRClientKitModule.ICkStoredStream pStoredStream, System.DateTime fSampleTime)
        {
            _DVRClientKitEvents_OnStoredStreamSampleEvent e = new _DVRClientKitEvents_OnStoredStreamSampleEvent(pStoredStream, fSampleTime);
            this.parent.RaiseOnOnStoredStreamSample(this.parent, e);
        }

        public virtual void OnMotionStarted(DVRClientKitModule.ICkMediaDevice pMediaDevice)
        {
            _DVRClientKitEvents_OnMotionStartedEvent e = new _DVRClientKitEvents_OnMotionStartedEvent(pMediaDevice);
            this.parent.RaiseOnOnMotionStarted(this.parent, e);
        }

        public virtual void OnMotionStopped(DVRClientKitModule.ICkMediaDevice pMediaDevice)
        {
            _DVRClientKitEvents_OnMotionStoppedEvent e = new _DVRClientKitEvents_OnMotionStoppedEvent(pMediaDevice);
            this.parent.RaiseOnOnMotionStopped(this.parent, e);
        }

        /// <summary>
        /// Type may be DVRCLIENTKIT_RECORDERTYPE_NOTHING (-1) as well as one of the recorder kinds
        /// 0 to 3; every value is passed on unchanged.
        /// </summary>
        public virtual void OnRecorderActivated(DVRClientKitModule.ICkMediaDevice pMediaDevice, DVRClientKitModule.DVRCLIENTKIT_RECORDERTYPE Type)
        {
            _DVRClientKitEvents_OnRecorderActivatedEvent e = new _DVRClientKitEvents_OnRecorderActivatedEvent(pMediaDevice, Type);
            this.parent.RaiseOnOnRecorderActivated(this.parent, e);
        }

        public virtual void OnRecorderDeactivated(DVRClientKitModule.ICkMediaDevice pMediaDevice, DVRClientKitModule.DVRCLIENTKIT_RECORDERTYPE Type)
        {
            _DVRClientKitEvents_OnRecorderDeactivatedEvent e = new _DVRClientKitEvents_OnRecorderDeactivatedEvent(pMediaDevice, Type);
            this.parent.RaiseOnOnRecorderDeactivated(this.parent, e);
        }

        /// <summary>
        /// nBuffered and nBufferSize are forwarded as separate uint values and no percentage is
        /// computed, so a handler that divides them must guard against a zero buffer size.
        /// </summary>
        public virtual void OnStoredStreamBuffering(DVRClientKitModule.ICkStoredStream pStoredStream, uint nBuffered, uint nBufferSize)
        {
            _DVRClientKitEvents_OnStoredStreamBufferingEvent e = new _DVRClientKitEvents_OnStoredStreamBufferingEvent(pStoredStream, nBuffered, nBufferSize);
            this.parent.RaiseOnOnStoredStreamBuffering(this.parent, e);
        }

        /// <summary>
        /// Position is a DVRCLIENTKIT_STREAMPOSITION: -1 unspecified, 0 beginning, 1 end.
        /// </summary>
        public virtual void OnStoredStreamFinished(DVRClientKitModule.ICkStoredStream pStoredStream, DVRClientKitModule.DVRCLIENTKIT_STREAMPOSITION Position)
        {
            _DVRClientKitEvents_OnStoredStreamFinishedEvent e = new _DVRClientKitEvents_OnStoredStreamFinishedEvent(pStoredStream, Position);
            this.parent.RaiseOnOnStoredStreamFinished(this.parent, e);
        }

        /// <summary>
        /// nCode is forwarded as a raw int; this sink attaches no meaning to it.
        /// </summary>
        public virtual void OnStoredStreamError(DVRClientKitModule.ICkStoredStream pStoredStream, int nCode)
        {
            _DVRClientKitEvents_OnStoredStreamErrorEvent e = new _DVRClientKitEvents_OnStoredStreamErrorEvent(pStoredStream, nCode);
            this.parent.RaiseOnOnStoredStreamError(this.parent, e);
        }
    }
}
