/*
 * Declares the dual COM interface of the audio renderer: one SetSample call taking media type and
 * data by their first bytes, a size, flags and a time.
 */
namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("45C56423-27D2-4D96-8F7B-A33FAE29D8DB")]
    public interface IAudioRender
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetSample([In] ref byte pnMediaTypePointer, [In] ref byte pnData, [In] uint nDataSize, [In] uint nFlags, [In] DateTime fTime);
    }
}
