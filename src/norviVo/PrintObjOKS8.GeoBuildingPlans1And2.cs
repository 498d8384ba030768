/*
 * Three public methods each append one drawing sheet to the end of a DocX document. Each sheet is
 * an outer 4-row, 3-column table whose first three rows are merged into single bordered cells: a
 * bold caption, the plan image, and a nested 13-row legend table. The sheet then ends with a
 * section end or a section break. The methods run the same steps in the same order and differ only
 * in the caption and image rows: NMPConstruction1 takes the caption from the caller and shows the
 * image alone, NMP2 uses a fixed caption and adds a scale line, and NMPConstruction2 takes the
 * caller's caption and adds the scale line. Column widths and the section-call arguments depend on
 * papersize, and only the values 0 to 3 are handled. Because every call appends to the end of the
 * document, sheets appear in call order.
 */
using System;
using System.Linq;
using System.Drawing;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        #region geobuildingplan

        //20150331  создание плана здания
        /// <summary>
        /// создание плана здания
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction1(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page,
            string page, string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {
            //создаём область для таблицы - шапка
            int rows = 4;
            // The outer table is created detached and then placed at the end of the document.
            // Every later change is made through t_first, the table returned by InsertTable, and
            // never through t1.
            Novacode.Table t1 = document.AddTable(rows, 3);
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;
            t1.AutoFit = AutoFit.ColumnWidth;
            //вставляем таблицу в конец документа
            Novacode.Table t_first = document.InsertTable(t1);

            // Every row gets the same three column widths, chosen by papersize: a narrow first
            // column and two equal ones. For papersize 0 the row totals 75.59 + 2 × 302.36 =
            // 680.31. For a papersize outside 0 to 3 no branch runs and the widths stay as
            // AddTable left them. BreakAcrossPages = false keeps each row, including the image
            // row, from being split across pages.
            for (int i = 0; i < rows; i++)
            {
                t_first.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t_first.Rows[i].Cells[0].Width = 75.5905532836914;                        
                    t_first.Rows[i].Cells[1].Width = 302.362213134766;
                    t_first.Rows[i].Cells[2].Width = 302.362213134766;
                }
                if (papersize == 1)
                {
                    t_first.Rows[i].Cells[0].Width = 90.7086639404297;
                    t_first.Rows[i].Cells[1].Width = 491.338592529297;
                    t_first.Rows[i].Cells[2].Width = 491.338592529297;
                }
                if (papersize == 2)
                {
                    t_first.Rows[i].Cells[0].Width = 94.4881896972656;
                    t_first.Rows[i].Cells[1].Width = 453.543334960938;
                    t_first.Rows[i].Cells[2].Width = 453.543334960938;
                }
                if (papersize == 3)
                {
                    t_first.Rows[i].Cells[0].Width = 94.4881896972656;
                    t_first.Rows[i].Cells[1].Width = 718.11022949219;
                    t_first.Rows[i].Cells[2].Width = 718.11022949219;
                }
            }
            // Row 3, the last of the four, is not merged, filled or given borders here. It only
            // gets this small height and acts as a thin spacer under the framed part of the sheet.
            t_first.Rows[rows-1].Height = 3.77952766418457;
            // After the merge the code addresses Cells[0] as the cell that spans the whole row.
            // Rows 1 and 2 use the same pattern, so any styling meant for the merged area must go
            // on Cells[0].
            t_first.Rows[0].MergeCellsEmpty(0, 2);
            // The heading is caption followed directly by eonnum with no separator, so any space
            // must already be in caption: caption "Plan " and eonnum "12" give "Plan 12". The
            // Alignment assignment at the end of the chain centres the whole paragraph, not only
            // the appended run.
            t_first.Rows[0].Cells[0].Paragraphs.First().Append(
                caption + eonnum).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11).Bold().
                Alignment = Alignment.center;

            // Each of the three merged rows gets a single black line on all four sides. Together
            // with the shared column widths, these lines draw the frame of the sheet.
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Only this method and NMPConstruction2 give the caption row a fixed height; NMP2
            // leaves row 0 at whatever height its content needs.
            t_first.Rows[0].Height = 35.527561187744;

            SetMargin(t_first.Rows[0].Cells[0]);

            //рисунок плана

            t_first.Rows[1].MergeCellsEmpty(0, 2);
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The image is registered with the document from its file path first, and only then is
            // a Picture created from it. The picture is appended without an explicit size, and its
            // paragraph is centred directly because no scale text follows it in this method.
            Novacode.Image im = document.AddImage(imagefilename);
            Novacode.Picture fstpic = im.CreatePicture();
            SetMargin(t_first.Rows[1].Cells[0]);
            t_first.Rows[1].Cells[0].Paragraphs.First().AppendPicture(fstpic).Alignment = Alignment.center;
            
            //пустая строка + линии
            t_first.Rows[2].MergeCellsEmpty(0, 2);
            // Row 2 is merged and framed like the rows above and becomes the container for the
            // legend table. The merge comes before the insertion below so that Cells[0] is already
            // the row-wide cell when the legend is placed in it.
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t_first.Rows[2].Cells[0]);

            /////создаём вторую таблицу  для условных обозначений    
            //создаём область для таблицы  - условные обозначения и т.д.
            Novacode.Table tusl = document.AddTable(13, 2);
            // The legend table has 13 rows of two columns. Row 0 becomes a header merged across
            // both columns, which leaves 12 rows below it for the legend content.
            tusl.Alignment = Alignment.left; 
            tusl.Design = TableDesign.TableNormal;
            tusl.AutoFit = AutoFit.ColumnWidth;
            // InsertTableBeforeSelf nests the legend table inside row 2's cell, above that cell's
            // first paragraph, so the legend sits within the framed sheet rather than after the
            // outer table. The returned tab2 is the object every later legend step uses.
            Table tab2 = t_first.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(tusl);
            // Legend widths and row heights are fixed and do not follow papersize. The two columns
            // always total 75.59 + 593.39 = 668.98, so on papersize 0, whose merged row is 680.31
            // wide, the legend is slightly narrower than its cell. Every legend row is 13.23 high
            // and may not split across pages.
            for (int i = 0; i < 13; i++)
            {
                tab2.Rows[i].BreakAcrossPages = false;
                tab2.Rows[i].Cells[0].Width = 75.5905532836914;
                tab2.Rows[i].Cells[1].Width = 593.385864257813;
                tab2.Rows[i].Height = 13.2283468246460;
            }
            // Row 0 is merged before the header text is written, so the heading spans both legend
            // columns.
            tab2.Rows[0].MergeCellsEmpty(0, 1);

            // With prUO false, the header reads as a legend title and UO is handed the nested
            // table. With prUO true, only a reference to another sheet is written, with the sheet
            // number left as a blank line. In that case UO is not used at all and the 12 rows
            // below stay empty.
            if (!prUO)
            {
                tab2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(tab2);
            }
            else
            {
                tab2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(8).Bold().Alignment = Alignment.left;
            }
            
            // When both last and lastall are true the sheet closes with InsertSectionEnd;
            // otherwise it closes with InsertSectionBreak. In both branches papersize chooses the
            // argument pair: 0 gives (true, true), 1 gives (true, false), 2 gives (false, true)
            // and 3 gives (false, false). For any other papersize nothing is inserted, so the next
            // sheet's table follows this one directly.
            if (lastall && last)
            {
                if (papersize == 0)
                {
                    document.InsertSectionEnd(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionEnd(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionEnd(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionEnd(false, false);
                }
            }
            else
            {
                // This branch uses the same papersize-to-arguments mapping as the InsertSectionEnd
                // branch above, so both branches must change together if a paper size is added.
                if (papersize == 0)
                {
                    document.InsertSectionBreak(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionBreak(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionBreak(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionBreak(false, false);
                }
            }
        }

        //20150331  создание плана здания
        /// <summary>
        /// создание плана здания
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP2(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page,
            string page, string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            //создаём область для таблицы - шапка
            int rows = 4;
            // The layout and order of steps match DOCX_GeoBuildingPlan_NMPConstruction1, with
            // three differences: the caption text is fixed rather than passed in, row 0 gets no
            // fixed height, and a scale line follows the picture.
            Novacode.Table t1 = document.AddTable(rows, 3);
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;
            t1.AutoFit = AutoFit.ColumnWidth;
            //вставляем таблицу в конец документа
            Novacode.Table t_first = document.InsertTable(t1);

            // This is the same papersize width table as in the other two methods. Each method
            // repeats it, so all three must be kept in step when a width or paper size changes.
            for (int i = 0; i < rows; i++)
            {
                t_first.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t_first.Rows[i].Cells[0].Width = 75.5905532836914;
                    t_first.Rows[i].Cells[1].Width = 302.362213134766;
                    t_first.Rows[i].Cells[2].Width = 302.362213134766;
                }
                if (papersize == 1)
                {
                    t_first.Rows[i].Cells[0].Width = 90.7086639404297;
                    t_first.Rows[i].Cells[1].Width = 491.338592529297;
                    t_first.Rows[i].Cells[2].Width = 491.338592529297;
                }
                if (papersize == 2)
                {
                    t_first.Rows[i].Cells[0].Width = 94.4881896972656;
                    t_first.Rows[i].Cells[1].Width = 453.543334960938;
                    t_first.Rows[i].Cells[2].Width = 453.543334960938;
                }
                if (papersize == 3)
                {
                    t_first.Rows[i].Cells[0].Width = 94.4881896972656;
                    t_first.Rows[i].Cells[1].Width = 718.11022949219;
                    t_first.Rows[i].Cells[2].Width = 718.11022949219;
                }
            }
            // As before, the fourth row is only a thin unframed spacer under the three merged
            // rows.
            t_first.Rows[rows - 1].Height = 3.77952766418457;
            t_first.Rows[0].MergeCellsEmpty(0, 2);
            // The fixed Russian heading ends in a space, so eonnum follows it directly; eonnum "5"
            // makes the caption end in " 5". An empty eonnum leaves the heading with only its
            // trailing space.
            t_first.Rows[0].Cells[0].Paragraphs.First().Append(
                "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства "+ eonnum).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11).Bold().
                Alignment = Alignment.center;

            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            // Unlike the other two methods, row 0 is given no height here, so its height comes
            // from its content.
            SetMargin(t_first.Rows[0].Cells[0]);

            //рисунок плана

            t_first.Rows[1].MergeCellsEmpty(0, 2);
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // As in the first method, the image file is added to the document before the Picture
            // is made from it.
            Novacode.Image im = document.AddImage(imagefilename);
            Novacode.Picture fstpic = im.CreatePicture();
            SetMargin(t_first.Rows[1].Cells[0]);
            // The picture and the scale text share one paragraph. The scale text is appended after
            // the picture and begins with Environment.NewLine; scale "500" produces "Масштаб
            // 1:500". The Alignment set at the end of the chain centres the whole paragraph,
            // picture included, which is why the picture line itself sets no alignment.
            t_first.Rows[1].Cells[0].Paragraphs.First().AppendPicture(fstpic);
            t_first.Rows[1].Cells[0].Paragraphs.First().Append(Environment.NewLine + "Масштаб 1:" + scale).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(10).Bold().
                Alignment = Alignment.center;

            //пустая строка + линии
            t_first.Rows[2].MergeCellsEmpty(0, 2);
            // Row 2 hosts the legend table exactly as in the first method, and it is merged before
            // the legend is inserted.
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t_first.Rows[2].Cells[0]);

            /////создаём вторую таблицу  для условных обозначений            
            //создаём область для таблицы  - условные обозначения и т.д.
            Novacode.Table tusl = document.AddTable(13, 2);
            // The legend table uses the same 13 rows, fixed widths and 13.23 row height as in the
            // first method, whatever the papersize.
            tusl.Alignment = Alignment.left;
            tusl.Design = TableDesign.TableNormal;
            tusl.AutoFit = AutoFit.ColumnWidth;
            // The legend is nested above the first paragraph of row 2's merged cell, and tab2 is
            // the handle used for all later legend work.
            Table tab2 = t_first.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(tusl);
            for (int i = 0; i < 13; i++)
            {
                tab2.Rows[i].BreakAcrossPages = false;
                tab2.Rows[i].Cells[0].Width = 75.5905532836914;
                tab2.Rows[i].Cells[1].Width = 593.385864257813;
                tab2.Rows[i].Height = 13.2283468246460;
            }
            tab2.Rows[0].MergeCellsEmpty(0, 1);
            
            // prUO again chooses between a legend that UO fills and a reference to another sheet
            // that leaves UO unused.
            if (!prUO)
            {
                tab2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(tab2);
            }
            else
            {
                tab2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(8).Bold().Alignment = Alignment.left;
            }
            
            // Section handling is identical to the first method: last and lastall together select
            // InsertSectionEnd, papersize picks the same argument pair, and values outside 0 to 3
            // insert nothing.
            if (lastall && last)
            {
                if (papersize == 0)
                {
                    document.InsertSectionEnd(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionEnd(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionEnd(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionEnd(false, false);
                }
            }
            else
            {
                if (papersize == 0)
                {
                    document.InsertSectionBreak(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionBreak(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionBreak(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionBreak(false, false);
                }
            }
        }

        //20150331  создание плана здания
        /// <summary>
        /// создание плана здания
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction2(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page,
            string page, string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {
            //создаём область для таблицы - шапка
            int rows = 4;
            // This method combines the other two: the caption comes from the caller and row 0 gets
            // a fixed height, as in NMPConstruction1, while the picture is followed by a scale
            // line, as in NMP2.
            Novacode.Table t1 = document.AddTable(rows, 3);
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;
            t1.AutoFit = AutoFit.ColumnWidth;
            //вставляем таблицу в конец документа
            Novacode.Table t_first = document.InsertTable(t1);

            // The column widths per papersize are the same as in the two methods above, with the
            // same fall-through for values outside 0 to 3.
            for (int i = 0; i < rows; i++)
            {
                t_first.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t_first.Rows[i].Cells[0].Width = 75.5905532836914;
                    t_first.Rows[i].Cells[1].Width = 302.362213134766;
                    t_first.Rows[i].Cells[2].Width = 302.362213134766;
                }
                if (papersize == 1)
                {
                    t_first.Rows[i].Cells[0].Width = 90.7086639404297;
                    t_first.Rows[i].Cells[1].Width = 491.338592529297;
                    t_first.Rows[i].Cells[2].Width = 491.338592529297;
                }
                if (papersize == 2)
                {
                    t_first.Rows[i].Cells[0].Width = 94.4881896972656;
                    t_first.Rows[i].Cells[1].Width = 453.543334960938;
                    t_first.Rows[i].Cells[2].Width = 453.543334960938;
                }
                if (papersize == 3)
                {
                    t_first.Rows[i].Cells[0].Width = 94.4881896972656;
                    t_first.Rows[i].Cells[1].Width = 718.11022949219;
                    t_first.Rows[i].Cells[2].Width = 718.11022949219;
                }
            }
            t_first.Rows[rows - 1].Height = 3.77952766418457;
            t_first.Rows[0].MergeCellsEmpty(0, 2);
            // caption and eonnum are joined with no separator, as in NMPConstruction1, so the
            // caller supplies any space between them.
            t_first.Rows[0].Cells[0].Paragraphs.First().Append(
                caption + eonnum).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(11).Bold().
                Alignment = Alignment.center;

            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The row 0 height of 35.53 matches NMPConstruction1.
            t_first.Rows[0].Height = 35.527561187744;

            SetMargin(t_first.Rows[0].Cells[0]);

            //рисунок плана

            t_first.Rows[1].MergeCellsEmpty(0, 2);
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The image is added from its path and turned into a Picture before it is appended to
            // the merged image cell.
            Novacode.Image im = document.AddImage(imagefilename);
            Novacode.Picture fstpic = im.CreatePicture();
            SetMargin(t_first.Rows[1].Cells[0]);
            t_first.Rows[1].Cells[0].Paragraphs.First().AppendPicture(fstpic);
            // The scale line shares the picture's paragraph and starts on a new line through
            // Environment.NewLine; the final Alignment centres the picture and the scale text
            // together.
            t_first.Rows[1].Cells[0].Paragraphs.First().Append(Environment.NewLine + "Масштаб 1:" + scale).
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(10).Bold().
                Alignment = Alignment.center;

            //пустая строка + линии
            t_first.Rows[2].MergeCellsEmpty(0, 2);
            // Row 2 is framed after its merge and before the legend table is nested inside it, as
            // in the other two methods.
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_first.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t_first.Rows[2].Cells[0]);

            /////создаём вторую таблицу  для условных обозначений    
            //создаём область для таблицы  - условные обозначения и т.д.
            Novacode.Table tusl = document.AddTable(13, 2);
            tusl.Alignment = Alignment.left; 
            tusl.Design = TableDesign.TableNormal;
            tusl.AutoFit = AutoFit.ColumnWidth;
            // The legend is inserted above the first paragraph of row 2's merged cell, with the
            // same fixed 13 × 2 layout that does not depend on papersize.
            Table tab2 = t_first.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(tusl);
            for (int i = 0; i < 13; i++)
            {
                tab2.Rows[i].BreakAcrossPages = false;
                tab2.Rows[i].Cells[0].Width = 75.5905532836914;
                tab2.Rows[i].Cells[1].Width = 593.385864257813;
                tab2.Rows[i].Height = 13.2283468246460;
            }
            tab2.Rows[0].MergeCellsEmpty(0, 1);

            // With prUO false, UO receives tab2 after the header is written; with prUO true, only
            // the reference to another sheet is written and the rows below stay empty.
            if (!prUO)
            {
                tab2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(tab2);
            }
            else
            {
                tab2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                Font(new System.Drawing.FontFamily("Times New Roman")).
                FontSize(8).Bold().Alignment = Alignment.left;
            }
            
            // The sheet is closed the same way as in the other two methods: InsertSectionEnd only
            // when last and lastall are both true, otherwise InsertSectionBreak, with arguments
            // chosen by papersize.
            if (lastall && last)
            {
                if (papersize == 0)
                {
                    document.InsertSectionEnd(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionEnd(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionEnd(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionEnd(false, false);
                }
            }
            else
            {
                if (papersize == 0)
                {
                    document.InsertSectionBreak(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionBreak(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionBreak(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionBreak(false, false);
                }
            }
        }
        
        #endregion
    }
}
