/*
 * Exposes the BuildState and Deactivated COM connection-point events of the object passed to the
 * constructor as .NET events. Each added handler gets its own sink helper, advised on one shared
 * connection point and kept with its cookie in one list. Init finds that point on the first add.
 * Removing the last sink releases the point and clears the list, so a later add starts over. Every
 * accessor locks on the instance because all of them share both fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace GDBEngineLib
{
	internal sealed partial class GDBRecordsetEvents_EventProvider : GDBRecordsetEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Null before the first add and after the last removal, and always null or non-null
		/// together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		public GDBRecordsetEvents_EventProvider(object RCWIConnectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWIConnectionPointContainer;
		}

		public event GDBRecordsetEvents_BuildStateEventHandler BuildState
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					// Whichever of the two events is added first runs Init for both.
					if (m_ConnectionPoint == null) this.Init();

					GDBRecordsetEvents_SinkHelper sinkHelper = new GDBRecordsetEvents_SinkHelper();
					int cookie = 0;
					// A new sink and cookie for every add, so duplicate handlers need one remove
					// each.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BuildStateDelegate = value;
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
						// Counts sinks of both events, and is taken before RemoveAt.
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < count)
						{
							do
							{
								GDBRecordsetEvents_SinkHelper sinkHelper = (GDBRecordsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_BuildStateDelegate != null 
									&& sinkHelper.m_BuildStateDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Other sinks remained, so only this first match is removed
									// and the point is kept.
									if (count > 1) break;
									// This was the only sink left, so the connection point is
									// released and the next add runs Init again.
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

		public event GDBRecordsetEvents_DeactivatedEventHandler Deactivated
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null) this.Init();

					GDBRecordsetEvents_SinkHelper sinkHelper = new GDBRecordsetEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so BuildState's remove skips this sink.
					sinkHelper.m_DeactivatedDelegate = value;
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
								GDBRecordsetEvents_SinkHelper sinkHelper = (GDBRecordsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_DeactivatedDelegate != null 
									&& sinkHelper.m_DeactivatedDelegate.Equals(value))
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

		/// <summary>
		/// Looks up the connection point by the interface id built from the byte array and starts
		/// an empty list. If the lookup throws, both fields stay null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint iConnectionPoint = null;
			Guid guid = new Guid(new byte[]
			{
				66,
				85,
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
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iConnectionPoint);
			m_ConnectionPoint = iConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void Dispose()
		{
			// Runs Finalize directly, then stops the garbage collector from running it again.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
