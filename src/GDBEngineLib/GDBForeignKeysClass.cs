/*
 * Exposes a COM object's keyed collection of GDBForeignKey objects to .NET, with every extern
 * method forwarded by the runtime to that object. Item holds dispatch ID 0 and is the default
 * member, so late-bound callers can index the object directly. The custom marshaler on
 * GetEnumerator lets foreach walk the COM enumerator.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace GDBEngineLib
{
    [DefaultMember("Item")]
    [ComImport]
    [Guid("A5E4554F-1644-11D6-876B-008048DD5B76")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GDBForeignKeysClass : IGDBForeignKeys, GDBForeignKeys, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBForeignKey Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Dispatch ID -4 is the standard new-enumerator slot, and the marshaler wraps the returned
        /// COM enumerator as a .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// objectID travels as a VARIANT, as it does for Item, so whatever key type the caller
        /// chooses is checked only by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
    }
}
