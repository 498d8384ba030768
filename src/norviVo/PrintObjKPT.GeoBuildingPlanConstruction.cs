/*
 * Builds one drawing sheet in a Novacode DocX document as nested tables. An outer framed table
 * holds a bold title, a picture loaded from an image file, and a legend block. A 13-row legend
 * table is placed inside that block and is either filled by the UslObozKPT object or given a
 * heading that points to another sheet. The sheet is closed with a section break, or with a
 * section end when it is the last one, and the pair of flags passed to either call depends on
 * papersize.
 */
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Resources;
using Novacode;
using kiCommonType;
using garveRo;
using alvaVel;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        /// <summary>
        /// papersize selects the outer column widths and the section flags; only the values 0 to 3
        /// are handled, and any other value leaves the library's default widths.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction(Novacode.DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslObozKPT UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            int NumColumns = 4; //Количество строк
            int NumRows = 3; //Количество столбцов
            //******************Основная надпись**************************
            Table table_Os; //основная надпись
            // AddTable takes rows first, so the outer table has 4 rows and 3 columns; the constant
            // names are used the other way round.
            table_Os = document.AddTable(NumColumns, NumRows);
            table_Os.Alignment = Alignment.right;
            table_Os.Design = TableDesign.TableNormal;
            table_Os.AutoFit = AutoFit.ColumnWidth;
            Table oTable2 = document.InsertTable(table_Os);

            // 3.7795… is the number of 96-dpi pixels in one millimetre, so the widths below are
            // whole millimetres: 75.59 is 20 mm and 302.36 is 80 mm.
            const double pwheigth = 3.7795276641845703;//высота нижней стороны рамки в основной надписи
            for (int mas = 0; mas < NumColumns; mas++)
            {

                // Keeping each row on one page stops the frame from being split across a page
                // break.
                oTable2.Rows[mas].BreakAcrossPages = false;

                if (papersize == 0)
                {
                    oTable2.Rows[mas].Cells[0].Width = 75.59055328369140;
                    oTable2.Rows[mas].Cells[1].Width = 302.36221313476562;
                    oTable2.Rows[mas].Cells[2].Width = 302.36221313476562;

                }
                if (papersize == 1)
                {
                    oTable2.Rows[mas].Cells[0].Width = 90.70866394042969;
                    oTable2.Rows[mas].Cells[1].Width = 491.33859252929688;
                    oTable2.Rows[mas].Cells[2].Width = 491.33859252929688;
                }
                if (papersize == 2)
                {
                    oTable2.Rows[mas].Cells[0].Width = 94.488189697265625;
                    oTable2.Rows[mas].Cells[1].Width = 453.54333496093750;
                    oTable2.Rows[mas].Cells[2].Width = 453.54333496093750;
                }
                if (papersize == 3)
                {
                    oTable2.Rows[mas].Cells[0].Width = 94.488189697265625;
                    oTable2.Rows[mas].Cells[1].Width = 718.11022949218750;
                    oTable2.Rows[mas].Cells[2].Width = 718.11022949218750;
                }
            }

            // The fourth row is never merged or filled; it stays a 1 mm strip under the three
            // framed rows.
            oTable2.Rows[NumColumns - 1].Height = pwheigth;

            // Row 0 is merged across all three columns, so its single cell 0 spans the full frame
            // width and carries the title; rows 1 and 2 are merged the same way.
            oTable2.Rows[0].MergeCellsEmpty(0, 2);
            Paragraph first0 = oTable2.Rows[0].Cells[0].Paragraphs.First();
            // eonnum is concatenated directly after the title text, with no separator added here.
            first0.Append("Схема геодезических построений" + eonnum)
            .Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(11)
            .Bold()
            .Alignment = Alignment.center;
            // All four borders are set on the merged cell, so each framed row draws a full box of
            // its own.
            oTable2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            oTable2.Rows[0].Height = 35.52756118774414;
            SetMargin(oTable2.Rows[0].Cells[0]);

            oTable2.Rows[1].MergeCellsEmpty(0, 2);
            oTable2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is registered with the document before a picture is created from it, and
            // that picture is appended to the first paragraph of the merged middle cell.
            Novacode.Image img = document.AddImage(imagefilename);
            Picture pict = img.CreatePicture();
            SetMargin(oTable2.Rows[1].Cells[0]);
            oTable2.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pict);

            oTable2.Rows[2].MergeCellsEmpty(0, 2);

            oTable2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            oTable2.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(oTable2.Rows[2].Cells[0]);
            //************************Условные обозначения*************************
            Table table_UO; //условные обозначения
            // The legend table has 13 rows and 2 columns, and row 0 is used as the heading row.
            table_UO = document.AddTable(13, 2);  //строки+1 - таблица для уловных обозначений 
            table_UO.Alignment = Alignment.left;
            table_UO.Design = TableDesign.TableNormal;
            table_UO.AutoFit = AutoFit.ColumnWidth;

            // Inserting before the first paragraph of the merged cell in row 2 nests the legend
            // inside the bottom framed block rather than after the outer table.
            Table oTable1 = oTable2.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table_UO);

            // Every legend row gets the same fixed widths and a 13.23-pixel (3.5 mm) height,
            // whatever papersize is.
            for (int mas = 0; mas < 13; mas++)
            {
                oTable1.Rows[mas].BreakAcrossPages = false;
                {
                    oTable1.Rows[mas].Cells[0].Width = 75.59055328369140;
                    oTable1.Rows[mas].Cells[1].Width = 593.3858642578125;
                }
                oTable1.Rows[mas].Height = 13.2283468246459960;
            }

            // Merging both columns of row 0 lets the heading span the full legend width.
            oTable1.Rows[0].MergeCellsEmpty(0, 1);

            // When prUO is false, the legend rows are filled by UO, given the nested table.
            if (prUO == false)
            {
                Paragraph oTablef1 = oTable1.Rows[0].Cells[0].Paragraphs.First();
                oTablef1.Append("Условные обозначения")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(8)
                .Bold()
                .Alignment = Alignment.left;

                UO.GetTableUslOboz(oTable1);
            }
            else
            {
                // When prUO is true, only the heading with a blank sheet number is written, and
                // the other 12 legend rows stay empty.
                Paragraph oTablef1 = oTable1.Rows[0].Cells[0].Paragraphs.First();
                oTablef1.Append("Условные обозначения представлены на листе _____")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(8)
                .Bold()
                .Alignment = Alignment.left;
            }
            // The non-short-circuit & gives the same result as && for these two bools; the section
            // end is used only when both last and lastall are true.
            if (lastall & last)
            {
                // Each papersize maps to a fixed pair of flags: 0 gives (true, true), 1 gives
                // (true, false), 2 gives (false, true) and 3 gives (false, false).
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                // Every other call closes the sheet with a section break using the same flag
                // pairs, so the next sheet starts a new section.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
    }
}
