/*
 * Receives engine notifications through the GDBEngineEvents interface and passes each one to a
 * matching public delegate field. Each of the six callbacks checks only its own field. When that
 * field is null, the notification is dropped without error, so a subscriber assigns only the
 * fields it needs. The delegate runs synchronously with the same arguments, so any exception it
 * throws reaches the caller of the interface method.
 */
using System;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and the FHidden
    /// flag hides the class from type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public sealed class GDBEngineEvents_SinkHelper : GDBEngineLib.GDBEngineEvents
    {
        public GDBEngineEvents_GDBErrorEventHandler m_GDBErrorDelegate;
        public GDBEngineEvents_ClosingGDBEventHandler m_ClosingGDBDelegate;
        public GDBEngineEvents_ClosedGDBEventHandler m_ClosedGDBDelegate;
        public GDBEngineEvents_ClosingSharedLibraryEventHandler m_ClosingSharedLibraryDelegate;
        public GDBEngineEvents_ClosedSharedLibraryEventHandler m_ClosedSharedLibraryDelegate;
        public GDBEngineEvents_OpeningExternalDatabaseEventHandler m_OpeningExternalDatabaseDelegate;
        /// <summary>
        /// Set to 0 in the constructor; nothing in this class reads or changes it afterward.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The three integers pass through unchanged; this class gives them no meaning or range.
        /// </summary>
        public void GDBError(int ErrorMask, int ErrorCode, int Value)
        {
            if ((this.m_GDBErrorDelegate != null))
            {
                this.m_GDBErrorDelegate(ErrorMask, ErrorCode, Value);
            }
        }
        public void ClosingGDB(GDBEngineLib.GDBGeoDatabase Object)
        {
            if ((this.m_ClosingGDBDelegate != null))
            {
                this.m_ClosingGDBDelegate(Object);
            }
        }
        public void ClosedGDB(GDBEngineLib.GDBGeoDatabase Object)
        {
            if ((this.m_ClosedGDBDelegate != null))
            {
                this.m_ClosedGDBDelegate(Object);
            }
        }
        public void ClosingSharedLibrary()
        {
            if ((this.m_ClosingSharedLibraryDelegate != null))
            {
                this.m_ClosingSharedLibraryDelegate();
            }
        }
        public void ClosedSharedLibrary()
        {
            if ((this.m_ClosedSharedLibraryDelegate != null))
            {
                this.m_ClosedSharedLibraryDelegate();
            }
        }
        public void OpeningExternalDatabase(GDBEngineLib.GDBExternalDatabase Object)
        {
            if ((this.m_OpeningExternalDatabaseDelegate != null))
            {
                this.m_OpeningExternalDatabaseDelegate(Object);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create the helper; every delegate starts
        /// null, so each callback does nothing until its field is assigned.
        /// </summary>
        internal GDBEngineEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_GDBErrorDelegate = null;
            m_ClosingGDBDelegate = null;
            m_ClosedGDBDelegate = null;
            m_ClosingSharedLibraryDelegate = null;
            m_ClosedSharedLibraryDelegate = null;
            m_OpeningExternalDatabaseDelegate = null;
        }
    }
}
