/*
 * Declares managed views of COM interfaces so .NET code can call the engine's components or
 * receive calls from them. One interface lists callbacks that carry error codes, geodatabase
 * objects and external databases. The other two expose keyed collections: one of external database
 * errors and one of external databases. Each interface is dual, so a caller may bind through the
 * vtable, where member order decides the slot, or through IDispatch, where the DispId decides the
 * target. Both the member order and the DispIds must keep matching the registered type library.
 */
namespace GDBEngineLib
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;

    /// <summary>
    /// A sink that implements this interface is called through these DispIds, so renumbering or
    /// reordering its members breaks event delivery even though the C# still compiles.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("A5E454ED-1644-11D6-876B-008048DD5B76")]
    public interface IGDBEngineEvents
    {
        /// <summary>
        /// Reports three separate integer codes, one for each layer named by the parameters, rather
        /// than a single combined code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000)]
        void GDBError([System.Runtime.InteropServices.In] int gdbErrorCode, [System.Runtime.InteropServices.In] int dbmsErrorCode, [System.Runtime.InteropServices.In] int osErrorCode);
        /// <summary>
        /// ClosingGDB and ClosedGDB both receive a geodatabase object, passed as a COM interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020001)]
        void ClosingGDB([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBGeoDatabase GeoDatabase);
        [System.Runtime.InteropServices.DispId(0x60020002)]
        void ClosedGDB([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBGeoDatabase GeoDatabase);
        [System.Runtime.InteropServices.DispId(0x60020003)]
        void ClosingSharedLibrary();
        [System.Runtime.InteropServices.DispId(0x60020004)]
        void ClosedSharedLibrary();
        [System.Runtime.InteropServices.DispId(0x60020005)]
        void OpeningExternalDatabase([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBExternalDatabase ExternalDatabase);
    }

    /// <summary>
    /// DefaultMember("Item") together with Item at DispId 0 makes Item the default member, so
    /// late-bound and default-property access resolve to it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("A5E45537-1644-11D6-876B-008048DD5B76"), System.Reflection.DefaultMember("Item")]
    public interface IGDBExternalDatabaseErrors : IEnumerable
    {
        /// <summary>
        /// objectID is marshaled as a VARIANT, so the key may be any value a VARIANT can carry; the
        /// component decides which keys are valid.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(0)]
        GDBExternalDatabaseError Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object objectID);
        /// <summary>
        /// DispId -4 is the standard enumeration id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and new hides the inherited method so that foreach
        /// uses this marshaled version.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Has, Delete and Item take the same VARIANT key, so Has can test a key before it is
        /// passed to Item or Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020003)]
        bool Has([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object objectID);
        [System.Runtime.InteropServices.DispId(0x60020004)]
        void Delete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object objectID);
        /// <summary>
        /// Append takes a whole error object rather than a key, passed as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020005)]
        void Append([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBExternalDatabaseError @object);
    }

    /// <summary>
    /// Has the same shape and DispIds as the error collection, but holds external database objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("A5E4552F-1644-11D6-876B-008048DD5B76"), System.Reflection.DefaultMember("Item"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IGDBExternalDatabases : IEnumerable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(0)]
        GDBExternalDatabase Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object objectID);
        /// <summary>
        /// Like the error collection's enumerator, this one depends on the custom marshaler to be
        /// usable from foreach.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [System.Runtime.InteropServices.DispId(0x60020003)]
        bool Has([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object objectID);
        [System.Runtime.InteropServices.DispId(0x60020004)]
        void Delete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object objectID);
        [System.Runtime.InteropServices.DispId(0x60020005)]
        void Append([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBExternalDatabase @object);
    }
}
