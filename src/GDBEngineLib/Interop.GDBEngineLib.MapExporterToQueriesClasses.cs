/*
 * Declares managed wrappers for a group of COM classes, each tied to its native class by the GUID
 * on it, so that creating one with new asks COM to create that class. Every method is extern with
 * InternalCall, so no managed logic runs and each call goes through the runtime to the native
 * object. Arguments cross as VARIANT, BSTR, interface or IDispatch pointers, as each MarshalAs
 * attribute says. The exporter and importer each pair a getter and setter for an area with Check,
 * Export or Import, and GetErrorDescription. The collection classes share one shape of Item,
 * GetEnumerator and Has, and most of them add Delete and Append. The CS1591 warning, raised for
 * public members without XML documentation, stays off from here to the closing restore.
 */
#pragma warning disable CS1591

namespace GDBEngineLib
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// GDBMapExporter 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E45561-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GDBMapExporterClass : IGDBMapExporter, GDBMapExporter
    {
        
        /// <summary>
        /// Takes the feature type as an interface pointer and two VARIANT arguments for the DXF
        /// layer and block, and returns a mapping interface. OptionalAttribute lets callers leave
        /// out DXFLayer and DXFBlock. The DispId must keep the value the native type defines, or
        /// late-bound calls through IDispatch would reach another member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern GDBFeatureTypeMapping CreateFeatureTypeMapping([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBFeatureType FeatureType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object DXFLayer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object DXFBlock);
        
        /// <summary>
        /// Hands back five values through out VARIANTs, so each arrives as a boxed object whose
        /// runtime type is whatever the native side stored. Callers should test or convert each
        /// value rather than assume a type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void GetWindow([MarshalAs(UnmanagedType.Struct)] out object X, [MarshalAs(UnmanagedType.Struct)] out object Y, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height, [MarshalAs(UnmanagedType.Struct)] out object Angle);
        
        /// <summary>
        /// Counterpart of GetWindow, taking the same five values in the same order: X, Y, Width,
        /// Height, Angle. Every parameter is typed object, so a swapped argument order still
        /// compiles and silently exchanges values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void SetWindow([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Y, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Width, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Height, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Angle);
        
        /// <summary>
        /// Returns a bool from the native side and takes the same two optional VARIANT report
        /// arguments as Export, ReportPath and ReportAppendMode, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        public virtual extern bool Check([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        
        /// <summary>
        /// Returns nothing, so its result is only visible as an exception. None of these
        /// declarations use PreserveSig, so a failing HRESULT from the native call is thrown to the
        /// caller, for example as a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        public virtual extern void Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        
        /// <summary>
        /// Turns an int error code into a description returned as a BSTR, which the marshaller
        /// converts to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        public virtual extern string GetErrorDescription([System.Runtime.InteropServices.InAttribute()] int ErrorCode);
    }
    
    /// <summary>
    /// GDBMapImporter 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E45563-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GDBMapImporterClass : IGDBMapImporter, GDBMapImporter
    {
        
        /// <summary>
        /// Reads four edges as out VARIANTs in the order Left, Top, Right, Bottom. Unlike the
        /// exporter's window, the area is given by its edges rather than by origin, size and angle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Right, [MarshalAs(UnmanagedType.Struct)] out object Bottom);
        
        /// <summary>
        /// Sets the same four edges in the same order GetBoundingBox uses. Since each argument is
        /// an object, values keep whatever boxed type the caller supplies until the native side
        /// reads them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void SetBoundingBox([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Left, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Top, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Right, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Bottom);
        
        /// <summary>
        /// Has the same signature as the exporter's Check but its own dispatch ID. The two are
        /// different COM classes, so their IDs are not interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        public virtual extern bool Check([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        
        /// <summary>
        /// Takes the same optional report arguments as Check and, like Export, reports failure only
        /// through an exception raised from the returned HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        public virtual extern void Import([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);
        
        /// <summary>
        /// Same contract as the exporter's GetErrorDescription: an int code goes in and a
        /// marshalled BSTR comes back as a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        public virtual extern string GetErrorDescription([System.Runtime.InteropServices.InAttribute()] int ErrorCode);
    }

    /// <summary>
    /// GDBMapSymbol 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E454AE-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class GDBMapSymbolClass : IGDBMapSymbol, GDBMapSymbol
    {
        
        /// <summary>
        /// Returns a symbol through the GDBMapSymbol interface rather than as a GDBMapSymbolClass,
        /// so callers work with the interface type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern GDBMapSymbol Clone();
        
        /// <summary>
        /// Takes the source symbol as an interface pointer, so any object exposing GDBMapSymbol can
        /// be passed, not only instances of this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBMapSymbol MapSymbol);
        
        /// <summary>
        /// Takes no arguments. Whatever it applies is decided entirely on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void Update();
    }
    
    /// <summary>
    /// GDBMapSymbols 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E454E8-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBMapSymbolsClass : IGDBMapSymbols, GDBMapSymbols, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId 0 makes Item the default member, matching the DefaultMemberAttribute on the
        /// class, so late-bound callers reach it without naming it. objectID is a VARIANT, so any
        /// boxed value passes through and the native collection decides how to read it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBMapSymbol Item([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// DispId -4 is the standard dispatch ID for a new enumerator. The custom marshaler wraps
        /// the native IEnumVARIANT as an IEnumerator, which together with IEnumerable lets foreach
        /// walk the collection. Items come out typed as object and need a cast. The marshaler type
        /// string must resolve at runtime, or enumeration fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes the same VARIANT key that Item accepts and returns a bool. Callers can test with
        /// it before calling Item or Delete on a key that may not exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Removes by the same VARIANT key used by Item and Has.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBMapSymbol @object);
    }
    
    /// <summary>
    /// GDBMaps 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E454C2-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBMapsClass : IGDBMaps, GDBMaps, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Default member through DispId 0, as in the other collections, but it returns the GDBMap
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBMap Item([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Same enumerator bridge as the other collections. The element type is not enforced, so
        /// each item needs a cast to GDBMap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Existence test by VARIANT key, returning a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Removal by the same VARIANT key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Adds a map passed as a GDBMap interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBMap @object);
    }
    
    /// <summary>
    /// GDBOLEObjectHolder 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E4557A-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GDBOLEObjectHolderClass : IGDBOLEObjectHolder, GDBOLEObjectHolder
    {
        
        /// <summary>
        /// Takes no arguments and acts on the object this holder wraps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Takes no arguments. Like Delete, it acts on the held object as a whole.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void Update();
        
        /// <summary>
        /// Returns a bool from the native side, unlike Close, which returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern bool Open();
        
        /// <summary>
        /// Pairs with Open. No result comes back, so a failure shows only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void Close();
        
        /// <summary>
        /// hWnd is optional and travels as a VARIANT, so a handle has to be boxed in a type the
        /// native side accepts. The bool result comes straight from the native dialog call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern bool OpenInsertDialog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object hWnd);
        
        /// <summary>
        /// FileName crosses as a BSTR. Linked and Relative are plain bools, which COM interop
        /// marshals as VARIANT_BOOL by default for interface methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        public virtual extern bool InsertFile([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] bool Linked, [System.Runtime.InteropServices.InAttribute()] bool Relative);
        
        /// <summary>
        /// The ProgID string crosses as a BSTR and a bool comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        public virtual extern bool InsertNew([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ProgID);
        
        /// <summary>
        /// LocationType selects one of the GdbOLEObjectStorages values. Contents is an untyped
        /// VARIANT, so its expected shape depends on that choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        public virtual extern void LoadFrom([System.Runtime.InteropServices.InAttribute()] GdbOLEObjectStorages LocationType, [System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Contents);
        
        /// <summary>
        /// Contents is ref with In and Out, so the caller's value is sent in and the native side
        /// may replace it. Read the result from the variable after the call. Passing the same
        /// LocationType to LoadFrom reads the data back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        public virtual extern void SaveTo([System.Runtime.InteropServices.InAttribute()] GdbOLEObjectStorages LocationType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object Contents);
    }
    
    /// <summary>
    /// GDBObjectCollection 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E454BE-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBObjectCollectionClass : IGDBObjectCollection, GDBObjectCollection, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Unlike the other collections, Item returns a raw IDispatch as object. Callers cast it to
        /// a known interface or use late binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Item([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Same enumerator bridge as the typed collections. Here each element is an
        /// IDispatch-backed object with no common interface type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Existence test by VARIANT key, returning a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Removal by the same VARIANT key that Item and Has take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Accepts any object marshalled as IDispatch, so the argument must expose that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object @object);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Only this collection declares a Refresh member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// GDBPrimaryKeys 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E4554B-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBPrimaryKeysClass : IGDBPrimaryKeys, GDBPrimaryKeys, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// This collection offers only lookup and enumeration: Item, GetEnumerator and Has, with no
        /// Delete or Append. Item is the default member through DispId 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBPrimaryKey Item([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Same enumerator bridge. Each element needs a cast to GDBPrimaryKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Existence test by VARIANT key. It is the only way to probe this collection short of
        /// calling Item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
    }
    
    /// <summary>
    /// GDBQueries 的 COM 类
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5E454C6-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBQueriesClass : IGDBQueries, GDBQueries, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Default member through DispId 0. It returns the GDBQuery interface for the given VARIANT
        /// key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBQuery Item([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Same enumerator bridge. Each element needs a cast to GDBQuery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Existence test by VARIANT key, returning a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Removal by VARIANT key. A failing HRESULT is thrown to the caller as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Adds a query passed as a GDBQuery interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBQuery @object);
    }
}
#pragma warning restore CS1591
