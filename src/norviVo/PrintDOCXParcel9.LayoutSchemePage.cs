/*
 * Lays out one land-plot layout sheet in a DocX document. It builds a right-aligned 4×3 table of
 * title, picture and legend rows plus a thin closing row, and nests a 17×2 legend table inside the
 * legend cell. It then closes the sheet with a section end or a section break. The papersize code
 * 0–3 selects both the column widths and the pair of flags passed to the section call; any other
 * code leaves default widths and inserts neither a section end nor a break.
 */
using Novacode;
using System.Drawing;
using System.Linq;
using kiCommonType;
using System.Data.OleDb;
using alvaVel;
using garveRo;


namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Appends the sheet at the current end of the document, so callers build multi-sheet
        /// output by calling this once per sheet in order. Only papersize, imagefilename, UO, prUO,
        /// last and lastall affect the result.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP2(Novacode.DocX document,
                                       int papersize,
                                       string aPictureDirectoryName,
                                       string imagefilename,
                                       string n_page,
                                       string page,
                                       string scale,
                                       string dir,
                                       string fname,
                                       UslOboz8 UO,
                                        bool prStr,
                                        int count,
                                        bool prUO,
                                        bool markbeg,
                                        bool markend,
                                        bool last,
                                        bool lastall
                                       )

        {
            // Rows are 0 title, 1 picture, 2 legend and 3 a thin spacer row; the loop and the
            // height line below depend on this count.
            int n_rows = 4;

             // The table is built detached, and InsertTable places it in the body; all later
             // formatting goes through t1, the inserted table, not table1.
             Table table1 = document.AddTable(n_rows, 3);
            // Set Table alignment.
            table1.Alignment = Alignment.right;
            // Apply a predefined design to the Table.
            table1.Design = TableDesign.TableNormal;

            table1.AutoFit = AutoFit.ColumnWidth;

            // Insert a copy of table1 into the document.
            Table t1 = document.InsertTable(table1);
            // Each row is kept from splitting across pages and gets per-paper column widths. Cells
            // 1 and 2 are equal for codes 1–3, but differ for code 0 (302.36 vs 321.26).
            for (int i = 0; i < n_rows; i++)
            {
                t1.Rows[i].BreakAcrossPages = false;



               if (papersize ==0)
               {
                t1.Rows[i].Cells[0].Width = 75.5905532836914;
                t1.Rows[i].Cells[1].Width = 302.3622131347656;
                t1.Rows[i].Cells[2].Width = 321.2598571777344;
               }
               if (papersize == 1)
               {
                t1.Rows[i].Cells[0].Width = 90.70866394042969;
                t1.Rows[i].Cells[1].Width = 491.3385925292969;
                t1.Rows[i].Cells[2].Width = 491.3385925292969;
               }
               if (papersize ==2)
               {
                t1.Rows[i].Cells[0].Width = 94.48818969726562;
                t1.Rows[i].Cells[1].Width = 453.5433349609375;
                t1.Rows[i].Cells[2].Width = 453.5433349609375;
               }
                if (papersize ==3)
               {
                t1.Rows[i].Cells[0].Width = 94.48818969726562;
                t1.Rows[i].Cells[1].Width = 718.1102294921875;
                t1.Rows[i].Cells[2].Width = 718.1102294921875;
               }

               

            }
            // Only the last row is shortened; it is never merged, bordered or filled.
            t1.Rows[n_rows - 1].Height = 3.7795276641845703;

            // Merging columns 0–2 leaves a single Cells[0] spanning the row, which is why later
            // lines address only cell 0. The title text is the layout-scheme heading, centred, 12
            // pt bold.
            t1.Rows[0].MergeCellsEmpty(0, 2);//report title
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Схема расположения земельных участков").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[0].Cells[0]);
            

            // The picture row gets the same four single black borders as the title but no text of
            // its own.
            t1.Rows[1].MergeCellsEmpty(0, 2);//PictureDocBlock
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            


            // The image is registered with the document before a Picture can be created from it;
            // imagefilename must point to a readable image file.
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture p = img.CreatePicture();

            // Six spaces are appended first, and the picture is then appended after them in the
            // same centred paragraph.
            t1.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            SetMargin(t1.Rows[1].Cells[0]);
            t1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(p);

            // The legend row is merged and bordered like the rows above and serves as the host for
            // the nested legend table.
            t1.Rows[2].MergeCellsEmpty(0, 2);//legend
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[2].Cells[0]);

            // Seventeen rows are always created whether or not the legend is filled here.
            Table table2 = document.AddTable(17, 2);
            // Set Table alignment.
            table2.Alignment = Alignment.left;
            // Apply a predefined design to the Table.
            table2.Design = TableDesign.TableNormal;

            table2.AutoFit = AutoFit.ColumnWidth;

            // Insert a copy of table2 into the legend cell.
            Table t2 = t1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table2);
            // Legend column widths are fixed at 75.59 and 593.39 whatever the papersize.
            for (int i = 0; i < 17; i++)
            {
                t2.Rows[i].BreakAcrossPages = false;



                t2.Rows[i].Cells[0].Width = 75.5905532836914;
                t2.Rows[i].Cells[1].Width = 593.3858642578125;

            }

            // Row 0 becomes the full-width legend heading.
            t2.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the heading reads "Legend" and t2 is handed to
            // UO.GetTableUslOboz88. Otherwise the heading refers to another sheet with a blank
            // number, and rows 1–16 stay empty.
            if (!prUO)
            {
                t2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz88(t2);

            }
            else
            {
                t2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;

            }

            // The non-short-circuit & gives the same result as && here. A section end is written
            // only when this sheet is both last and lastall; every other case gets a section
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
                // The flag pairs map papersize 0→(true,true), 1→(true,false), 2→(false,true),
                // 3→(false,false), mirroring the section-end branch above.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);


               
            }

          
        }

    }
    
}
