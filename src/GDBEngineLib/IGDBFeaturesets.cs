/*
 * Declares the COM collection of GDBFeatureset objects, keyed by VARIANT IDs. It has the same
 * Item, Has, Delete, Append and enumerator members as the other collection interfaces here.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GDBEngineLib
{
	[Guid("A5E454C5-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	[DefaultMember("Item")]
	public interface IGDBFeaturesets : IEnumerable
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		GDBFeatureset Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new IEnumerator GetEnumerator();
	[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(1610743812)]
	void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);
	/// <summary>
	/// Append takes the feature set as an interface pointer, so the caller's object itself is
	/// handed to the COM collection. Item, Has and Delete identify entries by a VARIANT key
	/// instead.
	/// </summary>
	[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFeatureset aGDBFeatureset);
	}
}
