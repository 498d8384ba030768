/*
 * Declares managed runtime-callable wrappers for a COM engine's query, recordset, recordset
 * collection, recordset copier and repairer coclasses. It also declares the dispatch event
 * interfaces those coclasses raise and managed delegate types shaped like their callbacks. Every
 * class method here is extern with InternalCall, so the managed side has no bodies and no fields,
 * and all state lives in the native objects the wrappers point to. The marshalling attributes fix
 * the form each value takes across COM: object parameters and returns travel as VARIANTs, engine
 * objects as interface pointers, strings as BSTRs, and bool as VARIANT_BOOL. Objects pass between
 * the wrappers by these signatures: a query opens a recordset, recordsets are cloned, collected,
 * looked up and enumerated, and fields and tables feed the copier. Calls run from managed code
 * into the native objects, while events run the other way through the dispatch sink interfaces
 * named in ComSourceInterfaces.
 */
namespace GDBEngineLib
{
    /// <summary>
    /// Because the class is ComImport with a GUID, constructing it with new asks COM to create the
    /// native object registered under that CLSID. If that class is not registered on the machine,
    /// construction throws a COMException. ClassInterfaceType.None means no class interface is
    /// generated, so members are reached through the listed interfaces. DefaultMember makes Fields
    /// the member late-bound callers use when the object is indexed without a name.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E4548A-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Fields")]
    public class GDBQueryClass : IGDBQuery, GDBQuery
    {
        
        /// <summary>
        /// The runtime forwards the call to the native object under this DispId, so the extern
        /// declaration needs no managed body. The bool result crosses COM as a VARIANT_BOOL: zero
        /// arrives as false and any other value as true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsSimple();
        
        /// <summary>
        /// Permission is a plain int here, whereas the recordset's version takes an enum. Any
        /// 32-bit value compiles and is passed unchanged, with no range check on the managed side.
        /// A failing HRESULT from the native call surfaces as an exception because the method is
        /// not marked PreserveSig.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002000C)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetPermission([global::System.Runtime.InteropServices.InAttribute()] int Permission);
        
        /// <summary>
        /// The result comes back as a COM interface pointer, wrapped in a runtime-callable wrapper
        /// and typed as the GDBQuery interface. A null pointer from the native side arrives as a
        /// null reference, so callers that chain calls on the result should check for it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002000E)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBQuery Clone();
        
        /// <summary>
        /// Field is marshalled as an interface pointer, so it must be a COM object or something the
        /// runtime can expose as one; null is sent as a null pointer. MarkerNumber goes as a 32-bit
        /// signed int, so 1 arrives as 1 and -1 as -1 without any check here. The returned
        /// parameter object is wrapped the same way as the Clone result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBSQLParameter CreateSQLParameter([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField Field, [global::System.Runtime.InteropServices.InAttribute()] int MarkerNumber);
        
        /// <summary>
        /// OptionalAttribute marks Active as omittable for COM callers, but the C# signature still
        /// has the slot. Passing Type.Missing marshals as a VT_ERROR VARIANT carrying
        /// DISP_E_PARAMNOTFOUND, the COM sign for an absent argument. Any other value is converted
        /// to a VARIANT of its own type, for example true becomes VT_BOOL. The call yields the
        /// GDBRecordset interface, which is how a query hands data to the recordset wrapper below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020029)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBRecordset OpenRecordset([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Active);
        
        /// <summary>
        /// This takes no arguments and returns nothing, so its only visible effect on the managed
        /// side is an exception when the native call reports failure.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002002A)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void NotCataloged();
        
        /// <summary>
        /// Like the other void members, a failure HRESULT here is turned into an exception by the
        /// interop layer rather than being returned, so callers detect failure with try/catch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002002B)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        
        /// <summary>
        /// Both coordinates come back as VARIANTs converted to boxed managed objects. Their runtime
        /// type depends on the VARIANT type the native side writes, for example VT_I4 becomes int
        /// and VT_R8 becomes double. Test the type before casting, and note that a VT_EMPTY result
        /// arrives as null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002002D)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetScreenBase([global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object X, [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y);
        
        /// <summary>
        /// X and Y are converted from whatever managed object is passed, so the native side sees
        /// the caller's type rather than a fixed one. A boxed double 10.5 goes as VT_R8, an int 10
        /// as VT_I4 and null as VT_EMPTY. Nothing here rejects a mismatched type before the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002002E)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetScreenBase([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Y);
        
        /// <summary>
        /// Same out-VARIANT pattern as the base coordinates. Width and Height are always assigned
        /// on return, as out parameters must be, but either may hold null if the native side leaves
        /// the VARIANT empty.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002002F)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetScreenExtent([global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        /// <summary>
        /// Width and Height travel as VARIANTs built from the caller's values, so the managed side
        /// does not reject null or non-numeric arguments before the call. Any validation happens
        /// natively and shows up here only as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020030)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetScreenExtent([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Width, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Height);
        
        /// <summary>
        /// Table is passed as an interface pointer, and the answer returns as a VARIANT_BOOL mapped
        /// to bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020033)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsCompatible([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBTable Table);
        
        /// <summary>
        /// Both enums pass as their underlying integer values. A value cast from an int outside the
        /// declared members still reaches the native object unchecked, and only the native side can
        /// refuse it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002003A)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBFieldSearchCondition CreateBracket([global::System.Runtime.InteropServices.InAttribute()] global::GDBEngineLib.GdbLogicalOps LogicalOperator, [global::System.Runtime.InteropServices.InAttribute()] global::GDBEngineLib.GdbBrackets BracketType);
    }
    
    /// <summary>
    /// This is an outgoing event interface: a managed object implementing it receives callbacks
    /// once connected to the native source's connection point. InterfaceIsIDispatch means the
    /// source calls members through IDispatch::Invoke by DispId. As a result, those numbers, not
    /// method names or order, must match what the source fires. The TypeLibType value 4096 is
    /// TypeLibTypeFlags.FDispatchable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45542-1644-11D6-876B-008048DD5B76")]
    public interface GDBRecordsetEvents
    {
        
        /// <summary>
        /// PreserveSig keeps the signature exactly as written instead of rewriting it around an
        /// HRESULT. The int argument reaches the sink as a 32-bit value unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BuildState([global::System.Runtime.InteropServices.InAttribute()] int BuildState);
        
        /// <summary>
        /// A parameterless callback. A sink that gave this method another DispId would no longer be
        /// reached by the source's Invoke.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Deactivated();
    }
    
    /// <summary>
    /// This is the managed handler shape for the BuildState callback, and its int parameter mirrors
    /// the sink method's. ComVisible(false) keeps the delegate type out of what is exposed to COM,
    /// since only managed subscribers use it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRecordsetEvents_BuildStateEventHandler([global::System.Runtime.InteropServices.InAttribute()] int BuildState);
    
    /// <summary>
    /// The handler shape for the parameterless Deactivated callback, also hidden from COM.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRecordsetEvents_DeactivatedEventHandler();
    
    /// <summary>
    /// ComSourceInterfaces names the event interface the wrapper connects to when managed code
    /// subscribes. The value is a list of names separated by null characters and ended by a double
    /// null, which is why this single-name list ends in \0\0. The native object lives as long as
    /// this wrapper holds its reference, that is, until the wrapper is collected or
    /// Marshal.ReleaseComObject drops it. Calling a member after the final release throws
    /// InvalidComObjectException.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45490-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("GDBEngineLib.GDBRecordsetEvents\0\0")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Fields")]
    public class GDBRecordsetClass : IGDBRecordset, GDBRecordset, GDBRecordsetEvents_Event
    {
        
        /// <summary>
        /// Unlike the query's version, Permission is typed as an enum here. It still crosses as its
        /// underlying integer, so a cast out-of-range value is not caught on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetPermission([global::System.Runtime.InteropServices.InAttribute()] global::GDBEngineLib.GdbRecordsetPermissions Permission);
        
        /// <summary>
        /// The returned recordset arrives as a new runtime-callable wrapper typed as the
        /// GDBRecordset interface, or null if the native side returns a null pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020013)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBRecordset Clone();
        
        /// <summary>
        /// Table goes as an interface pointer. A null reference sends a null pointer, and the
        /// native object decides whether that fails.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBTable Table);
        
        /// <summary>
        /// Value is converted to a VARIANT from its managed type, so a string becomes VT_BSTR and
        /// 42 becomes VT_I4. Passing a different managed type can change what the native side
        /// receives.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020015)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Find([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// RelativePos is a 32-bit signed int, so a negative offset such as -3 arrives as -3.
        /// Nothing on the managed side clamps it to the number of records.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Move([global::System.Runtime.InteropServices.InAttribute()] int RelativePos);
        
        /// <summary>
        /// The navigation calls carry no arguments and return nothing. The wrapper keeps no
        /// position of its own, so every position change and read goes across COM to the native
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020017)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        /// <summary>
        /// Reports failure only by exception, since the method is void and not PreserveSig.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MovePrevious();
        
        /// <summary>
        /// No arguments cross COM here. Only the DispId tells the native object which member is
        /// meant.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020019)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveFirst();
        
        /// <summary>
        /// Same dispatch pattern as the other navigation calls; any result is observed later
        /// through other members, not returned here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002001A)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveLast();
        
        /// <summary>
        /// Feature is marshalled as an interface pointer, so it must be an engine feature object or
        /// another COM-exposable object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002001B)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveByFeature([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBFeature Feature);
        
        /// <summary>
        /// Field goes as an interface pointer and Value as a VARIANT, so the key's managed type
        /// decides the VARIANT type. For example, "A" is sent as VT_BSTR and 7 as VT_I4.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002001C)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Seek([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField Field, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// recNumber is passed as a plain 32-bit int, so 0 and negative values reach the native
        /// object unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002002E)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddNew([global::System.Runtime.InteropServices.InAttribute()] int recNumber);
        
        /// <summary>
        /// A failure reported by the native object surfaces here as an exception rather than a
        /// return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020031)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        
        /// <summary>
        /// Void and argument-free: the native object decides what is affected, and failures arrive
        /// as exceptions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020033)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Both enum arguments pass as their underlying integers, in the order given, and neither
        /// is range-checked here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020034)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMark([global::System.Runtime.InteropServices.InAttribute()] global::GDBEngineLib.GdbMarkState MarkState, [global::System.Runtime.InteropServices.InAttribute()] global::GDBEngineLib.GdbScopeTypes Scope);
        
        /// <summary>
        /// No arguments or result. Its effect is visible only through later calls on the same
        /// native object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020038)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BulkChanges();
        
        /// <summary>
        /// FeatureType travels as an interface pointer and Scope as its underlying integer.
        /// UseWindow is optional in the COM sense, so pass Type.Missing to omit it; that sends a
        /// VT_ERROR VARIANT with DISP_E_PARAMNOTFOUND. The featureset comes back wrapped as the
        /// GDBFeatureset interface, or null for a null pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002003B)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBFeatureset OpenFeatureset([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBFeatureType FeatureType, [global::System.Runtime.InteropServices.InAttribute()] global::GDBEngineLib.GdbScopeTypes Scope, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object UseWindow);
        
        /// <summary>
        /// Feature is passed as an interface pointer, and the VARIANT_BOOL answer is mapped to
        /// bool, with any nonzero value read as true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002003C)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsConnected([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBFeature Feature);
        
        /// <summary>
        /// Operation is optional in the COM sense: Type.Missing marks it absent, and any other
        /// value is sent as a VARIANT of its managed type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002003D)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBFeature Feature, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Operation);
        
        /// <summary>
        /// Takes the same argument shape as Connect, including the Type.Missing convention for
        /// leaving Operation out.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6002003E)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBFeature Feature, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Operation);
        
        /// <summary>
        /// This is a native member of the recordset. Managed references to the wrapper stay valid
        /// objects afterwards, because releasing the COM reference is a separate step done by
        /// Marshal.ReleaseComObject or collection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020040)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// Field goes as an interface pointer, and the bool result arrives through VARIANT_BOOL
        /// conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020041)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SyncFieldChanged([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField Field);
        
        /// <summary>
        /// The argument is itself a GDBRecordset, so a wrapper obtained from Clone or the
        /// collection can be passed back in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020042)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SyncRecordsetChanged([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBRecordset Recordset);
        
        /// <summary>
        /// Void and argument-free. Any failure in the native call surfaces as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020043)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Takes nothing and returns nothing; its only observable managed-side result is success or
        /// an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020048)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clean();
        
        /// <summary>
        /// Forwarded by DispId like the rest. The managed wrapper keeps no flag recording that it
        /// ran.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020049)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Deactivate();
    }
    
    /// <summary>
    /// This class wraps a native collection of recordsets. Implementing IEnumerable lets foreach
    /// iterate it through GetEnumerator. DefaultMember makes Item the default member for late-bound
    /// callers, consistent with Item's DispId of 0.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E454C8-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBRecordsetsClass : IGDBRecordsets, GDBRecordsets, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the COM default member. objectID is sent as a VARIANT of its
        /// managed type, so 0 goes as VT_I4 and a string as VT_BSTR. Which kinds of ID the
        /// collection accepts is decided natively, and a lookup failure arrives as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBRecordset Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler turns the IEnumVARIANT the native side
        /// returns into a managed IEnumerator, and the reverse when managed code is called. Items
        /// come out as object converted from VARIANTs, so foreach code must cast them, for example
        /// to GDBRecordset.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// objectID uses the same VARIANT conversion as Item. That lets a caller test a key here
        /// before calling Item with it instead of catching an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Has([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The key is converted to a VARIANT exactly as in Item, so the same managed value names
        /// the same entry in both calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The @ prefix lets the C# keyword object serve as the parameter name. The recordset is
        /// passed as an interface pointer, so any GDBRecordset wrapper can be appended.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBRecordset @object);
    }
    
    /// <summary>
    /// ComSourceInterfaces ties this class to the copier event interface below, using the same
    /// double-null-terminated name list. DefaultMember makes SourceFields the member late-bound
    /// callers use by default.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("75671A07-5EE7-4E9A-A8BB-B4972DE306B0")]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("GDBEngineLib.GDBRecordsetCopierEvents\0\0")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("SourceFields")]
    public class GDBRecordsetCopierClass : IGDBRecordsetCopier, GDBRecordsetCopier, GDBRecordsetCopierEvents_Event
    {
        
        /// <summary>
        /// Value crosses as VARIANT_BOOL. The result is the native integer reinterpreted as the
        /// enum type, so a value outside its declared members can still arrive and should have a
        /// fallback branch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GdbCopyAutoFieldMatchResults AutoMatchFields([global::System.Runtime.InteropServices.InAttribute()] bool Value);
        
        /// <summary>
        /// Both fields travel as interface pointers, in this order. Swapping the arguments sends a
        /// different pair to the native object, which decides what that means.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MatchFields([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField firstField, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField secondField);
        
        /// <summary>
        /// The field is sent as an interface pointer, and the VARIANT_BOOL reply becomes bool.
        /// Together with MatchedField, this allows a check before asking for the counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool HasMatchedField([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField Field);
        
        /// <summary>
        /// The counterpart field returns as an interface pointer wrapped as GDBField. A null
        /// pointer arrives as null, so check the result before using it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::GDBEngineLib.GDBField MatchedField([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField Field);
        
        /// <summary>
        /// The int result is passed through as a raw 32-bit value. The managed side gives it no
        /// enum type, so its meaning has to come from the native object's contract.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FieldWarning([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField Field);
        
        /// <summary>
        /// aField goes as an interface pointer and aBoolean as VARIANT_BOOL. IsReferenceSubstituted
        /// takes the same field, so a setting made here can be read back there.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubstituteReference([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField aField, [global::System.Runtime.InteropServices.InAttribute()] bool aBoolean);
        
        /// <summary>
        /// Answers for the same field shape SubstituteReference accepts, with the bool result
        /// converted from VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsReferenceSubstituted([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField aField);
        
        /// <summary>
        /// No arguments or result. Outcomes reach managed code only through exceptions or the
        /// copier's event callbacks.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020017)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Perform();
    }
    
    /// <summary>
    /// This is the copier's outgoing dispatch interface, wired the same way as the recordset
    /// events: the native source calls Invoke with these DispIds. It differs in that two members
    /// return values to the caller.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("B307D0A2-5F64-4408-AD5B-2E7F0B5B9EB4")]
    public interface GDBRecordsetCopierEvents
    {
        
        /// <summary>
        /// Count arrives as a 32-bit int. PreserveSig keeps the void signature as written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyStart([global::System.Runtime.InteropServices.InAttribute()] int Count);
        
        /// <summary>
        /// Number reaches the sink unchanged as a 32-bit int. Nothing on the managed side relates
        /// it to the count given in CopyStart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopiedRecord([global::System.Runtime.InteropServices.InAttribute()] int Number);
        
        /// <summary>
        /// Message arrives as a BSTR converted to a managed string. A null BSTR arrives as null, so
        /// handlers should allow for it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyMessage([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// Count arrives as a plain 32-bit int; the managed side does not compare it with the
        /// CopyStart count.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyEnd([global::System.Runtime.InteropServices.InAttribute()] int Count);
        
        /// <summary>
        /// This callback returns a value: the sink's object result is converted to a VARIANT and
        /// handed back to the native caller, so returning null sends VT_EMPTY. PreserveSig keeps
        /// the object as the direct return instead of an out parameter behind an HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object FromBoolean([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField aField, [global::System.Runtime.InteropServices.InAttribute()] bool aBoolean);
        
        /// <summary>
        /// The sink receives aValue as a VARIANT converted to object and returns an object
        /// converted back to a VARIANT. For example, a handler returning true sends VT_BOOL and one
        /// returning 1 sends VT_I4.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object ToBoolean([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField aField, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object aValue);
    }

    /// <summary>
    /// Managed handler shape for CopyStart. Like the other delegates here it is ComVisible(false)
    /// and mirrors the sink method's parameters.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRecordsetCopierEvents_CopyStartEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Count);
    
    /// <summary>
    /// The int parameter mirrors CopiedRecord's, so a handler sees the same value the source
    /// passed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRecordsetCopierEvents_CopiedRecordEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Number);
    
    /// <summary>
    /// The BStr marshalling mirrors the sink method, so the handler gets a managed string, or null
    /// for a null BSTR.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRecordsetCopierEvents_CopyMessageEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
    
    /// <summary>
    /// The handler shape for CopyEnd, carrying the same 32-bit count.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRecordsetCopierEvents_CopyEndEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Count);
    
    /// <summary>
    /// The return marshalling as a VARIANT mirrors FromBoolean, so whatever a handler returns must
    /// be convertible to a VARIANT.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    public delegate object GDBRecordsetCopierEvents_FromBooleanEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField aField, [global::System.Runtime.InteropServices.InAttribute()] bool aBoolean);
    
    /// <summary>
    /// Handlers take the field and a converted VARIANT value and must return an object that
    /// converts back to a VARIANT, matching ToBoolean.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    public delegate object GDBRecordsetCopierEvents_ToBooleanEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::GDBEngineLib.GDBField aField, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object aValue);
    
    /// <summary>
    /// The repairer's outgoing dispatch interface. As with the other sinks, delivery depends on
    /// these DispIds matching what the native source fires.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45520-1644-11D6-876B-008048DD5B76")]
    public interface GDBRepairerEvents
    {
        
        /// <summary>
        /// A parameterless callback. PreserveSig keeps its void signature unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RepairStart();
        
        /// <summary>
        /// Count arrives as a 32-bit int, passed straight through to the sink.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RepairedItems([global::System.Runtime.InteropServices.InAttribute()] int Count);
        
        /// <summary>
        /// Number arrives unchanged as a 32-bit int. It differs from RepairedItems only by DispId
        /// and parameter name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RepairedItem([global::System.Runtime.InteropServices.InAttribute()] int Number);
        
        /// <summary>
        /// The BSTR message becomes a managed string, or null when the native side sends a null
        /// BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RepairMessage([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// Successful crosses as VARIANT_BOOL, so any nonzero value the source sends is read as
        /// true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RepairEnd([global::System.Runtime.InteropServices.InAttribute()] bool Successful);
    }
    
    /// <summary>
    /// Managed handler shape for RepairStart, kept out of COM by ComVisible(false).
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRepairerEvents_RepairStartEventHandler();
    
    /// <summary>
    /// The handler receives the same managed string conversion of the BSTR message as the sink
    /// method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRepairerEvents_RepairMessageEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
    
    /// <summary>
    /// The handler's bool mirrors the sink's VARIANT_BOOL parameter.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void GDBRepairerEvents_RepairEndEventHandler([global::System.Runtime.InteropServices.InAttribute()] bool Successful);
    
    /// <summary>
    /// This class wraps the native repairer and names GDBRepairerEvents as its event source.
    /// Construction needs the coclass registered under this GUID, and otherwise throws a
    /// COMException.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("A5E45522-1644-11D6-876B-008048DD5B76")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("GDBEngineLib.GDBRepairerEvents\0\0")]
    public class GDBRepairerClass : IGDBRepairer, GDBRepairer, GDBRepairerEvents_Event
    {
        
        /// <summary>
        /// Takes no arguments and returns nothing. Progress and outcome reach managed code only
        /// through the repairer event callbacks or an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Repair();
    }
}
