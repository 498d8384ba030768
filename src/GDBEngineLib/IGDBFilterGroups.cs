/*
 * Exposes a COM collection of GDBFilterGroup objects: Item fetches by a VARIANT key, Has tests a
 * key, Delete takes a key, Append adds a group, and GetEnumerator lets foreach walk it.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    /// <summary>
    /// The Guid must match the COM interface id, since casting a wrapper to this type queries the
    /// underlying object for that id.
    /// </summary>
    [ComImport]
    [Guid("A5E454D5-1644-11D6-876B-008048DD5B76")]
    [TypeLibType((short)0x1040)]
    [DefaultMember("Item")]
    public interface IGDBFilterGroups : System.Collections.IEnumerable
    {
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFilterGroup Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
#pragma warning restore CS0114, CS0108, CS1956

        /// <summary>
        /// Keys for Has, Delete and Item all travel as VARIANTs, so any value that marshals to a
        /// VARIANT compiles here even if the COM side refuses it at run time.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFilterGroup @object);
    }
}
