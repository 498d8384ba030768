/*
 * Three sealed classes implement event interfaces and relay each incoming call to a matching
 * public delegate field, so handlers are attached by assigning those fields. When a field is null,
 * the call returns with no effect, and no handler result is passed back. Each class also keeps an
 * integer that its constructor sets to zero while clearing every delegate. The constructors are
 * internal, so only code in this assembly can create these helpers.
 */
using System.Runtime.InteropServices;
namespace GDBEngineLib {
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the object is
    /// reached only through the event interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class GeoDatabaseEvents_SinkHelper : GeoDatabaseEvents {
        /// <summary>
        /// Each event has one delegate field, so assigning a new delegate replaces the earlier one
        /// unless a combined multicast delegate is assigned.
        /// </summary>
        public GeoDatabaseEvents_GDBLockEventHandler m_GDBLockDelegate;
        public GeoDatabaseEvents_GDBChangedEventHandler m_GDBChangedDelegate;
        public int m_dwCookie;
        public void GDBLock(int lockState) {
            if (m_GDBLockDelegate != null) {
                m_GDBLockDelegate(lockState);
                return;
            }
        }
        public void GDBChanged(int evtType, int datasetId, int categoryId, int featureId, object ptrNewData, object newData, object ptrOldData, object oldData) {
            if (m_GDBChangedDelegate != null) {
                // All eight arguments pass through unchanged, and the object values are not
                // inspected here.
                m_GDBChangedDelegate(evtType, datasetId, categoryId, featureId, ptrNewData, newData, ptrOldData, oldData);
                return;
            }
        }
        internal GeoDatabaseEvents_SinkHelper() {
            m_dwCookie = 0;
            m_GDBLockDelegate = null;
            m_GDBChangedDelegate = null;
        }
    }
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class GDBRecordsetEvents_SinkHelper : GDBRecordsetEvents {
        public GDBRecordsetEvents_BuildStateEventHandler m_BuildStateDelegate;
        public GDBRecordsetEvents_DeactivatedEventHandler m_DeactivatedDelegate;
        public int m_dwCookie;
        public void BuildState(int state) {
            if (m_BuildStateDelegate != null) {
                m_BuildStateDelegate(state);
                return;
            }
        }
        public void Deactivated() {
            if (m_DeactivatedDelegate != null) {
                m_DeactivatedDelegate();
                return;
            }
        }
        internal GDBRecordsetEvents_SinkHelper() {
            m_dwCookie = 0;
            m_BuildStateDelegate = null;
            m_DeactivatedDelegate = null;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ThemePainterEvents_SinkHelper : ThemePainterEvents {
        public ThemePainterEvents_PaintStartEventHandler m_PaintStartDelegate;
        public ThemePainterEvents_PaintFeatureEventHandler m_PaintFeatureDelegate;
        public ThemePainterEvents_PaintEndEventHandler m_PaintEndDelegate;
        public int m_dwCookie;
        /// <summary>
        /// PaintStart, PaintFeature and PaintEnd relay independently of one another, and this class
        /// does not check or enforce the order in which they arrive.
        /// </summary>
        public void PaintStart() {
            if (m_PaintStartDelegate != null) {
                m_PaintStartDelegate();
                return;
            }
        }
        public void PaintFeature(int datasetId, int categoryId, int featureId) {
            if (m_PaintFeatureDelegate != null) {
                m_PaintFeatureDelegate(datasetId, categoryId, featureId);
                return;
            }
        }
        public void PaintEnd() {
            if (m_PaintEndDelegate != null) {
                m_PaintEndDelegate();
                return;
            }
        }
        internal ThemePainterEvents_SinkHelper() {
            m_dwCookie = 0;
            m_PaintStartDelegate = null;
            m_PaintFeatureDelegate = null;
            m_PaintEndDelegate = null;
        }
    }
}
