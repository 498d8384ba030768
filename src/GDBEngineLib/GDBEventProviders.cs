/*
 * Tears down the COM event connections of twelve event providers, with one Finalize per provider
 * class, all written the same way. Each Finalize takes the provider's own lock and stops if the
 * connection point is already gone. Otherwise it unadvises every sink helper by its stored cookie,
 * releases the connection point's runtime callable wrapper and then clears both fields. Because
 * both fields end up null, a repeated call finds the null connection point and returns at once.
 */
#pragma warning disable CS0465 // Finalize here is the providers' own cleanup, called from Dispose
// The rest of the event providers: Finalize, which each provider's Dispose calls, detaches every
// sink still advised on the engine's connection point and releases the point.
namespace GDBEngineLib
{
    using System.Runtime.InteropServices;

    internal sealed partial class GDBCheckerEvents_EventProvider
    {
        /// <summary>
        /// Named Finalize but declared public and without override, so it is an ordinary method and
        /// not the runtime's finalizer; it runs only when something calls it.
        /// </summary>
        public void Finalize()
        {
            // The lock makes two concurrent calls run one after the other, so the second sees the
            // null connection point the first one left.
            lock (this)
            {
                // Returning here, before the loop, also keeps the foreach away from the sink list,
                // which a finished teardown has set to null.
                if (m_ConnectionPoint == null) return;
                // The foreach casts each element to the sink helper type, and the helper's cookie
                // tells the connection point which advise to drop. The unadvising has to come
                // before the release below, because after ReleaseComObject the wrapper may no
                // longer be usable.
                foreach (GDBCheckerEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // ReleaseComObject lowers the wrapper's reference count now, rather than leaving
                // the COM object alive until garbage collection.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing the field is what sends any later call out at the null check.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBCopierEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBCopierEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBCopierEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBEngineEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBEngineEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBEngineEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBRecordsetCopierEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBRecordsetCopierEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBRecordsetCopierEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBRecordsetEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBRecordsetEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBRecordsetEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBRepairerEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBRepairerEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBRepairerEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBSewerEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBSewerEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBSewerEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBSharedLibraryEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBSharedLibraryEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBSharedLibraryEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBTableFieldsMatcherEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBTableFieldsMatcherEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBTableFieldsMatcherEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GDBThemeBrowserEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GDBThemeBrowserEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GDBThemeBrowserEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class GeoDatabaseEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for GeoDatabaseEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (GeoDatabaseEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class ThemePainterEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as above, for ThemePainterEvents sinks.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (ThemePainterEvents_SinkHelper sink in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
