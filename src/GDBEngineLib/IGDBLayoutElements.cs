/*
 * Declares a COM-imported, enumerable collection of layout elements backed by an unmanaged object.
 * Item, Has and Delete each take a VARIANT key, Append adds an element wrapper, and GetEnumerator
 * supports foreach through the enumerator marshaler.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace GDBEngineLib
{
	
	
	[TypeLibType(((short)(4160))), DefaultMember("Item"), ComImport(), Guid("A5E454FA-1644-11D6-876B-008048DD5B76")]
	public interface IGDBLayoutElements : IEnumerable
	{

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
		GDBLayoutElement Item([In(), MarshalAs(UnmanagedType.Struct)] object objectID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version="+"2.0.0.0"+", Culture=neutral, PublicKeyToken="+"b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		bool Has([In(), MarshalAs(UnmanagedType.Struct)] object objectID);

		/// <summary>
		/// Member order must match the COM vtable, because the interface is dual by default and the
		/// runtime binds slots by declaration order. Inserting or moving a method here would invoke
		/// the wrong native entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		void Delete([In(), MarshalAs(UnmanagedType.Struct)] object objectID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		void Append([In(), MarshalAs(UnmanagedType.Interface)] GDBLayoutElement Item);
	}
}
