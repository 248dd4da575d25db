namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DVRClientTools._ScreenEvents\0DVRClientTools.IScreenEventsEx\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A0CD2BE0-9ECA-4205-92FC-6A45139B933D")]
    public class CScreenClass : DVRClientTools.CScreen, DVRClientTools.IScreen, DVRClientTools.IScreenEx, DVRClientTools._ScreenEvents_Event, DVRClientTools.IScreenEventsEx_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDirectDrawVideoInformation();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSample([In] ref byte pnMediaTypePointer, [In] ref byte pnData, [In] uint nDataSize, [In] uint nFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentSample();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentSample([MarshalAs(UnmanagedType.IUnknown)] out object ppMediaSampleUnknown);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginFlush();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndFlush();
    }
}
