namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x1040), Guid("9E9FD193-8A22-429C-9831-22458B3F9699")]
    public interface IScreen
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Struct)]
        object GetDirectDrawVideoInformation();
    }
}
