namespace DVRClientTools
{
    using System;
    using System.Runtime.InteropServices;

    // The IID of IScreenEx is not known, and [ComImport] requires one, so it is left off.
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScreenEx
    {
        void SetSample([In] ref byte pnMediaTypePointer, [In] ref byte pnData, [In] uint nDataSize, [In] uint nFlags);
        void SetCurrentSample();
        void GetCurrentSample([MarshalAs(UnmanagedType.IUnknown)] out object ppMediaSampleUnknown);
        void BeginFlush();
        void EndFlush();
    }
}
