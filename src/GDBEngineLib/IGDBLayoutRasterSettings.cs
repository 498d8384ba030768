/*
 * Declares a COM-imported raster settings object whose calls pass to an unmanaged object. GetImage
 * fills a caller-supplied VARIANT, SetImage sends one in, and CompressionPercentage returns a
 * VARIANT boxed into object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
	[TypeLibType(((short)(4160))), ComImport(), Guid("A5E45504-1644-11D6-876B-008048DD5B76")]
	public interface IGDBLayoutRasterSettings
	{

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		void GetImage([In()] int destLocationType, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object destLocationVARIANT);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void SetImage([In()] int srcLocationType, [In(), MarshalAs(UnmanagedType.Struct)] object srcLocationVARIANT);

		/// <summary>
		/// Callers must convert the boxed result themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)][return: MarshalAs(UnmanagedType.Struct)]
		object CompressionPercentage();
	}
}
