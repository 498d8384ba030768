/*
 * Adapts two COM event interfaces from a copy engine to .NET delegates. Each sink class implements
 * one interface and hands every callback to the matching public delegate field. Fields start null,
 * so a callback with no handler attached is silently ignored, and the two conversion callbacks
 * then return null. Handlers must be assigned to the fields before events arrive, since the
 * classes keep no other state.
 */
namespace GDBEngineLib
{
    
    
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this object only through GDBCopierEvents,
    /// not through a generated class interface, and FHidden keeps the type out of type library
    /// browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class GDBCopierEvents_SinkHelper : GDBCopierEvents {
        
        public GDBCopierEvents_CopyStartEventHandler m_CopyStartDelegate;

        public GDBCopierEvents_CopiedComponentEventHandler m_CopiedComponentDelegate;

        public GDBCopierEvents_CopyMessageEventHandler m_CopyMessageDelegate;

        public GDBCopierEvents_CopyEndEventHandler m_CopyEndDelegate;

        /// <summary>
        /// Starts at zero and is neither read nor written anywhere else in this class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each void callback has the same shape: if a handler is attached it gets the argument
        /// unchanged, otherwise the event is dropped with no error.
        /// </summary>
        public void CopyStart(int a) {
            if ((this.m_CopyStartDelegate != null)) {
                this.m_CopyStartDelegate(a);
                return;
            }
        }

        public void CopiedComponent(int a) {
            if ((this.m_CopiedComponentDelegate != null)) {
                this.m_CopiedComponentDelegate(a);
                return;
            }
        }

        public void CopyMessage(string a) {
            if ((this.m_CopyMessageDelegate != null)) {
                this.m_CopyMessageDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The argument here is an object, whereas the recordset sink's CopyEnd passes an int.
        /// </summary>
        public void CopyEnd(object a) {
            if ((this.m_CopyEndDelegate != null)) {
                this.m_CopyEndDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Being internal, a sink can only be created by code in this assembly; the assignments
        /// restate the defaults the fields would already have.
        /// </summary>
        internal GDBCopierEvents_SinkHelper() {
            m_dwCookie = 0;
            m_CopyStartDelegate = null;
            m_CopiedComponentDelegate = null;
            m_CopyMessageDelegate = null;
            m_CopyEndDelegate = null;
        }
    }

    /// <summary>
    /// Follows the same forwarding pattern as the copier sink, plus two callbacks that hand a value
    /// back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class GDBRecordsetCopierEvents_SinkHelper : GDBRecordsetCopierEvents {
        
        public GDBRecordsetCopierEvents_CopyStartEventHandler m_CopyStartDelegate;

        public GDBRecordsetCopierEvents_CopiedRecordEventHandler m_CopiedRecordDelegate;

        public GDBRecordsetCopierEvents_CopyMessageEventHandler m_CopyMessageDelegate;

        public GDBRecordsetCopierEvents_CopyEndEventHandler m_CopyEndDelegate;

        public GDBRecordsetCopierEvents_FromBooleanEventHandler m_FromBooleanDelegate;

        public GDBRecordsetCopierEvents_ToBooleanEventHandler m_ToBooleanDelegate;

        public int m_dwCookie;

        public void CopyStart(int a) {
            if ((this.m_CopyStartDelegate != null)) {
                this.m_CopyStartDelegate(a);
                return;
            }
        }

        public void CopiedRecord(int a) {
            if ((this.m_CopiedRecordDelegate != null)) {
                this.m_CopiedRecordDelegate(a);
                return;
            }
        }

        public void CopyMessage(string a) {
            if ((this.m_CopyMessageDelegate != null)) {
                this.m_CopyMessageDelegate(a);
                return;
            }
        }

        public void CopyEnd(int a) {
            if ((this.m_CopyEndDelegate != null)) {
                this.m_CopyEndDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Returns whatever the handler produces for field a and boolean b, and null when no
        /// handler is set. If a multicast delegate is attached, only the last handler's return
        /// value comes back.
        /// </summary>
        public object FromBoolean(GDBField a, bool b) {
            if ((this.m_FromBooleanDelegate != null)) {
                return this.m_FromBooleanDelegate(a, b);
            }
            return null;
        }

        /// <summary>
        /// Mirrors FromBoolean but takes an object value, again returning null when no handler is
        /// set.
        /// </summary>
        public object ToBoolean(GDBField a, object b) {
            if ((this.m_ToBooleanDelegate != null)) {
                return this.m_ToBooleanDelegate(a, b);
            }
            return null;
        }

        /// <summary>
        /// All six delegates start null, so until they are assigned every event is dropped and both
        /// conversions yield null.
        /// </summary>
        internal GDBRecordsetCopierEvents_SinkHelper() {
            m_dwCookie = 0;
            m_CopyStartDelegate = null;
            m_CopiedRecordDelegate = null;
            m_CopyMessageDelegate = null;
            m_CopyEndDelegate = null;
            m_FromBooleanDelegate = null;
            m_ToBooleanDelegate = null;
        }
    }
}
