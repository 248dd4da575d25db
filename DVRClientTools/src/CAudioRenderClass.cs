/*
 * Declares the creatable COM class for the audio renderer; its one SetSample call, passing media
 * type and data as references to their first bytes, is forwarded by the runtime to the native
 * object.
 */
namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F9956D9A-C5F1-4AE7-844A-1346A3F1AD9A")]
    public class CAudioRenderClass : DVRClientTools.CAudioRender, DVRClientTools.IAudioRender
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SetSample([In] ref byte pnMediaTypePointer, [In] ref byte pnData, [In] uint nDataSize, [In] uint nFlags, [In] DateTime fTime);
    }
}
