/*
 * Builds one bordered, six-column "Исходные данные" (source data) table in a DocX document and
 * lists the rows of aInputData.DocList8 in it. DOCX_InputData sizes the table from the row count,
 * inserts it, then fills it top to bottom with one running row index. The first four rows are
 * fixed: a title, a subtitle, column headings and column numbers. Each DocList8 row follows, and a
 * thin empty row closes the table. A near-invisible paragraph is then appended after the table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Appends the table and a trailing paragraph to the end of document. markbeg, markend and
        /// dateend are accepted but not read in this body. aInputData.DocList8 must be non-null,
        /// and every row in it must expose Col indexes 0 through 5, or indexing throws partway
        /// through and leaves a half-filled table in the document.
        /// </summary>
        public void DOCX_InputData(Novacode.DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {
            // ca is the running table row index shared by every section below, and cb indexes
            // DocList8 rows; the table is filled by advancing ca, so each section depends on the
            // one before it having left ca on its last row.
            int ca, cb;
            // Four fixed rows (title, subtitle, headings, column numbers), one row per DocList8
            // entry, and one trailing spacer row. For example, 3 entries give 5 + 3 = 8 rows:
            // indexes 0–3 fixed, 4–6 data, 7 spacer. With no entries the table still has 5 rows:
            // just the fixed part and the spacer.
            int crecordcount = 5 + aInputData.DocList8.Row.Count;
            // The row count is fixed here and is never grown later, so DocList8.Row must not
            // change between this line and the fill loop, or the loop runs past the last row or
            // leaves rows empty.
            Novacode.Table table1 = document.AddTable(crecordcount, 6);
            table1.Alignment = Novacode.Alignment.right;
            table1.Design = Novacode.TableDesign.TableNormal;
            // ColumnWidth auto-fit keeps the explicit per-cell widths set in the loop below
            // instead of sizing columns from their content.
            table1.AutoFit = Novacode.AutoFit.ColumnWidth;
            // AddTable only builds the table; InsertTable places it at the end of the document and
            // returns the table object that every later row, cell and border call works on, which
            // is why table1 is not used again.
            Novacode.Table table = document.InsertTable(table1);
            // Every row, including the title and subtitle rows that are merged later, gets the
            // same six widths, so the columns line up from top to bottom.
            for (ca = 0; ca < crecordcount; ca++)
            {
                // Each row is kept whole on one page rather than split across a page break.
                table.Rows[ca].BreakAcrossPages = false;
                // The six widths add up to about 680.3, and they keep the ratio 1 : 3.7 : 2 : 2.5
                // : 4.8 : 4 relative to this first value. Column 4 (name) is the widest and column
                // 0 (item number) the narrowest.
                table.Rows[ca].Cells[0].Width = 37.7952766418457;
                table.Rows[ca].Cells[1].Width = 139.842529296875;
                table.Rows[ca].Cells[2].Width = 75.5905532836914;
                table.Rows[ca].Cells[3].Width = 94.48818969726562;
                table.Rows[ca].Cells[4].Width = 181.41732788085938;
                table.Rows[ca].Cells[5].Width = 151.1811065673828;
            }
            // The last row is never written, because the data loop stops one row short of it. Its
            // height is one tenth of the first column width (37.795 / 10 ≈ 3.78), which makes it a
            // thin empty band closing the table.
            table.Rows[crecordcount-1].Height = 3.7795276641845703;
            // Row 0 is a single title cell across all columns: cells 0 through 5 are passed to
            // MergeCellsEmpty, and the text and borders then go to Cells[0].
            table.Rows[0].MergeCellsEmpty(0, 5);
            // Append, Font, FontSize and Bold each return the same paragraph, so the trailing
            // Alignment assignment centers the whole title paragraph, not just the appended run.
            table.Rows[0].Cells[0].Paragraphs.First().Append("Исходные данные").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment=Novacode.Alignment.center;
            // Borders are set on all four sides cell by cell. The table design is TableNormal, so
            // without these calls the grid lines would not be drawn.
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The title and subtitle rows share this height, 0.94 times the first column width
            // (35.5276 / 37.795 ≈ 0.94). Rows from index 2 onward, apart from the spacer, keep the
            // default height.
            table.Rows[0].Height = 35.52756118774414;
            table.Rows[0].Cells[0].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // The row index restarts at 0 and is stepped up before each section, so the subtitle
            // below lands on row 1.
            ca=0;
            ca++;
            // Row 1 is merged in the same way as row 0 and carries the heading for the list of
            // documents used to prepare the boundary plan.
            table.Rows[ca].MergeCellsEmpty(0, 5);
            // Same chained pattern as the title, one point smaller (10 instead of 11); the
            // centering again applies to the whole paragraph.
            table.Rows[ca].Cells[0].Paragraphs.First().Append("Перечень документов, использованных при подготовке межевого плана:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Height = 35.52756118774414;
            table.Rows[ca].Cells[0].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Row 2 holds the column headings. They are written from cell 5 down to cell 0, and
            // each cell gets the same border and centering steps as the title.
            ca++;
            // Cell 5 is headed "other details"; the matching DocList8 value is Col[5], as for
            // every column below.
            table.Rows[ca].Cells[5].Paragraphs.First().Append("Иные сведения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Cell 4 is headed "name", the widest column.
            table.Rows[ca].Cells[4].Paragraphs.First().Append("Наименование").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Cell 3 is headed "number".
            table.Rows[ca].Cells[3].Paragraphs.First().Append("Номер").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Cell 2 is headed "date".
            table.Rows[ca].Cells[2].Paragraphs.First().Append("Дата").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Cell 1 is headed "type".
            table.Rows[ca].Cells[1].Paragraphs.First().Append("Вид").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Cell 0 is headed "item no." and is the narrowest column.
            table.Rows[ca].Cells[0].Paragraphs.First().Append("№ п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Row 3 numbers the columns 1 to 6, left to right. It uses regular weight, so only the
            // headings above it are bold.
            ca++;
            // Cell k shows the number k + 1; here cell 5 shows "6".
            table.Rows[ca].Cells[5].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[5].VerticalAlignment=Novacode.VerticalAlignment.Center;
            table.Rows[ca].Cells[4].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[4].VerticalAlignment=Novacode.VerticalAlignment.Center;
            table.Rows[ca].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[3].VerticalAlignment=Novacode.VerticalAlignment.Center;
            table.Rows[ca].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[2].VerticalAlignment=Novacode.VerticalAlignment.Center;
            table.Rows[ca].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[1].VerticalAlignment=Novacode.VerticalAlignment.Center;
            table.Rows[ca].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[ca].Cells[0].VerticalAlignment=Novacode.VerticalAlignment.Center;
            // Fills rows 4 through 3 + Count, one per DocList8 entry, in list order. If the list
            // is empty the body does not run and ca stays at 3, so the table is just the fixed
            // rows and the spacer.
            for (cb = 0; cb < aInputData.DocList8.Row.Count; cb++)
            {
                // ca is stepped up before each write, so the first entry lands on row 4, right
                // under the column numbers. After the last entry ca sits on the row just above the
                // spacer.
                ca++;
                // DocList8 Col[k] goes to table cell k with no reordering. Each value is passed
                // through PB before being appended in 10-point, centered, non-bold text.
                table.Rows[ca].Cells[5].Paragraphs.First().Append(PB(aInputData.DocList8.Row[cb].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
                table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[5].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[5].VerticalAlignment=Novacode.VerticalAlignment.Center;
                // Col[4] goes to the "name" column. It uses the same font, centering and borders
                // as the other data cells, so long names wrap within the fixed width rather than
                // widening it.
                table.Rows[ca].Cells[4].Paragraphs.First().Append(PB(aInputData.DocList8.Row[cb].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
                table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[4].VerticalAlignment=Novacode.VerticalAlignment.Center;
                table.Rows[ca].Cells[3].Paragraphs.First().Append(PB(aInputData.DocList8.Row[cb].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
                table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[3].VerticalAlignment=Novacode.VerticalAlignment.Center;
                table.Rows[ca].Cells[2].Paragraphs.First().Append(PB(aInputData.DocList8.Row[cb].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
                table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[2].VerticalAlignment=Novacode.VerticalAlignment.Center;
                table.Rows[ca].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList8.Row[cb].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
                table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[1].VerticalAlignment=Novacode.VerticalAlignment.Center;
                // Col[0] goes to the "item no." column. The item number comes from the data, not
                // from cb, so any numbering is whatever the DocList8 row holds.
                table.Rows[ca].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList8.Row[cb].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment=Novacode.Alignment.center;
                table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                table.Rows[ca].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            }

            // A one-character paragraph in 1-point type with zero spacing before and after is
            // appended after the table. This separates the table from whatever is inserted next
            // while adding as little vertical space as these settings allow.
            Novacode.Paragraph paragraph = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // Line spacing is cleared through both the property and SetLineSpacing, so the
            // paragraph's own line takes as little height as these settings allow.
            paragraph.LineSpacing=0;
            paragraph.SetLineSpacing(Novacode.LineSpacingType.Line, 0f);
        }
    }
}
