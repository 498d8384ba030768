/*
 * Declares the COM interop surface of GDBEngineLib: integer enumerations for image formats,
 * permissions, locking, links, layout elements and query relations, an event delegate taking an
 * int state, and four imported COM interfaces whose methods the runtime routes to the underlying
 * COM object. The enums carry no behaviour. Their numeric values are what crosses the COM
 * boundary, so changing a value changes what the native side receives. Several enums give two or
 * more names the same value, and some mix discrete codes with single-bit options. The interfaces
 * pass coordinates and images as VARIANTs and text as BSTRs.
 */
namespace GDBEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The format codes (0 to 0x19) all fit in the low byte, while the option values from 0x100 to
    /// 0x8000 are single bits above it, so a format and an option can be ORed without overlap, e.g.
    /// gdbImageToolTiff 0x12 | gdbImageToolTiffLzw 0x4000 gives 0x4012. Many names share a value:
    /// gdbImageToolBmp and every *Default member are 0, and BmpSavRle, PnmSaveAscii and TiffCmyk
    /// are 1. Enum.ToString on 0 or 1 may print any of those names, and a switch cannot list two of
    /// them as separate cases.
    /// </summary>
    public enum GdbImageToolFormats
    {
        gdbImageToolBmp = 0,
        gdbImageToolBmpDefault = 0,
        gdbImageToolBmpSavRle = 1,
        gdbImageToolGif = 0x19,
        gdbImageToolGifDefault = 0,
        gdbImageToolJpeg = 2,
        /// <summary>
        /// Shares 0x2000 with gdbImageToolTiffFax4, so a value holding this bit compares equal to
        /// both names.
        /// </summary>
        gdbImageToolJpegProgressive = 0x2000,
        gdbImageToolPbm = 7,
        gdbImageToolPgm = 11,
        gdbImageToolPng = 13,
        gdbImageToolPngDefault = 0,
        gdbImageToolPnmSaveAscii = 1,
        gdbImageToolPnmSaveRaw = 0,
        gdbImageToolPpm = 14,
        gdbImageToolTarga = 0x11,
        gdbImageToolTargaDefault = 0,
        gdbImageToolTiff = 0x12,
        gdbImageToolTiffAdobeDeflate = 0x400,
        gdbImageToolTiffCmyk = 1,
        gdbImageToolTiffDefault = 0,
        gdbImageToolTiffDeflate = 0x200,
        gdbImageToolTiffFax3 = 0x1000,
        gdbImageToolTiffFax4 = 0x2000,
        gdbImageToolTiffJpeg = 0x8000,
        gdbImageToolTiffLzw = 0x4000,
        gdbImageToolTiffNone = 0x800,
        gdbImageToolTiffPackBits = 0x100,
        gdbImageToolXpm = 0x17,
        gdbImageToolXpmDefault = 0
    }

    /// <summary>
    /// Values run 1 to 7 as discrete codes, not bits: 3 is gdbPermLayerFeatureTypeInsert rather
    /// than 1 | 2, so ORing two permissions yields an unrelated member and each has to be compared
    /// with ==.
    /// </summary>
    public enum GdbLayerPermissions
    {
        gdbPermLayerFeatureDelete = 2,
        gdbPermLayerFeatureInsert = 4,
        gdbPermLayerFeatureTypeDelete = 1,
        gdbPermLayerFeatureTypeInsert = 3,
        gdbPermLayerFeatureTypeUpdate = 5,
        gdbPermLayerFeatureUpdate = 6,
        gdbPermLayerReadOnly = 7
    }

    public enum GdbLegendItemLevel
    {
        gdbLegendItemFeatureType = 2,
        gdbLegendItemFilterGroup = 3,
        gdbLegendItemLayer = 1,
        /// <summary>
        /// Has the same value 1 as gdbLegendItemLayer, so the two cannot be told apart at runtime
        /// and ToString on 1 may return either name.
        /// </summary>
        gdbLegendItemRoot = 1
    }

    public enum GdbLinkModes
    {
        gdbLinkDirect = 3,
        gdbLinkIndirect = 4,
        gdbLinkMulti = 2,
        gdbLinkNone = 0,
        gdbLinkUniq = 1,
        gdbLinkUserKey = 5
    }

    /// <summary>
    /// Members from gdbLinkOperationRecordAdd 1 up to gdbLinkOperationIndirectStay 0x4000 are each
    /// a distinct single bit, so they can be combined with | and tested with &amp;. The enum has no
    /// [Flags] attribute, so ToString on a combination prints the number rather than the names.
    /// </summary>
    public enum GdbLinkOperation
    {
        gdbLinkOperationDirectExist = 4,
        gdbLinkOperationDirectExistValue = 0x10,
        gdbLinkOperationDirectNull = 0x400,
        gdbLinkOperationDirectNullZero = 0x1000,
        gdbLinkOperationDirectStay = 0x20,
        gdbLinkOperationDirectValue = 8,
        gdbLinkOperationDirectZero = 0x800,
        gdbLinkOperationIndirectAdd = 0x40,
        gdbLinkOperationIndirectDel = 0x2000,
        gdbLinkOperationIndirectSearch = 0x80,
        gdbLinkOperationIndirectSearchAdd = 0x100,
        gdbLinkOperationIndirectStay = 0x4000,
        gdbLinkOperationNone = 0,
        gdbLinkOperationRecordAdd = 1,
        gdbLinkOperationRecordDel = 0x200,
        gdbLinkOperationRecordStay = 2,
        /// <summary>
        /// The user-key codes 0x4001 to 0x4005 are not single bits. Each contains the 0x4000 bit of
        /// gdbLinkOperationIndirectStay plus low bits, e.g. 0x4003 = 0x4000 | 2 | 1, so (op &amp;
        /// gdbLinkOperationIndirectStay) != 0 is also true for every user-key code, and these have
        /// to be compared with ==.
        /// </summary>
        gdbLinkOperationUserKeyAllNull = 0x4001,
        gdbLinkOperationUserKeyExist = 0x4002,
        gdbLinkOperationUserKeyNull = 0x4003,
        gdbLinkOperationUserKeyRecordNull = 0x4004,
        gdbLinkOperationUserKeyStay = 0x4005
    }

    public enum GdbLockState
    {
        gdbStateLckLocked = 3,
        gdbStateLckTerminated = 6,
        gdbStateLckTimeout = 2,
        gdbStateLckUnlocked = 4,
        gdbStateLckUnlockError = 5,
        gdbStateLckWaitLock = 1
    }

    public enum GdbLockType
    {
        gdbLckClosed = 4,
        gdbLckNoLock = 1,
        gdbLckSLock = 2,
        gdbLckTerminated = 5,
        gdbLckXLock = 3
    }

    public enum GdbLogicalOps
    {
        gdbLogicalAnd = 1,
        gdbLogicalMinus = 4,
        gdbLogicalNone = 0,
        gdbLogicalOr = 2,
        gdbLogicalXor = 3
    }

    public enum GdbLtChartAxisTickTypes
    {
        gdbLtTicksCross = 3,
        gdbLtTicksNone = 0,
        gdbLtTicksOver = 1,
        gdbLtTicksUnder = 2
    }

    public enum GdbLtChartAxisTypes
    {
        gdbLtChartAxisTypeArgument = 1,
        gdbLtChartAxisTypeValue = 2
    }

    public enum GdbLtChartLegendPositions
    {
        gdbLtLegendPositionBottom = 2,
        gdbLtLegendPositionLeft = 3,
        gdbLtLegendPositionNone = 0,
        gdbLtLegendPositionRight = 1,
        gdbLtLegendPositionTop = 4
    }

    public enum GdbLtChartSubtypes
    {
        gdbLtChartSubtypePercentage = 3,
        gdbLtChartSubtypeSimple = 1,
        gdbLtChartSubtypeStacked = 2
    }

    public enum GdbLtChartTypes
    {
        gdbLtChartTypeArea = 1,
        gdbLtChartTypeBar = 3,
        gdbLtChartTypeColumn = 2,
        gdbLtChartTypeLine = 4,
        gdbLtChartTypePie = 5,
        gdbLtChartTypeScatter = 6
    }

    public enum GdbLtElementTypes
    {
        gdbLtElementChart = 9,
        gdbLtElementCircle = 5,
        gdbLtElementEllipse = 4,
        gdbLtElementLegend = 11,
        gdbLtElementPolygon = 2,
        gdbLtElementPolyline = 1,
        gdbLtElementRaster = 8,
        gdbLtElementRectangle = 3,
        gdbLtElementScale = 12,
        gdbLtElementSymbol = 7,
        gdbLtElementTable = 13,
        gdbLtElementText = 6,
        gdbLtElementTheme = 10
    }

    public enum GdbLtLabelOrientations
    {
        gdbLtOrientationBottomUp = 2,
        gdbLtOrientationLeftToRight = 1,
        gdbLtOrientationTopDown = 3
    }

    /// <summary>
    /// gdbLtPositionNone is 0, so default(GdbLtLabelPositions) and an unassigned field of this type
    /// both read as None.
    /// </summary>
    public enum GdbLtLabelPositions
    {
        gdbLtPositionInside = 5,
        gdbLtPositionInsideIfFitsIn = 7,
        gdbLtPositionNone = 0,
        gdbLtPositionOutside = 6,
        gdbLtPositionOverAxis = 4,
        gdbLtPositionOverChart = 2,
        gdbLtPositionUnderAxis = 3,
        gdbLtPositionUnderChart = 1
    }

    public enum GdbLtLabelTypes
    {
        gdbLtLabelChartArgumentAxisTickLabels = 7,
        gdbLtLabelChartArgumentAxisTitle = 6,
        gdbLtLabelChartDataLabels = 10,
        gdbLtLabelChartLegendEntry = 11,
        gdbLtLabelChartTitle = 5,
        gdbLtLabelChartValueAxisTickLabels = 9,
        gdbLtLabelChartValueAxisTitle = 8,
        gdbLtLabelLegendEntry = 3,
        gdbLtLabelLegendFilterTitle = 2,
        gdbLtLabelLegendGroupTitle = 1,
        gdbLtLabelScaleLabels = 4
    }

    public enum GdbLtLegendGroupingOrders
    {
        gdbLtGroupByGeometry = 2,
        gdbLtGroupByLayer = 1
    }

    public enum GdbLtScaleTypes
    {
        gdbLtScaleBar = 2,
        gdbLtScaleDoubleBar = 3,
        gdbLtScaleText = 1
    }

    /// <summary>
    /// gdbLtBorderAll is 0 and the rest are discrete codes: gdbLtBorderInner 6 is not InnerVert 7 |
    /// InnerHorz 8 (which is 15), so the members cannot be built from one another by OR.
    /// </summary>
    public enum GdbLtTableBorderTypes
    {
        gdbLtBorderAll = 0,
        gdbLtBorderBottom = 2,
        gdbLtBorderInner = 6,
        gdbLtBorderInnerHorz = 8,
        gdbLtBorderInnerVert = 7,
        gdbLtBorderLeft = 3,
        gdbLtBorderOuter = 5,
        gdbLtBorderRight = 4,
        gdbLtBorderTop = 1
    }

    public enum GdbLtTableFormatTypes
    {
        gdbLtFormatBoolean = 6,
        gdbLtFormatCompound = 0,
        gdbLtFormatDate = 2,
        gdbLtFormatNumber = 1,
        gdbLtFormatString = 5,
        gdbLtFormatTime = 3,
        gdbLtFormatTimeStamp = 4
    }

    /// <summary>
    /// The values are multiples of 90 in the order North, East, South, West. Dividing a value by 90
    /// gives 0 to 3, and (value + 90) % 360 steps to the next member, e.g. East 90 becomes South
    /// 180 and West 270 wraps to North 0.
    /// </summary>
    public enum GdbLtTableOrientations
    {
        gdbLtTableOrientationEast = 90,
        gdbLtTableOrientationNorth = 0,
        gdbLtTableOrientationSouth = 180,
        gdbLtTableOrientationWest = 270
    }

    /// <summary>
    /// The nine values form a 3 by 3 grid in reading order. (value - 1) / 3 gives the row (top,
    /// center, bottom) and (value - 1) % 3 gives the column (left, center, right).
    /// gdbLtAlignBottomRight 9 yields row 2, column 2, and gdbLtAlignCenterLeft 4 yields row 1,
    /// column 0.
    /// </summary>
    public enum GdbLtTextAlignments
    {
        gdbLtAlignBottomCenter = 8,
        gdbLtAlignBottomLeft = 7,
        gdbLtAlignBottomRight = 9,
        gdbLtAlignCenter = 5,
        gdbLtAlignCenterLeft = 4,
        gdbLtAlignCenterRight = 6,
        gdbLtAlignTopCenter = 2,
        gdbLtAlignTopLeft = 1,
        gdbLtAlignTopRight = 3
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM type-library export. State is a plain int,
    /// so a handler that maps it onto an enum must cast it and can screen unknown values with
    /// Enum.IsDefined.
    /// </summary>
    [ComVisible(false)]
    public delegate void GeoDatabaseEvents_GDBLockEventHandler([In] int State);

    /// <summary>
    /// ComImport with a Guid makes this a managed view of an existing COM interface, and the
    /// InternalCall/Runtime marks let the runtime route each call to the COM object. With no
    /// InterfaceType attribute the interface is treated as dual, so method declaration order must
    /// match the COM vtable. Reordering, inserting or removing a method shifts every later call
    /// into the wrong slot.
    /// </summary>
    [ComImport, Guid("A5E4551A-1644-11D6-876B-008048DD5B76"), TypeLibType((short) 0x1040)]
    public interface IGDBChecker
    {
        /// <summary>
        /// bool parameters and returns here have no MarshalAs, so COM interop marshals them as
        /// VARIANT_BOOL, where true is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        bool GetCheckOption([In] int Option);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        void SetCheckOption([In] int Option, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        void Check();
    }

    [ComImport, Guid("A5E4551B-1644-11D6-876B-008048DD5B76"), TypeLibType((short) 0x1040)]
    public interface IGDBCheckerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        void CheckStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        void CheckedItems([In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        void CheckedItem([In] int Number);
        /// <summary>
        /// The managed string is converted to a BSTR for the call, and a null string is passed as a
        /// null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        void CheckMessage([In, MarshalAs(UnmanagedType.BStr)] string Message);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void CheckEnd([In] int Count);
    }

    [ComImport, Guid("A5E454A9-1644-11D6-876B-008048DD5B76"), TypeLibType((short) 0x1040)]
    public interface IGDBCoordinatesTransformer
    {
        /// <summary>
        /// The result is marshalled as a COM interface pointer and wrapped for managed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        GDBCoordinatesTransformer Clone();
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. SrcX and SrcY are
        /// boxed on the way in, and DestX and DestY come back as boxed objects that the caller
        /// casts itself. Direction has only the members 1 and 2, so default(GdbTransDirection),
        /// which is 0, is not a named value.
        /// </summary>
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Transform([In, MarshalAs(UnmanagedType.Struct)] object SrcX, [In, MarshalAs(UnmanagedType.Struct)] object SrcY, [MarshalAs(UnmanagedType.Struct)] out object DestX, [MarshalAs(UnmanagedType.Struct)] out object DestY, [In] GdbTransDirection Direction);
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TransformArray([In, MarshalAs(UnmanagedType.Struct)] object SrcArray, [In] GdbTransDirection Direction);
        /// <summary>
        /// DestDIB is [In, Out] by ref, so the caller's VARIANT is sent first and then replaced by
        /// whatever the COM side writes back.
        /// </summary>
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TransformDIB([In] GdbImageStorages SrcLoc, [In, MarshalAs(UnmanagedType.Struct)] object SrcDIB, [In] GdbImageStorages DestLoc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object DestDIB);
    }

    [ComImport, Guid("A5E454BF-1644-11D6-876B-008048DD5B76"), TypeLibType((short) 0x1040)]
    public interface IGDBAdviceThemeBrowser
    {
        /// <summary>
        /// All eight arguments are untyped ints, so the marshaller passes any value through without
        /// checking it against an enum.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GDBChanged([In] int CompType, [In] int changeTypeInt, [In] int sessionInt, [In] int compNumber, [In] int arg1, [In] int arg2, [In] int arg3, [In] int arg4);
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ThemeBrowserChanged([In] int changeTypeInt, [In] int arg1, [In] int arg2, [In] int arg3);
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NewThemeBrowser([In, MarshalAs(UnmanagedType.Interface)] GDBThemeBrowser aGDBThemeBrowser);
    }

    public enum GdbMapPermissions
    {
        gdbPermMapAccess = 1,
        gdbPermMapChangeData = 3,
        gdbPermMapChangeStructure = 4,
        gdbPermMapGetInfo = 5,
        gdbPermMapOnlyViaTheme = 2,
        gdbPermMapSearch = 6
    }

    public enum GdbMapSymbolTypes
    {
        gdbMapSymbolRaster = 2,
        gdbMapSymbolVectorial = 1
    }

    public enum GdbMarkState
    {
        gdbMarkInverse = 2,
        gdbMarkOff = 0,
        gdbMarkOn = 1
    }

    /// <summary>
    /// The values match ODBC's SQLRETURN codes: 0 and 1 are success and success with info, the
    /// negative values are failures, and 0x63 is 99.
    /// </summary>
    public enum GdbODBCErrorCodes
    {
        gdbODBCError = -1,
        gdbODBCInvalidHandle = -2,
        gdbODBCNeedData = 0x63,
        gdbODBCNoDataFound = 100,
        gdbODBCStillExecuting = 2,
        gdbODBCSuccess = 0,
        gdbODBCSuccessWithInfo = 1
    }

    public enum GdbOLEObjectStorages
    {
        gdbOLEObjectFile = 1,
        gdbOLEObjectStream = 2
    }

    /// <summary>
    /// Shared 1, ReadOnly 2 and ChgFile 4 are separate bits, so Shared | ReadOnly gives 3. The
    /// three members equal to 0 cannot be tested with &amp;, because (mode &amp; gdbOpenExclusive)
    /// is always 0, and ToString on 0 may print any of their names.
    /// </summary>
    public enum GdbOpenModes
    {
        gdbOpenChgFile = 4,
        gdbOpenExclusive = 0,
        gdbOpenNoChgFile = 0,
        gdbOpenReadOnly = 2,
        gdbOpenReadWrite = 0,
        gdbOpenShared = 1
    }

    public enum GdbOrientations
    {
        gdbOrientationLeft = 1,
        gdbOrientationRight = 2,
        gdbOrientationUndefined = 3
    }

    public enum GdbPlacements
    {
        gdbPlacementEqual = 5,
        gdbPlacementEqualBoundary = 7,
        gdbPlacementInclude = 6,
        gdbPlacementInside = 2,
        gdbPlacementIntersect = 3,
        gdbPlacementOnBoundary = 4,
        gdbPlacementOutside = 1
    }

    public enum GdbQueryPermissions
    {
        gdbPermQueryAccess = 1,
        gdbPermQueryCalculate = 8,
        gdbPermQueryChangeData = 6,
        gdbPermQueryChangeStructure = 2,
        gdbPermQueryDelete = 5,
        gdbPermQueryInsert = 3,
        gdbPermQueryJoin = 9,
        gdbPermQuerySearch = 7,
        gdbPermQuerySort = 10,
        gdbPermQueryUpdate = 4
    }

    /// <summary>
    /// Each negated range relation is its positive form plus 4: LTLT 11 to NotLTLT 15, LTLE 12 to
    /// NotLTLE 0x10, LELT 13 to NotLELT 0x11, and LELE 14 to NotLELE 0x12.
    /// </summary>
    public enum GdbQueryRelations
    {
        gdbQueryRelEQ = 7,
        gdbQueryRelGE = 10,
        gdbQueryRelGT = 9,
        gdbQueryRelLE = 6,
        gdbQueryRelLELE = 14,
        gdbQueryRelLELT = 13,
        gdbQueryRelLT = 5,
        gdbQueryRelLTLE = 12,
        gdbQueryRelLTLT = 11,
        gdbQueryRelMatch = 3,
        gdbQueryRelNE = 8,
        gdbQueryRelNone = 0,
        gdbQueryRelNoValue = 2,
        gdbQueryRelNotLELE = 0x12,
        gdbQueryRelNotLELT = 0x11,
        gdbQueryRelNotLTLE = 0x10,
        gdbQueryRelNotLTLT = 15,
        gdbQueryRelNotMatch = 4,
        gdbQueryRelValue = 1
    }

    public enum GdbRecordsetPermissions
    {
        gdbPermRecordsetChangeData = 4,
        gdbPermRecordsetDelete = 3,
        gdbPermRecordsetInsert = 1,
        gdbPermRecordsetUpdate = 2
    }

    public enum GdbRegistryScope
    {
        gdbRegistryCurrentUser = 2,
        gdbRegistryLocalMachine = 1
    }

    public enum GdbReportCoordSys
    {
        gdbReportGeodesy = 2,
        gdbReportMath = 1
    }

    public enum GdbScopeTypes
    {
        gdbScopeCurrentRecord = 1,
        gdbScopeMarkedRecords = 3,
        gdbScopeRecordset = 2
    }

    public enum GdbSortTypes
    {
        gdbSortAscending = 1,
        gdbSortDescending = 2
    }

    public enum GdbSpatialCategories
    {
        gdbSpatialCategoryArea = 3,
        gdbSpatialCategoryImage = 4,
        gdbSpatialCategoryLine = 2,
        gdbSpatialCategoryPoint = 1,
        gdbSpatialCategoryText = 5
    }

    public enum GdbStyleKind
    {
        gdbStyleKindActual = 3,
        gdbStyleKindInherited = 2,
        gdbStyleKindOwn = 1
    }

    /// <summary>
    /// The grantable variants sit at no constant offset from their base permissions (Access 1 to 9,
    /// Reference 3 to 10, Insert 5 to 11, Update 6 to 12, Delete 7 to 13), so one cannot be derived
    /// from the other arithmetically.
    /// </summary>
    public enum GdbTablePermissions
    {
        gdbPermTableAccess = 1,
        gdbPermTableAccessGrantable = 9,
        gdbPermTableCalculate = 15,
        gdbPermTableChangeData = 8,
        gdbPermTableChangeStructure = 4,
        gdbPermTableDelete = 7,
        gdbPermTableDeleteGrantable = 13,
        gdbPermTableInsert = 5,
        gdbPermTableInsertGrantable = 11,
        gdbPermTableJoin = 0x10,
        gdbPermTableOnlyViaQuery = 2,
        gdbPermTableReference = 3,
        gdbPermTableReferenceGrantable = 10,
        gdbPermTableSearch = 14,
        gdbPermTableSort = 0x11,
        gdbPermTableUpdate = 6,
        gdbPermTableUpdateGrantable = 12
    }

    public enum GdbTableType
    {
        gdbTableTypeExternalSynonym = 4,
        gdbTableTypeExternalSysTable = 5,
        gdbTableTypeExternalTable = 2,
        gdbTableTypeExternalView = 3,
        gdbTableTypeInternalPermanent = 1,
        gdbTableTypeInternalTemporary = 6
    }

    /// <summary>
    /// gdbThemePaintModeBoth 3 equals OnlyTheme 1 | OnlyFeatureset 2, and Mask 4 is a separate bit.
    /// The enum has no [Flags], so ToString on any other combination prints a number.
    /// </summary>
    public enum GdbThemePaintModes
    {
        gdbThemePaintModeBoth = 3,
        gdbThemePaintModeMask = 4,
        gdbThemePaintModeOnlyFeatureset = 2,
        gdbThemePaintModeOnlyTheme = 1
    }

    public enum GdbThemePermissions
    {
        gdbPermThemeAccess = 1,
        gdbPermThemeChangeData = 2,
        gdbPermThemeChangeStructure = 3,
        gdbPermThemeGetInfo = 4,
        gdbPermThemeIncreaseWindow = 6,
        gdbPermThemeSearch = 5
    }

    public enum GdbThemeResizeModes
    {
        gdbThemeResizeNoScaling = 0,
        gdbThemeResizeScaling = 1
    }

    /// <summary>
    /// gdbThemeWindowStay is 0, so default(GdbThemeWindowFixMode) and an unassigned field of this
    /// type mean Stay.
    /// </summary>
    public enum GdbThemeWindowFixMode
    {
        gdbThemeWindowFix = 1,
        gdbThemeWindowStay = 0,
        gdbThemeWindowUnfix = 2
    }

    public enum GdbTransDirection
    {
        gdbTransBackward = 2,
        gdbTransForward = 1
    }

    public enum GdbTransTypes
    {
        gdbTransAffine = 1,
        gdbTransLocal = 4,
        gdbTransLocalAffine = 5,
        gdbTransLogAffine = 3,
        gdbTransLSAffine = 2,
        gdbTransPoly = 6,
        gdbTransPolyAffine = 7
    }

    public enum GdbUserPermissions
    {
        gdbPermUserAccess = 1,
        gdbPermUserChangeSelf = 2
    }

    /// <summary>
    /// There is no 0 member, so default(GdbVertexSetModes) is neither Insert nor Replace, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum GdbVertexSetModes
    {
        gdbVertexInsert = 1,
        gdbVertexReplace = 2
    }
}
