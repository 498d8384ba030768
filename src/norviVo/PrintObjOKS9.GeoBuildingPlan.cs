/*
 * Builds one sheet of a Word document with the DocX library: a scheme of geodetic constructions.
 * An outer table of four rows and three columns is added to the document body. Its first three
 * rows are each merged into one bordered cell, holding in turn a title, a picture loaded from a
 * file, and a nested legend table. The last row stays empty. Column widths and the section break
 * that closes the sheet are both chosen by the papersize code 0 to 3. SetMargin gives each merged
 * cell the same inner margin.
 */
#region

using System.Drawing;
using System.Linq;
using Novacode;
using HorizontalAlignment = Novacode.Alignment;

#endregion

namespace norviVo
{
    public  partial class PrintObjOKS9
    {
         /// <summary>
         /// Sets all four inner margins of the cell to the same 1.88976383. It is called on each
         /// merged cell of the outer table before that cell gets content.
         /// </summary>
         public void SetMargin(Cell cell)
        {
            cell.MarginBottom = 1.88976383F;
            cell.MarginTop    = 1.88976383F;
            cell.MarginLeft   = 1.88976383F;
            cell.MarginRight  = 1.88976383F;
        }
        public  void DOCX_GeoBuildingPlan_NMP(DocX document, int papersize,
                                                    string aPictureDirectoryName,
                                                    string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            //Лист 3 Схема геодезических построений
            //Таблица 1
            int ncol = 0;
            // Row 3 is never merged or filled; further down it only gets a small height.
            int nrow = 4;
            var t    = document.AddTable(nrow, 3);
            t.Alignment  = HorizontalAlignment.right;
            t.Design     = TableDesign.TableNormal;
            t.AutoFit    = AutoFit.ColumnWidth;
            
            // The table returned by InsertTable is table1, and every later change is made through
            // table1 rather than the template t.
            var table1 = document.InsertTable(t);
            // The variable ncol indexes rows here, not columns. A papersize outside 0 to 3 matches
            // none of the branches, so the cell widths keep the library's defaults. For example,
            // papersize 1 gives a row width of 90.71 + 491.34 + 491.34 = 1073.39.
            for (ncol = 0; ncol < nrow; ncol++)
            {
                // Stops any row of the outer table from splitting across a page.
                table1.Rows[ncol].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    table1.Rows[ncol].Cells[0].Width = 75.5905532836914f;
                    table1.Rows[ncol].Cells[1].Width = 302.3622131347656f;
                    table1.Rows[ncol].Cells[2].Width = 302.3622131347656f;
                }

                if (papersize == 1)
                {
                    table1.Rows[ncol].Cells[0].Width = 90.70866394042969f;
                    table1.Rows[ncol].Cells[1].Width = 491.3385925292969f;
                    table1.Rows[ncol].Cells[2].Width = 491.3385925292969f;
                }

                if (papersize == 2)
                {
                    table1.Rows[ncol].Cells[0].Width = 94.48818969726562f;
                    table1.Rows[ncol].Cells[1].Width = 453.5433349609375f;
                    table1.Rows[ncol].Cells[2].Width = 453.5433349609375f;
                }

                if (papersize == 3)
                {
                    table1.Rows[ncol].Cells[0].Width = 94.48818969726562f;
                    table1.Rows[ncol].Cells[1].Width = 718.1102294921875f;
                    table1.Rows[ncol].Cells[2].Width = 718.1102294921875f;
                }
            }
            // Sets the height of row 3, the last row, which carries no text or borders.
            table1.Rows[nrow - 1].Height = 3.77952766F;
            // Merges columns 0 to 2 so that Cells[0] spans the whole row. After merging, only
            // Cells[0] is addressed. Rows 1 and 2 repeat this merge, the four single black borders
            // and the centring.
            table1.Rows[0].MergeCellsEmpty(0, 2);
            table1.Rows[0].Cells[0].Paragraphs.First()
                  .Append("Схема геодезических построений" + eonnum)
                  .Font(new FontFamily("Times New Roman"))
                  .FontSize(11)
                  .Bold()
                  .Alignment = HorizontalAlignment.center;
            // Draws a single black border of size one on each of the four sides of the merged
            // title cell.
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Applies the common margin before the merged cell gets any more content, as is also
            // done for rows 1 and 2.
            SetMargin(table1.Rows[0].Cells[0]);

            //картинка
            table1.Rows[1].MergeCellsEmpty(0, 2);
            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Adds the image file to the document, creates a picture from it and appends it to the
            // first paragraph of the merged row-1 cell, centred.
            var image = document.AddImage(imagefilename);
            var pic   = image.CreatePicture();
            SetMargin(table1.Rows[1].Cells[0]);
            table1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pic).Alignment = HorizontalAlignment.center;

            //Таблица с условными обозначениями

            //таблица 2
            table1.Rows[2].MergeCellsEmpty(0, 2);
            table1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom,
                                              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0,
                                                         System.Drawing.Color.Black));
            table1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table1.Rows[2].Cells[0]);
            // Creates a legend table of 13 rows by 2 columns. It is inserted before the first
            // paragraph of the merged row-2 cell, so that paragraph stays below the nested table.
            var t2  = document.AddTable(13, 2);
            t2.Alignment = Alignment.left;
            t2.Design    = TableDesign.TableNormal;
            t2.AutoFit   = AutoFit.ColumnWidth;
            var table2 = table1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t2);

            ncol = 0;
            // The legend widths do not depend on papersize: 75.59 + 593.39 = 668.98 for every row.
            // Each row also gets a fixed height of 13.228347.
            for (ncol = 0; ncol < 13; ncol++)
            {
                table2.Rows[ncol].BreakAcrossPages = false;
                table2.Rows[ncol].Cells[0].Width   = 75.5905532836914f;
                table2.Rows[ncol].Cells[1].Width   = 593.3858642578125f;
                table2.Rows[ncol].Height           = 13.228347f;
            }

            // Row 0 of the legend is merged into one cell that holds the heading; the other twelve
            // rows are left for the legend entries.
            table2.Rows[0].MergeCellsEmpty(0, 1);
            //заполняем условные обозначения
            if (!prUO)
            {
                // When prUO is false, the heading is written and UO fills the rows of table2
                // through GetTableUslOboz.
                table2.Rows[0].Cells[0].Paragraphs.First()
                      .Append("Условные обозначения")
                      .Font(new FontFamily("Times New Roman"))
                      .FontSize(8)
                      .Bold()
                      .Alignment = HorizontalAlignment.left;
                UO.GetTableUslOboz(table2);
            }
            else
            {
                // When prUO is true, only a heading that points to another sheet is written, with
                // a blank left for the sheet number, and UO is not used.
                table2.Rows[0].Cells[0].Paragraphs.First()
                      .Append("Условные обозначения представлены на листе _____")
                      .Font(new FontFamily("Times New Roman"))
                      .FontSize(8)
                      .Bold()
                      .Alignment = HorizontalAlignment.left;
            }

            // Both last and lastall must be true to end the section; otherwise a section break
            // follows the sheet. The non-short-circuit & gives the same result as && on these two
            // bools.
            if ((lastall & last))
            {
                // Each papersize maps to its own pair of flags: 0 gives (true, true), 1 gives
                // (true, false), 2 gives (false, true) and 3 gives (false, false). Any other value
                // inserts no section end.
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                // The break uses the same flag pairs per papersize as the section end above. A
                // papersize outside 0 to 3 leaves the sheet with no break after it.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
    }
}
