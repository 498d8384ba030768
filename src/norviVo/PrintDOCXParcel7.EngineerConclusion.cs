/*
 * Builds the cadastral engineer's conclusion section of a printed report, either as a filled HTML
 * template or as a table written into an open .docx document. The generic entry point gathers the
 * page number and conclusion text into a Reliz_NMP, then picks the HTML or DOCX path based on the
 * requested result type. The HTML path loads a template file and replaces the [Лист] and [Текст]
 * markers. The DOCX path appends a bordered heading row and a text row, followed by a tiny spacer
 * paragraph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;

using norviVo;

using Novacode; // читать .docx файлы
using X = System.Drawing;
using System.Drawing.Imaging;

using kiCommonType;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// The result type picks the output: T named HTMLFile gets the filled template, and any
        /// other T gets a boxed true. In the second case T must be bool or object, or the cast
        /// fails at run time.
        /// </summary>
        public T DOCX_PrintRelizDataMP<T>(
            Novacode.DocX document,
            ALLObjectInfoItem[] arrObjSel
            , CheckedListBox _cb
            , ZUSostavMP _mp
            , int FistPageNum
           
            , bool markbeg
            , bool markend
            , itUserItem ki
            , bool sro)
        {
            Reliz_NMP reliz_NMP = new Reliz_NMP();
            reliz_NMP.N_Page = FistPageNum.ToString();
            // Only the first selected object's project supplies the text, so arrObjSel must hold
            // at least one element.
            reliz_NMP.Text = arrObjSel[0].Project.prjEndPrint8((long)ki.Id, sro);

            if (typeof(T).Name == "HTMLFile")
            {
                // The template path is built from _basepath plus a fixed HTML subfolder and file
                // name.
                object obj = HTML_Reliz_NMP(_basepath + @"\HTML\" + "10.Заключение кадастрового инженера.html", reliz_NMP);
                return (T)obj;
            }
            else
            {
                DOCX_Reliz_NMP(document, reliz_NMP, markbeg, markend);
                object obj = true;
                return (T)obj;
            }
        }


        #region Заключение кадастрового инженера
        #region HTML

        public HTMLFile HTML_Reliz_NMP(string aFileName, Reliz_NMP aReliz)
        {
            // A missing template shows an error box and returns null, which the generic caller
            // passes back as its result.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            HTMLFile HTML_document = new HTMLFile();
            HTML_document.New();
            HTML_document.OpenHTML(aFileName);

            if (aReliz != null)
            {
                HTML_document.ReplaceBookMark("[Лист]", aReliz.N_Page);
                // Carriage returns become <br> so the conclusion's line breaks show up in HTML.
                HTML_document.ReplaceBookMark("[Текст]", aReliz.Text.Replace("\r", "<br>"));
            };

            return HTML_document;
        }

            #endregion HTML
        #region DOCX

        public void DOCX_Reliz_NMP(Novacode.DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            // The table has three rows. Row 0 is the heading, row 1 is the text, and row 2 stays
            // empty as a low spacer row.
            int rowCount = 3;
            var table = document.AddTable(rowCount, 3);
            table.Alignment = Alignment.right;
            table.Design = Novacode.TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;

            var hlpTable = document.InsertTable(table);

            for (int i = 0; i < rowCount; i++)
            {
                // Every row is first kept whole on one page. Row 1 is switched back to splittable
                // further down.
                hlpTable.Rows[i].BreakAcrossPages = false;  //Разрыв строки между страницами
                hlpTable.Rows[i].Cells[0].Width = 75.59055328369141;

                hlpTable.Rows[i].Cells[1].Width = 302.3622131347656;
                hlpTable.Rows[i].Cells[2].Width = 302.3622131347656;
            }

            hlpTable.Rows[rowCount - 1].Height = 3.7795276641845703;

            // Merging all three cells leaves one full-width cell, so only Cells[0] is filled and
            // bordered afterwards.
            hlpTable.Rows[0].MergeCellsEmpty(0, 2);
            hlpTable.Rows[0].Cells[0].Paragraphs.First().Append("Заключение кадастрового инженера").
                Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            hlpTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom,
            new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                   
            hlpTable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            hlpTable.Rows[1].MergeCellsEmpty(0, 2);
            // Carriage returns are turned into Environment.NewLine before the text reaches PB and
            // the cell.
            hlpTable.Rows[1].Cells[0].Paragraphs.First().Append( PB(aReliz.Text.Replace("\r",System.Environment.NewLine))).
                 Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            hlpTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right,
                   new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            hlpTable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // This overrides the earlier false for the text row only, so long conclusion text can
            // continue on the next page while the heading row stays unsplit.
            hlpTable.Rows[1].BreakAcrossPages = true;

            // The single-space paragraph at font size 1 with all spacing zeroed adds content after
            // the table while taking almost no vertical space.
            Paragraph hlpParagraph = document.InsertParagraph(" ")
                        .Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            hlpParagraph.LineSpacing = 0;
            hlpParagraph.SetLineSpacing(LineSpacingType.Line, 0);
        }
    #endregion

        #endregion Заключение кадастрового инженера
    }
}
