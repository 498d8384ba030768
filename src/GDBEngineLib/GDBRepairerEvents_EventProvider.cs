/*
 * Exposes RepairStart, RepairedItems, RepairedItem, RepairMessage and RepairEnd as .NET events,
 * fed by a COM connection point found on a container object. Each subscription gets a new sink
 * helper, and Advise hands that helper to the source and returns a cookie. The helper and its
 * cookie are stored in a list shared by all five events. Unsubscribing looks the helper up by its
 * delegate and unadvises it. When the list had only that helper, the connection point is released
 * and the state is reset, so a later subscription reconnects through Init. All accessors hold a
 * lock on the provider.
 */
namespace GDBEngineLib
{

    internal sealed partial class
      GDBRepairerEvents_EventProvider
      : GDBRepairerEvents_Event
        , System.IDisposable
    {

        /// <summary>
        /// This is the object given to the constructor. Init queries it for the connection point,
        /// possibly several times if subscribers come and go.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The list holds one sink helper per subscription, whichever event it belongs to. The
        /// remove accessors treat a null list as having no subscribers.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The connection point is live between the first add and the removal of the last helper. A
        /// null value triggers Init on the next add.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init is entered only from an add accessor while no connection point is held. It starts a
        /// new empty list alongside the connection point.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The interface identifier is given as its 16 raw bytes, the length the Guid
            // byte-array constructor requires.
            System.Guid tmpGUID = new System.Guid(new byte[] {
              (byte)0x20,
              (byte)0x55,
              (byte)0xE4,
              (byte)0xA5,
              (byte)0x44,
              (byte)0x16,
              (byte)0xD6,
              (byte)0x11,
              (byte)0x87,
              (byte)0x6B,
              (byte)0x00,
              (byte)0x80,
              (byte)0x48,
              (byte)0xDD,
              (byte)0x5B,
              (byte)0x76 });
            // The container is asked for the connection point that matches the identifier above;
            // the result comes back through pCP.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID,out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add of RepairStart makes a separate helper. Subscribing one handler twice therefore
        /// leaves two helpers, and one remove takes away only the first.
        /// </summary>
        public event GDBRepairerEvents_RepairStartEventHandler RepairStart
        {
            add
            {
                lock (this)
                {
                    // Connecting is deferred to here, so a provider whose events are never
                    // subscribed never looks up a connection point.
                    if (m_ConnectionPoint == null) Init();
                    GDBRepairerEvents_SinkHelper tmpSinkHelper = new GDBRepairerEvents_SinkHelper();
                    int tmpCookie = 0;
                    // The helper is registered with the source first; the cookie is then saved on
                    // it so that remove can pass it to Unadvise.
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Only the RepairStart field of this helper is set, leaving the other four
                    // null.
                    tmpSinkHelper.m_RepairStartDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int tmpIndex;
                    int tmpCount;

                    // Skips everything when no subscription exists, including after the last
                    // helper has been removed.
                    if (m_aEventSinkHelpers != null)
                    {
                        // tmpCount is taken before removal and counts helpers of every event, not
                        // only RepairStart ones.
                        tmpCount = m_aEventSinkHelpers.Count;
                        for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            GDBRepairerEvents_SinkHelper tmpSinkHelper = (GDBRepairerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            // A null field means the helper belongs to another event. A handler
                            // not found here is ignored without error.
                            if ((tmpSinkHelper.m_RepairStartDelegate != null) && tmpSinkHelper.m_RepairStartDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The break keeps the connection when other helpers remain. If the
                                // removed helper was alone, execution falls through to the
                                // release.
                                if (1 < tmpCount) break;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// RepairedItems uses the same add and remove steps, matched on the helper's RepairedItems
        /// field.
        /// </summary>
        public event GDBRepairerEvents_RepairedItemsEventHandler RepairedItems
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBRepairerEvents_SinkHelper tmpSinkHelper = new GDBRepairerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_RepairedItemsDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int tmpIndex;
                    int tmpCount;

                    if (m_aEventSinkHelpers != null)
                    {
                        tmpCount = m_aEventSinkHelpers.Count;
                        for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            GDBRepairerEvents_SinkHelper tmpSinkHelper = (GDBRepairerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            // Example: with helpers for RepairStart and RepairedItems, tmpCount is
                            // 2. Removing the RepairedItems handler unadvises its cookie, and 1 <
                            // 2 breaks, so RepairStart keeps receiving through the same connection
                            // point.
                            if ((tmpSinkHelper.m_RepairedItemsDelegate != null) && tmpSinkHelper.m_RepairedItemsDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 < tmpCount) break;
                                // Reached only when the removed helper was the sole entry. The
                                // connection point reference is dropped and both fields are
                                // nulled, returning the provider to its unconnected state.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// RepairedItem subscriptions work the same way, through the helper's RepairedItem field.
        /// </summary>
        public event GDBRepairerEvents_RepairedItemEventHandler RepairedItem
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBRepairerEvents_SinkHelper tmpSinkHelper = new GDBRepairerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_RepairedItemDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int tmpIndex;
                    int tmpCount;

                    if (m_aEventSinkHelpers != null)
                    {
                        tmpCount = m_aEventSinkHelpers.Count;
                        for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            GDBRepairerEvents_SinkHelper tmpSinkHelper = (GDBRepairerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_RepairedItemDelegate != null) && tmpSinkHelper.m_RepairedItemDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 < tmpCount) break;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// RepairMessage: one helper and cookie per add, found again by its RepairMessage field on
        /// removal.
        /// </summary>
        public event GDBRepairerEvents_RepairMessageEventHandler RepairMessage
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBRepairerEvents_SinkHelper tmpSinkHelper = new GDBRepairerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_RepairMessageDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int tmpIndex;
                    int tmpCount;

                    if (m_aEventSinkHelpers != null)
                    {
                        tmpCount = m_aEventSinkHelpers.Count;
                        for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            GDBRepairerEvents_SinkHelper tmpSinkHelper = (GDBRepairerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_RepairMessageDelegate != null) && tmpSinkHelper.m_RepairMessageDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 < tmpCount) break;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// RepairEnd completes the set. Its removal releases the connection only if no helper of
        /// any event remains.
        /// </summary>
        public event GDBRepairerEvents_RepairEndEventHandler RepairEnd
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBRepairerEvents_SinkHelper tmpSinkHelper = new GDBRepairerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_RepairEndDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int tmpIndex;
                    int tmpCount;

                    if (m_aEventSinkHelpers != null)
                    {
                        tmpCount = m_aEventSinkHelpers.Count;
                        for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            GDBRepairerEvents_SinkHelper tmpSinkHelper = (GDBRepairerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_RepairEndDelegate != null) && tmpSinkHelper.m_RepairEndDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 < tmpCount) break;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// No COM call happens here beyond the cast, which throws InvalidCastException for an
        /// object lacking IConnectionPointContainer.
        /// </summary>
        public GDBRepairerEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }
        /// <summary>
        /// Dispose calls Finalize itself, then suppresses finalization so the garbage collector
        /// does not call it again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
