/*
 * Declares the same dual-interface collection shape for GDBField objects, keyed by a VARIANT whose
 * accepted types are set by the COM side; enumeration goes through a marshaled COM enumerator and
 * errors come back as exceptions.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [Guid("A5E454D7-1644-11D6-876B-008048DD5B76")]
    [DefaultMember("Item")]
    [TypeLibType((short)0x1040)]
    public interface IGDBFields : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound callers, agreeing with the
        /// DefaultMember attribute on the interface.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        GDBField Item([In][MarshalAs(UnmanagedType.Struct)] object objectID);
#pragma warning disable CS0114, CS0108, CS1956
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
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
        void Append([In][MarshalAs(UnmanagedType.Interface)] GDBField @object);
    }
}
