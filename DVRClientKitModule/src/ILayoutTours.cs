namespace DVRClientKitModule {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  Grants access to the collection of
    ///     Tours and to add or remove tours.
    /// </summary>
    [ComImport()]
    [GuidAttribute("3818AAC8-B3D4-4441-80B1-5E4D389700EF")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayoutTours : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM enumerator slot that foreach uses here. The marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator. The "new" keyword makes this COM method
        /// stand for IEnumerable.GetEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Adds a layout tour to the collection
        /// </summary>
        /// <param name="sName">The name for the new layout tour</param>
        /// <returns>The newly created layout tour</returns>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CLayoutTour Add([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// Removes a layout tour from the collection
        /// </summary>
        /// <param name="sName">The name of the layout tour to remove</param>
        [DispId(3)]
        void Remove([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
    }
}
