/*
 * Declares the managed view of a COM dual interface for a feature type, so every call passes
 * through the runtime's COM wrapper to the native object. Arguments and results are converted by
 * the MarshalAs rules on each member. Most members come in Get/Set pairs that address one display
 * setting by a filter result and a scale zone, and the Ex getters take a style kind as well. The
 * other members create related objects (data links, filter groups, filter conditions, themes) or
 * query and change links to tables and queries. The interface holds no state; all state lives in
 * the object behind it.
 */
namespace GDBEngineLib
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A5E45497-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface IGDBFeatureType
    {
        /// <summary>
        /// Clone returns a new interface pointer wrapped for managed use. For early-bound calls
        /// through this interface, the order in which members are declared sets the vtable slot
        /// each call uses, and the DispId does not. Inserting, removing or reordering members
        /// therefore sends every later call to the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureType Clone();
        /// <summary>
        /// The table goes across as a COM interface pointer and the result comes back as a
        /// GDBDataLink wrapper. The next method does the same for a GDBQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBDataLink CreateDataLinkForTable([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBDataLink CreateDataLinkForQuery([MarshalAs(UnmanagedType.Interface), In] GDBQuery Query);
        /// <summary>
        /// Colors cross the boundary as a plain 32-bit int with no conversion. Every style getter
        /// and setter from here through SetVisibility addresses its value by a GdbFilterResults
        /// value together with a GDBScaleZone, so both must be supplied to reach one setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        int GetBackColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        /// <summary>
        /// Takes the same filter result and scale zone pair as GetBackColor, with the new color as
        /// the last argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        void SetBackColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] int aColor);
        /// <summary>
        /// Style objects such as line, fill, font, hatch and map symbol are returned as COM
        /// interface pointers. Setters take them back in the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBLineStyle GetLineStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        void SetLineStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBLineStyle LineStyle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFillStyle GetFillStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetFillStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBFillStyle aGDBFillStyle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFont GetFont([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
        void SetFont([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBFont aGDBFont);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020013)]
        int GetFontColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)]
        void SetFontColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] int aColor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)]
        int GetForeColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)]
        void SetForeColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] int aColor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBHatchStyle GetHatchStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
        void SetHatchStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [MarshalAs(UnmanagedType.Interface), In] GDBHatchStyle HatchStyle);
        /// <summary>
        /// Bool results and arguments use the default COM marshaling for interface methods, which
        /// is VARIANT_BOOL, and the marshaler converts it to and from a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
        bool GetInverseImage([In] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface), In] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)]
        void SetInverseImage([In] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface), In] GDBScaleZone ScaleZone, [In] bool aBoolean);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBMapSymbol GetMapSymbol([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)]
        void SetMapSymbol([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBMapSymbol MapSymbol);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001d)]
        bool GetTransparentImage([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
        void SetTransparentImage([In] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface), In] GDBScaleZone ScaleZone, [In] bool aBoolean);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001f)]
        bool GetVisibility([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020020)]
        void SetVisibility([In] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface), In] GDBScaleZone ScaleZone, [In] bool aBoolean);
        /// <summary>
        /// Clean and UpdateTexts take no arguments and return nothing. Because no member here uses
        /// PreserveSig, a failing HRESULT from any call surfaces as a managed exception rather than
        /// a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020023)]
        void Clean();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)]
        void UpdateTexts();
        /// <summary>
        /// Both arguments are marshaled as VARIANTs, so callers pass boxed values. Unlike the
        /// Optional parameters further down, neither argument may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void ChangePointSize([MarshalAs(UnmanagedType.Struct), In] object Size, [In, MarshalAs(UnmanagedType.Struct)] object ZoomThreshold);
        /// <summary>
        /// UseWindow is an Optional VARIANT and can be omitted from C#. An omitted argument is sent
        /// as Type.Missing, which reaches the native side as a missing-parameter VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020027)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset OpenFeatureset([MarshalAs(UnmanagedType.Struct), In, Optional] object UseWindow);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020028)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFilterGroup CreateFilterGroup();
        /// <summary>
        /// The description comes back as a BSTR, which the marshaler copies into a managed string
        /// and then frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020029)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilterDescription([In] GdbFilterResults FilterResult);
        /// <summary>
        /// Unlike the getter, this method takes the filter result as a plain int, so a
        /// GdbFilterResults value must be cast to int before it is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002a)]
        void SetFilterDescription([In] int FilterResult, [MarshalAs(UnmanagedType.BStr), In] string Description);
        /// <summary>
        /// All six arguments are required. ArgVariant, Operand1 and Operand2 travel as VARIANTs, so
        /// they accept boxed values of any type the native side handles. The logical operator,
        /// geometric property and relation go across as enum values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFilterCondition CreateFilterCondition([In] GdbLogicalOps LogicalOperator, [MarshalAs(UnmanagedType.Struct), In] object ArgVariant, [In] GdbGeoProperties GeoProperty, [In] GdbFilterRelations Relation, [In, MarshalAs(UnmanagedType.Struct)] object Operand1, [MarshalAs(UnmanagedType.Struct), In] object Operand2);
        /// <summary>
        /// OnlyActual is an Optional VARIANT that may be omitted. IsLinkedWithQuery below takes the
        /// same optional flag, but for a GDBQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002c)]
        bool IsLinkedWithTable([MarshalAs(UnmanagedType.Interface), In] GDBTable Table, [Optional, In, MarshalAs(UnmanagedType.Struct)] object OnlyActual);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)]
        bool IsLinkedWithQuery([MarshalAs(UnmanagedType.Interface), In] GDBQuery Query, [Optional, In, MarshalAs(UnmanagedType.Struct)] object OnlyActual);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBTheme CreateTheme();
        /// <summary>
        /// Link mode is read and written per table, so SetLinkMode takes the GDBTable as well to
        /// choose which link it changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020030)]
        GdbLinkModes GetLinkMode([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020031)]
        void SetLinkMode([MarshalAs(UnmanagedType.Interface), In] GDBTable Table, [In] GdbLinkModes LinkMode);
        /// <summary>
        /// Each Ex getter repeats the parameters of the matching plain getter and adds a
        /// GdbStyleKind as the third argument. This interface declares the Ex forms only as
        /// getters, so writes go through the plain Set methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020032)]
        int GetBackColorEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020033)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBLineStyle GetLineStyleEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020034)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFillStyle GetFillStyleEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFont GetFontEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020036)]
        int GetFontColorEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020037)]
        int GetForeColorEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020038)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBHatchStyle GetHatchStyleEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020039)]
        bool GetInverseImageEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBMapSymbol GetMapSymbolEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003b)]
        bool GetTransparentImageEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);
    }
}
