namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  Manipulate layout tours
    /// </summary>
    [ComImport()]
    [GuidAttribute("85DF8D8A-C95B-4007-8F96-C4C1C0B2014E")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayoutTour {
        
        /// <summary>
        /// Activates the layout tour.
        /// </summary>
        [DispId(3)]
        void Activate();
        
        /// <summary>
        /// Deactivates the layout tour.
        /// </summary>
        [DispId(4)]
        void Deactivate();
    }
}
