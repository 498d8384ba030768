/*
 * Exposes a COM collection of GDBForeignKey objects: Item looks one up by a VARIANT key, Has tests
 * a key, and GetEnumerator drives foreach; no Append or Delete is declared on this interface.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [Guid("A5E4554E-1644-11D6-876B-008048DD5B76")]
    [TypeLibType((short)0x1040)]
    [DefaultMember("Item")]
    public interface IGDBForeignKeys : System.Collections.IEnumerable
    {
        /// <summary>
        /// Item is the default member for late binding, as both DefaultMember and DispId 0 state.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBForeignKey Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
#pragma warning restore CS0114, CS0108, CS1956

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([In][MarshalAs(UnmanagedType.Struct)] object objectID);
    }
}
