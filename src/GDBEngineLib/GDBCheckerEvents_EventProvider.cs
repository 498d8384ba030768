/*
 * Turns COM connection-point callbacks into the .NET events CheckStart, CheckedItems, CheckedItem,
 * CheckMessage and CheckEnd. Each add creates its own sink helper, registers it with the source
 * through Advise, and keeps it together with its cookie. Init finds the connection point on the
 * first add, and all five events share that connection point and one helper list. A remove
 * unadvises the matching helper. When that helper was the last one for any event, the connection
 * point is released and both fields are nulled, so the next add goes through Init again.
 */
namespace GDBEngineLib
{

    internal sealed partial class
      GDBCheckerEvents_EventProvider
      : GDBCheckerEvents_Event
        , System.IDisposable
    {

        /// <summary>
        /// Set once in the constructor and read only by Init; it stays for the provider's lifetime,
        /// so Init can run again after a release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one entry per add, across all five events. It is null before the first add and
        /// again after the last remove, and the remove accessors test for that before searching.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected, and in that state the next add calls Init. It is released only
        /// when the last helper is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under an add accessor's lock and only while m_ConnectionPoint is null. It replaces
        /// the helper list with an empty one, so running it with helpers still advised would lose
        /// them.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The Guid constructor needs exactly these 16 bytes, which form the interface
            // identifier asked of the container.
            System.Guid tmpGUID = new System.Guid(new byte[] {
              (byte)0x1C,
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
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID,out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
            // The list is created only here, so the list and the connection point are non-null
            // together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribing adds one helper with only its CheckStart field set. Adding the same handler
        /// twice registers two helpers with two cookies.
        /// </summary>
        public event GDBCheckerEvents_CheckStartEventHandler CheckStart
        {
            add
            {
                // One lock on the provider guards all five events, so Init, the list and the
                // connection point never change under another accessor.
                lock (this)
                {
                    // The constructor makes no connection, so the first add of any event, or the
                    // first add after the last remove, looks the connection point up here.
                    if (m_ConnectionPoint == null) Init();
                    GDBCheckerEvents_SinkHelper tmpSinkHelper = new GDBCheckerEvents_SinkHelper();
                    int tmpCookie = 0;
                    // Advise hooks the helper into the source; the cookie it returns is the only
                    // key that Unadvise accepts later.
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Remove uses this single delegate field to tell which event a helper belongs
                    // to in the shared list.
                    tmpSinkHelper.m_CheckStartDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int tmpIndex;
                    int tmpCount;

                    // The list is null when nothing was added or everything was removed; then this
                    // does nothing, as it also does for a handler that was never added.
                    if (m_aEventSinkHelpers != null)
                    {
                        // The count includes helpers of all five events, so the connection point
                        // stays while any event still has a subscriber.
                        tmpCount = m_aEventSinkHelpers.Count;
                        for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            GDBCheckerEvents_SinkHelper tmpSinkHelper = (GDBCheckerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            // Helpers of other events have a null CheckStart field and are
                            // skipped.
                            if ((tmpSinkHelper.m_CheckStartDelegate != null) && tmpSinkHelper.m_CheckStartDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: with two helpers tmpCount is 2, so after removing and
                                // unadvising the match, 1 < 2 breaks and the connection stays.
                                // With one helper tmpCount is 1, so the code goes on to release
                                // it. Each call removes at most the first match.
                                if (1 < tmpCount) break;
                                // Nulling the field next makes the following add call Init for a
                                // fresh connection point.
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
        /// CheckedItems follows the CheckStart steps, keyed on the helper's CheckedItems field, and
        /// shares the same list and connection point.
        /// </summary>
        public event GDBCheckerEvents_CheckedItemsEventHandler CheckedItems
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBCheckerEvents_SinkHelper tmpSinkHelper = new GDBCheckerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CheckedItemsDelegate = value;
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
                            GDBCheckerEvents_SinkHelper tmpSinkHelper = (GDBCheckerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_CheckedItemsDelegate != null) && tmpSinkHelper.m_CheckedItemsDelegate.Equals(value))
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
        /// CheckedItem repeats the pattern with the helper's CheckedItem field.
        /// </summary>
        public event GDBCheckerEvents_CheckedItemEventHandler CheckedItem
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBCheckerEvents_SinkHelper tmpSinkHelper = new GDBCheckerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CheckedItemDelegate = value;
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
                            GDBCheckerEvents_SinkHelper tmpSinkHelper = (GDBCheckerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_CheckedItemDelegate != null) && tmpSinkHelper.m_CheckedItemDelegate.Equals(value))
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
        /// Every CheckMessage add gets a helper and cookie of its own.
        /// </summary>
        public event GDBCheckerEvents_CheckMessageEventHandler CheckMessage
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBCheckerEvents_SinkHelper tmpSinkHelper = new GDBCheckerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CheckMessageDelegate = value;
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
                            GDBCheckerEvents_SinkHelper tmpSinkHelper = (GDBCheckerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_CheckMessageDelegate != null) && tmpSinkHelper.m_CheckMessageDelegate.Equals(value))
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
        /// Removing the last CheckEnd handler while other events still have helpers leaves the
        /// connection point in place.
        /// </summary>
        public event GDBCheckerEvents_CheckEndEventHandler CheckEnd
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBCheckerEvents_SinkHelper tmpSinkHelper = new GDBCheckerEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CheckEndDelegate = value;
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
                            GDBCheckerEvents_SinkHelper tmpSinkHelper = (GDBCheckerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_CheckEndDelegate != null) && tmpSinkHelper.m_CheckEndDelegate.Equals(value))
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
        /// The constructor only casts the container. An object without IConnectionPointContainer
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public GDBCheckerEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }
        /// <summary>
        /// Dispose runs Finalize directly and then tells the garbage collector not to run the
        /// finalizer again at collection.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
