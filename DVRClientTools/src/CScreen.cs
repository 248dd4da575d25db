/*
 * The CoClass attribute makes `new CScreen()` create a CScreenClass object, which is then used
 * through both IScreen and _ScreenEvents_Event.
 */
namespace DVRClientTools
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("9E9FD193-8A22-429C-9831-22458B3F9699"), CoClass(typeof(CScreenClass))]
    public interface CScreen : DVRClientTools.IScreen, DVRClientTools._ScreenEvents_Event
    {
    }
}
