/*
 * Declares the COM interface for one feature-set condition, which can be cloned or placed after or
 * before another condition with PutAfter or PutBefore. The COM object executes both calls.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GDBEngineLib
{
	[Guid("A5E4549D-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IGDBFeaturesetCondition
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		GDBFeaturesetCondition Clone();
	[DispId(1610743827)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFeaturesetCondition Condition);
	[DispId(1610743828)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFeaturesetCondition Condition);
	}
}
