/*
 * Builds one DOCX table that lists the parts of each land plot in lstZU under three numbered
 * sections: boundary points of each part, characteristic points of parts being refined, and
 * general part data with area. DOCX_NewCZuData_NMP makes two passes over the same nested data. The
 * first pass only counts the table rows, because the table is created at a fixed size. The second
 * pass walks the data in the same order and writes text, merges and borders, using nRowCount as a
 * shared row index. The two passes must stay in step, or writes land on the wrong rows or past the
 * end of the table. After the table, a one-space paragraph with font size 1 and zero spacing is
 * inserted.
 */
using System.Linq;
using System.Data.OleDb;
using System.Drawing;
using System.Security;
using System.Xml.Serialization;

using Novacode;

namespace norviVo
{
    /// <summary>
    /// Печать в формате DOCX сведений о частях земельного участка
    /// </summary>
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Сведения о частях многоконтурного земельного участка
        /// </summary>
        /// <param name="document">Документ, в который добавляется таблица</param>
        /// <param name="aNewZuData">Данные о земельных участках и их частях</param>
        public void DOCX_NewCZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            int nRowCount = 2;
            // The same variable serves twice. Here it is a running total of table rows; after the
            // table exists it becomes the index of the row being written, which is why it is reset
            // to zero again before filling.
            nRowCount = 0;

            // Counting pass: walks the data in exactly the order the filling pass writes it,
            // adding one per table row. lstUZU and lstAZU are read with the same index j as lstZU,
            // so each must hold an entry for every plot of lstZU; entries beyond lstZU.Count are
            // never printed. If lstZU is empty, nothing is added here and the table holds only the
            // title row and the closing row.
            for (int j = 0; j < aNewZuData.lstZU.Count; j++)
            {
                // Two rows per plot that do not depend on its parts, matching the two increments
                // at the top of the plot loop in the filling pass.
                nRowCount++;  // Кадастровый номер участка
                nRowCount++;  // Заголовок раздела 1
                // k runs from 1 to Count and reads element k - 1, so each part of lstZU[j].lstCZU
                // is visited once in list order. Each part costs five fixed rows before its point
                // rows, the same five the filling pass writes before it loops over GrPartList6.
                for (int k = 1; k <= aNewZuData.lstZU[j].lstCZU.Count; k++)
                {
                    nRowCount++; // Обозначение части
                    nRowCount++; // Зона и система координат
                    nRowCount++; // Заголовок таблицы
                    nRowCount++; // X и Y
                    nRowCount++; // Номера столбцов
                    // Both branches below add exactly one row, so a point list of n rows always
                    // costs n table rows whatever its contents; the split only decides whether the
                    // marker is cleared. For example, a part with four point rows adds 5 + 4 = 9
                    // rows.
                    for (int i = 0; i < aNewZuData.lstZU[j].lstCZU[k - 1].GrPartList6.Row.Count; i++)
                    {
                        // A row whose Col[1] is "$" and whose Col[0] is not empty is later printed
                        // as one cell merged across all eight columns, showing Col[0]. A null
                        // Col[0] also passes the second test, since null != string.Empty.
                        if (aNewZuData.lstZU[j].lstCZU[k - 1].GrPartList6.Row[i].Col[1] == "$" && aNewZuData.lstZU[j].lstCZU[k - 1].GrPartList6.Row[i].Col[0] != string.Empty)
                        {
                            nRowCount++;  // Строка данных
                        }
                        else
                        {
                            // A "$" in Col[1] with an empty Col[0] cannot become a full-width row,
                            // so the marker is overwritten with an empty string in the caller's
                            // own row data. The write happens during counting, before the table
                            // exists, so the filling pass later sees an empty Col[1] and prints
                            // the row as an ordinary data row with a blank X cell.
                            if (aNewZuData.lstZU[j].lstCZU[k - 1].GrPartList6.Row[i].Col[1] == "$")
                            {
                                aNewZuData.lstZU[j].lstCZU[k - 1].GrPartList6.Row[i].Col[1] = "";
                            }
                            nRowCount++;  // Строка данных
                        }
                    }
                }

                // Section 2 has one heading row per plot and six fixed rows per part of
                // lstUZU[j].lstCZU, one more than section 1 because its column header spans three
                // rows instead of two.
                nRowCount++; // Заголовок раздела 2
                for (int k = 1; k <= aNewZuData.lstUZU[j].lstCZU.Count; k++)
                {
                    nRowCount++; // Учетный номер части
                    nRowCount++; // Зона и система координат
                    nRowCount++; // Заголовок таблицы
                    nRowCount++; // Источник координат
                    nRowCount++; // X и Y
                    nRowCount++; // Номера столбцов
                    // Same one-row-per-point rule as section 1, applied to PointListU8; a part
                    // with three point rows costs 6 + 3 = 9 rows.
                    for (int i = 0; i < aNewZuData.lstUZU[j].lstCZU[k - 1].PointListU8.Row.Count; i++)
                    {
                        if (aNewZuData.lstUZU[j].lstCZU[k - 1].PointListU8.Row[i].Col[1] == "$" && aNewZuData.lstUZU[j].lstCZU[k - 1].PointListU8.Row[i].Col[0] != string.Empty)
                        {
                            nRowCount++;  // Строка данных
                        }
                        else
                        {
                            // Same in-place clearing as in section 1: an orphaned "$" in Col[1] of
                            // PointListU8 becomes an empty string before the table is built, so
                            // that row prints with a blank first X cell.
                            if (aNewZuData.lstUZU[j].lstCZU[k - 1].PointListU8.Row[i].Col[1] == "$")
                            {
                                aNewZuData.lstUZU[j].lstCZU[k - 1].PointListU8.Row[i].Col[1] = "";
                            }
                            nRowCount++;  // Строка данных
                        }
                    }
                }

                // Section 3 has a single-row column header, so its fixed cost is three rows per
                // plot, none of which depends on the data.
                nRowCount++; // Заголовок раздела 3
                nRowCount++; // Заголовок таблицы
                nRowCount++; // Номера столбцов

                // PartZuList rows are counted one for one with no marker test; section 3 has no
                // full-width lines, so every row here becomes a five-span data row.
                for (int i = 0; i < aNewZuData.lstAZU[j].PartZuList.Row.Count; i++)
                {
                    nRowCount++;
                }
            }

            // One more row for the closing strip written after the plot loop.
            nRowCount++;
            // Adds the title row at index 0, which the counting loops do not include. Worked
            // example: one plot, one section-1 part with 3 points, one section-2 part with 2
            // points and one section-3 row gives 2 + (5 + 3) + 1 + (6 + 2) + 3 + 1 = 23, plus 1
            // for the closing row = 24. So intRowCount = 25, indices run from 0 to 24, and the
            // filling pass ends with nRowCount = 24 on the closing row.
            int intRowCount = nRowCount + 1;

            #region Таблица

            // Добавим новую таблицу из 8 столбцов.
            Table rTable = document.AddTable(intRowCount, 8);

            // The table is right-aligned on the page. AutoFit.ColumnWidth ties the layout to the
            // explicit cell widths assigned in the loop below rather than to the cell contents.
            rTable.Alignment = Alignment.right;
            // The lines of the table are drawn by the per-cell SetBorder calls further down rather
            // than by a design with a grid.
            rTable.Design = TableDesign.TableNormal;
            rTable.AutoFit = AutoFit.ColumnWidth;

            // AddTable only builds the table. InsertTable places it at the end of the document
            // body and returns the inserted table, so every later edit goes through myTable and
            // not rTable.
            Table myTable = document.InsertTable(rTable);

            // Ширина столбцов
            for (int i = 0; i < intRowCount; i++)
            {
                // Each row is kept from splitting across a page break, so a tall heading or header
                // row moves to the next page whole. Widths are assigned to all eight cells of each
                // row here, before any merging, while every row still has its full eight cells.
                myTable.Rows[i].BreakAcrossPages = false;
                // Columns 0 to 4 share one width and columns 5 and 7 share a wider one. Column 6,
                // which carries the long formula caption in sections 1 and 2, is the widest. The
                // eight widths add up to about 680.3.
                myTable.Rows[i].Cells[0].Width = 68.031494140625;
                myTable.Rows[i].Cells[1].Width = 68.031494140625;
                myTable.Rows[i].Cells[2].Width = 68.031494140625;
                myTable.Rows[i].Cells[3].Width = 68.031494140625;
                myTable.Rows[i].Cells[4].Width = 68.031494140625;
                myTable.Rows[i].Cells[5].Width = 94.48818969726562;
                myTable.Rows[i].Cells[6].Width = 151.1811065673828;
                myTable.Rows[i].Cells[7].Width = 94.48818969726562;
            }

            // Для последней строки сделаем высоту меньше обычного
            myTable.Rows[intRowCount - 1].Height = 3.7795276641845703;

            // From here on nRowCount is the index of the row being written. Each block increments
            // it first and then writes, so it always points at the last row filled; row 0 is the
            // document title.
            nRowCount = 0;

            // MergeCellsEmpty(0, 7) turns the row into one span across the table width, and the
            // text is then written into Cells[0], where that span starts.
            myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);
            // Append returns the paragraph, so Font, FontSize and Bold style the appended text,
            // and the final assignment sets the alignment of the whole paragraph. First() is the
            // LINQ extension brought in by the using at the top, and it picks the cell's first
            // paragraph.
            myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                Append("Сведения о частях земельного участка").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(12)
                                                                                              .Bold()
                                                                                              .Alignment = Alignment.center;

            // Borders are applied cell by cell, one call per side, each a single black line of
            // size one. The rest of the method repeats this pattern, and wherever a side's call is
            // left out, that side of the cell gets no border from this code.
            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

            // Heading rows share this fixed height with vertically centred text. The same value is
            // used for the title, each plot row, each section heading and the part rows.
            myTable.Rows[nRowCount].Height = 35.5275612f;
            // Vertical centring is set on the same cell that received the text and borders, as the
            // cells written below do.
            myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Копируем существующие Сведения об ЗУ
            for (int j = 0; j < aNewZuData.lstZU.Count; j++)
            {
                // Each plot starts with a full-width row holding its vellenixl number.
                nRowCount++;
                // The label is appended first and the paragraph is left-aligned; the plot's KN
                // value then follows as a second run in the same paragraph.
                myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);
                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                    Append("Кадастровый номер (обозначение) земельного участка: ").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Alignment = Alignment.left;

                // Italic and underline on this second Append affect only the appended value, so
                // the label before it stays in plain 10-point text.
                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[j].KN).Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Italic()
                                                                                              .UnderlineStyle(UnderlineStyle.singleLine);


                // The plot row gets all four borders and the heading-row height, the same
                // treatment as the title row.
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Height = 35.5275612f;
                myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Сведения о местоположении границ ЗУ
                nRowCount++;
                // The section 1 heading is written for every plot, even when lstZU[j].lstCZU is
                // empty, which is why the counting pass adds it outside the part loop.
                myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);
                // Section headings use 12-point bold centred text like the title, while labels and
                // values in the body use 10 points.
                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                    Append("1. Сведения о местоположении границ части земельного участка").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(12)
                                                                                              .Bold()
                                                                                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Height = 35.5275612f;
                myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                #region Части
                // Копируем существующие части
                for (int i = 1; i <= aNewZuData.lstZU[j].lstCZU.Count; i++)
                {
                    // Parts are visited with a 1-based i and read as lstCZU[i - 1], in the same
                    // order the counting pass used with k. The first row of each part is a
                    // full-width designation row, built like the plot row: a plain label run, then
                    // an italic, underlined value run.
                    nRowCount++;
                    myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                        Append("Обозначение части: ").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].KN)).Font(new FontFamily("Times New Roman"))
                                                                                                                                .FontSize(10)
                                                                                                                                .Italic()
                                                                                                                                .UnderlineStyle(UnderlineStyle.singleLine);


                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Height = 35.5275612f;
                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    #region Зоны
                    // Копируем существующие зоны

                    nRowCount++;
                    // The zone and coordinate-system row is split into two spans: cells 5 to 7 on
                    // the right hold the zone, and cells 0 to 4 on the left hold the coordinate
                    // system. The right span is merged and filled before the left one is merged,
                    // and the rest of the method keeps this right-to-left order whenever a row is
                    // split into several spans.
                    myTable.Rows[nRowCount].MergeCellsEmpty(5, 7);
                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                        Append("Зона №").Font(new FontFamily("Times New Roman"))
                                                                     .FontSize(10)
                                                                     .Alignment = Alignment.right;

                    // The zone value is appended to its label in the same right-aligned paragraph
                    // of cell 5, so label and value sit together at the right edge of the span.
                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].KN_ZON)).Font(new FontFamily("Times New Roman"))
                                                                                                                                .FontSize(10)
                                                                                                                                .Italic()
                                                                                                                                .UnderlineStyle(UnderlineStyle.singleLine);

                    // The right span gets top, bottom and right borders but no left one. The left
                    // span below gets top, bottom and left but no right one, so neither cell sets
                    // a border on the side they share.
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    // The left span is merged only after the right span is done.
                    myTable.Rows[nRowCount].MergeCellsEmpty(0, 4);
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                        Append("Система координат ").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Alignment = Alignment.left;

                    // The coordinate-system value follows its label in cell 0, left-aligned, so
                    // the two halves of the row read from the outer edges toward the middle.
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].KN_SK)).Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Italic()
                                                                                              .UnderlineStyle(UnderlineStyle.singleLine);

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // The split row gets the heading-row height like the part row above it.
                    myTable.Rows[nRowCount].Height = 35.5275612f;

                    #endregion
                    #region Часть
                    // Копируем существующие Координаты части
                    nRowCount++;

                    // The section 1 column header takes two rows. Columns 7, 6, 5 and 0 are merged
                    // vertically over this row and nRowCount + 1, with their captions in the top
                    // cell. Columns 1 to 4 get one coordinates caption on top and are split into X
                    // and Y on the next row. That next row is addressed as nRowCount + 1 here and
                    // becomes current only after the next increment.
                    myTable.MergeCellsInColumn(7, nRowCount, nRowCount + 1);

                    // Captions of vertically merged columns are written into the top cell, on row
                    // nRowCount; the lower cell of the span only receives borders.
                    myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                        Append("Описание закрепления точки").Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Bold()
                                                             .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    // The lower cell of a vertically merged column gets bottom, left and right
                    // borders, completing the frame of the two-row block. The same three calls
                    // follow each of the columns 6, 5 and 0 below.
                    myTable.Rows[nRowCount + 1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // Column 6 is merged after column 7 and before column 5, continuing the
                    // right-to-left order.
                    myTable.MergeCellsInColumn(6, nRowCount, nRowCount + 1);

                    myTable.Rows[nRowCount].Cells[6].Paragraphs.First().
                        Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м").Font(new FontFamily("Times New Roman"))
                                                                                                                                                                                                  .FontSize(10)
                                                                                                                                                                                                  .Bold()
                                                                                                                                                                                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount + 1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.MergeCellsInColumn(5, nRowCount, nRowCount + 1);

                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                        Append("Метод определения координат").Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Bold()
                                                             .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // The horizontal merge of cells 1 to 4 comes after columns 5 to 7 and before
                    // column 0, keeping the right-to-left order. Only this top header row is
                    // merged across 1 to 4, because the next row needs separate X and Y spans
                    // under it.
                    myTable.Rows[nRowCount].MergeCellsEmpty(1, 4);
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                        Append("Координаты, м").Font(new FontFamily("Times New Roman"))
                                               .FontSize(10)
                                               .Bold()
                                               .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Column 0, which holds the point designations, is merged vertically last,
                    // after the horizontal span to its right.
                    myTable.MergeCellsInColumn(0, nRowCount, nRowCount + 1);

                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                        Append("Обозначение характерных точек границ").Font(new FontFamily("Times New Roman"))
                                               .FontSize(10)
                                               .Bold()
                                               .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // Координаты
                    nRowCount++;
                    // Second header row: Y goes over cells 3 and 4 first, then X over cells 1 and
                    // 2. These are the same pairs the data rows use for Col[2] and Col[1]. Cells
                    // 0, 5, 6 and 7 of this row belong to the vertical merges started on the row
                    // above and are not written.
                    myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                    myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                       Append("Y").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                        Append("X").Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Bold()
                                   .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Заполним строку
                    nRowCount++;
                    // Column-number row: because cells 1-2 and 3-4 are merged, the eight grid
                    // columns show six numbers. Cell 0 gets 1, cells 1-2 get 2, cells 3-4 get 3,
                    // and cells 5, 6 and 7 get 4, 5 and 6. Writes again run from cell 7 down to
                    // cell 0, with each pair merged just before it is filled.
                    myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                       Append("6").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[6].Paragraphs.First().
                       Append("5").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                       Append("4").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    // The merge of cells 3-4 precedes that of 1-2, as in the X/Y row above, so the
                    // numbers line up under the same spans.
                    myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                    myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                       Append("3").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                       Append("2").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                       Append("1").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // One table row per GrPartList6 row, in list order. nRowCount is advanced
                    // inside each branch, so both branches consume exactly one row, as the
                    // counting pass assumed.
                    for (int z = 0; z < aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row.Count; z++)
                    {
                        // Same test as in the counting pass. A matching row is rendered as a
                        // full-width, centred, italic line with Col[0] as its text, and the other
                        // columns of that row are not printed.
                        if (aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[1] == "$" && aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[0] != string.Empty)
                        {
                            nRowCount++;  // Строка, объединенная на всю ширину

                            #region Параметры_Мt
                            // Full-width lines merge all eight cells and centre their text, which
                            // sets them apart from the left-aligned data rows around them; the
                            // counting pass gave them a single row like any other.
                            myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);
                            myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[0])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.center;

                            // A full-width line carries all four borders on its single cell.
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            #endregion
                        }
                        else
                        {
                            // Rows not shown as full-width lines print as data rows. A "$" still
                            // in Col[1] is replaced with an empty string first, so the X cell
                            // never shows the marker.
                            if (aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[1] == "$")
                            {
                                aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[1] = "";
                            }

                            // Data rows are written right to left: cell 7 gets Col[5], cell 6
                            // Col[4], cell 5 Col[3], merged cells 3-4 Col[2], merged cells 1-2
                            // Col[1] and cell 0 Col[0]. Each GrPartList6 row printed here must
                            // therefore hold at least six columns. Values are italic and
                            // left-aligned, unlike the bold centred headers.
                            nRowCount++;  // Строка данных

                            #region Параметры_Мt
                            myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[5])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                            // Cell 6 gets Col[4], under the formula caption, and cell 5 below gets
                            // Col[3], under the method caption.
                            myTable.Rows[nRowCount].Cells[6].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[4])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                            myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[3])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                            // Cells 3 and 4 are merged before cells 1 and 2, so the right pair is
                            // finished first. This matches the header rows, which put Y over cells
                            // 3-4 and X over cells 1-2.
                            myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                            myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[2])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                            // The X value Col[1] fills cells 1-2; on a row that held a lone "$" it
                            // is empty here.
                            myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                            myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[1])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                            // Col[0], the point designation, goes last into cell 0, left-aligned;
                            // a full-width line would instead show it centred across the row.
                            myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                                Append(PB(aNewZuData.lstZU[j].lstCZU[i - 1].GrPartList6.Row[z].Col[0])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            #endregion
                        }
                    }

                    #endregion
                }
                #endregion

                #region Участки (несколько колонтуров)

                // The section 2 heading is written once per plot, after all of its section-1
                // parts, and is counted outside the part loop in the counting pass.
                nRowCount++;
                myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);


                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                    Append("2. Сведения о характерных точках границ уточняемой части земельного участка").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(12)
                                                                                              .Bold()
                                                                                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Height = 35.5275612f;
                myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                // Loops over lstUZU[j].lstCZU, a separate list from the section-1 parts, with the
                // same 1-based index and i - 1 access. With no entries, the section consists of
                // its heading alone.
                for (int i = 1; i <= aNewZuData.lstUZU[j].lstCZU.Count; i++)
                {
                    nRowCount++;
                    myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);

                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                       Append("Учетный номер части: ").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Alignment = Alignment.left;

                    // The accounting-number row is built like the section-1 designation row: a
                    // plain label run, then the value as an italic, underlined run.
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].KN)).Font(new FontFamily("Times New Roman"))
                                                                                               .FontSize(10)
                                                                                               .Italic()
                                                                                               .UnderlineStyle(UnderlineStyle.singleLine);

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Height = 35.5275612f;
                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    #region Зоны
                    // Копируем существующие зоны

                    nRowCount++;
                    // Zone and coordinate-system row as in section 1, with the same right-to-left
                    // merging and no border on the shared side. Here the appended values are
                    // underlined but not italic.
                    myTable.Rows[nRowCount].MergeCellsEmpty(5, 7);
                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                        Append("Зона №").Font(new FontFamily("Times New Roman"))
                                                                     .FontSize(10)
                                                                     .Alignment = Alignment.right;

                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].KN_ZON)).Font(new FontFamily("Times New Roman"))
                                                                                                                                .FontSize(10)
                                                                                                                                .UnderlineStyle(UnderlineStyle.singleLine);

                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].MergeCellsEmpty(0, 4);

                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                        Append("Система координат ").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].KN_SK)).Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(10)
                                                                                              .UnderlineStyle(UnderlineStyle.singleLine);

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].Height = 35.5275612f;

                    #endregion
                    #region Часть
                    // Копируем существующие Координаты части
                    nRowCount++;


                    // The section 2 header spans three rows, so columns 7, 6, 5 and 0 are merged
                    // from nRowCount to nRowCount + 2. Columns 1 to 4 carry the coordinates
                    // caption on the top row, the split between the two coordinate sources on the
                    // middle row, and X/Y pairs on the bottom row.
                    myTable.MergeCellsInColumn(7, nRowCount, nRowCount + 2);

                    // Captions of the three-row columns go into the top cell as in section 1, with
                    // the same texts for columns 7, 6 and 5.
                    myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                        Append("Описание закрепления точки").Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Bold()
                                                             .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    // The middle cell of each three-row column gets only left and right borders,
                    // and the bottom cell gets bottom, left and right. The sides therefore run
                    // down the block and it is closed at the foot. The pattern repeats for columns
                    // 6, 5 and 0.
                    myTable.Rows[nRowCount + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount + 2].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // Column 6 follows column 7, and column 5 follows after it, keeping the
                    // right-to-left order.
                    myTable.MergeCellsInColumn(6, nRowCount, nRowCount + 2);

                    myTable.Rows[nRowCount].Cells[6].Paragraphs.First().
                        Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м").Font(new FontFamily("Times New Roman"))
                                                                                                                                                                                                  .FontSize(10)
                                                                                                                                                                                                  .Bold()
                                                                                                                                                                                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount + 2].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.MergeCellsInColumn(5, nRowCount, nRowCount + 2);

                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                        Append("Метод определения координат").Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Bold()
                                                             .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount + 2].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // Only the top header row spans cells 1 to 4; this merge follows the vertical
                    // merges of columns 7, 6 and 5 and precedes column 0.
                    myTable.Rows[nRowCount].MergeCellsEmpty(1, 4);
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                        Append("Координаты, м").Font(new FontFamily("Times New Roman"))
                                               .FontSize(10)
                                               .Bold()
                                               .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Column 0 is merged over the three header rows last.
                    myTable.MergeCellsInColumn(0, nRowCount, nRowCount + 2);

                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                        Append("Обозначение характерных точек границ").Font(new FontFamily("Times New Roman"))
                                               .FontSize(10)
                                               .Bold()
                                               .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount + 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount + 2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // Определение в ЕГРН
                    nRowCount++;
                    // Middle header row: cells 3-4 get the caption for coordinates determined by
                    // the cadastral works, then cells 1-2 get the caption for coordinates held in
                    // the Unified State Register of Real Estate, right pair first. The vertically
                    // merged columns are not written on this row.
                    myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                    myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                       Append("определены в результате выполнения кадастровых работ").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    // The registry caption over cells 1-2 sits left of the survey caption over
                    // 3-4, so data columns 1-2 and 3-4 correspond to these two sources.
                    myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                        Append("содержатся в Едином государственном реестре недвижимости").Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Bold()
                                   .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Координаты
                    nRowCount++;

                    // Bottom header row: cells 1 to 4 stay unmerged and get X, Y, X, Y, giving
                    // each source its own X and Y column. Data rows fill these four cells from
                    // Col[1] to Col[4].
                    myTable.Rows[nRowCount].Cells[4].Paragraphs.First().
                        Append("Y").Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Bold()
                                   .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                        Append("X").Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Bold()
                                   .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].Cells[2].Paragraphs.First().
                        Append("Y").Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Bold()
                                   .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                        Append("X").Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Bold()
                                   .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Заполним строку
                    nRowCount++;
                    // Column-number row for eight unmerged cells, numbered 1 to 8 from cell 0 to
                    // cell 7 and written from cell 7 down.
                    myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                       Append("8").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[6].Paragraphs.First().
                       Append("7").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                       Append("6").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[4].Paragraphs.First().
                       Append("5").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                       Append("4").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[2].Paragraphs.First().
                       Append("3").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                       Append("2").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                       Append("1").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // One table row per PointListU8 row, with the same full-width and marker rules
                    // as section 1, so the rows written match the six-plus-n figure from the
                    // counting pass.
                    for (int z = 0; z < aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row.Count; z++)
                    {
                        // A "$" in Col[1] with a non-empty Col[0] gives one full-width centred
                        // line showing Col[0], like the matching rows of section 1.
                        if (aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[1] == "$" && aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[0] != string.Empty)
                        {
                            nRowCount++;  // Строка, объединенная на всю ширину

                            #region Параметры_Мt
                            // Full-width lines in section 2 span all eight columns exactly as in
                            // section 1.
                            myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);
                            myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[0])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.center;
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            #endregion
                        }
                        else
                        {
                            // Otherwise the row is a data row, and any "$" left in Col[1] is
                            // blanked first, so the first X cell is empty rather than showing the
                            // marker.
                            if (aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[1] == "$")
                            {
                                aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[1] = "";
                            }

                            nRowCount++;  // Строка данных

                            #region Параметры_Мt
                            // Here each column maps to the cell with the same index, from Col[7]
                            // in cell 7 down to Col[0] in cell 0, with no merges. Each PointListU8
                            // row printed as data therefore needs at least eight columns.
                            myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[7])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                            myTable.Rows[nRowCount].Cells[6].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[6])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                            myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[5])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                            // Cells 4 and 3 take Col[4] and Col[3], the Y and X columns under the
                            // survey caption; cells 2 and 1 below take Col[2] and Col[1] under the
                            // registry caption.
                            myTable.Rows[nRowCount].Cells[4].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[4])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                            myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[3])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                            myTable.Rows[nRowCount].Cells[2].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[2])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                            myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[1])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                            // Cell 0 takes Col[0], the point designation, as in section 1.
                            myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                                Append(PB(aNewZuData.lstUZU[j].lstCZU[i - 1].PointListU8.Row[z].Col[0])).Font(new FontFamily("Times New Roman"))
                                                             .FontSize(10)
                                                             .Italic()
                                                             .Alignment = Alignment.left;

                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                            myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            #endregion
                        }
                    }

                    #endregion
                }

                #endregion

                #region 3. Общие сведения о всех геоданных ЗУ
                // The section 3 heading is followed by a one-row header. Unlike sections 1 and 2
                // it has no vertical merges, which is why the counting pass gives it only three
                // fixed rows.
                nRowCount++;
                myTable.Rows[nRowCount].MergeCellsEmpty(0, 7);


                // The heading is written once per plot after section 2, whatever lstAZU[j] holds.
                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                    Append("3. Общие сведения о частях земельного участка").Font(new FontFamily("Times New Roman"))
                                                                                              .FontSize(12)
                                                                                              .Bold()
                                                                                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Height = 35.5275612f;
                myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Column header of section 3, filled right to left: cell 7 holds the part
                // characteristic, cells 5-6 the formula text for the area error ±ΔР, cells 3-4 the
                // area, cells 1-2 the part designation and cell 0 the sequence number. Each merge
                // is made just before its span is written.
                nRowCount++;

                myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                       Append("Характеристика части").Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Bold()
                                  .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                myTable.Rows[nRowCount].MergeCellsEmpty(5, 6);
                myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                   Append("Формулы, примененные для вычисления предельной погрешности определения площади части земельного участка, с подставленными значениями и итоговые (вычисленные) значения ±ΔР, м2").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                // The area caption spans cells 3-4; this merge comes after the formula span on 5-6
                // and before the designation span on 1-2.
                myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                   Append("Площадь (Р),м2").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                   Append("Обозначение части").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // Cell 0 stays single and holds the sequence-number caption.
                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                   Append("№п/п").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Заполним строку
                nRowCount++;
                // Column-number row with the same spans, so the eight grid columns show five
                // numbers: 1 in cell 0, 2 over 1-2, 3 over 3-4, 4 over 5-6 and 5 in cell 7.
                myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                   Append("5").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                myTable.Rows[nRowCount].MergeCellsEmpty(5, 6);
                myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                   Append("4").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                   Append("3").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                   Append("2").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                   Append("1").Font(new FontFamily("Times New Roman"))
                              .FontSize(10)
                              .Bold()
                              .Alignment = Alignment.center;

                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Копируем существующие Общие сведения об  ЗУ
                for (int i = 0; i < aNewZuData.lstAZU[j].PartZuList.Row.Count; i++)
                {
                    // Each PartZuList row becomes one data row with the header's spans: Col[4] in
                    // cell 7, Col[3] over cells 5-6, Col[2] over 3-4, Col[1] over 1-2 and Col[0]
                    // in cell 0. Every row therefore needs at least five columns, and no "$" check
                    // applies in this section.
                    nRowCount++;

                    myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                       Append(PB(aNewZuData.lstAZU[j].PartZuList.Row[i].Col[4])).Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Italic()
                                  .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    // Col[3] fills merged cells 5-6 under the area-error formula caption, and
                    // Col[2] below fills cells 3-4 under the area caption.
                    myTable.Rows[nRowCount].MergeCellsEmpty(5, 6);
                    myTable.Rows[nRowCount].Cells[5].Paragraphs.First().
                       Append(PB(aNewZuData.lstAZU[j].PartZuList.Row[i].Col[3])).Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Italic()
                                  .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].MergeCellsEmpty(3, 4);
                    myTable.Rows[nRowCount].Cells[3].Paragraphs.First().
                       Append(PB(aNewZuData.lstAZU[j].PartZuList.Row[i].Col[2])).Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Italic()
                                  .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    myTable.Rows[nRowCount].MergeCellsEmpty(1, 2);
                    myTable.Rows[nRowCount].Cells[1].Paragraphs.First().
                       Append(PB(aNewZuData.lstAZU[j].PartZuList.Row[i].Col[1])).Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Italic()
                                  .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Col[0] goes into cell 0 under the sequence-number caption. The code does not
                    // number rows itself, so that column shows whatever Col[0] holds.
                    myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                       Append(PB(aNewZuData.lstAZU[j].PartZuList.Row[i].Col[0])).Font(new FontFamily("Times New Roman"))
                                  .FontSize(10)
                                  .Italic()
                                  .Alignment = Alignment.left;

                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                #endregion
            }

            // Заполним последнюю строку.
            nRowCount++;

            // After the last plot, nRowCount has reached intRowCount - 1, the last row of the
            // table. That row holds a single space in cells 0 and 7, with a left border on cell 0
            // and a right border on cell 7; this code sets no top or bottom border on it.
            myTable.Rows[nRowCount].Cells[0].Paragraphs.First().
                       Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            // Cells 1 to 6 of the closing row are not written at all, so only its outer sides get
            // borders.
            myTable.Rows[nRowCount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            myTable.Rows[nRowCount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            myTable.Rows[nRowCount].Cells[7].Paragraphs.First().
                       Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            myTable.Rows[nRowCount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            myTable.Rows[nRowCount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            // This is the row that received the small height before filling began, addressed then
            // as intRowCount - 1; the same value is applied again here.
            myTable.Rows[nRowCount].Height = 3.7795276641845703;

            // After the table, a paragraph holding one space is inserted with font size 1 and with
            // Spacing, SpacingAfter and SpacingBefore all set to zero.
            Paragraph aParagraph =
            document.InsertParagraph(" ")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(1)
                    .Spacing(0)
                    .SpacingAfter(0)
                    .SpacingBefore(0);

            // Line spacing of that paragraph is set to zero twice, through the LineSpacing
            // property and through SetLineSpacing with LineSpacingType.Line.
            aParagraph.LineSpacing = 0;
            aParagraph.SetLineSpacing(LineSpacingType.Line, 0);

            #endregion

        }
    }
}
