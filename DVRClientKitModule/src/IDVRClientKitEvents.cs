namespace DVRClientKitModule {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  The application can handle
    ///     these events by implementing this interface.
    /// </summary>
    [ComImport()]
    [GuidAttribute("49DABF3E-CA71-420A-B8A8-D5B542886000")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDVRClientKitEvents {
        
        // Called when connecting to a DVR server begins
        [DispId(1)]
        void OnServerConnecting([In()] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer);
        
        // Called when connection to a DVR server is complete
        [DispId(2)]
        void OnServerConnected([In()] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In()] int nStatus);
        
        // Called when a connection is closing
        [DispId(3)]
        void OnServerDisconnecting([In()] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In()] int nConnectionResult);
        
        // Called when a connection is closed
        [DispId(4)]
        void OnServerDisconnected([In()] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In()] int nConnectionResult);
        
        // Called when a sample was received from a media source
        [DispId(9)]
        void OnSample([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In()] [MarshalAs(UnmanagedType.Interface)] CCkVideoSample pSample);
        
        // Called when a stream notifies that it detected motion
        [DispId(10)]
        void OnMotion([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);
        
        // Called when a stream sends a notification
        [DispId(11)]
        void OnNotification([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pCkMediaDevice, [In()] int nCode, [In()] [MarshalAs(UnmanagedType.Struct)] object vParameters);
        
        // Called when a stored stream received a new sample
        [DispId(20)]
        void OnStoredStreamSample([In()] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In()] System.DateTime fSampleTime);
        
        // Called when a live stream detects motion in a region
        [DispId(21)]
        void OnMotionStarted([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);
        
        // Called when a live stream detects that motion stopped in a region
        [DispId(22)]
        void OnMotionStopped([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);
        
        // Called when a recorder has been activated
        [DispId(23)]
        void OnRecorderActivated([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In()] DVRCLIENTKIT_RECORDERTYPE Type);
        
        // Called when a recorder has been deactivated
        [DispId(24)]
        void OnRecorderDeactivated([In()] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In()] DVRCLIENTKIT_RECORDERTYPE Type);
        
        // Called by a stored stream when the video buffer state changes
        [DispId(25)]
        void OnStoredStreamBuffering([In()] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In()] uint nBuffered, [In()] uint nBufferSize);
        
        // Called by a stored stream when the end or the begin of the stream is reached
        [DispId(26)]
        void OnStoredStreamFinished([In()] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In()] DVRCLIENTKIT_STREAMPOSITION Position);
        
        // Called by a stored stream when an error has occurred
        [DispId(27)]
        void OnStoredStreamError([In()] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In()] int nCode);
    }
}
