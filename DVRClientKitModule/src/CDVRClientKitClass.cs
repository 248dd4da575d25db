/*
 * Managed handle for the kit's root COM object. It creates, finds, lists and removes server
 * objects, can build several servers from a file, and hands out decoders and downsample filters.
 * It also decodes a key sample to JPEG, turns an HRESULT into text and raises events through
 * _DVRClientKitEvents.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("17D318EB-B5AB-4E5C-B4DF-A865D03D20AF"), ComSourceInterfaces("DVRClientKitModule._DVRClientKitEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CDVRClientKitClass : IDVRClientKit, CDVRClientKit, _DVRClientKitEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICkServer CreateServer([In, MarshalAs(UnmanagedType.BStr)] string sCustomTitle);

        /// <summary>
        /// Takes the ICkServer as returned by CreateServer or GetServerByIdentifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void RemoveServer([In, MarshalAs(UnmanagedType.Interface)] ICkServer pServer);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICkServer GetServerByIdentifier([In, MarshalAs(UnmanagedType.BStr)] string sIdentifier);

        /// <summary>
        /// Takes an HRESULT as a signed int, such as the HResult of a COMException thrown by one of
        /// these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetExceptionDescription([In] int nhResult);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void ExceptionTest([In] int hResult);

        /// <summary>
        /// Returns a VARIANT as object; the signature fixes no element type, so the caller must
        /// inspect or cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CreateServersFromFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName);

        /// <summary>
        /// The result bytes come back in pvData as a VARIANT, and their count in pnDataSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void DecodeKeySampleToJpeg([In, MarshalAs(UnmanagedType.Interface)] CCkVideoSample pSample, [In, MarshalAs(UnmanagedType.Struct)] object vParameters, [MarshalAs(UnmanagedType.Struct)] out object pvData, out uint pnDataSize);

        /// <summary>
        /// Like CreateServersFromFile, it returns an untyped VARIANT that the caller must inspect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetServers();

        /// <summary>
        /// Returns a bare IUnknown. Casting it to a COM interface runs QueryInterface and throws
        /// InvalidCastException when that interface is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object CreateDecoder();

        /// <summary>
        /// The screen is passed as a bare IUnknown, and nWidth and nHeight go to the component with
        /// no managed check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICkDownsampleFilter CreateDownsampleFilterForCScreen([In, MarshalAs(UnmanagedType.IUnknown)] object pScreenUnknown, [In] int nWidth, [In] int nHeight);

        [DispId(11)]
        public virtual extern bool AllowAutoConnect { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }

    }
}
