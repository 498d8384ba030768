/*
 * Declares managed wrappers for COM classes and dispatch event interfaces of a geodatabase engine,
 * covering a checker, a coordinate transformer, a copier's events, a data link and a keyed
 * collection of data links. None of the extern methods has a managed body; the runtime forwards
 * each call to the underlying COM object and matches members by their DispId. GDBCheckerClass also
 * wires up GDBCheckerEvents, so handlers attached through GDBCheckerEvents_Event receive calls
 * from the COM object. The delegate types give managed signatures matching those event methods.
 */
namespace GDBEngineLib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;
    
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members
    /// through the implemented interfaces. The source-interface string is a null-separated list
    /// ending in a double null; it names GDBCheckerEvents as the interface whose calls the runtime
    /// turns into managed events.
    /// </summary>
    [ComImport()]
    [GuidAttribute("A5E45519-1644-11D6-876B-008048DD5B76")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("GDBEngineLib.GDBCheckerEvents\0\0")]
    public class GDBCheckerClass : IGDBChecker, GDBChecker, GDBCheckerEvents_Event {
        
        [DispIdAttribute(0x60020000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCheckOption([In] int Option);
        
        /// <summary>
        /// Option is a plain int code, the same kind of value GetCheckOption takes, paired with a
        /// boolean flag.
        /// </summary>
        [DispIdAttribute(0x60020001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetCheckOption([In] int Option, [In] bool Value);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any outcome reaches the caller only through
        /// the object's state or its event interface.
        /// </summary>
        [DispIdAttribute(0x60020002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Check();
    }
    
    /// <summary>
    /// As a pure IDispatch interface, the COM object invokes these methods by DispId rather than by
    /// vtable slot, so each DispId must match the one the object fires.
    /// </summary>
    [ComImport()]
    [GuidAttribute("A5E4551C-1644-11D6-876B-008048DD5B76")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(4096)]
    public interface GDBCheckerEvents {
        
        /// <summary>
        /// PreserveSig keeps the raw COM signature, so a failure code from the call is not turned
        /// into a managed exception.
        /// </summary>
        [PreserveSig()]
        [DispIdAttribute(0x60020000)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CheckStart();
        
        [PreserveSig()]
        [DispIdAttribute(0x60020001)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CheckedItems([In] int Count);
        
        [PreserveSig()]
        [DispIdAttribute(0x60020002)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CheckedItem([In] int Number);
        
        /// <summary>
        /// The message arrives as a COM BSTR and is marshalled to a managed string.
        /// </summary>
        [PreserveSig()]
        [DispIdAttribute(0x60020003)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CheckMessage([In] [MarshalAs(UnmanagedType.BStr)] string Message);
        
        [PreserveSig()]
        [DispIdAttribute(0x60020004)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CheckEnd([In] int Count);
    }
    
    /// <summary>
    /// Each delegate mirrors one event method's parameters; ComVisible(false) keeps these
    /// managed-only types out of what COM sees.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void GDBCheckerEvents_CheckEndEventHandler([In] int Count);
    
    [ComVisibleAttribute(false)]
    public delegate void GDBCheckerEvents_CheckStartEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void GDBCheckerEvents_CheckedItemEventHandler([In] int Number);
    
    [ComVisibleAttribute(false)]
    public delegate void GDBCheckerEvents_CheckedItemsEventHandler([In] int Count);
    
    [ComImportAttribute()]
    [GuidAttribute("A5E454A8-1644-11D6-876B-008048DD5B76")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GDBCoordinatesTransformerClass : IGDBCoordinatesTransformer, GDBCoordinatesTransformer {
        
        /// <summary>
        /// The copy comes back as a COM interface pointer typed as GDBCoordinatesTransformer.
        /// </summary>
        [DispIdAttribute(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern GDBCoordinatesTransformer Clone();
        
        /// <summary>
        /// UnmanagedType.Struct on object parameters marshals them as VARIANTs, so coordinates can
        /// travel as any VARIANT-compatible value; the two results come back through out VARIANTs,
        /// and Direction selects which way to convert.
        /// </summary>
        [DispIdAttribute(0x6002000B)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Transform([In] [MarshalAs(UnmanagedType.Struct)] object SrcX, [In] [MarshalAs(UnmanagedType.Struct)] object SrcY, [MarshalAs(UnmanagedType.Struct)] out object DestX, [MarshalAs(UnmanagedType.Struct)] out object DestY, [In] GdbTransDirection Direction);
        
        /// <summary>
        /// Both the input array and the result travel as single VARIANTs, so the caller must cast
        /// the returned object to the array type it expects.
        /// </summary>
        [DispIdAttribute(0x6002000C)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern object TransformArray([In] [MarshalAs(UnmanagedType.Struct)] object SrcArray, [In] GdbTransDirection Direction);
        
        /// <summary>
        /// DestDIB is passed by reference as a VARIANT, so the caller's value goes in and may be
        /// replaced on return; SrcLoc and DestLoc state where each image is stored.
        /// </summary>
        [DispIdAttribute(0x6002000D)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void TransformDIB([In] GdbImageStorages SrcLoc, [In] [MarshalAs(UnmanagedType.Struct)] object SrcDIB, [In] GdbImageStorages DestLoc, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object DestDIB);
    }
    
    [ComImport()]
    [GuidAttribute("1C0C647B-0C7D-47BA-BC82-FCF00D615EF9")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(4096)]
    public interface GDBCopierEvents {
        
        [PreserveSig()]
        [DispIdAttribute(0x60020000)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CopyStart([In] int Count);
        
        [PreserveSig()]
        [DispIdAttribute(0x60020001)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CopiedComponent([In] int Number);
        
        [PreserveSig()]
        [DispIdAttribute(0x60020002)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CopyMessage([In] [MarshalAs(UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// The whole result arrives as one VARIANT, so the handler must cast it.
        /// </summary>
        [PreserveSig()]
        [DispIdAttribute(0x60020003)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CopyEnd([In] [MarshalAs(UnmanagedType.Struct)] object Array);
    }
    
    [ComVisibleAttribute(false)]
    public delegate void GDBCopierEvents_CopiedComponentEventHandler([In] int Number);
    
    [ComVisibleAttribute(false)]
    public delegate void GDBCopierEvents_CopyStartEventHandler([In] int Count);
    
    [ComImportAttribute()]
    [GuidAttribute("A5E4553A-1644-11D6-876B-008048DD5B76")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GDBDataLinkClass : IGDBDataLink, GDBDataLink {
        
        /// <summary>
        /// Both fields cross as COM interface pointers, and the new pair object is returned the
        /// same way.
        /// </summary>
        [DispIdAttribute(0x6002000B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern GDBLinkFieldsPair CreateLinkFieldsPair([In] [MarshalAs(UnmanagedType.Interface)] GDBField LinkField, [In] [MarshalAs(UnmanagedType.Interface)] GDBField DataField);
        
        [DispIdAttribute(0x60020011)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
    }
    
    /// <summary>
    /// DefaultMember("Item") together with DispId 0 on Item makes Item the default member, reached
    /// by indexing through late binding.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("A5E4553C-1644-11D6-876B-008048DD5B76")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Item")]
    public class GDBDataLinksClass : IGDBDataLinks, GDBDataLinks, IEnumerable {
        
        /// <summary>
        /// objectID is a VARIANT, so any VARIANT-compatible key can be passed.
        /// </summary>
        [DispIdAttribute(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern GDBDataLink Item([In] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot; the custom marshaler wraps the COM
        /// enumerator as an IEnumerator so foreach works over the collection.
        /// </summary>
        [DispIdAttribute(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes the same VARIANT key as Item and Delete and returns a boolean.
        /// </summary>
        [DispIdAttribute(0x60020003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool Has([In] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        [DispIdAttribute(0x60020004)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In] [MarshalAs(UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The @ prefix lets the reserved word object serve as the parameter name.
        /// </summary>
        [DispIdAttribute(0x60020005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Append([In] [MarshalAs(UnmanagedType.Interface)] GDBDataLink @object);
    }
}
