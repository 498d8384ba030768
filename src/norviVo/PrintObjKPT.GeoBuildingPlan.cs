/*
 * Appends one sheet of a geodetic-construction scheme to a DocX document as a right-aligned 4×3
 * outer table. Its first three rows are each merged into one bordered cell, holding in turn a bold
 * title, the scheme picture and a nested legend table. The papersize value selects the column
 * widths and the closing break, and it must be 0 to 3 for either to be applied. The legend is
 * either filled by the UslObozKPT object or replaced by a one-line reference. The call then ends
 * with a section end when both last and lastall are true, otherwise with a section break.
 */
using System.Drawing;
using System.Linq;
using Novacode;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        public void DOCX_GeoBuildingPlan_NMP(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslObozKPT UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            int r;
            // r fixes the outer table's row count; rows 0 to 2 carry content and row r-1 (row 3)
            // is left empty with a small height.
            r = 4;
            Novacode.Table t = document.AddTable(r, 3);
            t.Alignment = Novacode.Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;
            Novacode.Table table = document.InsertTable(t);

            // Widths are assigned cell by cell in every row; a papersize outside 0 to 3 matches no
            // branch and leaves the table's default widths.
            for (int a = 0; a < r; a++)
            {
                table.Rows[a].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    table.Rows[a].Cells[0].Width = 75.5905532836914;
                    table.Rows[a].Cells[1].Width = 302.3622131347656;
                    table.Rows[a].Cells[2].Width = 302.3622131347656;
                }
                if (papersize == 1)
                {
                    table.Rows[a].Cells[0].Width = 90.70866394042969;
                    table.Rows[a].Cells[1].Width = 491.3385925292969;
                    table.Rows[a].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    table.Rows[a].Cells[0].Width = 94.48818969726562;
                    table.Rows[a].Cells[1].Width = 453.5433349609375;
                    table.Rows[a].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    table.Rows[a].Cells[0].Width = 94.48818969726562;
                    table.Rows[a].Cells[1].Width = 718.1102294921875;
                    table.Rows[a].Cells[2].Width = 718.1102294921875;
                }
            }

            // Only this last row gets a fixed height; it is never merged, bordered or filled.
            table.Rows[r - 1].Height = 3.7795276641845703;

            // Merging columns 0 to 2 lets the title span the full table width. The eonnum value is
            // appended straight after the title with no separator, so an eonnum of " 2" yields
            // "Схема геодезических построений 2".
            table.Rows[0].MergeCellsEmpty(0, 2);
            table.Rows[0].Cells[0].Paragraphs.First().Append(@"Схема геодезических построений" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table.Rows[0].Cells[0]);

            table.Rows[1].MergeCellsEmpty(0, 2);
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

            table.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image image;
            Novacode.Picture p;
            // The image is first added to the document from the file at imagefilename, and a
            // picture is then created from it and appended to the merged cell of row 1.
            image = document.AddImage(imagefilename);
            p = image.CreatePicture();
            SetMargin(table.Rows[1].Cells[0]);
            table.Rows[1].Cells[0].Paragraphs.First().AppendPicture(p);

            // Row 2 is merged and bordered the same way as rows 0 and 1 before the legend table is
            // nested inside it.
            table.Rows[2].MergeCellsEmpty(0, 2);

            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table.Rows[2].Cells[0]);

            Novacode.Table table1;
            table1 = document.AddTable(13, 2);
            table1.Alignment = Novacode.Alignment.left;
            table1.Design = TableDesign.TableNormal;
            table1.AutoFit = Novacode.AutoFit.ColumnWidth;
            // The 13×2 legend table is inserted before the first paragraph of row 2's cell, so it
            // sits inside that cell. Later calls must address the returned UPPlan, because that is
            // the inserted table, not table1.
            Novacode.Table UPPlan = table.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table1);

            // Every legend row gets the same two column widths and the same fixed height, whatever
            // the papersize.
            for (int q = 0; q < 13; q++)
            {
                UPPlan.Rows[q].BreakAcrossPages = false;
                UPPlan.Rows[q].Cells[0].Width = 75.5905532836914;
                UPPlan.Rows[q].Cells[1].Width = 593.3858642578125;
                UPPlan.Rows[q].Height = 13.228346824645996;
            }

            // The first legend row is merged across both columns so it can hold the legend
            // heading.
            UPPlan.Rows[0].MergeCellsEmpty(0, 1);
           
                // When prUO is false, the heading is written and UO fills UPPlan's rows. Otherwise
                // only a heading that refers to another sheet, with its number left blank, is
                // written, and the other 12 rows stay empty.
                if (prUO == false)
                {
                    UPPlan.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
                    UO.GetTableUslOboz(UPPlan);
                }
                else
                {
                    UPPlan.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
                }
            // Only the combination of last and lastall both true closes with a section end; any
            // other combination inserts a section break. Each papersize from 0 to 3 maps to its
            // own pair of boolean arguments, and any other value inserts nothing.
            if (lastall == true && last == true)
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

    }
}
