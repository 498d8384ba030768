/*
 * Declares managed wrappers for COM classes, dispatch-only event interfaces and event-handler
 * delegates of a native GDB engine type library, so .NET code can create and call those objects.
 * Every class method is extern with InternalCall and the Runtime code type, so the CLR forwards
 * each call through COM interop by its DispId and marshaling attributes; none of these types holds
 * managed state. The collection classes follow one pattern: Item is the default member keyed by a
 * VARIANT, and GetEnumerator bridges the COM enumerator to IEnumerable. Has, Delete and Append,
 * where declared, work with the same key or element type. The native side raises the event
 * interfaces, and the calls reach managed code through the delegate types declared beside them.
 */
namespace GDBEngineLib
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handler type for the repairer's RepairedItem event. ComVisible(false) keeps it out of COM
    /// type export, so only managed subscribers bind to it.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBRepairerEvents_RepairedItemEventHandler([In] int Number);

    [ComVisible(false)]
    public delegate void GDBRepairerEvents_RepairedItemsEventHandler([In] int Count);

    /// <summary>
    /// ComImport with this GUID makes new GDBSQLParametersClass() create the native coclass by
    /// CLSID instead of a managed object. ClassInterface None stops an extra class interface from
    /// being generated. DefaultMember marks Item as the default property for late-bound callers; C#
    /// still calls Item(...) by name.
    /// </summary>
    [ComImport, Guid("A5E45557-1644-11D6-876B-008048DD5B76"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None)]
    public class GDBSQLParametersClass : IGDBSQLParameters, GDBSQLParameters, IEnumerable
    {
        /// <summary>
        /// DispId 0 is the standard default-value id and must agree with DefaultMember. The key
        /// travels as a VARIANT, so the type of objectID is not checked on the managed side; the
        /// native side decides which key kinds it accepts and what happens when a key is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBSQLParameter Item([MarshalAs(UnmanagedType.Struct), In] object objectID);

        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler wraps the returned COM
        /// IEnumVARIANT as an IEnumerator, and that is what lets foreach run over this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Takes the same VARIANT key form as Item, so a key can be tested before it is fetched or
        /// deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern bool Has([MarshalAs(UnmanagedType.Struct), In] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object objectID);

        /// <summary>
        /// Append takes an element interface, not a key; the @ prefix only lets the C# keyword
        /// object serve as the parameter name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBSQLParameter @object);
    }

    /// <summary>
    /// Single scale-zone coclass. Only Clone is declared on the class itself, and the other members
    /// are reached through the implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A5E4549A-1644-11D6-876B-008048DD5B76")]
    public class GDBScaleZoneClass : IGDBScaleZone, GDBScaleZone
    {
        /// <summary>
        /// The result is marshaled back as an interface pointer, so callers get a COM object
        /// wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBScaleZone Clone();
    }

    /// <summary>
    /// Same collection layout as the SQL parameter class, here holding GDBScaleZone elements and
    /// keyed by a VARIANT.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("A5E454DE-1644-11D6-876B-008048DD5B76")]
    public class GDBScaleZonesClass : IGDBScaleZones, GDBScaleZones, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBScaleZone Item([MarshalAs(UnmanagedType.Struct), In] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBScaleZone @object);
    }

    /// <summary>
    /// Session coclass. Both calls below are plain forwards with no managed bookkeeping.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A5E454BA-1644-11D6-876B-008048DD5B76")]
    public class GDBSessionClass : IGDBSession, GDBSession
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        public virtual extern void Refresh();

        /// <summary>
        /// The wrapper keeps no terminated flag, so the native object alone decides what later
        /// calls on a terminated session do.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        public virtual extern void Terminate();
    }

    /// <summary>
    /// Session collection with the usual default Item, enumerator, Has, Delete and Append, plus a
    /// Refresh of its own.
    /// </summary>
    [DefaultMember("Item"), ComImport, Guid("A5E454F5-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None)]
    public class GDBSessionsClass : IGDBSessions, GDBSessions, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBSession Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern bool Has([MarshalAs(UnmanagedType.Struct), In] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void Append([MarshalAs(UnmanagedType.Interface), In] GDBSession @object);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Events are delivered through IDispatch, so the native source invokes each callback by its
    /// DispId. Those ids, not the order of the declarations, bind a call to a handler.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A5E45526-1644-11D6-876B-008048DD5B76")]
    public interface GDBSewerEvents
    {
        /// <summary>
        /// PreserveSig keeps the raw signature, so the CLR does not turn an HRESULT into an
        /// exception around these callbacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000), PreserveSig]
        void SewStart();
        /// <summary>
        /// The text arrives as a BSTR and is converted to a managed string before any handler sees
        /// it.
        /// </summary>
        [PreserveSig, DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SewMessage([MarshalAs(UnmanagedType.BStr), In] string Message);
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void SewEnd();
    }

    /// <summary>
    /// The three sewer delegates mirror the GDBSewerEvents members one for one, and each takes the
    /// same parameters as its callback.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBSewerEvents_SewEndEventHandler();

    [ComVisible(false)]
    public delegate void GDBSewerEvents_SewMessageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Message);

    [ComVisible(false)]
    public delegate void GDBSewerEvents_SewStartEventHandler();

    /// <summary>
    /// ComSourceInterfaces names the event interface by full type name, in a list ended by two null
    /// characters. The CLR uses it to set up a connection-point sink when a handler is added
    /// through GDBCheckerEvents_Event.
    /// </summary>
    [ComImport, ComSourceInterfaces("GDBEngineLib.GDBCheckerEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("A5E4551D-1644-11D6-876B-008048DD5B76")]
    public class GDBSharedLibraryCheckerClass : IGDBSharedLibraryChecker, GDBSharedLibraryChecker, GDBCheckerEvents_Event
    {
        /// <summary>
        /// Option is a bare int with no enum behind it, so the managed side checks no range. Valid
        /// codes and the effect of an unknown one are decided natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        public virtual extern bool GetCheckOption([In] int Option);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern void SetCheckOption([In] int Option, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern void Check();
    }

    /// <summary>
    /// The shared library coclass raises GDBSharedLibraryEvents through the same connection-point
    /// mechanism as the checker class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("A5E454AA-1644-11D6-876B-008048DD5B76"), ComSourceInterfaces("GDBEngineLib.GDBSharedLibraryEvents\0\0"), ComImport]
    public class GDBSharedLibraryClass : IGDBSharedLibrary, GDBSharedLibrary, GDBSharedLibraryEvents_Event
    {
        /// <summary>
        /// Each Create method takes a Name marshaled as a BSTR and returns a new object through its
        /// interface; CreateMapSymbol also takes an int Type whose values are defined natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFont CreateFont([MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBMapSymbol CreateMapSymbol([MarshalAs(UnmanagedType.BStr), In] string Name, [In] int Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBLineStyle CreateLineStyle([MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBHatchStyle CreateHatchStyle([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFillStyle CreateFillStyle([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The four transaction calls are independent forwards and hold no managed state. Pairing,
        /// nesting and read-only rules are therefore enforced, if at all, by the native component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000f)]
        public virtual extern void BeginReadOnlyTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)]
        public virtual extern void BeginTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        public virtual extern void CommitTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020012)]
        public virtual extern void RollbackTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020029)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002c)]
        public virtual extern void PollChanges();
    }

    /// <summary>
    /// Event interface for the shared library coclass, delivered through IDispatch like the sewer
    /// events.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A5E454FC-1644-11D6-876B-008048DD5B76")]
    public interface GDBSharedLibraryEvents
    {
        [PreserveSig, DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SharedLibraryLock([In] int State);
        /// <summary>
        /// The four ints are passed through unchanged, and any meaning of the component, change and
        /// session numbers comes from the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001), PreserveSig]
        void SharedLibraryChanged([In] int CompType, [In] int changeType, [In] int sessionNumber, [In] int compNumber);
    }

    /// <summary>
    /// Must match SharedLibraryChanged parameter for parameter, because the event sink forwards
    /// each callback's arguments straight to this delegate; a mismatch would break event delivery.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBSharedLibraryEvents_SharedLibraryChangedEventHandler([In] int CompType, [In] int changeType, [In] int sessionNumber, [In] int compNumber);

    /// <summary>
    /// Matches SharedLibraryLock, so State reaches the handler as the same raw int.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBSharedLibraryEvents_SharedLibraryLockEventHandler([In] int State);

    /// <summary>
    /// Repairer coclass whose GDBRepairerEvents are received through the RepairedItem and
    /// RepairedItems delegates declared at the top.
    /// </summary>
    [ComSourceInterfaces("GDBEngineLib.GDBRepairerEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("A5E45524-1644-11D6-876B-008048DD5B76"), ComImport]
    public class GDBSharedLibraryRepairerClass : IGDBSharedLibraryRepairer, GDBSharedLibraryRepairer, GDBRepairerEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void Repair();
    }

    /// <summary>
    /// Special-field collection that declares lookup, enumeration and Has on the class itself, but
    /// no Delete or Append.
    /// </summary>
    [DefaultMember("Item"), ComImport, Guid("A5E45546-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None)]
    public class GDBSpecialFieldsClass : IGDBSpecialFields, GDBSpecialFields, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBSpecialField Item([MarshalAs(UnmanagedType.Struct), In] object objectID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
    }

    /// <summary>
    /// Style painter coclass that draws library styles and symbols. Every Draw method takes the
    /// style object first, followed by optional VARIANT geometry and sizing arguments.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A5E45572-1644-11D6-876B-008048DD5B76")]
    public class GDBStylePainterClass : IGDBStylePainter, GDBStylePainter
    {
        /// <summary>
        /// destLocationVARIANT is passed by ref as an In/Out VARIANT, so the native side can both
        /// read it and replace it. Callers must pass a variable, and the choice of destLocationType
        /// decides what the variant is expected to hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        public virtual extern void GetImage([In] GdbImageStorages destLocationType, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object destLocationVARIANT);
        /// <summary>
        /// Optional object parameters can be left out in C#, and the compiler then passes
        /// Type.Missing, which COM interop sends as a missing-parameter VARIANT so the native side
        /// applies its own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000f)]
        public virtual extern void DrawFillStyle([In, MarshalAs(UnmanagedType.Interface)] GDBFillStyle Style, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Polygon, [MarshalAs(UnmanagedType.Struct), In, Optional] object Zoom);
        /// <summary>
        /// Only Font is required. Text, position, height, colour and angle are all optional
        /// VARIANTs, so their types are checked only by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)]
        public virtual extern void DrawFont([In, MarshalAs(UnmanagedType.Interface)] GDBFont Font, [MarshalAs(UnmanagedType.Struct), In, Optional] object Text, [In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Y, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Color, [In, MarshalAs(UnmanagedType.Struct), Optional] object Angle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        public virtual extern void DrawHatchStyle([MarshalAs(UnmanagedType.Interface), In] GDBHatchStyle Style, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Polygon, [MarshalAs(UnmanagedType.Struct), Optional, In] object Angle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020012)]
        public virtual extern void DrawLineStyle([In, MarshalAs(UnmanagedType.Interface)] GDBLineStyle Style, [MarshalAs(UnmanagedType.Struct), Optional, In] object Polyline);
        /// <summary>
        /// Follows the DrawFont shape for position, height and angle, with a map symbol in place of
        /// the font and no text argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)]
        public virtual extern void DrawMapSymbol([MarshalAs(UnmanagedType.Interface), In] GDBMapSymbol MapSymbol, [Optional, In, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [MarshalAs(UnmanagedType.Struct), Optional, In] object Angle);
    }
}
