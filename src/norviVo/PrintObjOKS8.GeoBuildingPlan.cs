/*
 * Builds one sheet of a geodetic construction scheme in a DocX document. It creates an outer
 * right-aligned table: the first row holds the title with eonnum appended, the second the image
 * from imagefilename, and the third a nested legend table. Column widths and the closing section
 * call both depend on papersize, and the code handles only the values 0 to 3. Depending on prUO,
 * the legend is either filled by UO.GetTableUslOboz or replaced with a reference to another sheet.
 * SetMargin gives each framed cell the same inner margin on all four sides, and last together with
 * lastall decides how the section is closed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using kiCommonType;
using alvaVel;
using Novacode;

namespace norviVo
{
    //===================================================================================================
    // Класс PrintObjOKS8 - объекты печати (для ОКС8)
    //===================================================================================================
    public partial class PrintObjOKS8
    {

        /// <summary>
        /// Sets all four margins to 10 / 5.291666667, about 1.89 in the cell's margin units, so the
        /// title, picture and legend cells share identical padding.
        /// </summary>
        public void SetMargin(Novacode.Cell cell)
        {
            cell.MarginBottom = 10 / 5.291666667;
            cell.MarginTop = 10 / 5.291666667;
            cell.MarginLeft = 10 / 5.291666667;
            cell.MarginRight = 10 / 5.291666667;
        }

        
        // Основная надпись документа - схема геодезических построений 
        public void DOCX_GeoBuildingPlan_NMP(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            //-------------------------------------------------------------------------------------------------------------------
            //table 1
            //-------------------------------------------------------------------------------------------------------------------
            int rows = 4;
            // The table built here is only a template; every later change goes to tbez, the
            // instance returned by InsertTable, which places it in the document body.
            Novacode.Table table1 = document.AddTable(rows, 3);
            table1.Alignment = Novacode.Alignment.right;
            table1.Design = TableDesign.TableNormal;
            table1.AutoFit = AutoFit.ColumnWidth;
            Novacode.Table tbez = document.InsertTable(table1);

            // The width branches are independent ifs, so a papersize outside 0..3 leaves the
            // column widths untouched. No row may split across pages, which keeps each row of the
            // frame whole.
            for (int i = 0; i < rows; i++)
            {
                tbez.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    // The first column is narrow and the other two are equal; for papersize 0 the
                    // widths sum to 75.59 + 302.36 + 302.36 = 680.31.
                    tbez.Rows[i].Cells[0].Width = 75.5905532836914;
                    tbez.Rows[i].Cells[1].Width = 302.362213134765625;
                    tbez.Rows[i].Cells[2].Width = 302.362213134765625;
                }
                if (papersize == 1)
                {
                    tbez.Rows[i].Cells[0].Width = 90.7086639404296875;
                    tbez.Rows[i].Cells[1].Width = 491.33859252929688;
                    tbez.Rows[i].Cells[2].Width = 491.33859252929688;
                }
                if (papersize == 2)
                {
                    tbez.Rows[i].Cells[0].Width = 94.4881896972656250;
                    tbez.Rows[i].Cells[1].Width = 453.54333496093750;
                    tbez.Rows[i].Cells[2].Width = 453.54333496093750;
                }
                if (papersize == 3)
                {
                    tbez.Rows[i].Cells[0].Width = 94.4881896972656250;
                    tbez.Rows[i].Cells[1].Width = 718.11022949218750;
                    tbez.Rows[i].Cells[2].Width = 718.11022949218750;
                }
            }            
            // The fourth row gets no content and is shrunk to a thin strip below the legend row.
            tbez.Rows[rows-1].Height = 3.7795276641845703;
            // Each of the first three rows is merged across all three columns, so its content,
            // borders and margins are applied through Cells[0] alone.
            tbez.Rows[0].MergeCellsEmpty(0, 2);
            // eonnum is concatenated directly after the title text, so any separating space must
            // be part of eonnum itself.
            tbez.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tbez.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tbez.Rows[0].Cells[0]);
            
            tbez.Rows[1].MergeCellsEmpty(0, 2);
            tbez.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The image must be added to the document before CreatePicture can use it. It is then
            // appended, centred, to the merged second row.
            Novacode.Image image = document.AddImage(imagefilename);
            Novacode.Picture p = image.CreatePicture();
            SetMargin(tbez.Rows[1].Cells[0]);
            tbez.Rows[1].Cells[0].Paragraphs.First().AppendPicture(p).Alignment = Alignment.center;

            tbez.Rows[2].MergeCellsEmpty(0, 2);
            tbez.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbez.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tbez.Rows[2].Cells[0]);
            //-------------------------------------------------------------------------------------------------------------------
            //table 2 - схема геодезических построений
            //-------------------------------------------------------------------------------------------------------------------
            int rows1 = 13;
            Novacode.Table table2 = document.AddTable(rows1, 2);
            table2.Alignment = Novacode.Alignment.left;
            table2.Design = TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;
            // The legend table is inserted before the first paragraph of row 2's merged cell, so
            // it is nested inside the outer frame rather than placed after it.
            Novacode.Table tbez1 = tbez.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table2);
            for (int i = 0; i < rows1; i++)
            {
                tbez1.Rows[i].BreakAcrossPages = false;
                // These widths are fixed for every paper size: 75.59 + 593.39 = 668.98, slightly
                // less than the outer width for papersize 0.
                tbez1.Rows[i].Cells[0].Width = 75.5905532836914;
                tbez1.Rows[i].Cells[1].Width = 593.38586425781250;
                // All 13 rows get the same small height, so rows that stay empty still take up
                // that space.
                tbez1.Rows[i].Height = 13.228346824645996;
            }
            // Row 0 becomes the full-width legend heading, leaving rows 1 to 12 for the entries.
            tbez1.Rows[0].MergeCellsEmpty(0, 1);
             // When prUO is false, the legend is drawn here by passing the nested table to UO.
             // Otherwise only a heading with a blank sheet number is written, and rows 1 to 12
             // stay empty.
             if (!prUO)
            {
                tbez1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
                UO.GetTableUslOboz(tbez1);
            }
            else
            {
                tbez1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
            }
 

            // The non-short-circuit & evaluates both flags but gives the same result as &&. Only
            // when both are true is InsertSectionEnd used; every other call uses
            // InsertSectionBreak.
            if (lastall & last)
            {
                // The two boolean arguments vary by paper size as labelled, and a papersize
                // outside 0..3 inserts neither a section end nor a break.
                if (papersize == 0) document.InsertSectionEnd(true, true);                        //A4
                if (papersize == 1) document.InsertSectionEnd(true, false);                       //A3
                if (papersize == 2) document.InsertSectionEnd(false, true);                       //A2
                if (papersize == 3) document.InsertSectionEnd(false, false);                      //A1
            }
            else
            {
                if (papersize == 0) document.InsertSectionBreak(true, true);                        //A4
                if (papersize == 1) document.InsertSectionBreak(true, false);                       //A3
                if (papersize == 2) document.InsertSectionBreak(false, true);                       //A2
                if (papersize == 3) document.InsertSectionBreak(false, false);                      //A1
            }
        }
    }

}
