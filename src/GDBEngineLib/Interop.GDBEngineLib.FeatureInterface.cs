/*
 * Declares the managed side of a native COM feature interface so .NET code can call into the
 * engine. The runtime marshals each argument across the boundary, and a failed HRESULT from any
 * call surfaces as a COMException. Coordinates, widths, tolerances and arrays travel as VARIANTs
 * boxed in object. Other engine types such as GDBFeature, GDBRecordset, GDBFeatureset and GDBQuery
 * pass as interface pointers. Neither DispId values nor member names change how early-bound calls
 * are routed; declaration order does.
 */
namespace GDBEngineLib {
    using System;
    using System.Runtime.InteropServices;

    [Guid("A5E454A5-1644-11D6-876B-008048DD5B76")]
    [ComImport()]
    [TypeLibType(4160)]
    public partial interface IGDBFeature {
        /// <summary>
        /// Because the interface is ComImport, the position of each declaration fixes the vtable
        /// slot it calls. Inserting, removing or reordering members shifts every later slot while
        /// the DispId values stay the same, so calls would land on the wrong native method.
        /// </summary>
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeature Clone();
        
        /// <summary>
        /// The returned recordset is wrapped in a runtime callable wrapper, which keeps a reference
        /// on the native object until the wrapper is released or finalized.
        /// </summary>
        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBRecordset OpenRecordset([In(), MarshalAs(UnmanagedType.Interface)] GDBQuery Query);
        
        /// <summary>
        /// Under COM interop a bool on an interface method is marshaled as VARIANT_BOOL by default,
        /// so the native side must report its answer in that form.
        /// </summary>
        [DispId(1610743818)]
        bool IsConnected([In(), MarshalAs(UnmanagedType.Interface)] GDBRecordset Recordset);
        
        /// <summary>
        /// Operation is marked Optional, so C# callers may omit it. The compiler then passes
        /// Type.Missing, which reaches the native side as a VARIANT flagged as a missing parameter
        /// rather than as an empty value.
        /// </summary>
        [DispId(1610743819)]
        void Connect(
            [In(), MarshalAs(UnmanagedType.Interface)] GDBRecordset Recordset, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            [Optional()]
            object Operation);
        
        [DispId(1610743820)]
        void Disconnect(
            [In(), MarshalAs(UnmanagedType.Interface)] GDBRecordset Recordset, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            [Optional()]
            object Operation);
        
        [DispId(1610743841)]
        void MBB(
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object xUL, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object yUL, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object xLR, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object yLR);
        
        [DispId(1610743842)]
        int VertexCount([In()] int BoundaryNumber);
        
        /// <summary>
        /// X and Y are out VARIANTs, so the caller gets fresh boxed values and cannot pass anything
        /// in through them.
        /// </summary>
        [DispId(1610743843)]
        void GetVertex(
            [In()] int BoundaryNumber, 
            [In()] int VertexNumber, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object X, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object Y);
        
        /// <summary>
        /// Both coordinates are passed as VARIANTs, so any boxed numeric value the native side
        /// accepts can be supplied. The GdbVertexSetModes argument travels as a plain integer enum.
        /// </summary>
        [DispId(1610743844)]
        void SetVertex(
            [In()] int BoundaryNumber, 
            [In()] int VertexNumber, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object X, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Y, 
            [In()] GdbVertexSetModes Mode);
        
        /// <summary>
        /// When the VARIANT holds a SAFEARRAY, it arrives as a managed Array whose element type,
        /// rank and lower bounds come from the native side. Callers should read its bounds instead
        /// of assuming they start at zero.
        /// </summary>
        [DispId(1610743845)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVertexes([In()] int BoundaryNumber);
        
        [DispId(1610743846)]
        void SetVertexes([In()] int BoundaryNumber, [In()] [MarshalAs(UnmanagedType.Struct)] object Vertexes);
        
        [DispId(1610743847)]
        void DropBoundary([In()] int BoundaryNumber);
        
        [DispId(1610743848)]
        void DropVertex([In()] int BoundaryNumber, [In()] int VertexNumber);
        
        /// <summary>
        /// The four outputs are returned together in one round trip, which is cheaper than separate
        /// calls across the COM boundary.
        /// </summary>
        [DispId(1610743849)]
        void GetControlPoint(
            [In()] int PointNumber, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object XImage, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object YImage, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object XMap, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object YMap);
        
        [DispId(1610743850)]
        void SetControlPoint(
            [In()] int PointNumber, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object XImage, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object YImage, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object XMap, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object YMap, 
            [In()] GdbVertexSetModes Mode);
        
        /// <summary>
        /// Each output is a VARIANT and may carry an array. Its shape and element type are fixed by
        /// the native side in the same way as for GetVertexes.
        /// </summary>
        [DispId(1610743851)]
        void GetControlPoints(
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object ImageArray, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object MapArray);
        
        [DispId(1610743852)]
        void SetControlPoints(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object ImageArray, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object MapArray);
        
        [DispId(1610743853)]
        void DropControlPoint([In()] int PointNumber);
        
        /// <summary>
        /// Width is a VARIANT while ApproxPoints is a plain int, so only Width can receive a boxed
        /// value of any numeric type. The result is a new feature-set wrapper that the caller owns.
        /// </summary>
        [DispId(1610743865)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset BufferZone(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Width, 
            [In()] int ApproxPoints);
        
        [DispId(1610743866)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Distance(
            [In()] [MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, 
            [In()] 
            GdbDistances Mode);
        
        [DispId(1610743867)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DistanceToPoint(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object X, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Y, 
            [In()] 
            GdbDistances Mode);
        
        /// <summary>
        /// The two int parameters use C# out without attributes, which already marshals them one
        /// way from native to managed code.
        /// </summary>
        [DispId(1610743868)]
        void VertexToPoint(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object X, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Y, 
            out int BoundaryNumber, 
            out int VertexNumber, 
            [In()] GdbDistances Mode);
        
        [DispId(1610743869)]
        bool ContainPoint(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object X, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Y);
        
        /// <summary>
        /// Besides the GdbPlacements result, Boundary is filled by the callee through an out int.
        /// </summary>
        [DispId(1610743870)]
        GdbPlacements Placement(
            [In()] 
            [MarshalAs(UnmanagedType.Interface)]
            GDBFeature Feature, 
            out int Boundary);
        
        /// <summary>
        /// X and Y are produced together through out VARIANTs, following the same convention as
        /// MBB.
        /// </summary>
        [DispId(1610743871)]
        void InternalPoint(
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object X, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object Y);
        
        [DispId(1610743872)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset ClipBy([In()] [MarshalAs(UnmanagedType.Interface)] GDBFeature Feature);
        
        [DispId(1610743873)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset ClipLine(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object X1, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Y1, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object X2, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Y2);
        
        /// <summary>
        /// Boundary is a bool and so crosses as VARIANT_BOOL. Tolerance is a VARIANT.
        /// </summary>
        [DispId(1610743874)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GDBFeatureset SplitBy(
            [In()] 
            [MarshalAs(UnmanagedType.Interface)]
            GDBFeature Feature, 
            [In()] bool Boundary, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Tolerance);
        
        /// <summary>
        /// Distance and Deviation go in as VARIANTs with BoundaryNumber. The computed X and Y
        /// return as out VARIANTs.
        /// </summary>
        [DispId(1610743875)]
        void PointOnDistance(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Distance, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Deviation, 
            [In()] int BoundaryNumber, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object X, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object Y);
        
        [DispId(1610743876)]
        void Merge(
            [In()] 
            [MarshalAs(UnmanagedType.Interface)]
            GDBFeature Feature, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object MaxDistance, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Tolerance);
        
        [DispId(1610743879)]
        GdbOrientations GetOrientation([In()] int BoundaryNumber);
        
        [DispId(1610743880)]
        void SetOrientation(
            [In()] int BoundaryNumber, 
            [In()] GdbOrientations Orientation);
        
        [DispId(1610743881)]
        void Transform(
            [In()] 
            [MarshalAs(UnmanagedType.Interface)]
            GDBCoordinatesTransformer CoordinatesTransformer);
        
        [DispId(1610743882)]
        void Simplify(
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            object Tolerance);
        
        /// <summary>
        /// All three results are out parameters with nothing passed in, so the method reports its
        /// findings without taking any input.
        /// </summary>
        [DispId(1610743883)]
        void Check(
            out GdbAreaCheckResults CheckError, 
            out int ErrorBoundaryNumber, 
            out int AffectingBoundaryNumber);
        
        /// <summary>
        /// The VARIANT is marked both In and Out and passed by ref. The native side reads the
        /// caller's value and may overwrite it, so the variable can hold a different value or type
        /// after the call.
        /// </summary>
        [DispId(1610743885)]
        void GetImage(
            [In()] GdbImageStorages destLocationType, 
            [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object destLocationVARIANT);
        
        /// <summary>
        /// Unlike GetImage, the location VARIANT here is input only, and nothing is written back to
        /// the caller.
        /// </summary>
        [DispId(1610743886)]
        void SetImage(
            [In()] GdbImageStorages srcLocationType, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object srcLocationVARIANT);
        
        [DispId(1610743890)]
        void Update();
        
        /// <summary>
        /// Returns one VARIANT and also fills DistanceInfo, so a single call yields both results
        /// where Distance yields only one.
        /// </summary>
        [DispId(1610743891)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DistanceEx(
            [In()] [MarshalAs(UnmanagedType.Interface)] GDBFeature Feature, 
            [In()] 
            GdbDistances Mode, 
            [Out()] 
            [MarshalAs(UnmanagedType.Struct)]
            out object DistanceInfo);
        
        /// <summary>
        /// Operation is Optional here as in Connect and Disconnect, and omitting it sends a
        /// missing-parameter VARIANT.
        /// </summary>
        [DispId(1610743892)]
        void DisconnectAll(
            [In()] 
            [MarshalAs(UnmanagedType.Interface)]
            GDBDataLink DataLink, 
            [In()] 
            [MarshalAs(UnmanagedType.Struct)]
            [Optional()]
            object Operation);
        
        [DispId(1610743894)]
        void Inverse();
        
        /// <summary>
        /// Has the same parameter and return shape as GetVertexes, so the array it returns follows
        /// the same marshaling rules.
        /// </summary>
        [DispId(1610743895)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object sGetVertexes([In()] int BoundaryNumber);
    }
}
