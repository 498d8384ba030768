/*
 * Declares a one-method COM dual interface that builds a GDBFieldMapping from a GDBField. Name,
 * Length, DecimalCount and Memo are Optional VARIANTs that may each be left out, and any omitted
 * one reaches the native side as a missing-parameter VARIANT.
 */
namespace GDBEngineLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("A5E45558-1644-11D6-876B-008048DD5B76")]
    public interface IGDBFeatureTypeMapping
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFieldMapping CreateFieldMapping([In, MarshalAs(UnmanagedType.Interface)] GDBField Field, [MarshalAs(UnmanagedType.Struct), Optional, In] object Name, [MarshalAs(UnmanagedType.Struct), In, Optional] object Length, [In, MarshalAs(UnmanagedType.Struct), Optional] object DecimalCount, [Optional, MarshalAs(UnmanagedType.Struct), In] object Memo);
    }
}
