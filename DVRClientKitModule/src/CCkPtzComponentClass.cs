/*
 * Managed handle for a creatable COM class. Calls to its members go straight to the component,
 * which holds a media device reference that can be read and replaced through MediaDevice, plus an
 * argument-free Refresh call.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Its events reach .NET through the _CkPtzComponentEvents source interface named here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("D77B954C-0CAA-4F28-8757-4AA010BA7D22"), ComSourceInterfaces("DVRClientKitModule._CkPtzComponentEvents\0\0")]
    public class CCkPtzComponentClass : ICkPtzComponent, CCkPtzComponent, _CkPtzComponentEvents_Event
    {
        [DispId(1)]
        public virtual extern ICkMediaDevice MediaDevice { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Refresh();
    }
}
