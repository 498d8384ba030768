/*
 * Declares a COM-imported painter whose calls pass to an unmanaged object. A paint region is read
 * and written as four VARIANT values, and Paint takes no arguments. GetImage passes a location
 * type along with a VARIANT that flows both ways.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
	[TypeLibType(((short)(4160))), ComImport(), Guid("A5E45531-1644-11D6-876B-008048DD5B76")]
	public interface IGDBLayoutPainter
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
		void GetPaintRegion([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Right, [MarshalAs(UnmanagedType.Struct)] out object Bottom);
		
		/// <summary>
		/// These VARIANTs are passed by ref but marked In only, so changes made by the COM side are
		/// not copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
		void SetPaintRegion([In(), MarshalAs(UnmanagedType.Struct)] ref object Left, [In(), MarshalAs(UnmanagedType.Struct)] ref object Top, [In(), MarshalAs(UnmanagedType.Struct)] ref object Right, [In(), MarshalAs(UnmanagedType.Struct)] ref object Bottom);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
		void Paint();
		
		/// <summary>
		/// The VARIANT is marshaled in and out, so the COM side may replace the caller's value and
		/// it should be read after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
		void GetImage([In()] int LocationType, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object LocationVARIANT);
	}
}
