/*
 * Builds one eight-column table of changed boundary points inside a Word document, using the DocX
 * (Novacode) library. The table holds a title block, a coordinate-system line, a two-level column
 * header with column numbers, one row per main point, and then a "3." section with a heading and
 * point rows for each part. All data comes from lstZU[0], which is read in two passes. The first
 * pass counts rows so the table can be created at its final size. The second fills rows top to
 * bottom through the cursor iRow, which moves down exactly one row per written row, so the count
 * and the fill must stay in step. Every data value passes through PB before it is appended. The
 * "$" marker in main point rows decides which rows become captions, and it is cleared from the
 * input data where it is not used.
 */
using System;
using System.Linq;
using Novacode;
using System.Drawing;


namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Карта изменений
        /// </summary>
        public void DOCX_ChangeZuData2(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            int iRow = 2;   // row to be appended

            // Count number of rows in Table for lstZU
            int CountRows = 0;
            iRow++;
            // Each part counts one row for its "Часть" heading plus one per point. This must match
            // the part loop below exactly.
            for (int z = 0; z < aNewZuData.lstZU[0].lstCZU.Count; z++)
            {
                CountRows++;
                // The inner loop adds one per point, so it has the same effect as adding
                // PointList8.Row.Count of that part. A part with no points still adds one, for its
                // heading row. Example: parts with 0 and 2 points give CountRows = 1 + 0 + 1 + 2 =
                // 4, which matches the heading and point rows the part loop writes later.
                for (int pp = 0; pp < aNewZuData.lstZU[0].lstCZU[z].PointList8.Row.Count; pp++)
                {
                    CountRows++;
                }
            }

            // The row budget is fixed before the table exists, because AddTable needs the final
            // count. There are 7 heading rows (indices 0 to 6) plus 1 row for the "3." heading,
            // which makes 8. The ninth row is a trailing spacer. The remaining rows are one per
            // main point and CountRows, which is one per part plus one per part point. Example: 5
            // main points and two parts with 3 and 4 points give CountRows = 2 + 3 + 4 = 9 and
            // RowCount = 5 + 9 + 9 = 23. Filling uses indices 0 to 21 and leaves index 22 as the
            // spacer. Any new heading row or changed filter must change this formula too, or
            // t.Rows[iRow] runs past the end.
            int RowCount = aNewZuData.lstZU[0].PointList8.Row.Count + 9 + CountRows;

            // All RowCount rows and exactly eight columns are created in this one call. Nothing
            // later adds or removes rows, so every t.Rows[...] index below must fall between 0 and
            // RowCount - 1. Every cell index in the code assumes these eight columns as they are
            // before any horizontal merge.
            var table = document.AddTable(RowCount, 8);
            // Right alignment only places the table against the right side of the text area. Its
            // width comes from the fixed cell widths set below, not from this setting.
            table.Alignment = Alignment.right;
            // The lines in this table are drawn by the SetBorder calls on single cells throughout
            // the method, each cell getting its own sides. A cell that gets no SetBorder call,
            // such as the title cell in row 0, is left without its own frame.
            table.Design = TableDesign.TableNormal;
            // ColumnWidth keeps each column at the width given to its cells in the loop below
            // rather than fitting it to its text. This keeps the four coordinate columns the same
            // size in every row, whatever the length of the values.
            table.AutoFit = AutoFit.ColumnWidth;


            // Every edit after this line goes through the returned t, the table as placed in the
            // document, and never through the local table object again. Row and cell indices below
            // refer to t.
            var t = document.InsertTable(table);

            // Each row keeps its content on one page. The widths are the same for every row:
            // columns 0, 5, 6 and 7 are wider, and 1 to 4 hold the coordinates. The total is 4 ×
            // 94.488 + 4 × 75.591 ≈ 680.3. Changing one column's width shifts the whole table's
            // width.
            for (int i = 0; i < RowCount; i++)
            {
                t.Rows[i].BreakAcrossPages = false;
                // Widths are applied here, before any merge, while every row still has all eight
                // cells. After a horizontal merge such as MergeCellsEmpty(0, 7), Cells[7] no
                // longer exists in that row, so this loop must stay ahead of all merging code. The
                // loop also covers the spacer row and the rows that become merged headings.
                t.Rows[i].Cells[0].Width = 94.48818969726562;
                t.Rows[i].Cells[1].Width = 75.5905532836914;
                t.Rows[i].Cells[2].Width = 75.5905532836914;
                t.Rows[i].Cells[3].Width = 75.5905532836914;
                t.Rows[i].Cells[4].Width = 75.5905532836914;
                t.Rows[i].Cells[5].Width = 94.48818969726562;
                t.Rows[i].Cells[6].Width = 94.48818969726562;
                t.Rows[i].Cells[7].Width = 94.48818969726562;
            }

            // The last row is the spare row counted as +9 in RowCount. It is never filled, and
            // this makes it only a few points tall so it reads as a thin closing line.
            t.Rows[RowCount - 1].Height = 3.7795276641845703;

            // MergeCellsEmpty(0, 7) joins all eight cells of the row into one, so from here on
            // Cells[0] is the whole row and higher indices in this row no longer exist. The title
            // row gets no borders and is not bold, unlike the subtitle row below it.
            t.Rows[0].MergeCellsEmpty(0, 7);
            // Append adds a run to the first paragraph of the cell. Font, FontSize and the other
            // calls in the chain format only that run, while the final Alignment assignment
            // applies to the whole paragraph. Every text cell below uses the same chain shape,
            // with only the size, weight, italics and alignment changing.
            t.Rows[0].Cells[0].Paragraphs.First().Append("Раздел 3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 1 is merged the same way as row 0. Its text, its four borders and the
            // TableHeader flag below all rely on the merge having left a single cell at index 0.
            t.Rows[1].MergeCellsEmpty(0, 7);
            t.Rows[1].Cells[0].Paragraphs.First().Append("Сведения о местоположении измененных (уточненных) границ объекта").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            // The subtitle cell is the first framed cell in the table. It gets a full box of four
            // single black borders, and every later framed cell repeats these four SetBorder calls
            // with the same style, size and colour.
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Only the subtitle row is flagged as a header row, so Word repeats it at the top of
            // each page the table spans; the "Раздел 3" row above it is not repeated.
            t.Rows[1].TableHeader = true;

            
            // Row indices from here on are absolute: 2 is the coordinate-system row and 3 is the
            // "2." heading. Rows 4 and 5 hold the two-level column header and row 6 holds the
            // column numbers. Data rows start at 7.
            iRow = 2;


            // Row 2 becomes one cell with two runs in one paragraph: the bold size 11 label here,
            // and the italic, underlined size 14 value appended next. Each run keeps its own
            // formatting, because the chained calls act only on the text just appended.
            t.Rows[iRow].MergeCellsEmpty(0, 7);
            // The label ends with two spaces, and these are the only gap between it and the value
            // run appended after it on the same line.
            t.Rows[iRow].Cells[0].Paragraphs.First().Append("1. Система координат  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.left;
            // The coordinate system text comes from the first plot only. This method reads
            // lstZU[0] throughout, so lstZU must hold at least one element, or the index throws
            // before any table is added.
            t.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].Kat)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14).Italic().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // This is the only row in the table with a fixed height apart from the thin spacer.
            // All other rows have no height set by this method.
            t.Rows[iRow].Height = 35.52756118774414;
            t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            iRow++;
            // The "2." heading row is merged and framed like the "1." row, but it has no value run
            // and no fixed height. The points it introduces start three rows further down, at
            // index 7, after the two header rows and the column-number row.
            t.Rows[iRow].MergeCellsEmpty(0, 7);
            t.Rows[iRow].Cells[0].Paragraphs.First().Append("2. Сведения о характерных точках границ объекта").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.left;
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            iRow++;
            // MergeCellsInColumn(7, iRow, iRow + 1) joins column 7 of rows 4 and 5 vertically. The
            // heading text goes into the top cell, and the cell in row 5 stays in that row as the
            // lower part of the merge, with its index unchanged. This is why Rows[iRow +
            // 1].Cells[7] can still be addressed below.
            t.MergeCellsInColumn(7, iRow, iRow + 1);
            // Header texts are bold, centred and size 11. Column 7 is one of the wide columns and
            // holds the longest heading, which wraps inside the merged two-row block.
            t.Rows[iRow].Cells[7].Paragraphs.First().Append("Описание обозначения точки на местности (при наличии)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            // The lower half of a vertically merged header gets only left and right borders, so
            // the side lines continue down the merged block. The same pattern follows for columns
            // 6, 5 and 0.
            t.Rows[iRow + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Column 6 repeats the column 7 pattern: a vertical merge of rows 4 and 5, the text
            // and a full box on the top cell, and side borders only on the lower cell.
            t.MergeCellsInColumn(6, iRow, iRow + 1);
            t.Rows[iRow].Cells[6].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Columns 7, 6 and 5 are handled in descending order. Vertical merges leave every cell
            // in place, so their order among themselves shifts no index. Only the horizontal
            // merges further down change indices in row 4.
            t.MergeCellsInColumn(5, iRow, iRow + 1);
            // The heading for the method of determining coordinates goes in column 5, one of the
            // wide columns. The two coordinate headings share the four narrow columns 1 to 4
            // between them.
            t.Rows[iRow].Cells[5].Paragraphs.First().Append("Метод определения координат характерной точки").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Horizontal merges in this row go from right to left, 3-4 before 1-2. Merging removes
            // cells and shifts every later index down, so merging 1-2 first would move the old
            // cells 3 and 4 to 2 and 3. Columns 5 to 7 are merged vertically before either
            // horizontal merge, while their indices are still the original ones.
            t.Rows[iRow].MergeCellsEmpty(3, 4);
            // After merging 3 and 4, row 4 holds cells 0 to 6. Index 3 is the merged
            // changed-coordinates cell, and indices 4 to 6 now refer to the old columns 5 to 7,
            // which is why those columns were handled first.
            t.Rows[iRow].Cells[3].Paragraphs.First().Append("Измененные (уточненные) координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            // Merging 1 and 2 leaves six cells in row 4: cell 0, the merged 1-2 at index 1, the
            // merged old 3-4 at index 2, and the old columns 5 to 7 at indices 3 to 5. Cells[1]
            // here is the merged existing-coordinates heading.
            t.Rows[iRow].MergeCellsEmpty(1, 2);
            t.Rows[iRow].Cells[1].Paragraphs.First().Append("Существующие координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Column 0 is merged vertically only after the horizontal merges. Its index is not
            // shifted by them, but this call must stay after any change that alters cells to its
            // left in this row.
            t.MergeCellsInColumn(0, iRow, iRow + 1);
            // The top cell of column 0 gets the point-designation heading. As with columns 5 to 7,
            // the lower cell in row 5 gets only side borders, so the merged block is framed as one
            // cell.
            t.Rows[iRow].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // The second header row was never merged horizontally, so its cells still have eight
            // indices. Cells 1 to 4 here sit under the two merged "coordinates" headings, giving X
            // and Y for the existing coordinates and again for the changed ones.
            iRow++;
            // Within each coordinate pair, X goes in the lower-index column and Y in the higher
            // one: columns 1 and 3 are X, and 2 and 4 are Y. The data rows put Col[1] to Col[4]
            // into these same columns, so each input point row must list its values in this order.
            t.Rows[iRow].Cells[4].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[3].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[2].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[1].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Row 6 holds the column numbers. After this step iRow is 6, and the point loop moves
            // it down before each write, so the first point row is written at index 7.
            iRow++;
            // The column numbers run 1 to 8 left to right. The cells are filled from 7 down to 0,
            // but each number names its own column.
            t.Rows[iRow].Cells[7].Paragraphs.First().Append("8").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[6].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[5].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[4].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[iRow].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // The column-number cells share the header style: bold, centred, size 11, with a full
            // box. The data rows below switch to italic and left alignment.
            t.Rows[iRow].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            #region TABLE_BODY_MODIFY_DATA
            // Each point row must have at least eight Col entries, because columns 0 to 7 are read
            // by index.
            for (int i = 0; i < aNewZuData.lstZU[0].PointList8.Row.Count; i++)
            {
                // A row whose Col[1] is "$" and whose Col[0] is not empty becomes a caption: the
                // else branch writes Col[0] across all eight merged cells. Every other row is a
                // data row. Either way each source row takes exactly one table row, which is what
                // the RowCount formula relies on. The single & evaluates both comparisons and
                // gives the same truth value as && here.
                if (!((aNewZuData.lstZU[0].PointList8.Row[i].Col[1] == "$") & (aNewZuData.lstZU[0].PointList8.Row[i].Col[0] != String.Empty)))
                {
                    // A "$" in a row with an empty Col[0] is cleared to "" before printing. This
                    // writes back into aNewZuData itself, so that row no longer carries the "$"
                    // marker after this method runs.
                    if (aNewZuData.lstZU[0].PointList8.Row[i].Col[1] == "$") aNewZuData.lstZU[0].PointList8.Row[i].Col[1] = "";
                    // iRow is moved down before the row is written, so each pass uses the next
                    // free index. With iRow at 6 after the column numbers, main point i lands at
                    // row 7 + i. Example: 5 points fill rows 7 to 11.
                    iRow++;
                    // Cells are written from column 7 down to column 0. Each cell gets the value
                    // from the matching Col index, italic, left-aligned, size 11, with a full
                    // four-sided box. No cell in a data row is merged, so all eight indices are
                    // valid in this branch.
                    t.Rows[iRow].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[7])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[6])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    // Col[4] to Col[1] go into the narrow coordinate columns, under the X and Y
                    // labels of row 5. Col[1] and Col[2] sit under the existing coordinates, and
                    // Col[3] and Col[4] sit under the changed ones.
                    t.Rows[iRow].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    // For a row whose "$" was cleared just above, both Col[0] and Col[1] reach PB
                    // as empty strings, while columns 2 to 7 of that row are printed as usual.
                    t.Rows[iRow].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Col[0] fills the leftmost wide column, under the point-designation heading
                    // and the column number 1.
                    t.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    iRow++;
                    // The caption row is merged into one cell before writing, so only Cells[0] is
                    // used. Unlike data rows, its text is centred. Col[1] to Col[7] of that source
                    // row are not printed. Example: a source row with Col[0] = "A" and Col[1] =
                    // "$" prints A centred across the full table width.
                    t.Rows[iRow].MergeCellsEmpty(0, 7);
                    t.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList8.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.center;
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            // This heading follows the last main point directly. Its index depends on every branch
            // above having advanced iRow by exactly one.
            iRow++;
            // Example: with 5 main points in rows 7 to 11, this heading lands at row 12, the one
            // extra heading row included in the +9 of RowCount. When lstCZU is empty, RowCount is
            // 5 + 9 + 0 = 14, so this heading at 12 is the last written row and row 13 is the
            // spacer.
            t.Rows[iRow].MergeCellsEmpty(0, 7);
            t.Rows[iRow].Cells[0].Paragraphs.First().Append("3. Сведения  о  характерных  точках  части  (частей)  границы объекта").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.left;
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // An empty lstCZU leaves only the "3." heading. The rows reserved for parts are then
            // zero, so the spacer still ends up last.
            for (int zz = 0; zz < aNewZuData.lstZU[0].lstCZU.Count; zz++)
            {
                // Each part starts with its own merged heading row. Example: after the "3."
                // heading at row 12, a first part with 3 points takes row 13 for its heading and
                // rows 14 to 16 for its points. A second part with 4 points then takes row 17 and
                // rows 18 to 21.
                iRow++;
                // Only the part heading row is merged. The point rows that follow keep all eight
                // cells, so their column indices match the header columns.
                t.Rows[iRow].MergeCellsEmpty(0, 7);
                // KN is concatenated directly, so a null KN prints "Часть " with nothing after it.
                t.Rows[iRow].Cells[0].Paragraphs.First().Append("Часть " + aNewZuData.lstZU[0].lstCZU[zz].KN).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.left;
                // The part heading is boxed, bold and left-aligned, the same style as the numbered
                // section headings, and it is not italic like the data rows.
                t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Part points have no "$" caption handling. Every row here is printed as an
                // eight-column data row as it stands.
                for (int i = 0; i < aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row.Count; i++)
                {
                    // As in the main loop, iRow is moved down first. The last part point lands at
                    // RowCount - 2, which is row 21 in the example above with RowCount 23, so the
                    // spacer at RowCount - 1 stays empty. If this loop and the counting loop at
                    // the top ever differ, rows are either left blank before the spacer or indexed
                    // past the end.
                    iRow++;
                    // Part point rows copy the main data-row style cell for cell: the value from
                    // the same Col index, italic, left-aligned, size 11, with a full box. Col[1]
                    // is not checked for "$", so such a value reaches PB unchanged, and each row
                    // must still have at least eight Col entries.
                    t.Rows[iRow].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[7])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[6])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    // Col[1] to Col[4] of part points fill the same X and Y columns as the main
                    // points: existing coordinates in columns 1 and 2, changed ones in 3 and 4.
                    t.Rows[iRow].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[zz].PointList8.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    
                }
            }

            #endregion
         }
        
    }
}
