/*
 * Wraps a COM engine coclass so managed code can call it. Calling new GDBEngineClass() asks COM to
 * create the coclass named by the Guid attribute; FCanCreate marks it as creatable. Every method
 * here is an extern stub with no managed body, so each call goes through runtime COM interop to
 * the native object. Strings cross as BSTRs, object parameters marked Struct cross as VARIANTs,
 * and interface results come back as runtime callable wrappers. ClassInterface None means no class
 * interface is generated, so callers work through IGDBEngine, GDBEngine and the GDBEngineEvents
 * events exposed via GDBEngineEvents_Event.
 */
namespace GDBEngineLib {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces("GDBEngineLib.GDBEngineEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FAppObject | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FPreDeclId)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMember("GeoDatabases")]
    [System.Runtime.InteropServices.Guid("A5E45481-1644-11D6-876B-008048DD5B76")]
    public partial class GDBEngineClass : IGDBEngine, GDBEngine, GDBEngineEvents_Event {
        /// <summary>
        /// No PreserveSig is applied here or on any other member, so a failing HRESULT from the
        /// native object is raised as a managed exception instead of being returned. The DispId is
        /// the dispatch identifier for this member and must stay equal to the one the COM object
        /// expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public virtual extern void Quit();

        /// <summary>
        /// ErrorCode is declared ref, which passes it to the COM call as a pointer, so the caller
        /// must supply a variable, not a literal. In limits marshaling to the caller-to-callee
        /// direction, and the description comes back as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GdbErrorDescription([System.Runtime.InteropServices.In] ref int ErrorCode);

        /// <summary>
        /// Same signature and marshaling as GdbErrorDescription, including the by-reference input
        /// code, but it dispatches to a different member, so the same number need not produce the
        /// same text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string DbmsErrorDescription([System.Runtime.InteropServices.In] ref int ErrorCode);

        /// <summary>
        /// PathName crosses as a BSTR. Pages is Optional and travels as a VARIANT, so C# callers
        /// can leave it out or pass a boxed value. The created database comes back as a
        /// GDBGeoDatabase wrapper around the returned interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBGeoDatabase CreateGDB([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Pages);

        /// <summary>
        /// Scope is typed int here, while SetDefaultPageSize takes GdbRegistryScope, so a
        /// GdbRegistryScope value must be cast to int when read and write are paired.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743817)]
        public virtual extern int GetDefaultPageSize([System.Runtime.InteropServices.In] GdbFileTypes FileType, [System.Runtime.InteropServices.In] int Scope);

        /// <summary>
        /// Writes the value that GetDefaultPageSize reads for the same FileType and scope. The new
        /// size is a plain int, and no range check happens on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        public virtual extern void SetDefaultPageSize([System.Runtime.InteropServices.In] GdbFileTypes FileType, [System.Runtime.InteropServices.In] GdbRegistryScope Scope, [System.Runtime.InteropServices.In] int PageSize);

        /// <summary>
        /// All five arguments are required. Mode is a plain int rather than an enum, so no managed
        /// type limits its value. The strings go over as BSTRs and the opened database comes back
        /// as a GDBGeoDatabase wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743819)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBGeoDatabase OpenGDB([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] int Mode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFilePath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Mode uses the GdbCompactModes enum, and Pages is an optional VARIANT handled the same
        /// way as in CreateGDB, so it may be left out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        public virtual extern void CompactGDB([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] GdbCompactModes Mode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Pages);

        /// <summary>
        /// Takes only the database path, sent as a BSTR, and returns nothing. Success is signalled
        /// only by the absence of an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743821)]
        public virtual extern void UpdateGDB([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);

        /// <summary>
        /// Needs both the database path and a change-file path, each sent as a BSTR. The second
        /// parameter name differs in case style from the ChgFilePath used by OpenGDB, but it plays
        /// the same role as a path string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743822)]
        public virtual extern void ConsolidateGDB([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string chgFilePathString);

        /// <summary>
        /// The bool result uses COM interop's default bool marshaling, which is VARIANT_BOOL, and
        /// is converted to a managed true or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743823)]
        public virtual extern bool HasUsers([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);

        /// <summary>
        /// Needs the database path plus credentials, all sent as BSTRs. The answer comes back as a
        /// bool, with the same marshaling as HasUsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743824)]
        public virtual extern bool IsAdministrator([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Takes only a path and returns a bool, with no scope argument, unlike the GetDefault and
        /// SetDefault pairs below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743825)]
        public virtual extern bool HasDefaultChgFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);

        /// <summary>
        /// Reads the default change-file path for the given scope. SetDefaultChgFilePath writes the
        /// same setting, and its GdbRegistryScope argument should match the one used here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743826)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDefaultChgFilePath([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Path comes first and Scope second. This order is shared by every path setter in this
        /// class, so arguments can't be swapped without a compile error only when their types
        /// differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743827)]
        public virtual extern void SetDefaultChgFilePath([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// The lock-file counterpart of GetDefaultChgFilePath: same scope argument, and a BSTR
        /// result converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743828)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDefaultLckFilePath([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the value that GetDefaultLckFilePath returns for the same scope.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743829)]
        public virtual extern void SetDefaultLckFilePath([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Returns the lock timeout as a raw int. No unit is applied on the managed side, so the
        /// number is passed through exactly as the engine reports it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743830)]
        public virtual extern int GetDefaultLockTimeOut([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Timeout goes in as a raw int and pairs with GetDefaultLockTimeOut for the same scope.
        /// Zero or negative values reach the engine unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743831)]
        public virtual extern void SetDefaultLockTimeOut([System.Runtime.InteropServices.In] int Timeout, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// The info timeout is read separately from the lock timeout, and both return plain ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743832)]
        public virtual extern int GetDefaultInfoTimeOut([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the value that GetDefaultInfoTimeOut reads, and takes the same Timeout-then-Scope
        /// argument order as SetDefaultLockTimeOut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743833)]
        public virtual extern void SetDefaultInfoTimeOut([System.Runtime.InteropServices.In] int Timeout, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Reads the default work-file path for the given scope, returned as a BSTR converted to a
        /// managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743834)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDefaultWrkFilePath([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the path that GetDefaultWrkFilePath returns for the same scope.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743835)]
        public virtual extern void SetDefaultWrkFilePath([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Returns the cache size as an int, with no unit applied by the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743836)]
        public virtual extern int GetDefaultCacheSize([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Size is an int and passes through unchanged, so the largest value it can carry is
        /// int.MaxValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743837)]
        public virtual extern void SetDefaultCacheSize([System.Runtime.InteropServices.In] int Size, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Takes no arguments and returns a new GDBFeatureset wrapper. Nothing ties the returned
        /// object to any opened database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743840)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBFeatureset CreateFeatureset();

        /// <summary>
        /// The spatial category, given as a GdbSpatialCategories value, is passed in and a
        /// GDBFeature wrapper comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743841)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBFeature CreateFeature([System.Runtime.InteropServices.In] GdbSpatialCategories SpatialCategory);

        /// <summary>
        /// ChgFileMode is a plain int, like OpenGDB's Mode. The change-file path is sent as a BSTR,
        /// and the checker comes back as a GDBChecker wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743842)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBChecker CreateGDBChecker([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] int ChgFileMode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFilePathName);

        /// <summary>
        /// Has the same argument list and order as CreateGDBChecker but returns a GDBRepairer, so
        /// the two calls differ only in the member they dispatch to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743843)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBRepairer CreateGDBRepairer([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In] int ChgFileMode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFilePathName);

        /// <summary>
        /// Both databases are passed as COM interface pointers, so they must be GDBGeoDatabase
        /// objects such as those returned by OpenGDB or CreateGDB. Source comes before Destination,
        /// and swapping them reverses the copy direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743844)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBCopier CreateGDBCopier([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBGeoDatabase Source, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBGeoDatabase Destination);

        /// <summary>
        /// The transformation type is a plain int even though its parameter name refers to
        /// GdbTransTypes, so an enum value of that kind must be cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743845)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBCoordinatesTransformer CreateCoordinatesTransformer([System.Runtime.InteropServices.In] int GdbTransTypesType);

        /// <summary>
        /// The four coordinates and Precision are object parameters sent as VARIANTs, so each must
        /// be a value the VARIANT marshaler can convert, such as a boxed double. A null becomes an
        /// empty VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743846)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBFeatureTypeSewer CreateFeatureTypeSewer([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureType FeatureType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StartX, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StartY, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StopX, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StopY, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Precision);

        /// <summary>
        /// Width and Height are plain ints passed unchanged. The theme is passed as a GDBTheme
        /// interface pointer, and MediumType selects a GdbGraphMediumTypes value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743847)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBThemePainter CreateThemePainter([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBTheme Theme, [System.Runtime.InteropServices.In] GdbGraphMediumTypes MediumType, [System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height);

        /// <summary>
        /// The two page sizes are separate ints, with AssPageSize before DatPageSize. Passing them
        /// in the wrong order compiles, because both are int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743848)]
        public virtual extern void CreateSharedLibrary([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] int AssPageSize, [System.Runtime.InteropServices.In] int DatPageSize);

        /// <summary>
        /// Unlike OpenGDB, it takes no path or user name. The library is opened from a mode, a
        /// change-file path and a password, and comes back as a GDBSharedLibrary wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743849)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBSharedLibrary OpenSharedLibrary([System.Runtime.InteropServices.In] int Mode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFilePath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Returns the default open mode as an int, matching the int Mode parameter of
        /// OpenSharedLibrary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743850)]
        public virtual extern int GetDefaultSharedLibraryOpenMode([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the value that GetDefaultSharedLibraryOpenMode returns. The int Mode is not
        /// checked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743851)]
        public virtual extern void SetDefaultSharedLibraryOpenMode([System.Runtime.InteropServices.In] int Mode, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Reads the shared-library path for the given scope. There is no Default prefix in this
        /// name, unlike the other path getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743853)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetSharedLibraryPath([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the path that GetSharedLibraryPath reads for the same scope.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743854)]
        public virtual extern void SetSharedLibraryPath([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Takes the same page-size pair as CreateSharedLibrary, after a GdbCompactModes value. It
        /// has no path argument, so it acts on the library found by the engine itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743855)]
        public virtual extern void CompactSharedLibrary([System.Runtime.InteropServices.In] GdbCompactModes CompactMode, [System.Runtime.InteropServices.In] int AssPageSize, [System.Runtime.InteropServices.In] int DatPageSize);

        /// <summary>
        /// Takes no arguments, unlike UpdateGDB, which needs a path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743856)]
        public virtual extern void UpdateSharedLibrary();

        /// <summary>
        /// Needs only the change-file path, sent as a BSTR, whereas ConsolidateGDB also takes a
        /// database path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743857)]
        public virtual extern void ConsolidateSharedLibrary([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFile);

        /// <summary>
        /// Same argument order as CreateGDBChecker minus the path. The result is typed as
        /// GDBSharedLibraryChecker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743858)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBSharedLibraryChecker CreateSharedLibraryChecker([System.Runtime.InteropServices.In] int ChgFileMode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFile);

        /// <summary>
        /// The return is marshaled as IDispatch and typed object, so callers must cast it or call
        /// it late-bound. The other factories here return typed interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743859)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreateSharedLibraryRepairer([System.Runtime.InteropServices.In] int ChgFileMode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChgFile);

        /// <summary>
        /// Reads the shared-library change-file default, which is kept apart from the database
        /// default returned by GetDefaultChgFilePath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743861)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDefaultSharedLibraryChgFilePath([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the value that GetDefaultSharedLibraryChgFilePath returns for the same scope.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743862)]
        public virtual extern void SetDefaultSharedLibraryChgFilePath([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Reads the shared-library lock-file path for the given scope, as a BSTR converted to a
        /// managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743863)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDefaultSharedLibraryLckFilePath([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the value that GetDefaultSharedLibraryLckFilePath returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743864)]
        public virtual extern void SetDefaultSharedLibraryLckFilePath([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Returns a raw int timeout for shared-library locks, read separately from
        /// GetDefaultLockTimeOut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743865)]
        public virtual extern int GetDefaultSharedLibraryLockTimeOut([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Takes Timeout before Scope, the same order as the database timeout setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743866)]
        public virtual extern void SetDefaultSharedLibraryLockTimeOut([System.Runtime.InteropServices.In] int Timeout, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Reads the shared-library info timeout as a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743867)]
        public virtual extern int GetDefaultSharedLibraryInfoTimeOut([System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Writes the value that GetDefaultSharedLibraryInfoTimeOut reads for the same scope.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743868)]
        public virtual extern void SetDefaultSharedLibraryInfoTimeOut([System.Runtime.InteropServices.In] int Timeout, [System.Runtime.InteropServices.In] GdbRegistryScope Scope);

        /// <summary>
        /// Takes no arguments. Its DispId is separate from Quit's, so the two calls go to different
        /// members of the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743869)]
        public virtual extern void Close();

        /// <summary>
        /// The theme goes in as a GDBTheme interface pointer, the same kind of argument that
        /// CreateThemePainter accepts, and a GDBThemeBrowser wrapper comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743870)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBThemeBrowser CreateThemeBrowser([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBTheme Theme);

        /// <summary>
        /// Takes no arguments and returns a new GDBExternalDatabase wrapper, in the same way that
        /// CreateFeatureset returns its object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743879)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBExternalDatabase CreateExternalDatabase();

        /// <summary>
        /// The window handle is passed as a 32-bit int, so an IntPtr handle must be converted
        /// before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743880)]
        public virtual extern void ManageODBCDataSources([System.Runtime.InteropServices.In] int hWnd);

        /// <summary>
        /// Both Param and the result are VARIANTs, so the result is a boxed value whose runtime
        /// type depends on InfoType and must be checked or cast by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743881)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetDebugInfo([System.Runtime.InteropServices.In] GdbDebugInfo InfoType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);

        /// <summary>
        /// Returns a VARIANT as object, so the caller must inspect its runtime type before using
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743883)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetEngineVersionInformation();

        /// <summary>
        /// Pairs a GDBTable with a GdbIeTableFormats value and a file path. The importer below
        /// takes the same three arguments in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743884)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBTableExporter CreateTableExporter([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBTable Table, [System.Runtime.InteropServices.In] GdbIeTableFormats FileFormat, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);

        /// <summary>
        /// Same argument list as CreateTableExporter, but the result is a GDBTableImporter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743885)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBTableImporter CreateTableImporter([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBTable Table, [System.Runtime.InteropServices.In] GdbIeTableFormats FileFormat, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);

        /// <summary>
        /// The map counterpart of CreateTableExporter: it takes a GDBMap and a GdbIeMapFormats
        /// value instead of a table and a table format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743886)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBMapExporter CreateMapExporter([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBMap Map, [System.Runtime.InteropServices.In] GdbIeMapFormats FileFormat, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);

        /// <summary>
        /// Same arguments as CreateMapExporter, returning a GDBMapImporter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743887)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBMapImporter CreateMapImporter([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBMap Map, [System.Runtime.InteropServices.In] GdbIeMapFormats FileFormat, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);

        /// <summary>
        /// Takes the same medium and size arguments as CreateThemePainter, but no theme.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743888)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBStylePainter CreateStylePainter([System.Runtime.InteropServices.In] GdbGraphMediumTypes MediumType, [System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height);

        /// <summary>
        /// Needs both a GDBTable and a GDBFeatureType, passed as interface pointers, plus a
        /// GdbGeocodingMethods value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743889)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBGeocoder CreateGeocoder([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBTable Table, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureType FeatureType, [System.Runtime.InteropServices.In] GdbGeocodingMethods Method);

        /// <summary>
        /// srcLocationVARIANT is sent as a VARIANT, and srcLocationType is the GdbImageStorages
        /// value given with it. The call forwards both without checking them on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743890)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBImageTool CreateGDBImageTool([System.Runtime.InteropServices.In] GdbImageStorages srcLocationType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object srcLocationVARIANT);

        /// <summary>
        /// Copies from a GDBRecordset into a GDBTable using a GdbCopyModes value. Recordset comes
        /// before Table, and both must be COM interface objects of those types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743891)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBRecordsetCopier CreateGDBRecordsetCopier([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBRecordset Recordset, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBTable Table, [System.Runtime.InteropServices.In] GdbCopyModes CopyMode);
    }
}
