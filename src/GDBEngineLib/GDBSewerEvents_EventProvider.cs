/*
 * Connects .NET handlers for three sewing events to a COM connection point obtained from the
 * container given to the constructor. Each add_ call wraps its handler in a new sink helper,
 * advises that helper on the connection point and keeps it, with its cookie, in a shared list.
 * Each remove_ call unadvises the first matching helper and releases the connection point once the
 * list is empty. The point is looked up lazily on the first add, and again after a full release,
 * and all adds and removes lock on the instance.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace GDBEngineLib
{
	internal sealed partial class GDBSewerEvents_EventProvider : GDBSewerEvents_Event, System.IDisposable
	{
		private IConnectionPointContainer
			m_ConnectionPointContainer;
		/// <summary>
		/// Holds helpers for all three events together, so only the total count decides when the
		/// connection is released; it is null before the first add and after the last remove.
		/// </summary>
		private ArrayList
			m_aEventSinkHelpers;
		private IConnectionPoint
			m_ConnectionPoint;
		private void Init ()
		{
			IConnectionPoint tmp = null;
			// Interface id that the connection point is requested for, built from a fixed 16-byte
			// array.
			System.Guid tmp2 =
				new System.Guid (new byte[] { 0x26, 0x55, 0xe4, 0xa5, 0x44, 0x16, 0xd6,
					0x11, 0x87, 0x6b, 0x00, 0x80, 0x48, 0xdd, 0x5b, 0x76 });
			m_ConnectionPointContainer.FindConnectionPoint (ref tmp2,
				out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			// A fresh list on every Init, so each reconnection starts with no helpers.
			m_aEventSinkHelpers = new ArrayList ();
			return;
		}	// Init
		public void add_SewStart (
			GDBSewerEvents_SewStartEventHandler EventSink)
		{
			// Locking on the instance serializes this call with every other add and remove on the
			// provider; the finally releases the lock even when Init or Advise throws.
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBSewerEvents_SinkHelper
				tmp = new GDBSewerEvents_SinkHelper ();
				int
				tmpInt;
				// Every subscription is advised separately, so adding the same handler twice gives
				// two helpers and two cookies; the cookie is kept for the later Unadvise.
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_SewStartDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_SewStart
		public void remove_SewStart (
			GDBSewerEvents_SewStartEventHandler EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					// With no list nothing is subscribed, so the call does nothing; a handler that
					// was never added also leaves everything unchanged after the scan.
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
						GDBSewerEvents_SinkHelper
						SinkHelper =
							(GDBSewerEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						// Only the first helper whose SewStart delegate equals the handler is
						// removed; helpers created for the other events have this field null and
						// are skipped.
						if
						(
							SinkHelper.m_SewStartDelegate != null &&
							SinkHelper.m_SewStartDelegate.Equals (EventSink)
						)
						{
							m_aEventSinkHelpers.RemoveAt (tmpIndex);
							m_ConnectionPoint.Unadvise
							(SinkHelper.m_dwCookie);
							// tmpCount is the size before RemoveAt, so a value of 1 means the list
							// is now empty: with two helpers, the first removal keeps the
							// connection, and the second (tmpCount 1) releases it and clears both
							// fields so the next add runs Init again.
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
		}	// remove_SewStart
		public void add_SewMessage (
			GDBSewerEvents_SewMessageEventHandler EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBSewerEvents_SinkHelper
				tmp = new GDBSewerEvents_SinkHelper ();
				int
				tmpInt;
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_SewMessageDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_SewMessage
		public void remove_SewMessage (
			GDBSewerEvents_SewMessageEventHandler EventSink)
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
						GDBSewerEvents_SinkHelper
						SinkHelper =
							(GDBSewerEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						if
						(
							SinkHelper.m_SewMessageDelegate != null &&
							SinkHelper.m_SewMessageDelegate.Equals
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
		}	// remove_SewMessage
		public void add_SewEnd (
			GDBSewerEvents_SewEndEventHandler EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBSewerEvents_SinkHelper
				tmp = new GDBSewerEvents_SinkHelper ();
				int
				tmpInt;
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_SewEndDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_SewEnd
		public void remove_SewEnd (
			GDBSewerEvents_SewEndEventHandler EventSink)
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
						GDBSewerEvents_SinkHelper
						SinkHelper =
							(GDBSewerEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						if
						(
							SinkHelper.m_SewEndDelegate != null &&
							SinkHelper.m_SewEndDelegate.Equals (EventSink)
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
		}	// remove_SewEnd
		/// <summary>
		/// Only stores the container; an object without IConnectionPointContainer throws
		/// InvalidCastException here, and no connection is made until the first add.
		/// </summary>
		public GDBSewerEvents_EventProvider (object Container)
		{
			m_ConnectionPointContainer =
				(IConnectionPointContainer) Container;
			return;
		}	//GDBSewerEvents_EventProvider
		public void Dispose ()
		{
			// Runs Finalize directly, then stops the garbage collector from finalizing this object
			// again.
			Finalize ();
			System.GC.SuppressFinalize (this);
		}
	}	// GDBSewerEvents_EventProvider
}	// GDBEngineLib
