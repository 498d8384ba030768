/*
 * Lays out one refined land parcel as a single eight-column Word table through the Novacode DocX
 * API, then adds a one-point paragraph after it. The method first counts every row it will need,
 * creates and inserts the table with exactly that many rows, and then moves one row cursor, iRow,
 * down through three sections: boundary points from PointList, boundary parts from GrList, and
 * eight fixed characteristic rows filled from string fields of the same object. Every value cell
 * passes its text through PB before it is appended. The counting block and the writing code must
 * stay in step, because no rows are added once the table is inserted.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Novacode;
using System.Drawing;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Writes the table at the current end of document, reading aReNewZuData and also changing
        /// it: a Col[1] of "$" in a PointList or GrList entry that is written as a normal data row
        /// is replaced by an empty string in the caller's object. The table always has 23 + P + G
        /// rows, where P is PointList.Row.Count and G is GrList.Row.Count. For example, 5 points
        /// and 4 boundary parts give 32 rows, indices 0 to 31, and the closing row is written at
        /// index 22 + 5 + 4 = 31.
        /// </summary>
        public void DOCX_RenewZuData_NMP(DocX document, RenewZuData_NMP aReNewZuData, bool markbeg, bool markend)
        {
            //--------------------------------------------

            int iRow = 2;
            #region Подсчет количества строк
            //---
            iRow++; // Сведения об уточняемых земельных участках
            // The starting value 2 plus these five increments give the seven fixed rows above the
            // points: the overall title, the section-1 title, the coordinate system and zone row,
            // three header rows joined by vertical merges, and the row of column numbers 1 to 8.
            // The trailing comments on the increments do not name those rows one by one; only the
            // total per section has to match the writing code.
            iRow++; // 1. Сведения о характерных точках границ уточняемого земельного участка с кадастровым номером:
            iRow++; //  новая строка
            iRow++; // новая строка
            iRow++; // новая строка
            // One row per PointList entry, whatever its content. In the writing loop both the data
            // branch and the subtitle branch advance iRow by exactly one, so this count does not
            // depend on the "$" markers. An empty list adds nothing here and writes nothing below,
            // so the section-2 title then follows the column-number row directly.
            for (int i = 0; i < aReNewZuData.PointList.Row.Count; i++) // несколько строк с координатами
            {
                iRow++;
            }
            //---
            iRow++; // 2. Сведения о частях границ уточняемого земельного участка с кадастровым номером:
            // Section 2 needs four fixed rows: its title, two header rows joined by vertical
            // merges in columns 2 and 5, and the row of column numbers. That is the increment
            // above this one plus these three.
            iRow++; // новая строка
            iRow++; // новая строка
            iRow++; // новая строка
            // One row per GrList entry; as with the points, each branch of the writing loop
            // consumes exactly one row per entry.
            for (int i = 0; i < aReNewZuData.GrList.Row.Count; i++) // несколько строк со сведениями о границе
            {
                iRow++;
            }
            //---
            iRow++; // 3. Сведения о характеристиках уточняемого земельного участка с кадастровым номером
            // Section 3 is fixed at eleven rows that depend on no list: the title counted just
            // above, this header row, the column-number row and the eight characteristic rows
            // counted on the next eight lines. Adding a characteristic row below means adding one
            // more increment here, and the final increment further down accounts for the closing
            // row.
            iRow++; // значение характеристики шапка
            iRow++; // номера столбцов
            iRow++; // Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2
            iRow++; // формула
            iRow++; // Площадь земельного участка по сведениям Единого государственного реестра недвижимости (Pкад), м2
            iRow++; // Оценка расхождения Р и Pкад (Р - Pкад), м2
            iRow++; // Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2
            iRow++; // Кадастровый номер или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на земельном участке
            iRow++; // Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ
            iRow++; // Иные сведения
            //---
            iRow++; // последняя строка

            #endregion

            // The row count passed here is final, since this method never adds rows later. A row
            // written below without a matching increment above makes Rows[iRow] run past the end
            // of the row list, and an increment without a written row leaves an unused row after
            // the closing row. All eight columns exist in every row; each section shapes its
            // layout only by merging subsets of them.
            Table table = document.AddTable(iRow, 8);
            // The table is placed at the right, uses the plain TableNormal style with every border
            // added explicitly per cell below, and is set to fit by column width, so the fixed
            // widths assigned in the loop below decide the layout.
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            // All later changes go through table1, the table returned by InsertTable, not through
            // the table object built by AddTable.
            Table table1 = document.InsertTable(table);
            for (int i = 0; i < iRow; i++)
            {
                // Every row is first kept whole on one page; only the last three value rows of
                // section 3 are switched back to breaking, near the end of the method.
                table1.Rows[i].BreakAcrossPages = false;
                // Columns 0 to 4 share one width, columns 5 and 7 are wider and column 6, which
                // receives the longest texts such as the Mt formulas and most section-3 values, is
                // the widest. The eight widths add up to about 680.31 in the same unit. Every row
                // gets the same widths, so a merged span covers the same horizontal extent in all
                // three sections.
                table1.Rows[i].Cells[0].Width = 68.031494140625;
                table1.Rows[i].Cells[1].Width = 68.031494140625;
                table1.Rows[i].Cells[2].Width = 68.031494140625;
                table1.Rows[i].Cells[3].Width = 68.031494140625;
                table1.Rows[i].Cells[4].Width = 68.031494140625;
                table1.Rows[i].Cells[5].Width = 94.48818969726562;
                table1.Rows[i].Cells[6].Width = 151.1811065673828;
                table1.Rows[i].Cells[7].Width = 94.48818969726562;
            }
            //---
            table1.Rows[0].MergeCellsEmpty(0, 7);
            // Row 0 is the table title: all eight cells are merged and addressed as cell 0, and it
            // is the only text in size 12; the rest of the table uses size 10 apart from the
            // closing row. The Alignment assignment at the end of the chain centres the whole
            // paragraph.
            table1.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об уточняемых земельных участках").
        Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;

            // A merged full-width cell gets all four borders on its first cell; the same four-call
            // pattern repeats for every boxed cell in this method, and leaving one out removes
            // that edge from the drawn frame.
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            //---Свойства строки таблицы
            table1.Rows[0].Height = 35.52756118774414;
            table1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---

            iRow = 1;

            // Row 1 is the section-1 title. The parcel's cadastral number, Zu, is appended as a
            // second run in the same paragraph, italic and underlined, so label and value read as
            // one centred line. The same title-plus-Zu pattern opens sections 2 and 3.
            table1.Rows[iRow].MergeCellsEmpty(0, 7);
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("1. Сведения о характерных точках границ уточняемого земельного участка с кадастровым номером: ")
        .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Zu is appended after the bold label and takes its own italic, underlined formatting;
            // the label's centring applies to the whole paragraph, value included.
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu))
        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // This height is shared by rows 0, 1 and 2 and by the title rows of sections 2 and 3;
            // header and data rows below keep whatever height their text needs.
            table1.Rows[iRow].Height = 35.52756118774414;
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            iRow++;
            //---Зона
            table1.Rows[iRow].MergeCellsEmpty(4, 7);
            // Row 2 is split into two halves: columns 4 to 7 carry the zone label with Zu_Zone
            // appended, right-aligned, and columns 0 to 3 carry the coordinate system label with
            // Zu_Sk appended, left-aligned. The right half is merged and written first, then the
            // left half.
            table1.Rows[iRow].Cells[4].Paragraphs.First().Append("Зона №")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;
            table1.Rows[iRow].Cells[4].Paragraphs.First().Append(PB(aReNewZuData.Zu_Zone))
      .Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
            //---
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The right half gets no left border, and the left half below gets no right border, so
            // the row is drawn as one box with no dividing line between the coordinate system and
            // the zone.
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // Merging columns 0–3 after 4–7 follows the order used in every row of this method:
            // spans further right are merged and filled before spans to their left, and each span
            // is then addressed by its first column index.
            table1.Rows[iRow].MergeCellsEmpty(0, 3);
            //---Система координат
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Zu_Sk is appended to the same paragraph as its label, underlined, so both stay on
            // one line inside the merged left half.
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu_Sk)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
            //---
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---Свойства строки таблицы
            table1.Rows[iRow].Height = 35.52756118774414;
            //---

            //---Объяснительная надпись 
            iRow++;
            // Rows iRow to iRow + 2 (indices 3 to 5) form one header block. Columns 7, 6, 5 and 0
            // are each merged vertically over all three rows, while columns 1 to 4 are split
            // across the rows instead: one merged coordinates cell, then two pairs, then single X
            // and Y cells. The vertical merges of columns 5 to 7 are made before the horizontal
            // merge of columns 1 to 4 in row iRow; every call here addresses cells by their
            // original column index, so keep that order when editing this block.
            table1.MergeCellsInColumn(7, iRow, iRow + 2); //объединение по вертикали ячеек столбца 7 со строки iRow по iRow + 2
            // Column 7 heads the description of how each point is fixed; each point row later puts
            // its Col[7] under it.
            table1.Rows[iRow].Cells[7].Paragraphs.First().Append("Описание закрепления точки").
      Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            //--- Границы объединенных ячеек 
            table1.Rows[iRow + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Only the top cell of a vertical merge gets a top border, the middle cell only side
            // borders and the bottom cell sides and bottom, so the three-row span is drawn as a
            // single box. The same pattern repeats for columns 6, 5 and 0.
            table1.Rows[iRow + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---
            table1.Rows[iRow + 2].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));



            //---Пояснительная надпись
            table1.MergeCellsInColumn(6, iRow, iRow + 2); //объединение по вертикали ячеек столбца 6 со строки iRow по iRow + 2
            // Column 6 heads the formulas used for the mean square error Mt of each point together
            // with their computed values; each point's Col[6] goes here.
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м").
      Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //--- Границы объединенных ячеек 
            table1.Rows[iRow + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---
            table1.Rows[iRow + 2].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---объединение столбца Метод определения координат
            table1.MergeCellsInColumn(5, iRow, iRow + 2); //объединение по вертикали ячеек столбца 5 со строки iRow по iRow + 2
            // Column 5 heads the method by which the coordinates were determined; each point's
            // Col[5] goes here.
            table1.Rows[iRow].Cells[5].Paragraphs.First().Append("Метод определения координат")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            //--- Границы объединенных ячеек 
            table1.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---
            table1.Rows[iRow + 2].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 4);
            //---
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Координаты, м")
            .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // At this point row iRow has columns 1 to 4 merged into one coordinates cell,
            // addressed as Cells[1]; its two halves are labelled in the next row.
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---Объединение ячеек по столбцу обозначения характерных точек границ
            table1.MergeCellsInColumn(0, iRow, iRow + 2); //объединение по вертикали ячеек столбца 0 со строки iRow по iRow + 2
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ")
            .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //--- Границы объединенных ячеек 
            table1.Rows[iRow + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---
            table1.Rows[iRow + 2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Row iRow (index 4) splits the coordinates heading into two pairs: columns 3–4 for
            // coordinates determined by the cadastral works and columns 1–2 for those held in the
            // Unified State Register of Real Estate. The right pair is merged first, then the
            // left. Columns 0 and 5–7 belong to the vertical merges above and are not touched in
            // this row.
            iRow++;
            //---Объединение ячеек с определением
            table1.Rows[iRow].MergeCellsEmpty(3, 4);
            //---
            table1.Rows[iRow].Cells[3].Paragraphs.First().Append("определены в результате выполнения кадастровых работ")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            //---Объединение ячеек с определением
            table1.Rows[iRow].MergeCellsEmpty(1, 2);
            //---
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("содержатся в Едином государственном реестре недвижимости")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Row iRow (index 5) labels the four coordinate columns: cell 1 is X and cell 2 is Y
            // of the registered pair, cell 3 is X and cell 4 is Y of the newly determined pair.
            // Point rows later write Col[1] to Col[4] into exactly these cells, so the Col entries
            // must follow this X, Y, X, Y order.
            iRow++;
            //---Добавление ячеек "X Y
            table1.Rows[iRow].Cells[4].Paragraphs.First().Append("Y")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Each X or Y cell is boxed on all four sides; this is the lowest row of the header
            // block, so these bottom borders close it above the column numbers.
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[3].Paragraphs.First().Append("X")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[2].Paragraphs.First().Append("Y")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("X")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Row iRow (index 6) numbers the eight columns 1 to 8, written from cell 7 down to
            // cell 0. No cells are merged in this row, so every column is boxed on its own; the
            // loop that follows writes its first row at index 7.
            iRow++;
            //---Добавление ячеек "8 7
            table1.Rows[iRow].Cells[7].Paragraphs.First().Append("8")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[6].Paragraphs.First().Append("7")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[5].Paragraphs.First().Append("6") 
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[4].Paragraphs.First().Append("5") 
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[3].Paragraphs.First().Append("4")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[2].Paragraphs.First().Append("3")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("1")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---Характерные точки
            for (int i = 0; i < aReNewZuData.PointList.Row.Count; i++)
            {
                // An entry whose Col[1] is "$" and whose Col[0] is not empty is a subtitle and
                // goes to the else branch, which writes Col[0] across all eight columns; any other
                // entry is data. For example Col[0] = "A", Col[1] = "$" gives a subtitle "A";
                // Col[0] = "", Col[1] = "$" gives a data row with both first cells empty; Col[0] =
                // "1", Col[1] = "12.5" gives an ordinary data row. A null Col[0] also differs from
                // string.Empty, so it takes the subtitle branch.
                if (!(aReNewZuData.PointList.Row[i].Col[1] == "$" && aReNewZuData.PointList.Row[i].Col[0] != string.Empty))
                {
                    // In a data row a "$" in Col[1] is cleared so it is not printed. The
                    // assignment writes into aReNewZuData.PointList itself, so the caller sees the
                    // empty string after this method returns; calling the method again renders the
                    // same row the same way, because an empty Col[1] is data either way.
                    if (aReNewZuData.PointList.Row[i].Col[1] == "$")
                        aReNewZuData.PointList.Row[i].Col[1] = "";

                    // Each entry takes the next table row; after P entries iRow has moved from 6
                    // to 6 + P.
                    iRow++; //новая строка
                    // Each of the eight Col entries goes to the cell with the same index, written
                    // from 7 down to 0, so every PointList entry taking this branch must hold at
                    // least eight entries. Values are italic and left-aligned, unlike the centred
                    // bold headers, and every cell gets all four borders because no cells are
                    // merged in these rows.
                    table1.Rows[iRow].Cells[7].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    // Col[6] goes under the Mt formula heading, and Col[5] below under the
                    // coordinate method heading; both are printed as supplied.
                    table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    table1.Rows[iRow].Cells[5].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    table1.Rows[iRow].Cells[4].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                    table1.Rows[iRow].Cells[3].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    // Col[2] and Col[1] fill the Y and X cells of the registered pair, and Col[4]
                    // and Col[3] above fill those of the newly determined pair; Col[1] may already
                    // have been emptied by the "$" rule.
                    table1.Rows[iRow].Cells[2].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                    table1.Rows[iRow].Cells[1].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Col[0] is the point designation under the column-0 heading.
                    table1.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // Subtitle row: it takes one table row just like a data row, so the row count
                    // at the top stays valid. All eight columns are merged and only Col[0] is
                    // shown, centred; the remaining entries of this row are not written.
                    iRow++;
                    table1.Rows[iRow].MergeCellsEmpty(0, 7);
                    table1.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            //---

            iRow++;
            // Section 2 title at index 7 + P, followed again by the cadastral number Zu. With no
            // points it sits directly below the column-number row of section 1.
            table1.Rows[iRow].MergeCellsEmpty(0, 7);
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("2. Сведения о частях границ уточняемого земельного участка с кадастровым номером ")
        .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu))
        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Same title height as rows 0 to 2.
            table1.Rows[iRow].Height = 35.52756118774414;
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //
            //---Объединение ячеек по столбцу
            iRow++;
            // Rows iRow and iRow + 1 form the section-2 header. Columns 5–7 are merged
            // horizontally in both rows first and then joined vertically through column 5, the
            // first column of the span, giving one two-row cell for the description of each
            // boundary part. Columns 2–4 get the same treatment below for the horizontal distance
            // S.
            table1.Rows[iRow].MergeCellsEmpty(5, 7);
            table1.Rows[iRow + 1].MergeCellsEmpty(5, 7);

            table1.MergeCellsInColumn(5, iRow, iRow + 1);
            table1.Rows[iRow].Cells[5].Paragraphs.First().Append("Описание прохождения части границ").
        Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            // The second row of the joined cell gets only sides and bottom, so the two rows read
            // as one box.
            table1.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---Объединение ячеек с определением
            table1.Rows[iRow].MergeCellsEmpty(2, 4);
            table1.Rows[iRow + 1].MergeCellsEmpty(2, 4);
            // Columns 2–4 are merged in both header rows and joined vertically, so the distance
            // heading spans the same two rows as the description heading.
            table1.MergeCellsInColumn(2, iRow, iRow + 1);
            table1.Rows[iRow].Cells[2].Paragraphs.First().Append("Горизонтальное проложение (S), м")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table1.Rows[iRow + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow + 1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            //---Объединение ячеек с определением
            table1.Rows[iRow].MergeCellsEmpty(0, 1);
            // Columns 0–1 are merged only in the upper header row, under one heading for the
            // boundary part designation; the row below keeps them separate for its from-point and
            // to-point labels.
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("Обозначение части границ")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //----
            iRow++;
            //----
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("до т.")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Cell 0 is labelled as the start point and cell 1, written above, as the end point;
            // GrList rows put Col[0] and Col[1] into these same two cells.
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("от т.")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---Номера столбцов
            iRow++; //новая строка
            // Column-number row of section 2: four numbers for four visual columns, with spans 5–7
            // and 2–4 merged the same way as the data rows below, right span first.
            table1.Rows[iRow].MergeCellsEmpty(5, 7);
            table1.Rows[iRow].Cells[5].Paragraphs.First().Append("4")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(2, 4);
            table1.Rows[iRow].Cells[2].Paragraphs.First().Append("3")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("1")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            for (int i = 0; i < aReNewZuData.GrList.Row.Count; i++)
            {
                // The same "$" rule as for points: Col[1] equal to "$" with a non-empty Col[0]
                // makes a full-width subtitle, any other entry is data, and a "$" left in a data
                // entry is cleared in the caller's GrList.
                if (!(aReNewZuData.GrList.Row[i].Col[1] == "$" && aReNewZuData.GrList.Row[i].Col[0] != string.Empty))
                {
                    if (aReNewZuData.GrList.Row[i].Col[1] == "$")
                        aReNewZuData.GrList.Row[i].Col[1] = "";

                    // After G entries iRow has moved from 10 + P to 10 + P + G.
                    iRow++;
                    //---запись строки - Описание прохождения границы
                    table1.Rows[iRow].MergeCellsEmpty(5, 7);
                    // Data rows repeat the header's merges, 5–7 first and 2–4 after, so their
                    // cells line up under the headings. Col[3] is the description of the boundary
                    // part; each GrList entry taking this branch must hold at least four entries,
                    // and any beyond Col[3] are not used.
                    table1.Rows[iRow].Cells[5].Paragraphs.First()
                    .Append(PB(aReNewZuData.GrList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    //---запись строки - Горизонтальное проложение
                    table1.Rows[iRow].MergeCellsEmpty(2, 4);
                    // Col[2] is the horizontal distance S, written into the merged columns 2–4.
                    table1.Rows[iRow].Cells[2].Paragraphs.First()
                    .Append(PB(aReNewZuData.GrList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    //---Запись строки - Обозначение части границ ( ДО Т.)
                    table1.Rows[iRow].Cells[1].Paragraphs.First()
                    .Append(PB(aReNewZuData.GrList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    // Col[1] is the end point, possibly emptied by the "$" rule above; Col[0]
                    // below is the start point.
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    //---Запись строки - Обозначение части границ ( ОТ Т.)
                    table1.Rows[iRow].Cells[0].Paragraphs.First()
                    .Append(PB(aReNewZuData.GrList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // Subtitle row for a boundary part: Col[0] centred across all eight columns,
                    // one table row, other entries not written.
                    iRow++;
                    //---запись строки на всю ширину таблицы
                    table1.Rows[iRow].MergeCellsEmpty(0, 7);
                    table1.Rows[iRow].Cells[0].Paragraphs.First()
                    .Append(PB(aReNewZuData.GrList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            //---
            iRow++;
            // Section 3 title at index 11 + P + G with the cadastral number Zu appended; the
            // literal ends in spaces so the number does not touch the label.
            table1.Rows[iRow].MergeCellsEmpty(0, 7);
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("3. Сведения о характеристиках уточняемого земельного участка с кадастровым номером  ")
        .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu))
        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[iRow].Height = 35.52756118774414;
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //---Добавление "значение характеристики"

            iRow++;
            // Section 3 uses a third split: column 0 numbers the characteristic, columns 1–5 name
            // it and columns 6–7 hold its value. Every row in this section merges 6–7 first and
            // 1–5 second, leaving column 0 unmerged.
            table1.Rows[iRow].MergeCellsEmpty(6, 7);
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append("Значение характеристики").
        Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            // The header labels the three visual columns; the row below numbers them.
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Наименование характеристик земельного участка").
        Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("№п/п")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---Добавление "2 3.."
            iRow++;
            //---
            table1.Rows[iRow].MergeCellsEmpty(6, 7);
            // Column-number row of section 3: 1 for column 0, 2 for the merged 1–5 and 3 for the
            // merged 6–7.
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append("3")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("1")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            // First characteristic: the area with its error. Every "<br>" marker in SQ is replaced
            // by Environment.NewLine before PB receives it; for example "500 ± 8<br>Mt = 0.10"
            // reaches PB as two lines joined by the platform newline. None of the other seven
            // values get this replacement, and SQ must not be null because Replace is called on it
            // directly.
            table1.Rows[iRow].MergeCellsEmpty(6, 7);

            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.SQ.Replace("<br>",System.Environment.NewLine)))
      .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            // Name cells in section 3 are neither bold nor italic, while value cells are italic,
            // so labels and supplied values stay visually apart.
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("1")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            // Second characteristic: FORMULA carries the area-error formulas already filled in
            // with values; the method prints it as supplied and computes nothing.
            table1.Rows[iRow].MergeCellsEmpty(6, 7);

            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.FORMULA)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Формулы, примененные для вычисления предельной погрешности определения площади земельного участка, с подставленными значениями и итоговые (вычисленные) значения (ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            table1.Rows[iRow].MergeCellsEmpty(6, 7);

            // Third characteristic: SQ_GKU is the area held in the register, printed as supplied.
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.SQ_GKU)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Площадь земельного участка по сведениям Единого государственного реестра недвижимости (Pкад), м2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("3")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            table1.Rows[iRow].MergeCellsEmpty(6, 7);

            // Fourth characteristic: Delta is shown as the estimate of the difference between the
            // measured and registered areas; this method does not derive it from SQ and SQ_GKU, it
            // prints the value as supplied.
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.Delta)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Оценка расхождения Р и Pкад (Р - Pкад), м2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("4")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            table1.Rows[iRow].MergeCellsEmpty(6, 7);

            // Fifth characteristic: Size carries the minimum and maximum permitted sizes of the
            // parcel.
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.Size)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("5")
           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            // Sixth characteristic: N_ON, the numbers of real-estate objects located on the
            // parcel.
            table1.Rows[iRow].MergeCellsEmpty(6, 7);
            // Only this row and the next two are switched back to breaking across pages; every
            // other row stays locked to one page by the setup loop near the top.
            table1.Rows[iRow].BreakAcrossPages = true;
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.N_ON)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Кадастровый номер или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на земельном участке")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("6")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            // Seventh characteristic: SMEG, the parcels or public lands giving access; also
            // allowed to break across pages.
            table1.Rows[iRow].MergeCellsEmpty(6, 7);
            table1.Rows[iRow].BreakAcrossPages = true;
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.SMEG)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("7")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            iRow++;
            // Eighth and last characteristic: Other, any further information; also allowed to
            // break across pages.
            table1.Rows[iRow].MergeCellsEmpty(6, 7);
            table1.Rows[iRow].BreakAcrossPages = true;
            table1.Rows[iRow].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.Other)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].MergeCellsEmpty(1, 5);
            table1.Rows[iRow].Cells[1].Paragraphs.First().Append("Иные сведения")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append("8")
      .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //---
            iRow++;
            // Closing row at index 22 + P + G, matching the last increment of the count. Its cells
            // are not merged; cell 0 gets only a left border and cell 7 only a right border, each
            // holding a single space in size 11, and the row is set very low just below, so the
            // frame's side lines run on briefly below the last characteristic row without a bottom
            // line of their own.
            table1.Rows[iRow].Cells[0].Paragraphs.First().Append(" ")
      .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Cells[7].Paragraphs.First().Append(" ")
      .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            //---Границы
            table1.Rows[iRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table1.Rows[iRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            //---
            table1.Rows[iRow].Height = 3.7795276641845703;

            //---
            Paragraph pp = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // After the table a paragraph holding one space in size 1 with zero spacing before and
            // after is inserted, so content written to document next starts directly below the
            // table with almost no gap. Line spacing is set to zero both through the property and
            // through SetLineSpacing with the Line type.
            pp.LineSpacing = 0;
            pp.SetLineSpacing(LineSpacingType.Line, 0); 
        }
    }
}
