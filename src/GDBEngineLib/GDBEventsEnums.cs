// The engine's event interfaces (what a coclass raises, joined to the event providers), the
// GeoDatabaseEvents source interface, and the delegates and enums the interop's own files name.
// Only what is called is written: nothing subscribes to the engine's events, and the enums whose
// values no file names stand empty.
namespace GDBEngineLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is a dispatch-only source interface, so the engine raises its events by dispatch id.
    /// The DispId values, not the method names, must match what the engine sends.
    /// </summary>
    [ComImport, Guid("A5E454EC-1644-11D6-876B-008048DD5B76")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1000)]
    public interface GeoDatabaseEvents
    {
        [PreserveSig, DispId(0x60020000)]
        void GDBLock([In] int lockState);
        /// <summary>
        /// The eight arguments arrive in this fixed order, four as ints and four as VARIANTs; each
        /// object value may hold whatever type the engine boxes into it.
        /// </summary>
        [PreserveSig, DispId(0x60020001)]
        void GDBChanged([In] int evtType, [In] int datasetId, [In] int categoryId, [In] int featureId, [In, MarshalAs(UnmanagedType.Struct)] object ptrNewData, [In, MarshalAs(UnmanagedType.Struct)] object newData, [In, MarshalAs(UnmanagedType.Struct)] object ptrOldData, [In, MarshalAs(UnmanagedType.Struct)] object oldData);
    }

    /// <summary>
    /// Pairs a source interface with its event provider, so adding or removing a handler through
    /// this interface is routed to that provider. With no members declared, it offers nothing to
    /// subscribe to.
    /// </summary>
    [ComEventInterface(typeof(GDBEngineEvents), typeof(GDBEngineEvents_EventProvider)), ComVisible(false)]
    public interface GDBEngineEvents_Event { }

    [ComEventInterface(typeof(GeoDatabaseEvents), typeof(GeoDatabaseEvents_EventProvider)), ComVisible(false)]
    public interface GeoDatabaseEvents_Event { }

    [ComEventInterface(typeof(GDBRecordsetEvents), typeof(GDBRecordsetEvents_EventProvider)), ComVisible(false)]
    public interface GDBRecordsetEvents_Event { }

    [ComEventInterface(typeof(GDBRecordsetCopierEvents), typeof(GDBRecordsetCopierEvents_EventProvider)), ComVisible(false)]
    public interface GDBRecordsetCopierEvents_Event { }

    [ComEventInterface(typeof(GDBCopierEvents), typeof(GDBCopierEvents_EventProvider)), ComVisible(false)]
    public interface GDBCopierEvents_Event { }

    [ComEventInterface(typeof(GDBCheckerEvents), typeof(GDBCheckerEvents_EventProvider)), ComVisible(false)]
    public interface GDBCheckerEvents_Event { }

    [ComEventInterface(typeof(GDBRepairerEvents), typeof(GDBRepairerEvents_EventProvider)), ComVisible(false)]
    public interface GDBRepairerEvents_Event { }

    /// <summary>
    /// Same pairing, for GDBSewerEvents and its provider.
    /// </summary>
    [ComEventInterface(typeof(GDBSewerEvents), typeof(GDBSewerEvents_EventProvider)), ComVisible(false)]
    public interface GDBSewerEvents_Event { }

    [ComEventInterface(typeof(GDBSharedLibraryEvents), typeof(GDBSharedLibraryEvents_EventProvider)), ComVisible(false)]
    public interface GDBSharedLibraryEvents_Event { }

    [ComEventInterface(typeof(GDBTableFieldsMatcherEvents), typeof(GDBTableFieldsMatcherEvents_EventProvider)), ComVisible(false)]
    public interface GDBTableFieldsMatcherEvents_Event { }

    [ComEventInterface(typeof(GDBThemeBrowserEvents), typeof(GDBThemeBrowserEvents_EventProvider)), ComVisible(false)]
    public interface GDBThemeBrowserEvents_Event { }

    /// <summary>
    /// Same pairing, for ThemePainterEvents and its provider.
    /// </summary>
    [ComEventInterface(typeof(ThemePainterEvents), typeof(ThemePainterEvents_EventProvider)), ComVisible(false)]
    public interface ThemePainterEvents_Event { }

    /// <summary>
    /// The signature mirrors GDBChanged parameter for parameter, so a handler receives exactly the
    /// values the event carries.
    /// </summary>
    [ComVisible(false)]
    public delegate void GeoDatabaseEvents_GDBChangedEventHandler([In] int evtType, [In] int datasetId, [In] int categoryId, [In] int featureId, [In, MarshalAs(UnmanagedType.Struct)] object ptrNewData, [In, MarshalAs(UnmanagedType.Struct)] object newData, [In, MarshalAs(UnmanagedType.Struct)] object ptrOldData, [In, MarshalAs(UnmanagedType.Struct)] object oldData);

    /// <summary>
    /// BStr marshaling turns the engine's message into a managed string.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBCheckerEvents_CheckMessageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Message);

    [ComVisible(false)]
    public delegate void GDBCopierEvents_CopyMessageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Message);

    /// <summary>
    /// Array arrives as a VARIANT boxed into object, so a handler has to test its runtime type
    /// before using it.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBCopierEvents_CopyEndEventHandler([In, MarshalAs(UnmanagedType.Struct)] object Array);

    /// <summary>
    /// These values cross the boundary as plain integers and must stay as they are; no member uses
    /// 3.
    /// </summary>
    public enum GdbFilterResults
    {
        gdbFilterResultIndifferent = 0,
        gdbFilterResultTrue = 1,
        gdbFilterResultFalse = 2,
        gdbFilterResultUndefined = 4
    }

    /// <summary>
    /// An empty enum can still hold any int the engine returns, because a C# enum accepts every
    /// value of its underlying type; such a value simply prints as a number.
    /// </summary>
    public enum GdbFeatureChanges { }
    public enum GdbFeaturesetOperations { }
    public enum GdbFeaturesetPermissions { }
    public enum GdbFileTypes { }
    public enum GdbFilterRelations { }
    public enum GdbGDBPermissions { }
    public enum GdbGeoProperties { }
    public enum GdbGeocodingMethods { }
    public enum GdbGraphMediumTypes { }
    public enum GdbIeMapFormats { }
    public enum GdbIeTableFormats { }
    public enum GdbImageStorages { }
}
