/*
 * Declares a COM collection interface of feature type mappings. Items are addressed by a VARIANT
 * key through Item, Has and Delete, and new items are added through Append. Item has DispId 0,
 * which makes it the default member, so late-bound callers can index the collection directly.
 */
namespace GDBEngineLib
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    #pragma warning disable 1591
    [ComImport, DefaultMember("Item"), Guid("A5E4555A-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGDBFeatureTypeMappings : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureTypeMapping Item([MarshalAs(UnmanagedType.Struct), In] object objectID);
        /// <summary>
        /// DispId -4 marks the COM new-enumerator member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        bool Has([MarshalAs(UnmanagedType.Struct), In] object objectID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void Append([MarshalAs(UnmanagedType.Interface), In] GDBFeatureTypeMapping @object);
    }
}
#pragma warning restore 1591
