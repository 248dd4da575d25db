/*
 * Managed handle for a creatable COM decoder with two ways of working. In the VARIANT path, Decode
 * takes a sample and Decode2 takes flags plus a format and data pair; both return the pixels as an
 * object, with width and height as out values. In the IDecodedSample path, the caller passes its
 * own destination samples to Decode, Encode or EncodeToJpeg, and CreateDecodedSampleFactory
 * returns a CDecodedSampleFactory.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("C453A92A-5065-40C4-975A-F18130A0EC8E"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CClientKitDecoderClass : IClientKitDecoder, CClientKitDecoder, IClientKitDecoder2
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Decode([In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [MarshalAs(UnmanagedType.Struct)] out object pvDecodedData, out int pnDecodedWidth, out int pnDecodedHeight);
        /// <summary>
        /// Format and data arrive as VARIANTs rather than as a sample object, so the caller
        /// supplies both pieces separately along with nFlags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Decode2([In] uint nFlags, [In, MarshalAs(UnmanagedType.Struct)] object vFormat, [In, MarshalAs(UnmanagedType.Struct)] object vData, [MarshalAs(UnmanagedType.Struct)] out object pvDecodedData, out int pnDecodedWidth, out int pnDecodedHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDecodedSampleFactory CreateDecodedSampleFactory();
        /// <summary>
        /// This overload returns nothing, so any decoded result can only land in pDecodedSample,
        /// with the layout picked by OutputType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Decode([In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown, [In] DVRCLIENTKIT_DECODER_OUTPUTTYPE OutputType, [In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSample);
        /// <summary>
        /// Reads pDecodedSampleIn and hands the result to pDecodedSampleOut, with the target type
        /// chosen by OutputType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Encode([In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleIn, [In] DVRCLIENTKIT_DECODER_OUTPUTTYPE OutputType, [In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleOut);

        /// <summary>
        /// No range for nQuality is enforced on the managed side; the value goes to the component
        /// as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EncodeToJpeg([In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleIn, [In] int nQuality, [In, MarshalAs(UnmanagedType.Interface)] IDecodedSample pDecodedSampleOut);
    }
}
