/*
 * Declares managed wrappers for COM classes, and each class has no method bodies of its own. The
 * runtime forwards every call to the COM object the wrapper holds, so `new` on one of these
 * classes creates that object through the class's Guid. The collection classes share one shape: an
 * Item default member keyed by a VARIANT, a DISPID_NEWENUM enumerator so foreach can walk them,
 * and Has, Delete and Append. The single-object classes expose Clone and calls such as PutAfter,
 * PutBefore, CopyFrom and the style getters. Their parameter and return types link them, so a
 * GDBFillStyle from GetFillStyleEx can go straight into GDBFillStylesClass.Append.
 */
namespace GDBEngineLib;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ComImport with this Guid makes `new GDBFieldSearchConditionsClass()` create the COM object whose
/// class ID is that Guid. ClassInterfaceType.None means no class interface is generated, so callers
/// work through IGDBFieldSearchConditions or GDBFieldSearchConditions. DefaultMember("Item") lets
/// late-bound callers index the object without naming Item.
/// </summary>
[ComImport]
[Guid("A5E454DA-1644-11D6-876B-008048DD5B76")]
[DefaultMember("Item")]
[ClassInterface(ClassInterfaceType.None)]
public class GDBFieldSearchConditionsClass : IGDBFieldSearchConditions, GDBFieldSearchConditions, global::System.Collections.IEnumerable
{
    /// <summary>
    /// DispId 0 is the IDispatch default-value member, which matches the DefaultMember attribute
    /// above. objectID is marshaled as a VARIANT, so an int, a string or any other
    /// VARIANT-compatible value is sent as-is, and the COM object decides which kinds it accepts.
    /// The returned interface pointer comes back wrapped in a managed runtime-callable wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFieldSearchCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// DispId -4 is DISPID_NEWENUM. The custom marshaler turns the IEnumVARIANT the object returns
    /// into an IEnumerator, which lets foreach work. Each item comes out typed as object, so it
    /// must be cast to GDBFieldSearchCondition before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// The bool result comes back from COM as a VARIANT_BOOL, which is the default marshaling for
    /// bool on COM methods. A call with a key the object rejects surfaces as an exception rather
    /// than a false result if the object returns a failure HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// No PreserveSig is set, so any failure HRESULT from the COM object is raised as a managed
    /// exception instead of being returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// The @ prefix is needed because `object` is a C# keyword. The argument crosses as an
    /// interface pointer, so a null argument is sent as a null pointer for the COM object to
    /// handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSearchCondition @object);
}

/// <summary>
/// A single-condition wrapper: it has no DefaultMember and does not implement IEnumerable, so it
/// cannot be indexed or used in foreach.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("A5E4548E-1644-11D6-876B-008048DD5B76")]
public class GDBFieldSortConditionClass : IGDBFieldSortCondition, GDBFieldSortCondition
{
    /// <summary>
    /// The result is a new managed wrapper around whatever interface pointer the COM object
    /// returns. Whether that pointer refers to a separate copy is decided on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFieldSortCondition Clone();

    /// <summary>
    /// The other condition is passed in-only as an interface pointer. It must be a
    /// GDBFieldSortCondition, for example one obtained from GDBFieldSortConditionsClass.Item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSortCondition Condition);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743814)]
    public extern virtual void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSortCondition Condition);
}

/// <summary>
/// A collection wrapper with the same Item, enumerator, Has, Delete and Append shape as the
/// search-condition collection, typed for GDBFieldSortCondition.
/// </summary>
[ComImport]
[Guid("A5E454D8-1644-11D6-876B-008048DD5B76")]
[DefaultMember("Item")]
[ClassInterface(ClassInterfaceType.None)]
public class GDBFieldSortConditionsClass : IGDBFieldSortConditions, GDBFieldSortConditions, global::System.Collections.IEnumerable
{
    /// <summary>
    /// The key is sent as a VARIANT, and the returned pointer is wrapped as GDBFieldSortCondition.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFieldSortCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// Enumerated items arrive as object and need a cast to GDBFieldSortCondition.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// Only a GDBFieldSortCondition interface pointer is accepted here, so a search-condition
    /// object from the other collection cannot be appended.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSortCondition @object);
}

/// <summary>
/// A collection of GDBField items that can be indexed by a VARIANT key through the Item default
/// member.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("A5E454D6-1644-11D6-876B-008048DD5B76")]
[ClassInterface(ClassInterfaceType.None)]
public class GDBFieldsClass : IGDBFields, GDBFields, global::System.Collections.IEnumerable
{
    /// <summary>
    /// The Item result is wrapped as GDBField, and the key crosses as a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBField Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// foreach over this collection yields object values that must be cast to GDBField.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// Appends a GDBField passed as an interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBField @object);
}

/// <summary>
/// A single fill-style wrapper. Clone, CopyFrom and Update are the only members declared on this
/// class.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("A5E454B4-1644-11D6-876B-008048DD5B76")]
[ComImport]
public class GDBFillStyleClass : IGDBFillStyle, GDBFillStyle
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743814)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFillStyle Clone();

    /// <summary>
    /// The source style is marked [In], so marshaling sends it to the COM object and returns
    /// nothing to the caller through this argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743815)]
    public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] GDBFillStyle FillStyle);

    /// <summary>
    /// Update takes no arguments and returns nothing. Its only visible outcome on the managed side
    /// is an exception if the COM object reports failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743824)]
    public extern virtual void Update();
}

/// <summary>
/// A fill-style collection that can be indexed by a VARIANT key, enumerated, and filled through
/// Append.
/// </summary>
[Guid("A5E454E0-1644-11D6-876B-008048DD5B76")]
[DefaultMember("Item")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class GDBFillStylesClass : IGDBFillStyles, GDBFillStyles, global::System.Collections.IEnumerable
{
    /// <summary>
    /// The returned GDBFillStyle wrapper can be passed to GDBFillStyleClass.CopyFrom or to Append
    /// on another fill-style collection.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFillStyle Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// Attribute order does not matter; this is the same DISPID_NEWENUM enumerator, and its items
    /// need a cast to GDBFillStyle.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DispId(-4)]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFillStyle @object);
}

/// <summary>
/// A single filter-condition wrapper with cloning, ordering calls, and a GeoProperty accessor pair.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("A5E454A0-1644-11D6-876B-008048DD5B76")]
public class GDBFilterConditionClass : IGDBFilterCondition, GDBFilterCondition
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFilterCondition Clone();

    /// <summary>
    /// SpecialName marks this as a property accessor. The value comes back as a VARIANT typed
    /// object, so callers must cast or convert it themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1610743815)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public extern virtual object get_GeoProperty();

    /// <summary>
    /// This accessor shares DispId 1610743815 with get_GeoProperty, so IDispatch callers see the
    /// two as the get and put of one property. The setter takes a GdbGeoProperties value, while the
    /// getter returns object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1610743815)]
    public extern virtual void set_GeoProperty([In] GdbGeoProperties GeoProperty);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743823)]
    public extern virtual void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFilterCondition Condition);

    /// <summary>
    /// The other condition is passed in-only as an interface pointer of the same GDBFilterCondition
    /// type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743824)]
    public extern virtual void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFilterCondition Condition);
}

/// <summary>
/// A collection of GDBFilterCondition items. CreateBracket on GDBFilterGroupClass returns the same
/// type that Append here accepts.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("A5E454D2-1644-11D6-876B-008048DD5B76")]
[DefaultMember("Item")]
[ComImport]
public class GDBFilterConditionsClass : IGDBFilterConditions, GDBFilterConditions, global::System.Collections.IEnumerable
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFilterCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFilterCondition @object);
}

/// <summary>
/// DefaultMember names FilterConditions rather than Item, so late-bound default access on a group
/// resolves to FilterConditions.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("A5E4549E-1644-11D6-876B-008048DD5B76")]
[DefaultMember("FilterConditions")]
[ComImport]
public class GDBFilterGroupClass : IGDBFilterGroup, GDBFilterGroup
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFilterGroup Clone();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743836)]
    public extern virtual void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFilterGroup FilterGroup);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743837)]
    public extern virtual void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFilterGroup FilterGroup);

    /// <summary>
    /// Each Ex getter sends the GdbStyleKind by value and receives the style for that kind. Colors
    /// come back as plain int values, with no conversion applied on the managed side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743838)]
    public extern virtual int GetBackColorEx([In] GdbStyleKind StyleKind);

    /// <summary>
    /// Returns a GDBLineStyle wrapper for the requested style kind.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743839)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBLineStyle GetLineStyleEx([In] GdbStyleKind StyleKind);

    /// <summary>
    /// The GDBFillStyle returned here can be passed to GDBFillStyleClass.CopyFrom.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743840)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFillStyle GetFillStyleEx([In] GdbStyleKind StyleKind);

    /// <summary>
    /// The returned GDBFont wrapper supports Clone, CopyFrom, Update and TextDimensions through
    /// GDBFontClass.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743841)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFont GetFontEx([In] GdbStyleKind StyleKind);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743842)]
    public extern virtual int GetFontColorEx([In] GdbStyleKind StyleKind);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743843)]
    public extern virtual int GetForeColorEx([In] GdbStyleKind StyleKind);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743844)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBHatchStyle GetHatchStyleEx([In] GdbStyleKind StyleKind);

    /// <summary>
    /// The bool crosses as a VARIANT_BOOL, like GetTransparentImageEx below.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743845)]
    public extern virtual bool GetInverseImageEx([In] GdbStyleKind StyleKind);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743846)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBMapSymbol GetMapSymbolEx([In] GdbStyleKind StyleKind);

    [DispId(1610743847)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern virtual bool GetTransparentImageEx([In] GdbStyleKind StyleKind);

    /// <summary>
    /// Both enum arguments are sent by value. The result is a GDBFilterCondition wrapper, which has
    /// the type GDBFilterConditionsClass.Append accepts.
    /// </summary>
    [DispId(1610743848)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFilterCondition CreateBracket([In] GdbLogicalOps LogicalOperator, [In] GdbBrackets BracketType);
}

/// <summary>
/// A collection of GDBFilterGroup items whose enumerator yields object values that need a cast.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[DefaultMember("Item")]
[Guid("A5E454D4-1644-11D6-876B-008048DD5B76")]
[ComImport]
public class GDBFilterGroupsClass : IGDBFilterGroups, GDBFilterGroups, global::System.Collections.IEnumerable
{
    /// <summary>
    /// The key is sent as a VARIANT, and the returned pointer is wrapped as GDBFilterGroup.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFilterGroup Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFilterGroup @object);
}

[Guid("A5E454AC-1644-11D6-876B-008048DD5B76")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public partial class GDBFontClass : IGDBFont, GDBFont
{
    /// <summary>
    /// The result is a fresh managed wrapper around the interface pointer the COM object returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743814)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFont Clone();

    /// <summary>
    /// The source font is passed in-only as an interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743815)]
    public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] GDBFont Font);

    [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern virtual void Update();

    /// <summary>
    /// Text is marshaled as a BSTR. X and Y are [Out] VARIANTs, so their values before the call are
    /// not sent, and afterwards they hold boxed values the caller must convert to numbers.
    /// </summary>
    [DispId(1610743834)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern virtual void TextDimensions([In][MarshalAs(UnmanagedType.BStr)] string Text, [Out][MarshalAs(UnmanagedType.Struct)] out object X, [Out][MarshalAs(UnmanagedType.Struct)] out object Y);
}

/// <summary>
/// A collection of GDBFont items, indexed by a VARIANT key through the Item default member.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("A5E454E2-1644-11D6-876B-008048DD5B76")]
[DefaultMember("Item")]
[ComImport]
public class GDBFontsClass : IGDBFonts, GDBFonts, global::System.Collections.IEnumerable
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public extern virtual GDBFont Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// foreach yields object items that must be cast to GDBFont before calling font members such as
    /// TextDimensions.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public extern virtual global::System.Collections.IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743811)]
    public extern virtual bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743812)]
    public extern virtual void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

    /// <summary>
    /// Only a GDBFont interface pointer is accepted, for example one from GetFontEx or Clone.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1610743813)]
    public extern virtual void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFont @object);
}
