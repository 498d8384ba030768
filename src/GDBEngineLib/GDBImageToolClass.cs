/*
 * Drives a COM image tool. Images enter through SetImage or LoadFromFile and leave through
 * GetImage or SaveToFile. GetImage passes its destination VARIANT by reference in both directions,
 * so the COM side can write the result back into the caller's variable. ReduceImageSize and
 * Posterize take only a number and return nothing, so any change they make is held in the COM
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None), ComImport]
    [Guid("A5E4557C-1644-11D6-876B-008048DD5B76")]
    public class GDBImageToolClass : IGDBImageTool, GDBImageTool
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)]
        public virtual extern void GetImage([In] GdbImageStorages destLocationType, [MarshalAs(UnmanagedType.Struct), In, Out] ref object destLocationVARIANT);
        /// <summary>
        /// The source location is an input-only VARIANT paired with srcLocationType, unlike
        /// GetImage's in-and-out destination.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
        public virtual extern void SetImage([In] GdbImageStorages srcLocationType, [In, MarshalAs(UnmanagedType.Struct)] object srcLocationVARIANT);
        /// <summary>
        /// Ratio is sent as a double, with no range check on the managed side.
        /// </summary>
        [DispId(0x6001000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReduceImageSize([In] double Ratio);
        /// <summary>
        /// The colour count is sent as a 32-bit integer, with no check here.
        /// </summary>
        [DispId(0x6001000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Posterize([In] int colors);
        [DispId(0x6001000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string fileNameStr);
        /// <summary>
        /// The file name is marshaled as a BSTR, and the format enum and integer flags are passed
        /// straight through unchecked.
        /// </summary>
        [DispId(0x6001000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string fileNameStr, [In] GdbImageToolFormats format, [In] int flags);
    }
}
