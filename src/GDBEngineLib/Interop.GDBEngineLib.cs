namespace GDBEngineLib {
    /// <summary>Provides a wrapper class for the '_IGDBTableFieldsMatcherEvents' COM source interface.</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class GDBTableFieldsMatcherEvents_SinkHelper : GDBTableFieldsMatcherEvents {
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'FromBoolean' event.</summary>
        public GDBTableFieldsMatcherEvents_FromBooleanEventHandler m_FromBooleanDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'ToBoolean' event.</summary>
        public GDBTableFieldsMatcherEvents_ToBooleanEventHandler m_ToBooleanDelegate;
        
        /// <summary>Contains the connection cookie identifying the delegates registered with the COM connection point.</summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Relays the engine's FromBoolean callback. With no handler attached, null goes back to
        /// the engine as the converted value, so the engine sees "no conversion" rather than an
        /// error.
        /// </summary>
        public object FromBoolean(
                        GDBField a, 
                        bool b) {
            // The delegate field is public and can be cleared at any time, so each call checks it
            // again before invoking; an unguarded call would throw NullReferenceException back
            // across the COM boundary.
            if ((this.m_FromBooleanDelegate != null)) {
                // A multicast delegate returns only the last handler's result, so with several
                // handlers attached, every earlier handler's conversion is discarded.
                return this.m_FromBooleanDelegate(a, b);
            }
            return null;
        }
        
        /// <summary>
        /// Relays ToBoolean. The value arrives as object because COM passes it as a VARIANT, and
        /// the handler's result goes back to the engine unchanged.
        /// </summary>
        public object ToBoolean(
                        GDBField a, 
                        object b) {
            if ((this.m_ToBooleanDelegate != null)) {
                return this.m_ToBooleanDelegate(a, b);
            }
            return null;
        }
        
        /// <summary>
        /// Internal so that only code in this assembly can create sinks. A cookie of zero marks a
        /// sink not yet registered with a connection point; the registering code is expected to
        /// store the real cookie here, because unadvising needs it.
        /// </summary>
        internal GDBTableFieldsMatcherEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_FromBooleanDelegate = null;
            this.m_ToBooleanDelegate = null;
        }
    }
    
    /// <summary>Provides a wrapper class for the '_IGDBCheckerEvents' COM source interface.</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class GDBCheckerEvents_SinkHelper : GDBCheckerEvents {
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'CheckStart' event.</summary>
        public GDBCheckerEvents_CheckStartEventHandler m_CheckStartDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'CheckedItems' event.</summary>
        public GDBCheckerEvents_CheckedItemsEventHandler m_CheckedItemsDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'CheckedItem' event.</summary>
        public GDBCheckerEvents_CheckedItemEventHandler m_CheckedItemDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'CheckMessage' event.</summary>
        public GDBCheckerEvents_CheckMessageEventHandler m_CheckMessageDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'CheckEnd' event.</summary>
        public GDBCheckerEvents_CheckEndEventHandler m_CheckEndDelegate;
        
        /// <summary>Contains the connection cookie identifying the delegates registered with the COM connection point.</summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each relay below does nothing when no handler is attached, so the engine can raise any
        /// event at any time without the managed side having subscribed.
        /// </summary>
        public void CheckStart() {
            if ((this.m_CheckStartDelegate != null)) {
                this.m_CheckStartDelegate();
            }
        }
        
        /// <summary>
        /// Passes the engine's integer through without checking or changing it.
        /// </summary>
        public void CheckedItems(int a) {
            if ((this.m_CheckedItemsDelegate != null)) {
                this.m_CheckedItemsDelegate(a);
            }
        }
        
        public void CheckedItem(int a) {
            if ((this.m_CheckedItemDelegate != null)) {
                this.m_CheckedItemDelegate(a);
            }
        }
        
        /// <summary>
        /// The message string is handed to the handler as received; a null from COM reaches the
        /// handler as null.
        /// </summary>
        public void CheckMessage(string a) {
            if ((this.m_CheckMessageDelegate != null)) {
                this.m_CheckMessageDelegate(a);
            }
        }
        
        /// <summary>
        /// Check runs end with an integer, while repair runs end with a bool; handlers for the two
        /// must not be swapped.
        /// </summary>
        public void CheckEnd(int a) {
            if ((this.m_CheckEndDelegate != null)) {
                this.m_CheckEndDelegate(a);
            }
        }
        
        /// <summary>
        /// All delegates start null so that events raised before anything subscribes are dropped
        /// instead of failing.
        /// </summary>
        internal GDBCheckerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CheckStartDelegate = null;
            this.m_CheckedItemsDelegate = null;
            this.m_CheckedItemDelegate = null;
            this.m_CheckMessageDelegate = null;
            this.m_CheckEndDelegate = null;
        }
    }
    
    /// <summary>Provides a wrapper class for the '_IGDBRepairerEvents' COM source interface.</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class GDBRepairerEvents_SinkHelper : GDBRepairerEvents {
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'RepairStart' event.</summary>
        public GDBRepairerEvents_RepairStartEventHandler m_RepairStartDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'RepairedItems' event.</summary>
        public GDBRepairerEvents_RepairedItemsEventHandler m_RepairedItemsDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'RepairedItem' event.</summary>
        public GDBRepairerEvents_RepairedItemEventHandler m_RepairedItemDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'RepairMessage' event.</summary>
        public GDBRepairerEvents_RepairMessageEventHandler m_RepairMessageDelegate;
        
        /// <summary>Contains a reference to the delegate to invoke in response to an 'RepairEnd' event.</summary>
        public GDBRepairerEvents_RepairEndEventHandler m_RepairEndDelegate;
        
        /// <summary>Contains the connection cookie identifying the delegates registered with the COM connection point.</summary>
        public int m_dwCookie;
        
        public void RepairStart() {
            if ((this.m_RepairStartDelegate != null)) {
                this.m_RepairStartDelegate();
            }
        }
        
        public void RepairedItems(int a) {
            if ((this.m_RepairedItemsDelegate != null)) {
                this.m_RepairedItemsDelegate(a);
            }
        }
        
        public void RepairedItem(int a) {
            if ((this.m_RepairedItemDelegate != null)) {
                this.m_RepairedItemDelegate(a);
            }
        }
        
        public void RepairMessage(string a) {
            if ((this.m_RepairMessageDelegate != null)) {
                this.m_RepairMessageDelegate(a);
            }
        }
        
        /// <summary>
        /// The bool that ends a repair run is passed through unchanged; with no handler attached,
        /// the end of the run goes unreported.
        /// </summary>
        public void RepairEnd(bool a) {
            if ((this.m_RepairEndDelegate != null)) {
                this.m_RepairEndDelegate(a);
            }
        }
        
        /// <summary>
        /// Same starting state as the other sinks: cookie zero and no handlers, until registration
        /// fills them in.
        /// </summary>
        internal GDBRepairerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_RepairStartDelegate = null;
            this.m_RepairedItemsDelegate = null;
            this.m_RepairedItemDelegate = null;
            this.m_RepairMessageDelegate = null;
            this.m_RepairEndDelegate = null;
        }
    }
}
