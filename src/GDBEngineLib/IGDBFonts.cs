/*
 * Exposes a COM collection of GDBFont objects with the same members as the other collections here:
 * keyed lookup, membership test, delete, append and enumeration, each forwarded to the COM object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType((short)0x1040)]
    [Guid("A5E454E3-1644-11D6-876B-008048DD5B76")]
    public interface IGDBFonts : System.Collections.IEnumerable
    {
        /// <summary>
        /// The order of attributes on a member has no effect; DispId 0 is what makes Item the
        /// late-bound default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        GDBFont Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        /// <summary>
        /// EnumeratorToEnumVariantMarshaler adapts the COM enumerator to IEnumerator, which is what
        /// lets foreach run over this interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
#pragma warning restore CS0114, CS0108, CS1956

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][MarshalAs(UnmanagedType.Struct)] object objectID);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In][MarshalAs(UnmanagedType.Interface)] GDBFont @object);
    }
}
