/*
 * Builds one bordered five-column table in a Novacode DocX document from the first element of
 * aNewZuData.lstZU: a merged title, the coordinate system, the boundary points, the points of each
 * part, and the boundary stretches along natural or man-made features. It first counts rows so the
 * table can be created at its final size. It then fills the table from the top with one running
 * row index, so the counting and the filling must agree row for row. Data values pass through PB,
 * except the KN values used in captions. Rows marked "$" become merged subheadings, and a "$" on a
 * row printed as an ordinary row is blanked in the caller's own lists.
 */
using System;
using System.Linq;


using System.Data.SqlClient;
using System.Drawing;

using System.Windows.Forms;

using System.Data.OleDb;

using kiCommonType;
using alvaVel;
using garveRo;

#region прототипы 2

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Builds one table for the first land plot in aNewZuData.lstZU: a two-row title, section 1
        /// for the coordinate system, section 2 for the boundary points, section 3 for the points
        /// of each part, and section 4 for the stretches along natural or man-made features. lstZU
        /// must have at least one element, and every row read must have at least five columns in
        /// section 2 and section 3 and at least three columns in section 4. Otherwise an index
        /// exception is thrown before anything else is written. markbeg puts a start bookmark in
        /// the title cell. markend puts an end bookmark in the last row of section 4.
        /// </summary>
        public void DOCX_NewZuData_NMP(
            Novacode.DocX document,
            NewZuData_NMP aNewZuData,
            bool markbeg,
            bool markend
            )
        {
            #region sec_Table
            // rowtCnt is set here and incremented, but line 106 resets it to 2 before any row is
            // filled, so its value at this point has no effect on the layout.
            int rowtCnt = 2;
            // ComColCnt starts at zero and only the loop below raises it. A plot whose lstCZU is
            // empty therefore adds no rows for section 3. The table then holds only the section 3
            // caption, which is already one of the fixed rows.
            int ComColCnt = 0;
            rowtCnt++;
            // Each part needs one caption row ("Часть ...") plus one row per point in it.
            // ComColCnt totals those rows for section 3. For example, two parts with 4 and 6
            // points give 1+4 + 1+6 = 12.
            for (int i = 0; i < aNewZuData.lstZU[0].lstCZU.Count; i++)
            {
                // This is one row for the "Часть" caption that the part loop further down writes
                // before the part's points. That loop also advances rowtCnt exactly once per
                // caption, so the two stay in step.
                ComColCnt++;
                // The inner bound is the same PointList.Row.Count of the part that the part's
                // point loop reads later. The "$" blanking in sections 2 and 4 changes only the
                // plot's own PointList and GrList, never the lists of the parts, so this count
                // stays exact.
                for (int j = 0; j < aNewZuData.lstZU[0].lstCZU[i].PointList.Row.Count; j++) ComColCnt++;
            }
            // The row count is fixed when the table is created, and every later write indexes
            // t1.Rows directly. The 12 covers the fixed rows: 2 title rows, the section 1 row, the
            // section 2 caption and its three header rows, the section 3 caption, and the section
            // 4 caption and its three header rows. The final 1 is a spare bottom row that stays
            // empty. For example, 5 GrList rows, 20 PointList rows and ComColCnt 12 give 50 rows.
            // If a fixed row is added or removed without changing
            // this 12, the last rows are either left empty or the writes run past the end of Rows.
            int rowCNT1 = aNewZuData.lstZU[0].GrList.Row.Count + aNewZuData.lstZU[0].PointList.Row.Count + 12 + ComColCnt + 1;
            // AddTable builds a table of rowCNT1 rows and five columns that is not yet in the
            // document body. No row is added or removed afterwards, so any index past rowCNT1 - 1
            // throws instead of growing the table.
            Novacode.Table t = document.AddTable(rowCNT1, 5);
            // Alignment, Design and AutoFit are all set on t before InsertTable is called. Every
            // setting made after insertion goes through t1.
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;
            // Every later change goes to t1, the table InsertTable returns, not to t.
            Novacode.Table t1 = document.InsertTable(t);
            // Widths are set per cell on every row because merged rows take their width from the
            // cells they absorb. The five widths together come to 21.6 cm.
            for (int i = 0; i < rowCNT1; i++)
            {
                // Turning off BreakAcrossPages on every row, the spare bottom row included, means
                // a tall row moves whole to the next page. A point with a long marking description
                // is one such row. Together with the repeated header rows, this keeps each printed
                // page readable on its own.
                t1.Rows[i].BreakAcrossPages = false;
                // Widths here are centimetres divided by 0.03175. That divisor is the size in cm
                // of one unit the library uses, so 3.00 / 0.03175 comes to about 94.5 units for a
                // 3 cm column.
                t1.Rows[i].Cells[0].Width = 3.00 / 0.03175;
                t1.Rows[i].Cells[1].Width = 3.00 / 0.03175;
                t1.Rows[i].Cells[2].Width = 3.00 / 0.03175;
                // Column 3 is the widest at 7.2 cm because in sections 2 and 3 it holds the method
                // and Mt text, the longest values. Column 4 at 5.4 cm holds the description of how
                // a point is marked, and columns 0 to 2 hold the point number and the X and Y
                // values at 3 cm each.
                t1.Rows[i].Cells[3].Width = 7.20 / 0.03175;
                t1.Rows[i].Cells[4].Width = 5.40 / 0.03175;
            }
            // The last row is given a very small height, 0.12 cm, because the rows that get filled
            // end one row short of rowCNT1 at the least. This keeps the leftover bottom row close
            // to invisible.
            t1.Rows[rowCNT1 - 1].Height = 0.12 / 0.03175;

            #region

            // Row 0 merges all five cells into one, so all title text goes into Cells[0].
            t1.Rows[0].MergeCellsEmpty(0, 4);
            // Every write starts from Paragraphs.First() of a cell, so the code relies on each new
            // cell already holding one paragraph and appends runs to it. A cell with no paragraph
            // would make First() throw. The title is three runs in that single paragraph, split by
            // NewLine rather than placed in separate paragraphs.
            t1.Rows[0].Cells[0].Paragraphs.First()
                .Append("КАРТА (ПЛАН)")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(14)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // The vellenixl text is added to the same paragraph after a NewLine. Each Font,
            // FontSize and Bold call in the chain applies only to the text just appended, which is
            // why this line is not bold.
            t1.Rows[0].Cells[0].Paragraphs.First()
                .Append(System.Environment.NewLine + aNewZuData.lstZU[0].KN)
                .Font(new FontFamily("Times New Roman"))
                .FontSize(14)
                .Alignment = Novacode.Alignment.center;
            // The third run is 11 pt and not bold, so the cell reads as a 14 pt bold heading, the
            // 14 pt KN value below it, and a smaller caption under that. KN is appended as it
            // stands, without PB, unlike the values in the sections below.
            t1.Rows[0].Cells[0].Paragraphs.First()
                .Append(System.Environment.NewLine + "(наименование объекта землеустройства)")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Novacode.Alignment.center;
            // The start bookmark goes into the title cell, so a reference to it points at the top
            // of the table. The bookmark name must match whatever looks it up, and
            // "_TOREF$END$00005" at the end uses the same number.
            if (markbeg) t1.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00005");
            // Row 0 gets double lines on its left, right and top sides, which form the top of the
            // table's outer double frame. No bottom border is set here. Row 1 sets a single top
            // line on that shared edge.
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // Center vertical alignment only matters when a row is taller than its text. Row 0 has
            // no fixed height, so it takes the height its three lines need.
            t1.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Row 1 is merged the same way as row 0. Its text also goes into Cells[0], and the row
            // becomes a single full-width cell.
            t1.Rows[1].MergeCellsEmpty(0, 4);
            t1.Rows[1].Cells[0].Paragraphs.First()
                .Append("Сведения о местоположении границ объекта землеустройства")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(14)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The double bottom line here, together with the double top line that the section 1
            // row sets on the same edge, separates the title block from the data sections.
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // 1.128 / 0.03175 comes to about 35.5 units. The caption rows of sections 1 to 4 get
            // the same height. The title row 0, the part captions and all data rows keep whatever
            // height their text needs.
            t1.Rows[1].Height = 1.128 / 0.03175;
            t1.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Rows 0 and 1 are marked as header rows, so Word repeats them at the top of each page
            // when the table runs across pages. Line 51 keeps any single row from splitting across
            // a page break.
            t1.Rows[0].TableHeader =
                t1.Rows[1].TableHeader =
                true;



            #endregion

            // From here on, rowtCnt always holds the index of the row being filled. Each block
            // increments it before writing, except the first block, which writes row 2 directly.
            rowtCnt = 2;

            #region 1 Система координат 

            // Section 1 is a single merged row at index 2. It holds both its bold caption and the
            // Kat value, one after the other in the same paragraph.
            t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
            // Alignment belongs to the whole paragraph, not to one appended run. The left
            // alignment set in the next statement therefore replaces this center setting, and the
            // finished row, caption included, is left-aligned. The two trailing spaces in the
            // caption keep it apart from the Kat text that follows on the same line.
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append(@"1. Система координат  ")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // PB is applied to every value taken from the data before it is appended. What PB does
            // is not shown here.
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append(PB(aNewZuData.lstZU[0].Kat))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(14)
                .Italic()
                .UnderlineStyle(Novacode.UnderlineStyle.singleLine)
                .Alignment = Novacode.Alignment.left;
            // This is the only row in the table framed with double lines on all four sides. That
            // sets it off between the title above and the section 2 caption below.
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Height = 1.128 / 0.03175;
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


            #endregion

            #region 2 Сведения о характерных точках границ объекта землеустройства 

            // rowtCnt moves to 3 for the section 2 caption, the first of the four fixed rows that
            // open section 2.
            rowtCnt++;
            // The caption row is merged into one full-width cell, so its text spans all five
            // columns above the header.
            t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append(@"2. Сведения о характерных точках границ объекта землеустройства")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The caption's bottom line is single, so it joins the grid of the header cells below
            // instead of closing the frame.
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Height = 1.128 / 0.03175;
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // With the fixed layout this makes rowtCnt 4. Rows 4 and 5 hold the two-level header
            // and row 6 the column numbers, so the first PointList row lands on row 7.
            rowtCnt++;
            // Columns 4, 3 and 0 are merged vertically over the two header rows, while columns 1
            // and 2 share the "Координаты, м" caption on the first row and split into X and Y on
            // the second.
            t1.MergeCellsInColumn(4, rowtCnt, rowtCnt + 1);
            // The text of a vertically merged cell goes into the cell on the upper row, rowtCnt.
            // The cell on the lower row only gets borders.
            t1.Rows[rowtCnt].Cells[4].Paragraphs.First()
                .Append("Описание закрепления точки")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // The right side of column 4 is the outer edge of the table, so it is double. Its left
            // side faces column 3 and is single.
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // The merged lower cell keeps its own side borders. Without them, the double outer
            // line on the right would break at the second header row.
            t1.Rows[rowtCnt + 1].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt + 1].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // Column 3 is merged vertically over the same two rows before any horizontal merge on
            // the upper row, so its index still matches the original five-column grid.
            t1.MergeCellsInColumn(3, rowtCnt, rowtCnt + 1);

            t1.Rows[rowtCnt].Cells[3].Paragraphs.First()
                .Append("Метод определения координат и средняя квадратическая погрешность положения характерной точки (Mt), м")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // Column 3 is an inner column, so all of its sides are single lines on both header
            // rows.
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[rowtCnt + 1].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt + 1].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // MergeCellsEmpty(1, 2) is called after cells 3 and 4 have been written, so the higher
            // indices are not affected when the row loses a cell. Done earlier, Cells[3] and
            // Cells[4] on this row would point one cell to the right.
            t1.Rows[rowtCnt].MergeCellsEmpty(1, 2);
            // Cells[1] is now the merged cell over the two 3 cm coordinate columns, 6 cm in all.
            // It holds the shared caption that the X and Y headings on the next row sit under.
            t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                .Append("Координаты, м")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // The merged coordinates caption has single lines on all sides. Its bottom line is the
            // one that separates it from the X and Y headings below.
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Column 0 is merged vertically after the horizontal merge of cells 1 and 2 on the
            // upper row. Index 0 lies to the left of that merge, so it still names the first
            // column on both rows.
            t1.MergeCellsInColumn(0, rowtCnt, rowtCnt + 1);

            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("Обозначение характерных точек границы")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Only the sides of the lower half of column 0 are set: the double left line of the
            // outer frame and a single right line toward the X column.
            t1.Rows[rowtCnt + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // rowtCnt is now 5, the second header row.
            rowtCnt++;
            // After the horizontal merge on the row above, this row still has five cells. X goes
            // in cell 1 and Y in cell 2, under the shared coordinates caption.
            t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                .Append("Y")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // Y is written before X, matching the right-to-left order used throughout. On this row
            // the order has no effect on the result, because the row has no horizontal merge.
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Only cells 1 and 2 are written on this row. Cells 0, 3 and 4 are the lower halves of
            // the vertical merges made on the row above and already have their side borders.
            t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                .Append("X")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // rowtCnt is 6, the row of column numbers 1 to 5, one per cell. It sits between the
            // header and the first point.
            rowtCnt++;
            // The column number row 1 to 5 is filled from the right, cell 4 first, in the same
            // order as the header rows above.
            t1.Rows[rowtCnt].Cells[4].Paragraphs.First()
                .Append("5")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // Cell 4 takes the double right line and cell 0 the double left line. Every five-cell
            // row in sections 2 and 3 follows this pattern, so the outer frame stays double all
            // the way down.
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // The column numbers mirror the data layout. Cell n of a point row receives Col[n], so
            // the number n + 1 sits above Col[n]; for example, "4" is above Col[3], the method and
            // Mt value.
            t1.Rows[rowtCnt].Cells[3].Paragraphs.First()
                .Append("4")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                .Append("3")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                .Append("2")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("1")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // A row whose Col[1] is "$" and whose Col[0] is not empty is a subheading. It gets a
            // single merged row holding only Col[0]. Every other row is a point with five columns.
            // Either way, each PointList row uses exactly one table row, which matches the count
            // at line 43.
            for (int i = 0; i < aNewZuData.lstZU[0].PointList.Row.Count; i++)//нумерация с нуля
            {
                // Both conditions are needed. A "$" row with an empty Col[0] falls through to the
                // point branch below.
                if (aNewZuData.lstZU[0].PointList.Row[i].Col[1] == "$" && aNewZuData.lstZU[0].PointList.Row[i].Col[0] != string.Empty)
                {
                    // This branch reads no column past Col[1], so a subheading row needs only two
                    // columns, while an ordinary point row reads all five.
                    rowtCnt++;
                    t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
                    // The subheading is centered and italic at 11 pt. That sets it apart from the
                    // point values, which are left-aligned, and nothing from Col[2] to Col[4] is
                    // printed for it.
                    t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                        .Append(PB(aNewZuData.lstZU[0].PointList.Row[i].Col[0]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.center;

                    // The merged subheading row repeats the double left and right lines of the
                    // outer frame, so the frame is not broken where a subheading sits between
                    // points.
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                    t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
                else
                {
                    // This writes back into the caller's PointList, replacing a "$" in Col[1] with
                    // "" so that "$" is never printed as an X value. Once this has run, the row no
                    // longer counts as a "$" row if the same data is printed again.
                    if (aNewZuData.lstZU[0].PointList.Row[i].Col[1] == "$") aNewZuData.lstZU[0].PointList.Row[i].Col[1] = "";
                    // For an ordinary row, rowtCnt goes up by one. The five cells of that row are
                    // then filled from right to left, each with its own borders and italic 11 pt
                    // left-aligned text.
                    rowtCnt++;
                    // Cells are filled from 4 down to 0. Col[n] always goes into cell n: number in
                    // 0, X in 1, Y in 2, method and Mt in 3, description of how the point is
                    // marked in 4.
                    t1.Rows[rowtCnt].Cells[4].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].PointList.Row[i].Col[4]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    // Column 3 of a point row holds Col[3], the value under the method and Mt
                    // header. Like every inner cell, it has single lines on all four sides.
                    t1.Rows[rowtCnt].Cells[3].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].PointList.Row[i].Col[3]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].PointList.Row[i].Col[2]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].PointList.Row[i].Col[1]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    // Col[0], the point's designation, goes into cell 0, the cell that carries the
                    // double left line of the frame.
                    t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].PointList.Row[i].Col[0]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    // Only cell 0 and cell 4 differ from the inner cells, by their double outer
                    // line. Cells 1 to 3 are bordered single on all sides.
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            // After the point loop, rowtCnt is 6 plus the number of PointList rows. With 20 rows,
            // the section 3 caption lands on row 27.
            rowtCnt++;
            t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("3. Сведения о характерных точках части (частей) границы объекта землеустройства")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The caption's top is double and its bottom single, like the section 2 caption, so
            // each section opens with a double line across the table.
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Height = 1.128 / 0.03175;
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Each part gets a caption row followed by one row per point, with no "$" check here.
            // The order and count must match the ComColCnt loop at line 38.
            for (int i0 = 0; i0 < aNewZuData.lstZU[0].lstCZU.Count; i0++)//нумерация с нуля
            {
                // Each part advances rowtCnt once for its caption. Continuing the example, two
                // parts with 4 and 6 points fill rows 28 to 39, with the caption rows at 28 and
                // 33.
                rowtCnt++;
                t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
                // The caption is "Часть " followed by the part's KN, appended without PB. It is
                // bold and left-aligned, so it stands out from the italic point rows beneath it.
                t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                    .Append("Часть " + aNewZuData.lstZU[0].lstCZU[i0].KN)
                    .Font(new FontFamily("Times New Roman"))
                    .FontSize(11)
                    .Bold()
                    .Alignment = Novacode.Alignment.left;
                t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                // Each part caption opens with a double top line, which separates the parts from
                // one another and from the rows before them.
                t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
         
                #region
                
                // Points of a part use the same five-column layout as section 2, again with Col[n]
                // going into cell n.
                for (int i = 0; i < aNewZuData.lstZU[0].lstCZU[i0].PointList.Row.Count; i++)//нумерация с нуля
                {
                    // Part point rows are not merged, so all five cells are written, and Col[0] to
                    // Col[4] must exist on every point row of every part.
                    rowtCnt++;
                    t1.Rows[rowtCnt].Cells[4].Paragraphs.First()
                        .Append(PB(aNewZuData.lstZU[0].lstCZU[i0].PointList.Row[i].Col[4]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    // The same right double, left single pattern as the section 2 point rows is
                    // kept here, so the frame looks the same across sections 2 and 3.
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[3].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].lstCZU[i0].PointList.Row[i].Col[3]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].lstCZU[i0].PointList.Row[i].Col[2]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].lstCZU[i0].PointList.Row[i].Col[1]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].lstCZU[i0].PointList.Row[i].Col[0]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
                #endregion
            }



            #endregion

            #region 4. Сведения о частях границ объекта  землеустройства, совпадающих  с местоположением   
            //внешних  границ  природных  объектов  и (или)  объектов  искусственного происхождения

            rowtCnt++;
            // In the running example (20 boundary points, and two parts with 4 and 6 points) the
            // section 4 caption lands on row 40. Its header uses rows 41 and 42 and the column
            // number row is 43. Five GrList rows then fill rows 44 to 48, leaving row 49 as the
            // spare row of the 50-row table.
            t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
            // The caption is built from two literals joined with +, and the double spaces inside
            // them are printed as they stand.
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("4. Сведения о частях границ объекта  землеустройства,  совпадающих  с местоположением   " +
                "внешних  границ  природных  объектов  и (или)  объектов искусственного происхождения")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // Like the other section captions, this one has a double top line and a single bottom
            // line. Its sides stay double as part of the outer frame.
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Height = 1.128 / 0.03175;
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            
            // rowtCnt moves to the first of the two header rows of section 4.
            rowtCnt++;
            // Section 4 has three columns: from point, to point, and description. Cells 2 to 4 are
            // merged on both header rows before column 2 is merged vertically across them. After
            // the horizontal merge, index 2 refers to the wide description cell.
            t1.Rows[rowtCnt].MergeCellsEmpty(2, 4);
            // The lower header row gets the same merge of cells 2 to 4, so both halves of the
            // vertical merge on column 2 are cells of the same width.
            t1.Rows[rowtCnt + 1].MergeCellsEmpty(2, 4);
            // With the widths set earlier, the merged description cell is 3 + 7.2 + 5.4 = 15.6 cm
            // wide, while the from and to columns keep 3 cm each.
            t1.MergeCellsInColumn(2, rowtCnt, rowtCnt + 1);
            t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                .Append("Описание прохождения части границы")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            // In section 4 the merged cell 2 is the last cell of the row. It therefore carries the
            // double right line that cell 4 carries in sections 2 and 3.
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Cells 0 and 1 are merged only on the first header row, where "Обозначение части
            // границы" spans both. The row below keeps them apart for "от т." and "до т.". The
            // merge comes after cell 2 has been filled so that index still points to the
            // description cell.
            t1.Rows[rowtCnt].MergeCellsEmpty(0, 1);
            // After the merge, Cells[0] spans the two 3 cm columns, 6 cm in all. It holds the
            // caption shared by the "от т." and "до т." headings on the next row.
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("Обозначение части границы")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // On the second header row, cells 0 and 1 stay separate and take the from and to
            // headings. Cell 2 is the lower half of the vertical merge.
            rowtCnt++;
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("от т.")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // "до т." goes into cell 1, next to "от т." in cell 0. Together they sit under the
            // shared caption written on the row above.
            t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                .Append("до т.")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Only the outer borders are set on the lower half of the vertically merged
            // description cell. Its text lives in the cell above.
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // rowtCnt moves to the column number row of section 4, numbered 1 to 3.
            rowtCnt++;
            // Each row in section 4 merges cells 2 to 4 on its own, because the merges made on the
            // header rows do not carry down to later rows.
            t1.Rows[rowtCnt].MergeCellsEmpty(2, 4);
            // The number 3 goes into cell 2, which after the merge is the last cell of the row and
            // spans columns 2 to 4, above the description column.
            t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                .Append("3")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // "2" goes above the "до т." column and "1", in cell 0 next, above the "от т." column.
            t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                .Append("2")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                .Append("1")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


            // GrList follows the same "$" rule as PointList. A row with "$" in Col[1] and a
            // non-empty Col[0] becomes a merged subheading row. Any other row goes out as from, to
            // and description in Col[0], Col[1] and Col[2].
            for (int i = 0; i < aNewZuData.lstZU[0].GrList.Row.Count; i++)//нумерация с нуля
            {
                // This test reads Col[0] and Col[1] before either branch runs, so every GrList row
                // needs at least two columns. Only ordinary rows also read Col[2].
                if (aNewZuData.lstZU[0].GrList.Row[i].Col[1] == "$" && aNewZuData.lstZU[0].GrList.Row[i].Col[0] != string.Empty)
                {
                    rowtCnt++;
                    // The subheading spans all five columns, so it reaches across the from, to and
                    // description columns as a single cell.
                    t1.Rows[rowtCnt].MergeCellsEmpty(0, 4);
                    t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                        .Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[0]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.center;
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
                else
                {
                    // Like line 309, this clears a "$" in Col[1] inside the caller's GrList so
                    // that it is not printed in the "до т." column.
                    if (aNewZuData.lstZU[0].GrList.Row[i].Col[1] == "$") aNewZuData.lstZU[0].GrList.Row[i].Col[1] = "";
                    // For an ordinary stretch, rowtCnt goes up by one. In the running example, the
                    // first of the five GrList rows lands on row 44.
                    rowtCnt++;
                    t1.Rows[rowtCnt].MergeCellsEmpty(2, 4);
                    // Col[2] is the description of where the boundary runs. It goes into the wide
                    // merged cell and is italic and left-aligned, like all data values.
                    t1.Rows[rowtCnt].Cells[2].Paragraphs.First()
                        .Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[2]))
                        .Font(new FontFamily("Times New Roman"))
                        .FontSize(11)
                        .Italic()
                        .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                    t1.Rows[rowtCnt].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    t1.Rows[rowtCnt].Cells[1].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[1]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                    // Col[0] is the start point. It goes under "от т." in cell 0, which carries
                    // the double left line of the frame.
                    t1.Rows[rowtCnt].Cells[0].Paragraphs.First()
                       .Append(PB(aNewZuData.lstZU[0].GrList.Row[i].Col[0]))
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(11)
                       .Italic()
                       .Alignment = Novacode.Alignment.left;
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    // The end bookmark is placed only when the last GrList row is an ordinary row.
                    // If that row is a subheading, or GrList is empty, no end bookmark is written
                    // even when markend is true.
                    if (i == aNewZuData.lstZU[0].GrList.Row.Count - 1)
                    {
                        // AppendBookmark adds to the paragraph of cell 0 after the Col[0] text
                        // already appended there. The end bookmark therefore sits after the start
                        // point of the last stretch row.
                        if (markend) t1.Rows[rowtCnt].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00005");
                    }
                    // Stretch rows get a single bottom line, the last one included. The spare row
                    // below gets no borders from this method, only the small height set at the
                    // start.
                    t1.Rows[rowtCnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    t1.Rows[rowtCnt].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }


            #endregion


            #endregion
        }
    }
}
#endregion
