// Members of the engine's interfaces that garveRo (clsOL, ObjectStyle) calls and the interop's
// other files lack; the properties of IGDBLineStyle, IGDBMapSymbol and IGDBTheme stand in
// src/garveRo/Geom.cs. Each coclass wrapper carries them as extern runtime calls.
namespace GDBEngineLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IGDBEngine
    {
        /// <summary>
        /// With DispId 0 the getter doubles as the default property for IDispatch callers; no
        /// setter exists, so the collection object cannot be replaced.
        /// </summary>
        [DispId(0)]
        GDBGeoDatabases GeoDatabases { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial class GDBEngineClass
    {
        /// <summary>
        /// extern with InternalCall and MethodCodeType.Runtime leaves the getter without a managed
        /// body; the runtime supplies it and forwards the call to the wrapped COM object, under the
        /// same DispId as the interface.
        /// </summary>
        [DispId(0)]
        public virtual extern GDBGeoDatabases GeoDatabases { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial interface IGDBGeoDatabase
    {
        /// <summary>
        /// Maps, Themes and Library come back as interface pointers wrapped for managed use; all
        /// four properties are read-only.
        /// </summary>
        GDBMaps Maps { [return: MarshalAs(UnmanagedType.Interface)] get; }
        GDBThemes Themes { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The BSTR the engine returns is copied into a managed string and freed by the marshaller.
        /// </summary>
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// GDBLibrary gives access to the symbol, line-style and font collections declared on
        /// IGDBLibrary.
        /// </summary>
        GDBLibrary Library { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial class GDBGeoDatabaseClass
    {
        /// <summary>
        /// Each extern getter repeats the return marshalling of its IGDBGeoDatabase counterpart.
        /// </summary>
        public virtual extern GDBMaps Maps { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern GDBThemes Themes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern GDBLibrary Library { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial interface IGDBLayer
    {
        /// <summary>
        /// DispId 0 makes FeatureTypes the default member of a layer for late-bound access.
        /// </summary>
        [DispId(0)]
        GDBFeatureTypes FeatureTypes { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial class GDBLayerClass
    {
        [DispId(0)]
        public virtual extern GDBFeatureTypes FeatureTypes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial interface IGDBFeature
    {
        /// <summary>
        /// 1610743813 is the decimal form of 0x60020005, the hex style used for other DispIds, so
        /// the two can be compared directly.
        /// </summary>
        [DispId(1610743813)]
        GDBFeatureType FeatureType { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(1610743854)]
        object Angle { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// The setter accepts any boxed value; an int 5 goes over as a VT_I4 VARIANT and the engine
        /// decides whether to accept it.
        /// </summary>
        [DispId(1610743856)]
        object Height { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// 1610743858 equals 0x60020032; the same VARIANT rules as Angle apply.
        /// </summary>
        [DispId(1610743858)]
        object ZoomThreshold { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Text marshals as a BSTR both ways; a null string set here reaches the engine as a null
        /// BSTR.
        /// </summary>
        [DispId(1610743860)]
        string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// No setter is declared, so callers can only read it.
        /// </summary>
        [DispId(1610743862)]
        int BoundaryCount { get; }
    }

    public partial class GDBFeatureClass
    {
        /// <summary>
        /// The wrapper carries the same DispIds as IGDBFeature, so both declarations name the same
        /// dispatch members.
        /// </summary>
        [DispId(1610743813)]
        public virtual extern GDBFeatureType FeatureType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(1610743854)]
        public virtual extern object Angle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(1610743856)]
        public virtual extern object Height { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(1610743858)]
        public virtual extern object ZoomThreshold { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(1610743860)]
        public virtual extern string Text { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743862)]
        public virtual extern int BoundaryCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    public partial interface IGDBFeatureType
    {
        /// <summary>
        /// bool in a COM interface defaults to VARIANT_BOOL, so true crosses as -1 and false as 0;
        /// 1610743841 is 0x60020021.
        /// </summary>
        [DispId(1610743841)]
        bool Selectable { get; [param: In] set; }
    }

    public partial class GDBFeatureTypeClass
    {
        [DispId(1610743841)]
        public virtual extern bool Selectable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
    }

    public partial interface IGDBFont
    {
        /// <summary>
        /// Italic and Underline carry no DispId; their bools cross as VARIANT_BOOL like Selectable.
        /// </summary>
        bool Italic { get; [param: In] set; }
        bool Underline { get; [param: In] set; }
    }

    public partial class GDBFontClass
    {
        public virtual extern bool Italic { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        public virtual extern bool Underline { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
    }

    public partial class GDBLineStyleClass
    {
        /// <summary>
        /// LinkWidth passes a 32-bit int by value both ways, with no VARIANT conversion, unlike
        /// CommandArray.
        /// </summary>
        [DispId(0x6002000C)]
        public virtual extern int LinkWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        /// <summary>
        /// CommandArray is a VARIANT whose content the engine picks, so check the returned object's
        /// type, such as whether it is an Array, before indexing it.
        /// </summary>
        [DispId(0x6002000E)]
        public virtual extern object CommandArray { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    public partial class GDBMapSymbolClass
    {
        /// <summary>
        /// The map symbol's CommandArray follows the same VARIANT rules as the line style's, but at
        /// DispId 0x6002000B rather than 0x6002000E.
        /// </summary>
        [DispId(0x6002000B)]
        public virtual extern object CommandArray { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    public partial class GDBThemeClass
    {
        /// <summary>
        /// Layers uses DispId 0 on the theme too, matching GDBMapClass.Layers.
        /// </summary>
        [DispId(0)]
        public virtual extern GDBLayers Layers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Scale is a VARIANT: a double 25000.0 set here is sent as VT_R8, and the value read back
        /// is boxed in whatever type the engine returns.
        /// </summary>
        [DispId(0x60020060)]
        public virtual extern object Scale { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    public partial interface IGDBLibrary
    {
        /// <summary>
        /// MapSymbols, LineStyles and Fonts return the collection class-interfaces, so callers use
        /// them without a cast.
        /// </summary>
        GDBMapSymbols MapSymbols { [return: MarshalAs(UnmanagedType.Interface)] get; }
        GDBLineStyles LineStyles { [return: MarshalAs(UnmanagedType.Interface)] get; }
        GDBFonts Fonts { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial class GDBLibraryClass
    {
        public virtual extern GDBMapSymbols MapSymbols { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern GDBLineStyles LineStyles { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern GDBFonts Fonts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial interface IGDBMap
    {
        /// <summary>
        /// A map's layers are its default property, as for themes.
        /// </summary>
        [DispId(0)]
        GDBLayers Layers { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial class GDBMapClass
    {
        [DispId(0)]
        public virtual extern GDBLayers Layers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial interface IGDBFeatureset
    {
        /// <summary>
        /// Feature is typed IGDBFeature rather than GDBFeature; assigning it to a GDBFeature
        /// variable needs an explicit cast, because GDBFeature derives IGDBFeature and not the
        /// reverse.
        /// </summary>
        IGDBFeature Feature { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// FeatureCount, EOF and BOF have getters only.
        /// </summary>
        int FeatureCount { get; }
        bool EOF { get; }
        bool BOF { get; }
    }

    public partial class GDBFeaturesetClass
    {
        /// <summary>
        /// The wrapper keeps the IGDBFeature type on both getter and setter, matching the
        /// interface.
        /// </summary>
        public virtual extern IGDBFeature Feature { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern int FeatureCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern bool EOF { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern bool BOF { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    public partial interface IGDBThemeBrowser
    {
        /// <summary>
        /// Theme and Featureset can be both read and replaced; each setter passes the interface
        /// pointer in only.
        /// </summary>
        GDBTheme Theme { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        GDBFeatureset Featureset { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// hWnd is returned as an int rather than an IntPtr, so comparing it with a Control.Handle
        /// needs a conversion.
        /// </summary>
        int hWnd { get; }
        /// <summary>
        /// Locked is read-only through this interface.
        /// </summary>
        bool Locked { get; }
    }

    public partial class GDBThemeBrowserClass
    {
        public virtual extern GDBTheme Theme { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern GDBFeatureset Featureset { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern int hWnd { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// hWnd and Locked stay read-only on the wrapper, as on the interface.
        /// </summary>
        public virtual extern bool Locked { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
