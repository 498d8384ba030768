/*
 * Builds two bordered tables in a Novacode DocX document: a plan sheet with a caption, an optional
 * picture and a scale line, and an appendix that lists documents. DOCX_PrintPlanPositionBuild
 * chooses the caption from the file type of the first selected object, then passes it to
 * DOCX_Position_NMPBuild. DOCX_PrintPSBuilding gathers the documents flagged doInMPlan from that
 * object's parent file into an InputData_NMP, then passes it to DOCX_PSBuilding. In each builder
 * the table is created with AddTable and inserted with InsertTable, and every later change goes to
 * the Table that InsertTable returns. Both entry points return true cast through object to T, so
 * this works only when T is bool or object; any other T throws InvalidCastException.
 */
using System;
using System.Linq;
using Novacode;
using norviVo;
using kiCommonType;
using System.Windows.Forms;
using System.Data.Common;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// arrObjSel must hold at least one element, because only arrObjSel[0] is read; an empty
        /// array throws IndexOutOfRangeException before anything is written.
        /// </summary>
        public T DOCX_PrintPlanPositionBuild<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            OKSSostavTP _mp, int FistPageNum, string dir, string filename, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            // This is the default caption. It is replaced only when the parent file of the first
            // object has type rterPart.
            string mark = "План объекта недвижимости (части объекта недвижимости)";
            if (arrObjSel[0].FileParent.flType== ALLFileType.rterPart)
                mark="План этажа (части этажа)";
            
            // eonnum is concatenated directly after the caption in the title cell, with no
            // separator, so any spacing must already be inside eonnum.
            DOCX_Position_NMPBuild(document, dir, filename, markbeg, markend, last,lastall, mark,eonnum);

            return ((T)((object)(true)));
        }

        public void DOCX_Position_NMPBuild(DocX document, string dir, string fname, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {
            // Creates four rows: the caption, the picture with its scale line, an empty bordered
            // row, and a thin spacer row with no borders.
            int rowCnt = 4;
            Table __t = document.AddTable(rowCnt, 3);
            __t.Alignment = Alignment.right;
            __t.Design = TableDesign.TableNormal;
            __t.AutoFit = AutoFit.ColumnWidth;
            Table __tin = document.InsertTable(__t);

            // Every row gets the same three widths. Their sum is 75.59 + 302.36 + 302.36 = 680.31,
            // which equals the two-column total in DOCX_PSBuilding (75.59 + 604.72), so both
            // tables line up at the same width.
            for (int i = 0; i < rowCnt; i++)
            {
                // Rows may not split across pages, so the tall picture row always stays whole on
                // one page.
                __tin.Rows[i].BreakAcrossPages = false;
                __tin.Rows[i].Cells[0].Width = 75.5905532836914;
                __tin.Rows[i].Cells[1].Width = 302.3622131347656;
                __tin.Rows[i].Cells[2].Width = 302.3622131347656;
            }
            // The last row gets only a small height and is neither merged nor bordered.
            __tin.Rows[rowCnt - 1].Height = 3.7795276641845703;
            // Columns 0 to 2 are merged, and from then on the row is formatted only through
            // Cells[0].
            __tin.Rows[0].MergeCellsEmpty(0, 2);
            __tin.Rows[0].Cells[0].Paragraphs.First().Append(caption+eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,new Border(Novacode.BorderStyle.Tcbs_single,0,0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(__tin.Rows[0].Cells[0]);
   
            // Row 1 holds the picture and the scale text, and it is fully bordered like the
            // caption row.
            __tin.Rows[1].MergeCellsEmpty(0,2);
            __tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The scale stays "1" (printed as "1:1") when fname is empty, when the file does not
            // exist, or when the name has no '#'.
            string S = "1";
            // A null fname passes this test. File.Exists returns false for null, so a null name
            // behaves the same as a missing file.
            if (fname != string.Empty)
            {
                // For a path that does not exist, both the picture and the SetMargin call for this
                // cell are skipped, but the scale line below is still written.
                if (System.IO.File.Exists(fname))
                {
                    // AddImage registers the file with the document, and CreatePicture produces
                    // the Picture that is appended into the merged cell.
                    Image  Img = document.AddImage(fname);
                    Novacode.Picture imgPlanPic = Img.CreatePicture();
                    SetMargin(__tin.Rows[1].Cells[0]);
                    __tin.Rows[1].Cells[0].Paragraphs.First().AppendPicture(imgPlanPic).Alignment = Alignment.center;
                    // The scale is read from the file name without its extension: the part after
                    // the first '#' becomes the denominator, so "plan#500.png" yields "500" as S.
                    // Without a '#' the scale stays 1.
                    string[] arr=System.IO.Path.GetFileNameWithoutExtension(fname).Split('#');
                    // Only the segment after the first '#' is used, so "plan#500#x" gives "500".
                    // The text is not checked to be a number.
                    if (arr.Length>1)
                        S=arr[1];
                }
            }

            // The scale is appended to the same first paragraph as the picture, after a newline,
            // so it sits under the image. It is also written when there is no image.
            __tin.Rows[1].Cells[0].Paragraphs.First().Append(Environment.NewLine + "Масштаб 1:" + S).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
            // The fixed height is set after the content is placed, so a missing image still leaves
            // the row at its full size.
            __tin.Rows[1].Height = 831.49609375;

            // Row 2 is merged and bordered but gets no text.
            __tin.Rows[2].MergeCellsEmpty(0, 2);
            __tin.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(__tin.Rows[2].Cells[0]);
        }

        public T DOCX_PrintPSBuilding<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            OKSSostavTP _mp, int FistPageNum, DateTime dateend)
        {
            // A fresh InputData_NMP is filled here and handed to DOCX_PSBuilding, which draws one
            // table row per DocList row.
            InputData_NMP InputData = new InputData_NMP();
            int cnt = 0;

            // Only the parent file of the first selected object supplies documents. The other
            // entries in arrObjSel are ignored.
            ALLDocInfoItem[] arrDocsLst = arrObjSel[0].FileParent.GetDocList();

            // Numbering counts only the included documents. For documents A (flagged), B (not
            // flagged) and C (flagged), the result is rows numbered 1 and 2.
            foreach (ALLDocInfoItem tdioi in arrDocsLst)
                if (tdioi.doInMPlan)
                {
                    ++cnt;
                    // Each row has three columns: the number, the document title and "-".
                    // DOCX_PSBuilding reads only Col[0] and Col[1].
                    string[] arrVal={RT(cnt.ToString()),RT(tdioi.GetDocInfoOgl()),RT("-")};
                    InputData.DocList.AddRow(arrVal);
                }

            // A placeholder row keeps at least one data row, so an empty list still produces a
            // five-row table showing dashes.
            if (InputData.DocList.Row.Count == 0) InputData.DocList.AddRow(new string[]{"-","-","-"});

            InputData.N_Page = "";
            DOCX_PSBuilding(document, InputData, true, true, dateend);

            return ((T)((object)(true)));
        }

        public void DOCX_PSBuilding(DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {
            #region создание таблицы
            // The row count is the title row, the header row, the column-number row, one row per
            // document, and a closing spacer. For 3 documents this gives 7 rows (0 to 6), and Rnum
            // ends at 6.
            int rowCnt = 4 + aInputData.DocList.Row.Count;
            Table __t = document.AddTable(rowCnt, 2);
            __t.Alignment = Alignment.right;
            __t.Design = TableDesign.TableNormal;
            __t.AutoFit = AutoFit.ColumnWidth;
            Table __tin = document.InsertTable(__t);

            for (int i = 0; i < rowCnt; i++)
            {
                __tin.Rows[i].BreakAcrossPages = false;
                __tin.Rows[i].Cells[0].Width = 75.5905532836914;
                // 75.59 + 604.72 matches the three-column width of the plan table.
                __tin.Rows[i].Cells[1].Width = 604.7244262695312;
            }      
            #endregion
            // The title row spans both columns and is given a fixed height of 35.53.
            __tin.Rows[0].MergeCellsEmpty(0, 1);
            __tin.Rows[0].Cells[0].Paragraphs.First().Append("Приложение").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[0].Height = 35.52756118774414;
            __tin.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Rnum is incremented before each row is used. The header therefore lands in row 1,
            // the column numbers in row 2, and the documents from row 3 on.
            int Rnum = 0;
            
            Rnum++;
            __tin.Rows[Rnum].Cells[1].Paragraphs.First().Append("Наименование документа").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            
            __tin.Rows[Rnum].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            Rnum++;
            // This row numbers the columns under the header: "1" under the number column and "2"
            // under the title column.
            __tin.Rows[Rnum].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            
            __tin.Rows[Rnum].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Each document row writes Col[1] into the title cell and Col[0] into the number cell,
            // in italics and left-aligned, with all four borders. Because the loop runs Row.Count
            // times, Rnum stays within the rows counted in rowCnt.
            for (int i = 0; i < aInputData.DocList.Row.Count; i++)
            {
                Rnum++;
                __tin.Rows[Rnum].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                __tin.Rows[Rnum].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
                __tin.Rows[Rnum].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            }
            #region Упор Правый НМП
            // The closing row is merged and has only left and right borders. It carries a single
            // space at the same small height as the spacer row of the plan table.
            Rnum++;
            __tin.Rows[Rnum].MergeCellsEmpty(0, 1);
            __tin.Rows[Rnum].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            __tin.Rows[Rnum].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            __tin.Rows[Rnum].Height = 3.7795276641845703;

            // After the table, a paragraph with a 1-point font and zero spacing before and after
            // is inserted, so it adds almost no height.
            Paragraph p1 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // Line spacing is set to zero both through the property and through SetLineSpacing
            // with LineSpacingType.Line.
            p1.LineSpacing = 0F;
            p1.SetLineSpacing(Novacode.LineSpacingType.Line, 0);
            #endregion
        }

    }
}
