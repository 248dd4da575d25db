namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  The application can handle
    ///     specific layout events by implementing this interface.
    /// </summary>
    [ComImport()]
    [GuidAttribute("5668F80E-CF57-440A-B336-4296C80283C1")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILayoutsEvents {
        
        /// <summary>
        /// Called when some layout was added, removed or has changed.
        /// </summary>
        void OnChanged();
        
        /// <summary>
        /// Called when a layout is being saved.
        /// </summary>
        void OnSaving([In()] [MarshalAs(UnmanagedType.Interface)] CLayout pLayout);
        
        /// <summary>
        /// Called when a layout is being activated.
        /// </summary>
        void OnActivating([In()] [MarshalAs(UnmanagedType.Interface)] CLayout pLayout);
    }
}
