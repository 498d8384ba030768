/*
 * Exposes a native COM feature object of the geometry engine to managed code through extern
 * InternalCall stubs, so each call here is forwarded by the runtime to the native object named by
 * the class GUID and no C# body runs. Coordinates, distances and tolerances cross as VARIANTs
 * (UnmanagedType.Struct), and other engine objects cross as COM interface pointers, so results
 * come back boxed with whatever variant type the engine chose. The members cover geometry editing
 * addressed by boundary and vertex number, control points, spatial queries that return
 * featuresets, and links to recordsets and data links. A failing HRESULT from the native side
 * surfaces as a managed exception, not as a return value.
 */
namespace GDBEngineLib {

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("A5E454A4-1644-11D6-876B-008048DD5B76")]
    public partial class GDBFeatureClass : GDBEngineLib.IGDBFeature, GDBEngineLib.GDBFeature {
        /// <summary>
        /// Returns the copy as a GDBFeature interface pointer wrapped for managed use, not as this
        /// class; the DispId lets late-bound callers reach the same member by number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBEngineLib.GDBFeature Clone();
        
        /// <summary>
        /// The query goes in as an interface pointer and the engine hands back a recordset
        /// interface; because of [In], the query reference itself is marshaled one way only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBEngineLib.GDBRecordset OpenRecordset([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBQuery Query);
        
        /// <summary>
        /// Takes the recordset by interface pointer and returns a bool marshaled with the COM
        /// default, so the answer comes straight from the engine with no managed caching; it pairs
        /// with Connect and Disconnect below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern bool IsConnected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBRecordset Recordset);
        
        /// <summary>
        /// Operation is marked Optional with no default, so a C# caller may leave it out; the
        /// compiler then passes Type.Missing, which travels as a VARIANT meaning the parameter was
        /// not supplied, and the engine decides what that means.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBRecordset Recordset, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Operation);
        
        /// <summary>
        /// Mirrors Connect argument for argument, including the optional Operation VARIANT, so the
        /// same rule for omitted arguments applies; whether IsConnected reports false afterwards is
        /// decided on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        public virtual extern void Disconnect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBRecordset Recordset, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Operation);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        public virtual extern void MBB([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object xUL, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object yUL, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object xLR, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object yLR);
        
        /// <summary>
        /// Returns the count for one BoundaryNumber as a plain int; use it together with the same
        /// BoundaryNumber when iterating GetVertex, keeping in mind that the numbering base is set
        /// by the engine, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        public virtual extern int VertexCount([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber);
        
        /// <summary>
        /// Both coordinates come back as out VARIANTs, so reading a shape point by point costs one
        /// cross-boundary call per vertex; GetVertexes returns a whole boundary in a single call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        public virtual extern void GetVertex([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber, [System.Runtime.InteropServices.InAttribute()] int VertexNumber, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y);
        
        /// <summary>
        /// The coordinates go in as VARIANTs, so a C# double is boxed and sent as a double variant;
        /// Mode is an enum passed by value as its underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        public virtual extern void SetVertex([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber, [System.Runtime.InteropServices.InAttribute()] int VertexNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbVertexSetModes Mode);
        
        /// <summary>
        /// The whole result is one VARIANT returned as object; if the engine sends a SAFEARRAY it
        /// arrives as a managed array, so check its runtime type and rank before indexing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetVertexes([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber);
        
        /// <summary>
        /// Takes the replacement data as a single VARIANT; a managed array passed here is marshaled
        /// as a SAFEARRAY, so its element type and rank must be ones the engine accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        public virtual extern void SetVertexes([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Vertexes);
        
        /// <summary>
        /// Only the boundary number crosses the call, and the managed wrapper holds no geometry of
        /// its own, so boundary and vertex numbers cached before the call should be read again from
        /// the engine afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        public virtual extern void DropBoundary([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber);
        
        /// <summary>
        /// Uses the same BoundaryNumber and VertexNumber pair as GetVertex and SetVertex; a count
        /// taken earlier from VertexCount is not adjusted on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        public virtual extern void DropVertex([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber, [System.Runtime.InteropServices.InAttribute()] int VertexNumber);
        
        /// <summary>
        /// Returns one control point, chosen by PointNumber, as four out VARIANTs: XImage, YImage,
        /// XMap and YMap. The same caution about boxed types as for MBB applies when reading them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        public virtual extern void GetControlPoint([System.Runtime.InteropServices.InAttribute()] int PointNumber, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object XImage, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object YImage, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object XMap, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object YMap);
        
        /// <summary>
        /// Writes all four values of one control point in a single call, together with a
        /// GdbVertexSetModes value as in SetVertex, so the image pair and the map pair are sent
        /// together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        public virtual extern void SetControlPoint([System.Runtime.InteropServices.InAttribute()] int PointNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object XImage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object YImage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object XMap, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object YMap, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbVertexSetModes Mode);
        
        /// <summary>
        /// Bulk form of GetControlPoint: ImageArray and MapArray each come back as one VARIANT
        /// whose shape has to be checked before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        public virtual extern void GetControlPoints([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object ImageArray, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MapArray);
        
        /// <summary>
        /// Takes the two VARIANTs in the same order as GetControlPoints returns them, so values
        /// read there can be edited and passed back here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        public virtual extern void SetControlPoints([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ImageArray, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object MapArray);
        
        /// <summary>
        /// Addressed by the same PointNumber as GetControlPoint and SetControlPoint; only that
        /// number crosses the boundary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        public virtual extern void DropControlPoint([System.Runtime.InteropServices.InAttribute()] int PointNumber);
        
        /// <summary>
        /// Width is a VARIANT while ApproxPoints is a plain int; the result comes back as a
        /// GDBFeatureset interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBEngineLib.GDBFeatureset BufferZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Width, [System.Runtime.InteropServices.InAttribute()] int ApproxPoints);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Distance([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBFeature Feature, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbDistances Mode);
        
        /// <summary>
        /// Handles its result the same way as Distance, but the second operand is a bare X, Y pair
        /// of VARIANTs, so no point feature has to be built just to measure to a location.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object DistanceToPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbDistances Mode);
        
        /// <summary>
        /// Unlike most members here, BoundaryNumber and VertexNumber come back as plain out ints
        /// rather than VARIANTs, so they can be passed straight into GetVertex or DropVertex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        public virtual extern void VertexToPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y, out int BoundaryNumber, out int VertexNumber, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbDistances Mode);
        
        /// <summary>
        /// Takes the point as two VARIANTs and returns a bool marshaled with the COM default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        public virtual extern bool ContainPoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y);
        
        /// <summary>
        /// Returns a GdbPlacements enum value and, through Boundary, an int; both are plain values,
        /// so no conversion from a VARIANT is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743870)]
        public virtual extern GDBEngineLib.GdbPlacements Placement([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBFeature Feature, out int Boundary);
        
        /// <summary>
        /// Has no inputs; both coordinates come out as VARIANTs computed by the engine from the
        /// geometry it currently holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        public virtual extern void InternalPoint([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y);
        
        /// <summary>
        /// Takes another feature as an interface pointer, and the result is a featureset rather
        /// than a single feature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743872)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBEngineLib.GDBFeatureset ClipBy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBFeature Feature);
        
        /// <summary>
        /// Argument order is X1, Y1, X2, Y2, all four VARIANTs; as with ClipBy, the result comes
        /// back as a featureset interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBEngineLib.GDBFeatureset ClipLine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y2);
        
        /// <summary>
        /// Boundary is a bool passed by value and Tolerance a VARIANT; as with ClipBy, the outcome
        /// returns as a GDBFeatureset interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743874)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GDBEngineLib.GDBFeatureset SplitBy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBFeature Feature, [System.Runtime.InteropServices.InAttribute()] bool Boundary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Tolerance);
        
        /// <summary>
        /// Distance and Deviation go in as VARIANTs and BoundaryNumber as an int; the computed X
        /// and Y come back through out VARIANTs and need converting as in MBB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        public virtual extern void PointOnDistance([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Distance, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Deviation, [System.Runtime.InteropServices.InAttribute()] int BoundaryNumber, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object X, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Y);
        
        /// <summary>
        /// Has no return value; Feature travels as an interface pointer, while MaxDistance and
        /// Tolerance travel as VARIANTs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743876)]
        public virtual extern void Merge([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBFeature Feature, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object MaxDistance, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Tolerance);
        
        /// <summary>
        /// The enum maps directly onto the native integer, so a value the engine returns outside
        /// the declared GdbOrientations members still arrives, as an undefined enum value rather
        /// than an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743879)]
        public virtual extern GDBEngineLib.GdbOrientations GetOrientation([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber);
        
        /// <summary>
        /// Counterpart of GetOrientation that uses the same BoundaryNumber addressing; a value read
        /// from GetOrientation can be passed back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743880)]
        public virtual extern void SetOrientation([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbOrientations Orientation);
        
        /// <summary>
        /// Takes a GDBCoordinatesTransformer interface pointer and returns nothing, so no managed
        /// coordinates come out of this call; read them afterwards with the getters if they are
        /// needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743881)]
        public virtual extern void Transform([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBCoordinatesTransformer CoordinatesTransformer);
        
        /// <summary>
        /// Tolerance is a VARIANT whose variant type follows the boxed runtime type: passing 0.5
        /// sends a double, while passing 1 sends a 4-byte integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743882)]
        public virtual extern void Simplify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Tolerance);
        
        /// <summary>
        /// Reports only through out parameters: a GdbAreaCheckResults value plus two int boundary
        /// numbers, ErrorBoundaryNumber and AffectingBoundaryNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743883)]
        public virtual extern void Check(out GDBEngineLib.GdbAreaCheckResults CheckError, out int ErrorBoundaryNumber, out int AffectingBoundaryNumber);
        
        /// <summary>
        /// destLocationVARIANT is ref with [In, Out], so it must be assigned before the call and is
        /// marshaled in both directions; after return the variable may hold a different object from
        /// the one passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743885)]
        public virtual extern void GetImage([System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbImageStorages destLocationType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object destLocationVARIANT);
        
        /// <summary>
        /// Input-only counterpart of GetImage: srcLocationType is passed by value alongside
        /// srcLocationVARIANT, which goes in one way as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743886)]
        public virtual extern void SetImage([System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbImageStorages srcLocationType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object srcLocationVARIANT);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so its only effect is on the native side; the
        /// managed wrapper keeps no state that would need refreshing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743890)]
        public virtual extern void Update();
        
        /// <summary>
        /// Extends Distance with an extra out VARIANT, DistanceInfo, filled in alongside the boxed
        /// distance result; both need type checks or conversion before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object DistanceEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBFeature Feature, [System.Runtime.InteropServices.InAttribute()] GDBEngineLib.GdbDistances Mode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object DistanceInfo);
        
        /// <summary>
        /// Works on a GDBDataLink instead of a single recordset, and shares the optional Operation
        /// rule of Connect and Disconnect: leaving the argument out sends Type.Missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        public virtual extern void DisconnectAll([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GDBEngineLib.GDBDataLink DataLink, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Operation);
        
        /// <summary>
        /// Takes no arguments and returns no result; whatever it changes can only be seen
        /// afterwards through the other getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743894)]
        public virtual extern void Inverse();
        
        /// <summary>
        /// Has the same signature as GetVertexes, a boundary number in and one VARIANT out, but a
        /// distinct DispId, so it reaches a separate native member; the two should not be assumed
        /// interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743895)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object sGetVertexes([System.Runtime.InteropServices.InAttribute()] int BoundaryNumber);
    }
}
