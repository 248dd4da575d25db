namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClient SDK.
    ///     Provides support for overlaying receiving streams.
    /// </summary>
    [ComImport()]
    [GuidAttribute("AAB5172D-52D7-4F88-BF55-50971A6D6726")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IScreenOverlay {
        
        /// <summary>
        /// Call on Initialize to pass the screen's IUnknown interface.
        /// </summary>
        [DispId(1)]
        void Initialize([In()] [MarshalAs(UnmanagedType.IUnknown)] object pScreenUnknown);
        
        /// <summary>
        /// Call after client has finished usage.
        /// </summary>
        [DispId(2)]
        void Terminate();
    }
}
