/*
 * Each empty interface links a COM source interface to its event provider class through
 * ComEventInterface. The providers find the connection point on the first subscription and advise
 * one sink per handler. FHidden keeps these interfaces out of type-library browsing, and
 * ComVisible(false) keeps them out of COM export.
 */
namespace DVRClientKitModule
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Event interfaces of the source interfaces, left empty: C# cannot map the providers'
    /// add_X/remove_X methods to interface events, and nothing subscribes through these.
    /// </summary>
    [ComEventInterface(typeof(_DVRClientKitEvents), typeof(_DVRClientKitEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DVRClientKitEvents_Event
    {
    }

    [ComEventInterface(typeof(_CkPtzComponentEvents), typeof(_CkPtzComponentEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _CkPtzComponentEvents_Event
    {
    }

    /// <summary>
    /// Server and servers events use separate providers; the servers one looks up its own
    /// connection point ID.
    /// </summary>
    [ComEventInterface(typeof(IServerEvents), typeof(IServerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IServerEvents_Event
    {
    }

    [ComEventInterface(typeof(IServersEvents), typeof(IServersEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IServersEvents_Event
    {
    }

    /// <summary>
    /// Its provider serves OnChanged, OnSaving and OnActivating from one shared connection point.
    /// </summary>
    [ComEventInterface(typeof(ILayoutsEvents), typeof(ILayoutsEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface ILayoutsEvents_Event
    {
    }

    [ComEventInterface(typeof(ILayoutToursEvents), typeof(ILayoutToursEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface ILayoutToursEvents_Event
    {
    }

    /// <summary>
    /// Paired with the overlay provider, whose sinks forward the three ints of OnPaintOverlay
    /// unchanged.
    /// </summary>
    [ComEventInterface(typeof(_ScreenOverlayEvents), typeof(_ScreenOverlayEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ScreenOverlayEvents_Event
    {
    }

    [ComEventInterface(typeof(IDocumentEvents), typeof(IDocumentEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IDocumentEvents_Event
    {
    }
}
