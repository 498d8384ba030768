/*
 * Bridges MapInfo callbacks into .NET events: MapInfo calls the public SetStatusText and
 * WindowContentsChanged methods, which forward to private raisers that invoke each event only when
 * a handler is attached. The delegates are hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using kiCommonType;

namespace garveRo
{
    [ComVisible(true)]
    public class MapInfoCallbackWrapper
    {
        Form _frm;

        [ComVisible(false)]
        public delegate void SetStatusTextEventHandler(string strStatus);
        public event SetStatusTextEventHandler SetStatusTextEvent;

        [ComVisible(false)]
        public delegate void WindowContentsChangedEventHandler(uint code);
        public event WindowContentsChangedEventHandler WindowContentsChangedEvent;

        public MapInfoCallbackWrapper(Form form)
        {
            // A null form is rejected at construction time.
            if (form == null) throw new ArgumentNullException("Аргумент form не может быть null!");
            _frm = form;
        }
        [ComVisible(false)]
        void OnSetStatusText(string str)
        {
            if (SetStatusTextEvent != null)
            {
                SetStatusTextEvent(str);
            }
        }
        [ComVisible(false)]
        void OnWindowContentsChanged(uint code)
        {
            if (WindowContentsChangedEvent != null)
            {
                WindowContentsChangedEvent(code);
            }
        }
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
