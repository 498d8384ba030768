namespace GDBEngineLib
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Events raised by the GDB engine
    /// </summary>
    [ComImport]
    [Guid("A5E454EB-1644-11D6-876B-008048DD5B76")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType((short)0x1000)]
    public interface GDBEngineEvents
    {
        /// <summary>
        /// Raised when an GDB error occurs
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60020000)]
        void GDBError([In] int gdbErrorCode, [In] int dbmsErrorCode, [In] int osErrorCode);
        /// <summary>
        /// Raised when we are about to close a Geodatabase in the session
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60020001)]
        void ClosingGDB([In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase GeoDatabase);
        /// <summary>
        /// Raised when we have closed a Geodatabase in the session
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClosedGDB([In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase GeoDatabase);
        /// <summary>
        /// Raised when we are about to close the application on this session
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60020003)]
        void ClosingSharedLibrary();
        /// <summary>
        /// Raised when we have closed the application on this session
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClosedSharedLibrary();
        /// <summary>
        /// Raised before a table from an external database is being opened
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OpeningExternalDatabase([In, MarshalAs(UnmanagedType.Interface)] GDBExternalDatabase ExternalDatabase);
    }

    /// <summary>
    /// Handler for ClosedGDB, raised after the geodatabase has been closed. ComVisible(false) keeps
    /// this delegate out of COM, so only managed subscribers use it; its parameters must match the
    /// ClosedGDB method exactly or event hookup fails to marshal the call.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBEngineEvents_ClosedGDBEventHandler([In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase GeoDatabase);

    /// <summary>
    /// Handler for ClosedSharedLibrary, raised after shutdown, so the engine should not be called
    /// from inside it.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBEngineEvents_ClosedSharedLibraryEventHandler();

    /// <summary>
    /// Handler for ClosingGDB, raised before the geodatabase closes, while the passed GeoDatabase
    /// is still open; the same reference arrives again in ClosedGDB.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBEngineEvents_ClosingGDBEventHandler([In, MarshalAs(UnmanagedType.Interface)] GDBGeoDatabase GeoDatabase);

    /// <summary>
    /// Handler for ClosingSharedLibrary, the last point at which engine objects are still open;
    /// release held COM references here so the shutdown does not outlive them.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBEngineEvents_ClosingSharedLibraryEventHandler();

    /// <summary>
    /// Handler for GDBError. All three codes arrive together, each from its own layer (engine,
    /// DBMS, operating system), so a handler should not assume one code alone describes the
    /// failure.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBEngineEvents_GDBErrorEventHandler([In] int gdbErrorCode, [In] int dbmsErrorCode, [In] int osErrorCode);

    /// <summary>
    /// Handler for OpeningExternalDatabase, raised before a table from the external database is
    /// opened, so the database can be examined first.
    /// </summary>
    [ComVisible(false)]
    public delegate void GDBEngineEvents_OpeningExternalDatabaseEventHandler([In, MarshalAs(UnmanagedType.Interface)] GDBExternalDatabase ExternalDatabase);

    /// <summary>
    ///  External Database Error Collection
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("A5E45538-1644-11D6-876B-008048DD5B76"), DefaultMember("Item"),
    ComImport]
    public class GDBExternalDatabaseErrorsClass : IGDBExternalDatabaseErrors, GDBExternalDatabaseErrors, System.Collections.IEnumerable
    {
        /// <summary>
        /// Get a member of a collection
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern GDBExternalDatabaseError Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Gives access to collection enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Checks if a member with a given name exists in the collection
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Removes a member from the collection
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Appends an error to the end of the collection
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBExternalDatabaseError @object);
    }

    /// <summary>
    /// Collection of external databases
    /// </summary>
    [Guid("A5E45530-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"),
    ComImport]
    public class GDBExternalDatabasesClass : IGDBExternalDatabases, GDBExternalDatabases, System.Collections.IEnumerable
    {
        /// <summary>
        /// Get a member of a collection
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern GDBExternalDatabase Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Gives access to collection enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Checks if a member with a given name exists in the collection
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Removes a member from the collection
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);
        /// <summary>
        /// Appends a database to the end of the collection
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBExternalDatabase @object);
    }
}
