/*
 * Declares COM interop contracts through which .NET code talks to a geodatabase engine: a theme
 * painter, collections of themes and users, per-user permission access, a field-matching tool, and
 * event interfaces for database changes and painting progress. Every interface is ComImport, so
 * the runtime supplies no implementation and forwards each call to the underlying COM object. The
 * collection interfaces pair a DispId 0 Item lookup with a DispId -4 enumerator, so late-bound
 * clients can index them and foreach can iterate them. The painter events are declared twice, once
 * dual and once dispatch-only, with matching delegates whose parameters line up with the dispatch
 * methods.
 */
namespace GDBEngineLib {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Without an InterfaceType attribute a ComImport interface is treated as dual, so early-bound
    /// calls go through vtable slots in declaration order; reordering, adding or removing members
    /// here shifts every later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport()]
    [Guid("A5E454A7-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGDBThemePainter {
        
        [DispId(1610743828)]
        void Paint();
        
        /// <summary>
        /// The destination VARIANT is marshalled both in and out, so the callee can read what the
        /// caller put in it and replace it; destLocationType is passed alongside it as a
        /// GdbImageStorages value.
        /// </summary>
        [DispId(1610743829)]
        void GetImage(
                        [In()]
                        GdbImageStorages destLocationType, 
                        [In(), Out(), MarshalAs(UnmanagedType.Struct)]
                        ref object destLocationVARIANT);
        
        /// <summary>
        /// All five results come back as VARIANTs boxed in object, so callers must test or convert
        /// their runtime types rather than assume a numeric type.
        /// </summary>
        [DispId(1610743831)]
        void GetWindow(
                        [MarshalAs(UnmanagedType.Struct)]
                        out object X, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object Y, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object Width, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object Height, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object Angle);
        
        /// <summary>
        /// Feature is marshalled as an interface pointer, and the two bool flags travel as plain
        /// in-parameters; Vertices and ChainIndices return as VARIANTs whose contents the caller
        /// must inspect before use.
        /// </summary>
        [DispId(1610743834)]
        void GetFeatureBounds(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBFeature Feature, 
                        [In()]
                        bool Clipped, 
                        [In()]
                        bool MapCoordinates, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object Vertices, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object ChainIndices);
    }

    /// <summary>
    /// Dual collection of GDBTheme objects keyed by VARIANT identifiers; DefaultMember names Item
    /// so late-bound clients can use the collection itself as the lookup.
    /// </summary>
    [ComImport()]
    [DefaultMember("Item")]
    [Guid("A5E454CD-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGDBThemes : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId 0 is the standard dispatch default-value id, so a late-bound call on the
        /// collection with one argument resolves to Item; objectID is a VARIANT, so any key type
        /// the server accepts can be passed.
        /// </summary>
        [DispId(0)]
        [return : MarshalAs(UnmanagedType.Interface)]
        GDBTheme Item(
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object objectID);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator id; the custom marshaler wraps the returned COM
        /// enumerator as a .NET IEnumerator, and the new modifier hides the inherited IEnumerable
        /// member so foreach binds to this marshalled version.
        /// </summary>
        [DispId(-4)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1610743811)]
        bool Has(
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object objectID);
        
        [DispId(1610743812)]
        void Delete(
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object objectID);
        
        /// <summary>
        /// The parameter is named with the verbatim @ prefix because object is a C# keyword.
        /// </summary>
        [DispId(1610743813)]
        void Append(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBTheme @object);
    }

    /// <summary>
    /// Per-user permission access; each Set method takes the same int Permission code as its Get
    /// counterpart plus the bool to store, and the map, table, theme and query variants add the
    /// object the permission applies to.
    /// </summary>
    [ComImport()]
    [DefaultMember("Name")]
    [Guid("A5E454B9-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGDBUser {
        
        /// <summary>
        /// Returns a separate GDBUser object through an interface pointer.
        /// </summary>
        [DispId(1610743813)]
        [return : MarshalAs(UnmanagedType.Interface)]
        GDBUser Clone();
        
        [DispId(1610743814)]
        bool GetGDBPermission(
                        [In()]
                        int Permission);
        
        [DispId(1610743815)]
        void SetGDBPermission(
                        [In()]
                        int Permission, 
                        [In()]
                        bool Value);
        
        [DispId(1610743816)]
        bool GetMapPermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBMap Map, 
                        [In()]
                        int Permission);
        
        [DispId(1610743817)]
        void SetMapPermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBMap Map, 
                        [In()]
                        int Permission, 
                        [In()]
                        bool Value);
        
        [DispId(1610743818)]
        bool GetTablePermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBTable Table, 
                        [In()]
                        int Permission);
        
        [DispId(1610743819)]
        void SetTablePermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBTable Table, 
                        [In()]
                        int Permission, 
                        [In()]
                        bool Value);
        
        [DispId(1610743820)]
        bool GetThemePermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBTheme Theme, 
                        [In()]
                        int Permission);
        
        [DispId(1610743821)]
        void SetThemePermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBTheme Theme, 
                        [In()]
                        int Permission, 
                        [In()]
                        bool Value);
        
        [DispId(1610743822)]
        bool GetQueryPermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBQuery Query, 
                        [In()]
                        int Permission);
        
        [DispId(1610743823)]
        void SetQueryPermission(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBQuery Query, 
                        [In()]
                        int Permission, 
                        [In()]
                        bool Value);
        
        [DispId(1610743824)]
        bool GetUserPermission(
                        [In()]
                        int Permission);
        
        [DispId(1610743825)]
        void SetUserPermission(
                        [In()]
                        int Permission, 
                        [In()]
                        bool Value);
        
        /// <summary>
        /// Update takes no arguments, so whatever it acts on is the state already held by this user
        /// object.
        /// </summary>
        [DispId(1610743827)]
        void Update();
    }

    /// <summary>
    /// Dual interface for pairing fields between two field sets, either automatically or one pair
    /// at a time.
    /// </summary>
    [ComImport()]
    [DefaultMember("LinkedTableFields")]
    [Guid("3787E80E-2DFB-4C82-93BE-953AD865A12D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGDBUserKeyLinkTuningTool {
        
        /// <summary>
        /// Strict is passed straight through, and the outcome comes back as a
        /// GdbCopyAutoFieldMatchResults value.
        /// </summary>
        [DispId(1610743810)]
        GdbCopyAutoFieldMatchResults AutoMatchFields(
                        [In()]
                        bool Strict);
        
        /// <summary>
        /// Takes two GDBField interface pointers in order; the order of firstField and secondField
        /// is part of the call.
        /// </summary>
        [DispId(1610743811)]
        void MatchFields(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBField firstField, 
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBField secondField);
        
        /// <summary>
        /// HasMatchedField gives a bool for a field, and MatchedField takes the same kind of
        /// argument and returns a GDBField.
        /// </summary>
        [DispId(1610743812)]
        bool HasMatchedField(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBField Field);
        
        [DispId(1610743813)]
        [return : MarshalAs(UnmanagedType.Interface)]
        GDBField MatchedField(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBField Field);
        
        /// <summary>
        /// The warning is returned as a bare int with no enum type attached.
        /// </summary>
        [DispId(1610743814)]
        int FieldWarning(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBField Field);
    }

    /// <summary>
    /// Same collection shape as the theme collection, holding GDBUser objects with the same DispId
    /// 0 lookup and DispId -4 enumeration.
    /// </summary>
    [ComImport()]
    [DefaultMember("Item")]
    [Guid("A5E454F0-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGDBUsers : System.Collections.IEnumerable {
        
        [DispId(0)]
        [return : MarshalAs(UnmanagedType.Interface)]
        GDBUser Item(
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object objectID);
        
        [DispId(-4)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1610743811)]
        bool Has(
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object objectID);
        
        [DispId(1610743812)]
        void Delete(
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object objectID);
        
        [DispId(1610743813)]
        void Append(
                        [In(), MarshalAs(UnmanagedType.Interface)]
                        GDBUser @object);
    }

    /// <summary>
    /// Dual event interface for database notifications; its DispIds start at the same value as the
    /// painter events, so the two are told apart only by interface, not by id.
    /// </summary>
    [ComImport()]
    [Guid("A5E454EE-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IGeoDatabaseEvents {
        
        [DispId(1610743808)]
        void GDBLock(
                        [In()]
                        int State);
        
        /// <summary>
        /// The four int arguments are typed, but arg1 to arg4 are untyped VARIANTs, so a handler
        /// must check each one's runtime type before using it.
        /// </summary>
        [DispId(1610743809)]
        void GDBChanged(
                        [In()]
                        int CompType, 
                        [In()]
                        int changeType, 
                        [In()]
                        int sessionNumber, 
                        [In()]
                        int compNumber, 
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object arg1, 
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object arg2, 
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object arg3, 
                        [In(), MarshalAs(UnmanagedType.Struct)]
                        object arg4);
    }

    /// <summary>
    /// Dual form of the painting-progress events; PaintStart, PaintFeature and PaintEnd share
    /// DispIds with the dispatch-only ThemePainterEvents below.
    /// </summary>
    [ComImport()]
    [Guid("A5E45533-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IThemePainterEvents {
        
        [DispId(1610743808)]
        void PaintStart();
        
        /// <summary>
        /// FeatureNumber, TypeNumber and LayerNumber are passed as plain ints for each call.
        /// </summary>
        [DispId(1610743809)]
        void PaintFeature(
                        [In()]
                        int FeatureNumber, 
                        [In()]
                        int TypeNumber, 
                        [In()]
                        int LayerNumber);
        
        [DispId(1610743810)]
        void PaintEnd();
    }

    /// <summary>
    /// InterfaceIsIDispatch makes calls go through IDispatch::Invoke by DispId rather than by
    /// vtable slot, so here the DispIds, not member order, must stay matched to the dual interface
    /// above.
    /// </summary>
    [ComImport()]
    [Guid("A5E45534-1644-11D6-876B-008048DD5B76")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ThemePainterEvents {
        
        /// <summary>
        /// PreserveSig keeps the void signature exactly as declared instead of turning a failing
        /// HRESULT into a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void PaintStart();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void PaintFeature(
                        [In()]
                        int FeatureNumber, 
                        [In()]
                        int TypeNumber, 
                        [In()]
                        int LayerNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void PaintEnd();
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM exposure; each mirrors one
    /// ThemePainterEvents method so its arguments can be handed on unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void ThemePainterEvents_PaintStartEventHandler();
    
    /// <summary>
    /// Parameter order and types match PaintFeature exactly, so a handler receives FeatureNumber,
    /// TypeNumber and LayerNumber in the same order.
    /// </summary>
    [ComVisible(false)]
    public delegate void ThemePainterEvents_PaintFeatureEventHandler(
                        [In()]
                        int FeatureNumber, 
                        [In()]
                        int TypeNumber, 
                        [In()]
                        int LayerNumber);
    
    /// <summary>
    /// Takes no arguments, matching PaintEnd, as PaintStartEventHandler matches PaintStart.
    /// </summary>
    [ComVisible(false)]
    public delegate void ThemePainterEvents_PaintEndEventHandler();
}
