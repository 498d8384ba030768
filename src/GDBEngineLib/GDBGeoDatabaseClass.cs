/*
 * Wraps a COM geodatabase object for .NET callers, and every extern method below is a
 * runtime-forwarded call into it. Creating an instance activates the COM class with the given
 * GUID. The Create methods take names, tables or coordinates and hand back new COM interface
 * pointers. The transaction calls and Close, UpdateTexts and PollChanges take no arguments and
 * return nothing, so all their effects stay inside the COM object. ComSourceInterfaces and the
 * GeoDatabaseEvents_Event interface let .NET handlers subscribe to events that the COM object
 * raises.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComSourceInterfaces("GDBEngineLib.GeoDatabaseEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [DefaultMember("Name")]
    [Guid("A5E45484-1644-11D6-876B-008048DD5B76")]
    public partial class GDBGeoDatabaseClass : IGDBGeoDatabase, GDBGeoDatabase, GeoDatabaseEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000d)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBTable CreateTable([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The table goes over as an interface pointer and the query comes back the same way, and
        /// the wrapper keeps no managed state between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000e)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBQuery CreateQuery([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table);
        /// <summary>
        /// X, Y and Range are passed as VARIANTs, so the caller picks their type and only the COM
        /// side checks it. Partitions and Depth are plain 32-bit integers, and CoordSys is sent as
        /// its enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(0x6001000f)]
        public virtual extern GDBMap CreateMap([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object X, [In, MarshalAs(UnmanagedType.Struct)] object Y, [In, MarshalAs(UnmanagedType.Struct)] object Range, [In] int Partitions, [In] int Depth, [In] GdbCoordSystems CoordSys);
        [DispId(0x60010010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBTheme CreateTheme();
        /// <summary>
        /// Name and Password are marshaled as BSTRs, so a null .NET string reaches the COM side as
        /// a null BSTR instead of failing here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0x60010011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GDBUser CreateUser([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// Nothing on the managed side tracks whether a transaction is open. Any rule about the
        /// order of the begin, commit and rollback calls can only be enforced inside the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010014)]
        public virtual extern void BeginReadOnlyTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010015)]
        public virtual extern void BeginTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010016)]
        public virtual extern void CommitTransaction();
        [DispId(0x60010017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RollbackTransaction();
        [DispId(0x6001002e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateTexts();
        /// <summary>
        /// After Close the .NET wrapper object still exists, and whether later calls on it succeed
        /// is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010031)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010033)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBLayout CreateLayout();
        /// <summary>
        /// The permission enum is passed by value, and the answer returns as a .NET bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010037)]
        public virtual extern bool GetPermission([In] GdbGDBPermissions Permission);
        [DispId(0x6001003b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PollChanges();
    }
}
