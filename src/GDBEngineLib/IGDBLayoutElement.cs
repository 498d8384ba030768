/*
 * Declares a COM-imported layout element whose calls the runtime forwards to an unmanaged object.
 * Clone returns a new element wrapper, and MBB reports four values through out VARIANTs. The last
 * four methods take no arguments and return nothing, so their effect shows only on the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
	[TypeLibType(((short)(4160))), ComImport(), Guid("A5E454F8-1644-11D6-876B-008048DD5B76")]
	public interface IGDBLayoutElement
	{

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)][return: MarshalAs(UnmanagedType.Interface)]
		GDBLayoutElement Clone();

		/// <summary>
		/// Each value arrives as a VARIANT boxed into object, so callers must cast or convert it,
		/// and the COM side decides its numeric type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void MBB([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Right, [MarshalAs(UnmanagedType.Struct)] out object Bottom);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
		void BringForward();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)]
		void SendBackward();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
		void BringToFront();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)]
		void SendToBack();
	}
}
