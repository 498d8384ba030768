/*
 * Wraps a COM collection of chart legend keys that exposes only lookup through Item, the default
 * member at DispId 0, an existence check with Has, and enumeration.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
	[ComImport, DefaultMember("Item"), Guid("a5e4552a-1644-11d6-876b-008048dd5b76"), ClassInterface(ClassInterfaceType.None)]
	public class GDBLayoutChartLegendKeysClass : IGDBLayoutChartLegendKeys, GDBLayoutChartLegendKeys, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBLayoutChartLegendKey Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		/// <summary>
		/// The custom marshaler adapts the COM enumerator to IEnumerator, so foreach works over the
		/// keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
	}
}
