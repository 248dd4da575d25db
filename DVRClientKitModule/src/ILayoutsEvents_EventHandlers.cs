/*
 * Delegate types matching the three ILayoutsEvents callbacks, letting .NET handlers subscribe to
 * layout change, save and activation events.
 */
namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Receives the layout being activated, marshaled as an interface pointer as in OnActivating.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ILayoutsEvents_OnActivatingEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CLayout pLayout);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ILayoutsEvents_OnChangedEventHandler();
    
    /// <summary>
    /// Receives the layout being saved.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ILayoutsEvents_OnSavingEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CLayout pLayout);
}
