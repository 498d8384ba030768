/*
 * Lets managed code subscribe and unsubscribe handlers for three COM event interfaces by way of
 * the standard connection point protocol. Each provider holds the container it was built from,
 * looks up its connection point lazily on the first subscription, and advises one new sink helper
 * per added handler, keeping the cookie on that sink. Removing a handler unadvises its sink, and
 * removing the last one releases the connection point and clears the state, so a later add starts
 * again from Init. Every add and remove runs under a lock on the provider instance, which keeps
 * the lazy setup and the list changes in step.
 */
namespace GDBEngineLib {
    using System.Runtime.InteropServices;
    using System;

    internal sealed partial class ThemePainterEvents_EventProvider : ThemePainterEvents_Event, System.IDisposable {

        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point each time the
        /// subscription state has to be rebuilt.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink per add_ call, in subscription order. It is null until the first Init and
        /// again after the last sink is removed, which is why the remove_ methods check it before
        /// scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means there is no live subscription. The add_ methods test it to decide whether
        /// Init must run, and the remove_ methods set it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the lock and only when m_ConnectionPoint is null, so it never throws away a
        /// list that still holds advised sinks.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The Guid(byte[]) constructor reads these 16 bytes as the event interface ID, which
            // FindConnectionPoint needs. If the lookup fails, it throws before the list is
            // created, and the provider stays unset.
            System.Guid eventsGuid = new System.Guid(new byte[] { 52, 85, 228, 165, 68, 22, 214, 17, 135, 107, 0, 128, 72, 221, 91, 118 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by advising a new sink helper on the shared connection point.
        /// Only the PaintStart delegate field is set on this sink.
        /// </summary>
        public void add_PaintStart(ThemePainterEvents_PaintStartEventHandler handler) {
            // The lock on the instance serializes every add_ and remove_ call, so the lazy Init
            // cannot run twice, and the list is never changed by two threads at once.
            System.Threading.Monitor.Enter(this);
            try {
                // True on the first subscription, and again after the last handler has been
                // removed, because remove_ resets the connection point to null.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                ThemePainterEvents_SinkHelper sink = new ThemePainterEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the sink is stored. If it throws, nothing is added to the
                // list and the finally still releases the lock. The returned cookie stays on the
                // sink so that remove_ can unadvise exactly this connection.
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_PaintStartDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first sink whose PaintStart delegate equals the handler (same target and
        /// method), unadvises it and drops it. Removing a handler that was never added, or removing
        /// it a second time, changes nothing.
        /// </summary>
        public void remove_PaintStart(ThemePainterEvents_PaintStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Null when nothing has been subscribed since construction or since the last full
                // release, so there is nothing to scan.
                if (m_aEventSinkHelpers != null) {
                    // count is read before RemoveAt, and the loop breaks straight after a removal,
                    // so the shrinking list is never indexed past its end.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ThemePainterEvents_SinkHelper sink = (ThemePainterEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A sink made for another event has null here and is skipped. If the same
                        // handler was added twice, each call removes only the first match.
                        if (sink.m_PaintStartDelegate != null && sink.m_PaintStartDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // count is the size before removal, so count <= 1 means the list is
                            // now empty. Example: with a single PaintStart sink, count is 1, so
                            // the connection point is released and both fields become null, and
                            // the next add_ runs Init again.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as add_PaintStart, but sets the PaintFeature delegate on the new
        /// sink. Each call advises separately, so adding one handler twice gives two sinks and two
        /// cookies.
        /// </summary>
        public void add_PaintFeature(ThemePainterEvents_PaintFeatureEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                ThemePainterEvents_SinkHelper sink = new ThemePainterEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_PaintFeatureDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the PaintFeature field, so a PaintStart or PaintEnd sink that holds an
        /// equal delegate is left alone.
        /// </summary>
        public void remove_PaintFeature(ThemePainterEvents_PaintFeatureEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ThemePainterEvents_SinkHelper sink = (ThemePainterEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_PaintFeatureDelegate != null && sink.m_PaintFeatureDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // Releasing the connection point here ends it for every event of this
                            // interface, which is correct only because the list has just become
                            // empty.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as the other add_ methods, but sets the PaintEnd delegate on the
        /// new sink.
        /// </summary>
        public void add_PaintEnd(ThemePainterEvents_PaintEndEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                ThemePainterEvents_SinkHelper sink = new ThemePainterEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_PaintEndDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches only the PaintEnd field, and tears down the shared connection point when this
        /// removes the last sink of any kind.
        /// </summary>
        public void remove_PaintEnd(ThemePainterEvents_PaintEndEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ThemePainterEvents_SinkHelper sink = (ThemePainterEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_PaintEndDelegate != null && sink.m_PaintEndDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only casts and stores the container, and makes no COM call until the first add_. An
        /// object that is not an IConnectionPointContainer throws InvalidCastException here.
        /// </summary>
        public ThemePainterEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Finalize directly and then tells the garbage collector to skip this object's
        /// finalizer, so that cleanup is not queued a second time.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class GDBCopierEvents_EventProvider : GDBCopierEvents_Event, System.IDisposable {

        /// <summary>
        /// Works as in the painter provider: it is set by the constructor and queried by Init
        /// whenever the connection point is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Shared by all four copier events; each entry is one advised sink with exactly one
        /// delegate field set.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no live subscription; it is reset to null after the last sink is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Uses the same lazy lookup as the painter provider, with this interface's own ID. Each
        /// provider instance owns a separate connection point and sink list, even if it was built
        /// on the same container.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The byte order is the one the Guid(byte[]) constructor expects, and it must name the
            // source interface that the container exposes.
            System.Guid eventsGuid = new System.Guid(new byte[] { 123, 100, 12, 28, 125, 12, 186, 71, 188, 130, 252, 240, 13, 97, 94, 249 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Advises a fresh sink for this handler and keeps its cookie; the first subscription after
        /// construction or after a full release runs Init first.
        /// </summary>
        public void add_CopyStart(GDBCopierEvents_CopyStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // A new sink on each call means each handler gets its own COM connection, rather
                // than sharing one with the other events.
                GDBCopierEvents_SinkHelper sink = new GDBCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopyStartDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises and drops the first sink whose CopyStart delegate equals the handler. A
        /// missing or already removed handler is ignored.
        /// </summary>
        public void remove_CopyStart(GDBCopierEvents_CopyStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBCopierEvents_SinkHelper sink = (GDBCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopyStartDelegate != null && sink.m_CopyStartDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // The list had one entry before the removal and is now empty, so the
                            // connection point is released and Init will run on the next
                            // subscription.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same add pattern with the CopiedComponent delegate; if Advise throws, no sink
        /// is stored.
        /// </summary>
        public void add_CopiedComponent(GDBCopierEvents_CopiedComponentEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBCopierEvents_SinkHelper sink = new GDBCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopiedComponentDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one CopiedComponent sink per call and leaves sinks for the other events
        /// untouched.
        /// </summary>
        public void remove_CopiedComponent(GDBCopierEvents_CopiedComponentEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBCopierEvents_SinkHelper sink = (GDBCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopiedComponentDelegate != null && sink.m_CopiedComponentDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Sets the CopyMessage delegate on a new, separately advised sink.
        /// </summary>
        public void add_CopyMessage(GDBCopierEvents_CopyMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBCopierEvents_SinkHelper sink = new GDBCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopyMessageDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler subscribed to CopyMessage twice needs two remove calls before both of its
        /// sinks are unadvised.
        /// </summary>
        public void remove_CopyMessage(GDBCopierEvents_CopyMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBCopierEvents_SinkHelper sink = (GDBCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopyMessageDelegate != null && sink.m_CopyMessageDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a CopyEnd subscription as its own sink and cookie on the shared connection point.
        /// </summary>
        public void add_CopyEnd(GDBCopierEvents_CopyEndEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBCopierEvents_SinkHelper sink = new GDBCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopyEndDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises the matching CopyEnd sink, and releases the connection point when no sink of
        /// any event is left.
        /// </summary>
        public void remove_CopyEnd(GDBCopierEvents_CopyEndEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBCopierEvents_SinkHelper sink = (GDBCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopyEndDelegate != null && sink.m_CopyEndDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container without using it, so a bad container shows up as a cast failure
        /// here, and a missing connection point only on the first add_.
        /// </summary>
        public GDBCopierEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Finalize and then suppresses finalization, so the runtime does not run that
        /// cleanup again for this object.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class GDBRecordsetCopierEvents_EventProvider : GDBRecordsetCopierEvents_Event, System.IDisposable {

        /// <summary>
        /// Holds the container that Init queries for the recordset copier connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink per subscription across all six events, in the order they were added; null
        /// whenever no subscription is live.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not yet initialized, or fully released after the last removal.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up this provider's connection point and starts an empty sink list; it is reached
        /// only from add_ methods, under the lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // This ID is distinct from the two above, so this provider advises on a connection
            // point of its own.
            System.Guid eventsGuid = new System.Guid(new byte[] { 162, 208, 7, 179, 100, 95, 8, 68, 173, 91, 46, 127, 11, 91, 158, 180 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Creates and advises a sink that carries only the CopyStart delegate, then records it for
        /// later removal.
        /// </summary>
        public void add_CopyStart(GDBRecordsetCopierEvents_CopyStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBRecordsetCopierEvents_SinkHelper sink = new GDBRecordsetCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopyStartDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the CopyStart field by delegate equality, and stops after the first match.
        /// </summary>
        public void remove_CopyStart(GDBRecordsetCopierEvents_CopyStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBRecordsetCopierEvents_SinkHelper sink = (GDBRecordsetCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopyStartDelegate != null && sink.m_CopyStartDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // Example: with a CopyStart and a CopiedRecord sink present, removing
                            // CopyStart sees count 2 and keeps the connection point; removing
                            // CopiedRecord then sees count 1 and releases it.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same add pattern for CopiedRecord; each call costs one Advise and one list
        /// entry.
        /// </summary>
        public void add_CopiedRecord(GDBRecordsetCopierEvents_CopiedRecordEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBRecordsetCopierEvents_SinkHelper sink = new GDBRecordsetCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopiedRecordDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ignores sinks whose CopiedRecord field is null, meaning those that were added for other
        /// events.
        /// </summary>
        public void remove_CopiedRecord(GDBRecordsetCopierEvents_CopiedRecordEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBRecordsetCopierEvents_SinkHelper sink = (GDBRecordsetCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopiedRecordDelegate != null && sink.m_CopiedRecordDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a new sink for CopyMessage and keeps its cookie.
        /// </summary>
        public void add_CopyMessage(GDBRecordsetCopierEvents_CopyMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBRecordsetCopierEvents_SinkHelper sink = new GDBRecordsetCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopyMessageDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first CopyMessage sink whose delegate equals the handler.
        /// </summary>
        public void remove_CopyMessage(GDBRecordsetCopierEvents_CopyMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBRecordsetCopierEvents_SinkHelper sink = (GDBRecordsetCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopyMessageDelegate != null && sink.m_CopyMessageDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a new sink for CopyEnd; the lock is held across Init, Advise and the list
        /// update.
        /// </summary>
        public void add_CopyEnd(GDBRecordsetCopierEvents_CopyEndEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBRecordsetCopierEvents_SinkHelper sink = new GDBRecordsetCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_CopyEndDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises and drops the matching CopyEnd sink, releasing everything once the list
        /// becomes empty.
        /// </summary>
        public void remove_CopyEnd(GDBRecordsetCopierEvents_CopyEndEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBRecordsetCopierEvents_SinkHelper sink = (GDBRecordsetCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_CopyEndDelegate != null && sink.m_CopyEndDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Sets the FromBoolean delegate on a new, separately advised sink.
        /// </summary>
        public void add_FromBoolean(GDBRecordsetCopierEvents_FromBooleanEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBRecordsetCopierEvents_SinkHelper sink = new GDBRecordsetCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_FromBooleanDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches only the FromBoolean field, so equal delegates registered for other events stay
        /// subscribed.
        /// </summary>
        public void remove_FromBoolean(GDBRecordsetCopierEvents_FromBooleanEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBRecordsetCopierEvents_SinkHelper sink = (GDBRecordsetCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_FromBooleanDelegate != null && sink.m_FromBooleanDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Sets the ToBoolean delegate on a new sink after Init has run if needed.
        /// </summary>
        public void add_ToBoolean(GDBRecordsetCopierEvents_ToBooleanEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                GDBRecordsetCopierEvents_SinkHelper sink = new GDBRecordsetCopierEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ToBooleanDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one ToBoolean subscription, and resets the provider to its unset state when that
        /// was the last sink.
        /// </summary>
        public void remove_ToBoolean(GDBRecordsetCopierEvents_ToBooleanEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        GDBRecordsetCopierEvents_SinkHelper sink = (GDBRecordsetCopierEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sink.m_ToBooleanDelegate != null && sink.m_ToBooleanDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Casts and stores the container; no connection point is looked up until a handler is
        /// added.
        /// </summary>
        public GDBRecordsetCopierEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs Finalize directly, then suppresses the runtime finalizer for this object.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
