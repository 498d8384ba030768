/*
 * Prints a cadastral engineer's conclusion into a DocX document. DOCX_PrintRelizDataMP takes the
 * conclusion text from the first selected object's project and hands it to DOCX_Reliz_NMP.
 * DOCX_Reliz_NMP appends a three-row table: a bordered title row, a bordered text row, and a low
 * spacer row. It then appends a near-invisible paragraph after the table.
 */
using System;
using System.Linq;
namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Текст заключения кадастрового инженера
        /// </summary>
        public T DOCX_PrintRelizDataMP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, kiCommonType.itUserItem ki, bool sro)
        {
            Reliz_NMP Reliz = new Reliz_NMP();
            Reliz.N_Page = "";
            // Only arrObjSel[0] is read, so an empty array throws IndexOutOfRangeException here.
            // The text comes from its project, using the user's Id and the sro flag.
            Reliz.Text = arrObjSel[0].Project.prjEndPrintTP6Doc(ki.Id, sro);
            DOCX_Reliz_NMP(document, Reliz, true, true);

            // The boxed bool can only be cast back to bool, object or bool?. Any other T throws
            // InvalidCastException at runtime.
            object obj = true;
            return ((T)obj);
        }
        /// <summary>
        /// точка входа для создания только заключения
        /// </summary>
        public void DOCX_Reliz_NMP(Novacode.DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            int rowcount = 3;
            // Three rows by three columns. Rows 0 and 1 are later merged into one cell each, and
            // row 2 keeps its three columns.
            Novacode.Table tab = document.AddTable(rowcount, 3);
            tab.Alignment = Novacode.Alignment.right;
            tab.Design = Novacode.TableDesign.TableNormal;
            tab.AutoFit = Novacode.AutoFit.ColumnWidth;

            // All later formatting goes through t, the table returned by InsertTable, rather than
            // through tab.
            Novacode.Table t = document.InsertTable(tab);

            for (int id = 0; id < rowcount; id++)
            {
                // Every row starts out unable to split across pages. The text row is switched back
                // to true further down, so this loop must run before that.
                t.Rows[id].BreakAcrossPages = false;
                // The column widths add up to 75.59 + 302.36 + 302.36 = 680.31 per row.
                t.Rows[id].Cells[0].Width = 75.5905532836914;
                t.Rows[id].Cells[1].Width = 302.3622131347656;
                t.Rows[id].Cells[2].Width = 302.3622131347656;
            }
            // The last row is only a thin spacer.
            t.Rows[rowcount - 1].Height = 3.7795276641845703;
            int ij;
            ij = 0;

            // Cells 0 through 2 are merged, so Cells[0] afterwards is the single full-width cell
            // that takes the title.
            t.Rows[ij].MergeCellsEmpty(0, 2);
            t.Rows[ij].Cells[0].Paragraphs.First().Append("Заключение кадастрового инженера").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            ij++;
            t.Rows[ij].MergeCellsEmpty(0, 2);
            // Bare "\r" breaks are replaced with Environment.NewLine before PB is applied. A null
            // Text throws NullReferenceException here.
            t.Rows[ij].Cells[0].Paragraphs.First().Append(PB(aReliz.Text.Replace("\r", Environment.NewLine))).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[ij].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Only this row may split, so a long conclusion can flow onto the next page.
            t.Rows[ij].BreakAcrossPages = true;
            ij++;
            // The spacer row gets a single space in its outer cells and no borders.
            t.Rows[ij].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            t.Rows[ij].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t.Rows[ij].Cells[2].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
            t.Rows[ij].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // A one-point paragraph with zero spacing and line spacing ends the block, so the next
            // insertion does not join the table.
            Novacode.Paragraph p3 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p3.LineSpacing = 0;
            p3.SetLineSpacing(Novacode.LineSpacingType.Line, 0);
        }
    }
}
