/*
 * Passes theme browser notifications from the GDBThemeBrowserEvents interface to three public
 * delegate fields. Each callback invokes its delegate with the same arguments, and only when the
 * field is non-null, so unassigned events are silently dropped. An exception thrown by a delegate
 * propagates back to whoever raised the notification.
 */
using System;
using System.Runtime.InteropServices;
namespace GDBEngineLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    public sealed class GDBThemeBrowserEvents_SinkHelper : GDBEngineLib.GDBThemeBrowserEvents
    {
        public GDBThemeBrowserEvents_GDBChangedEventHandler m_GDBChangedDelegate;
        public GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler m_ThemeBrowserChangedDelegate;
        public GDBThemeBrowserEvents_NewThemeBrowserEventHandler m_NewThemeBrowserDelegate;
        public int m_dwCookie;
        /// <summary>
        /// All eight counts and positions pass straight through in declaration order. Because every
        /// one is an int, reordering arguments here would still compile but would mislabel the
        /// values for subscribers.
        /// </summary>
        public void GDBChanged(int TotalVectors, int TotalRegions, int TotalSubregions, int TotalWorks, int TotalLayers, int CurrentRegion, int CurrentWork, int CurrentLayer)
        {
            if ((this.m_GDBChangedDelegate != null))
            {
                this.m_GDBChangedDelegate(TotalVectors, TotalRegions, TotalSubregions, TotalWorks, TotalLayers, CurrentRegion, CurrentWork, CurrentLayer);
            }
        }
        public void ThemeBrowserChanged(int TotalThemes, int CurrentTheme, int TotalAttributesInTheme, int CurrentAttributeInTheme)
        {
            if ((this.m_ThemeBrowserChangedDelegate != null))
            {
                this.m_ThemeBrowserChangedDelegate(TotalThemes, CurrentTheme, TotalAttributesInTheme, CurrentAttributeInTheme);
            }
        }
        /// <summary>
        /// The parameter shares the method's name, so inside this body NewThemeBrowser refers to
        /// the passed object.
        /// </summary>
        public void NewThemeBrowser(GDBEngineLib.GDBThemeBrowser NewThemeBrowser)
        {
            if ((this.m_NewThemeBrowserDelegate != null))
            {
                this.m_NewThemeBrowserDelegate(NewThemeBrowser);
            }
        }
        /// <summary>
        /// Only code in this assembly can construct it; the cookie starts at 0 and all three
        /// delegates start null.
        /// </summary>
        internal GDBThemeBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_GDBChangedDelegate = null;
            m_ThemeBrowserChangedDelegate = null;
            m_NewThemeBrowserDelegate = null;
        }
    }
}
