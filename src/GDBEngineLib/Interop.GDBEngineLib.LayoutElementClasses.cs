/*
 * Declares managed wrappers for four COM classes: a layout element, a collection of elements, a
 * painter and raster settings. Each class is marked ComImport with a class GUID, so constructing
 * one with new asks COM to create the object. Every method is an extern InternalCall stub that the
 * runtime forwards to that object, and the classes hold no managed state of their own. Parameters
 * typed object are marshalled as VARIANTs, so coordinates and results arrive as boxed values whose
 * runtime type the COM side chooses. Elements pass between the types as GDBLayoutElement
 * interfaces: Clone returns one, Item hands one out and Append takes one in.
 */
namespace GDBEngineLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None means the runtime generates no class interface, so callers reach
    /// these members through the implemented interfaces or the stubs below. The DispId on each
    /// member is the dispatch number used when the object is called through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A5E454F7-1644-11D6-876B-008048DD5B76")]
    public class GDBLayoutElementClass : IGDBLayoutElement, GDBLayoutElement {

        /// <summary>
        /// The copy comes back as a COM interface pointer wrapped by the runtime, so it can be
        /// passed straight to Append on a collection.
        /// </summary>
        [DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayoutElement Clone();

        /// <summary>
        /// Fills four out VARIANTs in Left, Top, Right, Bottom order. Callers must unbox or convert
        /// each one, because the COM object picks the numeric type.
        /// </summary>
        [DispId(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MBB([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Right, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Bottom);

        /// <summary>
        /// This and the next three calls take no arguments and return nothing. A failure can
        /// surface only as an exception raised from the COM call, not as a return value.
        /// </summary>
        [DispId(1610743846)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BringForward();

        [DispId(1610743847)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendBackward();

        [DispId(1610743848)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BringToFront();

        [DispId(1610743849)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendToBack();
    }

    /// <summary>
    /// DefaultMember names Item as the default member, matching its DispId(0), so late-bound
    /// callers can index the collection directly. Implementing IEnumerable lets foreach walk the
    /// collection through GetEnumerator.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A5E454F9-1644-11D6-876B-008048DD5B76")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class GDBLayoutElementsClass : IGDBLayoutElements, GDBLayoutElements, System.Collections.IEnumerable {

        /// <summary>
        /// The key is passed as a VARIANT, so any boxed value can be supplied, and the COM object
        /// decides which types and values it accepts. Calling Has with the same key first avoids
        /// depending on what Item does for an absent key.
        /// </summary>
        [DispId(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBLayoutElement Item([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// DispId -4 is the standard new-enum dispatch number. The custom marshaler turns the
        /// IEnumVARIANT returned by the COM object into a managed IEnumerator, so each item arrives
        /// as a boxed object that must be cast.
        /// </summary>
        [DispId(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Takes the same kind of VARIANT key as Item and Delete and reports whether it is present
        /// as a bool.
        /// </summary>
        [DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Has([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Returns nothing, so a key the COM object rejects shows up only as an exception.
        /// </summary>
        [DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objectID);

        /// <summary>
        /// Takes an element as a GDBLayoutElement interface, for example one made by Clone, and
        /// returns no key for it.
        /// </summary>
        [DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBLayoutElement Item);
    }

    /// <summary>
    /// Lets a caller read or set a paint region, draw with Paint and export with GetImage. Whether
    /// Paint needs a region set first is up to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A5E45532-1644-11D6-876B-008048DD5B76")]
    public class GDBLayoutPainterClass : IGDBLayoutPainter, GDBLayoutPainter {

        /// <summary>
        /// Returns the region as four out VARIANTs in the same Left, Top, Right, Bottom order that
        /// SetPaintRegion takes.
        /// </summary>
        [DispId(1610743816)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetPaintRegion([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Right, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Bottom);

        /// <summary>
        /// The arguments are ref but marked only In, so each VARIANT is marshalled to the COM
        /// object and any change it makes is not copied back to the caller's variables.
        /// </summary>
        [DispId(1610743817)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPaintRegion([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Left, [In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Top, [In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Right, [In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Bottom);

        /// <summary>
        /// Takes no arguments, so whatever it draws depends only on state already held by the COM
        /// object.
        /// </summary>
        [DispId(1610743828)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Paint();

        /// <summary>
        /// LocationType is a plain int that the COM object interprets. LocationVARIANT is marked In
        /// and Out, so the object can read it and also write a new value back into the caller's
        /// variable.
        /// </summary>
        [DispId(1610743829)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetImage([In] int LocationType, [In] [Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object LocationVARIANT);
    }
    
    /// <summary>
    /// Moves an image in through SetImage and out through GetImage, and reports a compression
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.Guid("A5E45503-1644-11D6-876B-008048DD5B76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GDBLayoutRasterSettingsClass : IGDBLayoutRasterSettings, GDBLayoutRasterSettings {

        /// <summary>
        /// Like the painter's GetImage, the destination VARIANT is passed both ways, so the object
        /// may replace the caller's value.
        /// </summary>
        [DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetImage([In] int destLocationType, [In] [Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object destLocationVARIANT);

        /// <summary>
        /// Unlike GetImage, the source is passed by value and inward only, so nothing is written
        /// back, and the int beside it is interpreted by the COM object.
        /// </summary>
        [DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetImage([In] int srcLocationType, [In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object srcLocationVARIANT);

        /// <summary>
        /// Declared as a method rather than a property, and returns a VARIANT boxed as object. The
        /// caller must convert it, for example with Convert.ToInt32, before doing arithmetic.
        /// </summary>
        [DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object CompressionPercentage();
    }
}
