/*
 * Wraps a COM collection of feature-type mappings. Entries are looked up by an objectID VARIANT,
 * and the collection supports lookup, membership tests, deletion, appending and foreach
 * enumeration.
 */
namespace GDBEngineLib {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// DefaultMember("Item"), together with DispId 0 on Item, makes Item the default member for
    /// late-bound callers.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A5E4555B-1644-11D6-876B-008048DD5B76")]
    [DefaultMember("Item")]
    public class GDBFeatureTypeMappingsClass : IGDBFeatureTypeMappings, GDBFeatureTypeMappings, System.Collections.IEnumerable {
        
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFeatureTypeMapping Item([In()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// DispId -4 marks the standard COM enumerator member. The custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator, which is what lets foreach run over this
        /// class.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMar" +
            "shaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5" +
            "f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Has takes the same kind of objectID as Item and Delete, so it can check for a key before
        /// either of them is called.
        /// </summary>
        [DispId(1610743811)]
        public virtual extern bool Has([In()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        [DispId(1610743812)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        [DispId(1610743813)]
        public virtual extern void Append([In()] [MarshalAs(UnmanagedType.Interface)] GDBFeatureTypeMapping @object);
    }
}
