/*
 * Forwards geocoding work to a COM object. CreateTableJoining sends a table, two fields and an
 * optional related table, and gets back a GDBGeocoderTableJoining. Check, Geocode and
 * GetErrorDescription then run on the COM side, with only a bool, nothing, or a string coming
 * back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None), ComImport]
    [Guid("A5E45568-1644-11D6-876B-008048DD5B76")]
    public class GDBGeocoderClass : IGDBGeocoder, GDBGeocoder
    {
        // Methods
        [DispId(0x6001000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBGeocoderTableJoining CreateTableJoining([In, MarshalAs(UnmanagedType.Interface)] GDBTable Table, [In, MarshalAs(UnmanagedType.Interface)] GDBField Field, [In, MarshalAs(UnmanagedType.Interface)] GDBField RelatedField, [In, MarshalAs(UnmanagedType.Struct), Optional] object RelatedTable);
        [DispId(0x60010028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Check();
        /// <summary>
        /// Both arguments are optional VARIANTs. When a caller leaves one out, interop passes it as
        /// a missing value, so the COM side can apply its own default.
        /// </summary>
        [DispId(0x60010029), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Geocode([In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportPath, [In, MarshalAs(UnmanagedType.Struct), Optional] object ReportAppendMode);
        /// <summary>
        /// The integer code is passed by value, and the text returns as a BSTR that interop
        /// converts to a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][DispId(0x6001002b)]
        public virtual extern string GetErrorDescription([In] int ErrorCode);
    }
}
