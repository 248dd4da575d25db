namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// First decoder interface of CClientKitDecoderClass, with the members and DispIds the class
    /// declares. The GUID is a stand-in.
    /// </summary>
    [ComImport, Guid("FACFA850-65D0-41A1-82CC-E1F1CC3CC603"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IClientKitDecoder
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Decode([In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [MarshalAs(UnmanagedType.Struct)] out object pvDecodedData, out int pnDecodedWidth, out int pnDecodedHeight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Decode2([In] uint nFlags, [In, MarshalAs(UnmanagedType.Struct)] object vFormat, [In, MarshalAs(UnmanagedType.Struct)] object vData, [MarshalAs(UnmanagedType.Struct)] out object pvDecodedData, out int pnDecodedWidth, out int pnDecodedHeight);
    }

    /// <summary>
    /// Second decoder interface of CClientKitDecoderClass; the class gives no DispIds, so it is
    /// taken as IUnknown-based. The GUID is a stand-in.
    /// </summary>
    [ComImport, Guid("C5A6AEC6-6E6A-4A83-A6F0-6FB367302635"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientKitDecoder2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDecodedSampleFactory CreateDecodedSampleFactory();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Decode([In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [In] DVRCLIENTKIT_DECODER_OUTPUTTYPE OutputType, [In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSample);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Encode([In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleIn, [In] DVRCLIENTKIT_DECODER_OUTPUTTYPE OutputType, [In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleOut);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EncodeToJpeg([In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleIn, [In] int nQuality, [In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleOut);
    }

    /// <summary>
    /// A decoded picture that IClientKitDecoder2 reads and fills; no members are used. The GUID is
    /// a stand-in.
    /// </summary>
    [ComImport, Guid("345DCEE7-316E-49E9-A2B9-150038B32591"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDecodedSample
    {
    }

    /// <summary>
    /// Factory for IDecodedSample objects, returned by IClientKitDecoder2; no members are used. The
    /// GUID is a stand-in.
    /// </summary>
    [ComImport, Guid("137BE08B-58B6-457B-834F-6A9047C13EF0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface CDecodedSampleFactory
    {
    }
}
