/*
 * Wraps a COM object whose one exposed operation, CreateFieldPair, sends two GDBField interface
 * pointers across and returns the GDBGeocoderTableFieldPair that the COM side builds from them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A5E4556A-1644-11D6-876B-008048DD5B76")]
    [ComImport]
    public class GDBGeocoderTableJoiningClass : IGDBGeocoderTableJoining, GDBGeocoderTableJoining
    {
        // Methods
        [DispId(0x60010007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBGeocoderTableFieldPair CreateFieldPair([In, MarshalAs(UnmanagedType.Interface)] GDBField Field, [In, MarshalAs(UnmanagedType.Interface)] GDBField RelatedField);
    }
}
