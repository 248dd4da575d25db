/*
 * Managed handle for a creatable COM sample class that exposes four interfaces. Its payload and
 * its format can each be read either through a pointer-and-size pair or as one VARIANT, written
 * with SetData, or taken from another sample through Copy or Push.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("890463AA-CDEA-4801-A1CF-685AC80519C0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CCkVideoSampleClass : ICkSample, CCkVideoSample, ICkSampleSetup, ICkVideoSample
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Push([In, MarshalAs(UnmanagedType.IUnknown)] object pSource);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void GetData([Out] IntPtr ppnData, out uint pnSize);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDataAsVariant();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void GetFormat([Out] IntPtr ppnData, out uint pnSize);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFormatAsVariant();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void Copy([In, MarshalAs(UnmanagedType.IUnknown)] object pSourceSampleUnknown);
        /// <summary>
        /// Pass the first element of a byte array by ref and the array length as nSize; the callee
        /// receives a pointer to that element.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetData([In] ref byte pnData, [In] uint nSize);
    }
}
