/*
 * Appends to a Novacode DocX document one ten-column table listing the changed land plots in
 * aNewZuData.lstZU, then adds a tiny spacer paragraph after it. DOCX_ChangeZuData_NMP first counts
 * the rows: one title row, eight rows per plot and one closing row. It then inserts the table,
 * sets every row's column widths and fills the table top to bottom with one running row index, i.
 * Each plot block is a full-width line for the plot's KN, a header row, a column-number row and
 * five numbered characteristic rows whose values come from Adres, KN_IN, N_ON, ZU_SMEG and Other,
 * each passed through PB. The up-front row count must match the rows the fill loop walks, because
 * every block indexes t.Rows directly.
 */
using System.Drawing;
using System.Linq;
using Novacode;
using kiCommonType;
using garveRo;

namespace norviVo
{
    /// <summary>
    /// Класс печати в DOCX данных из класса NewZuData_NMP
    /// </summary>
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Needs a non-null lstZU. An empty list still gives a two-row table, a title row plus a
        /// closing row, followed by the spacer paragraph. Each call inserts a new table after
        /// whatever the document already holds, so calling it twice gives two tables.
        /// </summary>
        public void DOCX_ChangeZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            // Counts rows before the table exists. i starts at 1 for the title row, and the loop
            // adds eight per plot, one for each row a plot block writes. For 3 plots, i = 1 + 24 =
            // 25.
            int i = 1;
            int aCount = aNewZuData.lstZU.Count;
            // The eight increments match the fill loop's per-plot increments (one ++i and seven
            // i++). Adding or removing a row in the block means changing both places, or the fill
            // loop will index past the end of t.Rows or leave rows empty.
            for (int j = 1; j <= aCount; ++j) { ++i; ++i; ++i; ++i; ++i; ++i; ++i; ++i; };
            // составляем таблицу

            int aRows = i + 1;
            // AddTable only builds a table object with aRows rows and 10 columns; nothing is in
            // the document until InsertTable. aRows adds the closing row to i, so 3 plots give 26
            // rows, indices 0–25: row 0 is the title, rows 1–24 the three blocks, row 25 the
            // closing row.
            Table table1 = document.AddTable(aRows, 10);
            // The table is right-aligned on the page, uses the plain TableNormal design, and keeps
            // the per-cell widths set below instead of fitting its columns to the content.
            table1.Alignment = Novacode.Alignment.right;
            table1.Design = Novacode.TableDesign.TableNormal;
            table1.AutoFit = Novacode.AutoFit.ColumnWidth;

            // InsertTable places the table in the document and returns the inserted table. Every
            // later change goes through t, not table1.
            Table t = document.InsertTable(table1);
            // Widths are set on every row before any merging, while each row still has all ten
            // cells, so indices 0–9 are valid here for all rows.
            for (int z = 0; z < aRows; ++z)
            {
                // Keeps each row whole on one page instead of letting it split at a page break.
                t.Rows[z].BreakAcrossPages = false;
                // On the scale used by the row-height comment (about 37.8 per cm), the ten widths
                // are 2, 1, 3, 0.5, 2.5, 0.5, 0.5, 2, 1.5 and 4.5 cm, 18 cm across. In the item
                // rows, columns 1–6 are merged into an 8 cm label cell and columns 7–9 into an 8
                // cm value cell beside the 2 cm number column. The title and KN rows use the full
                // 18 cm, and only the closing row keeps all ten columns apart.
                t.Rows[z].Cells[0].Width = 75.59055328369140000000;
                t.Rows[z].Cells[1].Width = 37.79527664184570000000;
                t.Rows[z].Cells[2].Width = 113.38583374023438000000;
                t.Rows[z].Cells[3].Width = 18.89763832092285000000;
                t.Rows[z].Cells[4].Width = 94.48818969726562000000;
                t.Rows[z].Cells[5].Width = 18.89763832092285000000;
                t.Rows[z].Cells[6].Width = 18.89763832092285000000;
                t.Rows[z].Cells[7].Width = 75.59055328369140000000;
                t.Rows[z].Cells[8].Width = 56.69291687011719000000;
                t.Rows[z].Cells[9].Width = 170.07875061035156000000;
            }

            // Объединяем 1-ю строку в одну ячейку. Текст заголовка
            t.Rows[0].MergeCellsEmpty(0, 9);
            // Row 0 was merged across all ten columns just above, so Cells[0] is the one
            // full-width cell. The title, "information on changed land plots", is appended to that
            // cell's existing first paragraph in 12 pt bold Times New Roman.
            var par1 = t.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об измененных земельных участках").Font(new FontFamily("Times New Roman")).FontSize(12.0f).Bold();
            // Alignment is set on the paragraph that Append returns, which centres the whole title
            // line.
            par1.Alignment = Novacode.Alignment.center;
            // Each side gets a single black line of size one. This four-call pattern is repeated
            // for every filled cell below. A cell left out of it, as in the closing row, gets only
            // the sides that are set for it explicitly.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // About 0.94 cm, the same height as each plot's vellenixl-number row.
            t.Rows[0].Height = 35.52756118774414000000;
            // Centres the title vertically within the fixed row height set on the line above.
            t.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // i is reset to 0 so that the pre-increment at the top of each block lands on row 1
            // for the first plot, row 9 for the second, and generally row 8·(j−1)+1.
            i = 0;
            // The count is read again from the same list. It matches the count used to size the
            // table only as long as lstZU is not changed between the two reads.
            aCount = aNewZuData.lstZU.Count;
            // j runs from 1 to aCount and the data is read at index j − 1, so plot j fills rows
            // 8j−7 through 8j. For example, j = 2 fills rows 9–16.
            for (int j = 1; j <= aCount; ++j)
            {
                // First row of the plot block: the vellenixl number line, spanning all 10 columns.
                ++i;

                // добавляем данные по участкам
                t.Rows[i].MergeCellsEmpty(0, 9);
                // The bold label, which ends in two spaces, and the plot's KN passed through PB go
                // into the same first paragraph of the merged cell. The KN is in italic underlined
                // 10 pt text, so label and number sit together on one line.
                var par2 = t.Rows[i].Cells[0].Paragraphs.First().Append("Кадастровый номер земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par2.Alignment = Novacode.Alignment.left;
                // Append returns the paragraph it appended to, so par3 is the same paragraph as
                // par2. The left alignment set on par2 covers the number as well.
                var par3 = t.Rows[i].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[j - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10.0f).Italic().UnderlineStyle(Novacode.UnderlineStyle.singleLine);
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // This row gets the same fixed height as the title row. The header, number and
                // item rows below get no explicit height here, so they take the height their text
                // needs.
                t.Rows[i].Height = 35.52756118774414000000;
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Second row of the block, holding the column headers. Like every row that
                // follows, it is written right to left: value span, then label span, then column
                // 0.
                i++;
                // Index 7 is only used while columns 1–6 are still separate. The value span 7–9 is
                // merged and written first, and only then are columns 1–6 merged, so cell 7 is
                // always counted from an unmerged row.
                t.Rows[i].MergeCellsEmpty(7, 9);
                // Header of the value column, "value of the characteristic", in bold and centred.
                var par4 = t.Rows[i].Cells[7].Paragraphs.First().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par4.Alignment = Novacode.Alignment.center;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Columns 1–6 become the label cell, headed "names of the land plot's
                // characteristics".
                t.Rows[i].MergeCellsEmpty(1, 6);
                var par5 = t.Rows[i].Cells[1].Paragraphs.First().Append("Наименование характеристик земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par5.Alignment = Novacode.Alignment.center;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Column 0 is never merged and holds the item number; in this row it holds the
                // header for that column.
                var par6 = t.Rows[i].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par6.Alignment = Novacode.Alignment.center;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Third row: the column numbers 3, 2 and 1 are placed in the value, label and
                // number cells, with the same merge order as the header row.
                i++;
                t.Rows[i].MergeCellsEmpty(7, 9);
                var par10 = t.Rows[i].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par10.Alignment = Novacode.Alignment.center;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                t.Rows[i].MergeCellsEmpty(1, 6);
                var par11 = t.Rows[i].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par11.Alignment = Novacode.Alignment.center;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                var par18 = t.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0f).Bold();
                par18.Alignment = Novacode.Alignment.center;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Rows 4–8 of the block are the five numbered characteristics. In each, the value
                // is written in italic from the current plot through PB, then the fixed label,
                // then the number 1–5 in column 0. All three are left-aligned and not bold.
                i++;
                t.Rows[i].MergeCellsEmpty(7, 9);
                // The value cell of item 1 holds the plot's Adres field.
                var par23 = t.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[j - 1].Adres)).Font(new FontFamily("Times New Roman")).FontSize(10.0f).Italic();
                par23.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                t.Rows[i].MergeCellsEmpty(1, 6);
                // The long fixed label wraps within the 8 cm label span, and because this row has
                // no fixed height it grows to fit the text.
                var par24 = t.Rows[i].Cells[1].Paragraphs.First().Append("Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par24.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Item numbers in column 0 are fixed text, so their order 1–5 follows the order of
                // these row blocks, not the data.
                var par25 = t.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par25.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Item 2 row, whose value cell holds the plot's KN_IN field.
                i++;
                t.Rows[i].MergeCellsEmpty(7, 9);
                var par29 = t.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[j - 1].KN_IN)).Font(new FontFamily("Times New Roman")).FontSize(10.0f).Italic();
                par29.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                t.Rows[i].MergeCellsEmpty(1, 6);
                var par30 = t.Rows[i].Cells[1].Paragraphs.First().Append("Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par30.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                var par31 = t.Rows[i].Cells[0].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par31.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Item 3 row, whose value cell holds the plot's N_ON field.
                i++;
                t.Rows[i].MergeCellsEmpty(7, 9);
                var par35 = t.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[j - 1].N_ON)).Font(new FontFamily("Times New Roman")).FontSize(10.0f).Italic();
                par35.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                t.Rows[i].MergeCellsEmpty(1, 6);
                var par36 = t.Rows[i].Cells[1].Paragraphs.First().Append("Кадастровый или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на измененном земельном участке").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par36.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                var par37 = t.Rows[i].Cells[0].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par37.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Item 4 row, whose value cell holds the plot's ZU_SMEG field.
                i++;
                t.Rows[i].MergeCellsEmpty(7, 9);
                var par43 = t.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[j - 1].ZU_SMEG)).Font(new FontFamily("Times New Roman")).FontSize(10.0f).Italic();
                par43.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                t.Rows[i].MergeCellsEmpty(1, 6);
                var par44 = t.Rows[i].Cells[1].Paragraphs.First().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par44.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                var par45 = t.Rows[i].Cells[0].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par45.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Item 5, the last row of the block. After it i equals 8·j, so the next plot's ++i
                // starts on the following row.
                i++;
                t.Rows[i].MergeCellsEmpty(7, 9);
                // The value cell holds the plot's Other field, under the label "other
                // information".
                var par49 = t.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[j - 1].Other)).Font(new FontFamily("Times New Roman")).FontSize(10.0f).Italic();
                par49.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                t.Rows[i].MergeCellsEmpty(1, 6);
                var par50 = t.Rows[i].Cells[1].Paragraphs.First().Append("Иные сведения").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par50.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                var par51 = t.Rows[i].Cells[0].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10.0f);
                par51.Alignment = Novacode.Alignment.left;
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            }

            // нижняя граница таблицы
            i++;
            // After the loop i is 8·aCount, so the increment just above reaches the last row,
            // aRows − 1; with 3 plots that is row 25. This row is never merged, so all ten cells
            // remain and Cells[9] is the rightmost one. Its two end cells each get a single 11 pt
            // space.
            var par55 = t.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11.0f);
            par55.Alignment = Novacode.Alignment.left;
            // Only the outer edges of this row are drawn: a left line on cell 0 and, below, a
            // right line on cell 9. No top, bottom or inner lines are set on it.
            t.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            var par56 = t.Rows[i].Cells[9].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11.0f);
            par56.Alignment = Novacode.Alignment.left;
            t.Rows[i].Cells[9].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[i].Cells[9].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Sets this row to about 0.1 cm on the same scale, far lower than any other row in the
            // table.
            t.Rows[i].Height = 3.7795276641845703;
            // InsertParagraph with no position adds the paragraph after the table just inserted.
            // It holds a single space in 1 pt Times New Roman, with Spacing, SpacingBefore and
            // SpacingAfter all set to zero.
            Paragraph par57 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1.0f).Spacing(0.0).SpacingAfter(0.0).SpacingBefore(0.0);
            // Line spacing is zeroed twice, once through the property and once through
            // SetLineSpacing with the Line type, so this paragraph takes as little vertical space
            // as these settings give.
            par57.LineSpacing = 0.0f;
            par57.SetLineSpacing(Novacode.LineSpacingType.Line, 0.0f);
        }

    }
}
