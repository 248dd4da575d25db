/*
 * Managed handle for a COM layout class with two argument-free calls, Save and Activate, each
 * forwarded to the component by its dispatch id.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("241745F0-9B72-40DD-BB51-9BA94EB19C8C"), ClassInterface(ClassInterfaceType.None)]
    public class CLayoutClass : ILayout, CLayout
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Activate();
    }
}
