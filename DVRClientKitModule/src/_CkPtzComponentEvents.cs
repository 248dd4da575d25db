namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting delegate type for event _CkPtzComponentEvents.OnError
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _CkPtzComponentEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] int nErrorCode);
    
    /// <summary>
    /// Event Interface for PTZ Component. Provides Error Messages.
    /// </summary>
    [ComImport()]
    [GuidAttribute("76D2767F-4D52-4C5E-871A-52622FB1DC33")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _CkPtzComponentEvents {
        
        // Called when a error occurs
        [DispId(1)]
        void OnError([In()] int nErrorCode);
    }
}
