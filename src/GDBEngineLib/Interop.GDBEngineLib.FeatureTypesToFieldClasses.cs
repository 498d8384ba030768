/*
 * Declares managed wrappers for COM classes of the GDBEngineLib library, so .NET code can create
 * these objects and call them like ordinary classes. Each class is a COM import. Constructing one
 * asks COM to create the object registered under its GUID. Each extern method has no managed body:
 * the runtime forwards the call to the COM object through the interface that declares it, and a
 * failed result comes back as an exception. Objects move between these classes only as COM
 * interface pointers or VARIANT-marshalled values, so the COM side owns all state and ordering
 * rules.
 */
namespace GDBEngineLib {
    
    
    /// <summary>
    /// Creating this class with new starts COM activation for the GUID below, and that fails with
    /// an exception if no class is registered under it. With ClassInterfaceType.None there is no
    /// class interface, so late-bound callers reach the object only through its listed interfaces.
    /// ComSourceInterfaces names GDBSewerEvents as the event source, in the null-separated,
    /// double-null-ended list form that attribute expects, so handlers added through
    /// GDBSewerEvents_Event are hooked to the COM object's connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45528-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("GDBEngineLib.GDBSewerEvents\0\0")]
    public class GDBFeatureTypeSewerClass : IGDBFeatureTypeSewer, GDBFeatureTypeSewer, GDBSewerEvents_Event {
        
        /// <summary>
        /// Sew and Rollback take no arguments and return nothing. A caller learns of failure only
        /// through the exception the runtime raises for a failing result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Sew();
        
        /// <summary>
        /// The same DispId numbers reappear on other classes in this namespace, for example on
        /// GDBFeatureTypesClass.Delete. That is harmless because dispatch ids are scoped to each
        /// interface, and early-bound calls use the interface's slot order rather than these ids.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Rollback();
    }
    
    /// <summary>
    /// A COM collection of GDBFeatureType objects. DefaultMember names Item, so languages that
    /// honour it treat Item as the indexer or default call. IEnumerable lets foreach walk the items
    /// through GetEnumerator.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("A5E454D0-1644-11D6-876B-008048DD5B76")]
    public class GDBFeatureTypesClass : IGDBFeatureTypes, GDBFeatureTypes, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId 0 is the standard dispatch id for an object's default value, so late-bound code
        /// that calls the collection like a function reaches Item. The key is marshalled as a
        /// VARIANT, so any value that converts to a VARIANT can be passed. Which keys are accepted
        /// is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFeatureType Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the COM
        /// IEnumVARIANT it returns as a .NET IEnumerator. Each element arrives as object, so a
        /// foreach that declares GDBFeatureType casts each element and throws if an item is of
        /// another type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Has takes the same VARIANT key as Item and Delete, so one key value can be used across
        /// all three calls. The COM result is converted to a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Delete returns nothing. A key that the COM object rejects comes back as an exception,
        /// not as a silent no-op on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The item goes to COM as an interface pointer. A GDBFeatureType obtained from this
        /// library is passed through as-is. A managed object implementing the interface would be
        /// exposed to COM through a runtime-made wrapper instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureType @object);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Feature")]
    [System.Runtime.InteropServices.GuidAttribute("A5E454A2-1644-11D6-876B-008048DD5B76")]
    public partial class GDBFeaturesetClass : IGDBFeatureset, GDBFeatureset {
        
        /// <summary>
        /// Clone returns another GDBFeatureset interface wrapped in its own runtime callable
        /// wrapper, separate from the one on this object. Later calls on the clone go to whichever
        /// COM object the library returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFeatureset Clone();
        
        /// <summary>
        /// RelativePos is a plain 32-bit int passed by value. The managed side applies no range
        /// check, so negative or out-of-range offsets reach COM unchanged, and any rejection
        /// surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Move([System.Runtime.InteropServices.InAttribute()] int RelativePos);
        
        /// <summary>
        /// MoveNext here is a COM call that returns nothing. It is not IEnumerator.MoveNext, and it
        /// gives no bool to end a loop with.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        /// <summary>
        /// MovePrevious, like the other Move members, takes no result back. A caller reads the
        /// outcome through other members of the feature set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MovePrevious();
        
        /// <summary>
        /// MoveFirst and MoveLast take no arguments, so only the COM object's own state decides
        /// where they land.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveFirst();
        
        /// <summary>
        /// MoveLast is dispatched with its own id, next after MoveFirst in the interface order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveLast();
        
        /// <summary>
        /// The recordset goes in as a COM interface pointer. Null is marshalled as a null pointer,
        /// and what COM does with it is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveByRecordset([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBRecordset Recordset);
        
        /// <summary>
        /// This Delete takes no key, unlike the collection Delete methods that take a VARIANT
        /// objectID, so it acts on the object's own current state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// BulkChanges takes no arguments and returns nothing. Its effect is visible only through
        /// later calls on the same COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BulkChanges();
        
        /// <summary>
        /// The query goes to COM as an interface pointer, and the result comes back as a
        /// GDBRecordset interface wrapped for managed use. That recordset can later be passed to
        /// MoveByRecordset or SyncRecordsetChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBRecordset OpenRecordset([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBQuery Query);
        
        /// <summary>
        /// Permission is a GdbFeaturesetPermissions enum, passed to COM as its underlying integer.
        /// Compare GDBFieldClass.GetPermission, which takes a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetPermission([System.Runtime.InteropServices.InAttribute()] GdbFeaturesetPermissions Permission);
        
        /// <summary>
        /// Close is an ordinary COM call. It does not release the runtime callable wrapper; that
        /// still happens at finalization or through Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// Each Sync method passes one object as an interface pointer and returns the COM result
        /// converted to a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SyncFeaturesetChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureset Featureset);
        
        /// <summary>
        /// SyncRecordsetChanged takes a GDBRecordset, such as one from OpenRecordset, as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SyncRecordsetChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBRecordset Recordset);
        
        /// <summary>
        /// Three inputs go to COM in order: the feature as an interface pointer, Changes as the
        /// integer value of GdbFeatureChanges, and OldFeatureType as an interface pointer. None of
        /// them is checked on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SyncFeatureChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeature Feature, [System.Runtime.InteropServices.InAttribute()] GdbFeatureChanges Changes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureType OldFeatureType);
        
        /// <summary>
        /// Refresh takes no arguments and returns nothing, so a caller sees its effect only through
        /// later reads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Each of the four outputs comes back as a VARIANT converted to a managed object, for
        /// example a boxed double if COM returns a double VARIANT. Callers must cast or convert
        /// each value, and an empty VARIANT arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMBB([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X1, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y1, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X2, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y2);
        
        /// <summary>
        /// Layer is optional and travels as a VARIANT. Passing System.Type.Missing marks it as
        /// omitted for COM. The bookmark comes back as an untyped VARIANT, so callers should keep
        /// it as the object they received.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object CreateBookmark([System.Runtime.InteropServices.InAttribute()] int FeatureNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Layer);
        
        /// <summary>
        /// Operation is the integer value of GdbLogicalOps. The result is a GDBFeatureset interface
        /// returned by COM, kept apart from the two inputs on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFeatureset Combine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureset Featureset, [System.Runtime.InteropServices.InAttribute()] GdbLogicalOps Operation);
        
        /// <summary>
        /// MBB has the same signature and out-parameter marshalling as GetMBB but a different
        /// dispatch id, so it is a separate COM member. The four values need the same casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MBB([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X1, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y1, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X2, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y2);
    }
    
    /// <summary>
    /// A COM object for one feature set condition, created through the GUID below like the other
    /// classes. Clone and the two placement calls each pass or return GDBFeaturesetCondition
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("A5E4549C-1644-11D6-876B-008048DD5B76")]
    public class GDBFeaturesetConditionClass : IGDBFeaturesetCondition, GDBFeaturesetCondition {
        
        /// <summary>
        /// Clone returns a new interface wrapper. Later changes made through it go to the object
        /// COM returned, not through this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFeaturesetCondition Clone();
        
        /// <summary>
        /// PutAfter and PutBefore each take another condition as an interface pointer. Where it is
        /// placed is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutAfter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeaturesetCondition Condition);
        
        /// <summary>
        /// PutBefore mirrors PutAfter, differing only in dispatch id and COM member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutBefore([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeaturesetCondition Condition);
    }
    
    /// <summary>
    /// The collection of GDBFeaturesetCondition objects follows the same pattern as
    /// GDBFeatureTypesClass: Item is the default member, GetEnumerator supports foreach, and Has,
    /// Delete and Append share a VARIANT key or an interface argument.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("A5E454DC-1644-11D6-876B-008048DD5B76")]
    public class GDBFeaturesetConditionsClass : IGDBFeaturesetConditions, GDBFeaturesetConditions, System.Collections.IEnumerable {
        
        /// <summary>
        /// Item is dispatch id 0, the default value, so late-bound indexing reaches it. The key is
        /// a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFeaturesetCondition Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The enumerator is a wrapped IEnumVARIANT, and elements arrive as object for the caller
        /// to cast to GDBFeaturesetCondition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Has uses the same VARIANT key form as Item and Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Delete reports a rejected key only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Append passes the condition as a COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeaturesetCondition @object);
    }
    
    /// <summary>
    /// A COM collection of GDBFeatureset objects, with the same Item, enumeration, Has, Delete and
    /// Append layout as the other collections here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("A5E454C4-1644-11D6-876B-008048DD5B76")]
    public class GDBFeaturesetsClass : IGDBFeaturesets, GDBFeaturesets, System.Collections.IEnumerable {
        
        /// <summary>
        /// Item, as dispatch id 0, returns a GDBFeatureset interface for the given VARIANT key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFeatureset Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Elements come back from the wrapped IEnumVARIANT as object, and a foreach declaring
        /// GDBFeatureset casts each element.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Has answers through a converted bool for the same key form Item accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Delete returns nothing. Failure surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Append passes the feature set as an interface pointer. The parameter name differs from
        /// the other collections, but the marshalling is the same.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFeatureset aGDBFeatureset);
    }
    
    /// <summary>
    /// A COM field object. DefaultMember names Value as the default member for languages that
    /// honour it. Its methods clone the field, read attributes and permissions, link it to other
    /// fields, and create search and sort conditions.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Value")]
    [System.Runtime.InteropServices.GuidAttribute("A5E45488-1644-11D6-876B-008048DD5B76")]
    public class GDBFieldClass : IGDBField, GDBField {
        
        /// <summary>
        /// Clone returns a separate GDBField interface wrapper around whatever object COM hands
        /// back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBField Clone();
        
        /// <summary>
        /// Attribute is a plain int, so any integer passes through with no managed validation.
        /// GetAttribute returns the COM result as bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetAttribute([System.Runtime.InteropServices.InAttribute()] int Attribute);
        
        /// <summary>
        /// Attribute is a plain int and State a bool, both passed by value. The pair mirrors
        /// GetAttribute for the same attribute number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAttribute([System.Runtime.InteropServices.InAttribute()] int Attribute, [System.Runtime.InteropServices.InAttribute()] bool State);
        
        /// <summary>
        /// This GetPermission takes a raw int, unlike the enum-typed one on GDBFeaturesetClass, so
        /// no enum restricts the values passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetPermission([System.Runtime.InteropServices.InAttribute()] int Permission);
        
        /// <summary>
        /// PutAfter and PutBefore take another field as an interface pointer. Placement is handled
        /// entirely by COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutAfter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBField Field);
        
        /// <summary>
        /// PutBefore mirrors PutAfter with its own dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutBefore([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBField Field);
        
        /// <summary>
        /// Disjoin takes no argument, while Join takes the field to join, so a caller need not pass
        /// the partner back to Disjoin.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disjoin();
        
        /// <summary>
        /// Join passes the other field as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Join([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBField Field);
        
        /// <summary>
        /// KeyField and ValueField are passed in that order as interface pointers. Swapping them
        /// changes what COM receives, since both share the GDBField type and the compiler cannot
        /// catch the swap.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetReference([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBField KeyField, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBField ValueField);
        
        /// <summary>
        /// DropReference takes no arguments, which pairs it with SetReference on the same field.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DropReference();
        
        /// <summary>
        /// CalcOperation is a raw int. The result is returned as a GDBField interface, not as a
        /// numeric value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBField Calculate([System.Runtime.InteropServices.InAttribute()] int CalcOperation);
        
        /// <summary>
        /// RebuildIndex takes nothing and returns nothing. Any failure arrives as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RebuildIndex();
        
        /// <summary>
        /// LogicalOperator and Relation go as enum integers, and both operands as VARIANTs. The
        /// result is a GDBFieldSearchCondition interface that can be placed with PutAfter or
        /// PutBefore.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFieldSearchCondition CreateSearchCondition([System.Runtime.InteropServices.InAttribute()] GdbLogicalOps LogicalOperator, [System.Runtime.InteropServices.InAttribute()] GdbQueryRelations Relation, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Operand1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Operand2);
        
        /// <summary>
        /// SortOrder goes as the integer value of GdbSortTypes. The result is a new
        /// GDBFieldSortCondition interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFieldSortCondition CreateSortCondition([System.Runtime.InteropServices.InAttribute()] GdbSortTypes SortOrder);
        
        /// <summary>
        /// Contents is input only, marshalled as a VARIANT, and LocationType is the integer value
        /// of GdbBLOBStorages.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFrom([System.Runtime.InteropServices.InAttribute()] GdbBLOBStorages LocationType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Contents);
        
        /// <summary>
        /// Contents is marked both In and Out and passed by ref. The caller's value goes to COM as
        /// a VARIANT, and whatever COM leaves there replaces the caller's variable after the call,
        /// possibly with a different type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutTo([System.Runtime.InteropServices.InAttribute()] GdbBLOBStorages LocationType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Contents);
    }
    
    /// <summary>
    /// A COM collection of GDBFieldMapping objects, with the same default Item, enumeration, Has,
    /// Delete and Append layout as the other collections in this namespace.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("A5E4555F-1644-11D6-876B-008048DD5B76")]
    public class GDBFieldMappingsClass : IGDBFieldMappings, GDBFieldMappings, System.Collections.IEnumerable {
        
        /// <summary>
        /// Item is dispatch id 0 and takes a VARIANT key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFieldMapping Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// The wrapped IEnumVARIANT yields each mapping as object for the caller to cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Has converts the COM result to bool for the same key form as Item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Has([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Delete reports a rejected key as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);
        
        /// <summary>
        /// Append passes the mapping as a COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFieldMapping @object);
    }
    
    /// <summary>
    /// A COM search condition object of the kind GDBFieldClass.CreateSearchCondition returns, with
    /// Clone and the two placement calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("A5E4548C-1644-11D6-876B-008048DD5B76")]
    public class GDBFieldSearchConditionClass : IGDBFieldSearchCondition, GDBFieldSearchCondition {
        
        /// <summary>
        /// Clone returns a separate GDBFieldSearchCondition wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GDBFieldSearchCondition Clone();
        
        /// <summary>
        /// PutAfter passes another search condition as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutAfter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFieldSearchCondition Condition);
        
        /// <summary>
        /// PutBefore mirrors PutAfter with the next dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutBefore([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBFieldSearchCondition Condition);
    }
}
