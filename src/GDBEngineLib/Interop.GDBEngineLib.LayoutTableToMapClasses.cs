/*
 * Declares managed wrappers for COM classes so .NET code can create and call layout-table, layout,
 * legend, library, line-style, link-field and map objects that live outside the runtime. Each
 * class carries ComImport and a fixed Guid, so `new` on it asks COM to create the object with that
 * class id, and the runtime hands back a wrapper around it. No method has a managed body, and each
 * call is marshalled through the COM interfaces the class lists, with a failing HRESULT thrown as
 * a managed exception. Objects pass between the classes as interface-typed parameters and returns:
 * a settings object hands out ranges and value arrays, a range links to a value array,
 * library-made line styles become range borders, and the map creates layers, themes and feature
 * sets. The collection classes index with DispId 0, enumerate with DispId -4 and test keys with
 * Has on a VARIANT id.
 */
namespace GDBEngineLib {

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45513-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Cell")]
    public partial class GDBLayoutTableRangeClass : IGDBLayoutTableRange, GDBLayoutTableRange {

        /// <summary>
        /// DispId 0 makes Cell the default member for IDispatch callers, matching
        /// DefaultMember("Cell") on the class, so late-bound code can index a range directly. The
        /// result is another range rather than a value, so a single cell is handled with the same
        /// insert, delete, border, merge and link methods as a larger block.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayoutTableRange Cell([global::System.Runtime.InteropServices.InAttribute()] int Row, [global::System.Runtime.InteropServices.InAttribute()] int Column);

        /// <summary>
        /// Both arguments are optional VARIANTs. A C# caller may leave them out, and the runtime
        /// then sends Type.Missing, which reaches COM as a missing-parameter VARIANT, so the
        /// defaults are chosen by the COM object. Because Count and fBefore are typed object, any
        /// boxed value compiles, and only the COM side decides whether it is valid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        public virtual extern void InsertRows([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Count, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object fBefore);

        /// <summary>
        /// Takes the same optional Count and fBefore VARIANTs as InsertRows, so the two can be
        /// called the same way, one for each axis.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        public virtual extern void InsertColumns([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Count, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object fBefore);

        /// <summary>
        /// There are no parameters, so the rows affected are the ones this range object refers to.
        /// To delete fewer rows, first narrow the range through Cell or through the settings Range
        /// method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        public virtual extern void DeleteRows();

        /// <summary>
        /// Like DeleteRows, the columns affected come only from the range this object refers to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        public virtual extern void DeleteColumns();

        /// <summary>
        /// ValueArray is optional, so the method can be called with or without a specific array.
        /// The COM object decides what an omitted argument means. The bool result crosses as a
        /// VARIANT_BOOL, the default for COM interop, and arrives as a normal bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        public virtual extern bool HasArrayLink([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ValueArray);

        /// <summary>
        /// ValueArray is marshalled as an interface pointer, so any GDBLayoutTableValueArray object
        /// can be passed, such as one from CreateValueArray on the settings class. Row and Column
        /// are plain ints whose valid range is checked only by the COM object. GetArrayLink hands
        /// back values of the same three kinds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern void SetArrayLink([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLayoutTableValueArray ValueArray, [global::System.Runtime.InteropServices.InAttribute()] int Row, [global::System.Runtime.InteropServices.InAttribute()] int Column);

        /// <summary>
        /// Results come back through three out parameters instead of a return value, so all three
        /// are filled by one call. What they hold when the range has no link is decided by the COM
        /// object, so calling HasArrayLink first avoids depending on that.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        public virtual extern void GetArrayLink([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out GDBLayoutTableValueArray ValueArray, out int Row, out int Column);

        /// <summary>
        /// BorderType is a plain int with no enum on this side, so its valid values are defined by
        /// the COM library. The same int selects the border in ClearBorder, HasBorder and
        /// GetBorderStyle. LineStyle is an interface pointer and can come from
        /// GDBLibraryClass.CreateLineStyle, from a GDBLineStylesClass item or from Clone.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        public virtual extern void SetBorder([global::System.Runtime.InteropServices.InAttribute()] int BorderType, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLineStyle LineStyle);

        /// <summary>
        /// Counterpart of SetBorder for a single border type. It takes no style, because only
        /// BorderType selects the border to clear.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        public virtual extern void ClearBorder([global::System.Runtime.InteropServices.InAttribute()] int BorderType);

        /// <summary>
        /// Unlike HasArrayLink, the answer comes back as a VARIANT-marshalled object, not a bool.
        /// Its runtime type is chosen by the COM side, so convert it rather than cast it, for
        /// example with Convert.ToBoolean, which accepts a boxed bool or a boxed integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object HasBorder([global::System.Runtime.InteropServices.InAttribute()] int BorderType);

        /// <summary>
        /// Returns the style for the border chosen by BorderType as a wrapper around a COM object.
        /// Whether changing that object also changes the border depends on whether the COM side
        /// shares the object or copies it. To change a border without relying on either behaviour,
        /// Clone or build a style and pass it to SetBorder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLineStyle GetBorderStyle([global::System.Runtime.InteropServices.InAttribute()] int BorderType);

        /// <summary>
        /// AddressRow and AddressColumn are optional VARIANTs. Leaving them out sends Type.Missing,
        /// and how the merged area is then chosen is up to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743856)]
        public virtual extern void Merge([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object AddressRow, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object AddressColumn);

        /// <summary>
        /// There are no parameters, so the cells it acts on are the ones this range object refers
        /// to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        public virtual extern void UnMerge();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45511-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class GDBLayoutTableSettingsClass : IGDBLayoutTableSettings, GDBLayoutTableSettings {

        /// <summary>
        /// All five arguments are optional VARIANTs, so a C# caller can pass any subset by name,
        /// and the rest are sent as Type.Missing. The returned array is the kind of object that
        /// SetArrayLink on a range and IsTheSameAs on another value array expect, so arrays made
        /// here are how table cells get linked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayoutTableValueArray CreateValueArray([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Query, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Fields, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Records, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object IncludesFieldNames, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object IncludesRecordNumbers);

        /// <summary>
        /// RefString is an optional VARIANT rather than a string, so a value of any boxed type
        /// compiles, and only the COM side checks it. The returned range is where the Cell, insert,
        /// delete, border, merge and link methods of GDBLayoutTableRangeClass start.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayoutTableRange Range([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RefString);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45515-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class GDBLayoutTableValueArrayClass : IGDBLayoutTableValueArray, GDBLayoutTableValueArray {

        /// <summary>
        /// The comparison runs inside the COM object and takes the other array as an interface
        /// pointer. Use it instead of managed == on two wrappers, which only compares wrapper
        /// references.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern bool IsTheSameAs([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLayoutTableValueArray ValueArray);

        /// <summary>
        /// Returns one VARIANT-marshalled object. If the COM side returns a SAFEARRAY, it arrives
        /// as a managed System.Array, so check the runtime type and rank before indexing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetValues();

        /// <summary>
        /// RefString is marshalled as a BSTR: the managed string is copied into a COM-allocated
        /// string for the call, and a null string is sent as a null BSTR. Its format is read only
        /// by the COM object. Compare the VARIANT-typed RefString on the settings Range method,
        /// which accepts non-strings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        public virtual extern void Link([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string RefString);

        /// <summary>
        /// Takes a plain row and column and returns a VARIANT-marshalled object whose shape is set
        /// by the COM side, so inspect its runtime type before use. SetArrayLink and GetArrayLink
        /// on a range also carry a row and column alongside the value array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetLinkedCells([global::System.Runtime.InteropServices.InAttribute()] int Row, [global::System.Runtime.InteropServices.InAttribute()] int Column);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E454F3-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public partial class GDBLayoutsClass : IGDBLayouts, GDBLayouts, global::System.Collections.IEnumerable {

        /// <summary>
        /// DispId 0 together with DefaultMember("Item") makes this the indexer for late-bound
        /// callers, while C# code calls Item(id) by name. objectID is a VARIANT, so the COM
        /// collection decides which key types it accepts. To test a key without relying on how a
        /// failed lookup is reported, call Has first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayout Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the COM enumerator
        /// into a managed IEnumerator, and together with IEnumerable on the class this lets foreach
        /// walk the layouts. Current is typed object, so each element is cast to GDBLayout, for
        /// example by writing the type in the foreach.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Takes the same VARIANT objectID as Item and Delete but answers with a bool, so a caller
        /// can check a key before using either.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Removes an entry by the same VARIANT key. Wrappers already obtained for that layout
        /// remain live managed objects and keep their COM reference, so what calls on them do
        /// afterwards is up to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Takes the layout object itself as an interface pointer, not a key, so the key later used
        /// with Item, Has and Delete is decided on the COM side. The @ is needed because object is
        /// a C# keyword.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLayout @object);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45574-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("LegendItems")]
    public partial class GDBLegendClass : IGDBLegend, GDBLegend {

        /// <summary>
        /// Takes no input and returns nothing, so a caller that needs to know what changed must
        /// read the legend items again afterwards, for example by enumerating a
        /// GDBLegendItemsClass.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern void RejectNonSelectableItems();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45578-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public partial class GDBLegendItemsClass : IGDBLegendItems, GDBLegendItems, global::System.Collections.IEnumerable {

        /// <summary>
        /// Looks up one GDBLegendItem by a VARIANT key, using the same DispId 0 indexer convention
        /// and DefaultMember("Item") as GDBLayoutsClass.Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLegendItem Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Uses the same DISPID_NEWENUM bridge as the layouts collection, so foreach works on this
        /// class. Elements arrive as object and are cast to GDBLegendItem by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Answers with a bool for a VARIANT key, so a legend item can be tested before Item is
        /// called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Has no inputs and no result. Whether an enumerator taken from GetEnumerator before this
        /// call sees the refreshed contents is up to the COM object, so taking a new enumerator
        /// afterwards avoids depending on that.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Refresh();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E454B6-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class GDBLibraryClass : IGDBLibrary, GDBLibrary {

        /// <summary>
        /// Name crosses as a BSTR, a COM-allocated copy of the managed string. The factory methods
        /// here differ mainly in the interface they return, plus an extra int for map symbols.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBFont CreateFont([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Type is a plain int with no enum on this side, so the COM library defines which values
        /// are valid. Name is passed as a BSTR, the same as in the other factory methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBMapSymbol CreateMapSymbol([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.InAttribute()] int Type);

        /// <summary>
        /// The returned style is a wrapper around a COM object. It can be passed as is to SetBorder
        /// on a layout-table range or to Append on GDBLineStylesClass, so those calls receive the
        /// same object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLineStyle CreateLineStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Follows the same pattern as CreateLineStyle: a BSTR name in, an interface wrapper out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBHatchStyle CreateHatchStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Same BSTR-in, interface-out pattern, returning a GDBFillStyle wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBFillStyle CreateFillStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E454B0-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class GDBLineStyleClass : IGDBLineStyle, GDBLineStyle {

        /// <summary>
        /// Returns a new GDBLineStyle wrapper from the COM side. Use it to change a style without
        /// touching the source object, such as a style obtained from GetBorderStyle. How deep the
        /// copy goes is decided by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLineStyle Clone();

        /// <summary>
        /// Unlike Clone, it returns nothing and takes the source style as an argument. It therefore
        /// acts on an object the caller already holds, such as one from a collection, instead of
        /// producing a new one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void CopyFrom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLineStyle LineStyle);

        /// <summary>
        /// Takes and returns nothing, so any effect stays inside the COM object and can only be
        /// observed through later calls on it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void Update();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E454E6-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public partial class GDBLineStylesClass : IGDBLineStyles, GDBLineStyles, global::System.Collections.IEnumerable {

        /// <summary>
        /// Indexer for line styles, using the same DispId 0 and VARIANT key convention as the other
        /// collections. Styles returned here can be passed straight to SetBorder or CopyFrom.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLineStyle Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// DISPID_NEWENUM bridge, so foreach works over the line styles. Each element arrives as
        /// object and is cast to GDBLineStyle.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Lets a caller test a VARIANT key before calling Item or Delete on this collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Removes by VARIANT key. Wrappers the caller already holds for that style keep their COM
        /// reference, as with the layouts collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Takes a style object, for example one from CreateLineStyle or Clone, not a key. The key
        /// it is later found under is decided by the COM collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLineStyle @object);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45540-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public partial class GDBLinkFieldsPairsClass : IGDBLinkFieldsPairs, GDBLinkFieldsPairs, global::System.Collections.IEnumerable {

        /// <summary>
        /// Indexer for link-field pairs, using the same DispId 0 and VARIANT key convention as the
        /// other collections.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLinkFieldsPair Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// DISPID_NEWENUM bridge, so foreach works here too. Elements arrive as object and are cast
        /// to GDBLinkFieldsPair.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Lets a caller test a VARIANT key for a pair before calling Item or Delete.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern bool Has([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Removes a pair by the same VARIANT key that Item and Has take.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Adds a pair object passed as an interface pointer. The @ is needed because object is a
        /// C# keyword.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Append([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLinkFieldsPair @object);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45492-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Layers")]
    public partial class GDBMapClass : IGDBMap, GDBMap {

        /// <summary>
        /// Returns a separate GDBMap wrapper from the COM side. DefaultMember("Layers") on the
        /// class names the member that late-bound callers reach by default, while Clone and the
        /// methods below are called by name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBMap Clone();

        /// <summary>
        /// Name is sent as a BSTR, and Partitions and Depth as plain ints. ChangeParameters takes
        /// ints with the same names, and the COM object decides which values it accepts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayer CreateLayer([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.InAttribute()] int Partitions, [global::System.Runtime.InteropServices.InAttribute()] int Depth);

        /// <summary>
        /// X, Y and Range are VARIANTs without Optional, so a C# caller must pass all five
        /// arguments. The COM side receives whatever type was boxed: a boxed double arrives as
        /// VT_R8 and a boxed int as VT_I4, so passing 10 instead of 10.0 changes the VARIANT type
        /// sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void ChangeParameters([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Y, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Range, [global::System.Runtime.InteropServices.InAttribute()] int Partitions, [global::System.Runtime.InteropServices.InAttribute()] int Depth);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void GetMapBase([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object X, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y);

        /// <summary>
        /// Takes X and Y in the same VARIANT form that GetMapBase hands out, so values read there
        /// can be passed back unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void SetMapBase([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Y);

        /// <summary>
        /// Takes and returns nothing, so its effect can be seen only through later calls on the map
        /// or its layers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        public virtual extern void Clean();

        /// <summary>
        /// Also takes and returns nothing, so it works only on state the COM map object already
        /// holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        public virtual extern void UpdateTexts();

        /// <summary>
        /// Size and ZoomThreshold are required VARIANTs. As with ChangeParameters, the boxed type
        /// chosen by the caller decides the VARIANT type the COM side receives.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern void ChangePointSize([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Size, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ZoomThreshold);

        /// <summary>
        /// Returns a GDBFeatureset wrapper. Whether repeated calls return the same object is
        /// decided by the COM side, so keep the returned reference when one feature set is needed
        /// across several steps.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBFeatureset OpenFeatureset();

        /// <summary>
        /// Permission is a plain int whose values are defined by the COM library. The bool result
        /// crosses as a VARIANT_BOOL and arrives as a normal bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        public virtual extern bool GetPermission([global::System.Runtime.InteropServices.InAttribute()] int Permission);

        /// <summary>
        /// Takes no arguments, so any theme settings are applied afterwards through the returned
        /// GDBTheme wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBTheme CreateTheme();
    }
}
