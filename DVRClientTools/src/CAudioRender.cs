/*
 * Adding CoClass to this interface lets `new CAudioRender()` create a CAudioRenderClass object.
 */
namespace DVRClientTools
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("45C56423-27D2-4D96-8F7B-A33FAE29D8DB"), CoClass(typeof(CAudioRenderClass))]
    public interface CAudioRender : DVRClientTools.IAudioRender
    {
    }
}
