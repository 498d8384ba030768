/*
 * Builds the land-parcel layout scheme page of a Word document through the Novacode DocX library:
 * a three-column table with the approval block, a title, one block per selected object with its
 * area and boundary-point coordinates, then the plan picture and a legend. The method first counts
 * the rows it will need from each object's contours, creates the table with that many rows and
 * sizes the columns by papersize, then fills the rows top to bottom with a running row cursor. The
 * legend is a nested 17-row table that UO fills, or a text reference to another sheet. The page
 * ends with a section end or a section break, chosen by the last and lastall flags.
 */
using System;
using System.Linq;
using System.Drawing;

using Novacode;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        /// <summary>
        /// Appends one scheme page to document. Only arrObjSel, papersize, imagefilename, scale,
        /// UO, prUO, last, lastall and prChange are read in this body. Geometry for each object
        /// comes from geomContourItem.GetContourList, keyed by item.Id. papersize selects column
        /// widths and the section orientation arguments. Values outside 0..3 leave the widths unset
        /// and insert no section break.
        /// </summary>
        public void DOCX_SZEMAZU_NMP(DocX document, ALLObjectInfoItem[] arrObjSel, int papersize, string aPictureDirectoryName,string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall,bool prChange)
        {
            // Row estimate: 10 approval rows, plus 4 more (title, picture, legend and one spare
            // last row), plus 5 fixed rows per object, plus the geometry rows added below. With an
            // empty arrObjSel this gives 14: rows 0..9 approval, 10 title, 11 picture, 12 legend,
            // 13 spare.
            int rcount = 0;
            rcount = 10;
            rcount += (5 * arrObjSel.Length)+4;

            // Counting pass. Every row written later through tt.Rows[row] must fall inside rcount,
            // because indexing past the end of Rows fails.
            foreach (var item in arrObjSel)
            {
                // The counting pass asks for the contours with item.zuVellenixlNumber, while the
                // rendering pass below passes string.Empty. The count matches the rendered rows
                // only when both calls return the same contours.
                geomContourItem[] gcontlist = geomContourItem.GetContourList(item.Id, geomContourTypeObject.parcel_gContour, item.zuVellenixlNumber);
                foreach (var andc in gcontlist)
                {
                    // Runs FillEndPointContours on every contour before cnEasyContours and
                    // PointArray are read, both here and in the rendering pass.
                    andc.FillEndPointContours();
                }
                int addrow = 0;
                // Adds one row per contour when an object has more than one contour, for the
                // contour heading rows written when partby is true.
                if (gcontlist.Length > 1) addrow = addrow + gcontlist.Length;
                foreach (var ancont in gcontlist)
                {
                    // Adds count - 1 rows for a contour with several easy contours, for the blank
                    // separator rows before inner rings. Example: one contour with easy contours
                    // of 5 and 4 points gives addrow = 0 + 1 + 9 = 10, so rcount = 10 + 5 + 4 + 10
                    // = 29.
                    if (ancont.cnEasyContours.Count > 1) addrow = addrow + ancont.cnEasyContours.Count-1;
                    foreach (var ansc in ancont.cnEasyContours)
                    {
                        // One row per point, including any repeated closing point stored in
                        // PointArray.
                        addrow = addrow + ansc.PointArray.Length;
                    }
                }
                rcount = rcount + addrow;
            }
            
            //вставили таблицу
            Table t = document.AddTable(rcount, 3);
            // Right alignment and column-width autofit apply to the whole outer table. The widths
            // themselves are set per cell below.
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;            


            //вставляем ее в файл
            Table tt = document.InsertTable(t);
            // Every row gets the same three widths for the given papersize. Merged rows later span
            // these columns.
            for (int i = 0; i < rcount; i++)
            {
                //запрещаем перенос строк внутри себя
                tt.Rows[i].BreakAcrossPages = false;
                
                // papersize 0 gives three equal columns. Sizes 1–3 give a narrow number column and
                // two wide coordinate columns.
                if (papersize == 0)
                {
                    //выставляем размер ячеек
                    tt.Rows[i].Cells[0].Width = 226.77166748046875;
                    tt.Rows[i].Cells[1].Width = 226.77166748046875;
                    tt.Rows[i].Cells[2].Width = 226.77166748046875;
                }
                if (papersize == 1)
                {
                    //выставляем размер ячеек
                    tt.Rows[i].Cells[0].Width = 90.70866394042969;
                    tt.Rows[i].Cells[1].Width = 491.3385925292969;
                    tt.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    //выставляем размер ячеек
                    tt.Rows[i].Cells[0].Width = 94.48818969726562;
                    tt.Rows[i].Cells[1].Width = 453.5433349609375;
                    tt.Rows[i].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    //выставляем размер ячеек
                    tt.Rows[i].Cells[0].Width = 94.48818969726562;
                    tt.Rows[i].Cells[1].Width = 718.1102294921875;
                    tt.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            // The extra row counted in rcount stays empty and is shrunk to a thin strip. In the
            // 29-row example, rows 26 and 27 hold the picture and legend, and row 28 is this
            // strip.
            tt.Rows[rcount - 1].Height = 3.7795276641845703;
            

            // Running row cursor, shared by all blocks below. Each block advances it exactly once
            // per row it fills.
            int row = 0;
            // Approval block rows 0..9 write into Cells[1] after MergeCellsEmpty(1, 2), leaving
            // column 0 without text so the block sits on the right.
            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("Утверждена").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("_______________________________________________").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Bottom;
            // Underline rows are bottom-aligned with a small bottom margin. The 8-point caption
            // row that follows is top-aligned, so each caption sits just under its line.
            tt.Rows[row].Cells[1].MarginBottom = 0.3779527544975281;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("(наименование документа об утверждении, включая").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("_______________________________________________").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Bottom;
            tt.Rows[row].Cells[1].MarginBottom = 0.3779527544975281;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("наименования органов государственной власти или").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("_______________________________________________").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Bottom;
            tt.Rows[row].Cells[1].MarginBottom = 0.3779527544975281;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("органов местного самоуправления, принявших").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("решение об утверждении схемы или подписавших").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            tt.Rows[row].Cells[1].Paragraphs.First().Append("соглашение о перераспределении земельных участков)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;
            row++;

            tt.Rows[row].MergeCellsEmpty(1, 2);
            // Tenth and last approval row (row 9): the blank date and number line.
            tt.Rows[row].Cells[1].Paragraphs.First().Append("от ____________________ № _____________________").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Bottom;
            tt.Rows[row].Cells[1].MarginBottom = 0.3779527544975281;
            row++;

            // Title row (row 10) spans columns 0..2 and is given a fixed height.
            tt.Rows[row].MergeCellsEmpty(0, 2);
            tt.Rows[row].Cells[0].Paragraphs.First().Append("Схема расположения земельного участка или земельных участков на кадастровом плане территории").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tt.Rows[row].Height = 75.5905532836914;
            row++;


            // Rendering pass. Each object writes 5 fixed rows (number, area, coordinate header,
            // X/Y labels, column numbers), then its contour and point rows.
            foreach (var item in arrObjSel)
            {
                tt.Rows[row].MergeCellsEmpty(0, 2);
                // With several objects each gets its zuVellenixlNumberForSxema. With a single
                // object the number is left as a blank line to fill in by hand.
                tt.Rows[row].Cells[0].Paragraphs.First().Append("Условный номер земельного участка " + (arrObjSel.Length > 1 ? item.zuVellenixlNumberForSxema : "_____________________________")).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                tt.Rows[row].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "(указывается в случае, если предусматривается образование двух и более земельных участков)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                // These SetBorder calls draw a single black line on all four sides. Cells without
                // them keep the TableNormal design, so the approval block stays borderless.
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;

                // Area is the sum of cnArea over the object's contours, fetched with the same
                // arguments as in the counting pass.
                double area = 0;
                geomContourItem[] gcontlist = geomContourItem.GetContourList(item.Id, geomContourTypeObject.parcel_gContour, item.zuVellenixlNumber);
                foreach (var xcorditem in gcontlist)
                {
                    area = area + xcorditem.cnArea;
                }
                tt.Rows[row].MergeCellsEmpty(0, 2);
                // Format "0" rounds the summed area to a whole number. Example: 1234.6 prints as
                // "1235 м2".
                tt.Rows[row].Cells[0].Paragraphs.First().Append("Площадь земельного участка " + area.ToString("0") + " м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                tt.Rows[row].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "(указывается проектная площадь образуемого земельного участка, вычисленная с использованием федеральной государственной географической информационной системы, обеспечивающей функционирование национальной системы пространственных данных, которой является федеральная государственная географическая информационная система \"Единая цифровая платформа \"Национальная система пространственных данных\" (далее - информационная система), или иных технологических и программных средств с округлением до 1 квадратного метра. Указанное значение площади земельного участка может быть уточнено при проведении кадастровых работ не более чем на десять процентов)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;

                // Coordinate header row: columns 1..2 merged for the coordinates caption.
                tt.Rows[row].MergeCellsEmpty(1, 2);
                tt.Rows[row].Cells[1].Paragraphs.First().Append("Координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[1].Paragraphs.First().Append(System.Environment.NewLine + "(указываются в случае подготовки схемы расположения земельного участка с использованием информационной системы или иных технологических и программных средств. Значения координат, полученные с использованием указанных технологических и программных средств, указываются с округлением до 0,01 метра)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                // Column 0 of this row and the next is merged vertically, so the point-label
                // heading spans both rows. That is why the next row only sets borders on Cells[0]
                // and writes no text there.
                tt.MergeCellsInColumn(0, row, row + 1);
                tt.Rows[row].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;



                // X/Y label row. Column 1 is labelled X and column 2 Y. prChange below decides
                // which coordinate goes under which label.
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                tt.Rows[row].Cells[1].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                row++;

                // Column-number row "1 2 3" under the header.
                tt.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[row].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[row].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tt.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                row++;

                // Label written in column 0 of the next point row.
                string NumRow = "";


                // Contours are fetched again here with string.Empty as the third argument. Their
                // easy contours and points drive every row below.
                var contlist = geomContourItem.GetContourList(item.Id, geomContourTypeObject.parcel_gContour, string.Empty);
                foreach (var xcorditem in contlist)
                {
                    xcorditem.FillEndPointContours();
                }

                // Point numbering restarts at 1 for each object, because NP is declared inside the
                // per-object loop.
                var NP = 1;
                var partby = false;

                // Contour heading rows appear only when the object has more than one contour.
                if (contlist.Length > 1) partby = true;

                var NumMember = string.Empty;

                foreach (var contours in contlist)
                {                    
                    foreach (var ecn in contours.cnEasyContours)
                    {
                        // An elevation easy contour gets a full-width row with
                        // cnNumberViewParcelFull before its points, but only when partby is set.
                        // The & on two bools evaluates both sides and gives the same result as &&.
                        if (ecn.ContourType == geomEasyContourType.gecElevation & partby)
                        {
                            tt.Rows[row].MergeCellsEmpty(0, 2);
                            tt.Rows[row].Cells[0].Paragraphs.First().Append(contours.cnNumberViewParcelFull).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            row++;
                        }

                        // Every inner easy contour is preceded by a full-width bordered row with
                        // empty text, separating its points from the previous ring.
                        if (ecn.ContourType == geomEasyContourType.gecInner) 
                        {
                            tt.Rows[row].MergeCellsEmpty(0, 2);
                            tt.Rows[row].Cells[0].Paragraphs.First().Append(string.Empty).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            row++;
                        }

                        var coordlist = ecn.PointArray;
                        // NumMember holds the label of the first point written since the start of
                        // this easy contour, or since the last gpsFirst point.
                        NumMember = string.Empty;

                        // Each easy contour starts labelling at the current NP.
                        NumRow =NP.ToString();                        
                        foreach (var acord in coordlist)
                        {                                                      
                            // The first point written after a reset stores its own label as
                            // NumMember.
                            if (string.IsNullOrEmpty(NumMember))
                                NumMember = NumRow;

                            double x, y;
                            x = acord.pntX;
                            y = acord.pntY;

                            tt.Rows[row].Cells[0].Paragraphs.First().Append(NumRow).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                            // Without prChange, column 1 (X) gets pntX and column 2 (Y) gets pntY.
                            // With prChange the two values swap. Both use "0.00", which rounds to
                            // two decimals with the current culture's decimal separator.
                            tt.Rows[row].Cells[1].Paragraphs.First().Append(!prChange ? x.ToString("0.00") : y.ToString("0.00")).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                            tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                            tt.Rows[row].Cells[2].Paragraphs.First().Append(!prChange ? y.ToString("0.00") : x.ToString("0.00")).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
                            tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                            tt.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                            row++;

                            // A point flagged gpsFirst makes the next row reuse NumMember instead
                            // of a new number, and NP is not advanced. Example from NP = 1 with
                            // points A, B, C(gpsFirst), D: labels are 1, 2, 3, 1, and after D
                            // (unflagged) NP becomes 4.
                            if ((acord.pntStatus & geomPointStatus.gpsFirst) == geomPointStatus.gpsFirst)
                            {
                                NumRow = NumMember;
                                NumMember = string.Empty;
                            }
                            else
                            {
                                // An unflagged point advances the counter, so the next point gets
                                // the next number.
                                NP++;
                                NumRow = NP.ToString();
                            }
                        }
                    }
                }
            }

            // Picture row: the first row after all object blocks, spanning columns 0..2.
            tt.Rows[row].MergeCellsEmpty(0, 2);




            
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Equal top and bottom margins around the plan picture.
            tt.Rows[row].Cells[0].MarginBottom = 1.8897638320922852;
            tt.Rows[row].Cells[0].MarginTop = 1.8897638320922852;
            tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //вставляем картинку
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pct = img.CreatePicture();
            tt.Rows[row].Cells[0].Paragraphs.First().AppendPicture(pct);
            // The scale caption is appended to the same paragraph after the picture, as "Масштаб
            // 1:" followed by the scale string unchanged.
            tt.Rows[row].Cells[0].Paragraphs.First().Append("Масштаб 1:" + scale).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            row++;

            // Legend row: spans columns 0..2 and holds a nested table.
            tt.Rows[row].MergeCellsEmpty(0, 2);
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tt.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Legend table of 17 rows by 2 columns. UO.GetTableUslOboz receives it already sized
            // to this shape.
            Table t1 = document.AddTable(17, 2);
            t1.Alignment = Alignment.left;
            t1.Design = TableDesign.TableNormal;
            t1.AutoFit = AutoFit.ColumnWidth; 

            // The legend table is inserted before the first paragraph of the legend cell, so it
            // sits inside the outer table.
            Table tt1 = ((Novacode.InsertBeforeOrAfter)tt.Rows[row].Cells[0].Paragraphs.First()).InsertTableBeforeSelf(t1);
            // Every legend row gets the same two column widths and a fixed row height, and rows
            // may not split across pages.
            for (int i = 0; i < 17; i++)
            {
                //запрещаем перенос строк внутри себя
                tt1.Rows[i].BreakAcrossPages = false;

                //выставляем размер ячеек
                tt1.Rows[i].Cells[0].Width = 75.5905532836914;
                tt1.Rows[i].Cells[1].Width = 593.3858642578125;
                //выставляем размер строки
                tt1.Rows[i].Height = 13.228346824645996;
            }

            // Legend row 0 is merged across both columns and holds the heading.
            tt1.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the heading is written and UO fills the nested table. Otherwise
            // only a reference to a separate sheet is printed and the remaining 16 rows stay
            // empty.
            if (prUO == false)
            {
                tt1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;  
                  
                UO.GetTableUslOboz(tt1);
            }
            else
            {
                tt1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }
            // Moves the cursor onto the spare last row. Nothing further is written to the outer
            // table.
            row++;
            // Only when both last and lastall are set does the page close with InsertSectionEnd.
            // Any other combination inserts a section break so a further page can follow.
            if ((lastall) & (last))
            {
                // papersize maps to the two bool arguments as 0→(true, true), 1→(true, false),
                // 2→(false, true), 3→(false, false). The same mapping is used for the break below.
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                // Same papersize-to-arguments mapping as above, here for InsertSectionBreak.
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
    }
}
