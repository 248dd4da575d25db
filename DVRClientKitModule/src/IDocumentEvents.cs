namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Delegate types for IDocumentEvents, hidden from COM. The stream name arrives as an LPWStr, a
    /// null-terminated UTF-16 pointer marshaled to a string, unlike the BStr names in the layout
    /// collections. Keep this marshaling identical to the interface method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentEvents_OnAlertingLiveStreamEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CServer pServer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszStreamName);
    
    /// <summary>
    /// Takes no arguments, so a handler must query the document for the current dirty state.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentEvents_OnDirtyChangedEventHandler();
    
    /// <summary>
    /// The message is an LPWStr and is copied into a managed string for the handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentEvents_OnEventEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszMessage);
    
    /// <summary>
    /// Carries no file name, so a handler must read the new name from the document.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentEvents_OnFilenameChangedEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentEvents_OnInitializedEventHandler();
    
    /// <summary>
    /// Fires before the contents are written, as the interface comment describes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IDocumentEvents_OnWritingToFileEventHandler();
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  The application can handle
    ///     these events by implementing this interface.
    /// </summary>
    [ComImport()]
    [GuidAttribute("714B4AFC-03BC-470F-83A2-E0E8F4497383")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocumentEvents {
        
        // Invoked when the document file name changes
        void OnFilenameChanged();
        
        // Invoked when the dirty flag changes
        void OnDirtyChanged();
        
        // Invoked when the document has loaded and initialized all contents
        void OnInitialized();
        
        // Invoked when the document contents will be written to the file
        void OnWritingToFile();
        
        // Invoked when a live stream raises an alert
        void OnAlertingLiveStream([In()] [MarshalAs(UnmanagedType.Interface)] CServer pServer, [In()] [MarshalAs(UnmanagedType.LPWStr)] string pszStreamName);
        
        // Invoked when an event occurs
        void OnEvent([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszMessage);
    }
}
