/*
 * Builds one page of a DocX document as a bordered table and then closes that page's section. The
 * main table has four rows across three columns. Row 0 holds a title, row 1 holds the picture
 * loaded from imagefilename, and row 2 holds a nested 13-row legend table. The last row is a thin
 * spacer. SetMargin styles each of the first three rows, and UO fills the legend when prUO is
 * false. The last and lastall flags choose whether to end the section or insert a break.
 */
using Novacode;
using System;
using System.Drawing;
using System.Linq;

using norviVo;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        public void DOCX_GeoBuildingPlan_NMP1(DocX document, Int32 papersize,
            String aPictureDirectoryName, String imagefilename,
            String n_page, String page, String scale,
            String dir, String fname, UslOboz UO, bool prStr, Int32 count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum
        )
        {
            // k is the row count of the main table; the spacer row is addressed as k - 1, so
            // changing k moves which row becomes the spacer.
            Int32 k = 4;
            Novacode.Table t = document.AddTable(k, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            // AddTable only builds the table. InsertTable places it in the body and returns the
            // table used for all later formatting.
            Novacode.Table tt = document.InsertTable(t);
            for (Int32 i = 0; i < k; i++)
            {
                tt.Rows[i].BreakAcrossPages = false;
                // Only papersize values 0 to 3 set widths, and any other value leaves the default
                // cell widths. In each case columns 1 and 2 get equal widths and column 0 is
                // narrower.
                if (papersize == 0)
                {
                    tt.Rows[i].Cells[0].Width = 75.590553283691406;
                    tt.Rows[i].Cells[1].Width = 302.36221313476563;
                    tt.Rows[i].Cells[2].Width = 302.36221313476563;
                }
                if (papersize == 1)
                {
                    tt.Rows[i].Cells[0].Width = 90.708663940429688;
                    tt.Rows[i].Cells[1].Width = 491.33859252929688;
                    tt.Rows[i].Cells[2].Width = 491.33859252929688;
                }
                if (papersize == 2)
                {
                    tt.Rows[i].Cells[0].Width = 94.488189697265625;
                    tt.Rows[i].Cells[1].Width = 453.54333496093750;
                    tt.Rows[i].Cells[2].Width = 453.54333496093750;
                }
                if (papersize == 3)
                {
                    tt.Rows[i].Cells[0].Width = 94.488189697265625;
                    tt.Rows[i].Cells[1].Width = 718.11022949218750;
                    tt.Rows[i].Cells[2].Width = 718.11022949218750;
                }
            }

            // With k = 4 this sizes row 3, which receives no content and serves as a thin closing
            // strip.
            tt.Rows[k - 1].Height = 3.7795276641845703;
            // Merging cells 0 through 2 makes Cells[0] span the whole row, so the text, borders
            // and alignment below are applied to the merged cell. The same pattern repeats for
            // rows 1 and 2.
            tt.Rows[0].MergeCellsEmpty(0, 2);
            // The title text is followed directly by eonnum with no separator, so any spacing must
            // come with eonnum itself.
            tt.Rows[0].Cells[0].Paragraphs.First().Append("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке" + eonnum).
                        Font(new FontFamily("Times New Roman")).
                        FontSize(11).
                        Bold().
                        Alignment = Alignment.center;
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tt.Rows[0].Cells[0]);

            tt.Rows[1].MergeCellsEmpty(0, 2);
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image must first be added to the document before a picture can be created from
            // it. The picture is appended without resizing.
            Novacode.Image image = document.AddImage(imagefilename);
            Novacode.Picture picture = image.CreatePicture();
            SetMargin(tt.Rows[1].Cells[0]);
            tt.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture).Alignment = Alignment.center;

            tt.Rows[2].MergeCellsEmpty(0, 2);
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tt.Rows[2].Cells[0]);

            // This 13-row, 2-column table becomes the legend inside row 2 of the main table.
            Novacode.Table kui = document.AddTable(13, 2);
            kui.Alignment = Alignment.left;
            kui.Design = TableDesign.TableNormal;
            kui.AutoFit = AutoFit.ColumnWidth;

            // Inserting before the cell's first paragraph puts the legend above that paragraph,
            // which stays empty below it.
            Novacode.Table ttui = tt.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(kui);
            for (Int32 j = 0; j < 13; j++)
            {
                ttui.Rows[j].BreakAcrossPages = false;
                // These widths are fixed and do not depend on papersize, so the legend keeps one
                // layout on every paper size.
                ttui.Rows[j].Cells[0].Width = 75.590553283691406;
                ttui.Rows[j].Cells[1].Width = 593.38586425781250;
                ttui.Rows[j].Height = 13.228346824645996;
            }
            // Row 0 of the legend is merged into a single header cell. UO receives the whole
            // legend table to fill in.
            ttui.Rows[0].MergeCellsEmpty(0, 1);
            if (!prUO)
            {
                ttui.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                                            Font(new FontFamily("Times New Roman")).
                                            FontSize(8).
                                            Bold().
                                            Alignment = Alignment.left;
                UO.GetTableUslOboz(ttui);
            }
            else
            {
                // When prUO is true, no legend entries are written. Only a header pointing to
                // another sheet appears, with the sheet number left as a blank line to fill in.
                ttui.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                                            Font(new FontFamily("Times New Roman")).
                                            FontSize(8).
                                            Bold().
                                            Alignment = Alignment.left;
            }

            // The non-short-circuit & gives the same result here as && because both operands are
            // plain bools. The section end is used only when both flags are true.
            if ((lastall == true) & (last == true))
            {
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                // Each papersize maps to its own pair of flags. A value outside 0 to 3 inserts no
                // break, so following content stays in the current section.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
    }
}
