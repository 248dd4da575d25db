namespace DVRClientKitModule
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Video-specific interface of CCkVideoSampleClass; the class declares nothing beyond
    /// ICkSample and ICkSampleSetup, so no members are known. The GUID is a stand-in.
    /// </summary>
    [ComImport, Guid("7428BB4B-C489-4F1C-AE7E-7F1A5B477CE2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICkVideoSample
    {
    }
}
