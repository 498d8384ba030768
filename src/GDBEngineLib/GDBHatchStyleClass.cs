/*
 * Forwards style operations to a COM hatch-style object. Clone returns a new GDBHatchStyle
 * interface pointer, and CopyFrom takes another style as input. Update has no arguments, so
 * whatever state these calls touch lives in the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
    [Guid("A5E454B2-1644-11D6-876B-008048DD5B76")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class GDBHatchStyleClass : IGDBHatchStyle, GDBHatchStyle
    {
        // Methods
        [DispId(0x60010007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBHatchStyle Clone();
        /// <summary>
        /// The source style is passed only as an interface pointer, and nothing comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010008)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] GDBHatchStyle HatchStyle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010009)]
        public virtual extern void Update();
    }
}
