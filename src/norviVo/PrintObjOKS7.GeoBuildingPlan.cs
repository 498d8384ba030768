/*
 * Builds one geodetic construction layout sheet in a Word document. It creates an outer four-row,
 * three-column bordered table with a title row, a picture row and a legend row, then adds a
 * section break or a section end. DOCX_GeoBuildingPlan_NMP drives the whole layout and uses
 * papersize to pick the outer column widths and the arguments for the closing break. SetMargin
 * gives each merged content cell the same padding on all four sides. The legend is a nested 13-row
 * table inside the third outer row, either filled by the UslOboz object or reduced to a heading
 * that points to another sheet.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using norviVo;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Applies one shared padding value to every side of the cell; it is called for each of the
        /// three merged content cells so that they match.
        /// </summary>
        public void SetMargin(Novacode.Cell cell)
        {
            cell.MarginBottom = 1.8897638320922852;
            cell.MarginTop = 1.8897638320922852;
            cell.MarginLeft = 1.8897638320922852;
            cell.MarginRight = 1.8897638320922852;
        }

        // Схема геодезических построений НМП
        public void DOCX_GeoBuildingPlan_NMP
            (Novacode.DocX document,
            int papersize,
            string aPictureDirectoryName,
            string imagefilename,
            string n_page,
            string page,
            string scale,
            string dir,
            string fname,
            UslOboz UO,
            bool prStr,
            int count,
            bool prUO,
            bool markbeg,
            bool markend,
            bool last,
            bool lastall,
            string eonnum)
        {
            // создание таблицы
            int rows = 4;
            // The table is built detached and then inserted; every later edit goes through t1, the
            // instance InsertTable returns, not through t.
            Novacode.Table t = document.AddTable(rows, 3);
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;
            Novacode.Table t1 = document.InsertTable(t);

            // размерность ячеек
            for (int i = 0; i < rows; i++)
            {
                // Keeps each row whole on one page. Widths depend on papersize, and a papersize
                // outside 0 to 3 leaves the default widths because no branch matches. Cells 1 and
                // 2 get equal widths in every branch.
                t1.Rows[i].BreakAcrossPages = false;

                if (papersize == 0)
                {
                    t1.Rows[i].Cells[0].Width = 75.590553283691406;
                    t1.Rows[i].Cells[1].Width = 302.36221313476563;
                    t1.Rows[i].Cells[2].Width = 302.36221313476563;
                }
                if (papersize == 1)
                {
                    t1.Rows[i].Cells[0].Width = 90.70866394042969;
                    t1.Rows[i].Cells[1].Width = 491.3385925292969;
                    t1.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    t1.Rows[i].Cells[0].Width = 94.488189697265625;
                    t1.Rows[i].Cells[1].Width = 453.54333496093751;
                    t1.Rows[i].Cells[2].Width = 453.54333496093751;
                }
                if (papersize == 3)
                {
                    t1.Rows[i].Cells[0].Width = 94.488189697265625;
                    t1.Rows[i].Cells[1].Width = 718.11022949218754;
                    t1.Rows[i].Cells[2].Width = 718.11022949218754;
                }
            }

            // Only the last row is shortened; it is never merged, filled or bordered here, so it
            // stays a thin empty row under the legend row.
            t1.Rows[rows - 1].Height = 3.7795276641845703;

            // Merging all three columns turns row 0 into one full-width cell, so later access to
            // this row uses Cells[0]; rows 1 and 2 follow the same pattern.
            t1.Rows[0].MergeCellsEmpty(0, 2);
            // eonnum is appended straight after the title text with nothing between them, so any
            // separator has to come with eonnum itself.
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).
                Font(new FontFamily("Times New Roman")).
                FontSize(11).
                Bold().
                Alignment = Novacode.Alignment.center;

            // Границы в ячейке
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

            //Выравнивание по вертикали
            t1.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            SetMargin(t1.Rows[0].Cells[0]);

            t1.Rows[1].MergeCellsEmpty(0, 2);

            //Границы в ячейке
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

            t1.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // The picture is loaded from imagefilename and placed centred in the single merged
            // cell of row 1; the outer table is already in the document when this runs.
            Novacode.Image N_map_img = document.AddImage(imagefilename);
            Novacode.Picture N_map_pct = N_map_img.CreatePicture();

            SetMargin(t1.Rows[1].Cells[0]);
            t1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(N_map_pct).Alignment = Novacode.Alignment.center;

            t1.Rows[2].MergeCellsEmpty(0, 2);

            //Границы в ячейке
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

            t1.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            //=============================================================
            // Блок условных знаков

            SetMargin(t1.Rows[2].Cells[0]);

            // создание таблицы
            int rows_dt1 = 13;
            Novacode.Table dt1 = document.AddTable(rows_dt1, 2);
            dt1.Alignment = Novacode.Alignment.left;
            dt1.Design = Novacode.TableDesign.TableNormal;
            dt1.AutoFit = Novacode.AutoFit.ColumnWidth;
            // The legend table is inserted before the first paragraph of the merged row-2 cell,
            // which nests it inside that cell; as with t1, dt26 is the instance to edit from here
            // on.
            Novacode.Table dt26 = t1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(dt1);

            // размерность ячеек
            for (int i = 0; i < rows_dt1; i++)
            {
                dt26.Rows[i].BreakAcrossPages = false;
                // The nested widths ignore papersize, so the legend keeps the same two column
                // widths on every sheet size, and every legend row gets the same fixed height.
                dt26.Rows[i].Cells[0].Width = 75.590553283691406;
                dt26.Rows[i].Cells[1].Width = 593.38586425781250;
                dt26.Rows[i].Height = 13.2283468246459960;
            }

            // Row 0 of the legend becomes one heading cell spanning both columns.
            dt26.Rows[0].MergeCellsEmpty(0, 1);

            // When prUO is false the legend is drawn here: the heading goes in row 0 and the whole
            // 13-row table is handed to UO to fill. Otherwise only a heading that refers to
            // another sheet is written, and rows 1 to 12 stay empty.
            if (prUO == false)
            {
                dt26.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                    Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                    Bold().
                    Alignment = Novacode.Alignment.left;

                UO.GetTableUslOboz(dt26);
            }
            else
            {
                dt26.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                    Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                    Bold().
                    Alignment = Novacode.Alignment.left;
            }
            /*=================================================================================*/
            if (lastall == true)
            {
                // The closing step depends on two flags: a section end is inserted only when both
                // lastall and last are true, and a section break in every other case. The two bool
                // arguments are chosen by papersize, using the same 0 to 3 values as the widths.
                if (last == true)
                {
                    if (papersize == 0) document.InsertSectionEnd(true, true);
                    if (papersize == 1) document.InsertSectionEnd(true, false);
                    if (papersize == 2) document.InsertSectionEnd(false, true);
                    if (papersize == 3) document.InsertSectionEnd(false, false);
                }
                else
                {
                    if (papersize == 0) document.InsertSectionBreak(true, true);
                    if (papersize == 1) document.InsertSectionBreak(true, false);
                    if (papersize == 2) document.InsertSectionBreak(false, true);
                    if (papersize == 3) document.InsertSectionBreak(false, false);
                }

            }
            else
            {
                // With lastall false, the value of last is ignored and a section break always
                // follows the sheet, except that a papersize outside 0 to 3 inserts nothing.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
    }
}
