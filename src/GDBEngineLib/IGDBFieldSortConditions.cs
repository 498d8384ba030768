/*
 * Exposes a COM collection of GDBFieldSortCondition objects to .NET: Item and Has take a key
 * passed as a VARIANT, Append and Delete change the collection, and GetEnumerator drives foreach.
 * Each call is forwarded to the COM object, and a failed HRESULT is thrown as an exception because
 * no member uses PreserveSig.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    /// <summary>
    /// Declaration order sets the vtable slots called after the IDispatch ones, so members must not
    /// be moved or inserted between others.
    /// </summary>
    [ComImport]
    [Guid("A5E454D9-1644-11D6-876B-008048DD5B76")]
    [DefaultMember("Item")]
    [TypeLibType((short)0x1040)]
    public interface IGDBFieldSortConditions : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFieldSortCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        /// <summary>
        /// DispId -4 is the standard enumerator id; the custom marshaler wraps the returned COM
        /// enumerator as a .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
#pragma warning restore CS0114, CS0108, CS1956

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSortCondition @object);
    }
}
