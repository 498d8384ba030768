/*
 * Turns incoming status text and window-change codes into .NET events: each public method passes
 * its argument to a private raiser, which invokes the event only when a handler is subscribed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace renvoBex
{
    [ComVisible(true)]
    public class MapInfoCallbackWrapper
    {
        private Form _frm = null;

        /// <summary>
        /// Delegates and raisers are hidden from COM, so COM callers see only the two public
        /// methods.
        /// </summary>
        [ComVisible(false)]
        public delegate void SetStatusTextEventHandler(string strStatus);
        [ComVisible(false)]
        public delegate void WindowContentsChangedEventHandler(uint code);

        public event SetStatusTextEventHandler SetStatusTextEvent;

        public event WindowContentsChangedEventHandler WindowContentsChangedEvent;

        public MapInfoCallbackWrapper(Form form)
        {
            // A null form is rejected before it is stored.
            if (form == null) throw new ArgumentNullException("Аргумент form не может быть null!");
            _frm = form;
        }

        [ComVisible(false)]
        private void OnSetStatusText(string str)
        {
            // With no subscribers the event is null, so the text is dropped.
            if (SetStatusTextEvent != null)
            {
                SetStatusTextEvent(str);
            }
        }

        [ComVisible(false)]
        private void OnWindowContentsChanged(uint code)
        {
            // Without handlers, the code is discarded.
            if (WindowContentsChangedEvent != null)
            {
                WindowContentsChangedEvent(code);
            }
        }
        /// <summary>
        /// Forwards status text unchanged to subscribers.
        /// </summary>
        public void SetStatusText(string strStatus)
        {
            OnSetStatusText(strStatus);
        }

        public void WindowContentsChanged(uint code)
        {
            OnWindowContentsChanged(code);
        }
    }
}
