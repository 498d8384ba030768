/*
 * Declares managed views of a COM library's dual interfaces, enums and one event delegate, so .NET
 * code can call the native objects. Each interface is marked ComImport with a fixed Guid, so the
 * runtime forwards every call to the native object through COM. The MethodImpl
 * InternalCall/Runtime markers mean the runtime supplies the member bodies, not C#. TypeIdentifier
 * makes each type equivalent to any other declaration with the same identity in another assembly,
 * so objects can pass between assemblies that each declare these types. Data crosses the boundary
 * as BSTR strings, VARIANTs typed as object, interface pointers and plain integers.
 */
namespace GDBEngineLib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Reflection;
    
    
    /// <summary>
    /// Dual interface: managed calls bind by vtable slot in declaration order, while the DispIds
    /// serve late-bound IDispatch callers. Inserting, removing or reordering members here therefore
    /// changes which native method each managed call reaches.
    /// </summary>
    [ComImport()]
    [Guid("A5E454A5-1644-11D6-876B-008048DD5B76")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IGDBFeature {
        
        /// <summary>
        /// Getter and setter share one DispId because IDispatch tells a property get from a put by
        /// the invoke kind, not by the id. The value travels as a COM interface pointer.
        /// </summary>
        [DispId(1610743813)]
        GDBFeatureType FeatureType {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // [In] marks the assigned value as going to the native side only; nothing is marshaled
            // back to the caller.
            [DispId(1610743813)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Returns the vertex count of one boundary. Together with BoundaryCount it gives the
        /// bounds for walking a feature's points with GetVertex, where BoundaryNumber selects the
        /// boundary and VertexNumber the point within it.
        /// </summary>
        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int VertexCount([In()] int BoundaryNumber);
        
        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetVertex([In()] int BoundaryNumber, [In()] int VertexNumber, [MarshalAs(UnmanagedType.Struct)] out object X, [MarshalAs(UnmanagedType.Struct)] out object Y);
        
        /// <summary>
        /// Mode picks gdbVertexInsert or gdbVertexReplace at the given boundary and vertex
        /// position. X and Y are sent as VARIANTs built from whatever boxed values the caller
        /// passes.
        /// </summary>
        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetVertex([In()] int BoundaryNumber, [In()] int VertexNumber, [In()] [MarshalAs(UnmanagedType.Struct)] object X, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object Y, [In()] GdbVertexSetModes Mode);
        
        /// <summary>
        /// Angle, Height and ZoomThreshold are all VARIANT-typed. Reads return a boxed value whose
        /// type the native object chooses, and writes marshal whatever boxed value is assigned.
        /// </summary>
        [DispId(1610743854)]
        object Angle {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743854)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743854)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1610743856)]
        object Height {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743856)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743856)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1610743858)]
        object ZoomThreshold {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743858)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743858)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Marshaled as a BSTR in both directions, so the text is converted between a managed
        /// string and a native length-prefixed string on each get and set.
        /// </summary>
        [DispId(1610743860)]
        string Text {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743860)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743860)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so assigning to this property does not compile.
        /// </summary>
        [DispId(1610743862)]
        int BoundaryCount {
            [DispId(1610743862)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. As with every member here, a failing HRESULT
        /// from the native side reaches managed code as an exception.
        /// </summary>
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Update();
    }
    
    [ComImport()]
    [Guid("A5E45497-1644-11D6-876B-008048DD5B76")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IGDBFeatureType {
        
        /// <summary>
        /// The result arrives as an interface pointer wrapped by the runtime, and the wrapper holds
        /// a COM reference until it is released or collected.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureType Clone();
        
        /// <summary>
        /// The four Set* members share the same two leading parameters, a GdbFilterResults value
        /// and a scale-zone object, followed by the style value to apply.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLineStyle([In()] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface)] [In()] GDBScaleZone ScaleZone, 
            [MarshalAs(UnmanagedType.Interface)] [In()] GDBLineStyle LineStyle);
        
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFont([In()] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface)] [In()] GDBScaleZone ScaleZone, 
            [MarshalAs(UnmanagedType.Interface)] [In()] GDBFont aGDBFont);
        
        /// <summary>
        /// The colour is passed as a plain int; the native side defines how it is packed.
        /// </summary>
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFontColor([In()] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface)] [In()] GDBScaleZone ScaleZone, 
            [In()] int aColor);
        
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetMapSymbol([In()] GdbFilterResults FilterResult, [MarshalAs(UnmanagedType.Interface)] [In()] GDBScaleZone ScaleZone, 
            [MarshalAs(UnmanagedType.Interface)] [In()] GDBMapSymbol MapSymbol);
        
        /// <summary>
        /// In a COM interface a plain bool marshals by default as VARIANT_BOOL, so true crosses the
        /// boundary as -1 and false as 0.
        /// </summary>
        [DispId(1610743841)]
        bool Selectable {
            [DispId(1610743841)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743841)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// UseWindow is an [Optional] VARIANT, so C# callers may leave it out. In that case
        /// Type.Missing is passed, and it reaches the native side as a missing-parameter VARIANT.
        /// </summary>
        [DispId(1610743847)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset OpenFeatureset([Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object UseWindow);
    }
    
    [ComImport()]
    [Guid("A5E454AD-1644-11D6-876B-008048DD5B76")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IGDBFont {
        
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Update();
        
        /// <summary>
        /// Italic and Underline use the same get/put pattern as the other properties: one shared
        /// DispId and an [In] setter value, marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(1610743822)]
        bool Italic {
            [DispId(1610743822)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743822)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1610743826)]
        bool Underline {
            [DispId(1610743826)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743826)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
    
    /// <summary>
    /// DefaultMember names GeoDatabases, matching its DispId(0), the IDispatch default-value id.
    /// Late-bound callers that read the object's default value therefore get this property.
    /// </summary>
    [Guid("A5E45482-1644-11D6-876B-008048DD5B76")]
    [ComImport()]
    [DefaultMember("GeoDatabases")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IGDBEngine {
        
        [DispId(0)]
        GDBGeoDatabases GeoDatabases {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// All four strings go out as BSTRs, and Mode is an int whose meaning the native side
        /// defines. A failing HRESULT from the open surfaces as an exception rather than as a
        /// return value.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBGeoDatabase OpenGDB([In()] [MarshalAs(UnmanagedType.BStr)] string PathName, [In()] int Mode, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string ChgFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string UserName, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset CreateFeatureset();
        
        /// <summary>
        /// SpatialCategory crosses the boundary as the enum's integer value, so the numbers in
        /// GdbSpatialCategories must stay as declared.
        /// </summary>
        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeature CreateFeature([In()] GdbSpatialCategories SpatialCategory);
        
        [DispId(1610743869)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        
        [DispId(1610743870)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBThemeBrowser CreateThemeBrowser([In()] [MarshalAs(UnmanagedType.Interface)] GDBTheme Theme);
    }
    
    /// <summary>
    /// All four members are read-only getters. DefaultMember together with DispId(0) makes Name
    /// this object's default value for late-bound callers.
    /// </summary>
    [Guid("A5E45485-1644-11D6-876B-008048DD5B76")]
    [ComImport()]
    [DefaultMember("Name")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IGDBGeoDatabase {
        
        [DispId(1610743809)]
        GDBMaps Maps {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610743811)]
        GDBThemes Themes {
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610743856)]
        GDBLibrary Library {
            [DispId(1610743856)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Uses the same DefaultMember and DispId(0) pairing as the other interfaces, here making
    /// FeatureTypes the default value.
    /// </summary>
    [Guid("A5E45495-1644-11D6-876B-008048DD5B76")]
    [ComImport()]
    [DefaultMember("FeatureTypes")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IGDBLayer {
        
        [DispId(0)]
        GDBFeatureTypes FeatureTypes {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Name goes out as a BSTR and SpatialCategory as a raw integer; the new feature type comes
        /// back as an interface pointer.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureType CreateFeatureType([MarshalAs(UnmanagedType.BStr)] [In()] string Name, [In()] GdbSpatialCategories SpatialCategory);
        
        /// <summary>
        /// Same optional VARIANT UseWindow pattern as IGDBFeatureType.OpenFeatureset, so it can be
        /// called with no arguments.
        /// </summary>
        [DispId(1610743869)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset OpenFeatureset([Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object UseWindow);
    }
    
    /// <summary>
    /// Values run from 1 to 53 without gaps and cross to the native side as plain integers, so
    /// every entry must keep its exact number. The TypeIdentifier scope and name tie this enum to
    /// matching declarations elsewhere, and changing either string breaks that equivalence.
    /// </summary>
    [TypeIdentifier("a5e45480-1644-11d6-876b-008048dd5b76", "GDBEngineLib.GdbBrowserCommands")]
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
        
        gdbBrowserCmdServiceInverseImages = 53,
    }
    
    /// <summary>
    /// The native event source delivers four [In] ints. The delegate carries a TypeIdentifier like
    /// the other types, so handlers built against another assembly's matching declaration still
    /// fit.
    /// </summary>
    [TypeIdentifier("a5e45480-1644-11d6-876b-008048dd5b76", "GDBEngineLib.GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler")]
    public delegate void GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler([In()] int changeTypeInt, [In()] int arg1, 
                    [In()] int arg2, [In()] int arg3);
    
    /// <summary>
    /// These values pass as raw integers into the Set* methods of IGDBFeatureType.
    /// </summary>
    [TypeIdentifier("a5e45480-1644-11d6-876b-008048dd5b76", "GDBEngineLib.GdbFilterResults")]
    public enum GdbFilterResults {
        
        gdbFilterResultIndifferent = 0,
        
        gdbFilterResultTrue = 1,
        
        gdbFilterResultFalse = 2,
        
        /// <summary>
        /// The value 3 is unused and this member is 4; keep every member's value as written.
        /// </summary>
        gdbFilterResultUndefined = 4,
    }
    
    /// <summary>
    /// Values run from 1 to 5, and 0 is not a member, so default(GdbSpatialCategories) matches none
    /// of the named categories.
    /// </summary>
    [TypeIdentifier("a5e45480-1644-11d6-876b-008048dd5b76", "GDBEngineLib.GdbSpatialCategories")]
    public enum GdbSpatialCategories {
        
        gdbSpatialCategoryPoint = 1,
        
        gdbSpatialCategoryLine = 2,
        
        gdbSpatialCategoryArea = 3,
        
        gdbSpatialCategoryImage = 4,
        
        gdbSpatialCategoryText = 5,
    }
    
    /// <summary>
    /// Crosses the boundary as 0, 1 or 2, and 0 (gdbThemeWindowStay) is also this enum's default
    /// value.
    /// </summary>
    [TypeIdentifier("a5e45480-1644-11d6-876b-008048dd5b76", "GDBEngineLib.GdbThemeWindowFixMode")]
    public enum GdbThemeWindowFixMode {
        
        gdbThemeWindowStay = 0,
        
        gdbThemeWindowFix = 1,
        
        gdbThemeWindowUnfix = 2,
    }
    
    /// <summary>
    /// Insert is 1 and Replace is 2, and 0 is not a member, so default(GdbVertexSetModes) is
    /// neither mode when passed to SetVertex.
    /// </summary>
    [TypeIdentifier("a5e45480-1644-11d6-876b-008048dd5b76", "GDBEngineLib.GdbVertexSetModes")]
    public enum GdbVertexSetModes {
        
        gdbVertexInsert = 1,
        
        gdbVertexReplace = 2,
    }
}
