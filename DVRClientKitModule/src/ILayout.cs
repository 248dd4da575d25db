namespace DVRClientKitModule {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  Manipulate layouts
    /// </summary>
    [ComImport()]
    [GuidAttribute("4AEAA332-7EBE-4BB9-9266-3FE3886E5D6C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayout {
        
        /// <summary>
        /// Stores the layout.
        /// </summary>
        [DispId(2)]
        void Save();
        
        /// <summary>
        /// Activates the layout.
        /// </summary>
        [DispId(3)]
        void Activate();
    }
}
