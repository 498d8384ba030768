/*
 * Declares managed wrappers for COM classes and event interfaces so .NET code can drive a table
 * field matcher, a table exporter and importer, table and index collections, and a theme browser.
 * Each class is a `ComImport` shell whose `extern` methods have no managed body: the runtime
 * forwards each call to the COM object through the interfaces the class lists. `DispId` values tie
 * each method to its automation dispatch identifier, so early-bound and late-bound calls reach the
 * same member. The event interfaces and the `ComVisible(false)` delegates let managed handlers
 * receive callbacks that the COM objects raise.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
	/// <summary>
	/// `ComSourceInterfaces` takes a null-separated list ended by a double null, and here it names
	/// one outgoing interface, so events reach managed code through
	/// `GDBTableFieldsMatcherEvents_Event`. `ClassInterfaceType.None` generates no class interface,
	/// so callers work through the implemented interfaces. `DefaultMember` names the member that
	/// late-bound callers reach when they give no member name.
	/// </summary>
	[ComImport, DefaultMember("SourceFields"), ComSourceInterfaces("GDBEngineLib.GDBTableFieldsMatcherEvents\0\0"), Guid("95AD5387-F74F-436B-BCCF-6AB276B17D8D"), ClassInterface(ClassInterfaceType.None)]
	public class GDBTableFieldsMatcherClass : IGDBTableFieldsMatcher, GDBTableFieldsMatcher, GDBTableFieldsMatcherEvents_Event
	{
		/// <summary>
		/// Returns a `GdbCopyAutoFieldMatchResults` value instead of raising an error, so callers
		/// inspect the result to see how the automatic pass went.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		public virtual extern GdbCopyAutoFieldMatchResults AutoMatchFields([In] bool Value);

		/// <summary>
		/// Pairs the two fields explicitly; `HasMatchedField` and `MatchedField` below read
		/// pairings back by field.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern void MatchFields([In, MarshalAs(UnmanagedType.Interface)] GDBField firstField, [In, MarshalAs(UnmanagedType.Interface)] GDBField secondField);

		/// <summary>
		/// Gives a yes or no answer for one field, so callers can test for a pairing without
		/// handling a missing result from `MatchedField`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		public virtual extern bool HasMatchedField([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);

		/// <summary>
		/// The returned field is marshalled as a COM interface pointer and comes back wrapped as a
		/// `GDBField`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBField MatchedField([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);

		/// <summary>
		/// Returns a plain `int` code per field rather than a typed enum, so callers compare raw
		/// values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		public virtual extern int FieldWarning([In, MarshalAs(UnmanagedType.Interface)] GDBField Field);
	}

	/// <summary>
	/// Dispatch-only outgoing interface: the COM object calls it through `IDispatch::Invoke` by
	/// `DispId`, so these IDs must match what the object fires.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("D1290616-5E10-457B-A830-EA39E2209FAE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface GDBTableFieldsMatcherEvents
	{
		/// <summary>
		/// `PreserveSig` makes the returned VARIANT the real result of the callback rather than an
		/// HRESULT-wrapped out value; the handler's object goes back to the caller as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808), PreserveSig]
		[return: MarshalAs(UnmanagedType.Struct)]
		object FromBoolean([In, MarshalAs(UnmanagedType.Interface)] GDBField aField, [In] bool aBoolean);

		/// <summary>
		/// The value arrives as a VARIANT (`UnmanagedType.Struct`), so a handler receives whatever
		/// COM type the caller passed, boxed as `object`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809), PreserveSig]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ToBoolean([In, MarshalAs(UnmanagedType.Interface)] GDBField aField, [In, MarshalAs(UnmanagedType.Struct)] object aValue);
	}

	/// <summary>
	/// `ClassInterfaceType.None` again, so callers reach the members through `IGDBTableExporter` or
	/// `GDBTableExporter`.
	/// </summary>
	[ComImport, Guid("A5E45565-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None)]
	public class GDBTableExporterClass : IGDBTableExporter, GDBTableExporter
	{
		/// <summary>
		/// The optional `object` parameters are VARIANTs, and C# passes `Type.Missing` for any that
		/// are omitted, so the COM side sees them as not supplied rather than as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFieldMapping CreateFieldMapping([In, MarshalAs(UnmanagedType.Interface)] GDBField Field, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Length, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DecimalCount, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Memo);

		/// <summary>
		/// Uses the same `DispId` as the importer's `Check`, so a late-bound caller can call either
		/// object's `Check` with one dispatch ID. Report path and append mode are optional
		/// VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743833)]
		public virtual extern bool Check([In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportPath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);

		/// <summary>
		/// Takes the same optional report arguments as `Check`, so a caller can run `Check` and
		/// then `Export` with matching report settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743834)]
		public virtual extern void Export([In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportPath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);

		/// <summary>
		/// Turns an `int` error code into text, returned as a BSTR and marshalled to a managed
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743836)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetErrorDescription([In] int ErrorCode);
	}

	/// <summary>
	/// Mirrors the exporter's layout: `CreateFieldMapping`, `Check` and `GetErrorDescription` share
	/// its shapes, and `Import` has the same dispatch ID as `Export`.
	/// </summary>
	[ComImport, Guid("A5E45567-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None)]
	public class GDBTableImporterClass : IGDBTableImporter, GDBTableImporter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBFieldMapping CreateFieldMapping([In, MarshalAs(UnmanagedType.Interface)] GDBField Field, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Length, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DecimalCount, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Memo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743833)]
		public virtual extern bool Check([In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportPath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);

		/// <summary>
		/// Accepts the same optional report path and append mode VARIANTs as `Check`; omitted
		/// arguments arrive as `Type.Missing`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743834)]
		public virtual extern void Import([In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportPath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReportAppendMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743836)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetErrorDescription([In] int ErrorCode);
	}

	/// <summary>
	/// Implements `IEnumerable`, so `foreach` works over the collection through the `GetEnumerator`
	/// bridge below.
	/// </summary>
	[ComImport, DefaultMember("Item"), Guid("A5E45553-1644-11D6-876B-008048DD5B76"), ClassInterface(ClassInterfaceType.None)]
	public class GDBTableIndexesClass : IGDBTableIndexes, GDBTableIndexes, IEnumerable
	{
		/// <summary>
		/// `DispId(0)` is the COM default-value member, which together with `DefaultMember("Item")`
		/// lets late-bound code index the collection directly. The key is a VARIANT, so any
		/// COM-marshallable key type can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GDBTableIndex Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		/// <summary>
		/// `DispId(-4)` is the standard new-enum member; the custom marshaler wraps the returned
		/// COM enumerator so it appears as a managed `IEnumerator`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Takes the same VARIANT key as `Item`, letting callers test for an entry before looking
		/// it up.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);
	}

	/// <summary>
	/// Same collection pattern as the index collection, with `Delete` and `Append` added for
	/// changing its contents.
	/// </summary>
	[ComImport, Guid("A5E454CA-1644-11D6-876B-008048DD5B76"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None)]
	public class GDBTablesClass : IGDBTables, GDBTables, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern GDBTable Item([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern bool Has([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		/// <summary>
		/// Removes an entry by the same VARIANT key that `Item` and `Has` accept.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object objectID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] GDBTable @object);
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("A5E454BC-1644-11D6-876B-008048DD5B76"), ComSourceInterfaces("GDBEngineLib.GDBThemeBrowserEvents\0\0")]
	public partial class GDBThemeBrowserClass : IGDBThemeBrowser, GDBThemeBrowser, GDBThemeBrowserEvents_Event
	{
		/// <summary>
		/// The theme browser class raises `GDBThemeBrowserEvents` callbacks through its
		/// `ComSourceInterfaces` declaration; its methods are paired getters and setters for
		/// position, size, visibility, commands, modes and states.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		public virtual extern void Close();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern void CombineFeatureset([In, MarshalAs(UnmanagedType.Interface)] GDBFeatureset Featureset, [In] GdbLogicalOps Rule);

		/// <summary>
		/// Both coordinates come back through `out` parameters in a single COM call instead of two
		/// separate property reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		public virtual extern void GetPosition(out int X, out int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		public virtual extern void SetPosition([In] int X, [In] int Y);

		/// <summary>
		/// Like `GetPosition`, returns width and height together through `out` parameters;
		/// `SetSize` takes the same pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
		public virtual extern void GetSize(out int Width, out int Height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743817)]
		public virtual extern void SetSize([In] int Width, [In] int Height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		public virtual extern void Update();

		/// <summary>
		/// Visibility is looked up by element kind plus a BSTR name, so one element kind can cover
		/// many named items.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743831)]
		public virtual extern bool GetVisibility([In] GdbBrowserElements CompType, [In, MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743832)]
		public virtual extern void SetVisibility([In] GdbBrowserElements CompType, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Visibility);

		/// <summary>
		/// Commands have three separate queries: `CanExecuteCommand`, `EnabledCommand` (the flag
		/// set by `EnableCommand`), and `ExecuteCommand`, which runs the command.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743835)]
		public virtual extern bool CanExecuteCommand([In] GdbBrowserCommands Command);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743836)]
		public virtual extern void EnableCommand([In] GdbBrowserCommands Command, [In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743837)]
		public virtual extern bool EnabledCommand([In] GdbBrowserCommands Command);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743838)]
		public virtual extern void ExecuteCommand([In] GdbBrowserCommands Command);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743839)]
		public virtual extern bool CheckState([In] GdbBrowserStates State);

		/// <summary>
		/// Modes and states each pair a setter with an `Enabled…` reader, and states also have
		/// `SetState` and `CheckState`, so each flag is read back through its matching call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743840)]
		public virtual extern void EnableMode([In] GdbBrowserModes Mode, [In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743841)]
		public virtual extern bool EnabledMode([In] GdbBrowserModes Mode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743842)]
		public virtual extern void EnableState([In] GdbBrowserStates State, [In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743843)]
		public virtual extern bool EnabledState([In] GdbBrowserStates State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743844)]
		public virtual extern void SetState([In] GdbBrowserStates State, [In] bool Value);

		/// <summary>
		/// `Param` is an optional VARIANT, omitted as `Type.Missing`, and the result is returned as
		/// a VARIANT boxed into `object`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743847)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object ExecuteApplication([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
	}

	/// <summary>
	/// Dispatch-only event interface fired by the theme browser; its `DispId` values must match the
	/// ones the COM object uses when it invokes the sink.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A5E454EA-1644-11D6-876B-008048DD5B76"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface GDBThemeBrowserEvents
	{
		/// <summary>
		/// All eight arguments are plain `int`s, so handlers get raw codes and must interpret
		/// `CompType` and `changeTypeInt` themselves.
		/// </summary>
		[DispId(1610743808), PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
		void GDBChanged([In] int CompType, [In] int changeTypeInt, [In] int sessionInt, [In] int compNumber, [In] int arg1, [In] int arg2, [In] int arg3, [In] int arg4);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809), PreserveSig]
		void ThemeBrowserChanged([In] int changeTypeInt, [In] int arg1, [In] int arg2, [In] int arg3);

		/// <summary>
		/// Passes a browser as a COM interface pointer, wrapped for the handler as
		/// `GDBThemeBrowser`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810), PreserveSig]
		void NewThemeBrowser([In, MarshalAs(UnmanagedType.Interface)] GDBThemeBrowser aGDBThemeBrowser);
	}

	/// <summary>
	/// `ComVisible(false)` keeps this delegate out of COM; its parameters match `GDBChanged`, so a
	/// handler can be attached to that event.
	/// </summary>
	[ComVisible(false)]
	public delegate void GDBThemeBrowserEvents_GDBChangedEventHandler([In] int CompType, [In] int changeTypeInt, [In] int sessionInt, [In] int compNumber, [In] int arg1, [In] int arg2, [In] int arg3, [In] int arg4);

	/// <summary>
	/// The signature matches `GDBTableFieldsMatcherEvents.ToBoolean`, including the VARIANT return
	/// that goes back to the COM caller.
	/// </summary>
	[ComVisible(false)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public delegate object GDBTableFieldsMatcherEvents_ToBooleanEventHandler([In, MarshalAs(UnmanagedType.Interface)] GDBField aField, [In, MarshalAs(UnmanagedType.Struct)] object aValue);

	/// <summary>
	/// The signature matches `GDBTableFieldsMatcherEvents.FromBoolean`; the handler's returned
	/// object is marshalled back as a VARIANT.
	/// </summary>
	[ComVisible(false)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public delegate object GDBTableFieldsMatcherEvents_FromBooleanEventHandler([In, MarshalAs(UnmanagedType.Interface)] GDBField aField, [In] bool aBoolean);
}
