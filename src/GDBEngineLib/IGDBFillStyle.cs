/*
 * Declares the COM interface for a single fill style: Clone returns a GDBFillStyle, CopyFrom takes
 * another one as an interface pointer, and Update takes no arguments and returns nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [Guid("A5E454B5-1644-11D6-876B-008048DD5B76")]
    [TypeLibType((short)0x1040)]
    public interface IGDBFillStyle
    {
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFillStyle Clone();

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] GDBFillStyle FillStyle);

        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }
}
