/*
 * Delegate types matching the ILayoutToursEvents callbacks, for subscribing .NET handlers to
 * layout tour events.
 */
namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Kept out of COM; carries the tour being activated.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ILayoutToursEvents_OnActivatingEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CLayoutTour pLayoutTour);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ILayoutToursEvents_OnChangedEventHandler();
}
