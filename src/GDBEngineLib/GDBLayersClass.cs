/*
 * Wraps a COM collection of layers whose extern members the runtime forwards to the COM object.
 * Item is the default member at DispId 0, and enumeration comes through DispId -4. Lookup,
 * existence checks and deletion all take an object key marshaled as a VARIANT.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
	[ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("a5e454ce-1644-11d6-876b-008048dd5b76")]
	public class GDBLayersClass : IGDBLayers, GDBLayers, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBLayer Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		/// <summary>
		/// DispId -4 marks the standard new-enumerator member; the custom marshaler turns the
		/// returned IEnumVARIANT into an IEnumerator, so C# foreach can walk the layers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		/// <summary>
		/// Append and AppendEx share one signature, each taking the layer as a COM interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBLayer @object);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		public virtual extern void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		public virtual extern void AppendEx([In, MarshalAs(UnmanagedType.Interface)] GDBLayer @object);
	}
}
