// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Align = DevAge.Drawing.ContentAlignment;

namespace SourceGrid.Cells.Views
{
    /// <summary>How a cell looks: colours, font, alignment and wrapping of its text or image.
    /// Empty colours and a null font take the grid's.</summary>
    public class Cell
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Align TextAlignment { get; set; } = Align.MiddleLeft;
        public Align ImageAlignment { get; set; } = Align.MiddleLeft;
        public bool WordWrap { get; set; }

        internal void Paint(Graphics g, Rectangle rc, Cells.Cell cell, Grid grid, Color mark)
        {
            using (Brush b = new SolidBrush(BackColor.IsEmpty ? grid.BackColor : BackColor)) g.FillRectangle(b, rc);
            if (!mark.IsEmpty) using (Brush b = new SolidBrush(mark)) g.FillRectangle(b, rc);
            PaintContent(g, Rectangle.Inflate(rc, -2, -1), cell, grid);
            // Borders are fixed silver lines at the right and bottom here; SourceGrid's views take
            // their border from a Border property.
            g.DrawLine(Pens.Silver, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
            g.DrawLine(Pens.Silver, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
        }

        internal virtual void PaintContent(Graphics g, Rectangle rc, Cells.Cell cell, Grid grid)
        {
            System.Drawing.Image image = cell.Value as System.Drawing.Image;
            if (image != null) g.DrawImage(image, Place(image.Size, rc, ImageAlignment));
            else PaintText(g, rc, cell, grid);
        }

        internal void PaintText(Graphics g, Rectangle rc, Cells.Cell cell, Grid grid)
        {
            TextRenderer.DrawText(g, Convert.ToString(cell.Value), Font ?? grid.Font, rc,
                ForeColor.IsEmpty ? grid.ForeColor : ForeColor, Flags);
        }

        internal virtual int MeasureHeight(Cells.Cell cell, Grid grid, int width)
        {
            System.Drawing.Image image = cell.Value as System.Drawing.Image;
            if (image != null) return image.Height + 4;
            return TextRenderer.MeasureText(Convert.ToString(cell.Value), Font ?? grid.Font,
                new Size(Math.Max(1, width - 4), int.MaxValue), Flags).Height + 6;
        }

        TextFormatFlags Flags
        {
            get
            {
                TextFormatFlags f = TextFormatFlags.NoPrefix | (WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                // Only MiddleCenter centres text, and no alignment puts it at the right;
                // SourceGrid honours every ContentAlignment value. Place treats images and check
                // boxes the same way.
                if (TextAlignment == Align.MiddleCenter) f |= TextFormatFlags.HorizontalCenter;
                if (TextAlignment != Align.TopLeft) f |= TextFormatFlags.VerticalCenter;
                return f;
            }
        }

        internal static Rectangle Place(Size size, Rectangle rc, Align align)
        {
            int x = align == Align.MiddleCenter ? rc.X + (rc.Width - size.Width) / 2 : rc.X;
            int y = align == Align.TopLeft ? rc.Y + 1 : rc.Y + (rc.Height - size.Height) / 2;
            return new Rectangle(new Point(x, y), size);
        }
    }

    /// <summary>Draws a check box glyph, greyed while the cell's editor does not allow editing.</summary>
    public class CheckBox : Cell
    {
        internal override void PaintContent(Graphics g, Rectangle rc, Cells.Cell cell, Grid grid)
        {
            ButtonState state = true.Equals(cell.Value) ? ButtonState.Checked : ButtonState.Normal;
            if (cell.Editor == null || !cell.Editor.EnableEdit) state |= ButtonState.Inactive;
            ControlPaint.DrawCheckBox(g, Place(new Size(13, 13), rc, TextAlignment), state);
        }

        internal override int MeasureHeight(Cells.Cell cell, Grid grid, int width) { return 19; }
    }

    /// <summary>Draws a push button with the cell's text.</summary>
    public class Button : Cell
    {
        internal override void PaintContent(Graphics g, Rectangle rc, Cells.Cell cell, Grid grid)
        {
            ControlPaint.DrawButton(g, rc, ButtonState.Normal);
            PaintText(g, rc, cell, grid);
        }
    }

    /// <summary>Draws the cell's text with a drop-down arrow at the right.</summary>
    public class ComboBox : Cell
    {
        internal override void PaintContent(Graphics g, Rectangle rc, Cells.Cell cell, Grid grid)
        {
            int w = Math.Min(16, rc.Width);
            PaintText(g, new Rectangle(rc.X, rc.Y, rc.Width - w, rc.Height), cell, grid);
            int h = Math.Min(rc.Height, 18);
            ControlPaint.DrawComboButton(g, new Rectangle(rc.Right - w, rc.Y + (rc.Height - h) / 2, w, h), ButtonState.Normal);
        }
    }
}
