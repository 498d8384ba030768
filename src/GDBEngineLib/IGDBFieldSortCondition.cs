/*
 * Declares the COM interface for one field sort condition, the type that
 * GDBField.CreateSortCondition returns. It supports Clone and placing the condition next to
 * another sort condition with PutAfter or PutBefore.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GDBEngineLib
{
	[Guid("A5E4548F-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IGDBFieldSortCondition
	{
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		GDBFieldSortCondition Clone();
	[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSortCondition Condition);
	[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBFieldSortCondition Condition);
	}
}
