// Plain stand-in for Microsoft Excel: a sheet keeps its cells, their formats, column widths and merges.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    internal class CellData
    {
        public object Value;
        public bool Bold;
        public bool Border;
        public bool Text;
        public bool Wrap;
        public XlHAlign Align = XlHAlign.xlHAlignGeneral;
        public int Fill = -1;
    }

    public class Worksheet
    {
        public string Name { get; set; }
        internal readonly SortedDictionary<long, CellData> Data = new SortedDictionary<long, CellData>();
        internal readonly SortedDictionary<int, double> Widths = new SortedDictionary<int, double>();
        internal readonly List<int[]> Merges = new List<int[]>();

        internal Worksheet(string name)
        {
            Name = name;
            Range = new RangeIndexer(this);
            Cells = new CellIndexer(this);
        }

        /// <summary>Range["A1:B2", Missing] or Range["A1", Missing]</summary>
        public RangeIndexer Range { get; }
        /// <summary>Cells[row, column]</summary>
        public CellIndexer Cells { get; }

        internal static long Key(int row, int col) { return ((long)row << 16) | (uint)col; }

        internal CellData Cell(int row, int col, bool create)
        {
            CellData c;
            if (!Data.TryGetValue(Key(row, col), out c) && create)
                Data[Key(row, col)] = c = new CellData();
            return c;
        }
    }

    public class RangeIndexer
    {
        readonly Worksheet ws;
        internal RangeIndexer(Worksheet ws) { this.ws = ws; }

        public Range this[object cell1, object cell2]
        {
            get
            {
                // cell2 is ignored, and only an "A1:B2" string in cell1 sets a second corner.
                // Excel takes cell2 as the opposite corner.
                string[] p = Convert.ToString(cell1).Split(':');
                int r1, c1, r2, c2;
                Range.Parse(p[0], out r1, out c1);
                if (p.Length > 1) Range.Parse(p[1], out r2, out c2); else { r2 = r1; c2 = c1; }
                return new Range(ws, r1, c1, r2, c2);
            }
        }
    }

    public class CellIndexer
    {
        readonly Worksheet ws;
        internal CellIndexer(Worksheet ws) { this.ws = ws; }

        public Range this[object row, object column]
        {
            get
            {
                int r = Convert.ToInt32(row), c = Convert.ToInt32(column);
                return new Range(ws, r, c, r, c);
            }
        }
    }

    public class Range
    {
        readonly Worksheet ws;
        readonly int r1, c1, r2, c2;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2)
        {
            this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
            Borders = new Borders(this);
            Font = new Font(this);
        }

        internal static void Parse(string a1, out int row, out int col)
        {
            col = 0; int i = 0;
            a1 = a1.Trim().ToUpperInvariant();
            while (i < a1.Length && char.IsLetter(a1[i])) col = col * 26 + (a1[i++] - 'A' + 1);
            row = int.Parse(a1.Substring(i));
        }

        internal void Each(Action<CellData> set)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    set(ws.Cell(r, c, true));
        }

        public object Value2
        {
            // For a multi-cell range this returns only the top-left cell's value, whereas Excel
            // returns an array.
            get { CellData d = ws.Cell(r1, c1, false); return d == null ? null : d.Value; }
            set { Each(d => d.Value = value); }
        }

        public object Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        /// <summary>"@" keeps the cells as text</summary>
        public object NumberFormat
        {
            get { CellData d = ws.Cell(r1, c1, false); return d != null && d.Text ? "@" : "General"; }
            // Any format other than "@" is dropped, so a date or number format reads back as
            // General. Excel keeps the string it was given.
            set { bool t = Convert.ToString(value) == "@"; Each(d => d.Text = t); }
        }

        public object ColumnWidth
        {
            get { double w; return ws.Widths.TryGetValue(c1, out w) ? w : 8.43; }
            set { for (int c = c1; c <= c2; c++) ws.Widths[c] = Convert.ToDouble(value); }
        }

        public object HorizontalAlignment
        {
            get { CellData d = ws.Cell(r1, c1, false); return d == null ? XlHAlign.xlHAlignGeneral : d.Align; }
            set { XlHAlign a = (XlHAlign)Convert.ToInt32(value); Each(d => d.Align = a); }
        }

        public object WrapText
        {
            get { CellData d = ws.Cell(r1, c1, false); return d != null && d.Wrap; }
            set { bool w = Convert.ToBoolean(value); Each(d => d.Wrap = w); }
        }

        public Borders Borders { get; }
        public Font Font { get; }
        public Interior Interior { get { return new Interior(this); } }

        public object Merge(object Across)
        {
            // Across is ignored, and a single-cell range is not recorded.
            if (r1 != r2 || c1 != c2) ws.Merges.Add(new int[] { r1, c1, r2, c2 });
            return null;
        }
    }

    public class Borders
    {
        readonly Range range;
        internal Borders(Range range) { this.range = range; }

        public object LineStyle
        {
            set { bool on = Convert.ToInt32(value) != (int)XlLineStyle.xlLineStyleNone; range.Each(d => d.Border = on); }
            get { return XlLineStyle.xlContinuous; }
        }
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }

        public object Bold
        {
            set { bool b = Convert.ToBoolean(value); range.Each(d => d.Bold = b); }
            // Bold always reads false here, whatever was set.
            get { return false; }
        }
    }

    /// <summary>Заливка; Color - цвет OLE (0xBBGGRR), как в Excel</summary>
    public class Interior
    {
        readonly Range range;
        internal Interior(Range range) { this.range = range; }

        public object Color
        {
            set { int c = Convert.ToInt32(value); range.Each(d => d.Fill = c); }
            // Color always reads 0xFFFFFF here, whatever was set.
            get { return 0xFFFFFF; }
        }
    }
}
