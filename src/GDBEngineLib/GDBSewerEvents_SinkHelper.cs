/*
 * Passes sewing notifications from the GDBSewerEvents interface to three public delegate fields:
 * one for the start, one for each text message and one for the end. A callback whose field is null
 * is ignored.
 */
using System;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public sealed class GDBSewerEvents_SinkHelper : GDBEngineLib.GDBSewerEvents
    {
        public GDBSewerEvents_SewStartEventHandler m_SewStartDelegate;
        public GDBSewerEvents_SewMessageEventHandler m_SewMessageDelegate;
        public GDBSewerEvents_SewEndEventHandler m_SewEndDelegate;
        public int m_dwCookie;
        public void SewStart()
        {
            if ((this.m_SewStartDelegate != null))
            {
                this.m_SewStartDelegate();
            }
        }
        public void SewMessage(string bstrMessage)
        {
            if ((this.m_SewMessageDelegate != null))
            {
                // The message is forwarded as received without any check, so a null or empty
                // string reaches the delegate unchanged.
                this.m_SewMessageDelegate(bstrMessage);
            }
        }
        public void SewEnd()
        {
            if ((this.m_SewEndDelegate != null))
            {
                this.m_SewEndDelegate();
            }
        }
        /// <summary>
        /// The cookie starts at 0 and all three delegates start null until code in this assembly
        /// assigns them.
        /// </summary>
        internal GDBSewerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SewStartDelegate = null;
            m_SewMessageDelegate = null;
            m_SewEndDelegate = null;
        }
    }
}
