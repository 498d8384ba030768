/*
 * Declares the COM interface for a filter group. Clone and the PutAfter and PutBefore pair deal in
 * other GDBFilterGroup objects, while the methods ending in Ex each take a GdbStyleKind and return
 * one style part for that kind: colors as int, flags as bool, and line, fill, font, hatch and map
 * symbol styles as interface pointers. CreateBracket builds a GDBFilterCondition from a logical
 * operator and a bracket type. Each call runs on the COM object and failures arrive as exceptions.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [Guid("A5E4549F-1644-11D6-876B-008048DD5B76")]
    [DefaultMember("FilterConditions")]
    [TypeLibType((short)0x1040)]
    public interface IGDBFilterGroup
    {
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        GDBFilterGroup Clone();

        /// <summary>
        /// PutAfter and PutBefore receive the other group as an interface pointer; the ordering
        /// rule they apply lives in the COM object.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFilterGroup FilterGroup);

        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFilterGroup FilterGroup);

        /// <summary>
        /// Colors come back as plain int values; how they are packed is set by the COM
        /// implementation.
        /// </summary>
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetBackColorEx([In] GdbStyleKind StyleKind);

        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBLineStyle GetLineStyleEx([In] GdbStyleKind StyleKind);

        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFillStyle GetFillStyleEx([In] GdbStyleKind StyleKind);

        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFont GetFontEx([In] GdbStyleKind StyleKind);

        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetFontColorEx([In] GdbStyleKind StyleKind);

        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetForeColorEx([In] GdbStyleKind StyleKind);

        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBHatchStyle GetHatchStyleEx([In] GdbStyleKind StyleKind);

        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetInverseImageEx([In] GdbStyleKind StyleKind);

        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBMapSymbol GetMapSymbolEx([In] GdbStyleKind StyleKind);

        [DispId(1610743847)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetTransparentImageEx([In] GdbStyleKind StyleKind);

        /// <summary>
        /// CreateBracket returns the bracket as a filter condition, so callers handle it like any
        /// other GDBFilterCondition.
        /// </summary>
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFilterCondition CreateBracket([In] GdbLogicalOps LogicalOperator, [In] GdbBrackets BracketType);
    }
}
