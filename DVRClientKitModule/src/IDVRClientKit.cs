/*
 * Declares the kit control's dual COM interface, through which the program creates, looks up and
 * removes ICkServer objects, turns HRESULTs into text, and obtains decoders and downsample
 * filters. Because the interface is dual, dispatch callers bind by DispId and vtable callers bind
 * by declaration order, so members must keep both their order and their numbers.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Default interface of the kit control; members and DispIds as CDVRClientKitClass declares
    /// them. The GUID is a stand-in.
    /// </summary>
    [ComImport, Guid("150C66D0-0467-4ACD-93CD-5F670E354478"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDVRClientKit
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICkServer CreateServer([In, MarshalAs(UnmanagedType.BStr)] string sCustomTitle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void RemoveServer([In, MarshalAs(UnmanagedType.Interface)] ICkServer pServer);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICkServer GetServerByIdentifier([In, MarshalAs(UnmanagedType.BStr)] string sIdentifier);
        /// <summary>
        /// The HRESULT is a signed int, so a COMException's HResult can be passed straight in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetExceptionDescription([In] int nhResult);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void ExceptionTest([In] int hResult);
        /// <summary>
        /// The result is a VARIANT marshalled to object, so check its runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CreateServersFromFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        /// <summary>
        /// Results come back only through the out parameters: pvData as a VARIANT-marshalled object
        /// and pnDataSize as an unsigned count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void DecodeKeySampleToJpeg([In, MarshalAs(UnmanagedType.Interface)] CCkVideoSample pSample, [In, MarshalAs(UnmanagedType.Struct)] object vParameters, [MarshalAs(UnmanagedType.Struct)] out object pvData, out uint pnDataSize);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetServers();
        /// <summary>
        /// The decoder comes back as plain IUnknown. Casting it to IClientKitDecoder or
        /// IClientKitDecoder2 performs QueryInterface and throws InvalidCastException if that
        /// interface is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreateDecoder();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICkDownsampleFilter CreateDownsampleFilterForCScreen([In, MarshalAs(UnmanagedType.IUnknown)] object pScreenUnknown, [In] int nWidth, [In] int nHeight);
        /// <summary>
        /// The getter and setter share DispId 11, because dispatch tells them apart by invoke kind
        /// rather than by number.
        /// </summary>
        [DispId(11)]
        bool AllowAutoConnect { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }
    }
}
