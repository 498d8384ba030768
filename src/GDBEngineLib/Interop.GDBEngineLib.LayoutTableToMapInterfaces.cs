/*
 * Declares managed views of dual COM interfaces from the GDBEngineLib type library so .NET code
 * can work with layout tables, legends, style libraries, line styles, link-field pairs and maps
 * through COM interop. No interface is implemented in managed code; each one is imported by GUID
 * and called through a runtime-callable wrapper. Objects pass between the interfaces as typed
 * references. For example, IGDBLibrary.CreateLineStyle returns a GDBLineStyle, and
 * IGDBLayoutTableRange.SetBorder takes that same type. Four collection interfaces share one shape:
 * Item at DispId 0, an enumerator at DispId -4, and Has. Three of them also add Delete and Append.
 */
namespace GDBEngineLib
{
    /// <summary>
    /// Because the interface is dual and imported, the wrapper calls each member through the vtable
    /// slot that follows IDispatch's slots, in the order the members are declared. Inserting,
    /// removing or reordering members in any interface here shifts those slots, and calls then
    /// reach the wrong native method. The GUID must match the type library's interface ID, or
    /// casting a COM object to this interface throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45514-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Cell")]
    public interface IGDBLayoutTableRange
    {

        /// <summary>
        /// DispId 0 is DISPID_VALUE, and it matches DefaultMemberAttribute("Cell"), so late-bound
        /// callers that invoke the default member reach Cell. Row and Column are passed by value as
        /// 32-bit ints, and the server decides whether they count from zero or one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
        GDBEngineLib.GDBLayoutTableRange Cell(int Row, int Column);

        /// <summary>
        /// Both parameters are optional VARIANTs. A C# caller that leaves one out passes
        /// Type.Missing, which the server receives as an absent argument rather than as zero or
        /// false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000d)]
        void InsertRows([System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Count, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object fBefore);

        /// <summary>
        /// Uses the same VARIANT convention as InsertRows. A boxed int or bool can be passed
        /// because the marshaler wraps any supported managed value in a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
        void InsertColumns([System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Count, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object fBefore);

        [System.Runtime.InteropServices.DispIdAttribute(0x6002000f)]
        void DeleteRows();

        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        void DeleteColumns();

        /// <summary>
        /// ValueArray is an optional VARIANT, so it can be left out or can carry a value-array
        /// object. The bool result comes back as a VARIANT_BOOL, which the marshaler turns into
        /// true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020013)]
        bool HasArrayLink([System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ValueArray);

        /// <summary>
        /// Row and Column are passed by value together with the value-array reference. GetArrayLink
        /// returns the same three items through out parameters, so the two methods form a
        /// set-and-get pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        void SetArrayLink(GDBEngineLib.GDBLayoutTableValueArray ValueArray, int Row, int Column);

        /// <summary>
        /// The server fills all three out parameters. ValueArray arrives as a wrapper, or as null
        /// if the server returns a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020015)]
        void GetArrayLink(out GDBEngineLib.GDBLayoutTableValueArray ValueArray, out int Row, out int Column);

        /// <summary>
        /// BorderType is a raw int whose meaning the server defines. The same int parameter is
        /// taken by ClearBorder, HasBorder and GetBorderStyle, so one code can be used across all
        /// four calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002002a)]
        void SetBorder(int BorderType, GDBEngineLib.GDBLineStyle LineStyle);

        [System.Runtime.InteropServices.DispIdAttribute(0x6002002b)]
        void ClearBorder(int BorderType);

        /// <summary>
        /// The result is marshaled as a VARIANT and exposed as object, not bool. Callers must test
        /// its runtime type or cast it before using it as a flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002002c)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object HasBorder(int BorderType);

        /// <summary>
        /// Returns the same GDBLineStyle type that SetBorder accepts, so a style read from one
        /// range can be passed to SetBorder on another range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002002d)]
        GDBEngineLib.GDBLineStyle GetBorderStyle(int BorderType);

        /// <summary>
        /// AddressRow and AddressColumn are optional VARIANTs. If both are left out, the server
        /// receives two missing arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020030)]
        void Merge([System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddressRow, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddressColumn);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020031)]
        void UnMerge();
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45512-1644-11D6-876B-008048DD5B76")]
    public interface IGDBLayoutTableSettings
    {

        /// <summary>
        /// Takes five optional VARIANT parameters. C# callers can use named arguments to set only
        /// some of them, for example Query and IncludesFieldNames, and the other three go as
        /// Type.Missing. The return type is the one that SetArrayLink, IsTheSameAs and HasArrayLink
        /// work with.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        GDBEngineLib.GDBLayoutTableValueArray CreateValueArray([System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Query, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Fields, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Records, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IncludesFieldNames, [System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IncludesRecordNumbers);

        /// <summary>
        /// RefString is an optional VARIANT here, not a BSTR, so a string is boxed into the object
        /// parameter. If it is left out, the server receives a missing argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        GDBEngineLib.GDBLayoutTableRange Range([System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RefString);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45516-1644-11D6-876B-008048DD5B76")]
    public interface IGDBLayoutTableValueArray
    {

        /// <summary>
        /// Unlike HasArrayLink, the argument is required and typed rather than a VARIANT, so only a
        /// GDBLayoutTableValueArray reference or null can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        bool IsTheSameAs(GDBEngineLib.GDBLayoutTableValueArray ValueArray);

        /// <summary>
        /// The whole value set comes back as one VARIANT. If that VARIANT holds a SAFEARRAY, the
        /// marshaler returns a managed System.Array whose lower bounds can be nonzero, so callers
        /// should read GetLowerBound rather than assume index 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValues();

        /// <summary>
        /// RefString is a plain BSTR here, unlike the VARIANT RefString of
        /// IGDBLayoutTableSettings.Range, so a .NET string is marshaled directly with no boxing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
        void Link([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RefString);

        /// <summary>
        /// Follows the same VARIANT-return convention as GetValues, so callers check the runtime
        /// type of the result. Row and Column are passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000f)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetLinkedCells(int Row, int Column);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E454F4-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IGDBLayouts : System.Collections.IEnumerable
    {

        /// <summary>
        /// DispId 0 and DefaultMemberAttribute("Item") make Item the default member. objectID is an
        /// in-only VARIANT, so a boxed value of any type reaches the server, and the server decides
        /// which key forms it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
        GDBEngineLib.GDBLayout Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The server returns IEnumVARIANT, and
        /// EnumeratorToEnumVariantMarshaler wraps it as IEnumerator, so foreach works and yields
        /// items typed as object. The new modifier hides IEnumerable.GetEnumerator, so callers of
        /// this interface get the version with this marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Has takes the same in-only VARIANT key as Item and Delete, so a key can be tested before
        /// it is used. The bool result arrives as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        bool Has([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void Delete([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        void Append([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBLayout @object);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45575-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("LegendItems")]
    public interface IGDBLegend
    {

        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        void RejectNonSelectableItems();
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45579-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IGDBLegendItems : System.Collections.IEnumerable
    {

        /// <summary>
        /// Follows the same default-member and in-only VARIANT key convention as IGDBLayouts.Item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
        GDBEngineLib.GDBLegendItem Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Like IGDBLayouts.GetEnumerator, this converts the server's IEnumVARIANT into an
        /// IEnumerator for foreach, and it hides the inherited IEnumerable.GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        bool Has([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// This collection declares Refresh in place of Delete and Append, so no members here add
        /// or remove legend items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void Refresh();
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E454B7-1644-11D6-876B-008048DD5B76")]
    public partial interface IGDBLibrary
    {

        /// <summary>
        /// The name is passed as a BSTR, and the result comes back as a typed wrapper rather than a
        /// VARIANT, so no cast is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        GDBEngineLib.GDBFont CreateFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Besides the name, this factory takes a raw int Type code whose values the server
        /// defines.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        GDBEngineLib.GDBMapSymbol CreateMapSymbol([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        GDBEngineLib.GDBLineStyle CreateLineStyle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        GDBEngineLib.GDBHatchStyle CreateHatchStyle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
        GDBEngineLib.GDBFillStyle CreateFillStyle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E454B1-1644-11D6-876B-008048DD5B76")]
    public partial interface IGDBLineStyle
    {

        /// <summary>
        /// Clone returns a separate GDBLineStyle reference. CopyFrom instead takes another style
        /// and returns nothing, so it acts on the style it is called on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        GDBEngineLib.GDBLineStyle Clone();

        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        void CopyFrom(GDBEngineLib.GDBLineStyle LineStyle);

        [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
        void Update();
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E454E7-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IGDBLineStyles : System.Collections.IEnumerable
    {

        /// <summary>
        /// Follows the same default-member and in-only VARIANT key convention as the other
        /// collections here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
        GDBEngineLib.GDBLineStyle Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Converts the server's IEnumVARIANT into an IEnumerator, so foreach yields line styles
        /// typed as object that must be cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        bool Has([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void Delete([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// The style is marshaled as an interface pointer, which matches the type that Clone and
        /// the IGDBLibrary factories return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        void Append([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBLineStyle @object);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E4553F-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IGDBLinkFieldsPairs : System.Collections.IEnumerable
    {

        /// <summary>
        /// Uses the same keyed-access convention as IGDBLineStyles.Item, but returns
        /// GDBLinkFieldsPair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
        GDBEngineLib.GDBLinkFieldsPair Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Uses the same enumerator marshaling as the other collections, so items arrive typed as
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        bool Has([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void Delete([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        void Append([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBLinkFieldsPair @object);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("A5E45493-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Layers")]
    public partial interface IGDBMap
    {

        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        GDBEngineLib.GDBMap Clone();

        /// <summary>
        /// Partitions and Depth are plain ints, the same pair that ChangeParameters takes after X,
        /// Y and Range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        GDBEngineLib.GDBLayer CreateLayer([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Partitions, int Depth);

        /// <summary>
        /// X, Y and Range are in-only VARIANTs, so a boxed int or double can be passed and the
        /// server converts it. Partitions and Depth are passed by value as ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        void ChangeParameters([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Range, int Partitions, int Depth);

        /// <summary>
        /// X and Y come back as out VARIANTs, so their managed types depend on what the server
        /// returns. SetMapBase takes the same pair as in-only VARIANTs, so values read here can be
        /// passed back unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        void GetMapBase([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        void SetMapBase([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
        void Clean();

        [System.Runtime.InteropServices.DispIdAttribute(0x60020013)]
        void UpdateTexts();

        /// <summary>
        /// Size and ZoomThreshold are in-only VARIANTs, so their numeric types are not fixed by
        /// this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        void ChangePointSize([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Size, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ZoomThreshold);

        [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        GDBEngineLib.GDBFeatureset OpenFeatureset();

        /// <summary>
        /// Permission is a raw int code whose values the server defines. The bool result is
        /// marshaled from a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020017)]
        bool GetPermission(int Permission);

        /// <summary>
        /// Returns a typed GDBTheme wrapper, so no cast is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
        GDBEngineLib.GDBTheme CreateTheme();
    }
}
