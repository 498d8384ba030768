/*
 * Gives .NET access to a COM collection of GDBGeocoderTableFieldPair objects, with every method
 * forwarded directly to the COM side. Item, the default member at dispatch ID 0, looks up an entry
 * by a VARIANT key. Has tests the same kind of key, Delete removes by it, and Append adds an
 * existing pair. GetEnumerator's marshaler lets foreach iterate it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace GDBEngineLib
{
    [Guid("A5E45570-1644-11D6-876B-008048DD5B76")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item"), ComImport]
    public class GDBGeocoderTableFieldPairsClass : IGDBGeocoderTableFieldPairs, GDBGeocoderTableFieldPairs, IEnumerable
    {
        // Methods
        [DispId(0)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GDBGeocoderTableFieldPair Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Dispatch ID -4 marks the COM new-enumerator method, and the marshaler adapts its result
        /// to IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The key is a VARIANT, so any type check on it happens inside the COM object.
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Delete keys entries the same way as Has, so one key value works for both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Append expects a GDBGeocoderTableFieldPair interface pointer, such as the one returned
        /// by CreateFieldPair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBGeocoderTableFieldPair @object);
    }
}
