/*
 * Routes .NET handlers for two shared-library events through a COM connection point on the
 * container given to the constructor. Each add creates and advises its own sink helper, keeping it
 * with its cookie in one list, while each remove unadvises the first matching helper. The
 * connection point is fetched lazily on the first add, and after the list empties it is released
 * so a later add fetches it again. Every add and remove holds the instance lock.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace GDBEngineLib
{
	internal sealed partial class GDBSharedLibraryEvents_EventProvider : GDBSharedLibraryEvents_Event, System.IDisposable
	{
		private IConnectionPointContainer
			m_ConnectionPointContainer;
		/// <summary>
		/// One list for both events, null whenever nothing is subscribed.
		/// </summary>
		private ArrayList
			m_aEventSinkHelpers;
		private IConnectionPoint
			m_ConnectionPoint;
		private void Init ()
		{
			IConnectionPoint tmp = null;
			// Fixed 16-byte interface id for the events' connection point.
			System.Guid tmp2 =
				new System.Guid (new byte[] { 0xfc, 0x54, 0xe4, 0xa5, 0x44, 0x16, 0xd6,
					0x11, 0x87, 0x6b, 0x00, 0x80, 0x48, 0xdd, 0x5b, 0x76 });
			m_ConnectionPointContainer.FindConnectionPoint (ref tmp2,
				out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			m_aEventSinkHelpers = new ArrayList ();
			return;
		}	// Init
		public void add_SharedLibraryLock (
			GDBSharedLibraryEvents_SharedLibraryLockEventHandler
			EventSink)
		{
			// Serializes with all other adds and removes on this provider; the finally always
			// releases the lock.
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBSharedLibraryEvents_SinkHelper
				tmp = new GDBSharedLibraryEvents_SinkHelper ();
				int
				tmpInt;
				// The cookie returned here is the only handle for unadvising this helper later.
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_SharedLibraryLockDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_SharedLibraryLock
		public void remove_SharedLibraryLock (
			GDBSharedLibraryEvents_SharedLibraryLockEventHandler
			EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					// A null list means no subscriptions exist, so removing does nothing.
					if (m_aEventSinkHelpers != null)
					{
				int
				tmpCount =
					m_aEventSinkHelpers.Count;
				int
				tmpIndex =
					0;
				if (tmpIndex < tmpCount)
				{
					do
					{
						GDBSharedLibraryEvents_SinkHelper
						SinkHelper =
							(GDBSharedLibraryEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						// Only the first matching helper goes; a handler added twice needs two
						// removes.
						if
						(
							SinkHelper.m_SharedLibraryLockDelegate !=
							null &&
							SinkHelper.m_SharedLibraryLockDelegate.Equals
							(EventSink)
						)
						{
							m_aEventSinkHelpers.RemoveAt (tmpIndex);
							m_ConnectionPoint.Unadvise
							(SinkHelper.m_dwCookie);
							// tmpCount is counted before RemoveAt, so 1 means the last helper has
							// just gone; the connection point is then released and both fields are
							// nulled so Init runs on the next add.
							if (tmpCount <= 1)
							{
								System.Runtime.InteropServices.
								Marshal.ReleaseComObject
								(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						tmpIndex++;
					} while (tmpIndex < tmpCount);
				}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// remove_SharedLibraryLock
		public void add_SharedLibraryChanged (
			GDBSharedLibraryEvents_SharedLibraryChangedEventHandler
			EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBSharedLibraryEvents_SinkHelper
				tmp = new GDBSharedLibraryEvents_SinkHelper ();
				int
				tmpInt;
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_SharedLibraryChangedDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_SharedLibraryChanged
		public void remove_SharedLibraryChanged (
			GDBSharedLibraryEvents_SharedLibraryChangedEventHandler
			EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_aEventSinkHelpers != null)
					{
				int
				tmpCount =
					m_aEventSinkHelpers.Count;
				int
				tmpIndex =
					0;
				if (tmpIndex < tmpCount)
				{
					do
					{
						GDBSharedLibraryEvents_SinkHelper
						SinkHelper =
							(GDBSharedLibraryEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						if
						(
							SinkHelper.m_SharedLibraryChangedDelegate !=
							null &&
							SinkHelper.m_SharedLibraryChangedDelegate.Equals
							(EventSink)
						)
						{
							m_aEventSinkHelpers.RemoveAt (tmpIndex);
							m_ConnectionPoint.Unadvise
							(SinkHelper.m_dwCookie);
							if (tmpCount <= 1)
							{
								System.Runtime.InteropServices.
								Marshal.ReleaseComObject
								(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						tmpIndex++;
					} while (tmpIndex < tmpCount);
				}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// remove_SharedLibraryChanged
		/// <summary>
		/// The cast fails here if the container lacks IConnectionPointContainer; connecting waits
		/// for the first add.
		/// </summary>
		public GDBSharedLibraryEvents_EventProvider (object Container)
		{
			m_ConnectionPointContainer =
				(IConnectionPointContainer) Container;
			return;
		}	//GDBSharedLibraryEvents_EventProvider
		public void Dispose ()
		{
			// Calls Finalize itself, then prevents the garbage collector from calling it again.
			Finalize ();
			System.GC.SuppressFinalize (this);
		}
	}	// GDBSharedLibraryEvents_EventProvider
}	// GDBEngineLib
