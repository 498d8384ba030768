/*
 * Produces the cadastral engineer's conclusion section of a printout, either as an HTML file or as
 * a table written into a DocX document. DOCX_PrintRelizDataMP packs a page number and the
 * project's conclusion text into a Reliz_NMP. It then chooses by the generic type's name. For
 * "HTMLFile" it fills placeholders in a template. Otherwise it builds a three-row table, followed
 * by a near-zero-height paragraph, and returns true cast to T.
 */
using System;
using System.Linq;
using DocX = Novacode.DocX;
using System.Windows.Forms;
using System.Drawing;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {

        /// <summary>
        /// Only the first element of arrObjSel is read, so the array must hold at least one item.
        /// </summary>
        public T DOCX_PrintRelizDataMP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, int FistPageNum, bool markbeg, bool markend, kiCommonType.itUserItem ki, bool sro)
        {

            Reliz_NMP db = new Reliz_NMP();
            db.N_Page = FistPageNum.ToString();
            db.Text = arrObjSel[0].Project.prjEndPrint8(ki.Id, sro);

            // Matches on the type's simple name only, so any type named HTMLFile takes the HTML
            // branch.
            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(object)HTML_Reliz_NMP(this._basepath + @"\HTML\10.Заключение кадастрового инженера.html", db);
            }
            else
            {
                DOCX_Reliz_NMP(document, db, markbeg, markend);
                return (T)((object)true);
            }
        }

        public HTMLFile HTML_Reliz_NMP(string aFileName, Reliz_NMP aReliz)
        {
            // A missing template shows a message box and yields null, which the HTML branch of
            // DOCX_PrintRelizDataMP passes straight back to its caller.
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            HTMLFile HF = new HTMLFile();
            HF.New();

            HF.OpenHTML(aFileName);
            // With a null aReliz the template is returned with its placeholders unreplaced.
            if (aReliz != null)
            {
                HF.ReplaceBookMark("[Лист]", aReliz.N_Page);
                // Carriage returns become <br> so the text's line breaks survive in HTML.
                HF.ReplaceBookMark("[Текст]", aReliz.Text.Replace("\r", "<br>"));
            }
            return HF;
        }

        public void DOCX_Reliz_NMP(DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            int vRows = 3;

            // Three rows by three columns: title, text, and a nearly collapsed last row.
            Novacode.Table myTable = document.AddTable(vRows, 3);

            myTable.Alignment = Novacode.Alignment.right;
            myTable.Design = Novacode.TableDesign.TableNormal;
            myTable.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table table = document.InsertTable(myTable);

            for (int i = 0; i < vRows; i++)
            {
                table.Rows[i].BreakAcrossPages = false;
                // Widths come from the factor 3.7795…: 20 × 3.7795 ≈ 75.6 and 80 × 3.7795 ≈ 302.4,
                // so the row totals about 680.3.
                table.Rows[i].Cells[0].Width = 20 * 3.7795276641845703;
                table.Rows[i].Cells[1].Width = 80 * 3.7795276641845703;
                table.Rows[i].Cells[2].Width = 80 * 3.7795276641845703;
            }
            // The factor times 1 gives about 3.78, keeping the unfilled last row close to zero
            // height.
            table.Rows[vRows - 1].Height = 1 * 3.7795276641845703;
            // 1 строка
            table.Rows[0].MergeCellsEmpty(0, 2);

            // After the merge, cell 0 spans all three columns, so the title and borders go on that
            // one cell.
            table.Rows[0].Cells[0].Paragraphs.First().Append("Заключение кадастрового инженера").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Novacode.Alignment.center;
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // 2 строка
            table.Rows[1].MergeCellsEmpty(0, 2);
            
            // Carriage returns are turned into Environment.NewLine before the text goes through
            // PB.
            table.Rows[1].Cells[0].Paragraphs.First().Append(PB(aReliz.Text.Replace("\r", Environment.NewLine))).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // This overrides the false set in the loop, so only the text row may split across
            // pages.
            table.Rows[1].BreakAcrossPages = true;
            // 3 строка
            Novacode.Paragraph pp = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // Together with the 1-point font and zero spacing, this keeps the spacer paragraph
            // after the table as small as possible.
            pp.LineSpacing = 0;
            pp.SetLineSpacing(Novacode.LineSpacingType.Line, 0);
        }
    }
}
