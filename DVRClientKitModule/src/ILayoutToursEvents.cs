namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  The application can handle
    ///     specific layout tour events by implementing this interface.
    /// </summary>
    [ComImport()]
    [GuidAttribute("458FCA49-547E-4E29-9C0A-6B74E300F383")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILayoutToursEvents {
        
        /// <summary>
        /// Called when some layout tour was added, removed or has changed.
        /// </summary>
        void OnChanged();
        
        /// <summary>
        /// Called when a layout tour is being activated.
        /// </summary>
        void OnActivating([In()] [MarshalAs(UnmanagedType.Interface)] CLayoutTour pLayoutTour);
    }
}
