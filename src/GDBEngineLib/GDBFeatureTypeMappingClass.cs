/*
 * Wraps a COM feature-type mapping object whose one member builds a field mapping from a source
 * field. The name, length, decimal count and memo arguments are optional VARIANTs.
 */
namespace GDBEngineLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// On construction, the GUID selects the COM class that is instantiated.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A5E45559-1644-11D6-876B-008048DD5B76")]
    public class GDBFeatureTypeMappingClass : IGDBFeatureTypeMapping, GDBFeatureTypeMapping {
        
        /// <summary>
        /// When a caller omits an optional argument, Type.Missing is sent, which the COM side
        /// receives as an absent argument.
        /// </summary>
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GDBFieldMapping CreateFieldMapping([In()] [MarshalAs(UnmanagedType.Interface)] GDBField Field, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Name, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Length, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object DecimalCount, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Memo);
    }
}
