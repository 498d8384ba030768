/*
 * Appends to a DocX document a bordered six-column table headed "Исходные данные", listing the
 * documents used for the межевой план, followed by a tiny spacer paragraph. DOCX_InputData sizes
 * the table from aInputData.DocList8.Row and inserts it. It then formats the inserted table row by
 * row through one running row index i, in this order: two merged title rows, a column-caption row,
 * a row numbering the columns 1 to 6, one row per document, and a last empty, very short row.
 * Every written cell is Times New Roman, centred both ways, with single black borders on all four
 * sides. Document values pass through PB before they are appended.
 */
using System;
using System.Drawing;
using System.Linq;
using Novacode;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Rows are placed strictly by position: 0 is the title, 1 the subtitle, 2 the column
        /// captions, 3 the column numbers, 4 to 3 + Count the documents, and the last index is left
        /// empty. Each DocList8 row must carry at least six Col entries, because table cell k reads
        /// Col[k] for k from 0 to 5. Text is added with Append to the first paragraph of each cell.
        /// </summary>
        public void DOCX_InputData(DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {
            //Создаём таблицу
            int aNumberRows;
            // The table has five fixed rows plus one per document: the four heading rows and a
            // closing empty row. For example, 3 documents give 8 rows, with the documents in rows
            // 4 to 6 and row 7 left empty. With no documents the table still has its 5 rows:
            // headings only, plus the empty last row.
            aNumberRows = 5 + aInputData.DocList8.Row.Count;
            Table aTable;
            Table iTable;
            // There are 6 columns, matching the six Col values read for each document and the six
            // captions written into row 2.
            aTable = document.AddTable(aNumberRows, 6);
            aTable.Alignment = Alignment.right;
            // AutoFit.ColumnWidth ties sizing to column widths, which the loop below sets cell by
            // cell. Alignment.right places the table as a whole at the right.
            aTable.Design = TableDesign.TableNormal;
            aTable.AutoFit = AutoFit.ColumnWidth;
            // From here on every change goes through iTable, the table returned by InsertTable,
            // and not through aTable.
            iTable = document.InsertTable(aTable);
            int i;
            // Every row, including the merged title rows and the empty last row, gets the same
            // fixed cell widths, so the six columns line up down the whole table. BreakAcrossPages
            // = false keeps a row from being split over a page break. The loop leaves i equal to
            // aNumberRows, which is why i is reset to 0 before being reused as the row pointer.
            for (i = 0; i < aNumberRows; i++)
            {
                iTable.Rows[i].BreakAcrossPages = false;
                // The widths are fixed numbers, widest in columns 4 and 1 and narrowest in column
                // 0, adding up to about 680.3. Changing one here changes that column in every row.
                iTable.Rows[i].Cells[0].Width = 37.795276641845703;
                iTable.Rows[i].Cells[1].Width = 139.84252929687501;
                iTable.Rows[i].Cells[2].Width = 75.590553283691406;
                iTable.Rows[i].Cells[3].Width = 94.488189697265625;
                iTable.Rows[i].Cells[4].Width = 181.41732788085938;
                iTable.Rows[i].Cells[5].Width = 151.18110656738281;
            };
            // The last row gets no text, no borders and only this small fixed height, so it closes
            // the table as a thin empty strip. The data loop below stops at row 3 + Count, one
            // short of this index, so it never writes here.
            iTable.Rows[aNumberRows - 1].Height = 3.7795276641845703;
            //Шапка таблицы
            iTable.Rows[0].MergeCellsEmpty(0, 5);
            // After MergeCellsEmpty(0, 5) on the line above, the title text and all four borders
            // are applied only to Cells[0] of row 0. This is the one piece of text set at size 11;
            // all the others use size 10.
            iTable.Rows[0].Cells[0].Paragraphs.First().Append("Исходные данные").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            iTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Rows 0 and 1 get the same fixed height and centred vertical alignment. Row 2, row 3
            // and the document rows have no height set and keep their default.
            iTable.Rows[0].Height = 35.52756118774414;
            iTable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // i is set to 0 for the title row just formatted and then advanced before each further
            // row is filled, so at every step it names the row being written.
            i = 0;
            i += 1;
            // Row 1 is merged across columns 0 to 5 just like row 0. It carries the bold subtitle
            // introducing the list of documents.
            iTable.Rows[i].MergeCellsEmpty(0, 5);
            iTable.Rows[i].Cells[0].Paragraphs.First().Append("Перечень документов, использованных при подготовке межевого плана:").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Height = 35.52756118774414;
            iTable.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            // Row 2 holds the six bold column captions, filled from column 5 down to column 0.
            // Each cell is addressed by index, so this order does not change the result. Row 2 is
            // not merged, so each of its six cells gets its own borders.
            iTable.Rows[i].Cells[5].Paragraphs.First().Append("Иные сведения").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[4].Paragraphs.First().Append("Наименование").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[3].Paragraphs.First().Append("Номер").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[2].Paragraphs.First().Append("Дата").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[1].Paragraphs.First().Append("Вид").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            // Row 3 numbers the columns 1 to 6 in plain, non-bold text, each number under its
            // caption in row 2: column 0 gets "1" and column 5 gets "6".
            iTable.Rows[i].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            iTable.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            iTable.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //Данные в таблице
            int e;
            // The loop adds one table row per entry of DocList8.Row, in list order. Because i is
            // advanced before anything is written, entry e lands in row 4 + e. For example, with 3
            // entries, entry 0 goes to row 4 and entry 2 to row 6, leaving row 7 as the empty last
            // row. With an empty list the loop body never runs and i stays at 3.
            for (e = 0; e < aInputData.DocList8.Row.Count; e++)
            {
                i += 1;
                // Column k of the row shows PB applied to Col[k], with the same font, size,
                // centring and borders as the column-number row. The cells are again written from
                // column 5 down to column 0.
                iTable.Rows[i].Cells[5].Paragraphs.First().Append(PB(aInputData.DocList8.Row[e].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                iTable.Rows[i].Cells[4].Paragraphs.First().Append(PB(aInputData.DocList8.Row[e].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                iTable.Rows[i].Cells[3].Paragraphs.First().Append(PB(aInputData.DocList8.Row[e].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                iTable.Rows[i].Cells[2].Paragraphs.First().Append(PB(aInputData.DocList8.Row[e].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                iTable.Rows[i].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList8.Row[e].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 also takes its value from the document data, Col[0]; the row numbers
                // are not generated from e.
                iTable.Rows[i].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList8.Row[e].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                iTable.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            // After the table comes a paragraph holding a single space at font size 1, with zero
            // spacing before and after. Line spacing is zeroed both through the LineSpacing
            // property and through SetLineSpacing with LineSpacingType.Line, so the paragraph adds
            // as little height below the table as these settings allow.
            var aParagraph = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            aParagraph.LineSpacing = 0;
            aParagraph.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
