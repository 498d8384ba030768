/*
 * Forwards field-matching operations to a COM object. AllPossibleCrossTables returns a bare
 * VARIANT whose contents the caller must inspect. AutoMatchFields returns a result enum, and
 * MatchFields sends a pair of fields across. HasMatchedField, MatchedField and FieldWarning each
 * ask about a single field. Every call goes straight to the COM side, and no managed state is
 * kept.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("1EC80300-64CD-4B7A-A73C-EFA9993DD667")]
    [DefaultMember("LinkedTableFields")]
    public class GDBIndirectLinkTuningToolClass : IGDBIndirectLinkTuningTool, GDBIndirectLinkTuningTool
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object AllPossibleCrossTables();
        /// <summary>
        /// The bool argument is passed by value, and the outcome comes back as a
        /// GdbCopyAutoFieldMatchResults value.
        /// </summary>
        [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GdbCopyAutoFieldMatchResults AutoMatchFields([In] bool Value);
        /// <summary>
        /// Both fields go over as interface pointers, and nothing is returned.
        /// </summary>
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MatchFields([In, MarshalAs(UnmanagedType.Interface)] GDBField firstField, [MarshalAs(UnmanagedType.Interface), In] GDBField secondField);
        /// <summary>
        /// The field is passed as an interface pointer, and the COM side answers with a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010007)]
        public virtual extern bool HasMatchedField([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);
        /// <summary>
        /// The result is an interface pointer to a GDBField, returned for the field passed in.
        /// </summary>
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBField MatchedField([MarshalAs(UnmanagedType.Interface), In] GDBField Field);
        /// <summary>
        /// The warning comes back as a plain integer, and its meaning is defined by the COM object.
        /// </summary>
        [DispId(0x60010009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FieldWarning([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);
    }
}
