/*
 * Builds rows of a bordered Word table through the Novacode DocX library, and resolves display
 * numbers for geometry points. The InsertRow variants append a row at the end of the table and set
 * its cell widths. The Add methods advance the caller's row counter by one, call InsertRow, then
 * merge cells and write text into the new row. AddDocumentSection and AddActSection instead fill a
 * row that already exists at a given index. Every text cell gets Times New Roman at size 10,
 * single-line black borders and vertical centring. The GetNumSIsx methods map a point Id to a
 * linked item in the mpfile field and return one of its number strings, or the given default.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DocX = Novacode.DocX;
using BorderStyle = Novacode.BorderStyle;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using Settings = System.Configuration.ConfigurationSettings;
using Novacode;
using kiCommonType;
using aldeLia;


namespace norviVo
{
    public partial class PrintObjKPT8
    {



        /// <summary>
        /// Appends a row split into three text cells: v1 in cell 0, v2 across positions 1–5 and v3
        /// across 6–8. curLine must hold the index of the table's current last row, because
        /// InsertRow appends at the end and the raised counter then addresses the new row. For
        /// example, with rows 0–3 present and curLine 3, the counter becomes 4 and Rows[4] is the
        /// new row. The counter is passed by ref, so the caller sees the advance.
        /// </summary>
        public void Add3(Table t1, ref Int32 curLine, string v1, string v2, string v3, Alignment align)
        {
            curLine++;
            InsertRow(t1);
            // Handling 6–8 before merging 1–5 means Cells[6] is reached before any merge to its
            // left has run, so the index still refers to the seventh column.
            t1.Rows[curLine].MergeCellsEmpty(6, 8);
            // Only v3 passes through PB; v1 and v2 are appended as given. The chained Alignment
            // assignment sets the paragraph's alignment, so align applies to each of the three
            // cells.
            t1.Rows[curLine].Cells[6].Paragraphs.First().Append(PB(v3)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            // Each of the three cells gets all four edges as single, size-one black lines.
            t1.Rows[curLine].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Vertical centring places v3 midway in its cell when another cell in the row is
            // taller.
            t1.Rows[curLine].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // Once positions 1–5 are merged, the merged block is addressed as Cells[1] and
            // receives v2.
            t1.Rows[curLine].MergeCellsEmpty(1, 5);
            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(v2).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Cell 0 is not merged and is written last, with the same font, alignment and borders
            // as the other two cells.
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(v1).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        }



        /// <summary>
        /// Appends a row whose positions 0–8 are merged into one cell holding v1, giving a
        /// full-width line across the nine cells that InsertRow sizes. curLine follows the same
        /// rule as in Add3: it must name the last row before the call.
        /// </summary>
        public void Add1(Table t1, ref Int32 curLine, string v1, Alignment align)
        {

            curLine++;
            InsertRow(t1);
            t1.Rows[curLine].MergeCellsEmpty(0, 8);
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(v1).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        }

        /// <summary>
        /// Like Add1, but merges positions 0–10 into a single cell, so the table needs at least
        /// eleven columns for this merge range.
        /// </summary>
        public void Add2(Table t1, ref Int32 curLine, string v1, Alignment align)
        {

            curLine++;
            InsertRow(t1);
            t1.Rows[curLine].MergeCellsEmpty(0, 10);
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(v1).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        }




        /// <summary>
        /// Two-part overload. v1 and v2 both pass through PB and are appended to the same first
        /// paragraph of the merged cell, so they run on in one line, with only the v2 run
        /// underlined.
        /// </summary>
        public void Add1(Table t1, ref Int32 curLine, string v1, String v2, Alignment align)
        {
            curLine++;
            InsertRow(t1);
            t1.Rows[curLine].MergeCellsEmpty(0, 8);
            // align is set once through the v1 chain. Because it is a paragraph property, it also
            // covers the v2 text appended after it.
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(PB(v1)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(PB(v2)).Font(new FontFamily("Times New Roman")).FontSize(10.0).UnderlineStyle(UnderlineStyle.singleLine);
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        }

        /// <summary>
        /// Same two-run layout as the Add1 overload, but merged across positions 0–10.
        /// </summary>
        public void Add2(Table t1, ref Int32 curLine, string v1, String v2, Alignment align)
        {
            curLine++;
            InsertRow(t1);
            t1.Rows[curLine].MergeCellsEmpty(0, 10);
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(PB(v1)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = align;
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(PB(v2)).Font(new FontFamily("Times New Roman")).FontSize(10.0).UnderlineStyle(UnderlineStyle.singleLine);
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        }

        /// <summary>
        /// Fills an existing row at index, without inserting a row or touching any counter. The
        /// three merges run right to left (6–7, then 4–5, then 1–2), so each start index still
        /// names its original column when its merge runs. A nine-cell row such as InsertRow builds
        /// ends with 9 − 3 = 6 cells, which is why text1 to text6 go to Cells[0] through Cells[5].
        /// </summary>
        public void AddDocumentSection(Table t1, int index, string text1, string text2, string text3, string text4, string text5, string text6, Alignment alignment)
        {
            t1.Rows[index].MergeCellsEmpty(6, 7);
            t1.Rows[index].MergeCellsEmpty(4, 5);
            t1.Rows[index].MergeCellsEmpty(1, 2);

            // Cell 0 is always centred; the alignment argument applies only to text2 to text6.
            t1.Rows[index].Cells[0].Paragraphs.First().Append(text1).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
            // Only the left, right and top edges are set in this method; the bottom edge of each
            // cell is left as it was.
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[1].Paragraphs.First().Append(text2).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(text3).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[3].Paragraphs.First().Append(text4).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[4].Paragraphs.First().Append(text5).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(text6).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = VerticalAlignment.Center;
        }



        /// <summary>
        /// Appends a row and sets widths on nine cells, so the new row must have at least nine
        /// cells or the indexing throws. Each of the four InsertRow variants gives a total of about
        /// 680.31 in the same width units. Here that is 37.80 + 56.69 + 4 × 75.59 + 3 × 94.49 ≈
        /// 680.31, so rows of different layouts in one table span the same overall width.
        /// </summary>
        public void InsertRow0(Table t1)
        {

                          
            var newRow = t1.InsertRow();
            newRow.Cells[0].Width = 37.7952766418457;
            newRow.Cells[1].Width = 56.69291687011719;
            newRow.Cells[2].Width = 75.5905532836914;
            newRow.Cells[3].Width = 75.5905532836914;
            newRow.Cells[4].Width = 75.5905532836914;
            newRow.Cells[5].Width = 75.5905532836914;
            newRow.Cells[6].Width = 94.48818969726562;
            newRow.Cells[7].Width = 94.48818969726562;
            newRow.Cells[8].Width = 94.48818969726562;
        }

       
     

        

        /// <summary>
        /// Same nine-cell shape as InsertRow0, except that the second width is 37.80 instead of
        /// 56.69 and the last is 113.39 instead of 94.49. The total is 2 × 37.80 + 4 × 75.59 + 2 ×
        /// 94.49 + 113.39 ≈ 680.31. This is the row every Add method creates.
        /// </summary>
        public void InsertRow(Table t1)
        {
            // DocX's parameterless InsertRow appends the row at the end of the table, which is why
            // the Add methods address it through a counter that tracks the last row index.
            var newRow = t1.InsertRow();
            newRow.Cells[0].Width = 37.7952766418457;
            newRow.Cells[1].Width = 37.7952766418457;
            newRow.Cells[2].Width = 75.5905532836914;
            newRow.Cells[3].Width = 75.5905532836914;
            newRow.Cells[4].Width = 75.5905532836914;
            newRow.Cells[5].Width = 75.5905532836914;
            newRow.Cells[6].Width = 94.48818969726562;
            newRow.Cells[7].Width = 94.48818969726562;
            newRow.Cells[8].Width = 113.38583374023438;
        }

        /// <summary>
        /// Resolves a point's display number through a two-step lookup, returning pNum when nothing
        /// matches. First it finds the item in _pPoint whose Id equals PointId and takes its
        /// pntUtPointId. Then the mpfile item whose Id equals that value supplies pntNumView.
        /// Example: PointId 5 → item 5 has pntUtPointId 12 → mpfile item 12 has pntNumView "7" →
        /// returns "7".
        /// </summary>
        public string GetNumSIsx(string pNum, geomPointItem[] _pPoint, long PointId, long FileId)
        {

            // The value stays −1 if no item in _pPoint has Id PointId. The second scan then
            // matches only an mpfile item whose Id is −1; otherwise pNum is returned.
            long sUtPointId = -1;
            // The loop has no break, so with duplicate Ids the last match wins. A null array
            // throws on enumeration.
            foreach (geomPointItem _p in _pPoint)
            {
                if (_p.Id == PointId) sUtPointId = _p.pntUtPointId;
            }

            geomPointItem[] xx = this.mpfile;
            string z = pNum;
            // The same last-match-wins rule applies over the mpfile field. Because z starts as
            // pNum, a missing link leaves the caller's number unchanged.
            foreach (geomPointItem _p in xx)
            {
                if (_p.Id == sUtPointId) z = _p.pntNumView;
            }

            return z;
        }


        /// <summary>
        /// Same two-step lookup as GetNumSIsx, but the result is pntNumViewKKR_ZU of the linked
        /// mpfile item, or pNum when either step finds no match.
        /// </summary>
        public string GetNumSIsxZU(string pNum, geomPointItem[] _pPoint, long PointId, long FileId)
        {

            long sUtPointId = -1;
            foreach (geomPointItem _p in _pPoint)
            {
                if (_p.Id == PointId) sUtPointId = _p.pntUtPointId;
            }

            geomPointItem[] xx = this.mpfile;
            string z = pNum;
            foreach (geomPointItem _p in xx)
            {
                if (_p.Id == sUtPointId) z = _p.pntNumViewKKR_ZU;
            }

            return z;
        }

        /// <summary>
        /// Same lookup again, returning pntNumViewKKR_OKS of the linked mpfile item, or pNum when
        /// either step finds no match.
        /// </summary>
        public string GetNumSIsxOKS(string pNum, geomPointItem[] _pPoint, long PointId, long FileId)
        {

            long sUtPointId = -1;
            foreach (geomPointItem _p in _pPoint)
            {
                if (_p.Id == PointId) sUtPointId = _p.pntUtPointId;
            }

            geomPointItem[] xx = this.mpfile;
            string z = pNum;
            foreach (geomPointItem _p in xx)
            {
                if (_p.Id == sUtPointId) z = _p.pntNumViewKKR_OKS;
            }

            return z;
        }

        /// <summary>
        /// Eleven-cell row whose positions 0–10 match the range Add2 merges. The widths total 37.80
        /// + 18.90 + 5 × 75.59 + 2 × 28.35 + 2 × 94.49 ≈ 680.31, the same overall width as the
        /// nine-cell rows; the table must have at least eleven columns.
        /// </summary>
        public void InsertRow2(Table t1)
        {
            var newRow = t1.InsertRow();
            newRow.Cells[0].Width = 37.7952766418457;
            newRow.Cells[1].Width = 18.89763832092285;
            newRow.Cells[2].Width = 75.5905532836914;
            newRow.Cells[3].Width = 75.5905532836914;
            newRow.Cells[4].Width = 28.346458435058594;
            newRow.Cells[5].Width = 75.5905532836914;
            newRow.Cells[6].Width = 75.5905532836914;
            newRow.Cells[7].Width = 28.346458435058594;
            newRow.Cells[8].Width = 94.48818969726562;
            newRow.Cells[9].Width = 94.48818969726562;
            newRow.Cells[10].Width = 75.5905532836914;
        }

        /// <summary>
        /// Six-cell row whose widths grow from 43.46 on the left to 173.86 on the right, summing to
        /// about 680.31. AddActSection writes exactly six cells, Cells[0] to Cells[5], which
        /// matches this shape.
        /// </summary>
        public void InsertRow6(Table t1)
        {


            var newRow = t1.InsertRow();
            newRow.Cells[0].Width = 43.464569091796875;
            newRow.Cells[1].Width = 88.81889343261719;
            newRow.Cells[2].Width = 92.59842681884766;
            newRow.Cells[3].Width = 130.39370727539062;
            newRow.Cells[4].Width = 151.1811065673828;
            newRow.Cells[5].Width = 173.8582763671875;
        }


        /// <summary>
        /// Writes six texts into cells 0–5 of an existing row at index, with no merging and no new
        /// row, so the row needs at least six cells. As in AddDocumentSection, cell 0 is always
        /// centred, alignment applies to the other five cells, and only left, right and top borders
        /// are drawn.
        /// </summary>
        public void AddActSection(Table t1, int index, string text1, string text2, string text3, string text4, string text5, string text6, Alignment alignment)
        {
            t1.Rows[index].Cells[0].Paragraphs.First().Append(text1).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[1].Paragraphs.First().Append(text2).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(text3).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[3].Paragraphs.First().Append(text4).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[4].Paragraphs.First().Append(text5).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(text6).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = alignment;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = VerticalAlignment.Center;

        }





    }
}
