// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
    /// <summary>A control with its own scroll bars over a content of a given size; the top
    /// fixedTop pixels (the fixed rows) do not scroll vertically.</summary>
    public class CustomScrollControl : UserControl
    {
        readonly HScrollBar hScroll = new HScrollBar { Visible = false, TabStop = false };
        Size content;
        int fixedTop;

        public CustomScrollControl()
        {
            VScrollBar = new VScrollBar { Visible = false, TabStop = false };
            VScrollBar.ValueChanged += delegate { Invalidate(); };
            hScroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(VScrollBar);
            Controls.Add(hScroll);
        }

        public VScrollBar VScrollBar { get; }

        internal int VOffset { get { return Offset(VScrollBar); } }
        internal int HOffset { get { return Offset(hScroll); } }
        internal int ViewHeight { get { return ClientSize.Height - fixedTop - (hScroll.Visible ? hScroll.Height : 0); } }

        static int Offset(ScrollBar bar)
        {
            return bar.Visible ? Math.Max(0, Math.Min(bar.Value, bar.Maximum - bar.LargeChange + 1)) : 0;
        }

        internal void SetContent(Size scrollSize, int fixedHeight)
        {
            content = scrollSize;
            fixedTop = fixedHeight;
            LayoutBars();
        }

        internal void ScrollTo(int top, int bottom)
        {
            if (!VScrollBar.Visible) return;
            int view = ViewHeight, value = VOffset;
            if (top < value) value = top;
            else if (bottom > value + view) value = bottom - view;
            VScrollBar.Value = Math.Max(0, Math.Min(value, VScrollBar.Maximum - VScrollBar.LargeChange + 1));
        }

        void LayoutBars()
        {
            Size client = ClientSize;
            int vw = VScrollBar.Width, hh = hScroll.Height;
            bool needV = content.Height > client.Height - fixedTop;
            bool needH = content.Width > client.Width - (needV ? vw : 0);
            if (needH && !needV) needV = content.Height > client.Height - fixedTop - hh;
            int viewW = client.Width - (needV ? vw : 0), viewH = client.Height - fixedTop - (needH ? hh : 0);
            SetBar(VScrollBar, needV, content.Height, viewH);
            SetBar(hScroll, needH, content.Width, viewW);
            VScrollBar.SetBounds(client.Width - vw, 0, vw, client.Height - (needH ? hh : 0));
            hScroll.SetBounds(0, client.Height - hh, viewW, hh);
            Invalidate();
        }

        static void SetBar(ScrollBar bar, bool need, int total, int view)
        {
            if (need)
            {
                bar.Minimum = 0;
                bar.Maximum = Math.Max(0, total - 1);
                bar.LargeChange = Math.Max(1, view);
                bar.SmallChange = 20;
                bar.Value = Math.Max(0, Math.Min(bar.Value, total - view));
            }
            else if (bar.Value != 0) bar.Value = 0;
            bar.Visible = need;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutBars();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (VScrollBar.Visible)
                VScrollBar.Value = Math.Max(0, Math.Min(VOffset - e.Delta / 120 * 3 * VScrollBar.SmallChange,
                    VScrollBar.Maximum - VScrollBar.LargeChange + 1));
        }
    }
}
