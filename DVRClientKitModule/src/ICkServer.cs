namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// One DVR server of the kit. Only the members the program calls are declared; the GUID is a
    /// stand-in and DispIds are unknown.
    /// </summary>
    [ComImport, Guid("98AA52EA-AEC1-4B25-867C-F1BD7E313FC0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICkServer
    {
        /// <summary>
        /// Host name or address, with ":port" appended when a port is given.
        /// </summary>
        string Host { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string UserName { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string UserPassword { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The outcome arrives later as OnServerConnected or OnServerDisconnected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        /// <summary>
        /// A value with year 1 means the server time could not be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        DateTime GetServerUTCTime();
        [MethodImpl(MethodImplOptions.InternalCall)]
        DateTime ConvertUTCTimeToServerTime([In] DateTime fUTCTime);
        /// <summary>
        /// The cameras come back in a VARIANT holding an array of ICkMediaDevice.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMediaDevices();
    }
}
