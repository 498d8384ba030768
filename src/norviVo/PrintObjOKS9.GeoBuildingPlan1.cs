/*
 * Lays out one sheet of a Word document through DocX as a four-row table: a bordered heading with
 * eonnum appended, the plan image loaded from imagefilename, a nested legend table and a thin
 * closing row. The value of papersize, from 0 to 3, chooses both the column widths and the pair of
 * flags passed to the section call at the end. The legend is filled by UO.GetTableUslOboz unless
 * prUO is set, in which case only a reference to another sheet is written. The sheet is then
 * closed with a section end or a section break, depending on last and lastall.
 */
using System;
using System.Linq;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using garveRo;
using kiCommonType;
using alvaVel;




namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP1(DocX document, int papersize,string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz UO, Boolean prStr, int count, Boolean prUO, Boolean markbeg, Boolean markend, Boolean last, Boolean lastall, string eonnum)
        {
            // The four rows are used in order: row 0 holds the heading, row 1 the picture, row 2
            // the legend, and row 3 is a spacer row.
            int rowcount = 4;
            Table t = document.AddTable(rowcount, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            // All later formatting goes through the table that InsertTable returns, not through t.
            Table tt = document.InsertTable(t);

            for (int i = 0; i < rowcount; i++)
            {
                tt.Rows[i].BreakAcrossPages = false;

                // Column 0 stays narrow and columns 1 and 2 get equal widths. A papersize outside
                // 0–3 matches no branch, so the widths are left as AddTable created them.
                if (papersize == 0)
                {
                    tt.Rows[i].Cells[0].Width = 75.5905532836914;
                    tt.Rows[i].Cells[1].Width = 302.3622131347656;
                    tt.Rows[i].Cells[2].Width = 302.3622131347656;

                }
                if (papersize == 1)
                {
                    tt.Rows[i].Cells[0].Width = 90.70866394042969;
                    tt.Rows[i].Cells[1].Width = 491.3385925292969;
                    tt.Rows[i].Cells[2].Width = 491.3385925292969;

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
            // Only the last row is given a fixed small height, so it works as a thin spacer under
            // the legend.
            tt.Rows[rowcount - 1].Height = 3.7795276641845703;
            // Merging cells 0 to 2 makes the row span the full table width. The borders and
            // margins below are then set on the single merged cell 0.
            tt.Rows[0].MergeCellsEmpty(0, 2);
            // The object number is appended after a space. The centre alignment at the end of the
            // chain applies to the whole paragraph.
            tt.Rows[0].Cells[0].Paragraphs.First().Append("Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка " + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tt.Rows[0].Cells[0]);
            tt.Rows[1].MergeCellsEmpty(0, 2);
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The image is added to the document from the file path and inserted as a picture into
            // the merged cell of row 1.
            Novacode.Image image = document.AddImage(imagefilename);
            Novacode.Picture pic = image.CreatePicture();
            SetMargin(tt.Rows[1].Cells[0]);
            tt.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pic).Alignment = Alignment.center;



            tt.Rows[2].MergeCellsEmpty(0, 2);
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            SetMargin(tt.Rows[2].Cells[0]);

            // Thirteen rows are created: row 0 for the legend caption and rows 1 to 12 for entries
            // that GetTableUslOboz may fill.
            int ti = 13;
            Table tt1 = document.AddTable(ti, 2);
            tt1.Alignment = Alignment.left;
            tt1.Design = TableDesign.TableNormal;
            tt1.AutoFit = AutoFit.ColumnWidth;
            // The nested table is placed before the cell's existing paragraph, so the cell still
            // ends with a paragraph as Word requires.
            Table tt0 = tt.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(tt1);

            // The legend widths and row heights are fixed and do not depend on papersize.
            for (int i = 0; i < ti; i++)
            {
                tt0.Rows[i].BreakAcrossPages = false;
                tt0.Rows[i].Cells[0].Width = 75.5905532836914;

                tt0.Rows[i].Cells[1].Width = 593.3858642578125;

                tt0.Rows[i].Height = 13.228346824645996;
            }

            tt0.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is true, only the caption with a blank sheet number is written and rows 1
            // to 12 stay empty.
            if (!prUO)
            {
                tt0.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;


                UO.GetTableUslOboz(tt0);
            }
            else
            {
                tt0.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }

            // The & operator on two booleans gives the same result here as &&. A section end is
            // written only when both flags are true.
            if (lastall & last)
            {
                // Values 0 to 3 map to the flag pairs (true,true), (true,false), (false,true) and
                // (false,false), the same pairs as in the else branch. A papersize outside 0–3
                // inserts no section end or break at all.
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
