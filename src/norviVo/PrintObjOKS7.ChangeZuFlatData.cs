/*
 * Builds one fixed-layout, three-column Word table of premises and parking-space characteristics
 * in a Novacode DocX document, then adds a tiny spacer paragraph after it. The method creates a
 * 15-row table and inserts it. It then sizes and borders every cell by hand and fills the rows
 * from top to bottom: a title row, a column-header row, a column-number row, eleven data rows and
 * a thin closing row. Each data value is read from the first entry of aNewZuData.lstZU, at
 * BuildingList.Row[0] through Row[10], column 0, and is passed through PB before it is written. A
 * single running index, currRow, tracks the position, so the order of the blocks decides which row
 * each characteristic lands in.
 */
using Novacode;
using System.Drawing;
using System.Linq;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
       

        /// <summary>
        /// aNewZuData.lstZU must have at least one entry, and that entry's BuildingList must have
        /// at least 11 rows, each with a Col[0]. Only lstZU[0] is read, however many entries the
        /// list holds. If the data is shorter, an index fails partway through, and by then the
        /// table has already been inserted into the document with some rows filled and the rest
        /// blank. The eonnum text is joined onto the title.
        /// </summary>
        public void DOCX_ChangeZuFlatData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {
            // вставляем первую таблицу – Заголовочную
            int currRow = 14;
            // rowsCount is 14 + 1 = 15: one title row, one header row, one column-number row,
            // eleven data rows and one closing strip. currRow starts at 14 only to derive this
            // count. The blocks below advance currRow exactly 14 times, so the last block lands on
            // index 14. Adding a characteristic row means raising this 14 and shifting every later
            // block.
            int rowsCount = currRow + 1;
            // Column 0 holds the item number, column 1 the fixed label and column 2 the value
            // taken from the data.
            Table thNew1 = document.AddTable(rowsCount, 3);
            // Right alignment moves the table as a whole within the page width. Text alignment
            // inside the cells is set separately on each paragraph below.
            thNew1.Alignment = Alignment.right;
            // The TableNormal design carries no style borders. That is why every bordered cell
            // below sets its own four lines, and any side that is not set shows no line.
            thNew1.Design = TableDesign.TableNormal;
            // ColumnWidth autofit keeps the columns at the explicit widths set in the loop,
            // instead of resizing them to fit their contents.
            thNew1.AutoFit = AutoFit.ColumnWidth;

            // All later sizing, merging and text go to thNew, the table object returned by
            // InsertTable, not to the detached thNew1. The alignment, design and autofit above
            // were set on thNew1 before it was inserted.
            Table thNew = document.InsertTable(thNew1);

            // установим ПАРАМЕТРЫ
            for (int j = 0; j < rowsCount; j++)
            {
                // The loop visits every row, index 0 to 14. Rows are not allowed to break across
                // pages, so a long value in column 2 moves its whole row to the next page instead
                // of splitting it.
                thNew.Rows[j].BreakAcrossPages = false;
                // The two text columns are equal, and each is exactly four times the number
                // column: 75.5905532836914 × 4 = 302.362213134766. Widths are set on each cell in
                // every row, because nothing else here sizes the columns.
                thNew.Rows[j].Cells[0].Width = 75.5905532836914;
                thNew.Rows[j].Cells[1].Width = 302.362213134766;
                thNew.Rows[j].Cells[2].Width = 302.362213134766;
            }
            // Index 14, the last row, becomes a thin strip. The same height is assigned again when
            // that row is filled at the end, so both assignments must be changed together.
            thNew.Rows[rowsCount - 1].Height = 3.77952766418457;

            // From here currRow is the running row index, starting at the title row.
            currRow = 0;
            // Columns 0 to 2 of the title row go to MergeCellsEmpty before anything is written.
            // After that, only Cells[0] of this row is filled and bordered.
            thNew.Rows[currRow].MergeCellsEmpty(0, 2);
            Paragraph p0 = thNew.Rows[currRow].Cells[0].Paragraphs.First();

            // eonnum is appended with no separator, so any leading space must come from the
            // caller; under C# string concatenation a null eonnum simply adds nothing. The title
            // is 11-point bold, one size larger than all other text in the table. The chain ends
            // by centring the paragraph.
            p0.Append("Характеристики помещений, машино-мест в здании, сооружении" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;

            // All four sides get a single black line of size one. With the TableNormal design this
            // is the only frame the title cell has.
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // The title row and the header row share this fixed height, and their content is
            // centred vertically. No height is set on the data rows at all.
            thNew.Rows[currRow].Height = 35.5275611877441;
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 1 holds the column headers, filled from the right-hand column to the left.
            currRow++;
            // Same height as the title row, so the two top rows match.
            thNew.Rows[currRow].Height = 35.5275611877441;
            // The value-column header is written first. Each cell is addressed by its index, so
            // the order of the three cells within a row does not affect the result.
            Paragraph p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            // Header for column 1, the name of the characteristic, in the same 10-point bold
            // centred style.
            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Наименование характеристики").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // This header sits above the item numbers that the data rows write into column 0.
            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 2 numbers the columns 1, 2, 3 from left to right. Writing starts at column 2, so
            // the first text written here is "3".
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            // The column numbers are bold like the header row above, while the data rows below use
            // regular weight for their numbers and labels.
            p1.Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;




            // Row 3 begins the data rows. Each data row k from 3 to 13 shows BuildingList.Row[k -
            // 3]: for example, row 3 shows Row[0], row 9 shows Row[6] and row 13 shows Row[10].
            currRow++;
            // Column 0 of rows 3 and 4 is merged into one cell, so both vellenixl-number rows fall
            // under item "1". The merge is done before row 4 is filled, and row 4 still writes its
            // own "1" into the merged-away cell.
            thNew.MergeCellsInColumn(0, currRow, currRow + 1);

            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            // Values are 10-point italic and left-aligned, which sets them apart from the
            // regular-weight labels in column 1. PB is applied to each raw Col[0] before it is
            // appended.
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[0].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            // Labels in column 1 are fixed text, and only column 2 depends on the data. Here the
            // label asks for the cadastral or earlier registration number of the premises or
            // parking space.
            p1.Append("Кадастровый номер либо ранее присвоенный государственный учетный номер помещения, машино-места (кадастровый, инвентарный или условный номер)").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            // Item numbers in the data rows are regular weight and centred, unlike the bold column
            // numbers in row 2.
            p1.Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 4 is the second half of item 1 and carries the label for the source property's
            // cadastral number.
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            // Row 4 shows BuildingList.Row[1], the source object's vellenixl number, as the second
            // part of item 1.
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[1].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Кадастровый номер исходного объекта недвижимости (объектов недвижимости)").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 5 is item 2, the floor number and floor type, taken from BuildingList.Row[2].
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[2].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Номер, тип этажа (этажей), на котором (которых) расположено помещение, машино-место").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            // Item 2 takes a single row, so its column-0 cell is not merged with any neighbour.
            p1.Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 6 is item 3, the designation of the premises on the floor plan, taken from
            // BuildingList.Row[3].
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[3].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Обозначение (номер) помещения, машино-места на поэтажном плане").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            // Item 3 is also a single row with its own number cell.
            p1.Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Rows 7 to 9 together form item 4: address, location and location supplement, taken
            // from Row[4], Row[5] and Row[6] in that order.
            currRow++;
            // Column 0 of rows currRow to currRow + 2, that is rows 7, 8 and 9, is merged into one
            // cell under item 4, in the same way that rows 3 and 4 share item 1. The merge is done
            // before any of the three rows is filled.
            thNew.MergeCellsInColumn(0, currRow, currRow + 2);
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            // The address value goes in the first row of the item-4 group.
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[4].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Адрес помещения, машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            // This "4" goes into the top cell of the merged column-0 range that spans rows 7 to 9.
            p1.Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 8 carries the location, taken from BuildingList.Row[5].
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[5].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Местоположение помещения, машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            // Row 8 writes the same number 4 as row 7, because both rows sit inside the merged
            // item-4 cell.
            p1.Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 9 carries the location supplement, taken from BuildingList.Row[6]. It is the
            // last row of the merged item-4 group.
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[6].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Дополнение местоположения помещения, машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            // Row 9 closes the merged range that began at row 7. The next block, row 10, has its
            // own unmerged number cell again.
            p1.Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 10 is item 5, the purpose of the premises, taken from BuildingList.Row[7]. From
            // here to the end, each item takes exactly one row.
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[7].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Назначение помещения").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 11 is item 6, the permitted use type or types, taken from BuildingList.Row[8].
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[8].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Вид (виды) разрешенного использования помещения").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 12 is item 7, the area in square metres, taken from BuildingList.Row[9].
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            // The area is written as whatever text PB returns. No number formatting or unit is
            // added here, and the unit appears only in the label.
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[9].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Площадь помещения, машино-места (P), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 13 is item 8, the name of the premises, taken from BuildingList.Row[10]. This is
            // the highest index read, which is why BuildingList needs at least 11 rows.
            currRow++;
            p1 = thNew.Rows[currRow].Cells[2].Paragraphs.First();
            p1.Append(PB(aNewZuData.lstZU[0].BuildingList.Row[10].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[1].Paragraphs.First();
            p1.Append("Наименование помещения").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();
            p1.Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 14, the closing strip, is the last row. currRow now equals rowsCount - 1, which
            // confirms that all 15 rows have been used.
            currRow++;
            // The strip's three columns go to MergeCellsEmpty just as the title row's did, leaving
            // Cells[0] as the only cell that is written to.
            thNew.Rows[currRow].MergeCellsEmpty(0, 2);
            p1 = thNew.Rows[currRow].Cells[0].Paragraphs.First();


            // The strip holds only a single space, in 10-point text, so it adds no visible
            // content.
            p1.Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Only left and right borders are set on this row. It carries the table's side lines
            // down to the end but draws no top or bottom line of its own, so the bottom edge of
            // row 13 is the last horizontal line.
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            thNew.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Applies the same thin height that was given to this last row right after insertion.
            thNew.Rows[currRow].Height = 3.77952766418457;


            // A 1-point space paragraph with zero spacing before and after is added after the
            // table. Whatever is inserted next therefore starts outside the table, while the
            // spacer adds almost no height.
            Paragraph p1p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // Line spacing is zeroed twice, once through the property and once through
            // SetLineSpacing with the Line type, so the spacer does not keep the default line
            // height.
            p1p.LineSpacing = 0;
            p1p.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
