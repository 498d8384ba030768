/*
 * Passes shared-library notifications from the GDBSharedLibraryEvents interface to two public
 * delegate fields. Each delegate is called synchronously, and only when its field is set;
 * otherwise the notification is dropped.
 */
using System;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public sealed class GDBSharedLibraryEvents_SinkHelper : GDBEngineLib.GDBSharedLibraryEvents
    {
        public GDBSharedLibraryEvents_SharedLibraryLockEventHandler m_SharedLibraryLockDelegate;
        public GDBSharedLibraryEvents_SharedLibraryChangedEventHandler m_SharedLibraryChangedDelegate;
        public int m_dwCookie;
        public void SharedLibraryLock(int TimeStamp)
        {
            if ((this.m_SharedLibraryLockDelegate != null))
            {
                this.m_SharedLibraryLockDelegate(TimeStamp);
            }
        }
        /// <summary>
        /// The two totals and two current values are forwarded in the same order, and nothing here
        /// checks a current value against its total.
        /// </summary>
        public void SharedLibraryChanged(int TotalLayer, int TotalStyle, int CurrentLayer, int CurrentStyle)
        {
            if ((this.m_SharedLibraryChangedDelegate != null))
            {
                this.m_SharedLibraryChangedDelegate(TotalLayer, TotalStyle, CurrentLayer, CurrentStyle);
            }
        }
        /// <summary>
        /// Only code in this assembly can construct it; both delegates start null and the cookie
        /// starts at 0.
        /// </summary>
        internal GDBSharedLibraryEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SharedLibraryLockDelegate = null;
            m_SharedLibraryChangedDelegate = null;
        }
    }
}
