/*
 * Builds a three-column Word table of real-estate object characteristics at the end of a DocX
 * document, then adds a near-invisible spacer paragraph after it. DOCX_ChangeZuData_NMP creates a
 * 35-row grid and inserts it into the document before filling anything. It then fills the grid
 * strictly from top to bottom using one running row counter: a merged title row, a bold row of
 * column names, a bold row of column numbers, 31 data rows and a thin closing row. Each data row
 * has an item number in column 0, a fixed Russian label in column 1 and a value in column 2. Most
 * values come from the first entry of aNewZuData.lstZU; the last four are literal dashes. Rows
 * that share an item number have their column-0 cells merged vertically, so the row count, the
 * counter steps, the merge spans and the typed numbers must all stay in step.
 */
using System.Drawing;
using System.Linq;
using Novacode;
namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Appends the characteristics table for aNewZuData.lstZU[0] to document, with eonnum
        /// joined straight onto the title text. The method reads BuildingList.Row[0] through
        /// Row[26], column 0 only. The first list entry therefore needs at least 27 rows, each with
        /// a first column. The table is inserted before any cell is filled, so if an indexing call
        /// fails partway, document already holds a partly filled table.
        /// </summary>
        public void DOCX_ChangeZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {
            // 34 is the number of rows that carry content: title, column names, column numbers and
            // 31 data rows, indices 0 to 33. Every section addresses Rows[rRow] directly, so
            // adding or removing a data row means changing this count as well. Otherwise the
            // lookups run past the last row or leave trailing blank rows.
            int rNumRows = 34;
            // The extra row makes 35 rows in all. The last index, 34, is the thin closing strip:
            // it gets the small height after the setup loop and is filled by the final section.
            int rNumRowsAll = rNumRows + 1;
            // Column 0 holds the item number, column 1 the characteristic's label and column 2 its
            // value. Rows and columns are all created here; nothing later adds or removes any.
            Table t = document.AddTable(rowCount: rNumRowsAll, columnCount: 3);
            // Right-aligns the whole table block; text alignment inside the cells is set per
            // paragraph further down.
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            // The autofit mode is set on t before insertion. The per-cell widths come afterwards,
            // on the inserted table tche.
            t.AutoFit = AutoFit.ColumnWidth;

            // From here on, every change goes through tche, the table object that InsertTable
            // returns, and never through t. The insert puts the empty grid into document first,
            // and the cells are then filled in place.
            Table tche = document.InsertTable(t);
            // Assigned only once, to the spacer paragraph written after the table is complete.
            Paragraph pche;

            // rRow is the row cursor shared by every section of the method. Each section writes
            // Rows[rRow] and then increments it, so the order of the sections in the code is
            // exactly the order of the rows in the table.
            int rRow;
            // Applies the same geometry to all 35 rows, including the title and closing rows that
            // are merged later. The loop leaves rRow at 35, which is why the header section resets
            // it.
            for (rRow = 0; rRow < rNumRowsAll; rRow++)
            {
                // Keeps each row whole on one page. Long labels, such as the cultural-heritage
                // texts near the end, are never split across a page break.
                tche.Rows[rRow].BreakAcrossPages = false;
                // Column 0 is 75.59 wide. Columns 1 and 2 are each exactly four times that,
                // 302.36, so the three columns total about 680.31 in the same unit. A width change
                // that should keep this proportion must edit all three lines.
                tche.Rows[rRow].Cells[0].Width = 75.5905532836914;
                tche.Rows[rRow].Cells[1].Width = 302.3622131347656;
                tche.Rows[rRow].Cells[2].Width = 302.3622131347656;

            }
            // Only the last row, index 34, gets this small height of 3.78. The title and
            // column-name rows are set to 35.53, which is 9.4 times as tall. The closing section
            // sets the same 3.78 again.
            tche.Rows[rNumRowsAll - 1].Height = 3.7795276641845703;
            
            #region Заголовок таблицы

            // Header section, rows 0 to 2: title, column names, then column numbers. The cursor is
            // set back to 0 because the setup loop left it at 35.
            rRow = 0;
            //
            //Название таблицы
            //
            tche.Rows[rRow].MergeCellsEmpty(0, 2);
            // The title is the fixed phrase followed directly by eonnum, with no separator added.
            // For example, eonnum " №2" gives "...недвижимости №2". A null eonnum adds nothing,
            // because C# string concatenation treats null as empty. Append returns the paragraph,
            // so Font, FontSize(11) and Bold chain on it, and the trailing Alignment assignment
            // centres that same paragraph. Each call constructs a System.Drawing FontFamily, which
            // throws ArgumentException if Times New Roman is not installed on the machine.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("Характеристики объекта недвижимости" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Only Cells[0] of row 0 gets text and borders, because the row was merged across
            // columns 0 to 2 just before. The four SetBorder calls outline the whole title band.
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Row 0 height is 35.53, the same as row 1, and 9.4 times the height of closing row
            // 34.
            tche.Rows[rRow].Height = 35.52756118774414;

            // Centres the title vertically within the 35.53-high row.
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Moves to row 1, the column-name row.
            rRow++;
            //
            //Значени есвойства
            //
            tche.Rows[rRow].Height = 35.52756118774414;

            // The heading of value column 2 is bold, 10 pt and centred. Everything below the title
            // uses 10 pt.
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append("Значение характеристики").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // The grid lines come only from these per-cell calls, each side single, size one and
            // black. Every bordered cell in the table repeats the same four calls.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Vertical centring lines up the short headings with each other when one cell wraps.
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            //
            //Наименование характериситки
            //
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Наименование характеристики").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Borders for the label-column heading, same style as the value heading beside it.
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Column 1 heading is centred vertically, matching the other two cells of row 1.
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //
            //Номер строки
            //
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // The number-column heading is the narrow 75.59-wide cell, so its short text fits on
            // one line.
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The last cell of row 1 is done; all three headings share bold, centred, 10 pt
            // formatting.
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Moves to row 2, where the columns are numbered.
            rRow++;
            //
            //Заголовки таблицы
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Row 2 labels the columns 3, 2, 1, filled from right to left. These digits are fixed
            // strings, not computed.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Centres digit 3 vertically in its cell.
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Column 1 is numbered 2.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Borders for the column-number cell of column 1.
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Column 0 is numbered 1. Like all header cells it is bold and centred; the data rows
            // below drop Bold and left-align columns 1 and 2.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Borders for the leftmost column-number cell; the header section ends after this
            // cell.
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The last header cell is done; rows 0 to 2 are now complete.
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The cursor is now 3, the first data row. From here on, source row Row[k] normally
            // lands on table row k + 3.
            rRow++;

            #endregion

            #region Данные в таблицу
            //
            //Тип объекта
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[0].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 3 value: the text PB returns for BuildingList.Row[0].Col[0] of lstZU[0]. Only
            // the first element of lstZU is ever read, however many it holds. Value cells are 10
            // pt, left-aligned and not bold.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Data cells are centred vertically like the header cells, so a short value lines up
            // with a label that wraps over several lines.
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Every label in column 1 is a fixed string. Only column 2 depends on the input data,
            // apart from the four dash rows at the end.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Вид объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 1, centred. Item numbers are literal strings typed for each row, not
            // derived from rRow, so inserting a row means renumbering the following sections by
            // hand.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 4.
            rRow++;
            //
            //Кадастровый номер
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[1].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 4 takes its value from BuildingList.Row[1]. The source index stays at table row
            // minus 3 up to row 22, which reads Row[19].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label for the cadastral-number row; a single-row item, so its number cell is not
            // merged.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Кадастровый номер объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 2.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 5, the first row of a two-row item.
            rRow++;
            //
            //Ранее присвоенный номер
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 1);
            // The merge issued just before this line, MergeCellsInColumn(0, 5, 6), joins the
            // column-0 cells of rows 5 and 6, which both belong to item 3. It runs before row 5 is
            // written, and its end index is inclusive: a group of n rows ends at rRow + n - 1. The
            // value comes from BuildingList.Row[2].
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[2].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The longest label so far. It wraps inside the 302.36-wide column, and the row grows
            // to fit, because no data row has a fixed height.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Ранее присвоенный государственный учетный номер объекта недвижимости (кадастровый, инвентарный или условный номер)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item 3 is written into the top cell of the rows 5–6 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 6, the second row of the item 3 span.
            rRow++;
            //
            //Кадастровый номер исходного объекта
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[3].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 6 value comes from BuildingList.Row[3]. Its column-0 cell is the lower half of
            // the span merged at row 5.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label for the source object's cadastral number, the second characteristic
            // grouped under item 3.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Кадастровый номер исходного объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The same "3" is also appended to this lower cell of the span, so every row of a
            // merged group carries the same item-number text.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 7; the item 3 span is finished.
            rRow++;
            //
            //Кадастровый номер земельного участка
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[4].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 7, item 4, is a single row. Its value comes from BuildingList.Row[4].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label refers to one or several land plots. The value cell still receives exactly
            // one PB result, whatever it contains.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Кадастровый номер земельного участка (земельных участков), в пределах которого (которых) расположен объект недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 4.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 8.
            rRow++;
            //
            //Кадастровый номер квартала
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[5].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 8, item 5. Its value comes from BuildingList.Row[5].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The cadastral-quarter label, the last single-row item before the first four-row
            // group.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Номер кадастрового квартала (кадастровых кварталов), в пределах которого (которых) расположен объект недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 5.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 9, the start of the first four-row group.
            rRow++;
            //
            //Кадастровый номер инного объекта
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 3);
            // MergeCellsInColumn(0, 9, 12), issued just before, spans four rows, 9 to 12, all of
            // them item 6, because the end index rRow + 3 is inclusive. Row 9 takes its value from
            // BuildingList.Row[6].
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[6].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The first of four item-6 characteristics: the enclosing object's cadastral number.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Кадастровый номер иного объекта недвижимости, в пределах (в составе) которого расположен объект недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "6" goes into the top cell of the rows 9–12 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 10.
            rRow++;
            //
            //номер, тип этажа
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[7].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 10 takes its value from BuildingList.Row[7].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The floor label for a premises. The next row asks the same for a parking space, and
            // both remain under item 6.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Номер, тип этажа (этажей), на котором (которых) расположено помещение").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second of four "6" entries in the merged span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 11.
            rRow++;
            //
            //Номер, тип этажа машиноместо
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[8].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 11 takes its value from BuildingList.Row[8].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Floor number and type for a parking space, the third row of item 6.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Номер, тип этажа, на котором расположено машино-место").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The third "6" of the span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 12, the last row of item 6.
            rRow++;
            //
            //Обозначение помещения
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[9].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 12 takes its value from BuildingList.Row[9]. It closes the span merged at row 9,
            // exactly four rows after it started.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The designation on the floor plan, the last item-6 characteristic.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Обозначение (номер) помещения, машино-места на поэтажном плане").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The fourth and last "6".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 13; the next group also spans four rows.
            rRow++;
            //
            //Адрес
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 3);
            // MergeCellsInColumn(0, 13, 16) groups rows 13 to 16 under item 7. Row 13 takes its
            // address value from BuildingList.Row[10].
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[10].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The address label, the first of the four item-7 rows.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Адрес объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "7" goes into the top cell of the rows 13–16 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 14.
            rRow++;
            //
            //Дата
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[11].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 14 takes its value from BuildingList.Row[11]. It is placed as text like every
            // other value; no date formatting happens here.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label about the last update date in the state address register.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Дата последнего обновления записи в государственном адресном реестре").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second "7".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 15.
            rRow++;
            //
            //Местоположение объекта недвижимости
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[12].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 15 takes its value from BuildingList.Row[12].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The location label, used alongside the address row of the same item.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Местоположение объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The third "7".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 16, the last row of item 7.
            rRow++;
            //
            //Уточненное месторолжение
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[13].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 16 takes its value from BuildingList.Row[13]. It closes the rows 13–16 span.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The location-supplement label, the last item-7 characteristic.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Дополнение местоположения объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The fourth "7".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 17.
            rRow++;
            //
            //Назначение
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 1);
            // MergeCellsInColumn(0, 17, 18) joins rows 17 and 18 under item 8. Row 17 takes its
            // value from BuildingList.Row[14].
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[14].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The purpose-of-object label.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Назначение объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "8" goes into the top cell of the rows 17–18 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("8").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 18.
            rRow++;
            //
            //Проектируемое назначение
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[15].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 18 takes its value from BuildingList.Row[15].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The projected purpose of an unfinished construction object, grouped with the purpose
            // row above it.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Проектируемое назначение объекта незавершенного строительства").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second "8".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("8").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 19.
            rRow++;
            //
            //Наименование
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[16].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 19, item 9, is a single row. Its value comes from BuildingList.Row[16].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The object-name label.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Наименование объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 9.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("9").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 20.
            rRow++;
            //
            //Этажность
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 1);
            // MergeCellsInColumn(0, 20, 21) joins rows 20 and 21 under item 10. Row 20 takes its
            // value from BuildingList.Row[17].
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[17].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The total number of floors. The next row holds the underground share of it.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Количество этажей объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "10" goes into the top cell of the rows 20–21 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("10").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 21.
            rRow++;
            //
            //Подземных этажей
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[18].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 21 takes its value from BuildingList.Row[18].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // This short label only makes sense under row 20, which is why the two rows share one
            // merged item number.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("в том числе подземных").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second "10".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("10").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 22.
            rRow++;
            //
            //Материал наружных стен
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[19].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 22, item 11, takes its value from BuildingList.Row[19]. It is the last row where
            // the source index equals the table row minus 3.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The exterior-wall material label.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Материал наружных стен здания").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 11.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("11").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 23.
            rRow++;
            //
            //Год ввода в эксплуатацию после строительства
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 1);
            // MergeCellsInColumn(0, 23, 24) joins rows 23 and 24 under item 12. Here the source
            // index jumps: table row 23 shows BuildingList.Row[21], and row 24 shows Row[20]. So
            // the row − 3 mapping does not hold for these two rows, and changing either index
            // needs the other in view.
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[21].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The commissioning-year label. Its value is the one read from Row[21].
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Год ввода объекта недвижимости в эксплуатацию по завершении его строительства").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "12" goes into the top cell of the rows 23–24 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("12").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 24.
            rRow++;
            //
            //Год окончания строительства
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[20].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 24 takes its value from BuildingList.Row[20], the index skipped by the row
            // above.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The construction-completion-year label.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Год завершения строительства объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second "12".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("12").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 25.
            rRow++;
            //
            //Площадь объекта недвижимости (P)
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[22].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 25, item 13, takes its value from BuildingList.Row[22]. From here the mapping is
            // row − 3 again: 25 − 3 = 22.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The area label, with square metres written into the label text. The value cell adds
            // no unit of its own.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Площадь объекта недвижимости (P), м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 13.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("13").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 26.
            rRow++;
            //
            //Вид разрешеного
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[23].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 26, item 14, takes its value from BuildingList.Row[23].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The permitted-use label.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Вид (виды) разрешенного использования объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 14.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("14").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 27.
            rRow++;
            //
            //Основная характеристика
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 1);
            // MergeCellsInColumn(0, 27, 28) joins rows 27 and 28 under item 15. Row 27 takes its
            // value from BuildingList.Row[24].
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[24].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The main characteristic of a structure and its value, paired with its projected
            // counterpart in the next row.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Основная характеристика сооружения и ее значение").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "15" goes into the top cell of the rows 27–28 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("15").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 28.
            rRow++;
            //
            //Проектируемое значение характеристики,
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[25].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 28 takes its value from BuildingList.Row[25].
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The projected main characteristic for unfinished construction.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Основная характеристика объекта незавершенного строительства и ее проектируемое значение").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second "15".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("15").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 29.
            rRow++;
            //
            //Степень строительства
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].BuildingList.Row[26].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Row 29, item 16, takes its value from BuildingList.Row[26]. This is the highest
            // source index read, so 27 source rows, 0 to 26, are needed.
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label carries the percent sign. The value is placed as PB returns it, with no %
            // added.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Степень готовности объекта незавершенного строительства, %").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 16.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("16").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 30, the start of the last four-row group.
            rRow++;
            //
            //Культурного наследия
            //
            tche.MergeCellsInColumn(0, rRow, rRow + 3);
            // MergeCellsInColumn(0, 30, 33) groups rows 30 to 33 under item 17. From here on, the
            // value column holds a literal "-" and nothing is read from aNewZuData.
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append("-").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The first cultural-heritage label. Its length makes this row much taller than the
            // value beside it.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Сведения о включении объекта недвижимости в единый государственный реестр объектов культурного наследия (памятников истории и культуры) народов Российской Федерации").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "17" goes into the top cell of the rows 30–33 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("17").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 31.
            rRow++;
            //
            //Регистрационный
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append("-").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The longest label in the table. The row must still fit on one page, because rows are
            // not allowed to break across pages.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Регистрационный номер, вид и наименование объекта недвижимости в едином государственном реестре объектов культурного наследия (памятников истории и культуры) народов Российской Федерации либо регистрационный номер учетной карты объекта, представляющего собой историко-культурную ценность, вид и наименование выявленного объекта культурного наследия").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The second "17".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("17").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 32.
            rRow++;
            //
            //Реквизиты решений
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append("-").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label about the decisions on inclusion in the heritage register.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Реквизиты решений Правительства Российской Федерации, органов охраны объектов культурного наследия о включении объекта недвижимости в единый государственный реестр объектов культурного наследия (памятников истории и культуры) народов Российской Федерации либо об отнесении объекта недвижимости к выявленным объектам культурного наследия, подлежащим государственной охране").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The third "17".
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("17").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 33, the last data row.
            rRow++;
            //
            //Реквизиты документа
            //
            tche.Rows[rRow].Cells[2].Paragraphs.First().Append("-").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The label about the document that sets the preservation requirements, the last
            // characteristic in the table.
            tche.Rows[rRow].Cells[1].Paragraphs.First().Append("Реквизиты документа, на основании которого установлены требования к сохранению, содержанию и использованию объектов культурного наследия (памятников истории и культуры) народов Российской Федерации, требования к обеспечению доступа к таким объектам либо выявленного объекта культурного наследия").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The fourth "17" closes the rows 30–33 span.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append("17").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cursor 34, equal to rNumRowsAll − 1, the closing row sized in the setup loop. This
            // is the only place where the running cursor must land exactly on that index.
            rRow++;
            //
            //Нижняя пустая строка
            //
            tche.Rows[rRow].MergeCellsEmpty(0, 2);
            // Row 34 is merged across columns 0 to 2, like the title row. Its single cell receives
            // only a space in 10 pt.
            tche.Rows[rRow].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Only the right and left sides are set, so the strip continues the table's outer
            // edges. Its top edge meets the bottom borders that the row 33 cells already set, and
            // the strip sets no bottom border of its own.
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tche.Rows[rRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Vertical centring for the merged closing cell, matching the rest of the table.
            tche.Rows[rRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Sets the same 3.78 height that the setup step gave index 34. The two assignments
            // agree, so changing the strip's height means editing both.
            tche.Rows[rRow].Height = 3.7795276641845703;



            #endregion
            // After the table, a one-point space paragraph with zero spacing before and after is
            // inserted into document. The next content therefore starts below the table, while
            // this paragraph adds almost no height of its own.
            pche = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // Line spacing is zeroed twice, once through the property and once through
            // SetLineSpacing with LineSpacingType.Line, so the one-point paragraph stays as short
            // as the library allows.
            pche.LineSpacing = 0;
            pche.SetLineSpacing(LineSpacingType.Line, 0);


        }
    }
}
