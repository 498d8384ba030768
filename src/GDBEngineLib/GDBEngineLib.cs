/*
 * Declares managed wrappers for COM classes of the GDB engine library, so C# code can create and
 * call them. The classes cover a theme with window, grid, screen and filter operations, a painter
 * that renders a theme and reports feature outlines, and a collection of themes. Each wrapper is
 * ComImport with a fixed Guid, so constructing one activates the COM class with that identifier.
 * No extern method has a managed body: the runtime forwards each call to the COM object and
 * converts arguments as the MarshalAs attributes say. Most coordinates and sizes travel as
 * VARIANTs that surface as object, so callers box values going in and convert the objects coming
 * back.
 */
namespace GDBEngineLib
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// Handler signature for an event that delivers a GDBThemeBrowser interface pointer;
    /// ComVisible(false) keeps the delegate itself hidden from COM clients, so it serves only
    /// managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBThemeBrowserEvents_NewThemeBrowserEventHandler([In, MarshalAs(UnmanagedType.Interface)] GDBThemeBrowser aGDBThemeBrowser);

    /// <summary>
    /// Handler signature for a change notification carrying a change type code and three integer
    /// arguments, all by value; nothing here interprets them, so a handler must decode the
    /// arguments according to changeTypeInt.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler([In] int changeTypeInt, [In] int arg1, [In] int arg2, [In] int arg3);

    [Guid("A5E45498-1644-11D6-876B-008048DD5B76"), ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Layers")]
    public partial class GDBThemeClass : IGDBTheme, GDBTheme
    {
        /// <summary>
        /// The DispId on each member is the dispatch identifier used when the object is called
        /// late-bound through IDispatch, so it must match the COM type library; renumbering breaks
        /// such callers even though early-bound C# calls still compile.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetPermission([In] GdbThemePermissions Permission);
        /// <summary>
        /// The copy comes back typed as the GDBTheme interface rather than GDBThemeClass, so later
        /// calls on it go through that interface.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBTheme Clone();
        /// <summary>
        /// The name is marshaled as a BSTR, and the new layer returns as an interface pointer
        /// wrapped for managed use.
        /// </summary>
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBLayer CreateLayer([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        public virtual extern void NotCataloged();
        /// <summary>
        /// The GdbThemeWindowFixMode value is passed by value to the COM side, which applies it
        /// during the update.
        /// </summary>
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In] GdbThemeWindowFixMode State);
        /// <summary>
        /// Fills five VARIANTs in the order X, Y, Width, Height, Angle. CanSetWindow, SetWindow and
        /// GetMaxWindow use the same five-value shape, so values read here can be passed to them
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)]
        public virtual extern void GetWindow([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y, [MarshalAs(UnmanagedType.Struct), Out] out object Width, [MarshalAs(UnmanagedType.Struct), Out] out object Height, [MarshalAs(UnmanagedType.Struct), Out] out object Angle);
        /// <summary>
        /// Query counterpart of SetWindow with identical arguments, letting a caller test a window
        /// before applying it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020014)]
        public virtual extern bool CanSetWindow([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y, [In, MarshalAs(UnmanagedType.Struct)] object Width, [In, MarshalAs(UnmanagedType.Struct)] object Height, [In, MarshalAs(UnmanagedType.Struct)] object Angle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020015)]
        public virtual extern void SetWindow([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y, [In, MarshalAs(UnmanagedType.Struct)] object Width, [In, MarshalAs(UnmanagedType.Struct)] object Height, [In, MarshalAs(UnmanagedType.Struct)] object Angle);
        [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetMaxWindow([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y, [MarshalAs(UnmanagedType.Struct), Out] out object Width, [MarshalAs(UnmanagedType.Struct), Out] out object Height, [MarshalAs(UnmanagedType.Struct), Out] out object Angle);
        /// <summary>
        /// Parameterless pair with SetMaxWindow; the extent it would apply can be read beforehand
        /// through GetMaxWindow.
        /// </summary>
        [DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanSetMaxWindow();
        [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetMaxWindow();
        /// <summary>
        /// Returns only the centre point, as two VARIANTs, rather than the full five-value window.
        /// </summary>
        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetWindowCenter([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001a)]
        public virtual extern bool CanSetWindowCenter([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// The height and width checks each take one VARIANT and return a bool from the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001b)]
        public virtual extern bool CanSetWindowHeight([In, MarshalAs(UnmanagedType.Struct)] object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001c)]
        public virtual extern bool CanSetWindowWidth([In, MarshalAs(UnmanagedType.Struct)] object Width);
        [DispId(0x6002001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetWindowCenter([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// Move checks and moves pair a GdbDirections value with an amount VARIANT; CanWindowMove
        /// takes the same arguments as WindowMove.
        /// </summary>
        [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanWindowMove([In] GdbDirections Direction, [In, MarshalAs(UnmanagedType.Struct)] object Amount);
        [DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WindowMove([In] GdbDirections Direction, [In, MarshalAs(UnmanagedType.Struct)] object Amount);
        /// <summary>
        /// Zoom check and zoom take a single amount VARIANT each, and the same value can be passed
        /// to both.
        /// </summary>
        [DispId(0x60020020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanWindowZoom([In, MarshalAs(UnmanagedType.Struct)] object Amount);
        [DispId(0x60020021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WindowZoom([In, MarshalAs(UnmanagedType.Struct)] object Amount);
        /// <summary>
        /// Rotation takes one angle VARIANT and returns nothing, so failure can surface only as an
        /// exception from the COM call.
        /// </summary>
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WindowRotate([In, MarshalAs(UnmanagedType.Struct)] object Angle);
        /// <summary>
        /// Positioning on a single feature; Ratio and MinVisible are passed as VARIANTs, and the
        /// check takes exactly the arguments WindowPosToFeature takes.
        /// </summary>
        [DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanPosToFeature([In, MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, [In, MarshalAs(UnmanagedType.Struct)] object Ratio, [In, MarshalAs(UnmanagedType.Struct)] object MinVisible);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020024)]
        public virtual extern void WindowPosToFeature([In, MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, [In, MarshalAs(UnmanagedType.Struct)] object Ratio, [In, MarshalAs(UnmanagedType.Struct)] object MinVisible);
        /// <summary>
        /// Featureset counterpart of the feature positioning pair, with the same Ratio and
        /// MinVisible VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020025)]
        public virtual extern bool CanPosToFeatureset([In, MarshalAs(UnmanagedType.Interface)] GDBFeatureset Featureset, [In, MarshalAs(UnmanagedType.Struct)] object Ratio, [In, MarshalAs(UnmanagedType.Struct)] object MinVisible);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020026)]
        public virtual extern void WindowPosToFeatureset([In, MarshalAs(UnmanagedType.Interface)] GDBFeatureset Featureset, [In, MarshalAs(UnmanagedType.Struct)] object Ratio, [In, MarshalAs(UnmanagedType.Struct)] object MinVisible);
        /// <summary>
        /// Grid base and grid step each read and write an X, Y pair of VARIANTs, so a value read by
        /// a getter can be handed straight to the matching setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002d)]
        public virtual extern void GetGridBase([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002e)]
        public virtual extern void SetGridBase([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y);
        [DispId(0x6002002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGridStep([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020030)]
        public virtual extern void SetGridStep([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// Screen base and screen extent follow the same getter and setter shape as the grid, with
        /// X, Y for the base and Width, Height for the extent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004a)]
        public virtual extern void GetScreenBase([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004b)]
        public virtual extern void SetScreenBase([In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004c)]
        public virtual extern void GetScreenExtent([MarshalAs(UnmanagedType.Struct), Out] out object Width, [MarshalAs(UnmanagedType.Struct), Out] out object Height);
        [DispId(0x6002004d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScreenExtent([In, MarshalAs(UnmanagedType.Struct)] object Width, [In, MarshalAs(UnmanagedType.Struct)] object Height);
        /// <summary>
        /// Reports three results for one feature: a GdbFilterResults value, a visibility flag and a
        /// group number VARIANT. The group number is marked Optional for COM callers, but C#
        /// callers still supply an out variable.
        /// </summary>
        [DispId(0x60020058), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FilterTest([In, MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, out GdbFilterResults FilterResult, out bool Visibility, [Optional, MarshalAs(UnmanagedType.Struct), Out] out object TrueGroupNumber);
        /// <summary>
        /// Factory methods return new COM objects as interface pointers; the scale zone takes its
        /// upper bound as a VARIANT.
        /// </summary>
        [DispId(0x6002005c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBScaleZone CreateScaleZone([In, MarshalAs(UnmanagedType.Struct)] object UpperBound);
        /// <summary>
        /// The condition is built from a GdbLogicalOps value and a GdbFeaturesetOperations value,
        /// both passed as enum values.
        /// </summary>
        [DispId(0x60020062), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFeaturesetCondition CreateFeaturesetCondition([In] GdbLogicalOps LogicalOperator, [In] GdbFeaturesetOperations SelectOperation);
        [DispId(0x60020067), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateTexts();
        /// <summary>
        /// Size and zoom threshold are passed together as two VARIANTs in one call.
        /// </summary>
        [DispId(0x60020068), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ChangePointSize([In, MarshalAs(UnmanagedType.Struct)] object Size, [In, MarshalAs(UnmanagedType.Struct)] object ZoomThreshold);
        [DispId(0x60020069), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsChanged();
        /// <summary>
        /// UseWindow is Optional; when a C# caller omits it, the runtime passes Type.Missing, which
        /// reaches COM as a missing-parameter VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002006a)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFeatureset OpenFeatureset([In, Optional, MarshalAs(UnmanagedType.Struct)] object UseWindow);
        [DispId(0x6002006c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
        [DispId(0x6002006d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ActualizeFilter();
    }

    /// <summary>
    /// Painter wrapper. ComSourceInterfaces names ThemePainterEvents in a null-separated list
    /// ending with a double null, and implementing ThemePainterEvents_Event lets managed code
    /// subscribe to painter events as .NET events, which the runtime connects to the COM event
    /// source.
    /// </summary>
    [Guid("A5E454A6-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GDBEngineLib.ThemePainterEvents\0\0"), ComImport]
    public class GDBThemePainterClass : IGDBThemePainter, GDBThemePainter, ThemePainterEvents_Event
    {
        [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Paint();
        /// <summary>
        /// GetImage is In, Out by ref, so the COM side reads the caller's VARIANT and may replace
        /// it; GdbImageStorages tells it what kind of destination that VARIANT describes.
        /// </summary>
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetImage([In] GdbImageStorages destLocationType, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object destLocationVARIANT);
        /// <summary>
        /// Same five-VARIANT window shape as the theme's GetWindow, read here from the painter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020017)]
        public virtual extern void GetWindow([MarshalAs(UnmanagedType.Struct), Out] out object X, [MarshalAs(UnmanagedType.Struct), Out] out object Y, [MarshalAs(UnmanagedType.Struct), Out] out object Width, [MarshalAs(UnmanagedType.Struct), Out] out object Height, [MarshalAs(UnmanagedType.Struct), Out] out object Angle);
        /// <summary>
        /// The Clipped and MapCoordinates flags are passed as bools, and both Vertices and
        /// ChainIndices come back as VARIANTs that the caller must convert.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001a)]
        public virtual extern void GetFeatureBounds([In, MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, [In] bool Clipped, [In] bool MapCoordinates, [MarshalAs(UnmanagedType.Struct), Out] out object Vertices, [MarshalAs(UnmanagedType.Struct), Out] out object ChainIndices);
    }

    /// <summary>
    /// Theme collection wrapper. DefaultMember("Item") together with DispId 0 on Item makes Item
    /// the default member for late-bound callers, and implementing IEnumerable lets C# iterate it
    /// with foreach.
    /// </summary>
    [Guid("A5E454CC-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), ComImport]
    public class GDBThemesClass : IGDBThemes, GDBThemes, System.Collections.IEnumerable
    {
        /// <summary>
        /// The key is a VARIANT, so the same method accepts whatever identifier types the COM
        /// collection supports; the result is a GDBTheme interface.
        /// </summary>
        [DispId(0x0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBTheme Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// DispId -4 is the standard new-enumerator identifier. The custom marshaler wraps the COM
        /// IEnumVARIANT in an IEnumerator, so foreach works and each element arrives as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Has and Delete take the same VARIANT key as Item, so an identifier checked with Has can
        /// be passed to Item or Delete.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// The parameter is named object, a C# keyword, so the @ prefix is needed for it to compile
        /// as an identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBTheme @object);
    }
}
