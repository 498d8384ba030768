/*
 * Exposes six COM connection-point events of the object passed to the constructor as .NET events.
 * Each added handler gets its own sink helper, which is advised on one shared connection point and
 * kept with its cookie in one shared list. Removing a handler unadvises the first sink holding an
 * equal delegate. Init looks the connection point up lazily on the first add. The connection point
 * is released when the last sink in the list goes, so the next add looks it up again. Every
 * accessor locks on the instance because all of them share the list and the connection point.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace GDBEngineLib
{
	internal sealed partial class GDBEngineEvents_EventProvider : GDBEngineEvents_Event, IDisposable
	{
		/// <summary>
		/// Only Init reads this; no connection point is looked up until a handler is added.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler across all six events. It is null until the
		/// first add, and null again after the last sink is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null together with the list, both before the first add and after the last removal, and
		/// that null is what makes the next add call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The cast throws InvalidCastException if the object does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public GDBEngineEvents_EventProvider(object RCWIConnectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWIConnectionPointContainer;
		}

		public event GDBEngineEvents_GDBErrorEventHandler GDBError
		{
			add
			{
				// Locks on the instance, so adds and removes on any of the six events are
				// serialized against the shared list and connection point.
				Monitor.Enter(this);
				try
				{
					// Init creates the connection point and the empty list together, so both exist
					// before Advise and Add run.
					if (m_ConnectionPoint == null) this.Init();

					GDBEngineEvents_SinkHelper sinkHelper = new GDBEngineEvents_SinkHelper();
					int cookie = 0;
					// Each add registers a new sink, so adding the same handler twice gives two
					// sinks with distinct cookies, and one remove drops only one of them. If
					// Advise throws, nothing is added to the list and the finally block still
					// releases the lock.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The sink's other delegate fields stay null, and that is how each remove
					// accessor skips sinks that belong to other events.
					sinkHelper.m_GDBErrorDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// A remove before any add, or after the last sink was removed, finds a null
					// list and does nothing.
					if (m_aEventSinkHelpers != null)
					{
						// Taken before RemoveAt, and it counts sinks of all six events, not only
						// GDBError's.
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBEngineEvents_SinkHelper sinkHelper = (GDBEngineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								// Matches by delegate equality; a handler that was never added
								// matches nothing, and the loop just ends.
								if (sinkHelper.m_GDBErrorDelegate != null 
									&& sinkHelper.m_GDBErrorDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									// The cookie stored at add time tells the connection point
									// which advise to cancel.
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Other sinks were still registered (for example, count 3
									// leaves 2), so the connection point stays alive and the
									// search stops at this first match.
									if (count > 1) break;
									// The count was 1, so the list is now empty: the connection
									// point is released and both fields reset to null, and the
									// next add runs Init again.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								i++;
							}
							while (i < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		public event GDBEngineEvents_ClosingGDBEventHandler ClosingGDB
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					// Whichever event is added first triggers the one Init shared by all six.
					if (m_ConnectionPoint == null) this.Init();

					GDBEngineEvents_SinkHelper sinkHelper = new GDBEngineEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so only ClosingGDB's remove can match this sink.
					sinkHelper.m_ClosingGDBDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBEngineEvents_SinkHelper sinkHelper = (GDBEngineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_ClosingGDBDelegate != null 
									&& sinkHelper.m_ClosingGDBDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Same rule as GDBError: the connection point is kept while
									// the list still held sinks of any event.
									if (count > 1) break;
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								i++;
							}
							while (i < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		public event GDBEngineEvents_ClosedGDBEventHandler ClosedGDB
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null) this.Init();

					GDBEngineEvents_SinkHelper sinkHelper = new GDBEngineEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so only ClosedGDB's remove can match this sink.
					sinkHelper.m_ClosedGDBDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBEngineEvents_SinkHelper sinkHelper = (GDBEngineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_ClosedGDBDelegate != null 
									&& sinkHelper.m_ClosedGDBDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// As above, the point is released only when this was the sole
									// sink of any event.
									if (count > 1) break;
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								i++;
							}
							while (i < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		public event GDBEngineEvents_ClosingSharedLibraryEventHandler ClosingSharedLibrary
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null) this.Init();

					GDBEngineEvents_SinkHelper sinkHelper = new GDBEngineEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so only ClosingSharedLibrary's remove can match this
					// sink.
					sinkHelper.m_ClosingSharedLibraryDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBEngineEvents_SinkHelper sinkHelper = (GDBEngineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_ClosingSharedLibraryDelegate != null 
									&& sinkHelper.m_ClosingSharedLibraryDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// As above, the point is released only when this was the sole
									// sink of any event.
									if (count > 1) break;
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								i++;
							}
							while (i < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		public event GDBEngineEvents_ClosedSharedLibraryEventHandler ClosedSharedLibrary
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null) this.Init();

					GDBEngineEvents_SinkHelper sinkHelper = new GDBEngineEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so only ClosedSharedLibrary's remove can match this
					// sink.
					sinkHelper.m_ClosedSharedLibraryDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBEngineEvents_SinkHelper sinkHelper = (GDBEngineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_ClosedSharedLibraryDelegate != null 
									&& sinkHelper.m_ClosedSharedLibraryDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (count > 1) break;
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								i++;
							}
							while (i < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		public event GDBEngineEvents_OpeningExternalDatabaseEventHandler OpeningExternalDatabase
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null) this.Init();

					GDBEngineEvents_SinkHelper sinkHelper = new GDBEngineEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so only OpeningExternalDatabase's remove can match
					// this sink.
					sinkHelper.m_OpeningExternalDatabaseDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBEngineEvents_SinkHelper sinkHelper = (GDBEngineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OpeningExternalDatabaseDelegate != null 
									&& sinkHelper.m_OpeningExternalDatabaseDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// As above, the point is released only when this was the sole
									// sink of any event.
									if (count > 1) break;
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								i++;
							}
							while (i < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Asks the container for the connection point of the outgoing interface whose id is built
		/// from the byte array, then starts an empty sink list. It is called only from add
		/// accessors, under the lock, while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint iConnectionPoint = null;
			Guid guid = new Guid(new byte[]
			{
				235,
				84,
				228,
				165,
				68,
				22,
				214,
				17,
				135,
				107,
				0,
				128,
				72,
				221,
				91,
				118
			});
			// If this throws, neither field is set, so the add fails and a later add retries the
			// lookup.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iConnectionPoint);
			m_ConnectionPoint = iConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Runs Finalize directly, then suppresses finalization so the garbage collector does not
		/// run it a second time.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
