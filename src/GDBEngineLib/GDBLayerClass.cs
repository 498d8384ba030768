/*
 * Declares the managed face of a COM coclass for a layer: no member has a managed body, and each
 * extern call marked InternalCall is forwarded by the runtime to the COM object, with DispId
 * giving the member's dispatch identifier. Most members are getter and setter pairs for drawing
 * attributes. Each getter takes a GdbFilterResults value and a GDBScaleZone as selectors, and its
 * setter takes the same two followed by the new value. Getters with the Ex suffix add a
 * GdbStyleKind selector and have no setters here. The remaining members take or return related COM
 * objects such as feature types, feature sets, themes and other layers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("a5e45494-1644-11d6-876b-008048dd5b76")]
	public partial class GDBLayerClass : IGDBLayer, GDBLayer
	{
		/// <summary>
		/// The result is marshaled as a COM interface, so the caller receives a runtime callable
		/// wrapper, typed as GDBLayer, around the object the COM side returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBLayer Clone();

		/// <summary>
		/// Name is marshaled as a BSTR and SpatialCategory as the enum's integer value; the new
		/// feature type comes back as an interface wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFeatureType CreateFeatureType([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] GdbSpatialCategories SpatialCategory);

		/// <summary>
		/// Both arguments are 32-bit integers passed by value; this declaration performs no range
		/// check, so any validation happens in the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)]
		public virtual extern void ChangeParameters([In] int Partitions, [In] int Depth);

		/// <summary>
		/// Each argument is declared object and marshaled as a VARIANT, so a boxed int or double
		/// becomes a VARIANT of the matching type, and null becomes an empty VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
		public virtual extern void ChangeExtLayerParameters([In, MarshalAs(UnmanagedType.Struct)] object BaseX, [In, MarshalAs(UnmanagedType.Struct)] object BaseY, [In, MarshalAs(UnmanagedType.Struct)] object Range);

		/// <summary>
		/// Both out parameters come back as VARIANTs converted to boxed managed values, so callers
		/// must cast or convert them; their runtime type depends on what the COM object stores.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
		public virtual extern void GetLayerBase([MarshalAs(UnmanagedType.Struct)] out object BaseX, [MarshalAs(UnmanagedType.Struct)] out object BaseY);

		/// <summary>
		/// Accepts the same VARIANT pair that GetLayerBase returns, so values read there can be
		/// passed straight back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
		public virtual extern void SetLayerBase([In, MarshalAs(UnmanagedType.Struct)] object BaseX, [In, MarshalAs(UnmanagedType.Struct)] object BaseY);

		/// <summary>
		/// The reference layer is passed as a COM interface pointer; PutBefore below shares this
		/// signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)]
		public virtual extern void PutAfter([In, MarshalAs(UnmanagedType.Interface)] GDBLayer Layer);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
		public virtual extern void PutBefore([In, MarshalAs(UnmanagedType.Interface)] GDBLayer Layer);

		/// <summary>
		/// Colors travel as plain int values and this declaration does not fix their packing, so a
		/// value read here can be written back unchanged through SetBackColor with the same
		/// selectors.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)]
		public virtual extern int GetBackColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
		public virtual extern void SetBackColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] int aColor);

		/// <summary>
		/// Style getters return interface wrappers; a null ScaleZone reaches the COM object as a
		/// null interface pointer, and the COM side decides how to handle it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBLineStyle GetLineStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		/// <summary>
		/// The style follows the two selectors as an interface pointer; passing the same
		/// FilterResult and ScaleZone given to GetLineStyle pairs the two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
		public virtual extern void SetLineStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBLineStyle LineStyle);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFillStyle GetFillStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
		public virtual extern void SetFillStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBFillStyle aGDBFillStyle);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFont GetFont([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
		public virtual extern void SetFont([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBFont aGDBFont);

		/// <summary>
		/// Font color is a separate int, apart from the GDBFont object that GetFont returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)]
		public virtual extern int GetFontColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
		public virtual extern void SetFontColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] int aColor);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)]
		public virtual extern int GetForeColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
		public virtual extern void SetForeColor([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] int aColor);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBHatchStyle GetHatchStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)]
		public virtual extern void SetHatchStyle([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBHatchStyle aGDBHatchStyle);

		/// <summary>
		/// Bool results and arguments use the default COM interop marshaling, VARIANT_BOOL, so true
		/// and false correspond to -1 and 0 on the COM side; the same holds for the transparency,
		/// visibility and permission flags below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)]
		public virtual extern bool GetInverseImage([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)]
		public virtual extern void SetInverseImage([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] bool aBoolean);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBMapSymbol GetMapSymbol([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)]
		public virtual extern void SetMapSymbol([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In, MarshalAs(UnmanagedType.Interface)] GDBMapSymbol aGDBMapSymbol);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)]
		public virtual extern bool GetTransparentImage([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)]
		public virtual extern void SetTransparentImage([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] bool aBoolean);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)]
		public virtual extern bool GetVisibility([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743860)]
		public virtual extern void SetVisibility([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] bool aBoolean);

		/// <summary>
		/// Clean, UpdateTexts and LoadCache take no arguments and return nothing, so a failure
		/// reaches the caller only as an exception mapped from the COM HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)]
		public virtual extern void Clean();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)]
		public virtual extern void UpdateTexts();

		/// <summary>
		/// Size and ZoomThreshold are VARIANTs like the layer base values, so numeric arguments are
		/// boxed and converted on the way in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)]
		public virtual extern void ChangePointSize([In, MarshalAs(UnmanagedType.Struct)] object Size, [In, MarshalAs(UnmanagedType.Struct)] object ZoomThreshold);

		/// <summary>
		/// UseWindow is optional. When a C# caller omits it, the compiler passes Type.Missing,
		/// which reaches the COM object as a VARIANT flagged as a missing parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743869)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFeatureset OpenFeatureset([In, Optional, MarshalAs(UnmanagedType.Struct)] object UseWindow);

		/// <summary>
		/// Takes no arguments; the theme comes back as an interface wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743870)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBTheme CreateTheme();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743873)]
		public virtual extern void LoadCache();

		/// <summary>
		/// Ex getters mirror the plain getters with an extra GdbStyleKind selector; this class
		/// declares no Ex setters, and the plain setters take no style kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743879)]
		public virtual extern int GetBackColorEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBLineStyle GetLineStyleEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743881)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFillStyle GetFillStyleEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743882)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFont GetFontEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743883)]
		public virtual extern int GetFontColorEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743884)]
		public virtual extern int GetForeColorEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743885)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBHatchStyle GetHatchStyleEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		/// <summary>
		/// Returns a VARIANT_BOOL, like GetInverseImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743886)]
		public virtual extern bool GetInverseImageEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743887)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBMapSymbol GetMapSymbolEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743888)]
		public virtual extern bool GetTransparentImageEx([In] GdbFilterResults FilterResult, [In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone ScaleZone, [In] GdbStyleKind StyleKind);

		/// <summary>
		/// Permission is a plain int with no enum type in this signature, and the answer is a bool
		/// marshaled as VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743893)]
		public virtual extern bool GetPermission([In] int Permission);
	}
}
