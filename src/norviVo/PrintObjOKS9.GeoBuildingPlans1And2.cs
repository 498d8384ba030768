/*
 * Builds framed sheets in a Word document through the Novacode DocX library. Each public method
 * inserts a right-aligned 4-row, 3-column outer table. Its first three rows are each merged into
 * one bordered, full-width cell: row 0 holds a heading, row 1 a picture loaded from imagefilename,
 * and row 2 a nested 13-row legend table filled by UO. The three methods share this layout. They
 * differ only in the heading text, in whether row 0 gets a fixed height, and in whether a
 * "1:scale" line follows the picture. Column widths and the closing section call both depend on
 * papersize, and only the values 0 to 3 are handled.
 */
using System;
using System.Linq;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Writes a sheet whose heading is caption followed directly by eonnum, with no separator
        /// added. The picture is centred and carries no scale line. The table is appended where
        /// InsertTable places it, and the sheet is then closed by a section end or section break
        /// chosen from last, lastall and papersize.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction1(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale,
    string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {
            // Row roles are fixed: 0 is the heading, 1 the picture, 2 the legend, and 3 a thin
            // trailing row that is never merged or bordered.
            int rows = 4;
            Table table = document.AddTable(rows, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            // Formatting is done on ptable, the table returned by InsertTable, rather than on the
            // table built by AddTable. All later row and cell edits go through ptable.
            Table ptable = document.InsertTable(table);

            // Each papersize sets column 0 narrow and columns 1 and 2 equal. The three widths
            // passed to cx sum to 18.0 for size 0, 28.4 for size 1, 26.5 for size 2 and 40.5 for
            // size 3. Any other papersize leaves the library's default widths.
            for (int i = 0; i < rows; i++)
            {
                // Keeps every row whole instead of letting Word split it between pages, so a tall
                // picture row moves to the next page as a unit.
                ptable.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.0F);
                    ptable.Rows[i].Cells[1].Width = cx(8.0F);
                    ptable.Rows[i].Cells[2].Width = cx(8.0F);
                }
                if (papersize == 1)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.4F);
                    ptable.Rows[i].Cells[1].Width = cx(13.0F);
                    ptable.Rows[i].Cells[2].Width = cx(13.0F);
                }
                if (papersize == 2)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.5F);
                    ptable.Rows[i].Cells[1].Width = cx(12.0F);
                    ptable.Rows[i].Cells[2].Width = cx(12.0F);
                }
                if (papersize == 3)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.5F);
                    ptable.Rows[i].Cells[1].Width = cx(19.0F);
                    ptable.Rows[i].Cells[2].Width = cx(19.0F);
                }
            }
            // rows - 1 is 3, so only the last, empty row is shrunk to cx(0.1F). It gets no merge
            // and no borders.
            ptable.Rows[rows - 1].Height = cx(0.1F);
            // Widths are set before the merge, and afterwards only Cells[0] is addressed as the
            // full-width cell. The heading text, borders and margin must therefore target index 0.
            ptable.Rows[0].MergeCellsEmpty(0, 2);
            // Font, FontSize and Bold apply to the text run just appended, while the Alignment
            // assignment applies to the whole paragraph.
            ptable.Rows[0].Cells[0].Paragraphs.First().Append(caption + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // All four sides of the merged cell get the same single black line of size one with
            // zero spacing. Rows 1 and 2 repeat this so that the three merged rows form one
            // continuous frame.
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The heading row gets an explicit height of cx(0.94F). DOCX_GeoBuildingPlan_NMP2
            // omits this step and leaves the height to its content.
            ptable.Rows[0].Height = cx(0.94F);
            SetMargin(ptable.Rows[0].Cells[0]);

            ptable.Rows[1].MergeCellsEmpty(0, 2);
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Each call adds the image file to the document again, even when another sheet already
            // uses the same file. The picture then wraps that image for placement.
            Novacode.Image image = document.AddImage(imagefilename);
            Picture pict = image.CreatePicture();
            SetMargin(ptable.Rows[1].Cells[0]);
            // Only the picture is appended here, so the centre alignment applies to a paragraph
            // holding just the image, with no scale text after it.
            ptable.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pict).Alignment = Alignment.center;


            // Row 2 is merged and framed the same way as rows 0 and 1 before the legend table is
            // placed inside it.
            ptable.Rows[2].MergeCellsEmpty(0, 2);
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(ptable.Rows[2].Cells[0]);

            // The legend table is built separately at 13 rows by 2 columns. Its widths are 2.0 and
            // 15.7, which sum to 17.7, just under the 18.0 outer total for papersize 0 and
            // narrower than the other sizes.
            table = document.AddTable(13, 2);
            table.Alignment = Alignment.left;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            // Inserting before the cell's first paragraph puts the nested table inside the merged
            // cell. That paragraph stays after it, and utable is the instance that must be
            // formatted from here on.
            Table utable = ptable.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table);
            // All 13 legend rows get the same fixed widths and a height of cx(0.35F) regardless of
            // papersize, so the legend does not stretch with the outer table.
            for (int i = 0; i < 13; i++)
            {
                utable.Rows[i].BreakAcrossPages = false;
                utable.Rows[i].Cells[0].Width = cx(2.0F);
                utable.Rows[i].Cells[1].Width = cx(15.7F);
                utable.Rows[i].Height = cx(0.35F);
            }
            // Row 0 of the legend is merged across both columns to hold the heading line. The
            // remaining 12 rows are left for UO.
            utable.Rows[0].MergeCellsEmpty(0, 1);
            // prUO false puts the legend on this sheet. prUO true only prints a reference to
            // another sheet with a blank "_____" for the sheet number and leaves rows 1 to 12
            // empty.
            if (!prUO)
            {
                utable.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;

                // The prepared legend table is handed to UO.GetTableUslOboz, which receives it
                // with the row 0 heading already written.
                UO.GetTableUslOboz(utable);
            }
            else
            {
                utable.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }


            // A section end is written only when both last and lastall are true. For example, last
            // true with lastall false still gets a section break.
            if ((lastall) && (last))
            {
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                // Each papersize maps to a fixed pair of flags: 0 gives (true, true), 1 gives
                // (true, false), 2 gives (false, true) and 3 gives (false, false). For any other
                // value no section element is inserted at all, so the next sheet continues in the
                // same section.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }

        /// <summary>
        /// Writes the same sheet layout with a fixed heading text plus a space and eonnum in place
        /// of a caller-supplied caption. The scale line follows the picture in the same paragraph.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP2(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale,
    string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            int rows = 4;
            Table table = document.AddTable(rows, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table ptable = document.InsertTable(table);

            for (int i = 0; i < rows; i++)
            {
                ptable.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.0F);
                    ptable.Rows[i].Cells[1].Width = cx(8.0F);
                    ptable.Rows[i].Cells[2].Width = cx(8.0F);
                }
                if (papersize == 1)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.4F);
                    ptable.Rows[i].Cells[1].Width = cx(13.0F);
                    ptable.Rows[i].Cells[2].Width = cx(13.0F);
                }
                if (papersize == 2)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.5F);
                    ptable.Rows[i].Cells[1].Width = cx(12.0F);
                    ptable.Rows[i].Cells[2].Width = cx(12.0F);
                }
                if (papersize == 3)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.5F);
                    ptable.Rows[i].Cells[1].Width = cx(19.0F);
                    ptable.Rows[i].Cells[2].Width = cx(19.0F);
                }
            }
            // The steps up to the legend match DOCX_GeoBuildingPlan_NMPConstruction1, except that
            // the heading row height is not set here.
            ptable.Rows[rows - 1].Height = cx(0.1F);
            ptable.Rows[0].MergeCellsEmpty(0, 2);
            // The heading literal already ends with a space, so eonnum is separated from it. An
            // empty eonnum leaves a trailing space.
            ptable.Rows[0].Cells[0].Paragraphs.First().Append("Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства " + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(ptable.Rows[0].Cells[0]);

            ptable.Rows[1].MergeCellsEmpty(0, 2);
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image image = document.AddImage(imagefilename);
            Picture pict = image.CreatePicture();
            SetMargin(ptable.Rows[1].Cells[0]);
            // The picture is appended without setting alignment. The next statement centres the
            // whole paragraph, which includes the image.
            ptable.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pict);
            // The text starts with Environment.NewLine, so the "1:" scale text follows the picture
            // in the same paragraph. Font, size 10 and bold affect only this appended text.
            ptable.Rows[1].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "Масштаб 1:" + scale).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;


            ptable.Rows[2].MergeCellsEmpty(0, 2);
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(ptable.Rows[2].Cells[0]);

            // The legend table here is built exactly as in DOCX_GeoBuildingPlan_NMPConstruction1:
            // the same 13 by 2 shape, widths, row heights and row 0 merge.
            table = document.AddTable(13, 2);
            table.Alignment = Alignment.left;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table utable = ptable.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table);
            for (int i = 0; i < 13; i++)
            {
                utable.Rows[i].BreakAcrossPages = false;
                utable.Rows[i].Cells[0].Width = cx(2.0F);
                utable.Rows[i].Cells[1].Width = cx(15.7F);
                utable.Rows[i].Height = cx(0.35F);
            }
            utable.Rows[0].MergeCellsEmpty(0, 1);
            // The same prUO switch applies: either UO fills the legend, or only the reference
            // heading with the blank sheet number is written.
            if (!prUO)
            {
                utable.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;

                UO.GetTableUslOboz(utable);
            }
            else
            {
                utable.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }


            // The closing logic matches the other methods, so a papersize outside 0 to 3 again
            // inserts nothing after the sheet.
            if ((lastall) && (last))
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

        /// <summary>
        /// Combines the caller-supplied caption and the row 0 height of
        /// DOCX_GeoBuildingPlan_NMPConstruction1 with the picture-plus-scale paragraph of
        /// DOCX_GeoBuildingPlan_NMP2. The column widths, frame, legend and section handling are the
        /// same as in both.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction2(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale,
    string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {
            int rows = 4;
            Table table = document.AddTable(rows, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table ptable = document.InsertTable(table);

            for (int i = 0; i < rows; i++)
            {
                ptable.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.0F);
                    ptable.Rows[i].Cells[1].Width = cx(8.0F);
                    ptable.Rows[i].Cells[2].Width = cx(8.0F);
                }
                if (papersize == 1)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.4F);
                    ptable.Rows[i].Cells[1].Width = cx(13.0F);
                    ptable.Rows[i].Cells[2].Width = cx(13.0F);
                }
                if (papersize == 2)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.5F);
                    ptable.Rows[i].Cells[1].Width = cx(12.0F);
                    ptable.Rows[i].Cells[2].Width = cx(12.0F);
                }
                if (papersize == 3)
                {
                    ptable.Rows[i].Cells[0].Width = cx(2.5F);
                    ptable.Rows[i].Cells[1].Width = cx(19.0F);
                    ptable.Rows[i].Cells[2].Width = cx(19.0F);
                }
            }
            ptable.Rows[rows - 1].Height = cx(0.1F);
            ptable.Rows[0].MergeCellsEmpty(0, 2);
            // Unlike the fixed heading in DOCX_GeoBuildingPlan_NMP2, caption and eonnum are joined
            // with nothing between them. Any separator must come from the caption itself.
            ptable.Rows[0].Cells[0].Paragraphs.First().Append(caption + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This is the same fixed heading height of cx(0.94F) used by
            // DOCX_GeoBuildingPlan_NMPConstruction1.
            ptable.Rows[0].Height = cx(0.94F);
            SetMargin(ptable.Rows[0].Cells[0]);

            ptable.Rows[1].MergeCellsEmpty(0, 2);
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image image = document.AddImage(imagefilename);
            Picture pict = image.CreatePicture();
            SetMargin(ptable.Rows[1].Cells[0]);
            ptable.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pict);
            // As in DOCX_GeoBuildingPlan_NMP2, the scale text goes after a newline in the
            // picture's paragraph, and the centre alignment set here also centres the picture
            // above it.
            ptable.Rows[1].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "Масштаб 1:" + scale).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;


            ptable.Rows[2].MergeCellsEmpty(0, 2);
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            ptable.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(ptable.Rows[2].Cells[0]);

            // The nested legend is rebuilt for this sheet with the same 13 rows, 2.0 and 15.7
            // widths, and cx(0.35F) row heights used by the other two methods.
            table = document.AddTable(13, 2);
            table.Alignment = Alignment.left;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table utable = ptable.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table);
            for (int i = 0; i < 13; i++)
            {
                utable.Rows[i].BreakAcrossPages = false;
                utable.Rows[i].Cells[0].Width = cx(2.0F);
                utable.Rows[i].Cells[1].Width = cx(15.7F);
                utable.Rows[i].Height = cx(0.35F);
            }
            utable.Rows[0].MergeCellsEmpty(0, 1);
            if (!prUO)
            {
                utable.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;

                // UO receives the legend table after its row 0 heading is written, the same order
                // as in the other methods.
                UO.GetTableUslOboz(utable);
            }
            else
            {
                utable.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }


            // After the section end or break is written, the next call starts its sheet with a new
            // outer table appended after that section element.
            if ((lastall) && (last))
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
