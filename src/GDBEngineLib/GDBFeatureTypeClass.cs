/*
 * Wraps a COM feature-type object so .NET code can call it. Creating an instance starts the COM
 * class with the GUID on the declaration. The runtime forwards each extern method to the matching
 * member of the implemented interfaces, which is identified by its DispId. Most members are Get
 * and Set pairs for one drawing property, each keyed by a filter result and a scale zone. The
 * other members link the type to tables and queries, build filters and themes, and open a
 * featureset. If a COM call fails, the runtime reports the failure as an exception.
 */
namespace GDBEngineLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A5E45496-1644-11D6-876B-008048DD5B76")]
    public partial class GDBFeatureTypeClass : IGDBFeatureType, GDBFeatureType {
        
        /// <summary>
        /// The copy comes back typed as the GDBFeatureType interface rather than as this class, so
        /// callers work with it through that interface.
        /// </summary>
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFeatureType Clone();
        
        /// <summary>
        /// This is the table counterpart of CreateDataLinkForQuery. The table is passed as a COM
        /// interface pointer, and the link comes back as a GDBDataLink interface.
        /// </summary>
        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBDataLink CreateDataLinkForTable([In()] [MarshalAs(UnmanagedType.Interface)] GDBTable Table);
        
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBDataLink CreateDataLinkForQuery([In()] [MarshalAs(UnmanagedType.Interface)] GDBQuery Query);
        
        /// <summary>
        /// Colors cross as plain ints in both directions. FilterResult and ScaleZone choose which
        /// style entry the call addresses, and SetBackColor takes the same two keys followed by the
        /// new value.
        /// </summary>
        [DispId(1610743819)]
        public virtual extern int GetBackColor([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743820)]
        public virtual extern void SetBackColor([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] int aColor);
        
        /// <summary>
        /// GetLineStyle, GetFillStyle, GetFont, GetHatchStyle and GetMapSymbol return COM interface
        /// objects, while the color and flag getters return plain values. Each of these getters has
        /// a Set counterpart that takes the same FilterResult and ScaleZone keys.
        /// </summary>
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBLineStyle GetLineStyle([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743822)]
        public virtual extern void SetLineStyle([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] [MarshalAs(UnmanagedType.Interface)] GDBLineStyle LineStyle);
        
        [DispId(1610743823)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFillStyle GetFillStyle([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743824)]
        public virtual extern void SetFillStyle([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] [MarshalAs(UnmanagedType.Interface)] GDBFillStyle aGDBFillStyle);
        
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFont GetFont([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743826)]
        public virtual extern void SetFont([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] [MarshalAs(UnmanagedType.Interface)] GDBFont aGDBFont);
        
        [DispId(1610743827)]
        public virtual extern int GetFontColor([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743828)]
        public virtual extern void SetFontColor([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] int aColor);
        
        [DispId(1610743829)]
        public virtual extern int GetForeColor([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743830)]
        public virtual extern void SetForeColor([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] int aColor);
        
        [DispId(1610743831)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBHatchStyle GetHatchStyle([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743832)]
        public virtual extern void SetHatchStyle([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] [MarshalAs(UnmanagedType.Interface)] GDBHatchStyle HatchStyle);
        
        /// <summary>
        /// In COM interop the bool return here, and the aBoolean argument of SetInverseImage,
        /// marshal by default as VARIANT_BOOL, not as a one-byte value.
        /// </summary>
        [DispId(1610743833)]
        public virtual extern bool GetInverseImage([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743834)]
        public virtual extern void SetInverseImage([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] bool aBoolean);
        
        [DispId(1610743835)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBMapSymbol GetMapSymbol([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743836)]
        public virtual extern void SetMapSymbol([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] [MarshalAs(UnmanagedType.Interface)] GDBMapSymbol MapSymbol);
        
        [DispId(1610743837)]
        public virtual extern bool GetTransparentImage([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743838)]
        public virtual extern void SetTransparentImage([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] bool aBoolean);
        
        [DispId(1610743839)]
        public virtual extern bool GetVisibility([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);
        
        [DispId(1610743840)]
        public virtual extern void SetVisibility([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] bool aBoolean);
        
        [DispId(1610743843)]
        public virtual extern void Clean();
        
        [DispId(1610743844)]
        public virtual extern void UpdateTexts();
        
        /// <summary>
        /// Both arguments cross as VARIANTs. This declaration fixes no type, unit or range for
        /// them, so only the COM side decides which values it accepts.
        /// </summary>
        [DispId(1610743845)]
        public virtual extern void ChangePointSize([In()] [MarshalAs(UnmanagedType.Struct)] object Size, [In()] [MarshalAs(UnmanagedType.Struct)] object ZoomThreshold);
        
        /// <summary>
        /// UseWindow is optional. When a C# caller leaves it out, Type.Missing is sent, and that
        /// marshals as the VARIANT COM uses for an omitted argument.
        /// </summary>
        [DispId(1610743847)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFeatureset OpenFeatureset([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object UseWindow);
        
        [DispId(1610743848)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFilterGroup CreateFilterGroup();
        
        /// <summary>
        /// The description arrives as a BSTR and is turned into a .NET string.
        /// </summary>
        [DispId(1610743849)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFilterDescription([In()] GdbFilterResults FilterResult);
        
        /// <summary>
        /// Unlike GetFilterDescription, this method takes the filter result as a plain int. A
        /// caller holding a GdbFilterResults value must cast it before writing the description.
        /// </summary>
        [DispId(1610743850)]
        public virtual extern void SetFilterDescription([In()] int FilterResult, [In()] [MarshalAs(UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// The condition is built from a logical operator, a geographic property, a relation and
        /// two operands. ArgVariant and both operands are VARIANTs, so only the COM side checks
        /// their types.
        /// </summary>
        [DispId(1610743851)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFilterCondition CreateFilterCondition([In()] GdbLogicalOps LogicalOperator, [In()] [MarshalAs(UnmanagedType.Struct)] object ArgVariant, [In()] GdbGeoProperties GeoProperty, [In()] GdbFilterRelations Relation, [In()] [MarshalAs(UnmanagedType.Struct)] object Operand1, [In()] [MarshalAs(UnmanagedType.Struct)] object Operand2);
        
        /// <summary>
        /// OnlyActual is optional and, like UseWindow in OpenFeatureset, is sent as Type.Missing
        /// when omitted. IsLinkedWithQuery has the same shape for a query.
        /// </summary>
        [DispId(1610743852)]
        public virtual extern bool IsLinkedWithTable([In()] [MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object OnlyActual);
        
        [DispId(1610743853)]
        public virtual extern bool IsLinkedWithQuery([In()] [MarshalAs(UnmanagedType.Interface)] GDBQuery Query, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object OnlyActual);
        
        [DispId(1610743854)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBTheme CreateTheme();
        
        /// <summary>
        /// The link mode is read per table as a GdbLinkModes value, and SetLinkMode writes it for a
        /// given table.
        /// </summary>
        [DispId(1610743856)]
        public virtual extern GdbLinkModes GetLinkMode([In()] [MarshalAs(UnmanagedType.Interface)] GDBTable Table);
        
        [DispId(1610743857)]
        public virtual extern void SetLinkMode([In()] [MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In()] GdbLinkModes LinkMode);
        
        /// <summary>
        /// Each Ex getter takes the plain getter's keys plus a GdbStyleKind. Only getters have Ex
        /// forms here, so all writes go through the plain setters.
        /// </summary>
        [DispId(1610743858)]
        public virtual extern int GetBackColorEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743859)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBLineStyle GetLineStyleEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743860)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFillStyle GetFillStyleEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743861)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFont GetFontEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743862)]
        public virtual extern int GetFontColorEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743863)]
        public virtual extern int GetForeColorEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743864)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBHatchStyle GetHatchStyleEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743865)]
        public virtual extern bool GetInverseImageEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        [DispId(1610743866)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBMapSymbol GetMapSymbolEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
        
        /// <summary>
        /// This mirrors GetTransparentImage with the added style kind, and like GetInverseImageEx
        /// it returns its flag as a bool.
        /// </summary>
        [DispId(1610743867)]
        public virtual extern bool GetTransparentImageEx([In()] GdbFilterResults FilterResult, [In()] [MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In()] GdbStyleKind StyleKind);
    }
}
