/*
 * Mirrors a COM geodatabase engine's type library for .NET callers. The enums fix the integer
 * codes that cross the COM boundary, and three runtime-callable wrapper classes expose a user
 * object, a user-key link tuning tool and a user collection. No method here has a managed body:
 * each is an extern InternalCall stub that the runtime forwards to the underlying COM object. So
 * parameter types, marshaling attributes and DispId values must keep matching the COM side. Enums
 * declared here serve as typed results, as AutoMatchFields returning GdbCopyAutoFieldMatchResults
 * shows, while permission and warning codes travel as plain int.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib {
    /// <summary>
    /// Values start at 1, so default(GdbAddModes), which is 0, names no member. A field of this
    /// type must be set explicitly before it is handed to COM.
    /// </summary>
    public enum GdbAddModes {
        gdbAddToFirstFree = 1,
        gdbAddToEnd = 2,
        gdbAddToUndefined = 3
    }
    /// <summary>
    /// Zero is gdbAreaCheckOK, so a comparison with zero separates success from the seven nonzero
    /// outcomes 1 through 7. A zero-initialized variable of this type already reads as OK before
    /// any check has run.
    /// </summary>
    public enum GdbAreaCheckResults {
        gdbAreaCheckOK = 0,
        gdbAreaCheckSelfIntersect = 1,
        gdbAreaCheckDegenerate = 2,
        gdbAreaCheckOutside = 3,
        gdbAreaCheckIntersect = 4,
        gdbAreaCheckInclude = 5,
        gdbAreaCheckInside = 6,
        gdbAreaCheckZeroArea = 7
    }
    /// <summary>
    /// The three storage kinds are numbered 1 to 3 with no zero member, so an unassigned value
    /// matches none of them.
    /// </summary>
    public enum GdbBLOBStorages {
        gdbBLOBStream = 1,
        gdbBLOBArray = 2,
        gdbBLOBFile = 3
    }
    public enum GdbBrackets {
        gdbBracketLeft = 1,
        gdbBracketRight = 2
    }
    /// <summary>
    /// Codes run contiguously from 1 to 9. A value of 0 or above 9 converts to this type without
    /// error but matches no name.
    /// </summary>
    public enum GdbBrowserChangeConstants {
        gdbBrowserChgActive = 1,
        gdbBrowserChgVisible = 2,
        gdbBrowserChgThemePaintStart = 3,
        gdbBrowserChgThemePaintEnd = 4,
        gdbBrowserChgTheme = 5,
        gdbBrowserChgThemePaintFeature = 6,
        gdbBrowserChgFeatureset = 7,
        gdbBrowserChgActivateClient = 8,
        gdbBrowserChgLock = 9
    }
    /// <summary>
    /// The 53 commands are numbered contiguously and grouped by name prefix: Theme 1–9, Feature
    /// 10–20, Featureset 21–30, Window 31–42 and Service 43–53. A range test on the integer
    /// therefore selects a whole group, and a new command inserted mid-range would shift that
    /// grouping.
    /// </summary>
    public enum GdbBrowserCommands {
        gdbBrowserCmdThemeOpen = 1,
        gdbBrowserCmdThemeSave = 2,
        gdbBrowserCmdThemeSaveAs = 3,
        gdbBrowserCmdThemeLayers = 4,
        gdbBrowserCmdThemeTables = 5,
        gdbBrowserCmdThemeSelections = 6,
        gdbBrowserCmdThemePrint = 7,
        gdbBrowserCmdThemeProperties = 8,
        gdbBrowserCmdThemeClose = 9,
        gdbBrowserCmdFeatureAddPoint = 10,
        gdbBrowserCmdFeatureAddLine = 11,
        gdbBrowserCmdFeatureAddArea = 12,
        gdbBrowserCmdFeatureAddText = 13,
        gdbBrowserCmdFeatureAddImage = 14,
        gdbBrowserCmdFeatureEdit = 15,
        gdbBrowserCmdFeatureInfo = 16,
        gdbBrowserCmdFeatureEditThemes = 17,
        gdbBrowserCmdFeatureLinkedTheme = 18,
        gdbBrowserCmdFeatureNextLinked = 19,
        gdbBrowserCmdFeaturePrevLinked = 20,
        gdbBrowserCmdFeaturesetDrop = 21,
        gdbBrowserCmdFeaturesetDelete = 22,
        gdbBrowserCmdFeaturesetChangeType = 23,
        gdbBrowserCmdFeaturesetChangeStyle = 24,
        gdbBrowserCmdFeaturesetTables = 25,
        gdbBrowserCmdFeaturesetTablesLinkedRecords = 26,
        gdbBrowserCmdFeaturesetSelections = 27,
        gdbBrowserCmdFeaturesetSelectionsLinkedRecords = 28,
        gdbBrowserCmdFeaturesetShowAll = 29,
        gdbBrowserCmdFeaturesetFilter = 30,
        gdbBrowserCmdWindowMove = 31,
        gdbBrowserCmdWindowZoom = 32,
        gdbBrowserCmdWindowRotate = 33,
        gdbBrowserCmdWindowCenter = 34,
        gdbBrowserCmdWindowScale = 35,
        gdbBrowserCmdWindowAngle = 36,
        gdbBrowserCmdWindowNext = 37,
        gdbBrowserCmdWindowPrev = 38,
        gdbBrowserCmdWindowInitial = 39,
        gdbBrowserCmdWindowZoomIn = 40,
        gdbBrowserCmdWindowZoomOut = 41,
        gdbBrowserCmdWindowRefresh = 42,
        gdbBrowserCmdServiceDIBToClipboard = 43,
        gdbBrowserCmdServiceEMFToClipboard = 44,
        gdbBrowserCmdServiceToFile = 45,
        gdbBrowserCmdServiceTransform = 46,
        gdbBrowserCmdServiceUndo = 47,
        gdbBrowserCmdServicePointProperties = 48,
        gdbBrowserCmdServiceTextProperties = 49,
        gdbBrowserCmdServiceSettings = 50,
        gdbBrowserCmdServiceTabletSettings = 51,
        gdbBrowserCmdServiceHelp = 52,
        gdbBrowserCmdServiceInverseImages = 53
    }
    /// <summary>
    /// Elements run 1 to 9 with no zero member.
    /// </summary>
    public enum GdbBrowserElements {
        gdbBrowserElementCaption = 1,
        gdbBrowserElementMenu = 2,
        gdbBrowserElementPopupMenu = 3,
        gdbBrowserElementToolBox = 4,
        gdbBrowserElementInfoBar = 5,
        gdbBrowserElementStatusBar = 6,
        gdbBrowserElementHScrollBar = 7,
        gdbBrowserElementVScrollBar = 8,
        gdbBrowserElementBorder = 9
    }
    /// <summary>
    /// Grouped by prefix: Window 1–7, Featureset 8–15, Feature 16–18 and Service 19. A range test
    /// such as 8 &lt;= mode &lt;= 15 picks out every Featureset mode.
    /// </summary>
    public enum GdbBrowserModes {
        gdbBrowserModeWindowZoomIn = 1,
        gdbBrowserModeWindowZoomOut = 2,
        gdbBrowserModeWindowZoomInNew = 3,
        gdbBrowserModeWindowZoomOutNew = 4,
        gdbBrowserModeWindowRotateCounterClockwise = 5,
        gdbBrowserModeWindowRotateClockwise = 6,
        gdbBrowserModeWindowMove = 7,
        gdbBrowserModeFeaturesetPoint = 8,
        gdbBrowserModeFeaturesetFeature = 9,
        gdbBrowserModeFeaturesetRectangle = 10,
        gdbBrowserModeFeaturesetCircle = 11,
        gdbBrowserModeFeaturesetPolyline = 12,
        gdbBrowserModeFeaturesetPolygon = 13,
        gdbBrowserModeFeaturesetPolylineBuffer = 14,
        gdbBrowserModeFeaturesetFeatureBuffer = 15,
        gdbBrowserModeFeatureEdit = 16,
        gdbBrowserModeFeatureAdd = 17,
        gdbBrowserModeFeatureAddInternalBoundary = 18,
        gdbBrowserModeServiceRuler = 19
    }
    /// <summary>
    /// Grouped by prefix: Theme 1–3, Feature 4–6 and Service 7–8.
    /// </summary>
    public enum GdbBrowserStates {
        gdbBrowserStateThemeScaleZones = 1,
        gdbBrowserStateThemeGrid = 2,
        gdbBrowserStateThemeFilter = 3,
        gdbBrowserStateFeatureEditorControl = 4,
        gdbBrowserStateFeatureEditVertexes = 5,
        gdbBrowserStateFeatureRotate = 6,
        gdbBrowserStateServiceTablet = 7,
        gdbBrowserStateServiceLegend = 8
    }
    public enum GdbCacheModes {
        gdbCacheSpeed = 1,
        gdbCacheSafe = 2
    }
    /// <summary>
    /// gdbCalcNone is 0, so a default-initialized value selects no operation. The counting variants
    /// occupy 1–5 and the numeric aggregates Sum, Avg, Max and Min occupy 6–9.
    /// </summary>
    public enum GdbCalcOps {
        gdbCalcNone = 0,
        gdbCalcCount = 1,
        gdbCalcEmptyCount = 2,
        gdbCalcNotEmptyCount = 3,
        gdbCalcTrueCount = 4,
        gdbCalcFalseCount = 5,
        gdbCalcSum = 6,
        gdbCalcAvg = 7,
        gdbCalcMax = 8,
        gdbCalcMin = 9
    }
    /// <summary>
    /// Codes run contiguously 1–15, with gdbChgBegin and gdbChgEnd as the first two. A value of 0
    /// matches no member.
    /// </summary>
    public enum GdbChangeTypes {
        gdbChgBegin = 1,
        gdbChgEnd = 2,
        gdbChgClean = 3,
        gdbChgBulkChg = 4,
        gdbChgAdd = 5,
        gdbChgRemove = 6,
        gdbChgUpdate = 7,
        gdbChgRecLink = 8,
        gdbChgThemeLink = 9,
        gdbChgMultiRemove = 10,
        gdbChgType = 11,
        gdbChgStyle = 12,
        gdbChgRename = 13,
        gdbChgParam = 14,
        gdbChgOrder = 15
    }
    /// <summary>
    /// The index and table checks come in pairs for Info (1–2), Map (3–4), Master (5–6) and Lib
    /// (9–10), with Layers at 7 and Links at 8. The four free-space checks 11–14 then repeat the
    /// Info, Map, Master, Lib order.
    /// </summary>
    public enum GdbCheckOption {
        gdbCheckInfoIndexes = 1,
        gdbCheckInfoTables = 2,
        gdbCheckMapIndexes = 3,
        gdbCheckMapTables = 4,
        gdbCheckMasterIndexes = 5,
        gdbCheckMasterTables = 6,
        gdbCheckLayers = 7,
        gdbCheckLinks = 8,
        gdbCheckLibIndexes = 9,
        gdbCheckLibTables = 10,
        gdbCheckInfoFreeSpace = 11,
        gdbCheckMapFreeSpace = 12,
        gdbCheckMasterFreeSpace = 13,
        gdbCheckLibFreeSpace = 14
    }
    /// <summary>
    /// This pair is the only one using 0 and 1, so a zero-initialized value is gdbCompactKeepISN.
    /// </summary>
    public enum GdbCompactModes {
        gdbCompactKeepISN = 0,
        gdbCompactNoKeepISN = 1
    }
    /// <summary>
    /// gdbCmpNone is 0, which gives a default-initialized value a defined meaning. The other 24
    /// kinds run contiguously from 1 to 24.
    /// </summary>
    public enum GdbComponentTypes {
        gdbCmpNone = 0,
        gdbCmpMap = 1,
        gdbCmpLayer = 2,
        gdbCmpFeatureType = 3,
        gdbCmpFeature = 4,
        gdbCmpTable = 5,
        gdbCmpRecord = 6,
        gdbCmpTheme = 7,
        gdbCmpQuery = 8,
        gdbCmpFont = 9,
        gdbCmpMapSymbol = 10,
        gdbCmpLineStyle = 11,
        gdbCmpHatchStyle = 12,
        gdbCmpFillStyle = 13,
        gdbCmpOLEObject = 14,
        gdbCmpUser = 15,
        gdbCmpLayout = 16,
        gdbCmpExtDB = 17,
        gdbCmpExtTable = 18,
        gdbCmpExtQuery = 19,
        gdbCmpExtLayer = 20,
        gdbCmpExtType = 21,
        gdbCmpExtLink = 22,
        gdbCmpLink = 23,
        gdbCmpField = 24
    }
    /// <summary>
    /// Two members, 1 and 2, with no zero member.
    /// </summary>
    public enum GdbCoordSystems {
        gdbCoordLocal = 1,
        gdbCoordGeographic = 2
    }
    /// <summary>
    /// The type AutoMatchFields returns. Values are ordered none 0, partial 1 and full 2, so a
    /// comparison such as result &gt;= gdbAutoMatchPartial accepts both partial and full.
    /// </summary>
    public enum GdbCopyAutoFieldMatchResults {
        gdbAutoMatchNone = 0,
        gdbAutoMatchPartial = 1,
        gdbAutoMatchFull = 2
    }
    /// <summary>
    /// Twenty modes numbered 1 to 20; even gdbCopyModeUndefined is 1, so 0 matches no member.
    /// </summary>
    public enum GdbCopyModes {
        gdbCopyModeUndefined = 1,
        gdbCopyModeCopy = 2,
        gdbCopyModeMerge = 3,
        gdbCopyModeCopyNewName = 4,
        gdbCopyModeNoCopy = 5,
        gdbCopyModeMergeSource = 6,
        gdbCopyModeMergeDest = 7,
        gdbCopyModeSame = 8,
        gdbCopyModeDest = 9,
        gdbCopyModeInstead = 10,
        gdbCopyModeShared = 11,
        gdbCopyModeWorkLayer = 12,
        gdbCopyModeCopyTo = 13,
        gdbCopyModeMergeWith = 14,
        gdbCopyModeUpdate = 15,
        gdbCopyModeUniq = 16,
        gdbCopyModeMulti = 17,
        gdbCopyModeDirect = 18,
        gdbCopyModeIndirect = 19,
        gdbCopyModeUserKey = 20
    }
    public enum GdbCopyPrecisions {
        gdbCopyPrecisionCoarse = 1,
        gdbCopyPrecisionIntersect = 2,
        gdbCopyPrecisionContain = 3
    }
    /// <summary>
    /// gdbReportNone is -1 and gdbReportFull is 0. A zero-initialized value of this type therefore
    /// selects gdbReportFull, not gdbReportNone.
    /// </summary>
    public enum GdbCopyReportSizes {
        gdbReportNone = -1,
        gdbReportFull = 0
    }
    /// <summary>
    /// Same shape as GdbCopyReportSizes: -1 is gdbCommitNone and 0 is gdbCommitAll, so a
    /// zero-initialized value selects gdbCommitAll.
    /// </summary>
    public enum GdbCopyTransactionModes {
        gdbCommitNone = -1,
        gdbCommitAll = 0
    }
    /// <summary>
    /// Seven codes numbered 1 to 7 with no zero member.
    /// </summary>
    public enum GdbDebugInfo {
        gdbDbgAllResources = 1,
        gdbDbgExportedObjectsCountOfMember = 2,
        gdbDbgExportedObjectsCountOfKind = 3,
        gdbDbgInspect = 4,
        gdbDbgRefCount = 5,
        gdbDbgSetAutoRetryODBCSuccessWithInfo = 6,
        gdbDbgProcessMemoryCounter = 7
    }
    /// <summary>
    /// Numbered in alphabetical order of the names (Down 1, Left 2, Right 3, Up 4), not by
    /// rotation. Adding 1 to Left gives Right, not a neighbouring direction.
    /// </summary>
    public enum GdbDirections {
        gdbDirectionDown = 1,
        gdbDirectionLeft = 2,
        gdbDirectionRight = 3,
        gdbDirectionUp = 4
    }
    public enum GdbDistances {
        gdbDistanceMin = 1,
        gdbDistanceMax = 2
    }
    /// <summary>
    /// Engine error codes span 4000 (GDB_E_INTERNAL) to 4117. Code that maps errors back to names
    /// by range must also handle the member declared outside that span.
    /// </summary>
    public enum GdbEngineErrors {
        GDB_E_INTERNAL = 4000,
        GDB_E_REGISTRY = 4001,
        GDB_E_INVALID_ARGUMENT_VALUE = 4002,
        GDB_E_NO_ACCESS_BY_NUMBER = 4003,
        GDB_E_NO_ACCESS_BY_NAME = 4004,
        GDB_E_CLOSED_GDB = 4005,
        GDB_E_READONLY_COLLECTION = 4006,
        GDB_E_OBJECT_ALREADY_IN_COLLECTION = 4007,
        GDB_E_DUPLICATE_NAME = 4008,
        GDB_E_UNSUPPORTED_FIELD_TYPE = 4009,
        GDB_E_CANT_SET_PROPERTY_WHEN_COLLECTED = 4010,
        GDB_E_INAPPROPRIATE_OBJECT_OWNER = 4011,
        GDB_E_OBJECT_NOT_IN_COLLECTION = 4012,
        GDB_E_NOT_PRIMARY_FIELD = 4013,
        GDB_E_HAS_CALC_FIELD = 4014,
        GDB_E_NAME_ABSENT = 4015,
        GDB_E_ACCESS_VIOLATION = 4016,
        GDB_E_CANT_DELETE_ROOT_TABLE = 4017,
        GDB_E_CANT_DELETE_PRIMARY_FIELD = 4018,
        GDB_E_INCOMPATIBLE_FIELD_TYPE_RELATION = 4019,
        GDB_E_RELATION_OPERAND_MISMATCH = 4020,
        GDB_E_ILLEGAL_LOGICAL_OPERATOR = 4021,
        GDB_E_NO_ORDER_FIELD = 4022,
        GDB_E_INAPPROPRIATE_FILTER_RESULT = 4023,
        GDB_E_INAPPROPRIATE_SPATIAL_CATEGORY = 4024,
        GDB_E_INAPPROPRIATE_GEOPROPERTY = 4025,
        GDB_E_UNCATALOGIZED_OBJECT = 4026,
        GDB_E_ABSENT_CURRENT_OBJECT = 4027,
        GDB_E_POSITION = 4028,
        GDB_E_EMPTY_GEOMETRY = 4029,
        GDB_E_INVALID_BOUNDARY_NUMBER = 4030,
        GDB_E_INVALID_POINT_NUMBER = 4031,
        GDB_E_ABSENT_FEATURE_TYPE = 4032,
        GDB_E_FEATURE_ALREADY_IN_GDB = 4033,
        GDB_E_TABLE_NOT_LINKED = 4034,
        GDB_E_PACKED_BMPS_NOT_SUPPORTED = 4035,
        GDB_E_INAPPROPRIATE_IMAGE_EXTENT = 4036,
        GDB_E_ABSENT_RASTER_IMAGE = 4037,
        GDB_E_INVALID_CONTROL_POINTS = 4038,
        GDB_E_DIB_TRANSLATION = 4039,
        GDB_E_CURRENT_RECORD_NOT_ADDED = 4040,
        GDB_E_FREE_FEATURE = 4041,
        GDB_E_ABSENT_FEATURE = 4042,
        GDB_E_INVALID_ZONE_WIDTH = 4043,
        GDB_E_ABSENT_TABLE = 4044,
        GDB_E_ABSENT_QUERY = 4045,
        GDB_E_UNSUPPORTED_SAFEARRAY_STRUCTURE = 4046,
        GDB_E_CLOSED_SHAREDLIB = 4047,
        GDB_E_ALREADY_OPENED_SHAREDLIB = 4048,
        GDB_E_HAS_OPENED_GEODATABASES = 4049,
        GDB_E_BROWSER_LOCKED = 4050,
        GDB_E_TOOLBOX_ABSENT = 4051,
        GDB_E_ABSENT_APPLICATION = 4052,
        GDB_E_INCOMPATIBLE_APPLICATION_TYPE = 4053,
        GDB_E_EMPTY_FEATURESET = 4054,
        GDB_E_INVALID_BOOKMARK = 4055,
        GDB_E_INAPPROPRIATE_FILL_TYPE = 4056,
        GDB_E_EMPTY_FILTER_CONDITIONS = 4057,
        GDB_E_OS = 4058,
        GDB_E_UNSUPPORTED_BMP_FORMAT = 4059,
        GDB_E_ILLEGAL_RELATION = 4060,
        GDB_E_NOT_THE_SAME_GDB = 4061,
        GDB_E_INVALID_COMMAND_ARRAY = 4062,
        GDB_E_COPIER_NOT_SET_UP = 4063,
        GDB_E_INAPPROPRIATE_ELEMENT_TYPE = 4064,
        GDB_E_SEW_BAD_CUTOR = 4065,
        GDB_E_SEW_BAD_PRECISION = 4066,
        GDB_E_SEW_CORRECTNESS_LOSS = 4067,
        GDB_E_ABSENT_RECORDSET = 4068,
        GDB_E_INCORRECT_FEATURE = 4069,
        GDB_E_INAPPROPRIATE_CHART_TYPE = 4070,
        GDB_E_INAPPROPRIATE_CHART_AXIS_TYPE = 4071,
        GDB_E_INAPPROPRIATE_LABEL_TYPE = 4072,
        GDB_E_QUERY_NOT_FOUND = 4073,
        GDB_E_FIELD_NOT_FOUND = 4074,
        GDB_E_RECORD_NOT_FOUND = 4075,
        GDB_E_RANGE_OUT_OF_TABLE = 4076,
        GDB_E_WORKS_ONLY_WITH_SINGLE_CELL = 4077,
        GDB_E_EXTDB_NOT_CONNECTED = 4078,
        GDB_E_NOT_IN_TRANSACTION = 4079,
        GDB_E_TABLE_HAS_NO_FIELDS = 4080,
        GDB_E_INAPPROPRIATE_LINK_CATEGORY = 4081,
        GDB_E_NONACTUAL_LINK = 4082,
        GDB_E_CANT_REMOVE_OBJECT = 4083,
        GDB_E_INVALID_LINK_OPERATION = 4084,
        GDB_E_EMPTY_FILTER_GROUPS = 4085,
        GDB_E_EXTDB_CLOSED = 4086,
        GDB_E_NOT_IN_RW_TRANSACTION = 4087,
        GDB_E_ABSENT_FIELD = 4088,
        GDB_E_INAPPROPRIATE_GDB_ACCESS_MODE = 4089,
        GDB_E_INAPPROPRIATE_SHAREDLIB_ACCESS_MODE = 4090,
        GDB_E_INVALID_OPERAND_FORMAT = 4091,
        GDB_E_INDIRECT_FIELD_ALREADY_USED = 4092,
        GDB_E_INCOMPATIBLE_FIELD_TYPE = 4093,
        GDB_E_UNSEARCHABLE_FIELD = 4094,
        GDB_E_REFERENCE_OUT_OF_ARRAY = 4095,
        GDB_E_EMPTY_INDIRECT_FIELDS_PAIRS = 4096,
        GDB_E_ABSENT_SQL_STATEMENT = 4097,
        GDB_E_IMPORT_EXPORT = 4098,
        GDB_E_INAPPROPRIATE_FILE_FORMAT = 4099,
        GDB_E_INAPPROPRIATE_BLOB_EXTRACTION_MODE = 4100,
        GDB_E_ABSENT_LAYER = 4101,
        GDB_E_CANT_APPEND = 4102,
        GDB_E_GEOCODER = 4103,
        GDB_E_JOINING_WITH_SAME_TABLE_ALREADY_EXIST = 4104,
        GDB_E_DXF_LAYER_ABSENT = 4105,
        GDB_E_INAPPROPRIATE_GEOCODING_METHOD = 4106,
        GDB_E_INVALID_OBJECT_NAME = 4107,
        GDB_E_DIB_TRANSLATION_EXTENT = 4108,
        GDB_E_FILE_DOES_NOT_EXIST = 4108,
        GDB_E_INAPPROPRIATE_BITMAP_FORMAT = 4109,
        GDB_E_UNSUPPORTED_FILE_FORMAT = 4110,
        GDB_E_INAPPROPRIATE_BITMAP = 4111,
        GDB_E_BITMAP_IS_ABSENT = 4112,
        GDB_E_CANNOT_SAVE_BITMAP = 4113,
        GDB_E_INAPPROPRIATE_SAVE_FORMAT = 4114,
        GDB_E_INVALID_ARGUMENT = 4115,
        GDB_E_CONVERSION_ERROR = 4116,
        GDB_E_INAPPROPRIATE_CONVERSION = 4117,
        /// <summary>
        /// At 6002 this member lies outside the 4000–4117 block, so a range test of 4000–4117 does
        /// not recognize it.
        /// </summary>
        GDB_E_ODBCDB_NOT_LINKED = 6002
    }
    /// <summary>
    /// Zero is gdbExtDBBindColumnWise, so a zero-initialized value selects column-wise binding.
    /// </summary>
    public enum GdbExtDBBindModes {
        gdbExtDBBindColumnWise = 0,
        gdbExtDBBindRowWise = 1
    }
    /// <summary>
    /// Zero is gdbExtDBCollationNotSupported, so a default-initialized value reads as no collation
    /// support rather than ascending.
    /// </summary>
    public enum GdbExtDBCollations {
        gdbExtDBCollationNotSupported = 0,
        gdbExtDBCollationAscending = 1,
        gdbExtDBCollationDescending = 2
    }

    /// <summary>
    /// Runtime-callable wrapper for the COM user object. Because of ComImport, the Guid is the
    /// coclass CLSID that new GDBUserClass() asks COM to instantiate. ClassInterface value 0 is
    /// ClassInterfaceType.None, so the class exposes only the interfaces it lists. DefaultMember
    /// marks Name as the default member for reflection and late binding.
    /// </summary>
    [ComImport, ClassInterface((short) 0), DefaultMember("Name"), Guid("A5E454B8-1644-11D6-876B-008048DD5B76")]
    public class GDBUserClass : GDBUser, IGDBUser {
        /// <summary>
        /// Returns a GDBUser interface produced on the COM side. With default COM interop
        /// signatures, a failing HRESULT from this or any other stub here surfaces as an exception,
        /// typically COMException, not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual GDBUser Clone();
        /// <summary>
        /// Each Get/Set pair below reads or writes one permission flag. The int Permission code is
        /// passed through unchecked, since no managed code runs before the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public extern virtual bool GetGDBPermission([In] int Permission);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        public extern virtual void SetGDBPermission([In] int Permission, [In] bool Value);
        /// <summary>
        /// The map, table, theme and query variants take their target as an interface pointer.
        /// Passing null sends a null pointer, and how that is handled is up to the COM
        /// implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020008)]
        public extern virtual bool GetMapPermission([In, MarshalAs(UnmanagedType.Interface)] GDBMap Map, [In] int Permission);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020009)]
        public extern virtual void SetMapPermission([In, MarshalAs(UnmanagedType.Interface)] GDBMap Map, [In] int Permission, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000a)]
        public extern virtual bool GetTablePermission([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In] int Permission);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000b)]
        public extern virtual void SetTablePermission([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In] int Permission, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000c)]
        public extern virtual bool GetThemePermission([In, MarshalAs(UnmanagedType.Interface)] GDBTheme Theme, [In] int Permission);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000d)]
        public extern virtual void SetThemePermission([In, MarshalAs(UnmanagedType.Interface)] GDBTheme Theme, [In] int Permission, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000e)]
        public extern virtual bool GetQueryPermission([In, MarshalAs(UnmanagedType.Interface)] GDBQuery Query, [In] int Permission);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000f)]
        public extern virtual void SetQueryPermission([In, MarshalAs(UnmanagedType.Interface)] GDBQuery Query, [In] int Permission, [In] bool Value);
        /// <summary>
        /// Like the GDB pair, this pair takes only the permission code and no target object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020010)]
        public extern virtual bool GetUserPermission([In] int Permission);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020011)]
        public extern virtual void SetUserPermission([In] int Permission, [In] bool Value);
        /// <summary>
        /// Takes no arguments and returns nothing, so success can only be seen by the absence of an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020013)]
        public extern virtual void Update();
    }

    /// <summary>
    /// Runtime-callable wrapper for the user-key link tuning tool, with LinkedTableFields as its
    /// declared default member. ClassInterface value 0 again means only the listed interfaces are
    /// exposed.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("EB428303-4DF6-4369-8077-0817F7CBCA82"), DefaultMember("LinkedTableFields")]
    public class GDBUserKeyLinkTuningToolClass : GDBUserKeyLinkTuningTool, IGDBUserKeyLinkTuningTool {
        /// <summary>
        /// Strict is forwarded unchanged. The result is one of the three
        /// GdbCopyAutoFieldMatchResults values, 0 to 2, so callers can switch on that enum
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        public extern virtual GdbCopyAutoFieldMatchResults AutoMatchFields([In] bool Strict);
        /// <summary>
        /// Both fields cross as interface pointers, in the order given: firstField first, then
        /// secondField.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        public extern virtual void MatchFields([In, MarshalAs(UnmanagedType.Interface)] GDBField firstField, [In, MarshalAs(UnmanagedType.Interface)] GDBField secondField);
        /// <summary>
        /// Returns a flag for the given field. It is paired with MatchedField below, which returns
        /// a field interface for the same argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public extern virtual bool HasMatchedField([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);
        /// <summary>
        /// The result is marshaled as an interface, so it arrives as a managed wrapper around a COM
        /// object, or null if the COM side returns a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual GDBField MatchedField([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);
        /// <summary>
        /// Returns a plain int; no enum in this file assigns meaning to its values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        public extern virtual int FieldWarning([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);
    }

    /// <summary>
    /// Collection wrapper. Implementing IEnumerable means C# foreach can iterate it through the
    /// GetEnumerator stub below.
    /// </summary>
    [ComImport, Guid("A5E454EF-1644-11D6-876B-008048DD5B76"), DefaultMember("Item"), ClassInterface((short) 0)]
    public class GDBUsersClass : GDBUsers, IGDBUsers, IEnumerable {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the standard COM default member, in line with
        /// DefaultMember("Item"). objectID is marshaled as a VARIANT (UnmanagedType.Struct), so its
        /// COM type follows the managed value passed: an int arrives as VT_I4 and a string as
        /// VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public extern virtual GDBUser Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned COM enumerator
        /// (IEnumVARIANT) in a managed IEnumerator. The marshaler is located by its full
        /// assembly-qualified name, so that assembly must resolve at run time or enumeration fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        /// <summary>
        /// Uses the same VARIANT key convention as Item, so a key that works for lookup can be
        /// tested here first to avoid an exception from Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        public extern virtual bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Takes the same VARIANT key as Item and Has and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public extern virtual void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// The @ prefix lets the C# keyword object serve as a parameter name. Unlike the other
        /// members, which take VARIANT keys, the user is passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        public extern virtual void Append([In, MarshalAs(UnmanagedType.Interface)] GDBUser @object);
    }
}
