/*
 * Builds two table pages in a Novacode DocX document. DOCX_GeoBuildingPlan2 inserts a
 * right-aligned 6×3 frame. Its merged rows hold a caption, a bordered title, a picture loaded from
 * a file with its scale line, a nested 10×2 legend table, and a signature and stamp block. It then
 * closes the Word section with a break or an end whose arguments follow the paper size.
 * DOCX_StateLine2 inserts a 3-column table with a fixed heading and column numbers, followed by
 * one row per entry of the first plot's boundary list. Both insert their table into the document
 * first and then edit its rows through the returned table; neither calls the other.
 */
using System.Linq;
using System.Drawing;

namespace norviVo
{
    public partial class PrintObjKP
    {
       //region docx 
        public void DOCX_GeoBuildingPlan2
              (
              Novacode.DocX document,
              string nn,
              int papersize,
              string imagefilename,
              string scale,
              UslOboz UO,
              bool prUO,
              bool markbeg,
              bool markend,
              bool last,
              bool lastall
              )     //размер и ориентация бумаги, номер по порядку, изображение, границы страниц нумерации
        {
            // Row layout: 0 caption, 1 title, 2 picture and scale, 3 legend holder, 4 signature
            // and stamp, 5 a thin empty row. Every row index used below is hard-coded against this
            // count of 6.
            int stroki = 6;  // количество строк таблетки титульника ГЕО
            // AddTable only builds the table. InsertTable below places it in the body, and all
            // later edits go through the returned table1, not through this table.
            Novacode.Table table = document.AddTable(stroki, 3); //создаем таблицу в том документе куда ее надо вносить

            // Right alignment, the plain TableNormal design and column-width autofit apply to the
            // whole frame, including the nested legend table's host cell.
            table.Alignment = Novacode.Alignment.right;
            table.Design = Novacode.TableDesign.TableNormal;
            table.AutoFit = Novacode.AutoFit.ColumnWidth;

            // From here on only table1 is touched. Editing table would not change what was placed
            // in the document.
            Novacode.Table table1 = document.InsertTable(table);  //вставляем таблицу

            // Sets widths for every row according to papersize. A value outside 0–3 leaves the
            // default widths and also inserts no section break or end at the bottom of the method.
            for (int i = 0; i < stroki; i++)
            {
                // Rows are kept whole so that a page break cannot split a row of the frame across
                // two pages.
                table1.Rows[i].BreakAcrossPages = false;
                // In every size column 0 is narrower and columns 1 and 2 are equal. Rows 0–4 merge
                // all three, so the merged width is their sum, e.g. portrait A4: 75.59055 +
                // 302.36223 + 302.36223 = 680.31501.
                if (papersize == 0)                         // портретная А4
                {
                    table1.Rows[i].Cells[0].Width = 75.59055f; table1.Rows[i].Cells[1].Width = 302.36223f; table1.Rows[i].Cells[2].Width = 302.36223f;
                    // Only portrait A4 fixes the picture row's height. It is reassigned on every
                    // pass, but only row 2 is set. The value 680.315 equals the merged width
                    // above, so that cell is about square. Other sizes leave this row's height
                    // unset.
                    table1.Rows[2].Height = 680.31500f;
                }
                if (papersize == 1)                         // альбомная А4
                {
                    // Landscape A4 merged width: 90.70866 + 2 × 491.33859 = 1073.38584.
                    table1.Rows[i].Cells[0].Width = 90.70866f; table1.Rows[i].Cells[1].Width = 491.33859f; table1.Rows[i].Cells[2].Width = 491.33859f;
                }
                if (papersize == 2)                         //ПОРТРЕТНАЯ А3
                {
                    // Portrait A3 merged width: 94.48818 + 2 × 453.54333 = 1001.57484.
                    table1.Rows[i].Cells[0].Width = 94.48818f; table1.Rows[i].Cells[1].Width = 453.54333f; table1.Rows[i].Cells[2].Width = 453.54333f;
                }
                if (papersize == 3)                        // АЛЬБОМНАЯ А3
                {
                    // Landscape A3 merged width: 94.48818 + 2 × 718.11022 = 1530.70862.
                    table1.Rows[i].Cells[0].Width = 94.48818f; table1.Rows[i].Cells[1].Width = 718.11022f; table1.Rows[i].Cells[2].Width = 718.11022f;
                }
            }
            // The last row gets this small height and no content, so it only closes off the bottom
            // of the frame under the signature block.
            table1.Rows[stroki - 1].Height = 3.77953f;
            // заполняем/редактируем строки таблетки
            table1.Rows[0].MergeCellsEmpty(0, 2);
            // The merge just above joins all three cells, so Cells[0] is the whole row. Text goes
            // into that cell's existing first paragraph, and Alignment on the returned paragraph
            // centers it.
            table1.Rows[0].Cells[0].Paragraphs.First().Append("Раздел 4").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.center;
            table1.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // SetMargin is applied to the merged cell of every content row (rows 0–4) after the
            // merge, so it acts on the cell that remains.
            SetMargin(table1.Rows[0].Cells[0]);
            //----------------
            table1.Rows[1].MergeCellsEmpty(0, 2);
            // The title is bordered on all four sides. Row 0 has no borders, so the caption sits
            // above the framed part.
            table1.Rows[1].Cells[0].Paragraphs.First().Append("План границ объекта").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            SetMargin(table1.Rows[1].Cells[0]);
            //----------------
            table1.Rows[2].MergeCellsEmpty(0, 2);
            // The picture row carries a full border of its own on all four sides.
            table1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // The image is loaded from imagefilename here and a picture is made from it. Nothing
            // is added to row 2 until after SetMargin.
            Novacode.Image image = document.AddImage(imagefilename);
            Novacode.Picture picture = image.CreatePicture();
            SetMargin(table1.Rows[2].Cells[0]);
            // The picture goes into the first paragraph of the merged cell.
            table1.Rows[2].Cells[0].Paragraphs.First().AppendPicture(picture);
            // The scale text is appended to the same paragraph as the picture, so it follows the
            // image. Setting Alignment centers that whole paragraph, picture included. For
            // example, scale "500" prints "Масштаб 1:500".
            table1.Rows[2].Cells[0].Paragraphs.First().Append("Масштаб 1:" + scale).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            //----------------
            table1.Rows[3].MergeCellsEmpty(0, 2);
            // Row 3 has no bottom border and row 4 (below) has no top border, so rows 3 and 4 read
            // as one framed box holding the legend and the signature block.
            table1.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[3].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            SetMargin(table1.Rows[3].Cells[0]);
            //----------------
            Novacode.Table table5 = document.AddTable(10, 2);
            table5.Alignment = Novacode.Alignment.left;
            table5.Design = Novacode.TableDesign.TableNormal;
            table5.AutoFit = Novacode.AutoFit.ColumnWidth;
            // InsertTableBeforeSelf puts the legend table ahead of that cell's first paragraph.
            // Later edits go through the returned table6.
            Novacode.Table table6 = table1.Rows[3].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table5);
            for (int i = 0; i < 10; i++)
            {
                table6.Rows[i].BreakAcrossPages = false;
                // Every paper size uses the same legend widths: 75.59055 + 593.38586 = 668.97641,
                // a little under the portrait A4 merged width of 680.31501. Every legend row gets
                // the height 13.22835.
                table6.Rows[i].Cells[0].Width = 75.59055f; table6.Rows[i].Cells[1].Width = 593.38586f; table6.Rows[i].Height = 13.22835f;
            }
            // заполняем/редактируем строки таблетки
            table6.Rows[0].MergeCellsEmpty(0, 1);
            // prUO decides where the legend goes. When false, row 0 gets the heading and table6 is
            // passed to UO.GetTableUslOboz. When true, only a heading referring to another sheet,
            // with a blank for its number, is written; rows 1–9 stay empty and UO is not used.
            if (!prUO)
            {
                table6.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
                UO.GetTableUslOboz(table6);
            }
            else
            {
                table6.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
            }
            //----------------
            table1.Rows[4].MergeCellsEmpty(0, 2);
            // Left, right and bottom borders close the box that row 3 opened.
            table1.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[4].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // The long run of spaces pushes the date field well to the right of the signature
            // blank inside one paragraph.
            table1.Rows[4].Cells[0].Paragraphs.First().Append("Подпись _______________________________                                                       Дата\"__\" _________ ____ г.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            // Both line-break appends and the stamp note below go into the same first paragraph as
            // the signature line, putting space between the two texts.
            table1.Rows[4].Cells[0].Paragraphs.First().Append("\r\n");
            table1.Rows[4].Cells[0].Paragraphs.First().Append("\r\n");
            table1.Rows[4].Cells[0].Paragraphs.First().Append("Место для оттиска печати (при наличии) лица, составившего описание местоположения границ объекта").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;
            SetMargin(table1.Rows[4].Cells[0]);

            // -------------- Завершение и добавление разрыва или окончания секции Word ----------------
            if ((lastall) && (last))
            {
                // The section is closed with InsertSectionEnd only when last and lastall are both
                // true. The first argument is true for papersize 0 and 1, the second for 0 and 2,
                // which matches the A4 and portrait labels in the width loop.
                if (papersize == 0) document.InsertSectionEnd(true, true);       /* портретная*/
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                // In every other case a section break with the same argument mapping is inserted,
                // so the next content starts a new section.
                if (papersize == 0) document.InsertSectionBreak(true, true);       /* портретная*/
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }

        //geo
        public void DOCX_StateLine2
             (
             Novacode.DocX document,
             NewZuData_NMP aNewZuData
             )
        {
            // stroki is set to 0 further down before any use and from then on serves as the
            // running row cursor.
            int stroki = 2;
            // Only the first plot, lstZU[0], is read. The list must hold at least one element, or
            // indexing it fails before any table is created.
            int kolvoRscon = aNewZuData.lstZU[0].GrList.Row.Count;
            // The 10 covers 7 fixed rows (0–6) plus 3 rows after the data. For example, 5 boundary
            // rows give 15 rows: data in rows 7–11, rows 12–14 empty, and row 14 made thin below.
            // With no boundary rows the table has 10 rows and the loop writes nothing.
            int tablestr = kolvoRscon + 10;  // количество строк таблетки титула границ
            Novacode.Table table = document.AddTable(tablestr, 3); //создаем таблицу в том документе куда ее надо вносить

            table.Alignment = Novacode.Alignment.right;
            table.Design = Novacode.TableDesign.TableNormal;
            table.AutoFit = Novacode.AutoFit.ColumnWidth;

            // Edits from here on go through the inserted table1, as in the previous method.
            Novacode.Table table1 = document.InsertTable(table);  //вставляем таблицу
            for (int i = 0; i < tablestr; i++)
            {
                table1.Rows[i].BreakAcrossPages = false;
                // The widths are fixed, with no paper-size choice: 151.1811 + 151.1811 + 377.9528
                // = 680.315, the same total as the portrait A4 frame above.
                table1.Rows[i].Cells[0].Width = 151.1811f; table1.Rows[i].Cells[1].Width = 151.1811f; table1.Rows[i].Cells[2].Width = 377.9528f;
            }
            // The last row is made thin and left empty.
            table1.Rows[tablestr - 1].Height = 3.77953f;
            // заполняем/редактируем строки таблетки
            stroki = 0;
            // Rows 0–3 are title lines merged across all three columns with no borders. Row 3
            // holds a single space and acts as a spacer.
            table1.Rows[stroki].MergeCellsEmpty(0, 2);
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append("ФОРМА").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            table1.Rows[stroki].MergeCellsEmpty(0, 2);
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append("текстового описания местоположения границ населенных").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            table1.Rows[stroki].MergeCellsEmpty(0, 2);
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append("пунктов, территориальных зон").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            table1.Rows[stroki].MergeCellsEmpty(0, 2);
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            // Column 2 is merged down over rows 4 and 5, and row 4's Cells[2] gets its text and
            // borders, before row 4's cells 0 and 1 are merged. This way index 2 still addresses
            // the third column of that row when it is used.
            table1.MergeCellsInColumn(2, stroki, stroki + 1);
            table1.Rows[stroki].Cells[2].Paragraphs.First().Append("Описание прохождения границы").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Row 5's column-2 cell is the lower half of the vertical merge. It gets only left and
            // right borders, so the heading box reads as one cell spanning both header rows.
            table1.Rows[stroki + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Row 4's first two cells become one "Прохождение границы" heading over the two point
            // columns of row 5.
            table1.Rows[stroki].MergeCellsEmpty(0, 1);
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append("Прохождение границы").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            // Row 5 gives the sub-headings "от точки" and "до точки" under the merged heading.
            // Column 2 of this row is the merged cell above and gets no text.
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append("от точки").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            //текст ячейки 
            table1.Rows[stroki].Cells[1].Paragraphs.First().Append("до точки").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            // Row 6 numbers the columns 1, 2 and 3.
            table1.Rows[stroki].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            //текст ячейки
            table1.Rows[stroki].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            //текст ячейки 
            table1.Rows[stroki].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table1.Rows[stroki].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            stroki++;
            // Row 6, holding the column numbers, is flagged as a table header. stroki is 7 at this
            // point, so it is the row just before the first data row.
            table1.Rows[6].TableHeader = true;
            // Boundary row r fills table row 7 + r. Col[0], Col[1] and Col[2] go, in that order,
            // into cells 0, 1 and 2, each passed through PB, and every data row needs at least
            // three columns. The bound re-reads the same count used for tablestr, so writing stops
            // at row count + 6 and stays inside the table.
            for (int r = 0; r < aNewZuData.lstZU[0].GrList.Row.Count; r++)
            {
                //текст ячейки
                table1.Rows[stroki].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrList.Row[r].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
                table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                //текст ячейки
                table1.Rows[stroki].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrList.Row[r].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
                table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                //текст ячейки
                table1.Rows[stroki].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].GrList.Row[r].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
                // Data cells get all four borders, so each boundary row is fully boxed no matter
                // which row sits above or below it.
                table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                table1.Rows[stroki].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
                // Advancing the cursor after each row keeps data rows contiguous. The trailing
                // rows, up to the thin last one, stay empty.
                stroki++;
            }
       }
    }
        //endregion docx
}
