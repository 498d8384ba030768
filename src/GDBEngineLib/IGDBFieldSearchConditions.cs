/*
 * Wraps a COM collection of GDBFieldSearchCondition objects with keyed lookup, membership test,
 * deletion, appending and enumeration. The COM object carries out all of these calls.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GDBEngineLib
{
	[Guid("A5E454DB-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	[DefaultMember("Item")]
	public interface IGDBFieldSearchConditions : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBFieldSearchCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
		/// <summary>
		/// The custom marshaler converts the COM IEnumVARIANT returned under DispId -4 into a .NET
		/// IEnumerator. The new keyword replaces IEnumerable.GetEnumerator, so foreach walks the
		/// COM enumerator.
		/// </summary>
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
	/// <summary>
	/// Append passes a GDBFieldSearchCondition interface pointer, while Has and Delete take the
	/// VARIANT key used by Item.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(1610743813)]
	void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSearchCondition @object);
	}
}
