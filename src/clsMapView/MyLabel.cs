/*
 * A draggable text label attached to a plan point. It is drawn at an offset from the point,
 * optionally with a leader line to it, and is rotated but kept upright. The host forwards mouse
 * events to it: MouseDown records where the drag starts, MouseMove shifts the offset by the
 * cursor's screen movement and redraws the panel, and MouseUp ends the drag. A left double-click
 * edits the text in a modal dialog.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace clsMapView
{
    /// <summary>
    /// Подпись точки: смещение lX, lY в пикселях от точки, поворот angle в градусах (для линии -
    /// угол линии).
    /// </summary>
    public class MyLabel
    {
        /// <summary>
        /// Supplies the anchor coordinates for all drawing; the offsets lX and lY are added to it.
        /// </summary>
        private grPoint _parent;
        public string Text;
        public Color TextColor;
        public int lX;
        public int lY;
        public float angle;
        public bool Pointer;            // выноска от точки к подписи

        private bool _prMove;
        /// <summary>
        /// Screen cursor position and label offset captured at MouseDown; the drag measures from
        /// them.
        /// </summary>
        private int _posX, _posY, _startX, _startY;

        public MyLabel(Color color, string text, grPoint parent, int dx, int dy)
        {
            _parent = parent;
            Text = text;
            TextColor = color;
            // int.MinValue stands for "no offset" and becomes 0.
            lX = dx == int.MinValue ? 0 : dx;
            lY = dy == int.MinValue ? 0 : dy;
        }

        public void DrawPoint(Graphics g, bool vlab, bool smoot)
        {
            if (!vlab) return;
            // With a zero offset the label sits on the point, so no leader is drawn.
            if (Pointer && (lX != 0 || lY != 0))
                using (Pen pen = new Pen(TextColor)) g.DrawLine(pen, (float)_parent.X, (float)_parent.Y, (float)_parent.X + lX, (float)_parent.Y + lY);
            DrawText(g, Text, 8, false);
        }

        /// <summary>
        /// Текст по центру над точкой (down - под ней), повернутый на angle, но не вверх ногами.
        /// </summary>
        public void DrawText(Graphics g, string text, float height, bool down)
        {
            if (string.IsNullOrEmpty(text) || height <= 0) return;
            float a = angle;
            // Turning by 180 and flipping down keeps the text readable on the same side of the
            // line. Example: an angle of 120 is drawn at 300, below the turned baseline, which is
            // where "above" lay at 120.
            if (a > 90 || a < -90) { a += 180; down = !down; }
            using (Font font = new Font("Arial", height, FontStyle.Regular, GraphicsUnit.Point, 204))
            using (Brush brush = new SolidBrush(TextColor))
            {
                SizeF size = g.MeasureString(text, font);
                GraphicsState state = g.Save();
                // Translating before rotating makes the text turn about the label's anchor rather
                // than the drawing origin.
                g.TranslateTransform((float)_parent.X + lX, (float)_parent.Y + lY);
                g.RotateTransform(a);
                // The text is centred horizontally and kept 2 pixels clear of the anchor, above or
                // below it.
                g.DrawString(text, font, brush, -size.Width / 2, down ? 2 : -size.Height - 2);
                g.Restore(state);
            }
        }

        public void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            _prMove = true;
            // Cursor.Position is in screen coordinates, so the drag does not depend on which
            // control receives the events.
            _posX = Cursor.Position.X;
            _posY = Cursor.Position.Y;
            _startX = lX;
            _startY = lY;
        }

        public void MouseMove(object sender, MouseEventArgs e, PictureBox panel)
        {
            if (e.Button != MouseButtons.Left || !_prMove) return;
            // Example: start lX 10, pressed at screen x 500, cursor now at 530, so lX becomes 40.
            lX = _startX + (Cursor.Position.X - _posX);
            lY = _startY + (Cursor.Position.Y - _posY);
            panel.Invalidate();
        }

        public void MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) _prMove = false;
        }

        // правка текста подписи
        public void DoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            using (alvaVel.frmEditText frm = new alvaVel.frmEditText())
            {
                frm.Text = "Подпись";
                frm.ucTextValue = Text;
                // The text changes only when the dialog returns OK; the using block disposes the
                // form either way.
                if (frm.ShowDialog() == DialogResult.OK) Text = frm.ucTextValue;
            }
        }
    }
}
