/*
 * Declares the creatable COM class for the screen component, so new CScreenClass() creates the
 * native object and each extern member here is forwarded by the runtime to it. It repeats the
 * IScreen properties under the same DispIds and adds sample, current-sample and flush methods
 * without DispIds. Events reach .NET through two source interfaces and the _Event interfaces the
 * class implements.
 */
namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The source list names two event interfaces, separated and ended by NUL characters; through
    /// them, providers such as _ScreenEvents_EventProvider hook up handlers over connection points.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DVRClientTools._ScreenEvents\0DVRClientTools.IScreenEventsEx\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A0CD2BE0-9ECA-4205-92FC-6A45139B933D")]
    public class CScreenClass : DVRClientTools.CScreen, DVRClientTools.IScreen, DVRClientTools.IScreenEx, DVRClientTools._ScreenEvents_Event, DVRClientTools.IScreenEventsEx_Event
    {
        /// <summary>
        /// -501 and -513 are the standard OLE DispIds for background and foreground color, so
        /// late-bound callers and containers find these properties by those fixed IDs.
        /// </summary>
        [DispId(-501)]
        public virtual extern uint BackColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-501)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-501)] set; }
        [DispId(-513)]
        public virtual extern uint ForeColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-513)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-513)] set; }
        [DispId(1)]
        public virtual extern bool Active { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(2)]
        public virtual extern int ImageWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        public virtual extern int ImageHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        public virtual extern DVRClientTools.IScreenSnapshot Snapshot { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        public virtual extern DVRClientTools._RENDERERMODE RendererMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        public virtual extern bool AllowVideoRenderer { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        public virtual extern bool AllowVideoMixingRenderer { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }
        [DispId(8)]
        public virtual extern bool AllowVideoMixingRenderer9 { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }
        [DispId(9)]
        public virtual extern bool HoldCurrentSample { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }
        /// <summary>
        /// The result is marshaled as a VARIANT and handed back as an object of whatever type its
        /// content maps to, so callers must check the runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDirectDrawVideoInformation();
        [DispId(11)]
        public virtual extern bool SnapshotAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        /// <summary>
        /// SetSample through EndFlush carry no DispId and are not members of IScreen; unlike the
        /// audio SetSample, this one takes no time argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSample([In] ref byte pnMediaTypePointer, [In] ref byte pnData, [In] uint nDataSize, [In] uint nFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentSample();
        /// <summary>
        /// The out value is an IUnknown wrapped by the runtime; the caller holds that reference and
        /// may release it with Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentSample([MarshalAs(UnmanagedType.IUnknown)] out object ppMediaSampleUnknown);
        /// <summary>
        /// BeginFlush and EndFlush are separate calls on the native object, and this class does
        /// nothing to pair them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginFlush();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndFlush();
    }
}
