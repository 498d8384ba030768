/*
 * Gives .NET access to a COM collection of GDBFilterCondition objects, with Item as the default
 * member, Has and Delete taking the same VARIANT key, Append adding a condition and enumeration
 * going through a marshaled COM enumerator.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [Guid("A5E454D3-1644-11D6-876B-008048DD5B76")]
    [TypeLibType((short)0x1040)]
    [DefaultMember("Item")]
    public interface IGDBFilterConditions : System.Collections.IEnumerable
    {
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFilterCondition Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        /// <summary>
        /// Without the custom marshaler the IEnumVARIANT returned for DispId -4 could not be
        /// consumed as an IEnumerator by foreach.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
#pragma warning restore CS0114, CS0108, CS1956

        /// <summary>
        /// The key is passed as a VARIANT just as for Item, and the COM boolean result is marshaled
        /// to a .NET bool.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFilterCondition @object);
    }
}
