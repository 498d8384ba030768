/*
 * Builds one drawing sheet of a DOCX report by appending a framed four-row, three-column table to
 * the Novacode document. The table has a bold title row, a row holding an image read from
 * imagefilename, a row containing a nested 13-row legend table, and a thin spacer row. The three
 * methods share this layout and differ only in the title text, whether row 0 gets a fixed height,
 * and whether a "Масштаб 1:" scale line follows the image. Column widths and the closing section
 * break or section end are chosen from papersize. Each call adds to the end of the document, so
 * sheets appear in the order the methods are called.
 */
using System;
using System.Linq;
using System.Drawing;

using Novacode;

using alvaVel;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
       /// <summary>
       /// Variant with a caller-supplied title and a fixed-height title row; the picture is centred
       /// on its own, with no scale line beneath it.
       /// </summary>
       public void DOCX_GeoBuildingPlan_NMPConstruction1(Novacode.DocX document, int papersize,
                                     string aPictureDirectoryName, string imagefilename,
                                     string n_page,
                                     string page, string scale, string dir, string fname,
                                     UslOboz UO, bool prStr, int count,
                                     bool prUO, bool markbeg, bool markend, bool last, bool lastall,
                                     string caption, string eonnum)
        {
            // Rows 0 to 2 are each merged into a single framed cell below. Row nRow-1 (row 3) only
            // receives a small height, so it sits as a thin spacer under the legend row.
            int nRow = 4;
            // AddTable only creates the table. InsertTable places it in the document, and every
            // later edit goes through the td1 reference it returns.
            Novacode.Table table1 = document.AddTable(nRow, 3);
            table1.Alignment = Alignment.right;
            table1.Design = Novacode.TableDesign.TableNormal;
            // ColumnWidth autofit leaves the explicit per-cell widths set in the loop below in
            // charge of the layout.
            table1.AutoFit = AutoFit.ColumnWidth;

            Novacode.Table td1 = document.InsertTable(table1);

            // Widths are set cell by cell in every row. For A4 the three columns total 75.59 +
            // 302.36 + 302.36 = 680.31. For A3 they total 90.71 + 491.34 × 2 = 1073.39.
            for (int i = 0; i < nRow; i++)
            {
                td1.Rows[i].BreakAcrossPages = false;
                // The four paper-size checks are separate ifs, not an else-chain. If papersize
                // matches none of them, the cells keep the widths AddTable gave them.
                if (papersize == (int)PAPERSIZE.A4)
                {
                    td1.Rows[i].Cells[0].Width = 75.5905532836914;
                    td1.Rows[i].Cells[1].Width = 302.3622131347656;
                    td1.Rows[i].Cells[2].Width = 302.3622131347656;
                }
                if (papersize == (int)PAPERSIZE.A3)
                {
                    td1.Rows[i].Cells[0].Width = 90.70866394042969;
                    td1.Rows[i].Cells[1].Width = 491.3385925292969;
                    td1.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                // A2 gets a wider first column than A3 but narrower content columns: 94.49 +
                // 453.54 × 2 = 1001.57 in total.
                if (papersize == (int)PAPERSIZE.A2)
                {
                    td1.Rows[i].Cells[0].Width = 94.48818969726562;
                    td1.Rows[i].Cells[1].Width = 453.5433349609375;
                    td1.Rows[i].Cells[2].Width = 453.5433349609375;
                }

                // A0 reuses the A2 first-column width and widens the other two columns, for a
                // total of 94.49 + 718.11 × 2 = 1530.71.
                if (papersize == (int)PAPERSIZE.A0)
                {
                    td1.Rows[i].Cells[0].Width = 94.48818969726562;
                    td1.Rows[i].Cells[1].Width = 718.1102294921875;
                    td1.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            //                Вставка "<Наименование документа>"

            td1.Rows[nRow - 1].Height = 3.7795276641845703;
            // After the merge, all content, borders, alignment and margins for the row are applied
            // to Cells[0], the merged cell.
            td1.Rows[0].MergeCellsEmpty(0, 2);
            // The title is caption followed directly by eonnum with no separator. For example,
            // "Plan" and " No. 3" give "Plan No. 3", so any spacing must come from the arguments.
            // Alignment is set on the paragraph the chain returns, so the whole title is centred.
            td1.Rows[0].Cells[0].Paragraphs.First().Append(caption + eonnum).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11.000000000000).Bold().Alignment = Alignment.center;
            // All four sides get the same single black border, which gives each merged row a
            // closed frame. The same four calls are repeated for rows 1 and 2.
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This variant and NMPConstruction2 fix the title row height at 35.53. NMP2 leaves
            // that row to size itself to its content.
            td1.Rows[0].Height = 35.52756118774414;
            SetMargin(td1.Rows[0].Cells[0]);

            //                Добавление ЕОН

            td1.Rows[1].MergeCellsEmpty(0, 2);
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is added to the document from imagefilename, and a picture is built from
            // it. That picture is what actually goes into the cell.
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pct = img.CreatePicture();
            SetMargin(td1.Rows[1].Cells[0]);
            // The alignment applies to the cell's first paragraph, which centres the picture.
            // Unlike the other two variants, no scale text is appended after it.
            td1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pct).Alignment = Alignment.center;


            //                Добавление условных обозначений
            td1.Rows[2].MergeCellsEmpty(0, 2);
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(td1.Rows[2].Cells[0]);

            // The legend table has 13 rows by 2 columns and is left-aligned. It is created
            // detached and then placed inside the merged cell of row 2 rather than at the document
            // level.
            Novacode.Table table2 = document.AddTable(13, 2);
            table2.Alignment = Alignment.left;
            table2.Design = Novacode.TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;

            // InsertTableBeforeSelf places the legend ahead of the cell's first paragraph, so that
            // paragraph remains below the nested table. td2 is the placed table, and it is the one
            // edited from here on.
            Novacode.Table td2 = td1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table2);

            // Legend widths do not depend on papersize: every row gets 75.59 + 593.39 = 668.98,
            // and each row gets a height of 13.23.
            for (int i = 0; i < 13; i++)
            {
                td2.Rows[i].BreakAcrossPages = false;
                td2.Rows[i].Cells[0].Width = 75.5905532836914;
                td2.Rows[i].Cells[1].Width = 593.3858642578125;
                td2.Rows[i].Height = 13.228346824645996;
            }
            // Row 0 of the legend is merged across both columns to hold the heading. Rows 1 to 12
            // are not written here.
            td2.Rows[0].MergeCellsEmpty(0, 1);

            // If prUO is false, the heading "Условные обозначения" (legend) is written and UO
            // fills the table. If prUO is true, only a line saying the legend is on sheet _____ is
            // written, leaving a blank for the sheet number.
            if (prUO == false)
            {
                td2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                    Font(new System.Drawing.FontFamily("Times New Roman")).
                    FontSize(8).Bold().Alignment = Alignment.left;
                // UO is handed the legend table only after its heading row is written. UO is used
                // on this branch alone.
                UO.GetTableUslOboz(td2);
            }
            else
            {
                td2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                    Font(new System.Drawing.FontFamily("Times New Roman")).
                    FontSize(8).Bold().Alignment = Alignment.left;
            }

            //                Вставка разрыва

            if ((lastall == true) & (last == true))
            {               
                // The sheet closes with InsertSectionEnd only when both last and lastall are true.
                // Every other combination inserts a section break, so the next sheet starts in a
                // new section. Each paper size passes its own pair of flags, and A4 is the pair
                // marked Portrait.
                if (papersize == (int)PAPERSIZE.A4) document.InsertSectionEnd(true, true);//Portrait
                if (papersize == (int)PAPERSIZE.A3) document.InsertSectionEnd(true, false);
                if (papersize == (int)PAPERSIZE.A2) document.InsertSectionEnd(false, true);
                if (papersize == (int)PAPERSIZE.A0) document.InsertSectionEnd(false, false);            
            }            
            else
            {
                // If papersize matches none of the four values, neither a break nor an end is
                // inserted. The next sheet's table then follows in the same section.
                if (papersize == (int)PAPERSIZE.A4) document.InsertSectionBreak(true, true);//Portrait
                if (papersize == (int)PAPERSIZE.A3) document.InsertSectionBreak(true, false);
                if (papersize == (int)PAPERSIZE.A2) document.InsertSectionBreak(false, true);
                if (papersize == (int)PAPERSIZE.A0) document.InsertSectionBreak(false, false);
            }
        }

        /// <summary>
        /// Variant with a fixed title "Чертеж контура объекта недвижимости (части объекта
        /// недвижимости)" followed by eonnum. Its title row has no fixed height, and a scale line
        /// is added under the picture.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP2(Novacode.DocX document, int papersize, 
                                     string aPictureDirectoryName, string imagefilename, 
                                     string n_page,
                                     string page, string scale, string dir, string fname, 
                                     UslOboz UO, bool prStr, int count,
                                     bool prUO, bool markbeg, bool markend, bool last, bool lastall,
                                     string eonnum)
        {
            // The frame, widths, borders and legend match the other two variants; only rows 0 and
            // 1 differ.
            int nRow = 4;
            Novacode.Table table1 = document.AddTable(nRow, 3);
            table1.Alignment = Alignment.right;
            table1.Design = Novacode.TableDesign.TableNormal;
            table1.AutoFit = AutoFit.ColumnWidth;

            Novacode.Table td1 = document.InsertTable(table1);

            for (int i = 0; i < nRow; i++)
            {
                td1.Rows[i].BreakAcrossPages = false;
                // These are the same per-size widths as in the other variants, so a layout change
                // made for one paper size has to be repeated in all three methods.
                if (papersize == (int)PAPERSIZE.A4)
                {
                    td1.Rows[i].Cells[0].Width = 75.5905532836914;
                    td1.Rows[i].Cells[1].Width = 302.3622131347656;
                    td1.Rows[i].Cells[2].Width = 302.3622131347656;
                }
                if (papersize == (int)PAPERSIZE.A3)
                {
                    td1.Rows[i].Cells[0].Width = 90.70866394042969;
                    td1.Rows[i].Cells[1].Width = 491.3385925292969;
                    td1.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == (int)PAPERSIZE.A2)
                {
                    td1.Rows[i].Cells[0].Width = 94.48818969726562;
                    td1.Rows[i].Cells[1].Width = 453.5433349609375;
                    td1.Rows[i].Cells[2].Width = 453.5433349609375;
                }

                if (papersize == (int)PAPERSIZE.A0)
                {
                    td1.Rows[i].Cells[0].Width = 94.48818969726562;
                    td1.Rows[i].Cells[1].Width = 718.1102294921875;
                    td1.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            //                Вставка "<Наименование документа>"

            td1.Rows[nRow - 1].Height = 3.7795276641845703;
            td1.Rows[0].MergeCellsEmpty(0, 2);
            // The fixed text and eonnum are joined with no separator. For example, eonnum " 12"
            // appends " 12" right after the closing parenthesis.
            td1.Rows[0].Cells[0].Paragraphs.First().Append("Чертеж контура объекта недвижимости (части объекта недвижимости)" + eonnum).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11.000000000000).Bold().Alignment = Alignment.center;
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // No height is set for row 0 in this variant, so the title row takes whatever height
            // its text needs.
            SetMargin(td1.Rows[0].Cells[0]);

            //                Добавление контура

            td1.Rows[1].MergeCellsEmpty(0, 2);
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pct = img.CreatePicture();
            SetMargin(td1.Rows[1].Cells[0]);
            // The picture and the scale text share the cell's first paragraph. The picture comes
            // first, then Environment.NewLine, then "Масштаб 1:" plus scale; for example, scale
            // "500" gives "Масштаб 1:500".
            td1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pct);
            // The alignment at the end of this chain applies to the whole paragraph, so the
            // picture, which was appended without its own alignment, is centred along with the
            // scale text.
            td1.Rows[1].Cells[0].Paragraphs.First().Append(System.Environment.NewLine+"Масштаб 1:" + scale)
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.000000000000).Bold().Alignment = Alignment.center;

            //                Добавление условных обозначений
            td1.Rows[2].MergeCellsEmpty(0, 2);
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(td1.Rows[2].Cells[0]);

            Novacode.Table table2 = document.AddTable(13, 2);
            table2.Alignment = Alignment.left;
            table2.Design = Novacode.TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;

            // As in the other variants, the legend goes ahead of the merged cell's first
            // paragraph, and td2 is the placed copy.
            Novacode.Table td2 = td1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table2);

            for (int i = 0; i < 13; i++)
            {
                td2.Rows[i].BreakAcrossPages = false;
                td2.Rows[i].Cells[0].Width = 75.5905532836914;
                td2.Rows[i].Cells[1].Width = 593.3858642578125;
                td2.Rows[i].Height = 13.228346824645996;
            }
            td2.Rows[0].MergeCellsEmpty(0, 1);

            // The prUO switch behaves as in the other variants: either UO fills the legend, or
            // only a reference to another sheet is written.
            if (prUO == false)
            {
                td2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                    Font(new System.Drawing.FontFamily("Times New Roman")).
                    FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(td2);
            }
            else
            {
                td2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                    Font(new System.Drawing.FontFamily("Times New Roman")).
                    FontSize(8).Bold().Alignment = Alignment.left;
            }

            //                Вставка разрыва

            if ((lastall == true) & (last == true))
            {
                if (papersize == (int)PAPERSIZE.A4) document.InsertSectionEnd(true, true);//Portrait
                if (papersize == (int)PAPERSIZE.A3) document.InsertSectionEnd(true, false);
                if (papersize == (int)PAPERSIZE.A2) document.InsertSectionEnd(false, true);
                if (papersize == (int)PAPERSIZE.A0) document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == (int)PAPERSIZE.A4) document.InsertSectionBreak(true, true);//Portrait
                if (papersize == (int)PAPERSIZE.A3) document.InsertSectionBreak(true, false);
                if (papersize == (int)PAPERSIZE.A2) document.InsertSectionBreak(false, true);
                if (papersize == (int)PAPERSIZE.A0) document.InsertSectionBreak(false, false);
            }
        }

        /// <summary>
        /// Combines the other two variants. It takes a caller-supplied caption with a fixed 35.53
        /// title-row height, as NMPConstruction1 does, and places a scale line under the picture,
        /// as NMP2 does.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction2(Novacode.DocX document, int papersize,
                                     string aPictureDirectoryName, string imagefilename,
                                     string n_page,
                                     string page, string scale, string dir, string fname,
                                     UslOboz UO, bool prStr, int count,
                                     bool prUO, bool markbeg, bool markend, bool last, bool lastall,
                                     string caption, string eonnum)
        {
            // This is the same four-row frame. Row 3 again only gets the small spacer height and
            // no borders.
            int nRow = 4;
            Novacode.Table table1 = document.AddTable(nRow, 3);
            table1.Alignment = Alignment.right;
            table1.Design = Novacode.TableDesign.TableNormal;
            table1.AutoFit = AutoFit.ColumnWidth;

            Novacode.Table td1 = document.InsertTable(table1);

            for (int i = 0; i < nRow; i++)
            {
                td1.Rows[i].BreakAcrossPages = false;
                if (papersize == (int)PAPERSIZE.A4)
                {
                    td1.Rows[i].Cells[0].Width = 75.5905532836914;
                    td1.Rows[i].Cells[1].Width = 302.3622131347656;
                    td1.Rows[i].Cells[2].Width = 302.3622131347656;
                }
                if (papersize == (int)PAPERSIZE.A3)
                {
                    td1.Rows[i].Cells[0].Width = 90.70866394042969;
                    td1.Rows[i].Cells[1].Width = 491.3385925292969;
                    td1.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == (int)PAPERSIZE.A2)
                {
                    td1.Rows[i].Cells[0].Width = 94.48818969726562;
                    td1.Rows[i].Cells[1].Width = 453.5433349609375;
                    td1.Rows[i].Cells[2].Width = 453.5433349609375;
                }

                if (papersize == (int)PAPERSIZE.A0)
                {
                    td1.Rows[i].Cells[0].Width = 94.48818969726562;
                    td1.Rows[i].Cells[1].Width = 718.1102294921875;
                    td1.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            //                Вставка "<Наименование документа>"
            
            td1.Rows[nRow - 1].Height = 3.7795276641845703;
            td1.Rows[0].MergeCellsEmpty(0, 2);
            // caption and eonnum are concatenated as-is. A caption without trailing space followed
            // by "5" would print the number glued to the last word.
            td1.Rows[0].Cells[0].Paragraphs.First().Append(caption + eonnum).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11.000000000000).Bold().Alignment = Alignment.center;
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The title row height is fixed here, unlike in NMP2.
            td1.Rows[0].Height = 35.52756118774414;
            SetMargin(td1.Rows[0].Cells[0]);

            //                Добавление контура

            td1.Rows[1].MergeCellsEmpty(0, 2);
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pct = img.CreatePicture();
            SetMargin(td1.Rows[1].Cells[0]);
            // The picture is appended first. The scale line that follows lands in the same
            // paragraph, after a newline.
            td1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pct);
            // The centring set after the scale text covers the picture too, because alignment
            // belongs to the paragraph they share.
            td1.Rows[1].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "Масштаб 1:" + scale)
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.000000000000).Bold().Alignment = Alignment.center;

            //                Добавление условных обозначений
            td1.Rows[2].MergeCellsEmpty(0, 2);
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, Color.Black));
            td1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(td1.Rows[2].Cells[0]);

            Novacode.Table table2 = document.AddTable(13, 2);
            table2.Alignment = Alignment.left;
            table2.Design = Novacode.TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;

            // The nested legend is placed ahead of the cell's first paragraph. Its 13 rows keep
            // the fixed 668.98 total width whatever the paper size.
            Novacode.Table td2 = td1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table2);

            for (int i = 0; i < 13; i++)
            {
                td2.Rows[i].BreakAcrossPages = false;
                td2.Rows[i].Cells[0].Width = 75.5905532836914;
                td2.Rows[i].Cells[1].Width = 593.3858642578125;
                td2.Rows[i].Height = 13.228346824645996;
            }
            td2.Rows[0].MergeCellsEmpty(0, 1);

            // When prUO is false, UO must be able to fill td2. When prUO is true, only the
            // sheet-reference line is written.
            if (prUO == false)
            {
                td2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                    Font(new System.Drawing.FontFamily("Times New Roman")).
                    FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(td2);
            }
            else
            {
                td2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                    Font(new System.Drawing.FontFamily("Times New Roman")).
                    FontSize(8).Bold().Alignment = Alignment.left;
            }

            //                Вставка разрыва

            if ((lastall == true) & (last == true))
            {
                // The section is closed only for the very last sheet (last and lastall both true).
                // Each paper size again maps to its own flag pair.
                if (papersize == (int)PAPERSIZE.A4) document.InsertSectionEnd(true, true); //Portrait
                if (papersize == (int)PAPERSIZE.A3) document.InsertSectionEnd(true, false);
                if (papersize == (int)PAPERSIZE.A2) document.InsertSectionEnd(false, true);
                if (papersize == (int)PAPERSIZE.A0) document.InsertSectionEnd(false, false);
            }
            else
            {
                // Otherwise a section break follows, so the next appended sheet starts in a new
                // section with its own flags.
                if (papersize == (int)PAPERSIZE.A4) document.InsertSectionBreak(true, true);//Portrait
                if (papersize == (int)PAPERSIZE.A3) document.InsertSectionBreak(true, false);
                if (papersize == (int)PAPERSIZE.A2) document.InsertSectionBreak(false, true);
                if (papersize == (int)PAPERSIZE.A0) document.InsertSectionBreak(false, false);
            }
        }
    }
}
