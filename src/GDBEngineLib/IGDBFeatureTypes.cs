/*
 * Declares the .NET view of a COM collection of GDBFeatureType objects so .NET code can look up,
 * test, remove, add and enumerate entries. Every call is carried out by the COM object behind the
 * runtime callable wrapper.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GDBEngineLib
{
	[Guid("A5E454D1-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	[DefaultMember("Item")]
	public interface IGDBFeatureTypes : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound callers can index the collection
		/// directly. The key travels as a VARIANT, so the COM server decides which key types it
		/// accepts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		GDBFeatureType Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
	[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);
	[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(1610743813)]
	void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFeatureType @object);
	}
}
