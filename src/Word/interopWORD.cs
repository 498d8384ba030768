/*
 * Declares embedded COM interfaces through which managed code drives a word processor's automation
 * objects. The application exposes its visibility, selection, documents, active document and
 * active window. A document exposes its collections and page setup, and it can be closed, printed
 * or asked for statistics. Windows and zoom settings carry caption, view, pane, percentage and
 * page-fit values. Each member is a runtime-supplied stub that forwards the call to the COM object
 * and marshals arguments and results.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Word
{
	/// <summary>
	/// The GUID gives the COM interface identity, and TypeIdentifier makes the runtime treat this
	/// declaration as the same type as any other embedded copy with that GUID. Members bind by
	/// declaration order, so adding, removing or reordering them changes which COM slot each call
	/// reaches.
	/// </summary>
	[Guid("00020970-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("Name")]
	public interface _Application
	{
		/// <summary>
		/// DispId 0 is the COM default value, and DefaultMember mirrors it so late-bound access to
		/// the object itself reads Name.
		/// </summary>
		[DispId(0)]
		string Name
		{
			// The marshaler converts the BSTR returned by the COM side into a managed string.
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(5)]
		Selection Selection
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A bool on a COM interface marshals by default as a two-byte VARIANT_BOOL, so true and
		/// false travel as -1 and 0.
		/// </summary>
		[DispId(23)]
		bool Visible
		{
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Each optional parameter is a VARIANT passed by reference. C# callers may leave any of
		/// them out, and the compiler then sends Type.Missing so the COM side applies its own
		/// default.
		/// </summary>
		[DispId(1105)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Quit([Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);

		[DispId(6)]
		Documents Documents
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(3)]
		Document ActiveDocument
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(4)]
		Window ActiveWindow
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The path travels as a BSTR and nothing is returned, so a failing HRESULT surfaces as a
		/// COMException.
		/// </summary>
		[DispId(357)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ChangeFileOpenDirectory([In][MarshalAs(UnmanagedType.BStr)] string Path);
	}
	/// <summary>
	/// Follows the same rules as the application interface: identity by GUID, type equivalence for
	/// embedded copies, binding by declaration order and Name as the default member.
	/// </summary>
	[Guid("0002096B-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("Name")]
	public interface _Document
	{
		[DispId(0)]
		string Name
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(4)]
		Bookmarks Bookmarks
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		Tables Tables
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(15)]
		Sections Sections
		{
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(21)]
		FormFields FormFields
		{
			[DispId(21)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// PageSetup is the only property in this interface with a setter, so an interface
		/// reference can be assigned here as well as read.
		/// </summary>
		[DispId(1101)]
		PageSetup PageSetup
		{
			[DispId(1101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(1101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(42)]
		Window ActiveWindow
		{
			[DispId(42)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Close shares DispId 1105 with Quit on the application interface, which works because
		/// dispatch IDs are scoped to their own interface. Its three optional VARIANTs follow the
		/// same omission rule.
		/// </summary>
		[DispId(1105)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close([Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);

		[DispId(65535)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Select();

		/// <summary>
		/// There are fourteen optional VARIANTs passed by reference. With named arguments a caller
		/// can set, say, Copies and Collate, and every other parameter is sent as missing.
		/// </summary>
		[DispId(109)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PrintOutOld([Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Background, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Append, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Range, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object OutputFileName, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object From, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object To, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Item, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Copies, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Pages, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object PageType, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object PrintToFile, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object Collate, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object ActivePrinterMacGX, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object ManualDuplexPrint);

		/// <summary>
		/// Statistic is passed as its integer value, so wdStatisticPages sends 2. The count comes
		/// back as the int return value.
		/// </summary>
		[DispId(118)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ComputeStatistics([In] WdStatistic Statistic, [Optional][In] [MarshalAs(UnmanagedType.Struct)] ref object IncludeFootnotesAndEndnotes);
	}
	/// <summary>
	/// Percentage sits at DispId 0 and is the default member, so late-bound reads of the object
	/// yield the zoom percentage.
	/// </summary>
	[Guid("000209A6-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("Percentage")]
	public interface Zoom
	{
		[DispId(0)]
		int Percentage
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1)]
		WdPageFit PageFit
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
	/// <summary>
	/// Caption can be read and written as a BSTR, while View and ActivePane are read-only interface
	/// references.
	/// </summary>
	[Guid("00020962-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("Caption")]
	public interface Window
	{
		[DispId(0)]
		string Caption
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(14)]
		View View
		{
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		Pane ActivePane
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
