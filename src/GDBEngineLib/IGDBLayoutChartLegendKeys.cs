/*
 * Declares a COM-imported collection of legend keys, with each call forwarded by the runtime to an
 * unmanaged object. Item fetches a key and Has checks for one, and both take their key as a
 * VARIANT, while GetEnumerator supports foreach.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace GDBEngineLib
{
	
	
	[TypeLibType(((short)(4160))), DefaultMember("Item"), ComImport(), Guid("A5E45529-1644-11D6-876B-008048DD5B76")]
	public interface IGDBLayoutChartLegendKeys : IEnumerable
	{
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
		GDBLayoutChartLegendKey Item([In(), MarshalAs(UnmanagedType.Struct)] object objectID);
		
		/// <summary>
		/// DispId -4 is the COM enumerator slot, and the custom marshaler adapts the returned
		/// IEnumVARIANT to an IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version="+"2.0.0.0"+", Culture=neutral, PublicKeyToken="+"b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		bool Has([In(), MarshalAs(UnmanagedType.Struct)] object objectID);
	}
}
