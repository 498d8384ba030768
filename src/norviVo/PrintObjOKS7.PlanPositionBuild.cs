/*
 * Adds a plan sheet to a DocX document as a three-column, four-row table. The title row names the
 * plan, and the large middle cell holds a plan image with its scale line.
 * DOCX_PrintPlanPositionBuild only chooses the title from the first selected object's file type.
 * It passes that title, the image path and the suffix to DOCX_Position_NMPBuild, which builds and
 * inserts the table.
 */
namespace norviVo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using Novacode;
    using System.IO;
    using BorderStyle = Novacode.BorderStyle;
    #region 7- PrintPlan
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Only arrObjSel[0] is read. The title switches from the real-estate-object plan to the
        /// floor plan when the parent file type is flDocOKS. The boxed true is cast to T, so T must
        /// be bool or a type such as object, or the cast throws.
        /// </summary>
        public T DOCX_PrintPlanPositionBuild<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, string dir, string filename, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            string caption = "План объекта недвижимости (части объекта недвижимости)";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.flDocOKS) caption = "План этажа (части этажа)";
            DOCX_Position_NMPBuild(document, dir, filename, markbeg, markend, last, lastall, caption, eonnum);
            return (T)(object)true;
        }
        public void DOCX_Position_NMPBuild(DocX document, string dir, string fname, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {
            // Rows are 0 title, 1 image, 2 an empty bordered row and 3 a 1 mm spacer. At 3.7795
            // per millimetre the column widths are 20, 80 and 80 mm, the same 180 mm total as the
            // appendix table.
            int RowCount = 4;
            Novacode.Table QueryCFTable = document.AddTable(RowCount, 3);
            QueryCFTable.Alignment = Novacode.Alignment.right;
            QueryCFTable.Design = TableDesign.TableNormal;
            QueryCFTable.AutoFit = AutoFit.ColumnWidth;
            var QueryCFTableTab = document.InsertTable(QueryCFTable);
            for (int i = 0; i < RowCount; i++)
            {
                QueryCFTableTab.Rows[i].BreakAcrossPages = false;
                QueryCFTableTab.Rows[i].Cells[0].Width = 75.59055328369140000;
                QueryCFTableTab.Rows[i].Cells[1].Width = 302.36221313476600000;
                QueryCFTableTab.Rows[i].Cells[2].Width = 302.36221313476600000;
            }
            QueryCFTableTab.Rows[(RowCount - 1)].Height = 3.77952766418457000;
            #region Head
            // eonnum is appended right after the caption with no separator, so any spacing must be
            // part of eonnum itself.
            QueryCFTableTab.Rows[0].MergeCellsEmpty(0, 2);
            QueryCFTableTab.Rows[0].Cells[0].Paragraphs.First().Append(caption + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(QueryCFTableTab.Rows[0].Cells[0]);
            #endregion

            #region Base
            QueryCFTableTab.Rows[1].MergeCellsEmpty(0, 2);
            QueryCFTableTab.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            string Xscale = "1";
            // A null fname passes this test, but File.Exists returns false for it. A null, empty
            // or missing path therefore leaves the cell without an image, and the scale reads 1:1.
            if (fname != string.Empty)
            {
                if (File.Exists(fname))
                {
                    Novacode.Image imgsrectp = document.AddImage(fname);
                    Picture pictureparp = imgsrectp.CreatePicture();
                    // SetMargin is applied to the image cell only when a picture is added.
                    SetMargin(QueryCFTableTab.Rows[1].Cells[0]);
                    QueryCFTableTab.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pictureparp).Alignment = Alignment.center;
                    // The scale is the text after the first '#' in the file name, without folder
                    // and extension, up to the next '#'. For "C:\plans\floor#200#.png" and
                    // "C:\plans\floor#200.png" the line reads "Масштаб 1:200".
                    string[] _s = Path.GetFileNameWithoutExtension(fname).Split('#');
                    // A name with no '#' splits into a one-element array, so Xscale keeps "1".
                    if (_s.Length > 1) Xscale = _s[1];
                }
            }
            // The scale line is appended to the picture's paragraph after a line break, so it sits
            // directly under the image. The row height of 831.5 is 220 mm.
            QueryCFTableTab.Rows[1].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "Масштаб 1:" + Xscale).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
            QueryCFTableTab.Rows[1].Height = 831.49609375;
            #endregion

            #region Enother
            // Row 2 is merged and bordered, but no text is written to it here. Row 3 gets neither
            // borders nor text, only its 1 mm height.
            QueryCFTableTab.Rows[2].MergeCellsEmpty(0, 2);
            QueryCFTableTab.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            QueryCFTableTab.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			QueryCFTableTab.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(QueryCFTableTab.Rows[2].Cells[0]);
            #endregion
        }
    }
    #endregion
}
