/*
 * Declares the COM interface for a single field. Callers read and set numbered attributes and
 * permissions, reorder or join the field against other fields, and set or drop a key/value
 * reference. They can also rebuild its index, create search and sort conditions, and move BLOB
 * contents in and out. Every member is a runtime stub, so the behaviour lives in the COM object
 * and failures arrive as exceptions.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GDBEngineLib
{
	[Guid("A5E45489-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	[DefaultMember("Value")]
	public interface IGDBField
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743816)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		GDBField Clone();
	/// <summary>
	/// Attribute and Permission are plain ints here rather than enums, so the caller must pass the
	/// numeric codes the COM server expects.
	/// </summary>
	[DispId(1610743825)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool GetAttribute([In] int Attribute);
	[DispId(1610743826)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void SetAttribute([In] int Attribute, [In] bool State);
	[DispId(1610743834)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool GetPermission([In] int Permission);
	[DispId(1610743845)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutAfter([In][MarshalAs(UnmanagedType.Interface)] GDBField Field);
	[DispId(1610743846)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void PutBefore([In][MarshalAs(UnmanagedType.Interface)] GDBField Field);
	[DispId(1610743847)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Disjoin();
	[DispId(1610743848)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Join([In][MarshalAs(UnmanagedType.Interface)] GDBField Field);
	[DispId(1610743849)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void SetReference([In][MarshalAs(UnmanagedType.Interface)] GDBField KeyField, [In][MarshalAs(UnmanagedType.Interface)] GDBField ValueField);
	[DispId(1610743850)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void DropReference();
		/// <summary>
		/// CalcOperation is an untyped int, and the result comes back as a GDBField reference
		/// rather than as a number.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743853)]
		GDBField Calculate([In] int CalcOperation);
	[DispId(1610743859)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void RebuildIndex();
		/// <summary>
		/// Operand1 and Operand2 travel as VARIANTs, so any value type the server accepts can be
		/// passed. The COM side builds the returned condition object from LogicalOperator and
		/// Relation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743860)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBFieldSearchCondition CreateSearchCondition([In] GdbLogicalOps LogicalOperator, [In] GdbQueryRelations Relation, [In][MarshalAs(UnmanagedType.Struct)] object Operand1, [In][MarshalAs(UnmanagedType.Struct)] object Operand2);
		[DispId(1610743861)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		GDBFieldSortCondition CreateSortCondition([In] GdbSortTypes SortOrder);
	/// <summary>
	/// GetFrom only reads Contents. PutTo passes Contents by ref with In and Out, so the COM object
	/// can replace the VARIANT the caller supplied. LocationType chooses the GdbBLOBStorages kind
	/// for both methods.
	/// </summary>
	[DispId(1610743863)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void GetFrom([In] GdbBLOBStorages LocationType, [In][MarshalAs(UnmanagedType.Struct)] object Contents);
	[DispId(1610743864)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void PutTo([In] GdbBLOBStorages LocationType, [MarshalAs(UnmanagedType.Struct)][Out][In] ref object Contents);
	}
}
