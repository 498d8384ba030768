/*
 * Declares the COM interface for one filter condition: Clone returns a condition, GeoProperty is
 * exposed as a getter and setter pair, and PutAfter and PutBefore each take another condition.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [TypeLibType((short)0x1040)]
    [Guid("A5E454A1-1644-11D6-876B-008048DD5B76")]
    public interface IGDBFilterCondition
    {
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFilterCondition Clone();

        /// <summary>
        /// Getter and setter share one DispId and are marked SpecialName, forming a COM property;
        /// the getter yields a VARIANT as object, so callers cast it, while the setter takes
        /// GdbGeoProperties directly.
        /// </summary>
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        object get_GeoProperty();

        [DispId(1610743815)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_GeoProperty([In] GdbGeoProperties GeoProperty);

        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFilterCondition Condition);

        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFilterCondition Condition);
    }
}
