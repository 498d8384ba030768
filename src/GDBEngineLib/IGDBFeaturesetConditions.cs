/*
 * Wraps a COM collection of GDBFeaturesetCondition objects with keyed lookup, membership test,
 * removal, appending and enumeration. Each call is forwarded to the COM object.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GDBEngineLib
{
	[Guid("A5E454DD-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	[DefaultMember("Item")]
	public interface IGDBFeaturesetConditions : IEnumerable
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		GDBFeaturesetCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
		/// <summary>
		/// DispId -4 marks the COM enumerator. The custom marshaler turns the returned IEnumVARIANT
		/// into an IEnumerator, and new hides IEnumerable.GetEnumerator so foreach uses this one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
	/// <summary>
	/// Has lets a caller test a key as a bool instead of relying on Item or Delete, whose outcome
	/// for an unknown key is decided by the COM server.
	/// </summary>
	[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);
	[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(1610743813)]
	void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFeaturesetCondition @object);
	}
}
