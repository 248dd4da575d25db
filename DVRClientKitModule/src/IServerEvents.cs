namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Interface that defines the messages the application will receive.
    /// </summary>
    [ComImport()]
    [GuidAttribute("A8D8AAEC-212E-450D-9A98-57F59AA27342")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServerEvents {
        
        /// <summary>
        /// Called whenever a connection starts
        /// </summary>
        void OnConnecting();
        
        /// <summary>
        /// Called whenever a connection completes
        /// </summary>
        void OnConnected();
        
        /// <summary>
        /// Called whenever a connection ends
        /// </summary>
        /// <param name="nConnectionResult">The result code of the connection</param>
        void OnDisconnecting([In()] [MarshalAs(UnmanagedType.Error)] int nConnectionResult);
        
        /// <summary>
        /// Called whenever a connection stops
        /// </summary>
        /// <param name="nConnectionResult">The result code of the connection</param>
        void OnDisconnected([In()] [MarshalAs(UnmanagedType.Error)] int nConnectionResult);
        
        /// <summary>
        /// Called whenever title of this server changed
        /// </summary>
        void OnTitleChanged();
        
        /// <summary>
        /// Called whenever the server received the live stream lists from the remote server
        /// </summary>
        /// <param name="nStatus">The current connection status</param>
        void OnLiveStreamsAndGroupsFetched([In()] [MarshalAs(UnmanagedType.Error)] int nStatus);
        
        /// <summary>
        /// Called whenever the server received the archive stream lists from the remote server
        /// </summary>
        /// <param name="nStatus">The current connection status</param>
        void OnArchiveStreamsAndGroupsFetched([In()] [MarshalAs(UnmanagedType.Error)] int nStatus);
    }
    
    /// <summary>
    /// Delegate types for the IServerEvents methods, one per method, with the same parameters and
    /// marshaling. ComVisible(false) keeps them out of the type library. A delegate's signature
    /// must stay in step with its interface method, or handlers will no longer match that event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnArchiveStreamsAndGroupsFetchedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int nStatus);
    
    /// <summary>
    /// Takes no arguments, like OnConnected. A handler learns which server connected only from its
    /// own subscription.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnConnectedEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnConnectingEventHandler();
    
    /// <summary>
    /// The result code is marshaled as an error code, which is an HRESULT-style int, and not as a
    /// count or index.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnDisconnectedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int nConnectionResult);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnDisconnectingEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int nConnectionResult);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnLiveStreamsAndGroupsFetchedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int nStatus);
    
    /// <summary>
    /// Takes no arguments, so a handler must read the new title from the server itself.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServerEvents_OnTitleChangedEventHandler();
}
