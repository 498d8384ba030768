/*
 * Declares COM interop contracts for a native engine library: an event interface with four
 * copy-progress callbacks, a data link that pairs fields and updates, and a keyed collection of
 * data links. Every method is InternalCall, so the runtime forwards calls through COM rather than
 * running a managed body. The Guid and DispId attributes must match the server's type library, or
 * late-bound dispatch will not reach the right member.
 */
namespace GDBEngineLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Dual and dispatchable, so callers can bind through the vtable or through IDispatch by
    /// DispId.
    /// </summary>
    [GuidAttribute("AEFFDC96-CEF8-4439-8B80-3FDC4F332679")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface IGDBCopierEvents
    {
        
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CopyStart([InAttribute()] int Count);
        
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CopiedComponent([InAttribute()] int Number);
        
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CopyMessage([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Message);
        
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CopyEnd([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Array);
    }
    
    [GuidAttribute("A5E45539-1644-11D6-876B-008048DD5B76")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface IGDBDataLink
    {
        
        /// <summary>
        /// Both fields go in as interface pointers and the pair comes back as one. The DispIds here
        /// are not consecutive, so each must be copied exactly rather than renumbered.
        /// </summary>
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBLinkFieldsPair CreateLinkFieldsPair([InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBField LinkField, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBField DataField);
        
        [DispIdAttribute(1610743825)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Update();
    }
    
    [DefaultMemberAttribute("Item")]
    [GuidAttribute("A5E4553B-1644-11D6-876B-008048DD5B76")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface IGDBDataLinks : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId 0 is the value member, which with DefaultMember("Item") lets callers index the
        /// collection directly. The key arrives as a VARIANT.
        /// </summary>
        [DispIdAttribute(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBDataLink Item([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// DispId -4 marks the enumerator, and the custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator so foreach works. The new modifier hides the inherited
        /// IEnumerable member.
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool Has([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The @ prefix lets the C# keyword object serve as the parameter name.
        /// </summary>
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Append([InAttribute()] [MarshalAs(UnmanagedType.Interface)] GDBDataLink @object);
    }
}
