namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Default interface of CCkVideoDecoderClass, with the members and DispIds the class declares.
    /// The GUID is a stand-in.
    /// </summary>
    [ComImport, Guid("2D4C6FFB-96F5-4786-B10E-D591D225EBD9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICkVideoDecoder
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Decode([In] DVRClientKitModule.CKMEDIATYPE OutputMediaType, [In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [In, MarshalAs(UnmanagedType.IUnknown)] object pDecodedSampleUnknown);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Encode([In] DVRClientKitModule.CKMEDIATYPE OutputMediaType, [In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [In, MarshalAs(UnmanagedType.IUnknown)] object pEncodedSampleUnknown);
    }
}
