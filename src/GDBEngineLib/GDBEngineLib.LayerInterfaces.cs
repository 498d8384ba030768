/*
 * Declares to the COM interop how a map layer and the layer collection are called. Callers reach a
 * GDBLayer through IGDBLayers, either by VARIANT key with Item after testing it with Has, or by
 * foreach through the wrapped enumerator, and add or remove layers with Append, AppendEx and
 * Delete. On a layer, the structural calls (Clone, CreateFeatureType, base and parameter changes,
 * PutAfter and PutBefore against another GDBLayer) sit beside a grid of style accessors. The Ex
 * getters read the same styles with an extra GdbStyleKind and have no setters. Every call reaches
 * the engine through the vtable slot fixed by declaration order.
 */
namespace GDBEngineLib
{
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 4160 marks the interface dual and non-extensible. As a ComImport interface, the
    /// order of the members below fixes their vtable slots. Reordering, inserting or removing a
    /// member shifts every later slot and calls the wrong native method. Keep the order as
    /// declared, even where the DispIds are not consecutive.
    /// </summary>
    [ComImport, Guid("A5E45495-1644-11D6-876B-008048DD5B76"), TypeLibType(4160)]
    public partial interface IGDBLayer
    {
        /// <summary>
        /// Returns a new layer object, not this one. Changes to the copy go through the returned
        /// reference.
        /// </summary>
        [DispId(0x6002000f)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBLayer Clone();
        /// <summary>
        /// Name goes over as a BSTR and the enum as its integer value; the new feature type comes
        /// back as a GDBFeatureType, or as null if the engine returns a null pointer.
        /// </summary>
        [DispId(0x60020010)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBFeatureType CreateFeatureType([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] GDBEngineLib.GdbSpatialCategories SpatialCategory);
        /// <summary>
        /// Unlike ChangeExtLayerParameters, both values are typed int, so the compiler rejects a
        /// double here instead of handing it to the engine.
        /// </summary>
        [DispId(0x60020011)]
        void ChangeParameters([In] int Partitions, [In] int Depth);
        /// <summary>
        /// The three arguments are marshalled as VARIANTs, which lets callers pass any numeric
        /// type. The native side decides which types it accepts.
        /// </summary>
        [DispId(0x60020012)]
        void ChangeExtLayerParameters([In, MarshalAs(UnmanagedType.Struct)] object BaseX, [In, MarshalAs(UnmanagedType.Struct)] object BaseY, [In, MarshalAs(UnmanagedType.Struct)] object Range);
        [DispId(0x60020013)]
        void GetLayerBase([MarshalAs(UnmanagedType.Struct)] out object BaseX, [MarshalAs(UnmanagedType.Struct)] out object BaseY);
        /// <summary>
        /// Values passed here are boxed into VARIANTs, so an int becomes VT_I4 and a double VT_R8.
        /// </summary>
        [DispId(0x60020014)]
        void SetLayerBase([In, MarshalAs(UnmanagedType.Struct)] object BaseX, [In, MarshalAs(UnmanagedType.Struct)] object BaseY);
        /// <summary>
        /// Layer is the GDBLayer class-interface, so a value from IGDBLayers.Item can be passed
        /// without a cast.
        /// </summary>
        [DispId(0x6002001d)]
        void PutAfter([In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBLayer Layer);
        /// <summary>
        /// Takes the same GDBLayer argument as PutAfter and likewise passes it in only.
        /// </summary>
        [DispId(0x6002001e)]
        void PutBefore([In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBLayer Layer);
        /// <summary>
        /// Every style getter and setter is keyed by a filter result and a scale zone together. A
        /// value set for one pair is read back only with that same pair.
        /// </summary>
        [DispId(0x6002001f)]
        int GetBackColor([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        /// <summary>
        /// Colours cross as plain 32-bit ints with no conversion by the marshaller.
        /// </summary>
        [DispId(0x60020020)]
        void SetBackColor([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] int aColor);
        /// <summary>
        /// Returns the GDBLineStyle class-interface; SetLineStyle takes the same type, so a style
        /// read from one layer can be handed to another.
        /// </summary>
        [DispId(0x60020021)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBLineStyle GetLineStyle([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020022)]
        void SetLineStyle([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBLineStyle LineStyle);
        [DispId(0x60020023)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBFillStyle GetFillStyle([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020024)]
        void SetFillStyle([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBFillStyle aGDBFillStyle);
        /// <summary>
        /// The returned GDBFont exposes IGDBFont's Italic and Underline without a cast.
        /// </summary>
        [DispId(0x60020025)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBFont GetFont([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020026)]
        void SetFont([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBFont aGDBFont);
        [DispId(0x60020027)]
        int GetFontColor([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020028)]
        void SetFontColor([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] int aColor);
        [DispId(0x60020029)]
        int GetForeColor([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x6002002a)]
        void SetForeColor([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] int aColor);
        [DispId(0x6002002b)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBHatchStyle GetHatchStyle([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x6002002c)]
        void SetHatchStyle([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBHatchStyle aGDBHatchStyle);
        /// <summary>
        /// bool results and arguments in this group cross as VARIANT_BOOL under the default COM
        /// marshalling.
        /// </summary>
        [DispId(0x6002002d)]
        bool GetInverseImage([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x6002002e)]
        void SetInverseImage([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] bool aBoolean);
        [DispId(0x6002002f)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBMapSymbol GetMapSymbol([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020030)]
        void SetMapSymbol([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBMapSymbol aGDBMapSymbol);
        [DispId(0x60020031)]
        bool GetTransparentImage([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020032)]
        void SetTransparentImage([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] bool aBoolean);
        [DispId(0x60020033)]
        bool GetVisibility([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone);
        [DispId(0x60020034)]
        void SetVisibility([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] bool aBoolean);
        /// <summary>
        /// Clean, UpdateTexts and LoadCache take no arguments and return nothing, so any failure
        /// surfaces only as a COMException raised from a failing HRESULT.
        /// </summary>
        [DispId(0x60020039)]
        void Clean();
        [DispId(0x6002003a)]
        void UpdateTexts();
        /// <summary>
        /// Size and ZoomThreshold are VARIANTs, the same marshalling IGDBFeature uses for
        /// ZoomThreshold.
        /// </summary>
        [DispId(0x6002003b)]
        void ChangePointSize([In, MarshalAs(UnmanagedType.Struct)] object Size, [In, MarshalAs(UnmanagedType.Struct)] object ZoomThreshold);
        /// <summary>
        /// UseWindow is Optional; a C# caller may omit it, and the compiler then passes
        /// Type.Missing, which reaches the engine as a VARIANT marking the argument absent.
        /// </summary>
        [DispId(0x6002003d)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBFeatureset OpenFeatureset([In, Optional, MarshalAs(UnmanagedType.Struct)] object UseWindow);
        /// <summary>
        /// Returns a GDBTheme, the type GDBThemeBrowser.Theme accepts.
        /// </summary>
        [DispId(0x6002003e)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBTheme CreateTheme();
        [DispId(0x60020041)]
        void LoadCache();
        /// <summary>
        /// The Ex getters add a GdbStyleKind after the filter result and scale zone; no matching
        /// setter with that extra argument is declared, so these values are read-only through this
        /// interface.
        /// </summary>
        [DispId(0x60020047)]
        int GetBackColorEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        /// <summary>
        /// GetLineStyleEx returns the same GDBLineStyle type as GetLineStyle, so code handling one
        /// result handles the other.
        /// </summary>
        [DispId(0x60020048)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBLineStyle GetLineStyleEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x60020049)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBFillStyle GetFillStyleEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x6002004a)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBFont GetFontEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x6002004b)]
        int GetFontColorEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x6002004c)]
        int GetForeColorEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x6002004d)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBHatchStyle GetHatchStyleEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        /// <summary>
        /// The bool Ex getters return a VARIANT_BOOL converted to bool, like their forms without
        /// Ex.
        /// </summary>
        [DispId(0x6002004e)]
        bool GetInverseImageEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x6002004f)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBMapSymbol GetMapSymbolEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        [DispId(0x60020050)]
        bool GetTransparentImageEx([In] GDBEngineLib.GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBScaleZone ScaleZone, [In] GDBEngineLib.GdbStyleKind StyleKind);
        /// <summary>
        /// Takes an int code and returns a bool; which codes exist is up to the engine.
        /// </summary>
        [DispId(0x60020055)]
        bool GetPermission([In] int Permission);
    }

    /// <summary>
    /// DefaultMember("Item") makes Item the default member, so late-bound and VB-style callers can
    /// index the collection directly.
    /// </summary>
    [ComImport, Guid("A5E454CF-1644-11D6-876B-008048DD5B76"), DefaultMember("Item"), TypeLibType(4160)]
    public interface IGDBLayers : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes Item the default property. The key is a VARIANT,
        /// so callers may pass whatever key types the engine accepts.
        /// </summary>
        [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        GDBEngineLib.GDBLayer Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT as a
        /// .NET IEnumerator, and this is what lets foreach work over the collection.
        /// </summary>
        [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Has takes the same VARIANT key as Item and Delete, so a key that works for one is passed
        /// unchanged to the others.
        /// </summary>
        [DispId(0x60020003)]
        bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Delete returns nothing, so a key the engine rejects surfaces only as a COMException from
        /// its HRESULT.
        /// </summary>
        [DispId(0x60020004)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [DispId(0x60020005)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBLayer @object);
        [DispId(0x60020006)]
        void Refresh();
        /// <summary>
        /// AppendEx takes the same GDBLayer as Append; the declarations differ only in DispId and
        /// slot, so the choice between them rests on the engine's behaviour.
        /// </summary>
        [DispId(0x60020007)]
        void AppendEx([In, MarshalAs(UnmanagedType.Interface)] GDBEngineLib.GDBLayer @object);
    }
}
