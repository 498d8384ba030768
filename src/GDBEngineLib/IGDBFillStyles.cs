/*
 * Wraps a COM collection of GDBFillStyle objects for .NET, with lookup, membership test, append,
 * delete and enumeration, all forwarded through the interop runtime to the COM object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    /// <summary>
    /// The 0x1040 flags mark the interface as dual and dispatchable, so it may be called through
    /// the vtable or late-bound through IDispatch by DispId.
    /// </summary>
    [ComImport]
    [Guid("A5E454E1-1644-11D6-876B-008048DD5B76")]
    [TypeLibType((short)0x1040)]
    [DefaultMember("Item")]
    public interface IGDBFillStyles : System.Collections.IEnumerable
    {
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFillStyle Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
#pragma warning restore CS0114, CS0108, CS1956

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Append takes the style as a COM interface pointer; whether the collection keeps that
        /// object or a copy is decided on the COM side.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFillStyle @object);
    }
}
