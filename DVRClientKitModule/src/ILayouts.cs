namespace DVRClientKitModule {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Supporting interface for DVRClientKit.  Grants access to the collection of
    ///     Layouts, and to add or remove layouts.
    /// </summary>
    [ComImport()]
    [GuidAttribute("4954C0F6-4D1C-4FE0-98ED-13B10253C35F")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayouts : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator member, so a foreach over the collection goes
        /// through here. The custom marshaler turns the IEnumVARIANT it returns into a .NET
        /// IEnumerator. The "new" keyword hides IEnumerable.GetEnumerator so both names bind to
        /// this COM slot.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Adds a layout to the collection
        /// </summary>
        /// <param name="sName">The name for the new layout</param>
        /// <returns>The newly created layout</returns>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CLayout Add([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// Removes a layout from the collection
        /// </summary>
        /// <param name="sName">The name of the layout</param>
        [DispId(3)]
        void Remove([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
    }
}
