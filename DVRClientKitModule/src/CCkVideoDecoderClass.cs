/*
 * Managed handle for a creatable COM class that converts samples. Decode and Encode each take a
 * target CKMEDIATYPE, a source sample and a destination sample, the last two as bare IUnknown
 * pointers.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("8A6EA768-22AA-4862-8DD7-68931A48DDFA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CCkVideoDecoderClass : ICkVideoDecoder, CCkVideoDecoder
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Decode([In] DVRClientKitModule.CKMEDIATYPE OutputMediaType, [In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [In, MarshalAs(UnmanagedType.IUnknown)] object pDecodedSampleUnknown);
        /// <summary>
        /// Returns nothing and takes only input arguments, so any encoded output can only appear in
        /// the object passed as the third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Encode([In] DVRClientKitModule.CKMEDIATYPE OutputMediaType, [In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [In, MarshalAs(UnmanagedType.IUnknown)] object pEncodedSampleUnknown);
    }
}
