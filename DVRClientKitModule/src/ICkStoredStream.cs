namespace DVRClientKitModule
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// A recorded stream of one camera. Only the member the program calls is declared; the GUID is
    /// a stand-in and DispIds are unknown.
    /// </summary>
    [ComImport, Guid("5113394F-9290-4EE1-A17F-8DC9598BEB2F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICkStoredStream
    {
        /// <summary>
        /// First and last recorded time, both in UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBoundaries(out DateTime pfFirstTime, out DateTime pfLastTime);
    }
}
