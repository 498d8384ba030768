/*
 * Declares the managed view of a COM engine object. The engine opens, creates, compacts, checks
 * and copies geodatabase and shared-library files, reads and writes default settings per registry
 * scope, and hands out helper objects such as painters, importers, exporters, copiers and
 * geocoders. No member has a managed body; the runtime forwards each call to the unmanaged
 * implementation. Strings cross as BSTRs, object parameters as VARIANTs, and returned interfaces
 * come back as COM objects wrapped in runtime callable wrappers. ComImport with no InterfaceType
 * attribute is treated as dual, so early-bound calls go by vtable slot and the method order here
 * must match the unmanaged interface.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib { 

    [ComImport]
    [Guid("a5e45482-1644-11d6-876b-008048dd5b76")]
    [TypeLibType(4160)]
    [DefaultMember("GeoDatabases")]
    public partial interface IGDBEngine {

        /// <summary>
        /// None of these methods use PreserveSig, so a failing HRESULT from the engine reaches
        /// managed code as an exception, typically a COMException carrying that HRESULT. Callers
        /// never inspect a status code, and this holds for every member declared here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        void Quit();

        /// <summary>
        /// The code is passed by reference, so callers must supply a variable rather than a
        /// literal. The marshaler copies the returned BSTR into a managed string and frees the
        /// unmanaged copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GdbErrorDescription([In] ref int ErrorCode);

        /// <summary>
        /// Uses the same by-reference calling pattern as GdbErrorDescription, so a caller handling
        /// both kinds of error code can hold each code in a local variable and pass it to the
        /// matching method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DbmsErrorDescription([In] ref int ErrorCode);

        /// <summary>
        /// Pages is optional. When C# callers omit it, the compiler supplies Type.Missing, which
        /// crosses as a VARIANT flagged as a missing argument rather than as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBGeoDatabase CreateGDB([In, MarshalAs(UnmanagedType.BStr)] string PathName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Pages);

        /// <summary>
        /// Scope is a plain int here, while SetDefaultPageSize takes GdbRegistryScope. Reading back
        /// a value therefore needs the enum cast, as in GetDefaultPageSize(type, (int)scope).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        int GetDefaultPageSize([In] GdbFileTypes FileType, [In] int Scope);

        /// <summary>
        /// Unlike the other setters in this interface, the value comes last here, after the file
        /// type and the scope.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        void SetDefaultPageSize([In] GdbFileTypes FileType, [In] GdbRegistryScope Scope, [In] int PageSize);

        /// <summary>
        /// Mode is an untyped int and all five arguments are positional and required. A null string
        /// crosses as a null BSTR, so unused credentials or change-file paths can be passed as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBGeoDatabase OpenGDB([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string ChgFilePath, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Pages follows the same optional-VARIANT rule as CreateGDB. Mode uses the GdbCompactModes
        /// enum, unlike the int Mode of OpenGDB.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
        void CompactGDB([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In] GdbCompactModes Mode, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Pages);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
        void UpdateGDB([In, MarshalAs(UnmanagedType.BStr)] string PathName);

        /// <summary>
        /// Takes the database path first and the change-file path second. Both are BSTR strings, so
        /// swapping them still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
        void ConsolidateGDB([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In, MarshalAs(UnmanagedType.BStr)] string chgFilePathString);

        /// <summary>
        /// Boolean results in COM interop default to VARIANT_BOOL, and the marshaler maps any
        /// nonzero value to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)]
        bool HasUsers([In, MarshalAs(UnmanagedType.BStr)] string PathName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
        bool IsAdministrator([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)]
        bool HasDefaultChgFile([In, MarshalAs(UnmanagedType.BStr)] string PathName);

        /// <summary>
        /// From here through SetDefaultCacheSize the setters take the value first and the scope
        /// second. A literal 0 converts implicitly to GdbRegistryScope, so in the int-valued
        /// setters a swapped call with a zero can still compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultChgFilePath([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
        void SetDefaultChgFilePath([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultLckFilePath([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
        void SetDefaultLckFilePath([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] GdbRegistryScope Scope);

        /// <summary>
        /// The timeout is returned as a raw int. No unit is declared in this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
        int GetDefaultLockTimeOut([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)]
        void SetDefaultLockTimeOut([In] int Timeout, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
        int GetDefaultInfoTimeOut([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833)]
        void SetDefaultInfoTimeOut([In] int Timeout, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultWrkFilePath([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743835)]
        void SetDefaultWrkFilePath([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
        int GetDefaultCacheSize([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)]
        void SetDefaultCacheSize([In] int Size, [In] GdbRegistryScope Scope);

        /// <summary>
        /// Takes no arguments, so the returned featureset is not tied to any geodatabase passed in
        /// this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset CreateFeatureset();

        /// <summary>
        /// The spatial category is fixed when the feature is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeature CreateFeature([In] GdbSpatialCategories SpatialCategory);

        /// <summary>
        /// The argument shape matches OpenGDB's path and change-file path, with ChgFileMode as an
        /// untyped int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBChecker CreateGDBChecker([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In] int ChgFileMode, [In, MarshalAs(UnmanagedType.BStr)] string ChgFilePathName);

        /// <summary>
        /// Has the same three arguments as CreateGDBChecker, so one set of path and mode values can
        /// feed both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBRepairer CreateGDBRepairer([In, MarshalAs(UnmanagedType.BStr)] string PathName, [In] int ChgFileMode, [In, MarshalAs(UnmanagedType.BStr)] string ChgFilePathName);

        /// <summary>
        /// Source and Destination share a type, so the compiler cannot catch them being swapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBCopier CreateGDBCopier([In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase Source, [In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase Destination);

        /// <summary>
        /// The transformation type arrives as a plain int despite its enum-like name. Callers cast
        /// whatever value they hold to int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBCoordinatesTransformer CreateCoordinatesTransformer([In] int GdbTransTypesType);

        /// <summary>
        /// All five coordinate and precision arguments are required VARIANTs. A null reference
        /// crosses as an empty VARIANT rather than being rejected by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureTypeSewer CreateFeatureTypeSewer([In, MarshalAs(UnmanagedType.Interface)] GDBFeatureType FeatureType, [In, MarshalAs(UnmanagedType.Struct)] object StartX, [In, MarshalAs(UnmanagedType.Struct)] object StartY, [In, MarshalAs(UnmanagedType.Struct)] object StopX, [In, MarshalAs(UnmanagedType.Struct)] object StopY, [In, MarshalAs(UnmanagedType.Struct)] object Precision);

        /// <summary>
        /// Width and Height are plain ints. The medium type selects the output kind through
        /// GdbGraphMediumTypes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBThemePainter CreateThemePainter([In, MarshalAs(UnmanagedType.Interface)] GDBTheme Theme, [In] GdbGraphMediumTypes MediumType, [In] int Width, [In] int Height);

        /// <summary>
        /// Takes two separate page sizes as ints, in the same order later used by
        /// CompactSharedLibrary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
        void CreateSharedLibrary([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] int AssPageSize, [In] int DatPageSize);

        /// <summary>
        /// Unlike OpenGDB, no path or user name is passed here. Mode is again an untyped int,
        /// matching the int stored by SetDefaultSharedLibraryOpenMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBSharedLibrary OpenSharedLibrary([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string ChgFilePath, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
        int GetDefaultSharedLibraryOpenMode([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)]
        void SetDefaultSharedLibraryOpenMode([In] int Mode, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSharedLibraryPath([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)]
        void SetSharedLibraryPath([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] GdbRegistryScope Scope);

        /// <summary>
        /// Passes the two page sizes in the same order as CreateSharedLibrary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)]
        void CompactSharedLibrary([In] GdbCompactModes CompactMode, [In] int AssPageSize, [In] int DatPageSize);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)]
        void UpdateSharedLibrary();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)]
        void ConsolidateSharedLibrary([In, MarshalAs(UnmanagedType.BStr)] string ChgFile);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBSharedLibraryChecker CreateSharedLibraryChecker([In] int ChgFileMode, [In, MarshalAs(UnmanagedType.BStr)] string ChgFile);

        /// <summary>
        /// Returns a bare IDispatch object rather than a typed interface. Callers reach its members
        /// through dynamic or reflection-based late binding, which go through the DispIds of that
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateSharedLibraryRepairer([In] int ChgFileMode, [In, MarshalAs(UnmanagedType.BStr)] string ChgFile);

        /// <summary>
        /// The shared-library path settings below mirror the geodatabase ones above: value first,
        /// scope second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743861)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultSharedLibraryChgFilePath([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)]
        void SetDefaultSharedLibraryChgFilePath([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743863)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultSharedLibraryLckFilePath([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)]
        void SetDefaultSharedLibraryLckFilePath([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] GdbRegistryScope Scope);

        /// <summary>
        /// As with GetDefaultLockTimeOut, the result is an int in whatever unit the engine uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)]
        int GetDefaultSharedLibraryLockTimeOut([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)]
        void SetDefaultSharedLibraryLockTimeOut([In] int Timeout, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)]
        int GetDefaultSharedLibraryInfoTimeOut([In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743868)]
        void SetDefaultSharedLibraryInfoTimeOut([In] int Timeout, [In] GdbRegistryScope Scope);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743869)]
        void Close();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743870)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBThemeBrowser CreateThemeBrowser([In, MarshalAs(UnmanagedType.Interface)] GDBTheme Theme);

        /// <summary>
        /// Takes no arguments. Any connection details are supplied afterwards on the returned
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743879)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBExternalDatabase CreateExternalDatabase();

        /// <summary>
        /// The window handle crosses as a 32-bit int, so an IntPtr handle must be narrowed with
        /// ToInt32 before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)]
        void ManageODBCDataSources([In] int hWnd);

        /// <summary>
        /// Both the parameter and the result are VARIANTs, so the managed result's runtime type
        /// depends on what the engine returns. Callers should test it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743881)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDebugInfo([In] GdbDebugInfo InfoType, [In, MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// Returns a VARIANT, exposed as object. Its contents are not typed by this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743883)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetEngineVersionInformation();

        /// <summary>
        /// Exporter and importer creation share one argument list (table, format, path), so the
        /// direction is chosen only by which method is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743884)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBTableExporter CreateTableExporter([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In] GdbIeTableFormats FileFormat, [In, MarshalAs(UnmanagedType.BStr)] string FilePath);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743885)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBTableImporter CreateTableImporter([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In] GdbIeTableFormats FileFormat, [In, MarshalAs(UnmanagedType.BStr)] string FilePath);

        /// <summary>
        /// Mirrors the table exporter pairing, with a map and GdbIeMapFormats in place of a table
        /// and table formats.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743886)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBMapExporter CreateMapExporter([In, MarshalAs(UnmanagedType.Interface)] GDBMap Map, [In] GdbIeMapFormats FileFormat, [In, MarshalAs(UnmanagedType.BStr)] string FilePath);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743887)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBMapImporter CreateMapImporter([In, MarshalAs(UnmanagedType.Interface)] GDBMap Map, [In] GdbIeMapFormats FileFormat, [In, MarshalAs(UnmanagedType.BStr)] string FilePath);

        /// <summary>
        /// Takes the same medium, width and height arguments as CreateThemePainter, without a
        /// theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743888)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBStylePainter CreateStylePainter([In] GdbGraphMediumTypes MediumType, [In] int Width, [In] int Height);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743889)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBGeocoder CreateGeocoder([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In, MarshalAs(UnmanagedType.Interface)] GDBFeatureType FeatureType, [In] GdbGeocodingMethods Method);

        /// <summary>
        /// The location arrives as an untyped VARIANT alongside the storage kind. The marshaler
        /// does not check that the two agree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743890)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBImageTool CreateGDBImageTool([In] GdbImageStorages srcLocationType, [In, MarshalAs(UnmanagedType.Struct)] object srcLocationVARIANT);

        /// <summary>
        /// The copy mode is passed as the GdbCopyModes enum, while the source recordset and target
        /// table are interface pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743891)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBRecordsetCopier CreateGDBRecordsetCopier([In, MarshalAs(UnmanagedType.Interface)] GDBRecordset Recordset, [In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In] GdbCopyModes CopyMode);
    }
}
