/*
 * Builds a six-column DOCX table that lists the documents held in aInputData.DocList8, with fixed
 * rows above and below them, and places it in the document. The table is sized from the document
 * count and inserted first. Every row then gets the same column widths, and rows are filled top to
 * bottom through a running index k: a merged title row, a merged heading row, a column-header row,
 * a column-number row and one row per document. The last row is left empty and short, and a tiny
 * spacer paragraph is inserted after the table. Each cell's text goes into its first paragraph,
 * reached through LINQ First().
 */
using Novacode;
using System;
using System.Linq;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Each call inserts one new table and one spacer paragraph at the document's current end,
        /// so two calls give two separate tables. DocList8 and its Row collection are read before
        /// anything is written, so they must be non-null.
        /// </summary>
        public void DOCX_InputDataBuilding (DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend, string eonnum)
        {
            // Five fixed rows plus one per document: title (0), heading (1), column headers (2),
            // column numbers (3), the data rows, and a trailing empty row. For 3 documents
            // TableSize is 8, with data in rows 4 to 6 and the empty row at 7. With no documents
            // the table still has 5 rows, and row 4 is the empty one.
            int TableSize = 5 + aInputData.DocList8.Row.Count;
            // The column count of 6 must match the six widths set on each row, the six header and
            // number cells, and Col[0] to Col[5] read for each document. The table is built here
            // and then inserted, and all later formatting goes through the returned t.
            Table myTable = document.AddTable(TableSize, 6);
            // The table sits against the right margin. With the plain TableNormal design, the
            // visible grid comes from the SetBorder calls below, cell by cell.
            myTable.Alignment = Alignment.right;
            myTable.Design = TableDesign.TableNormal;
            myTable.AutoFit = AutoFit.ColumnWidth;

            //Вставка таблицы DOCX
            Table t = document.InsertTable(myTable);
            // Runs over all TableSize rows, including the trailing empty row, so that no row
            // splits across a page break and every row shares the same six column edges.
            for (int i = 0; i < TableSize; i++)
            {
                //Настройка параметров в таблице
                t.Rows[i].BreakAcrossPages = false;
                // Widths run from about 37.8 for the first column to about 181.4 for the fifth,
                // and the six add up to about 680.3. Rows 0 and 1 get these widths too, before
                // their cells are merged.
                t.Rows[i].Cells[0].Width = 37.7952766418457;
                t.Rows[i].Cells[1].Width = 139.842529296875;
                t.Rows[i].Cells[2].Width = 75.5905532836914;
                t.Rows[i].Cells[3].Width = 94.48818969726562;
                t.Rows[i].Cells[4].Width = 181.41732788085938;
                t.Rows[i].Cells[5].Width = 151.1811065673828;
            }
            // The last row, index TableSize - 1, gets only this small height and no text or
            // borders, so it shows as a thin gap below the data. The data rows must end at
            // TableSize - 2 to keep it empty.
            t.Rows[TableSize - 1].Height = 3.7795276641845703;

            //Название таблицы
            t.Rows[0].MergeCellsEmpty(0, 5);
            // Row 0 is merged across columns 0 to 5, so the whole title lives in Cells[0] and the
            // borders below go on that merged cell. eonnum is concatenated with no separator, so
            // any spacing must come with it, and a null eonnum leaves just the fixed text because
            // C# concatenation treats null as empty. The trailing Alignment assignment applies to
            // the paragraph returned by the Append, Font, FontSize and Bold chain.
            t.Rows[0].Cells[0].Paragraphs.First().Append("Исходные данные" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Each of the four sides is set separately as a single black line of size one with
            // zero spacing. The same four-call pattern repeats for every filled cell, so a border
            // change must be made in each block.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Rows 0 and 1 get the same fixed height of about 35.5, and vertical centering puts
            // their text mid-row. The header, number and data rows keep their default height.
            t.Rows[0].Height = 35.52756118774414;
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // k is the running row index. It stands at 0 for the title and is raised before each
            // later row, so it is 3 after the numbering row and data row i lands at k = i + 4. A
            // row added above the data must also raise the 5 in TableSize, or the last document
            // lands in the empty closing row or past the end of Rows.
            int k = 0;
            k++;
            // Row 1 is merged like row 0 and holds the heading for the list of documents. It is
            // bold and one point smaller than the title (10 against 11).
            t.Rows[k].MergeCellsEmpty(0, 5);
            t.Rows[k].Cells[0].Paragraphs.First().Append("Перечень документов, использованных при подготовке технического плана").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Height = 35.52756118774414;
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //Шапка таблицы
            k++;
            // The header cells are filled from column 5 down to 0. Each cell is handled on its
            // own, so the order does not change the output. Read left to right, the columns are
            // item number, kind, date, number, name and other details, and they match Col[0] to
            // Col[5] in the data loop.
            t.Rows[k].Cells[5].Paragraphs.First().Append("Иные сведения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[4].Paragraphs.First().Append("Наименование").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Paragraphs.First().Append("Номер").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Paragraphs.First().Append("Дата").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Paragraphs.First().Append("Вид").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Column 0 is the narrowest of the six, and its header is the item-number label.
            // Unlike rows 0 and 1, row 2 gets no fixed height.
            t.Rows[k].Cells[0].Paragraphs.First().Append("№ п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //Нумерация колонок таблицы
            k++;
            // Row 3 holds the column numbers 1 to 6 as text, one per cell from left to right, in
            // regular 10-point type where the header above is bold.
            t.Rows[k].Cells[5].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[4].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //Блок заполнения таблицы
            for (int i = 0; i < aInputData.DocList8.Row.Count; i++)
            {
                //Заполним основные строки таблицы
                k++;
                // Document i is written to row k = i + 4. Each of its Col[0] to Col[5] values is
                // passed through PB before Append and goes into the cell with the same index, so
                // Col must have at least six entries. Data cells are centred both ways and
                // bordered like the header.
                t.Rows[k].Cells[5].Paragraphs.First().Append(PB(aInputData.DocList8.Row[i].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[4].Paragraphs.First().Append(PB(aInputData.DocList8.Row[i].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[3].Paragraphs.First().Append(PB(aInputData.DocList8.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aInputData.DocList8.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList8.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 takes Col[0] from the input rather than a counter computed here, so the
                // item numbers shown come from the data as given.
                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList8.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }

            //Добавление пустой строки в документ
            var spacerParagraph = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // The spacer is a single space at font size 1, with zero spacing before and after.
            // Line spacing is set to zero both through the LineSpacing property and through
            // SetLineSpacing, so the paragraph takes as little height as it can while still
            // putting a paragraph between this table and whatever is inserted next.
            spacerParagraph.LineSpacing = 0;
            spacerParagraph.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
