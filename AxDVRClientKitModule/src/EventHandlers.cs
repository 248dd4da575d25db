/*
 * Declares the delegate types for the control's events. Each takes the control as sender and one
 * event-argument object, which AxCDVRClientKitEventMulticaster builds from the COM callback's
 * arguments. Only the first delegate serves the PTZ component's error event; the rest match the
 * kit's callbacks one to one.
 */
namespace AxDVRClientKitModule
{
    ///<summary>
    ///Handlers of the AxHost events: the control as sender and the event's managed wrapper.
    ///</summary>
    public delegate void _CkPtzComponentEvents_OnErrorEventHandler(object sender, _CkPtzComponentEvents_OnErrorEvent e);
    
    public delegate void _DVRClientKitEvents_OnServerConnectingEventHandler(object sender, _DVRClientKitEvents_OnServerConnectingEvent e);
    
    /// <summary>
    /// Its argument object carries the server and the nStatus int from OnServerConnected.
    /// </summary>
    public delegate void _DVRClientKitEvents_OnServerConnectedEventHandler(object sender, _DVRClientKitEvents_OnServerConnectedEvent e);
    
    /// <summary>
    /// The disconnecting and disconnected events both carry the server plus an nConnectionResult
    /// int.
    /// </summary>
    public delegate void _DVRClientKitEvents_OnServerDisconnectingEventHandler(object sender, _DVRClientKitEvents_OnServerDisconnectingEvent e);
    
    public delegate void _DVRClientKitEvents_OnServerDisconnectedEventHandler(object sender, _DVRClientKitEvents_OnServerDisconnectedEvent e);
    
    public delegate void _DVRClientKitEvents_OnSampleEventHandler(object sender, _DVRClientKitEvents_OnSampleEvent e);
    
    public delegate void _DVRClientKitEvents_OnMotionEventHandler(object sender, _DVRClientKitEvents_OnMotionEvent e);
    
    public delegate void _DVRClientKitEvents_OnNotificationEventHandler(object sender, _DVRClientKitEvents_OnNotificationEvent e);
    
    /// <summary>
    /// The argument holds the stored stream and the sample time as a DateTime.
    /// </summary>
    public delegate void _DVRClientKitEvents_OnStoredStreamSampleEventHandler(object sender, _DVRClientKitEvents_OnStoredStreamSampleEvent e);
    
    public delegate void _DVRClientKitEvents_OnMotionStartedEventHandler(object sender, _DVRClientKitEvents_OnMotionStartedEvent e);
    
    public delegate void _DVRClientKitEvents_OnMotionStoppedEventHandler(object sender, _DVRClientKitEvents_OnMotionStoppedEvent e);
    
    /// <summary>
    /// Same shape as the deactivated handler: a device plus a DVRCLIENTKIT_RECORDERTYPE value.
    /// </summary>
    public delegate void _DVRClientKitEvents_OnRecorderActivatedEventHandler(object sender, _DVRClientKitEvents_OnRecorderActivatedEvent e);
    
    public delegate void _DVRClientKitEvents_OnRecorderDeactivatedEventHandler(object sender, _DVRClientKitEvents_OnRecorderDeactivatedEvent e);
    
    /// <summary>
    /// The argument carries two uint counts, buffered and buffer size, as the sink received them.
    /// </summary>
    public delegate void _DVRClientKitEvents_OnStoredStreamBufferingEventHandler(object sender, _DVRClientKitEvents_OnStoredStreamBufferingEvent e);
    
    public delegate void _DVRClientKitEvents_OnStoredStreamFinishedEventHandler(object sender, _DVRClientKitEvents_OnStoredStreamFinishedEvent e);
    
    public delegate void _DVRClientKitEvents_OnStoredStreamErrorEventHandler(object sender, _DVRClientKitEvents_OnStoredStreamErrorEvent e);
}
