/*
 * Declares a two-method COM dual interface. Sew and Rollback take no arguments and return nothing,
 * and a failing HRESULT from either surfaces as a managed exception.
 */
namespace GDBEngineLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A5E45527-1644-11D6-876B-008048DD5B76"), ComImport]
    public interface IGDBFeatureTypeSewer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Sew();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void Rollback();
    }
}
