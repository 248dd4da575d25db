/*
 * Receives the client kit's event callbacks through the _DVRClientKitEvents interface and forwards
 * each one to a matching public delegate field. Every callback checks its own field and, when a
 * delegate is set, invokes it with the same arguments; otherwise the event is dropped. Callers
 * wire up handlers by assigning or combining delegates into these fields after construction, and
 * the fields are the only state the callbacks share. Nothing is returned to the event source, and
 * no callback touches any field other than its own.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM sees the
    /// object only through the interfaces it implements; FHidden marks the type as hidden in the
    /// type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DVRClientKitEvents_SinkHelper : _DVRClientKitEvents
    {
        /// <summary>
        /// Each field holds the handler for exactly one callback, and null means nobody is
        /// listening; a multicast delegate placed here is invoked as a whole, with each target
        /// called in turn.
        /// </summary>
        public _DVRClientKitEvents_OnServerConnectingEventHandler m_OnServerConnectingDelegate;
        public _DVRClientKitEvents_OnServerConnectedEventHandler m_OnServerConnectedDelegate;
        public _DVRClientKitEvents_OnServerDisconnectingEventHandler m_OnServerDisconnectingDelegate;
        public _DVRClientKitEvents_OnServerDisconnectedEventHandler m_OnServerDisconnectedDelegate;
        public _DVRClientKitEvents_OnSampleEventHandler m_OnSampleDelegate;
        public _DVRClientKitEvents_OnMotionEventHandler m_OnMotionDelegate;
        public _DVRClientKitEvents_OnNotificationEventHandler m_OnNotificationDelegate;
        public _DVRClientKitEvents_OnStoredStreamSampleEventHandler m_OnStoredStreamSampleDelegate;
        public _DVRClientKitEvents_OnMotionStartedEventHandler m_OnMotionStartedDelegate;
        public _DVRClientKitEvents_OnMotionStoppedEventHandler m_OnMotionStoppedDelegate;
        public _DVRClientKitEvents_OnRecorderActivatedEventHandler m_OnRecorderActivatedDelegate;
        public _DVRClientKitEvents_OnRecorderDeactivatedEventHandler m_OnRecorderDeactivatedDelegate;
        public _DVRClientKitEvents_OnStoredStreamBufferingEventHandler m_OnStoredStreamBufferingDelegate;
        public _DVRClientKitEvents_OnStoredStreamFinishedEventHandler m_OnStoredStreamFinishedDelegate;
        public _DVRClientKitEvents_OnStoredStreamErrorEventHandler m_OnStoredStreamErrorDelegate;
        /// <summary>
        /// Integer cookie kept with the sink; it starts at zero and nothing in this class reads or
        /// changes it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check matters because invoking a null delegate throws NullReferenceException;
        /// with the check, a connecting notification that has no handler is silently ignored.
        /// </summary>
        public void OnServerConnecting(ICkServer server)
        {
            if (this.m_OnServerConnectingDelegate != null)
            {
                this.m_OnServerConnectingDelegate(server);
                return;
            }
        }

        /// <summary>
        /// The status integer is passed through untouched; no code here interprets it, so any
        /// meaning belongs to the handler.
        /// </summary>
        public void OnServerConnected(ICkServer server, int status)
        {
            if (this.m_OnServerConnectedDelegate != null)
            {
                this.m_OnServerConnectedDelegate(server, status);
                return;
            }
        }

        public void OnServerDisconnecting(ICkServer server, int status)
        {
            if (this.m_OnServerDisconnectingDelegate != null)
            {
                this.m_OnServerDisconnectingDelegate(server, status);
                return;
            }
        }

        public void OnServerDisconnected(ICkServer server, int status)
        {
            if (this.m_OnServerDisconnectedDelegate != null)
            {
                this.m_OnServerDisconnectedDelegate(server, status);
                return;
            }
        }

        /// <summary>
        /// The device and sample references are handed to the handler as received, with no copying
        /// or validation here.
        /// </summary>
        public void OnSample(ICkMediaDevice device, CCkVideoSample sample)
        {
            if (this.m_OnSampleDelegate != null)
            {
                this.m_OnSampleDelegate(device, sample);
                return;
            }
        }

        public void OnMotion(ICkMediaDevice device)
        {
            if (this.m_OnMotionDelegate != null)
            {
                this.m_OnMotionDelegate(device);
                return;
            }
        }

        /// <summary>
        /// The code and the untyped data object are forwarded as-is, so the handler must cast data
        /// itself based on code.
        /// </summary>
        public void OnNotification(ICkMediaDevice device, int code, object data)
        {
            if (this.m_OnNotificationDelegate != null)
            {
                this.m_OnNotificationDelegate(device, code, data);
                return;
            }
        }

        /// <summary>
        /// The timestamp travels unchanged as a DateTime value.
        /// </summary>
        public void OnStoredStreamSample(ICkStoredStream stream, DateTime timestamp)
        {
            if (this.m_OnStoredStreamSampleDelegate != null)
            {
                this.m_OnStoredStreamSampleDelegate(stream, timestamp);
                return;
            }
        }

        public void OnMotionStarted(ICkMediaDevice device)
        {
            if (this.m_OnMotionStartedDelegate != null)
            {
                this.m_OnMotionStartedDelegate(device);
                return;
            }
        }

        public void OnMotionStopped(ICkMediaDevice device)
        {
            if (this.m_OnMotionStoppedDelegate != null)
            {
                this.m_OnMotionStoppedDelegate(device);
                return;
            }
        }

        /// <summary>
        /// The recorder type enum value is forwarded without range checks, so an undefined value
        /// reaches the handler as-is.
        /// </summary>
        public void OnRecorderActivated(ICkMediaDevice device, DVRCLIENTKIT_RECORDERTYPE recorderType)
        {
            if (this.m_OnRecorderActivatedDelegate != null)
            {
                this.m_OnRecorderActivatedDelegate(device, recorderType);
                return;
            }
        }

        public void OnRecorderDeactivated(ICkMediaDevice device, DVRCLIENTKIT_RECORDERTYPE recorderType)
        {
            if (this.m_OnRecorderDeactivatedDelegate != null)
            {
                this.m_OnRecorderDeactivatedDelegate(device, recorderType);
                return;
            }
        }

        /// <summary>
        /// Progress arrives as two raw unsigned counts rather than a ratio; for example current 3
        /// and total 10 reach the handler as 3 and 10, and any percentage must be computed there,
        /// guarding against a total of zero.
        /// </summary>
        public void OnStoredStreamBuffering(ICkStoredStream stream, uint current, uint total)
        {
            if (this.m_OnStoredStreamBufferingDelegate != null)
            {
                this.m_OnStoredStreamBufferingDelegate(stream, current, total);
                return;
            }
        }

        public void OnStoredStreamFinished(ICkStoredStream stream, DVRCLIENTKIT_STREAMPOSITION position)
        {
            if (this.m_OnStoredStreamFinishedDelegate != null)
            {
                this.m_OnStoredStreamFinishedDelegate(stream, position);
                return;
            }
        }

        /// <summary>
        /// The error code is forwarded as a plain integer with no mapping to an exception.
        /// </summary>
        public void OnStoredStreamError(ICkStoredStream stream, int errorCode)
        {
            if (this.m_OnStoredStreamErrorDelegate != null)
            {
                this.m_OnStoredStreamErrorDelegate(stream, errorCode);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in the same assembly can create the sink; every handler starts as
        /// null and the cookie as zero, which match the defaults the runtime already gives these
        /// fields.
        /// </summary>
        internal _DVRClientKitEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnServerConnectingDelegate = null;
            this.m_OnServerConnectedDelegate = null;
            this.m_OnServerDisconnectingDelegate = null;
            this.m_OnServerDisconnectedDelegate = null;
            this.m_OnSampleDelegate = null;
            this.m_OnMotionDelegate = null;
            this.m_OnNotificationDelegate = null;
            this.m_OnStoredStreamSampleDelegate = null;
            this.m_OnMotionStartedDelegate = null;
            this.m_OnMotionStoppedDelegate = null;
            this.m_OnRecorderActivatedDelegate = null;
            this.m_OnRecorderDeactivatedDelegate = null;
            this.m_OnStoredStreamBufferingDelegate = null;
            this.m_OnStoredStreamFinishedDelegate = null;
            this.m_OnStoredStreamErrorDelegate = null;
        }
    }
}
