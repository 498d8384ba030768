/*
 * Gives .NET access to a COM collection of GDBGeocoderTableJoining objects. Item is the default
 * member, so late-bound callers can index the object directly. Has, Delete and Append take keys or
 * objects in the same form as Item, and GetEnumerator's marshaler supports foreach. Calls pass
 * straight through to the COM object, and no managed fields hold state.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None), ComImport]
    [DefaultMember("Item")]
    [Guid("A5E4556C-1644-11D6-876B-008048DD5B76")]
    public class GDBGeocoderTableJoiningsClass : IGDBGeocoderTableJoinings, GDBGeocoderTableJoinings, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBGeocoderTableJoining Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// The COM enumerator at dispatch ID -4 is wrapped by the marshaler so that managed code
        /// receives an IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The key goes over as a VARIANT, so the caller chooses its type and only the COM side
        /// checks it.
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Delete uses the same VARIANT key form as Item and Has.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Append accepts a GDBGeocoderTableJoining interface pointer, such as one from
        /// GDBGeocoderClass.CreateTableJoining.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBGeocoderTableJoining @object);
    }
}
