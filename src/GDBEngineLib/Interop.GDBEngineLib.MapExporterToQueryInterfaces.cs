/*
 * Declares COM interfaces through which managed code calls engine objects: a map exporter and
 * importer, map symbols, collections of symbols, maps, queries, primary keys and untyped objects,
 * an OLE object holder, and a query. Each interface is ComImport with a fixed Guid, so casting an
 * engine object to one of them makes the runtime ask that object for the interface by that Guid.
 * Their methods have no managed body, and calls pass through the runtime's COM interop. Values
 * marked Struct travel as VARIANTs and surface as object, BStr values as string, and Interface or
 * IDispatch values as wrapped interface pointers.
 */
namespace GDBEngineLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A5E45560-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040)]
    public interface IGDBMapExporter
    {
        /// <summary>
        /// The optional DXF layer and block are VARIANTs, so a caller may omit them or pass any
        /// boxed value; the mapping comes back as a wrapped interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)][return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureTypeMapping CreateFeatureTypeMapping([In, MarshalAs(UnmanagedType.Interface)] GDBFeatureType FeatureType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DXFLayer, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DXFBlock);
        /// <summary>
        /// The five out VARIANTs each come back as a boxed value whose type the engine chooses. An
        /// unboxing cast needs that exact type, so Convert is the safer way to read them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        void GetWindow([MarshalAs(UnmanagedType.Struct)] out object X, [MarshalAs(UnmanagedType.Struct)] out object Y, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height, [MarshalAs(UnmanagedType.Struct)] out object Angle);
        /// <summary>
        /// Takes the same five values that GetWindow returns, in the same order, so a window read
        /// with GetWindow can be passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        void SetWindow([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y, [In, MarshalAs(UnmanagedType.Struct)] object Width, [In, MarshalAs(UnmanagedType.Struct)] object Height, [In, MarshalAs(UnmanagedType.Struct)] object Angle);
        /// <summary>
        /// Check and Export share the same two optional report arguments; Check answers with a
        /// bool, while Export returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        bool Check([Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportPath, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001e)]
        void Export([Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportPath, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        /// <summary>
        /// Maps an int error code to the engine's text, and the BStr return is marshaled to a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)][return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In] int ErrorCode);
    }

    [ComImport, Guid("A5E45562-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040)]
    public interface IGDBMapImporter
    {
        /// <summary>
        /// The four out VARIANTs come in Left, Top, Right, Bottom order, and SetBoundingBox takes
        /// them in that same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Right, [MarshalAs(UnmanagedType.Struct)] out object Bottom);
        /// <summary>
        /// Bounding box values go in as VARIANTs, so plain numbers are boxed on the way in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        void SetBoundingBox([In, MarshalAs(UnmanagedType.Struct)] object Left, [In, MarshalAs(UnmanagedType.Struct)] object Top, [In, MarshalAs(UnmanagedType.Struct)] object Right, [In, MarshalAs(UnmanagedType.Struct)] object Bottom);
        /// <summary>
        /// Takes the same optional report arguments as Import below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020026)]
        bool Check([Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportPath, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020027)]
        void Import([Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportPath, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        /// <summary>
        /// Same error-text lookup as the exporter's, from an int code to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020029)][return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In] int ErrorCode);
    }

    [ComImport, Guid("A5E454AF-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040)]
    public partial interface IGDBMapSymbol
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)][return: MarshalAs(UnmanagedType.Interface)]
        GDBMapSymbol Clone();
        /// <summary>
        /// CopyFrom takes its source as a GDBMapSymbol interface pointer, the same type Clone
        /// returns, so a clone can be passed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] GDBMapSymbol MapSymbol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        void Update();
    }

    /// <summary>
    /// The symbol collection has the shape shared by the collections here: Item at dispatch id 0 as
    /// the default member, an enumerator, and Has, Delete and Append.
    /// </summary>
    [ComImport, TypeLibType(0x1040), DefaultMember("Item"), Guid("A5E454E9-1644-11D6-876B-008048DD5B76")]
    public interface IGDBMapSymbols : IEnumerable
    {
        /// <summary>
        /// The id goes in as a VARIANT, so any boxed value compiles, and which values match is
        /// decided by the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        GDBMapSymbol Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Dispatch id -4 is the standard new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection, and the new
        /// modifier hides IEnumerable.GetEnumerator behind this COM-bound one.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Has lets a caller test an id before passing that same id to Item or Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Append takes a GDBMapSymbol pointer rather than a VARIANT id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] GDBMapSymbol @object);
    }

    /// <summary>
    /// Same collection shape, typed to GDBMap.
    /// </summary>
    [ComImport, Guid("A5E454C3-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040), DefaultMember("Item")]
    public interface IGDBMaps : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        GDBMap Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Same enumerator marshaling as the symbol collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] GDBMap @object);
    }

    [ComImport, Guid("A5E4557B-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040)]
    public interface IGDBOLEObjectHolder
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        void Update();
        /// <summary>
        /// Open reports its outcome as a bool, while Close returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        bool Open();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        void Close();
        /// <summary>
        /// hWnd is an optional VARIANT rather than a handle type, so a window handle has to go in
        /// boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)]
        bool OpenInsertDialog([Optional, In, MarshalAs(UnmanagedType.Struct)] object hWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        bool InsertFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Linked, [In] bool Relative);
        /// <summary>
        /// InsertNew takes a ProgID string, so the object kind is named by that string rather than
        /// taken from a file as it is in InsertFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)]
        bool InsertNew([In, MarshalAs(UnmanagedType.BStr)] string ProgID);
        /// <summary>
        /// LoadFrom takes Contents in only. SaveTo passes Contents by reference, so whatever the
        /// caller puts in is sent and then replaced by the engine's value on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020016)]
        void LoadFrom([In] GdbOLEObjectStorages LocationType, [In, MarshalAs(UnmanagedType.Struct)] object Contents);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020017)]
        void SaveTo([In] GdbOLEObjectStorages LocationType, [In, MarshalAs(UnmanagedType.Struct), Out] ref object Contents);
    }

    /// <summary>
    /// An untyped collection: Item returns and Append takes an IDispatch object, so callers cast
    /// the result to the interface they expect. It is the only collection here that adds Refresh.
    /// </summary>
    [ComImport, Guid("A5E45483-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040), DefaultMember("Item")]
    public interface IGDBObjectCollection : IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void Append([In, MarshalAs(UnmanagedType.IDispatch)] object @object);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void Refresh();
    }

    /// <summary>
    /// Primary keys offer lookup, enumeration and Has only, and declare no Delete or Append.
    /// </summary>
    [ComImport, Guid("A5E4554A-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040), DefaultMember("Item")]
    public interface IGDBPrimaryKeys : IEnumerable
    {
        /// <summary>
        /// Item returns a GDBPrimaryKey wrapper found by a VARIANT id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        GDBPrimaryKey Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
    }

    /// <summary>
    /// Same collection shape, typed to GDBQuery.
    /// </summary>
    [ComImport, DefaultMember("Item"), TypeLibType(0x1040), Guid("A5E454C7-1644-11D6-876B-008048DD5B76")]
    public interface IGDBQueries : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        GDBQuery Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Append takes a GDBQuery pointer, the type IGDBQuery.Clone also returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] GDBQuery @object);
    }

    [ComImport, DefaultMember("Fields"), Guid("A5E4548B-1644-11D6-876B-008048DD5B76"), TypeLibType(0x1040)]
    public interface IGDBQuery
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        bool IsSimple();
        /// <summary>
        /// Permission is a plain int here, not an enum, so any value compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        bool GetPermission([In] int Permission);
        /// <summary>
        /// Clone returns a GDBQuery, the same type the query collection's Append accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)][return: MarshalAs(UnmanagedType.Interface)]
        GDBQuery Clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020012)][return: MarshalAs(UnmanagedType.Interface)]
        GDBSQLParameter CreateSQLParameter([In, MarshalAs(UnmanagedType.Interface)] GDBField Field, [In] int MarkerNumber);
        /// <summary>
        /// Active is an optional VARIANT, so callers may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020029)][return: MarshalAs(UnmanagedType.Interface)]
        GDBRecordset OpenRecordset([Optional, In, MarshalAs(UnmanagedType.Struct)] object Active);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002a)]
        void NotCataloged();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002b)]
        void Update();
        /// <summary>
        /// Base and extent come as X/Y and Width/Height VARIANT pairs, and the Set methods take the
        /// same pairs in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002d)]
        void GetScreenBase([MarshalAs(UnmanagedType.Struct)] out object X, [MarshalAs(UnmanagedType.Struct)] out object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002e)]
        void SetScreenBase([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002f)]
        void GetScreenExtent([MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020030)]
        void SetScreenExtent([In, MarshalAs(UnmanagedType.Struct)] object Width, [In, MarshalAs(UnmanagedType.Struct)] object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020033)]
        bool IsCompatible([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table);
        /// <summary>
        /// Unlike most parameters here, the logical operator and the bracket type are typed enums,
        /// so only GdbLogicalOps and GdbBrackets values compile without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002003a)][return: MarshalAs(UnmanagedType.Interface)]
        GDBFieldSearchCondition CreateBracket([In] GdbLogicalOps LogicalOperator, [In] GdbBrackets BracketType);
    }
}
