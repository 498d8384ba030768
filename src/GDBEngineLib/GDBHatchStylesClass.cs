/*
 * Gives .NET access to a COM collection of GDBHatchStyle objects, with every call forwarded
 * unchanged. Item, the default member at dispatch ID 0, fetches a style by a VARIANT key, and Has,
 * Delete and Append work on the same keys or objects. The custom marshaler on GetEnumerator lets
 * foreach iterate the collection.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A5E454E4-1644-11D6-876B-008048DD5B76")]
    [ComImport]
    [DefaultMember("Item")]
    public class GDBHatchStylesClass : IGDBHatchStyles, GDBHatchStyles, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(0)]
        public virtual extern GDBHatchStyle Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// The marshaler converts the COM enumerator returned through dispatch ID -4 into an
        /// IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The key is marshaled as a VARIANT, so the COM object decides which key types are
        /// accepted.
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Delete takes the same VARIANT key form as Item and Has.
        /// </summary>
        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Append takes an existing GDBHatchStyle interface pointer, such as one returned by Clone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBHatchStyle @object);
    }
}
