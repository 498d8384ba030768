/*
 * Declares the COM interface for one field search condition, the type that
 * GDBField.CreateSearchCondition also returns. A condition can be cloned or placed after or before
 * another search condition.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GDBEngineLib
{
	[Guid("A5E4548D-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IGDBFieldSearchCondition
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743810)]
		GDBFieldSearchCondition Clone();
	[DispId(1610743819)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSearchCondition Condition);
	[DispId(1610743820)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSearchCondition Condition);
	}
}
