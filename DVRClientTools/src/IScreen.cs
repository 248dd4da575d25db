/*
 * Declares the dual COM interface of the screen component: colors, an active switch, image size, a
 * snapshot, renderer mode, renderer permission switches and a hold flag, read or set as
 * properties, plus one DirectDraw information query, all bound to fixed DispIds.
 */
namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual means callers may go through the vtable or through IDispatch; early-bound .NET calls
    /// use vtable slots in declaration order, so reordering members changes which native entry a
    /// call reaches.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("9E9FD193-8A22-429C-9831-22458B3F9699")]
    public interface IScreen
    {
        // The vtable order of the properties is not known; they are placed by DispId around GetDirectDrawVideoInformation.
        [DispId(-501)]
        uint BackColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-501)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-501)] set; }
        [DispId(-513)]
        uint ForeColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-513)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-513)] set; }
        [DispId(1)]
        bool Active { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        /// <summary>
        /// ImageWidth and ImageHeight have only getters, so callers can read the image size but
        /// never set it.
        /// </summary>
        [DispId(2)]
        int ImageWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        int ImageHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// The snapshot comes back as a COM interface pointer wrapped by the runtime.
        /// </summary>
        [DispId(4)]
        IScreenSnapshot Snapshot { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        _RENDERERMODE RendererMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        bool AllowVideoRenderer { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        bool AllowVideoMixingRenderer { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }
        [DispId(8)]
        bool AllowVideoMixingRenderer9 { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }
        [DispId(9)]
        bool HoldCurrentSample { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }
        /// <summary>
        /// The result arrives as a VARIANT and is returned as a boxed object of the matching .NET
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Struct)]
        object GetDirectDrawVideoInformation();
        /// <summary>
        /// Read-only, and unlike Snapshot it returns a flag, not an interface.
        /// </summary>
        [DispId(11)]
        bool SnapshotAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
    }
}
