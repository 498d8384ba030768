/*
 * Builds the cadastral engineer's conclusion section of a print-out, either as an HTML page filled
 * from a template or as a table appended to a DocX document. DOCX_PrintRelizDataMP fills a
 * Reliz_NMP with the starting page number and the conclusion text from the first selected object's
 * project. It then picks the output by the generic type T. The HTML path loads a template under
 * _basepath and fills its two bookmarks. The DocX path inserts a three-row table followed by a
 * near-invisible paragraph.
 */
namespace norviVo
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// The output is chosen by the simple name of T. When it is HTMLFile, the filled page is
        /// returned, or null if the template is missing. For any other T the document is written
        /// and a boxed true is returned, so T must accept a bool, such as bool or object, or the
        /// cast throws. Only arrObjSel[0] is read, so an empty array throws.
        /// </summary>
        public T DOCX_PrintRelizDataMP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, int FistPageNum, bool markbeg, bool markend, kiCommonType.itUserItem ki, bool sro)
        {
            Reliz_NMP reliz = new Reliz_NMP();
            reliz.N_Page = FistPageNum.ToString();
            // The user's Id is widened to long and sro passed through, so the text depends on both
            // the user and that flag.
            reliz.Text = arrObjSel[0].Project.prjEndPrint8((long)ki.Id, sro);

            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(object)HTML_Reliz_NMP(_basepath + "\\HTML\\10.Заключение кадастрового инженера.html", reliz);
            }
            else
            {
                DOCX_Reliz_NMP(document, reliz, markbeg, markend);
                return (T)(object)true;
            }
        }

        public HTMLFile HTML_Reliz_NMP(string aFileName, Reliz_NMP aReliz)
        {
            // A missing template stops with a message box and a null result rather than an
            // exception.
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            HTMLFile hTMLFile = new HTMLFile();
            hTMLFile.New();
            hTMLFile.OpenHTML(aFileName);
            if (aReliz != null)
            {
                hTMLFile.ReplaceBookMark("[Лист]", aReliz.N_Page);
                // Each carriage return becomes a <br> so line breaks show in HTML; in a "\r\n"
                // pair the "\n" stays after the <br>.
                hTMLFile.ReplaceBookMark("[Текст]", aReliz.Text.Replace("\r", "<br>"));
            }

            return hTMLFile;
        }

        public void DOCX_Reliz_NMP(Novacode.DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            // Row 0 holds the heading, row 1 the conclusion text, and row 2 is a spacer about 3.78
            // high. The three column widths sum to 75.59 + 302.36 + 302.36 = 680.31.
            int numInitialRows = 3;
            var table1 = document.AddTable(numInitialRows, 3);
            table1.Alignment = Novacode.Alignment.right;
            table1.Design = Novacode.TableDesign.TableNormal;
            table1.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table t = document.InsertTable(table1);
            for (int i = 0; i < numInitialRows; i++)
            {
                // Every row starts unsplittable; row 1 is reopened later so long text can flow
                // across pages.
                t.Rows[i].BreakAcrossPages = false;
                t.Rows[i].Cells[0].Width = Convert.ToDouble(75.5905532836914);
                t.Rows[i].Cells[1].Width = Convert.ToDouble(302.3622131347656);
                t.Rows[i].Cells[2].Width = Convert.ToDouble(302.3622131347656);
            }

            t.Rows[numInitialRows - 1].Height = Convert.ToDouble(3.7795276641845703);


            // Merging columns 0 to 2 leaves one cell, so text, borders and alignment are all set
            // on Cells[0].
            t.Rows[0].MergeCellsEmpty(0, 2);
            t.Rows[0].Cells[0].Paragraphs.First()
                .Append("Заключение кадастрового инженера")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(12)
                .Bold()
                .Alignment = Novacode.Alignment.center;
            t.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t.Rows[1].MergeCellsEmpty(0, 2);
            // Carriage returns become Environment.NewLine before PB formats the text.
            t.Rows[1].Cells[0].Paragraphs.First()
               .Append(PB(aReliz.Text.Replace("\r", Environment.NewLine)))
               .Font(new FontFamily("Times New Roman"))
               .FontSize((double)10)
               .Alignment = Novacode.Alignment.left;
            t.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t.Rows[1].BreakAcrossPages = true;

            // A 1-point paragraph with zero spacing follows the table, so later content is not
            // placed straight against it while adding almost no height.
            var p1 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize((Double)1).Spacing((Double)0).SpacingAfter((Double)0).SpacingBefore((Double)0);
            p1.LineSpacing = (float)0;
            p1.SetLineSpacing(Novacode.LineSpacingType.Line, (float)0);
        }
    }
}
