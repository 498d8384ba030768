/*
 * Builds one page of a DOCX document in which a four-row, three-column outer table holds a
 * heading, an image loaded from a file, and a nested two-column legend table. Column widths and
 * the section break or end that closes the page both depend on papersize. The nested table is
 * placed inside the third row, and its first row either introduces a legend filled by UO or points
 * the reader to another sheet. The calls must come in this order because each step writes into
 * cells created by the previous one.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using Novacode;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        //КПТ
        public void DOCX_GeoBuildingPlan_NMP2(DocX document, int papersize, string aPictureDirectoryName,
                                      string imagefilename, string n_page, string page, string scale, string dir, string fname, norviVo.UslOboz8 UO, bool prStr, Int32 count, bool prUO, bool markbeg, bool markend, bool last, bool lastall) //ВЕРТИКАЛЬНАЯ
        {
            // The outer table has four rows: heading, image, legend container, and a last row
            // whose height is shrunk to act as a spacer.
            int row = 4;
            ///Создается таблица на основе шаблона
            Novacode.Table table_1 = document.AddTable(row, 3);
            table_1.Alignment = Alignment.right;
            table_1.Design = TableDesign.TableNormal;


            table_1.AutoFit = AutoFit.ColumnWidth;
            ///Таблица вставляется в документ
            Novacode.Table table_0 = document.InsertTable(table_1);
            //Фигура
            Novacode.Image img;


            // Rows are kept from splitting across pages, and all three cell widths are set per row
            // for each of the four supported papersize values.
            for (int y = 0; y < row; y++)
            {
                table_0.Rows[y].BreakAcrossPages = false;
                // With a papersize other than 0 to 3, no branch runs, so the cells keep their
                // default widths.
                if (papersize == 0)
                {
                    table_0.Rows[y].Cells[0].Width = 75.59055328369141;
                    table_0.Rows[y].Cells[1].Width = 302.3622131347656;
                    table_0.Rows[y].Cells[2].Width = 321.25985717773438;
                }
                if (papersize == 1)
                {
                    table_0.Rows[y].Cells[0].Width = 90.70866394042969;
                    table_0.Rows[y].Cells[1].Width = 491.3385925292969;
                    table_0.Rows[y].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    table_0.Rows[y].Cells[0].Width = 94.48818969726562;
                    table_0.Rows[y].Cells[1].Width = 453.5433349609375;
                    table_0.Rows[y].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    table_0.Rows[y].Cells[0].Width = 94.48818969726562;
                    table_0.Rows[y].Cells[1].Width = 718.1102294921875;
                    table_0.Rows[y].Cells[2].Width = 718.1102294921875;

                }

            }
                                  
            //Выравнивание пустой ячейки
            table_0.Rows[row - 1].Height = 3.7795276641845703;

            //Объединение ячеек
            table_0.Rows[0].MergeCellsEmpty(0, 2);

            // After the merge, text goes into Cells[0], which now spans the row; the fixed heading
            // is appended in 12 pt bold centered Times New Roman.
            table_0.Rows[0].Cells[0].Paragraphs.First().Append("Схема расположения земельных участков").
                       Font(new System.Drawing.FontFamily("Times New Roman")).
                       FontSize(12).Bold().Alignment = Alignment.center;
            // All four borders of the heading cell are removed, so only the content shows; rows 1
            // and 2 get the same treatment below.
            table_0.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Top;
            SetMargin(table_0.Rows[0].Cells[0]);
           
            //Объединение ячеек
            table_0.Rows[1].MergeCellsEmpty(0, 2);
            
            //Выравнивание рамки
            table_0.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Top;


            // The image file is added to the document first, and a picture is created from it so
            // that it can be placed in a paragraph.
            img = document.AddImage(imagefilename);
            Novacode.Picture picture = img.CreatePicture();

            //вставка фигуры
            table_0.Rows[1].Cells[0].Paragraphs.First().Append("      ").
                        Font(new System.Drawing.FontFamily("Times New Roman")).
                        FontSize(10).Bold().Alignment = Alignment.center;
            SetMargin(table_0.Rows[1].Cells[0]);
            // The picture is appended to the same paragraph that already holds the run of spaces,
            // so it follows that padding inside the merged cell.
            Novacode.Paragraph pargn = table_0.Rows[1].Cells[0].Paragraphs.First();
            pargn.AppendPicture(picture);
            //Объединение
            table_0.Rows[2].MergeCellsEmpty(0, 2);

            //Выравнивание рамки
            table_0.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.Zero, 0, Color.Black));
            table_0.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Top;
            SetMargin(table_0.Rows[2].Cells[0]);

            //Создается вторая таблица на основе шаблона
            Novacode.Table table_2 = document.AddTable(17, 2);
            // This 17-row, two-column table becomes the legend. Its column widths are fixed and do
            // not depend on papersize.
            table_2.Alignment = Alignment.left;
            table_2.Design = TableDesign.TableNormal;

            table_2.AutoFit = AutoFit.ColumnWidth;
            //Таблица вставляется в документ
            Novacode.Table table_3 = table_0.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table_2);
            // Formatting uses table_3, the reference returned by the insertion, so the settings
            // apply to the table that now sits inside the row-2 cell.
            for (int olis = 0; olis < 17; olis++)
            {
                table_3.Rows[olis].BreakAcrossPages = false;
                table_3.Rows[olis].Cells[0].Width = 75.59055328369141;
                table_3.Rows[olis].Cells[1].Width = 593.3858642578125;

            }
            //Объединение ячеек
            table_3.Rows[0].MergeCellsEmpty(0, 1);

            // When prUO is false, the legend is drawn on this page. When it is true, only a line
            // with a blank for the sheet number is written.
            if (!prUO)
            {
                table_3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(8).Bold().Alignment = Alignment.left;

                // The nested table is handed to UO, which fills the legend rows below the header
                // row.
                UO.GetTableUslOboz88(table_3);
            }
            else
            {
                table_3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
            Font(new System.Drawing.FontFamily("Times New Roman")).
            FontSize(8).Bold().Alignment = Alignment.left;
            }

            // Both flags are bools, so & gives the same result as &&. The page ends with a section
            // end only when last and lastall are both true; otherwise it ends with a section
            // break.
            if (lastall & last)
            {
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {

                // Each papersize maps to its own pair of flags, and the same mapping is used for
                // the section end above. Any other value inserts neither a break nor an end.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
}
}
