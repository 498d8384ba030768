/*
 * Exposes a COM feature set as a cursor-style object. Callers move a current position with the
 * Move methods, query, combine or sync the set, open recordsets from a GDBQuery, and read its
 * bounding box. Each method is an InternalCall runtime stub, so the work happens in the COM
 * object. A failing HRESULT surfaces as an exception rather than a return code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GDBEngineLib
{
	[Guid("A5E454A3-1644-11D6-876B-008048DD5B76")]
	[TypeLibType(4160)]
	[ComImport]
	[DefaultMember("Feature")]
	public partial interface IGDBFeatureset
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743815)]
		GDBFeatureset Clone();
	[DispId(1610743816)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Move([In] int RelativePos);
	/// <summary>
	/// MoveNext, MovePrevious, MoveFirst and MoveLast return void, so reaching either end is not
	/// reported through a return value. Any failure comes back as an exception from the wrapper.
	/// </summary>
	[DispId(1610743817)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void MoveNext();
	[DispId(1610743818)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void MovePrevious();
	[DispId(1610743819)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void MoveFirst();
	[DispId(1610743820)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void MoveLast();
	[DispId(1610743821)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void MoveByRecordset([In][MarshalAs(UnmanagedType.Interface)] GDBRecordset Recordset);
	[DispId(1610743830)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Delete();
	[DispId(1610743831)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void BulkChanges();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743835)]
		GDBRecordset OpenRecordset([In][MarshalAs(UnmanagedType.Interface)] GDBQuery Query);
	[DispId(1610743836)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool GetPermission([In] GdbFeaturesetPermissions Permission);
	[DispId(1610743837)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Close();
	/// <summary>
	/// The three Sync methods return a bool that the COM object computes. Feature, Changes and
	/// OldFeatureType are all inputs, so the caller must supply the previous feature type.
	/// </summary>
	[DispId(1610743838)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool SyncFeaturesetChanged([In][MarshalAs(UnmanagedType.Interface)] GDBFeatureset Featureset);
	[DispId(1610743839)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool SyncRecordsetChanged([In][MarshalAs(UnmanagedType.Interface)] GDBRecordset Recordset);
	[DispId(1610743840)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool SyncFeatureChanged([In][MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, [In] GdbFeatureChanges Changes, [MarshalAs(UnmanagedType.Interface)][In] GDBFeatureType OldFeatureType);
	[DispId(1610743841)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void Refresh();
	/// <summary>
	/// Each corner coordinate arrives as a boxed VARIANT in an out object, so callers must convert
	/// X1, Y1, X2 and Y2 to a numeric type themselves. MBB below has the same signature.
	/// </summary>
	[DispId(1610743842)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void GetMBB([MarshalAs(UnmanagedType.Struct)] out object X1, [MarshalAs(UnmanagedType.Struct)] out object Y1, [MarshalAs(UnmanagedType.Struct)] out object X2, [MarshalAs(UnmanagedType.Struct)] out object Y2);
		/// <summary>
		/// Layer is marked Optional without a default, so a C# caller may omit it and interop then
		/// sends a missing-argument VARIANT. The bookmark itself comes back as an untyped object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743843)]
		object CreateBookmark([In] int FeatureNumber, [MarshalAs(UnmanagedType.Struct)][In][Optional] object Layer);
		/// <summary>
		/// Operation, a GdbLogicalOps value, selects how this set and Featureset are combined. The
		/// outcome is handed back as a GDBFeatureset reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743844)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		GDBFeatureset Combine([In][MarshalAs(UnmanagedType.Interface)] GDBFeatureset Featureset, [In] GdbLogicalOps Operation);
	[DispId(1610743845)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	void MBB([MarshalAs(UnmanagedType.Struct)] out object X1, [MarshalAs(UnmanagedType.Struct)] out object Y1, [MarshalAs(UnmanagedType.Struct)] out object X2, [MarshalAs(UnmanagedType.Struct)] out object Y2);
	}
}
