/*
 * Declares COM interop interfaces through which managed code calls a native geodatabase engine:
 * databases and their collection, geocoding with table joins and field pairs, hatch styles, an
 * image tool, and a field-matching tool for indirect links. Each interface is dual, so a call goes
 * either through the vtable in declaration order or through IDispatch by the listed DispId. The
 * runtime marshals every argument and result across the boundary: strings as BSTRs, loosely typed
 * values as VARIANTs and objects as COM interface pointers. The collection interfaces share one
 * shape: a default Item, an enumerator, and Has, Delete and Append, all keyed by a VARIANT
 * objectID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System;
using System.Collections;

/* for Supression*/
#pragma warning disable 1591

namespace GDBEngineLib 
{
	/// <summary>
	/// IGDBGeoDatabase Interface
	/// </summary>
	[ComImport, Guid("A5E45485-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Name")]
	public partial interface IGDBGeoDatabase
	{
		/// <summary>
		/// InternalCall has the runtime forward each call to the native object. Member order here
		/// fixes the vtable slots, so inserting or reordering members shifts every later slot for
		/// early-bound callers. Name crosses as a BSTR, and the returned interface pointer is
		/// wrapped in a runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743821)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBTable CreateTable([MarshalAs(UnmanagedType.BStr)][In] string Name);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBQuery CreateQuery([MarshalAs(UnmanagedType.Interface)][In] GDBTable Table);
		/// <summary>
		/// X, Y and Range are marshalled as VARIANTs, so a boxed double goes out as VT_R8, a boxed
		/// int as VT_I4 and null as VT_EMPTY. Partitions and Depth are plain 32-bit integers, and
		/// CoordSys is sent as its underlying enum value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743823)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBMap CreateMap([MarshalAs(UnmanagedType.BStr)][In] string Name, [MarshalAs(UnmanagedType.Struct)][In] object X, [MarshalAs(UnmanagedType.Struct)][In] object Y, [MarshalAs(UnmanagedType.Struct)][In] object Range, [In] int Partitions, [In] int Depth, [In] GdbCoordSystems CoordSys);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBTheme CreateTheme();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBUser CreateUser([MarshalAs(UnmanagedType.BStr)][In] string Name, [MarshalAs(UnmanagedType.BStr)][In] string Password);
		/// <summary>
		/// The transaction methods return void with no PreserveSig, so a failing HRESULT from the
		/// native side is thrown as a COMException or a mapped exception rather than returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743828)]
		void BeginReadOnlyTransaction();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743829)]
		void BeginTransaction();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743830)]
		void CommitTransaction();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743831)]
		void RollbackTransaction();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743854)]
		void UpdateTexts();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743857)]
		void Close();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743859)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBLayout CreateLayout();
		/// <summary>
		/// The bool result has no MarshalAs, so it uses the COM interop default of VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743863)]
		bool GetPermission([In] GdbGDBPermissions Permission);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743867)]
		void PollChanges();
	}
	
	/// <summary>
	/// IGDBGeoDatabases Interface
	/// </summary>
	[ComImport, Guid("A5E454C1-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Item")]
	public interface IGDBGeoDatabases : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes Item the default member, so late-bound clients can index the collection
		/// directly. Because objectID is a VARIANT, a boxed number or a string can both be passed;
		/// which forms are accepted is up to the native implementation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBGeoDatabase Item([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as a
		/// managed IEnumerator, which is what lets foreach work through the IEnumerable base.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// Has takes the same kind of VARIANT key as Item and Delete.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		bool Has([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Delete([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void Append([MarshalAs(UnmanagedType.Interface)][In] GDBGeoDatabase @object);
	}
	
	/// <summary>
	/// IGDBGeocoder Interface
	/// </summary>
	[ComImport, Guid("A5E45569-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IGDBGeocoder
	{
		/// <summary>
		/// RelatedTable is an [Optional] VARIANT. Passing Type.Missing sends VT_ERROR with
		/// DISP_E_PARAMNOTFOUND, the standard COM signal for an absent argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBGeocoderTableJoining CreateTableJoining([MarshalAs(UnmanagedType.Interface)][In] GDBTable Table, [MarshalAs(UnmanagedType.Interface)][In] GDBField Field, [MarshalAs(UnmanagedType.Interface)][In] GDBField RelatedField, [MarshalAs(UnmanagedType.Struct)][In][Optional] object RelatedTable);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743848)]
		bool Check();
		/// <summary>
		/// Both arguments are optional VARIANTs and follow the same Type.Missing rule as
		/// CreateTableJoining.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743849)]
		void Geocode([MarshalAs(UnmanagedType.Struct)][In][Optional] object ReportPath, [MarshalAs(UnmanagedType.Struct)][In][Optional] object ReportAppendMode);
		/// <summary>
		/// The int code goes in by value, and the BSTR result is converted to a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743851)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetErrorDescription([In] int ErrorCode);
	}
	
	/// <summary>
	/// IGDBGeocoderTableFieldPairs Interface
	/// </summary>
	[ComImport, Guid("A5E45571-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Item")]
	public interface IGDBGeocoderTableFieldPairs : IEnumerable
	{
		/// <summary>
		/// Same collection shape as IGDBGeoDatabases, with elements typed as
		/// GDBGeocoderTableFieldPair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBGeocoderTableFieldPair Item([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		bool Has([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Delete([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void Append([MarshalAs(UnmanagedType.Interface)][In] GDBGeocoderTableFieldPair @object);
	}
	
	/// <summary>
	/// IGDBGeocoderTableJoining Interface
	/// </summary>
	[ComImport, Guid("A5E4556B-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IGDBGeocoderTableJoining
	{
		/// <summary>
		/// Both fields cross as interface pointers, in the same Field, RelatedField order used by
		/// IGDBGeocoder.CreateTableJoining.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBGeocoderTableFieldPair CreateFieldPair([MarshalAs(UnmanagedType.Interface)][In] GDBField Field, [MarshalAs(UnmanagedType.Interface)][In] GDBField RelatedField);
	}
	
	/// <summary>
	/// IGDBGeocoderTableJoinings Interface
	/// </summary>
	[ComImport, Guid("A5E4556D-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Item")]
	public interface IGDBGeocoderTableJoinings : IEnumerable
	{
		/// <summary>
		/// Same collection shape as IGDBGeoDatabases, holding GDBGeocoderTableJoining elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBGeocoderTableJoining Item([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		bool Has([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Delete([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void Append([MarshalAs(UnmanagedType.Interface)][In] GDBGeocoderTableJoining @object);
	}
	
	/// <summary>
	/// IGDBHatchStyle Interface
	/// </summary>
	[ComImport, Guid("A5E454B3-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IGDBHatchStyle
	{
		/// <summary>
		/// Clone returns a GDBHatchStyle, while CopyFrom takes one as input and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBHatchStyle Clone();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
		void CopyFrom([MarshalAs(UnmanagedType.Interface)][In] GDBHatchStyle HatchStyle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743817)]
		void Update();
	}
	
	/// <summary>
	/// IGDBHatchStyles Interface
	/// </summary>
	[ComImport, Guid("A5E454E5-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Item")]
	public interface IGDBHatchStyles : IEnumerable
	{
		/// <summary>
		/// Same collection shape as IGDBGeoDatabases, holding GDBHatchStyle elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBHatchStyle Item([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		bool Has([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Delete([MarshalAs(UnmanagedType.Struct)][In] object objectID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void Append([MarshalAs(UnmanagedType.Interface)][In] GDBHatchStyle @object);
	}
	
	/// <summary>
	/// IGDBImageTool Interface
	/// </summary>
	[ComImport, Guid("A5E4557D-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IGDBImageTool
	{
		/// <summary>
		/// destLocationVARIANT is by reference with In and Out. The marshaler converts the managed
		/// object to a VARIANT, lets the native side replace it, and converts the result back into
		/// the caller's variable, so after the call its type can differ from the value passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		void GetImage([In] GdbImageStorages destLocationType, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object destLocationVARIANT);
		/// <summary>
		/// The source VARIANT is in-only, so any change the native side makes to it is not copied
		/// back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void SetImage([In] GdbImageStorages srcLocationType, [MarshalAs(UnmanagedType.Struct)][In] object srcLocationVARIANT);
		/// <summary>
		/// Ratio is a plain double passed by value, with no range check on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		void ReduceImageSize([In] double Ratio);
		/// <summary>
		/// colors is a 32-bit int passed by value, unchecked on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743819)]
		void Posterize([In] int colors);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		void LoadFromFile([MarshalAs(UnmanagedType.BStr)][In] string fileNameStr);
		/// <summary>
		/// format is sent as its underlying enum value, and flags is a raw int whose bits are read
		/// natively.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743823)]
		void SaveToFile([MarshalAs(UnmanagedType.BStr)][In] string fileNameStr, [In] GdbImageToolFormats format, [In] int flags);
	}
	
	/// <summary>
	/// IGDBIndirectLinkTuningTool Interface
	/// </summary>
	[ComImport, Guid("A838C49E-2113-4A4B-95F8-38FDE5600E5C"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("LinkedTableFields")]
	public interface IGDBIndirectLinkTuningTool
	{
		/// <summary>
		/// The VARIANT result arrives as object, and its runtime type follows the variant type
		/// returned; for example, a SAFEARRAY of VARIANTs becomes object[].
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object AllPossibleCrossTables();
		/// <summary>
		/// The bool argument is marshalled as VARIANT_BOOL, and the result comes back as a
		/// GdbCopyAutoFieldMatchResults enum value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		GdbCopyAutoFieldMatchResults AutoMatchFields([In] bool Value);
		/// <summary>
		/// MatchFields, HasMatchedField, MatchedField and FieldWarning all take fields as GDBField
		/// interface pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void MatchFields([MarshalAs(UnmanagedType.Interface)][In] GDBField firstField, [MarshalAs(UnmanagedType.Interface)][In] GDBField secondField);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		bool HasMatchedField([MarshalAs(UnmanagedType.Interface)][In] GDBField Field);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GDBField MatchedField([MarshalAs(UnmanagedType.Interface)][In] GDBField Field);
		/// <summary>
		/// FieldWarning returns a raw int rather than an enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743817)]
		int FieldWarning([MarshalAs(UnmanagedType.Interface)][In] GDBField Field);
	}
}
