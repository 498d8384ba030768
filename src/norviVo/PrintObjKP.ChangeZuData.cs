/*
 * Lays out the map (plan) form for a land object with changed boundaries as one seven-column Word
 * table appended to the caller's DocX document, reading only the first entry of lstZU. The method
 * first counts the rows it will need from the three data lists and creates the table at that fixed
 * size. It then fills the table top to bottom: the repeating title, the coordinate system line,
 * the boundary points from PointListU, the points of each part from lstCZU, and the boundary
 * sections from GrListU. The running row index x is the only state carried between blocks, and it
 * must finish one row short of the size fixed at the start.
 */
using System;
using System.Linq;
using Novacode;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Builds the whole map (plan) table in one pass and inserts it at the end of the document.
        /// Only lstZU[0] is read, so lstZU must hold at least one item. The row count is worked out
        /// before any row is filled, because the table is created at a fixed size and rows are then
        /// addressed by index through x. Any row added below must also be counted in numrow, or
        /// tbl.Rows[x] runs past the end. Rows in PointListU and GrListU whose column 1 holds "$"
        /// have that value overwritten with an empty string, so the caller's data is changed by
        /// printing.
        /// </summary>
        public void DOCX_ChangeZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            int x = 2;
            // xrow collects the rows that section 3 will need; it is the only term of numrow that
            // depends on lstCZU.
            int xrow = 0;
            x += 1;

            // The parts are walked here with foreach and later with an index over the same lstCZU,
            // so both passes see the same parts in the same order. The count holds only if the
            // list is not changed between them. An empty lstCZU leaves xrow at 0, and section 3
            // then prints just its title.
            foreach (var apointlist in aNewZuData.lstZU[0].lstCZU)
            {
                // This is one row for the part's caption, which section 3 writes as "Часть"
                // followed by the part's KN.
                xrow += 1;
                // The inner loop adds one per point, which is the same as adding
                // PointListU.Row.Count. Example: two parts with 4 and 2 points give xrow = (1 + 4)
                // + (1 + 2) = 8, exactly the number of rows the section 3 loop fills later.
                for (int n = 0; n < apointlist.PointListU.Row.Count; n++)
                {
                    xrow += 1;
                }
            }
            // Thirteen fixed rows. Rows 0–6 are the two titles, the coordinate-system row, the
            // section 2 title, two header rows and the column-number row. Then come the section 3
            // title, the section 4 title, the two section 4 header rows, the section 4 number row
            // and one thin trailing row. xrow adds one caption row per part plus each of its
            // points. Example: 3 boundary points, 2 boundary sections and one part with 4 points
            // give xrow = 5 and numrow = 2 + 3 + 13 + 5 = 23.
            int numrow = aNewZuData.lstZU[0].GrListU.Row.Count + aNewZuData.lstZU[0].PointListU.Row.Count + 13 + xrow;

            // AddTable only builds a detached table of numrow by 7. InsertTable appends it after
            // everything already in the document and returns the table that lives in the document,
            // so every later change goes through tbl and not through t. Cells are addressed as
            // Rows[row].Cells[column]; each row starts with column indexes 0 to 6, and a row loses
            // indexes as its cells are merged.
            Table t = document.AddTable(numrow, 7);
            // The table sits against the right margin and uses the plain TableNormal design with
            // AutoFit on column widths. The lines the form shows are drawn by the SetBorder calls
            // made on each cell: dash-dot on the outer frame and single inside.
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table tbl = document.InsertTable(t);
            // Widths are set on every row, the spacer included, while each row still has all seven
            // cells. This loop has to run before any MergeCellsEmpty or MergeCellsInColumn call,
            // because after a horizontal merge a row has fewer cells and Cells[6] would be out of
            // range.
            for (int n = 0; n < numrow; n++)
            {
                // Rows are kept whole on one page, so a point's data never splits across a page
                // break.
                tbl.Rows[n].BreakAcrossPages = false;
                // Column widths are fixed, and AutoFit.ColumnWidth keeps them. 94.488 units is 2.5
                // cm and 113.386 is 3 cm at 96 per inch, so the seven columns total 18 cm. Column
                // 5, the method and accuracy text, is the one widened.
                tbl.Rows[n].Cells[0].Width = 94.48818969726562;
                tbl.Rows[n].Cells[1].Width = 94.48818969726562;
                tbl.Rows[n].Cells[2].Width = 94.48818969726562;
                tbl.Rows[n].Cells[3].Width = 94.48818969726562;
                tbl.Rows[n].Cells[4].Width = 94.48818969726562;
                // Worked total: six columns of 94.488 make 566.93 units, and column 5 adds
                // 113.386, so the row is 680.31 units wide.
                tbl.Rows[n].Cells[5].Width = 113.38583374023438;
                tbl.Rows[n].Cells[6].Width = 94.48818969726562;
            }
            // The last row is never written to. It is a 1 mm spacer (3.7795 units is 1 mm at 96
            // per inch), which accounts for one of the 13 fixed rows.
            tbl.Rows[numrow - 1].Height = 3.7795276641845703;
            // Columns are merged before text is written, so the title lands in the one remaining
            // cell 0.
            tbl.Rows[0].MergeCellsEmpty(0, 6);
            // The three Append calls add runs to the same first paragraph of the merged cell,
            // separated by Environment.NewLine. Font, size and bold apply only to the run each
            // call appended, so the form title is 14-point bold, the KN line is 14-point and the
            // caption under it is 11-point. Alignment belongs to the paragraph, and all three
            // calls set it to centre.
            tbl.Rows[0].Cells[0].Paragraphs.First().Append("КАРТА (ПЛАН)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            // KN of the first lstZU entry is printed as the object's designation under the title;
            // nothing else from lstZU[0] appears in the two title rows.
            tbl.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + aNewZuData.lstZU[0].KN).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.center;
            tbl.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + ("(наименование объекта землеустройства)")).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            // The start bookmark sits in the title cell of row 0, so it marks the top of the
            // table. It is paired with the end bookmark on the last boundary-section row.
            if (markbeg) tbl.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00005");
            // Outer edges of the table use the dash-dot style and inner lines use the single
            // style. This pattern is repeated on every row: left edge of column 0 and right edge
            // of the last cell are dash-dot.
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // Row 0 gets dash-dot on its left, right and top, which forms the top of the outer
            // frame. No bottom border is set on this cell, so the edge below is left to row 1.
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 1 is merged across all seven columns like row 0, so its subtitle is centred over
            // the full table width.
            tbl.Rows[1].MergeCellsEmpty(0, 6);
            tbl.Rows[1].Cells[0].Paragraphs.First().Append("Сведения о местоположении измененных (уточненных) границ объекта землеустройства").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The top edge is single here because it is shared with the row 0 title, which already
            // carries the dash-dot frame.
            tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The bottom edge is dash-dot, so the two title rows form one framed block. Rows 0 and
            // 1 repeat on every page, so this block and its frame appear at the top of each page
            // the table runs onto.
            tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //делаем шапку таблицы сквозной на всех листах
            tbl.Rows[0].TableHeader = true;
            tbl.Rows[1].TableHeader = true;
            // From here x is the index of the row being filled. Each block advances it by one
            // before or after writing, and it has to stay in step with the count in numrow.
            x = 2;

            // Row 2 holds section 1 and is merged across all seven columns before anything is
            // written, so the label and the value share the single remaining cell.
            tbl.Rows[x].MergeCellsEmpty(0, 6);
            // The label ends with two spaces, which separate it from the Kat value appended to the
            // same paragraph.
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("1. Система координат  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Kat of lstZU[0] is a second run in the same paragraph, larger at 14 points and set
            // in italic with a single underline. The caller's data goes through PB before it is
            // appended, as with every value printed in this table.
            tbl.Rows[x].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].Kat)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14).Italic().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // All four sides of section 1 are dash-dot, so the coordinate-system line is framed on
            // its own between the repeated titles and section 2.
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // 35.53 units is about 9.4 mm at 96 per inch. This gives the coordinate-system line
            // room for its 14-point value.
            tbl.Rows[x].Height = 35.52756118774414;
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // x moves to row 3, the section 2 title. Like the other section titles, this row is
            // merged across all seven columns before its text is written.
            x++;
            tbl.Rows[x].MergeCellsEmpty(0, 6);
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("2. Сведения о характерных точках границ объекта землеустройства").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The bottom edge is single because the column headers below begin the inner grid.
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // x moves to row 4, the first of the two header rows. Rows 4 and 5 are both addressed
            // below as x and x + 1 before x moves on, because the vertical merges in columns 0, 5
            // and 6 join them.
            x++;

            // The column 6 header spans both header rows. The lower cell keeps its side borders
            // set separately, because the merge does not carry the top cell's borders down.
            tbl.MergeCellsInColumn(6, x, x + 1);
            // The caption and the borders go on the upper cell of the merged pair in column 6. The
            // merge was done first, so the caption fills the height of both header rows.
            tbl.Rows[x].Cells[6].Paragraphs.First().Append("Описание закрепления точки").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // Only the right edge of column 6 takes the frame style, because column 6 is the
            // right-hand side of the whole table. Its left, top and bottom edges are single. This
            // split, dash-dot outside and single inside, holds for every cell of columns 0 and 6
            // in sections 2 and 3.
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            // Side borders of the lower half of the vertical merge are set again so the frame line
            // stays continuous down the merged span.
            tbl.Rows[x + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

            // Column 5 is merged vertically before row x is merged horizontally at 3–4 and 1–2.
            // Column 5 still has its original index at that point.
            tbl.MergeCellsInColumn(5, x, x + 1);

            // Column 5 carries the longest caption and is the 3 cm column set in the width loop.
            // Its borders are all single because it lies inside the frame.
            tbl.Rows[x].Cells[5].Paragraphs.First().Append("Метод определения координат и средняя квадратическая погрешность положения характерной точки (Mt), м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            // Only the sides of the lower half are set. Its top is the merge boundary with row x,
            // and its bottom meets the column-number row, which sets its own top border.
            tbl.Rows[x + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

            // Merges in a row shift the index of every cell to the right of the span. The header
            // is therefore filled from the right: cell 6, then 5, then 3–4, then 1–2. That way
            // each index used is still the original column when it is written. Doing the 1–2 merge
            // first would make Cells[3] point at original column 4.
            tbl.Rows[x].MergeCellsEmpty(3, 4);
            // After this merge, Cells[3] spans original columns 3 and 4, the refined X and Y. Row
            // x now has six cells: 0, 1, 2, 3 (columns 3–4), 4 (column 5) and 5 (column 6).
            tbl.Rows[x].Cells[3].Paragraphs.First().Append("Измененные (уточненные) координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Only row x receives the coordinate-span captions; row x + 1 holds the X and Y
            // letters under them.
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            // After the second merge, row x has five cells: 0, 1 (columns 1–2), 2 (columns 3–4), 3
            // (column 5) and 4 (column 6). A write to row x by an original column index above 1
            // would now land in a different cell, and apart from cell 0 nothing more is written to
            // this row.
            tbl.Rows[x].MergeCellsEmpty(1, 2);
            tbl.Rows[x].Cells[1].Paragraphs.First().Append("Существующие координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Row x+1 is left unmerged horizontally, so it keeps all seven cells. The X/Y labels
            // below can therefore address columns 1–4 by their original index.
            tbl.MergeCellsInColumn(0, x, x + 1);
            // Column 0 is merged over both header rows before its caption is written, so the
            // point-designation caption fills the full height of the header.
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // As for columns 5 and 6, the lower half of this merge gets its side borders
            // separately. Here the left side is dash-dot because column 0 is the left edge of the
            // table.
            tbl.Rows[x + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The second header row carries the X and Y captions under the existing and refined
            // coordinate spans. Columns 1–2 are existing X/Y and columns 3–4 are refined X/Y.
            x++;
            // Row x is now the second header row, which was never merged horizontally, so Cells[1]
            // to Cells[4] are still columns 1 to 4. The captions are written from right to left,
            // but with no merges in this row the order does not change which cell receives each
            // letter. Cells 0, 5 and 6 are the lower halves of the vertical merges and get no
            // text.
            tbl.Rows[x].Cells[4].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // X over column 3 and Y over column 4 are the refined pair, sitting under the
            // "Измененные (уточненные) координаты" span of the row above.
            tbl.Rows[x].Cells[3].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[x].Cells[2].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // X over column 1 and Y over column 2 sit under the "Существующие координаты" span;
            // the point rows below place Col[1] and Col[2] in this same order.
            tbl.Rows[x].Cells[1].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Column-number row, numbered 1 to 7 to match the seven data columns.
            x++;
            // x moves to row 6, the column-number row. Nothing in it is merged, so Cells[k] holds
            // the number k + 1; for example, Cells[6] gets "7".
            tbl.Rows[x].Cells[6].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            // The method-and-accuracy column is numbered 6 and the fixing description 7; these are
            // the last two columns of every point row.
            tbl.Rows[x].Cells[5].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[x].Cells[4].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[x].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[x].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[x].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Cell 0 closes the row on the left with the dash-dot frame line, and every seven-cell
            // data row below repeats this left-edge rule.
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // One table row per PointListU entry. Column k of the data goes into cell k, so the
            // data row must hold at least seven columns.
            for (int rw = 0; rw < aNewZuData.lstZU[0].PointListU.Row.Count; rw++)
            {
                // A row with "$" in column 1 and a non-empty column 0 is a caption. It goes to the
                // else branch and fills the whole width. A "$" row with an empty column 0 is
                // printed as an ordinary point row, with the "$" blanked first so it does not
                // show.
                if (!((aNewZuData.lstZU[0].PointListU.Row[rw].Col[1] == "$") & (aNewZuData.lstZU[0].PointListU.Row[rw].Col[0] != string.Empty)))
                {
                    // Clear the marker so only the blank value is printed in the existing-X
                    // column.
                    if (aNewZuData.lstZU[0].PointListU.Row[rw].Col[1] == "$") aNewZuData.lstZU[0].PointListU.Row[rw].Col[1] = "";
                    // Every PointListU row takes exactly one table row, whether it prints as a
                    // point or as a caption, which matches the PointListU.Row.Count term in
                    // numrow. The first entry lands on row 7, right after the column-number row;
                    // three entries fill rows 7, 8 and 9. The caption test compares column 0 with
                    // string.Empty, so a null column 0 next to "$" counts as non-empty and takes
                    // the caption branch.
                    x += 1;
                    // Cell k receives Col[k] of the data row, matching the header: Col[0] is the
                    // point designation, Col[1] and Col[2] are the existing X and Y, Col[3] and
                    // Col[4] are the refined X and Y, Col[5] is the method and Mt, and Col[6] is
                    // the fixing description. The row holds no merges, so these indexes stay valid
                    // whatever order they are written in.
                    tbl.Rows[x].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[6])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    // The right edge of cell 6 and the left edge of cell 0 are dash-dot, so each
                    // point row continues the outer frame on both sides.
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    // Column 5 of a point row, the method of determining coordinates and the Mt
                    // value, is written in the 3 cm column and left-aligned like the other data
                    // cells.
                    tbl.Rows[x].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    // Col[4] and Col[3] are the refined Y and X, written under the letters Y and X
                    // set in cells 4 and 3 of the header.
                    tbl.Rows[x].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    // Col[2] and Col[1] are the existing Y and X, under the letters in header
                    // cells 2 and 1.
                    tbl.Rows[x].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Col[0] of a point row is written last and left-aligned like the rest; in a
                    // caption row the same column is centred across the whole width instead.
                    tbl.Rows[x].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // Caption rows span all seven columns and show only column 0 of the data,
                    // centred.
                    x += 1;
                    // The caption row is merged before anything is written, so no cell text is
                    // lost, and after the merge only Cells[0] remains. Example: a row with Col[0]
                    // "Contour 1" and Col[1] "$" becomes one centred full-width line reading
                    // "Contour 1"; columns 1 to 6 of that data row are not printed.
                    tbl.Rows[x].MergeCellsEmpty(0, 6);
                    tbl.Rows[x].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointListU.Row[rw].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.center;
                    // Both side edges are dash-dot because the single merged cell is at once the
                    // left and the right edge of the table.
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            };
            // The section 3 title is written even when there are no parts. It is one of the fixed
            // rows counted in numrow.
            x += 1;
            // The title row follows the last section 2 row directly; with three point rows it is
            // row 10.
            tbl.Rows[x].MergeCellsEmpty(0, 6);
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("3. Сведения  о  характерных  точках  части  (частей)  границы объекта землеустройства").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The dash-dot top edge draws a frame line between section 3 and the last point row
            // above it. The bottom is single where the first part caption begins.
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Each part gets a caption row, "Часть" followed by its KN, and then one row per
            // point. This matches the two increments per part and point in the xrow count. Part
            // rows have no "$" caption handling, so every point row is printed with all seven
            // cells.
            for (int zc = 0; zc < aNewZuData.lstZU[0].lstCZU.Count; zc++)
            {
                // This is one row for the part caption. Continuing the example of three points, a
                // first part with 4 points has its caption on row 11 and its points on rows 12 to
                // 15, and the next part's caption follows on row 16.
                x += 1;
                tbl.Rows[x].MergeCellsEmpty(0, 6);
                // "Часть " is joined to the part's KN by string concatenation, so a null KN prints
                // the word alone. The caption is bold and left-aligned, unlike the centred section
                // titles.
                tbl.Rows[x].Cells[0].Paragraphs.First().Append("Часть " + aNewZuData.lstZU[0].lstCZU[zc].KN).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.left;
                tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                // Each part caption has a dash-dot top edge, so every part starts with a frame
                // line across the table.
                tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The inner loop walks the part's own PointListU, not the object's. Its Row.Count
                // is the same number counted into xrow, so each point here takes a row that numrow
                // already reserved.
                for (int ci = 0; ci < aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row.Count; ci++)
                {
                    x += 1;
                    // Cells are filled from Col[6] down to Col[0], with the same column meaning
                    // and the same fonts as the section 2 point rows, so each part's PointListU
                    // rows must also hold at least seven columns.
                    tbl.Rows[x].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[6])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    // Col[4] and Col[3] of a part point land under the refined Y and X of the
                    // header in rows 4 to 6. Section 3 has no column header of its own and reads
                    // against that one.
                    tbl.Rows[x].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Col[0], the point designation, closes each part row on the left with the
                    // dash-dot frame edge.
                    tbl.Rows[x].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zc].PointListU.Row[ci].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // The section 4 title follows the last part row directly.
            x += 1;
            // The section 4 title is merged across all seven columns and is one of the fixed rows,
            // so it is printed even when GrListU is empty.
            tbl.Rows[x].MergeCellsEmpty(0, 6);
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("4. Сведения о частях границ объекта  землеустройства,  совпадающих  с местоположением   внешних  границ  природных  объектов  и (или)  объектов искусственного происхождения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The dash-dot top edge separates section 4 from the last row of section 3, whether
            // that row is a part point, a part caption or, with no parts, the section 3 title.
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // x moves to the first of the two section 4 header rows. Both rows are addressed as x
            // and x + 1 until the shared spans are merged, and the second row is entered by the
            // x++ further down.
            x += 1;
            // Both header rows are merged over 5–6 and 2–4 before the vertical merge. That way the
            // merged cells line up in column 5 of each row and MergeCellsInColumn joins matching
            // spans.
            tbl.Rows[x].MergeCellsEmpty(5, 6);
            tbl.Rows[x + 1].MergeCellsEmpty(5, 6);
            tbl.MergeCellsInColumn(5, x, x + 1);
            // Text and borders go on the upper cell of the vertical merge. The right edge is
            // dash-dot because this span ends at column 6, the table's right edge.
            tbl.Rows[x].Cells[5].Paragraphs.First().Append("Измененное (уточненное) описание прохождения части границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            // Cells[5] has already been filled, so merging 2–4 now only shifts cells to its right,
            // which are no longer addressed in this row.
            tbl.Rows[x].MergeCellsEmpty(2, 4);
            tbl.Rows[x + 1].MergeCellsEmpty(2, 4);
            // After the 2–4 merges, Cells[2] in both header rows covers original columns 2 to 4,
            // and this vertical merge joins them into one tall cell. At this point row x's cells
            // are 0, 1, 2 (columns 2–4) and 3 (columns 5–6).
            tbl.MergeCellsInColumn(2, x, x + 1);
            // The existing description sits to the left of the refined one, in the same order as
            // the existing and refined coordinate pairs in section 2.
            tbl.Rows[x].Cells[2].Paragraphs.First().Append("Существующее описание прохождения части границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // After the merges of 5–6 and 2–4, this row ends as three cells: 0 (columns 0–1), 1
            // (2–4) and 2 (5–6). Only the second header row keeps columns 0 and 1 apart for "от
            // т." and "до т.".
            tbl.Rows[x].MergeCellsEmpty(0, 1);
            // Column 0 is not merged vertically in this section, so row x's merged 0–1 cell covers
            // only the upper half, and the lower row supplies the two point captions beneath it.
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("Обозначение части границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Second header row, with the from/to point captions under "Обозначение части
            // границы".
            x++;
            // x moves to the second header row. Its cells 0 and 1 are still the original columns 0
            // and 1, because this row was merged only at 5–6 and 2–4, both to their right.
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("от т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The from-point caption cell takes the dash-dot left edge of the frame, as cell 0
            // does in every row.
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // "до т." sits over column 1, the end point of a boundary section; the data rows below
            // place Col[1] of GrListU here.
            tbl.Rows[x].Cells[1].Paragraphs.First().Append("до т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Row x here was merged at 5–6 and 2–4 while it was the second header row. Its cells
            // are now 0, 1, 2 (columns 2–4) and 3 (columns 5–6), so Cells[3] is the right-hand
            // description span. Its right edge gets the dash-dot frame line.
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // No top border is set on this cell, because it is the lower half of the vertical
            // merge begun on the row above.
            tbl.Rows[x].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // x moves to the number row of section 4, the last fixed row before the boundary
            // sections.
            x += 1;
            // The number row is merged from the right as in the header. After both merges Cells[2]
            // is columns 2–4 and Cells[5] is no longer a valid index.
            tbl.Rows[x].MergeCellsEmpty(5, 6);
            // Section 4 has four visible columns, so its numbers run 1 to 4 instead of 1 to 7; "4"
            // is written to the 5–6 span while that span is still at index 5.
            tbl.Rows[x].Cells[5].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            // Cells[5] was filled before this merge. After it, the three numbered cells are 0, 1
            // and 2.
            tbl.Rows[x].MergeCellsEmpty(2, 4);

            // "3" goes to the 2–4 span, under the existing description.
            tbl.Rows[x].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // "2" and "1" sit over the to-point and from-point columns, which keep their original
            // indexes 1 and 0 in every section 4 row.
            tbl.Rows[x].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[x].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // Section 4's number row is not a header row either, so it appears only once, on the
            // page where section 4 starts.
            tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // One row per GrListU entry. The data row must hold at least four columns, 0–3.
            for (int zz = 0; zz < aNewZuData.lstZU[0].GrListU.Row.Count; zz++)
            {
                // Same caption rule as for points. A "$" in column 1 with text in column 0 becomes
                // a full-width caption row, and a "$" with empty column 0 is blanked and printed
                // as a normal section row.
                if (!((aNewZuData.lstZU[0].GrListU.Row[zz].Col[1] == "$") & (aNewZuData.lstZU[0].GrListU.Row[zz].Col[0] != string.Empty)))
                {
                    // The data itself is changed here, so the marker stays cleared for any later
                    // code that reads the same GrListU.
                    if (aNewZuData.lstZU[0].GrListU.Row[zz].Col[1] == "$") aNewZuData.lstZU[0].GrListU.Row[zz].Col[1] = "";
                    // Each GrListU row takes one table row, the last term of numrow. With the
                    // earlier example of three points and one part of 4 points, the section 4
                    // number row is 19, two boundary sections land on rows 20 and 21, and row 22
                    // is the spacer, the last of numrow = 23 rows.
                    x += 1;
                    // Each boundary-section row uses the same three-cell layout as the section 4
                    // header. Column 3 of the data goes under "изменённое", column 2 under
                    // "существующее", and columns 0 and 1 are the from/to point names.
                    tbl.Rows[x].MergeCellsEmpty(5, 6);
                    // Col[3], the refined description, goes to the 5–6 span while it is still
                    // Cells[5], under the header caption for the changed description.
                    tbl.Rows[x].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrListU.Row[zz].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    // The dash-dot right edge of the 5–6 span carries the frame down beside each
                    // boundary section.
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    // Cells[5] was written before this merge, and merging 2–4 moves it to index 3.
                    // The description from column 3 of the data is therefore already in place.
                    tbl.Rows[x].MergeCellsEmpty(2, 4);
                    // Col[2], the existing description, is written to the 2–4 span right after its
                    // merge, so it lines up under the header's Cells[2].
                    tbl.Rows[x].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrListU.Row[zz].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    // The 2–4 span gets single borders on all sides, as an inner cell of the
                    // frame.
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    // Col[1] goes under "до т." and Col[0] under "от т."; both keep their original
                    // indexes, because every merge in this row lies to their right.
                    tbl.Rows[x].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrListU.Row[zz].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    tbl.Rows[x].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrListU.Row[zz].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    // The end bookmark goes only on the last GrListU row, and only when that row
                    // is printed as an ordinary row. If the last row is a caption, or GrListU is
                    // empty, no end bookmark is written even when markend is set.
                    if (zz == aNewZuData.lstZU[0].GrListU.Row.Count - 1)
                    {
                        // The end bookmark is appended after the from-point text in cell 0 of the
                        // last section row, so it follows the last printed data. The spacer row
                        // after it carries no text.
                        if (markend) tbl.Rows[x].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00005");
                    }
                    // Each ordinary section row closes with single inner edges. The spacer row
                    // after the last one has no text and no borders set on it here.
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // A section caption spans all seven columns. Its left edge uses the single
                    // style, unlike the point captions.
                    x += 1;
                    // Merging happens before any text is written, so only Cells[0] remains and
                    // only Col[0] of the data row is printed, centred; the other columns of a
                    // caption row are not shown.
                    tbl.Rows[x].MergeCellsEmpty(0, 6);
                    tbl.Rows[x].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrListU.Row[zz].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.center;
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_dashDotStroked, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    tbl.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            };
        }
    }
}
