namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClient SDK.
    ///     Event interface for IScreenOverlay
    ///     OnPaintOverlay is used to draw onto the screen overlay.
    ///     nDeviceContextHandle is the handle to the device context
    ///     nWidth is the current viewing area width (pixels)
    ///     nHeight is the current viewing area height (pixels)
    /// </summary>
    [ComImport()]
    [GuidAttribute("C59E630A-70FC-44D0-AABE-6CF2EFD8897A")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IScreenOverlayEvents {
        
        /// <summary>
        /// The device context handle and both sizes arrive as plain ints. The viewing area in
        /// pixels can differ between calls, so take the width and height from each call rather than
        /// caching them.
        /// </summary>
        [DispId(1)]
        void OnPaintOverlay([In()] int nDeviceContextHandle, [In()] int nWidth, [In()] int nHeight);
    }
}
