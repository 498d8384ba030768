/*
 * Relays the FromBoolean and ToBoolean callbacks of a COM source to .NET event subscribers. Each
 * add makes a sink helper, advises it on a connection point that Init finds on first use, and
 * stores it with its cookie in a list shared by both events. A remove unadvises the matching
 * helper. Removing the only remaining helper releases the connection point and nulls the list, so
 * the next add reconnects. Both accessors of both events lock the provider.
 */
namespace GDBEngineLib
{

    internal sealed partial class
      GDBTableFieldsMatcherEvents_EventProvider
      : GDBTableFieldsMatcherEvents_Event
        , System.IDisposable
    {

        /// <summary>
        /// Cast from the constructor argument and queried by Init each time a connection is needed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One helper per subscription to either event; null whenever no subscription exists.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Non-null exactly while the list is; a null value makes the next add run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Only called with no connection held; it also replaces the list with an empty one.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // These 16 bytes are the identifier passed to FindConnectionPoint.
            System.Guid tmpGUID = new System.Guid(new byte[] {
              (byte)0x16,
              (byte)0x06,
              (byte)0x29,
              (byte)0xD1,
              (byte)0x10,
              (byte)0x5E,
              (byte)0x7B,
              (byte)0x45,
              (byte)0xA8,
              (byte)0x30,
              (byte)0xEA,
              (byte)0x39,
              (byte)0xE2,
              (byte)0x20,
              (byte)0x9F,
              (byte)0xAE });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID,out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event GDBTableFieldsMatcherEvents_FromBooleanEventHandler FromBoolean
        {
            add
            {
                lock (this)
                {
                    // The first FromBoolean or ToBoolean subscription connects here.
                    if (m_ConnectionPoint == null) Init();
                    GDBTableFieldsMatcherEvents_SinkHelper tmpSinkHelper = new GDBTableFieldsMatcherEvents_SinkHelper();
                    int tmpCookie = 0;
                    // The cookie from Advise is stored on the helper for the later Unadvise.
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_FromBooleanDelegate = value;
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
                            GDBTableFieldsMatcherEvents_SinkHelper tmpSinkHelper = (GDBTableFieldsMatcherEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            // ToBoolean helpers have a null FromBoolean field and are passed over.
                            if ((tmpSinkHelper.m_FromBooleanDelegate != null) && tmpSinkHelper.m_FromBooleanDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: one FromBoolean and one ToBoolean helper give tmpCount
                                // 2, so removing either keeps the connection. Removing the other
                                // later sees tmpCount 1 and releases it.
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
        /// ToBoolean mirrors FromBoolean, keyed on the helper's ToBoolean field.
        /// </summary>
        public event GDBTableFieldsMatcherEvents_ToBooleanEventHandler ToBoolean
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    GDBTableFieldsMatcherEvents_SinkHelper tmpSinkHelper = new GDBTableFieldsMatcherEvents_SinkHelper();
                    int tmpCookie = 0;
                    m_ConnectionPoint.Advise(tmpSinkHelper,out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ToBooleanDelegate = value;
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
                            GDBTableFieldsMatcherEvents_SinkHelper tmpSinkHelper = (GDBTableFieldsMatcherEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
                            if ((tmpSinkHelper.m_ToBooleanDelegate != null) && tmpSinkHelper.m_ToBooleanDelegate.Equals(value))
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
        /// This only stores the container; connecting waits for the first add.
        /// </summary>
        public GDBTableFieldsMatcherEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }
        /// <summary>
        /// Finalize is run directly and then suppressed for the garbage collector.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
