/*
 * Maps .NET handlers for three theme-browser events onto a COM connection point found on the
 * container passed to the constructor. Every add wraps its handler in a fresh sink helper, advises
 * it and stores it with its cookie in one shared list. Every remove unadvises the first helper
 * holding an equal delegate for that event. The connection point is acquired lazily, and once no
 * helper of any event remains it is released and cleared, so the next add reacquires it. All adds
 * and removes lock on the instance.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace GDBEngineLib
{
	internal sealed partial class GDBThemeBrowserEvents_EventProvider : GDBThemeBrowserEvents_Event, System.IDisposable
	{
		private IConnectionPointContainer
			m_ConnectionPointContainer;
		/// <summary>
		/// Shared by all three events: subscribing GDBChanged and NewThemeBrowser gives two
		/// helpers, and removing GDBChanged keeps the connection because the NewThemeBrowser helper
		/// is still listed.
		/// </summary>
		private ArrayList
			m_aEventSinkHelpers;
		private IConnectionPoint
			m_ConnectionPoint;
		private void Init ()
		{
			IConnectionPoint tmp = null;
			// Interface id for the connection point, built from a fixed 16-byte array.
			System.Guid tmp2 =
				new System.Guid (new byte[] { 0xea, 0x54, 0xe4, 0xa5, 0x44, 0x16, 0xd6,
					0x11, 0x87, 0x6b, 0x00, 0x80, 0x48, 0xdd, 0x5b, 0x76 });
			m_ConnectionPointContainer.FindConnectionPoint (ref tmp2,
				out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			// Created anew on each Init, so a reconnected provider starts with an empty list.
			m_aEventSinkHelpers = new ArrayList ();
			return;
		}	// Init
		public void add_GDBChanged (
			GDBThemeBrowserEvents_GDBChangedEventHandler EventSink)
		{
			// Locking on this serializes every add and remove; the finally frees the lock even if
			// Init or Advise throws.
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBThemeBrowserEvents_SinkHelper
				tmp = new GDBThemeBrowserEvents_SinkHelper ();
				int
				tmpInt;
				// A separate Advise per handler, so the same handler added twice is advised twice
				// with two cookies.
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_GDBChangedDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_GDBChanged
		public void remove_GDBChanged (
			GDBThemeBrowserEvents_GDBChangedEventHandler EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					// The list is null when nothing is subscribed, making the removal a no-op; an
					// unmatched handler is a no-op too.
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
						GDBThemeBrowserEvents_SinkHelper
						SinkHelper =
							(GDBThemeBrowserEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						// Helpers built for the other two events leave this delegate null and are
						// skipped; only the first equal one is removed.
						if
						(
							SinkHelper.m_GDBChangedDelegate != null &&
							SinkHelper.m_GDBChangedDelegate.Equals
							(EventSink)
						)
						{
							m_aEventSinkHelpers.RemoveAt (tmpIndex);
							m_ConnectionPoint.Unadvise
							(SinkHelper.m_dwCookie);
							// tmpCount holds the size before RemoveAt: with one helper left,
							// tmpCount is 1, so the point is released and both fields are set to
							// null; with two, tmpCount is 2 and the connection stays.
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
		}	// remove_GDBChanged
		public void add_ThemeBrowserChanged (
			GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBThemeBrowserEvents_SinkHelper
				tmp = new GDBThemeBrowserEvents_SinkHelper ();
				int
				tmpInt;
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_ThemeBrowserChangedDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_ThemeBrowserChanged
		public void remove_ThemeBrowserChanged (
			GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler EventSink
			)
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
						GDBThemeBrowserEvents_SinkHelper
						SinkHelper =
							(GDBThemeBrowserEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						if
						(
							SinkHelper.m_ThemeBrowserChangedDelegate !=
							null &&
							SinkHelper.m_ThemeBrowserChangedDelegate.Equals
							(EventSink)
						)
						{
							m_aEventSinkHelpers.RemoveAt (tmpIndex);
							m_ConnectionPoint.Unadvise
							(SinkHelper.m_dwCookie);
							// Same rule as the other removes: the connection point is released
							// only when this removal empties the shared list.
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
		}	// remove_ThemeBrowserChanged
		public void add_NewThemeBrowser (
			GDBThemeBrowserEvents_NewThemeBrowserEventHandler EventSink)
		{
			System.Threading.Monitor.Enter (this);
			{
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init ();
					}
				GDBThemeBrowserEvents_SinkHelper
				tmp = new GDBThemeBrowserEvents_SinkHelper ();
				int
				tmpInt;
				m_ConnectionPoint.Advise (tmp, out tmpInt);
				tmp.m_dwCookie = tmpInt;
				tmp.m_NewThemeBrowserDelegate = EventSink;
				m_aEventSinkHelpers.Add (tmp);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			return;
		}	// add_NewThemeBrowser
		public void remove_NewThemeBrowser (
			GDBThemeBrowserEvents_NewThemeBrowserEventHandler EventSink)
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
						GDBThemeBrowserEvents_SinkHelper
						SinkHelper =
							(GDBThemeBrowserEvents_SinkHelper)
							m_aEventSinkHelpers[tmpIndex];
						if
						(
							SinkHelper.m_NewThemeBrowserDelegate != null &&
							SinkHelper.m_NewThemeBrowserDelegate.Equals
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
		}	// remove_NewThemeBrowser
		/// <summary>
		/// Only stores the container, cast to IConnectionPointContainer; an object without that
		/// interface throws InvalidCastException here.
		/// </summary>
		public GDBThemeBrowserEvents_EventProvider (object Container)
		{
			m_ConnectionPointContainer =
				(IConnectionPointContainer) Container;
			return;
		}	//GDBThemeBrowserEvents_EventProvider
		public void Dispose ()
		{
			// Runs Finalize directly, then suppresses the garbage collector's own call to it.
			Finalize ();
			System.GC.SuppressFinalize (this);
		}
	}	// GDBThemeBrowserEvents_EventProvider
}	// GDBEngineLib
