/*
 * Builds the appendix table that lists the documents attached to the first selected object.
 * DOCX_PrintPSBuilding gathers each document of that object's parent file whose doInMPlan flag is
 * set into an InputData_NMP row list, numbering them from 1, and passes it to DOCX_PSBuilding.
 * DOCX_PSBuilding appends a bordered two-column table to the DocX document, followed by a 1-point
 * paragraph. The row list is the only data passed between the two methods, and its row count fixes
 * the table size, so each row added before the call becomes one body line of the table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Novacode;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Only arrObjSel[0] is read, so the array must hold at least one item or indexing throws.
        /// The result is a boxed true cast to T, which succeeds only when T is bool or a type a
        /// boxed bool converts to, such as object; any other T throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintPSBuilding<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, DateTime dateend)
        {
            InputData_NMP InData = new InputData_NMP();
            kiCommonType.ALLDocInfoItem[] arrDocs = arrObjSel[0].FileParent.GetDocList();
            int numbers = 0;
            // The counter advances only for documents that pass the doInMPlan test, so skipped
            // documents leave no gaps. With A (flag off), B and C (flag on), B gets 1 and C gets
            // 2.
            foreach (kiCommonType.ALLDocInfoItem AllDocs in arrDocs)
            {
                if (AllDocs.doInMPlan == true)
                {
                    numbers = numbers + 1;
                    string Spis = RT(numbers.ToString());
                    string Docum = RT(AllDocs.GetDocInfoOgl());
                    string Imput = RT("-");
                    // Column order matters to DOCX_PSBuilding: Col[0] goes into the narrow number
                    // column and Col[1] into the wide name column, while the third value is stored
                    // but not printed there.
                    string[] VvodDan = { Spis, Docum, Imput };
                    InData.DocList.AddRow(VvodDan);
                }
            }
            // With no flagged documents, a row of dashes is added so the table still has one body
            // line between its column-number row and the closing strip.
            if (InData.DocList.Row.Count == 0)
                InData.DocList.AddRow(new string[] { "-", "-", "-" });
            InData.N_Page = "";
            DOCX_PSBuilding(document, InData, true, true, dateend);

            return (T)(object)true;
        }
        public void DOCX_PSBuilding(DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {

            #region Заголовочька
            // Four fixed rows (title, headings, column numbers, closing strip) plus one per
            // document. With 3 documents RowCount is 7: row 0 title, 1 headings, 2 numbers, 3–5
            // documents, 6 strip. An empty DocList still yields a valid 4-row table.
            int RowCount = 4 + aInputData.DocList.Row.Count;
            Novacode.Table QueryCFTable = document.AddTable(RowCount, 2);
            QueryCFTable.Alignment = Novacode.Alignment.right;
            QueryCFTable.Design = TableDesign.TableNormal;
            QueryCFTable.AutoFit = AutoFit.ColumnWidth;
            var QueryCFTableTab = document.InsertTable(QueryCFTable);
            // Each row is kept from splitting across a page. At the 3.7795-per-millimetre ratio
            // noted on the closing strip, the widths are 20 mm for the number column and 160 mm
            // for the name column, 180 mm in all.
            for (int i = 0; i < RowCount; i++)
            {
                QueryCFTableTab.Rows[i].BreakAcrossPages = false;
                QueryCFTableTab.Rows[i].Cells[0].Width = 75.59055328369140000;
                QueryCFTableTab.Rows[i].Cells[1].Width = 604.72442626953100000;
            }

            // After merging cells 0 and 1, only cell 0 is filled and bordered. The row height of
            // 35.53 works out to 9.4 mm at the same ratio.
            QueryCFTableTab.Rows[0].MergeCellsEmpty(0, 1);
            QueryCFTableTab.Rows[0].Cells[0].Paragraphs.First().Append("Приложение").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Height = 35.52756118774414;
			QueryCFTableTab.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // i_0 is the running row index and is advanced before each row is written, so it runs
            // from 1 to RowCount - 1. Adding a fixed row means raising the 4 in RowCount too, or
            // the last index runs past the table.
            int i_0 = 0;

            i_0++;
            QueryCFTableTab.Rows[i_0].Cells[1].Paragraphs.First().Append("Наименование документа").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[i_0].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            QueryCFTableTab.Rows[i_0].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[i_0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            i_0++;
            // This row numbers the columns, with cell 0 getting "1" and cell 1 getting "2" to
            // match the heading row.
            QueryCFTableTab.Rows[i_0].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[i_0].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            QueryCFTableTab.Rows[i_0].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[i_0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Body rows use regular-weight italic 10-point text aligned left, unlike the bold
            // centred header rows. Each value passes through PB before it is appended.
            for (int i = 0; i < aInputData.DocList.Row.Count; i++)
            {
                i_0++;
                QueryCFTableTab.Rows[i_0].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[1])).FontSize(10).Font(new FontFamily("Times New Roman")).Italic().Alignment = Novacode.Alignment.left;
                QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                QueryCFTableTab.Rows[i_0].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				QueryCFTableTab.Rows[i_0].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                QueryCFTableTab.Rows[i_0].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[0])).FontSize(10).Font(new FontFamily("Times New Roman")).Italic().Alignment = Novacode.Alignment.left;
                QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				QueryCFTableTab.Rows[i_0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }
            // The closing strip spans both columns and only gets left and right borders set here.
            // Its height of 3.78 is 1 mm.
            i_0++;
            QueryCFTableTab.Rows[i_0].MergeCellsEmpty(0, 1);
            QueryCFTableTab.Rows[i_0].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[i_0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
		    QueryCFTableTab.Rows[i_0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			QueryCFTableTab.Rows[i_0].Height = 3.77952766418457000;//- 1mm
            // The paragraph after the table uses a 1-point font with zero spacing before, after
            // and between lines, which keeps the gap below the table minimal.
            Novacode.Paragraph P = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            P.LineSpacing = 0;
            P.SetLineSpacing(LineSpacingType.Line, 0);
            #endregion
        }
    }
}
