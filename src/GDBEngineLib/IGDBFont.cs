/*
 * Declares the COM interface for a font: Clone and CopyFrom move between GDBFont objects, Update
 * takes no arguments, and TextDimensions takes a string and hands back X and Y.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [ComImport]
    [Guid("A5E454AD-1644-11D6-876B-008048DD5B76")]
    [TypeLibType((short)0x1040)]
    public partial interface IGDBFont
    {
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFont Clone();

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] GDBFont Font);

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();

        /// <summary>
        /// Text goes over as a BSTR and X and Y come back as VARIANTs in out parameters, so callers
        /// convert them to a numeric type themselves.
        /// </summary>
        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TextDimensions([In][MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.Struct)] out object X, [MarshalAs(UnmanagedType.Struct)] out object Y);
    }
}
