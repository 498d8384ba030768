using System.ComponentModel;
using System.Windows.Forms;

namespace alvaVel
{
    /// <summary>
    /// The field hint of ucText: as on Windows, a hint for a control that stands on no form yet
    /// shows nothing (Mono's ToolTip.Show throws there, e.g. while a page sets values in its constructor).
    /// </summary>
    internal class ucToolTip : ToolTip
    {
        public ucToolTip(IContainer container) : base(container) { }

        public new void Show(string text, IWin32Window window, int duration)
        {
            Control c = window as Control;
            if (c != null && c.FindForm() == null) return;
            base.Show(text, window, duration);
        }
    }
}
