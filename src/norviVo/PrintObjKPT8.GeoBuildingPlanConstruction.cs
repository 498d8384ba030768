/*
 * Builds one sheet of a Word document with the Novacode DocX library: a framed table holding a
 * title, a picture loaded from a file and a legend block, followed by a section boundary. The
 * outer table is inserted first and then formatted through the returned instance. The legend is a
 * second table nested inside the outer table's third row. The papersize code (0–3) picks the
 * column widths and the arguments of the closing section call. Whether the sheet ends with a
 * section end or a section break depends on last and lastall.
 */
namespace norviVo
{
    using Novacode;
    using System.Drawing;
    using System.Linq;

    public partial class PrintObjKPT8
    {
        /// <summary>
        /// Appends the sheet at the current end of the document, so calls for consecutive sheets
        /// must be made in page order.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale,
                                                         string dir, string fname, UslObozKPT UO, bool prStr, int count, bool prUO, bool markbeg,bool markend, bool last, bool lastall,
                                                         string eonnum)
        {
            // Four rows: title, picture and legend, plus a final row that is only given a small
            // fixed height at the end of the loop.
            int num = 4;
            Novacode.Table table = document.AddTable(num, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;

            // Formatting below goes through t, the table returned by InsertTable, rather than the
            // table built by AddTable.
            Novacode.Table t = document.InsertTable(table);

            // For each row the first column is narrow and the other two are equal. A papersize
            // outside 0–3 matches no branch and leaves the default widths.
            for (int i = 0; i < num; i++)
            {
                t.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t.Rows[i].Cells[0].Width = 75.5905532836914;
                    t.Rows[i].Cells[1].Width = 302.3622131347656;
                    t.Rows[i].Cells[2].Width = 302.3622131347656;
                }
                if (papersize == 1)
                {
                    t.Rows[i].Cells[0].Width = 90.70866394042969;
                    t.Rows[i].Cells[1].Width = 491.3385925292969;
                    t.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    t.Rows[i].Cells[0].Width = 94.48818969726562;
                    t.Rows[i].Cells[1].Width = 453.5433349609375;
                    t.Rows[i].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    t.Rows[i].Cells[0].Width = 94.48818969726562;
                    t.Rows[i].Cells[1].Width = 718.1102294921875;
                    t.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            t.Rows[num - 1].Height = 3.7795276641845703;

            // Each content row merges all three cells into Cells[0] before it is filled and given
            // a full border, so it spans the frame's width. The title is followed directly by
            // eonnum with no separator.
            t.Rows[0].MergeCellsEmpty(0, 2);
            // Insert new paragraphs into a cell and format it
            t.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[0].Height = 35.52756118774414;
            SetMargin(t.Rows[0].Cells[0]);
            // конец шапки 1

            t.Rows[1].MergeCellsEmpty(0, 2);
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // конец шапки 2

            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture Picture1 = img.CreatePicture();
            SetMargin(t.Rows[1].Cells[0]);
            t.Rows[1].Cells[0].Paragraphs.First().AppendPicture(Picture1);


            // конец будующей шапки
            t.Rows[2].MergeCellsEmpty(0, 2);
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t.Rows[2].Cells[0]);
            // конец заключения

            Novacode.Table uo = document.AddTable(13, 2);
            uo.Alignment = Alignment.left;
            uo.Design = TableDesign.TableNormal;
            uo.AutoFit = AutoFit.ColumnWidth;
            Novacode.Table t1 = t.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(uo);

            // Every legend row gets the same fixed widths and height whatever the papersize is.
            for (int i = 0; i < 13; i++)
            {
                t1.Rows[i].BreakAcrossPages = false;
                t1.Rows[i].Cells[0].Width = 75.5905532836914;
                t1.Rows[i].Cells[1].Width = 593.3858642578125;
                t1.Rows[i].Height = 13.228346824645996;
            }
            // Row 0 of the legend is merged to hold its heading. The remaining 12 rows are left
            // for UO to fill.
            t1.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, UO writes its legend into t1. Otherwise only a heading referring
            // to another sheet is written, with the sheet number left blank.
            if (!prUO)
            {
                t1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(t1);
            }
            else
            {
                t1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }
            // The non-short-circuit & gives the same result as && here. Only when both flags are
            // true does the sheet close with InsertSectionEnd. Otherwise it closes with
            // InsertSectionBreak.
            if (lastall & last)
            {
                // The two boolean arguments follow papersize as a pair: 0 gives (true, true), 1
                // gives (true, false), 2 gives (false, true) and 3 gives (false, false). Any other
                // value inserts no section boundary.
                if(papersize == 0) document.InsertSectionEnd(true, true);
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
