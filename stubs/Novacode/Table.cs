// Replacement for the Novacode DocX library, written from the project's calls, on DocumentFormat.OpenXml.
// Tables, rows and cells: widths and heights in pixels (96 per inch), merges, borders, cell margins.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace Novacode
{
    public class Table : InsertBeforeOrAfter
    {
        internal Table(DocX document, XElement xml) { Document = document; Xml = xml; }

        static XElement Cell(long width) => new XElement(X.W + "tc",
            new XElement(X.W + "tcPr", new XElement(X.W + "tcW", new XAttribute(X.W + "w", width), new XAttribute(X.W + "type", "dxa"))),
            new XElement(X.W + "p"));

        internal static XElement Make(int rowCount, int columnCount, long cellWidth)
        {
            XElement t = new XElement(X.W + "tbl",
                new XElement(X.W + "tblPr", new XElement(X.W + "tblW", new XAttribute(X.W + "w", 0), new XAttribute(X.W + "type", "auto"))),
                new XElement(X.W + "tblGrid"));
            for (int r = 0; r < rowCount; r++)
                t.Add(new XElement(X.W + "tr", Enumerable.Range(0, columnCount).Select(c => Cell(cellWidth))));
            Borders(t, TableDesign.TableGrid);
            return t;
        }

        XElement TblPr => X.Props(Xml, "tblPr");

        List<Row> rows;

        // Kept between calls while no row has been added after the last one known.
        public List<Row> Rows
        {
            get
            {
                XElement last = rows?.LastOrDefault()?.Xml;
                if (last == null || last.Parent != Xml || last.ElementsAfterSelf(X.W + "tr").Any())
                    rows = Xml.Elements(X.W + "tr").Select(r => new Row(Document, r)).ToList();
                return rows;
            }
        }

        public Alignment Alignment
        {
            set => X.Child(TblPr, "jc", X.TblPr).SetAttributeValue(X.W + "val", value == Alignment.both ? "left" : value.ToString());
        }

        // TableGrid draws single lines round and between all cells; TableNormal draws none.
        public TableDesign Design
        {
            // Only TableGrid draws borders; any other design clears them. DocX instead gives the
            // table the named style of the chosen design.
            set => Borders(Xml, value);
        }

        static void Borders(XElement tbl, TableDesign design)
        {
            XElement tblPr = X.Props(tbl, "tblPr");
            X.Remove(tblPr, "tblBorders");
            if (design == TableDesign.TableGrid)
                X.Child(tblPr, "tblBorders", X.TblPr).Add(X.Sides.Select(s => new XElement(X.W + s, X.Val("single"),
                    new XAttribute(X.W + "sz", 4), new XAttribute(X.W + "space", 0), new XAttribute(X.W + "color", "auto"))));
        }

        // ColumnWidth keeps the widths given to the cells; Window stretches the table over the page.
        public AutoFit AutoFit
        {
            set
            {
                XElement w = X.Child(TblPr, "tblW", X.TblPr);
                w.SetAttributeValue(X.W + "w", value == AutoFit.Window ? 5000 : 0);
                w.SetAttributeValue(X.W + "type", value == AutoFit.Window ? "pct" : "auto");
                if (value == AutoFit.ColumnWidth) X.Child(TblPr, "tblLayout", X.TblPr).SetAttributeValue(X.W + "type", "fixed");
                else X.Remove(TblPr, "tblLayout");
            }
        }

        // Joins the cells of one column from startRow to endRow into one.
        public void MergeCellsInColumn(int columnIndex, int startRow, int endRow)
        {
            List<Row> rows = Rows;
            for (int r = startRow; r <= endRow; r++)
            {
                XElement v = X.Child(X.Props(rows[r].Cells[columnIndex].Xml, "tcPr"), "vMerge", X.TcPr);
                v.SetAttributeValue(X.W + "val", r == startRow ? "restart" : null);
            }
        }

        // Adds an empty row at the end of the table with all its columns, shaped like the last row that has them all.
        public Row InsertRow()
        {
            XElement last = Xml.Elements(X.W + "tr").Last();
            int columns = Xml.Elements(X.W + "tr").Max(r => r.Elements(X.W + "tc").Count());
            XElement row = new XElement(Xml.Elements(X.W + "tr").Last(r => r.Elements(X.W + "tc").Count() == columns));
            foreach (XElement tc in row.Elements(X.W + "tc"))
            {
                tc.Elements().Where(e => e.Name != X.W + "tcPr").Remove();
                tc.Element(X.W + "tcPr")?.Element(X.W + "vMerge")?.Remove();
                tc.Add(new XElement(X.W + "p"));
            }
            last.AddAfterSelf(row);
            return new Row(Document, row);
        }

        // Adds an empty cell as wide as the last one at the end of every row.
        public void InsertColumn()
        {
            foreach (XElement tr in Xml.Elements(X.W + "tr"))
            {
                XElement lastCell = tr.Elements(X.W + "tc").Last();
                lastCell.AddAfterSelf(Cell((long)X.Num(lastCell.Element(X.W + "tcPr")?.Element(X.W + "tcW"), "w")));
            }
        }

        // Rebuilds the grid from the cells' widths, so that any program lays the columns out as given.
        internal static void FixGrid(XElement tbl)
        {
            List<List<XElement>> rows = tbl.Elements(X.W + "tr").Select(r => r.Elements(X.W + "tc").ToList()).ToList();
            Func<XElement, long> width = tc => (long)X.Num(tc.Element(X.W + "tcPr")?.Element(X.W + "tcW"), "w");
            List<long> edges = new List<long>();
            foreach (List<XElement> cells in rows)
            {
                long x = 0;
                foreach (XElement tc in cells) edges.Add(x += width(tc));
            }
            List<long> grid = new List<long> { 0 };
            foreach (long e in edges.Distinct().OrderBy(e => e))
                if (e - grid.Last() > 15) grid.Add(e);
            Func<long, int> at = x => grid.IndexOf(grid.OrderBy(g => Math.Abs(g - x)).First());
            foreach (List<XElement> cells in rows)
            {
                long x = 0;
                foreach (XElement tc in cells)
                {
                    int from = at(x), to = at(x += width(tc));
                    XElement tcPr = X.Props(tc, "tcPr");
                    if (to - from > 1) X.Child(tcPr, "gridSpan", X.TcPr).SetAttributeValue(X.W + "val", to - from);
                    else X.Remove(tcPr, "gridSpan");
                }
            }
            tbl.Element(X.W + "tblGrid")?.Remove();
            X.Props(tbl, "tblPr").AddAfterSelf(new XElement(X.W + "tblGrid",
                grid.Skip(1).Select((g, i) => new XElement(X.W + "gridCol", new XAttribute(X.W + "w", g - grid[i])))));
        }
    }

    public class Row
    {
        readonly DocX document;

        internal Row(DocX document, XElement xml) { this.document = document; Xml = xml; }

        internal readonly XElement Xml;

        XElement TrPr => X.Props(Xml, "trPr");

        public List<Cell> Cells => Xml.Elements(X.W + "tc").Select(c => new Cell(document, c)).ToList();

        // Least height of the row.
        public double Height
        {
            set
            {
                XElement h = X.Child(TrPr, "trHeight", X.TrPr);
                h.SetAttributeValue(X.W + "val", X.Twips(value));
                h.SetAttributeValue(X.W + "hRule", "atLeast");
            }
        }

        // The row repeats at the top of every page the table runs over.
        public bool TableHeader
        {
            set { if (value) X.Child(TrPr, "tblHeader", X.TrPr); else X.Remove(TrPr, "tblHeader"); }
        }

        public bool BreakAcrossPages
        {
            set { if (value) X.Remove(TrPr, "cantSplit"); else X.Child(TrPr, "cantSplit", X.TrPr); }
        }

        // Joins cells startIndex to endIndex into the first of them; the text of the others is dropped.
        public void MergeCellsEmpty(int startIndex, int endIndex)
        {
            List<XElement> cells = Xml.Elements(X.W + "tc").ToList();
            XElement first = cells[startIndex];
            long width = 0;
            for (int i = startIndex; i <= endIndex; i++)
            {
                width += (long)X.Num(cells[i].Element(X.W + "tcPr")?.Element(X.W + "tcW"), "w");
                if (i > startIndex) cells[i].Remove();
            }
            new Cell(document, first).Width = X.Px(width);
        }
    }

    public class Cell : Container
    {
        internal Cell(DocX document, XElement xml) { Document = document; Xml = xml; }

        XElement TcPr => X.Props(Xml, "tcPr");

        public double Width
        {
            set
            {
                XElement w = X.Child(TcPr, "tcW", X.TcPr);
                w.SetAttributeValue(X.W + "w", X.Twips(value));
                w.SetAttributeValue(X.W + "type", "dxa");
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            set => X.Child(TcPr, "vAlign", X.TcPr).SetAttributeValue(X.W + "val", value.ToString().ToLowerInvariant());
        }

        public void SetBorder(TableCellBorderType borderType, Border border)
        {
            XElement side = X.Child(X.Child(TcPr, "tcBorders", X.TcPr), borderType.ToString().ToLowerInvariant(), X.Sides);
            side.SetAttributeValue(X.W + "val", border.Tcbs.ToString().Substring("Tcbs_".Length));
            side.SetAttributeValue(X.W + "sz", border.Size == BorderSize.one ? 4 : 2);
            side.SetAttributeValue(X.W + "space", border.Space);
            side.SetAttributeValue(X.W + "color", X.Hex(border.Color));
        }

        // Inner margins of the cell, in pixels.
        void Margin(string side, double px)
        {
            XElement m = X.Child(X.Child(TcPr, "tcMar", X.TcPr), side, X.Sides);
            m.SetAttributeValue(X.W + "w", X.Twips(px));
            m.SetAttributeValue(X.W + "type", "dxa");
        }

        public double MarginTop { set => Margin("top", value); }
        public double MarginBottom { set => Margin("bottom", value); }
        public double MarginLeft { set => Margin("left", value); }
        public double MarginRight { set => Margin("right", value); }
    }

    public class Border
    {
        public Border(BorderStyle tcbs, BorderSize size, int space, Color color)
        {
            Tcbs = tcbs;
            Size = size;
            Space = space;
            Color = color;
        }

        internal BorderStyle Tcbs;
        internal BorderSize Size;
        internal int Space;
        internal Color Color;
    }
}
