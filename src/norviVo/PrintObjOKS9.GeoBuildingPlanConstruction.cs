/*
 * Lays out one drawing sheet in a DocX document as a four-row, three-column table. Row 0 holds a
 * bordered title, row 1 an image loaded from a file, and row 2 a nested 13-row legend table.
 * Column widths depend on the paper size code. The sheet then ends with a section break or section
 * end, depending on whether it is the final sheet, with flags chosen by paper size.
 */
using System;
using System.Linq;
using System.Drawing;
using Novacode;
using norviVo;

namespace norviVo
{
  public partial class PrintObjOKS9
    {

        /// <summary>
        /// Appends one sheet at the current end of document, and callers rely on that append order.
        /// Of the parameters, only papersize, imagefilename, eonnum, UO, prUO, last and lastall
        /// affect the output; the rest are accepted but not read here.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction(Novacode.DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz UO,
            bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, String eonnum)
        {
            #region Стиль оформления листа 311
            int rows = 4;
            // AddTable builds a table that is not yet in the document; InsertTable returns the
            // placed copy, so all later formatting goes through t2, not t.
            Novacode.Table t = document.AddTable(rows, 3);

            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;

            Novacode.Table t2 = document.InsertTable(t);

            for (int i = 0; i < rows; i++)
            {
                t2.Rows[i].BreakAcrossPages = false;
                // Only codes 0 to 3 set widths; any other value leaves the defaults. For code 0
                // the row totals 75.59 + 302.36 + 302.36 = 680.31, and for code 3 it totals 94.49
                // + 718.11 × 2 = 1530.71.
                switch (papersize)
                {
                    case 0:
                        {
                            t2.Rows[i].Cells[0].Width = 75.5905532836914;
                            t2.Rows[i].Cells[1].Width = 302.3622131347656;
                            t2.Rows[i].Cells[2].Width = 302.3622131347656;
                            break;
                        }
                    case 1:
                        {
                            t2.Rows[i].Cells[0].Width = 90.70866394042969;
                            t2.Rows[i].Cells[1].Width = 491.3385925292969;
                            t2.Rows[i].Cells[2].Width = 491.3385925292969;
                            break;
                        }
                    case 2:
                        {
                            t2.Rows[i].Cells[0].Width = 94.48818969726562;
                            t2.Rows[i].Cells[1].Width = 453.5433349609375;
                            t2.Rows[i].Cells[2].Width = 453.5433349609375;
                            break;
                        }
                    case 3:
                        {
                            t2.Rows[i].Cells[0].Width = 94.48818969726562;
                            t2.Rows[i].Cells[1].Width = 718.1102294921875;
                            t2.Rows[i].Cells[2].Width = 718.1102294921875;
                            break;
                        }
                }
            }
            // The last row is never merged or filled and is only given this small height.
            t2.Rows[rows - 1].Height = 3.7795276641845703;

            //Наименование листа
            t2.Rows[0].MergeCellsEmpty(0, 2);
            // eonnum is appended directly after the title with no separator, so the caller must
            // supply any leading space.
            t2.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t2.Rows[0].Height = 35.52756118774414; //строка с наименованием чертежа
            SetMargin(t2.Rows[0].Cells[0]);

            //Строка схема

            t2.Rows[1].MergeCellsEmpty(0, 2);
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is read from imagefilename and added to the document first; the picture
            // built from it is then placed in row 1.
            var image1 = document.AddImage(imagefilename);
            // Создадим картинку
            var picture1 = image1.CreatePicture();
            SetMargin(t2.Rows[1].Cells[0]);
            // Margins are set before the picture is appended, so the image sits inside the padded
            // cell.
            t2.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture1).Alignment = Alignment.center;

            //Строка условных обозначений
            t2.Rows[2].MergeCellsEmpty(0, 2);
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, 0, 0, Color.Black));
            t2.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t2.Rows[2].Cells[0]);

            Novacode.Table t3 = document.AddTable(13, 2);
            t3.Alignment = Alignment.left;
            t3.Design = Novacode.TableDesign.TableNormal;
            t3.AutoFit = Novacode.AutoFit.ColumnWidth;

            // The legend table is inserted before the cell's existing first paragraph, so it
            // appears above that paragraph. The returned t4, not t3, is the copy inside the cell.
            Novacode.Table t4 = t2.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t3);

            for (int i = 0; i < 13; i++)
            {
                t4.Rows[i].BreakAcrossPages = false;
                // These widths total 75.59 + 593.39 = 668.98, slightly less than the 680.31 outer
                // width for paper code 0.
                t4.Rows[i].Cells[0].Width = 75.5905532836914;
                t4.Rows[i].Cells[1].Width = 593.3858642578125;
                t4.Rows[i].Height = 13.228346824645996;
            }

            // Row 0 spans both legend columns and serves as the legend heading; the other 12 rows
            // keep their two cells.
            t4.Rows[0].MergeCellsEmpty(0, 1);
            // UO is read only when prUO is false, so it may be null only when prUO is true. With
            // prUO true the legend keeps only its heading row, which points to another sheet with
            // a blank sheet number.
            if (!prUO)
            {
                t4.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                // The nested table is handed to UO to fill; rows 1 to 12 are pre-sized but left
                // empty here.
                UO.GetTableUslOboz(t4);
            }
            else
            {
                t4.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }

            //DOCX
            if (lastall && last)
            {
                // The sheet ends with InsertSectionEnd only when both last and lastall are true.
                // If papersize matches none of the four PaperSize values, nothing is inserted.
                if (papersize == (int)PaperSize.A3h) document.InsertSectionEnd(true, true);
                if (papersize == (int)PaperSize.A2h) document.InsertSectionEnd(true, false);
                if (papersize == (int)PaperSize.A1h) document.InsertSectionEnd(false, true);
                if (papersize == (int)PaperSize.A0h) document.InsertSectionEnd(false, false);
            }
            else
            {
                // Otherwise a section break follows, with the same pair of flags as above for each
                // paper size.
                if (papersize == (int)PaperSize.A3h) document.InsertSectionBreak(true, true);
                if (papersize == (int)PaperSize.A2h) document.InsertSectionBreak(true, false);
                if (papersize == (int)PaperSize.A1h) document.InsertSectionBreak(false, true);
                if (papersize == (int)PaperSize.A0h) document.InsertSectionBreak(false, false);
            }

            #endregion
        }
    }
}
