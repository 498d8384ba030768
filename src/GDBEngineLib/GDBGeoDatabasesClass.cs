/*
 * Presents a COM-side list of GDBGeoDatabase objects with lookup, membership test, enumeration,
 * removal and appending, each forwarded unchanged to the COM object. Item is both the default
 * member and dispatch ID 0, so late-bound code can index the object directly. The marshaler on
 * GetEnumerator makes the COM enumerator usable in foreach.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace GDBEngineLib
{
    [DefaultMember("Item")]
    [Guid("A5E454C0-1644-11D6-876B-008048DD5B76")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class GDBGeoDatabasesClass : IGDBGeoDatabases, GDBGeoDatabases, IEnumerable
    {
        // Methods
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBGeoDatabase Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// The custom marshaler turns the COM enumerator from dispatch ID -4 into an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Delete takes the same VARIANT key as Item and Has, so the same key value identifies an
        /// entry for all three calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Append takes an existing GDBGeoDatabase interface pointer, and the @ prefix only lets
        /// the keyword object serve as the parameter name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase @object);
    }
}
