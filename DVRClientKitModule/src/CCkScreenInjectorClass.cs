/*
 * Managed handle for a creatable COM class with one method, InjectSample, which passes a sample to
 * the component as a bare IUnknown, so its type is checked only by the component.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("DE4CA3BB-57AE-4CFC-A1F0-C706DD78E443"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CCkScreenInjectorClass : ICkScreenInjector, CCkScreenInjector
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InjectSample([In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown);
    }
}
