/*
 * Lets code write new CServer() and similar: the CoClass attribute redirects construction to the
 * named ...Class, and the result is used through this interface. Interfaces that also inherit an
 * ..._Event interface expose the coclass's events on the same reference, while those with only a
 * default interface expose methods alone.
 */
namespace DVRClientKitModule
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Coclass interfaces: each carries its default interface's GUID and names the ...Class that
    /// `new` creates.
    /// </summary>
    [ComImport, Guid("7A6B9595-2088-49D7-97C1-DE19A1559254"), CoClass(typeof(CServerClass))]
    public interface CServer : IServer, IServerEvents_Event
    {
    }

    /// <summary>
    /// Unlike CLayouts, this inherits no event interface, so layout events are reached through the
    /// collection.
    /// </summary>
    [ComImport, Guid("4AEAA332-7EBE-4BB9-9266-3FE3886E5D6C"), CoClass(typeof(CLayoutClass))]
    public interface CLayout : ILayout
    {
    }

    [ComImport, Guid("85DF8D8A-C95B-4007-8F96-C4C1C0B2014E"), CoClass(typeof(CLayoutTourClass))]
    public interface CLayoutTour : ILayoutTour
    {
    }

    [ComImport, Guid("3818AAC8-B3D4-4441-80B1-5E4D389700EF"), CoClass(typeof(CLayoutToursClass))]
    public interface CLayoutTours : ILayoutTours, ILayoutToursEvents_Event
    {
    }

    [ComImport, Guid("4954C0F6-4D1C-4FE0-98ED-13B10253C35F"), CoClass(typeof(CLayoutsClass))]
    public interface CLayouts : ILayouts, ILayoutsEvents_Event
    {
    }

    [ComImport, Guid("AAB5172D-52D7-4F88-BF55-50971A6D6726"), CoClass(typeof(CScreenOverlayClass))]
    public interface CScreenOverlay : IScreenOverlay, _ScreenOverlayEvents_Event
    {
    }

    /// <summary>
    /// This is the sample type that OnSample delivers; its members, such as GetData and
    /// GetDataAsVariant, come from ICkSample.
    /// </summary>
    [ComImport, Guid("D6A657D2-11E4-46E2-95BF-D400CA15C1EA"), CoClass(typeof(CCkVideoSampleClass))]
    public interface CCkVideoSample : ICkSample
    {
    }

    /// <summary>
    /// Inherits the event interface whose source, _DVRClientKitEvents, is the one the control's
    /// multicaster implements.
    /// </summary>
    [ComImport, Guid("150C66D0-0467-4ACD-93CD-5F670E354478"), CoClass(typeof(CDVRClientKitClass))]
    public interface CDVRClientKit : IDVRClientKit, _DVRClientKitEvents_Event
    {
    }

    [ComImport, Guid("FACFA850-65D0-41A1-82CC-E1F1CC3CC603"), CoClass(typeof(CClientKitDecoderClass))]
    public interface CClientKitDecoder : IClientKitDecoder
    {
    }

    [ComImport, Guid("2D4C6FFB-96F5-4786-B10E-D591D225EBD9"), CoClass(typeof(CCkVideoDecoderClass))]
    public interface CCkVideoDecoder : ICkVideoDecoder
    {
    }

    [ComImport, Guid("4C10B851-7CCC-4C91-8433-CD65FF2C3223"), CoClass(typeof(CCkScreenInjectorClass))]
    public interface CCkScreenInjector : ICkScreenInjector
    {
    }

    /// <summary>
    /// Pairs ICkPtzComponent with the PTZ event interface behind the OnError handler.
    /// </summary>
    [ComImport, Guid("51A80B1C-947A-4B0D-B54F-BDC3D2EEBD53"), CoClass(typeof(CCkPtzComponentClass))]
    public interface CCkPtzComponent : ICkPtzComponent, _CkPtzComponentEvents_Event
    {
    }
}
