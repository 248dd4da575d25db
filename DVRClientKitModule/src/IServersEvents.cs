namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.
    ///     Provides the events of the collection of Servers.
    /// </summary>
    [ComImport()]
    [GuidAttribute("4F7FA96F-4129-4D8D-A34D-8DC96C93A60F")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServersEvents {
        
        /// <summary>
        /// Called when a server has been added to collection.
        /// </summary>
        void OnAdded([In()] [MarshalAs(UnmanagedType.Interface)] CServer pServer);
        
        /// <summary>
        /// Called when a server is being removed from the collection.
        /// </summary>
        void OnRemoving([In()] [MarshalAs(UnmanagedType.Interface)] CServer pServer);
        
        /// <summary>
        /// Called after the collection's order changes. It carries no arguments, so re-read the
        /// order from the collection.
        /// </summary>
        void OnSorted();
    }
    
    /// <summary>
    /// Delegate types for IServersEvents, kept out of COM by ComVisible(false). Each one mirrors
    /// its interface method's parameters and marshaling, and the two must change together.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServersEvents_OnAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CServer pServer);
    
    /// <summary>
    /// The CServer passed in is still in the collection when this fires, because the event comes
    /// before removal finishes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServersEvents_OnRemovingEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CServer pServer);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IServersEvents_OnSortedEventHandler();
}
