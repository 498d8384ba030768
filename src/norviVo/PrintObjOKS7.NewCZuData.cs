/*
 * Builds one bordered 17-column table in a DocX document that sets out, for each part in
 * aNewZuData.lstZU, its number, its zone, its contour points with coordinates, another description
 * of its location and a short row of characteristics, and then adds a tiny paragraph after the
 * table. DOCX_NewCZuData_NMP first counts every row it will write and creates the table at exactly
 * that size. It then fixes the widths of ten starting columns and seven inserted ones. Next it
 * walks the parts in order with a running row index, iY, writing a fixed block of headings and
 * column headers around one row per point entry, and ends with a thin closing row. The count and
 * the writing pass must stay in step, because the table is never grown after it is created. Every
 * text run uses Times New Roman, and part values go through the class's PB or PBP before they are
 * appended.
 */
using System.Linq;
using Novacode;

namespace norviVo
{
    /// <summary>
    /// Класс содержит методы для печати временного описания ЗУ по требованиям Приказа № пнаприказом от 09.09.2013г.  №П/0369
    /// </summary>
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Печать документа формата docx с использованием библиотеки DocX
        /// </summary>
        public void DOCX_NewCZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {

            // The table starts with 10 columns. The seven InsertColumn calls below raise this to
            // 17, indexed 0 to 16, and every merge range in the method assumes that full set of
            // 17.
            int icol = 10;

            //Рассчитываем количество строк таблицы //add 02.02.2021

            int tableRow = 1;
            // Running index of the row being written. It stays 0 for the title row, is advanced
            // before each later row is filled, and must finish on tableRowTotal - 1, the closing
            // row.
            int iY = 0;

            // Each part needs 13 fixed rows plus one per point entry. For example, two parts with
            // 4 and 0 point entries give 1 (title) + (13 + 4) + (13 + 0) = 31, so tableRowTotal is
            // 32. An empty lstZU leaves tableRow at 1.
            for (int i = 1; i <= aNewZuData.lstZU.Count; i++)
            {
                tableRow = tableRow + 1; //ЗУ
                tableRow = tableRow + 1; //Сведения о местоположении
                tableRow = tableRow + 1; //Местоположения
                tableRow = tableRow + 1; //строка с зоной
                tableRow = tableRow + 1; //шапка таблицы
                tableRow = tableRow + 1; //строка X-Y
                // One row per entry in PartZuList6.Row. This includes entries that the writing
                // loop draws as a single full-width line, because both of its branches use exactly
                // one row.
                for (int j = 0; j < aNewZuData.lstZU[i - 1].PartZuList6.Row.Count; j++)
                {
                    tableRow = tableRow + 1;
                }
                // These seven rows match the writer's blocks after the points: the column-number
                // row is counted here even though the writer fills it before the points, then the
                // 1.2 heading, the other-description text, the section 2 heading, the
                // characteristics header, its numbering row and its values row.
                tableRow = tableRow + 1; //нумерация колонок
                tableRow = tableRow + 1; //Строка Иное описание
                tableRow = tableRow + 1; //иное описание
                tableRow = tableRow + 1; //общие сведения
                tableRow = tableRow + 1; //характеристика
                tableRow = tableRow + 1; //нумерация
                tableRow = tableRow + 1; //значения
            }

            // The extra row is the thin closing row written after the loop. With no parts the
            // table has just 2 rows: the title and that closing row.
            int tableRowTotal = tableRow + 1;


            Table curTable;

            // The table is created at its final height and no rows are added later. If a new block
            // is added to the writer without a matching increment in the count above, Rows[iY]
            // runs past the end. If the count is higher than what is written, blank rows are left
            // at the bottom.
            curTable = document.AddTable(tableRowTotal, icol); //строк кол-во plus 1 for caption - количество строк в таблицу

            // The table is right-aligned with the plain TableNormal design. AutoFit.ColumnWidth
            // makes the explicit widths set below govern the layout instead of the content.
            curTable.Alignment = Alignment.right;
            curTable.Design = TableDesign.TableNormal;

            curTable.AutoFit = AutoFit.ColumnWidth;

            //Вставляем таблицу в документ            
            curTable = document.InsertTable(curTable);



            //Инициализация колонк - ширина
            for (int i = 0; i < tableRowTotal; i++)
            {
                // Each row is kept from splitting across a page break. The widths are whole
                // multiples of 18.897…: 75.59 is four, 56.69 is three, 37.80 is two and 113.39
                // (set later) is six. The 17 columns add up to 36 such units.
                curTable.Rows[i].BreakAcrossPages = false;
                // The width has to be set on the cell in every row, not once per column, which is
                // why all width assignments sit inside loops over tableRowTotal.
                curTable.Rows[i].Cells[0].Width = 75.5905532836914;

                curTable.Rows[i].Cells[1].Width = 18.89763832092285;
                curTable.Rows[i].Cells[2].Width = 18.89763832092285;

                curTable.Rows[i].Cells[3].Width = 56.69291687011719;

                curTable.Rows[i].Cells[4].Width = 18.89763832092285;
                curTable.Rows[i].Cells[5].Width = 37.7952766418457;
                curTable.Rows[i].Cells[6].Width = 18.89763832092285;
                curTable.Rows[i].Cells[7].Width = 18.89763832092285;
                curTable.Rows[i].Cells[8].Width = 75.5905532836914;
                curTable.Rows[i].Cells[9].Width = 18.89763832092285;
            }

            // After this first insertion the new column is addressed as index 10. Each later
            // insertion adds the next index, up to 16. Each insertion must come before its width
            // loop, and the order of the loops must follow the order of the indexes.
            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[10].Width = 18.89763832092285;
            }

            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[11].Width = 56.69291687011719;
            }

            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[12].Width = 18.89763832092285;
            }

            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[13].Width = 18.89763832092285;
            }

            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[14].Width = 37.7952766418457;
            }

            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[15].Width = 56.69291687011719;
            }

            curTable.InsertColumn();
            for (int i = 0; i < tableRowTotal; i++)
            {
                curTable.Rows[i].Cells[16].Width = 113.38583374023438;
            }

            // The closing row gets a height one fifth of the 18.897 unit. Its cells only hold a
            // 1-point space, written after the parts loop.
            curTable.Rows[tableRowTotal - 1].Height = 3.7795276641845703;
            //Устанавливаем параметры строки заголовка

            curTable.Rows[0].MergeCellsEmpty(0, 16);
            // Row 0 was merged across all 17 cells just above, so cell 0 is the whole title.
            // eonnum is added straight after the fixed text with no separator, and the title uses
            // 11 points where the rest of the table uses 10.
            curTable.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о части (частях) объекта недвижимости" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Borders are drawn cell by cell with SetBorder. A cell that gets none of these calls
            // is left without them by this method, which is why the same four-side block repeats
            // for each cell written.
            curTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            curTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            curTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            curTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Heading rows share this fixed height of 35.527…; rows holding point data or column
            // numbers get no explicit height here.
            curTable.Rows[0].Height = 35.52756118774414;
            curTable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // iY goes back to the title row, so the first increment inside the loop lands on row
            // 1, the first part's number row.
            iY = 0;
            // i runs from 1, so each part is read as lstZU[i - 1]. The parts appear in list order,
            // each as one contiguous block of rows.
            for (int i = 1; i <= aNewZuData.lstZU.Count; i++)
            {
                iY = iY + 1;

                // The part's number row is one cell spanning all 17 columns.
                curTable.Rows[iY].MergeCellsEmpty(0, 16);
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("Учетный номер или обозначение части ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                // KN is added to the same paragraph as the bold label, as a separate run that is
                // underlined and not bold, so the label and the value share one line.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Height = 35.52756118774414;
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                iY = iY + 1;

                curTable.Rows[iY].MergeCellsEmpty(0, 16);

                // Heading for section 1, again as a single full-width cell with the shared heading
                // height.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("1. Сведения о местоположении части объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Height = 35.52756118774414;
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                iY = iY + 1;

                curTable.Rows[iY].MergeCellsEmpty(0, 16);

                // Sub-heading 1.1 introduces the contour block: a two-row column header, a
                // numbering row and the point rows.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("1.1. Описание местоположения части объекта недвижимости в виде контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Height = 35.52756118774414;
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                iY = iY + 1;

                curTable.Rows[iY].MergeCellsEmpty(0, 16);

                // The zone label is the only heading-style label here that is not bold. KN_ZON
                // goes through PBP rather than the PB used for every other value, and is
                // underlined after the label.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("Зона №").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append(PBP(aNewZuData.lstZU[i - 1].KN_ZON)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Height = 35.52756118774414;
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                //Строка с Примечание
                iY = iY + 1;

                // This is the first of two header rows (iY and iY + 1). For each tall column
                // group, the same range is merged across both rows and then joined down with
                // MergeCellsInColumn. The groups run from right to left (15–16, 12–14, 9–11, then
                // 3–8 and 0–2), so the lower indexes still point to the original columns after
                // each merge reduces the cell count.
                curTable.Rows[iY].MergeCellsEmpty(15, 16);
                curTable.Rows[iY + 1].MergeCellsEmpty(15, 16);

                // The vertical merge joins cell 15 of both header rows into one tall "Примечание"
                // cell. Both rows must already have the same horizontal merge at that index, or
                // the join would cover cells of different widths.
                curTable.MergeCellsInColumn(15, iY, iY + 1);

                curTable.Rows[iY].Cells[15].Paragraphs.First().Append("Примечание").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].VerticalAlignment = VerticalAlignment.Center;

                // The lower half of a vertically merged cell gets left, bottom and right borders
                // but no top border, so no line is drawn through the middle of the tall cell.
                curTable.Rows[iY + 1].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                curTable.Rows[iY].MergeCellsEmpty(12, 14);
                curTable.Rows[iY + 1].MergeCellsEmpty(12, 14);

                curTable.MergeCellsInColumn(12, iY, iY + 1);

                // "Тип контура" spans original columns 12–14 across both header rows, built the
                // same way as "Примечание".
                curTable.Rows[iY].Cells[12].Paragraphs.First().Append("Тип контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY + 1].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                curTable.Rows[iY].MergeCellsEmpty(9, 11);
                curTable.Rows[iY + 1].MergeCellsEmpty(9, 11);

                curTable.MergeCellsInColumn(9, iY, iY + 1);

                // The Mt heading spans original columns 9–11 and both header rows. It is the
                // longest text in the header and sets how tall the two rows become.
                curTable.Rows[iY].Cells[9].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура части объекта недвижимости (Mt), м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY + 1].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                // "Координаты, м" is merged over 3–8 only on the upper row and not joined down,
                // because the row below splits that span into X and Y.
                curTable.Rows[iY].MergeCellsEmpty(3, 8);

                curTable.Rows[iY].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                // Columns 0–2 are merged last on both rows, so this range is still addressed by
                // its original indexes. The point-number heading then fills the tall left cell.
                curTable.Rows[iY].MergeCellsEmpty(0, 2);
                curTable.Rows[iY + 1].MergeCellsEmpty(0, 2);

                curTable.MergeCellsInColumn(0, iY, iY + 1);

                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("Номера характерных точек контура части объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                //строка Х-Y
                iY = iY + 1;

                // The lower header row already has the merges 15–16, 12–14, 9–11 and 0–2, so its
                // cells 1 to 6 are original columns 3 to 8. Merging 4–6 puts Y over original 6–8,
                // and merging 1–3 afterwards puts X over original 3–5, both under "Координаты, м".
                curTable.Rows[iY].MergeCellsEmpty(4, 6);
                curTable.Rows[iY].Cells[4].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(1, 3);
                curTable.Rows[iY].Cells[1].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                //колонки
                iY = iY + 1;


                // The column-number row uses the same six groups as every point row (0–2, 3–5,
                // 6–8, 9–11, 12–14, 15–16), numbered 1 to 6 from the left, again merged from right
                // to left.
                curTable.Rows[iY].MergeCellsEmpty(15, 16);
                curTable.Rows[iY].Cells[15].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[15].VerticalAlignment = VerticalAlignment.Center;


                curTable.Rows[iY].MergeCellsEmpty(12, 14);
                curTable.Rows[iY].Cells[12].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[12].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(9, 11);
                curTable.Rows[iY].Cells[9].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[9].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(6, 8);
                curTable.Rows[iY].Cells[6].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(3, 5);
                curTable.Rows[iY].Cells[3].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(0, 2);
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                //Выводим характ точек
                for (int j = 0; j < aNewZuData.lstZU[i - 1].PartZuList6.Row.Count; j++)
                {
                    // An entry whose Col[1] is "$" and whose Col[0] is not empty goes to the else
                    // branch and becomes one full-width line. Every other entry becomes a
                    // six-column point row, with Col[0] to Col[5] placed under column numbers 1 to
                    // 6.
                    if (!(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[0] != string.Empty))
                    {
                        // This branch only sees "$" when Col[0] is empty. The "$" is replaced by
                        // "" in the caller's own row object before printing, so the X cell comes
                        // out blank, and any later use of the same data finds "" instead of "$".
                        if (aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[1] == "$")
                            aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[1] = "";

                        // Each accepted entry takes exactly one new row, matching the one row per
                        // entry in the count.
                        iY = iY + 1;

                        // The point row is merged into the six groups from right to left, so each
                        // index used below still names the left edge of its original range.
                        curTable.Rows[iY].MergeCellsEmpty(15, 16);
                        
                        // Col[5] goes into the note column, number 6 in the numbering row. Data
                        // cells are italic and left-aligned, while headings are bold and centred.
                        curTable.Rows[iY].Cells[15].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[15].VerticalAlignment = VerticalAlignment.Center;


                        curTable.Rows[iY].MergeCellsEmpty(12, 14);

                        // Col[4] goes under "Тип контура", column number 5.
                        curTable.Rows[iY].Cells[12].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[12].VerticalAlignment = VerticalAlignment.Center;

                        curTable.Rows[iY].MergeCellsEmpty(9, 11);

                        // Col[3] goes under the Mt heading, column number 4.
                        curTable.Rows[iY].Cells[9].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[9].VerticalAlignment = VerticalAlignment.Center;

                        curTable.Rows[iY].MergeCellsEmpty(6, 8);

                        // Col[2] goes under Y, original columns 6–8, column number 3.
                        curTable.Rows[iY].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                        curTable.Rows[iY].MergeCellsEmpty(3, 5);

                        // Col[1] goes under X, original columns 3–5, column number 2. For a "$"
                        // entry with an empty Col[0], this is the "" set above.
                        curTable.Rows[iY].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                        curTable.Rows[iY].MergeCellsEmpty(0, 2);

                        // Col[0] is the point number, under original columns 0–2, column number 1.
                        curTable.Rows[iY].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else //add 02.02.2021
                    {
                        // Even this branch uses exactly one row, so the count made before the
                        // table was created still holds. Only Col[0] is printed, centred across
                        // the whole width, and the entry's other columns are not shown.
                        iY = iY + 1;

                        curTable.Rows[iY].MergeCellsEmpty(0, 16);

                        curTable.Rows[iY].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList6.Row[j].Col[0])
                        ).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    }

                }

                //add 03.09.2020 - иное описание
                iY = iY + 1;
                // Heading 1.2 follows the last point row of the part.
                curTable.Rows[iY].MergeCellsEmpty(0, 16);

                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("1.2. Иное описание местоположения части объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Height = 35.52756118774414;
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                //Вывод иного описания
                iY = iY + 1;

                curTable.Rows[iY].MergeCellsEmpty(0, 16);

                // The part's Other text fills one full-width italic cell. One row is used whatever
                // the length of the text, so long text only makes the row taller.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Other)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                //Общие данные
                iY = iY + 1;
                curTable.Rows[iY].MergeCellsEmpty(0, 16);
                // Heading for section 2, the last full-width heading in each part's block.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("2. Общие сведения о части объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Height = 35.52756118774414;
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                //Характеристики
                iY = iY + 1;


                // The characteristics header uses a different grouping from the point rows: 0
                // alone, 1–6, 7–13 and 14–16. In width units that is 4, 9, 12 and 11 of the 36.
                // The merges again run from right to left.
                curTable.Rows[iY].MergeCellsEmpty(14, 16);
                curTable.Rows[iY].Cells[14].Paragraphs.First().Append("Характеристика части").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(7, 13);
                curTable.Rows[iY].Cells[7].Paragraphs.First().Append("Площадь (P), м2/протяженность, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(1, 6);
                curTable.Rows[iY].Cells[1].Paragraphs.First().Append("Учетный номер и обозначение части").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                // Cell 0 is never merged in this row, so it stays the single original column 0.
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                //Цифры
                iY = iY + 1;

                // Numbering row 1 to 4 for the characteristics table, in the same four groups as
                // the header above it.
                curTable.Rows[iY].MergeCellsEmpty(14, 16);
                curTable.Rows[iY].Cells[14].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(7, 13);
                curTable.Rows[iY].Cells[7].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(1, 6);
                curTable.Rows[iY].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                curTable.Rows[iY].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                // Values row, the last row of each part's block. In the same four groups it shows
                // KN_IN, KN, SQ and Kat from left to right.
                iY = iY + 1;

                curTable.Rows[iY].MergeCellsEmpty(14, 16);
                curTable.Rows[iY].Cells[14].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Kat)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(7, 13);
                curTable.Rows[iY].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].SQ)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                curTable.Rows[iY].MergeCellsEmpty(1, 6);
                // KN appears a second time here, as an italic table value, after its underlined
                // use in the part's number row.
                curTable.Rows[iY].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // KN_IN fills the unmerged cell 0 under "№п/п".
                curTable.Rows[iY].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN_IN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }

            // After the last part this increment lands on tableRowTotal - 1, the short row sized
            // earlier. With an empty lstZU it is row 1.
            iY = iY + 1;

            // The closing row is left unmerged, so cells 0 and 16 are the outermost columns. Only
            // their outer side borders and a 1-point space are set, which closes the table's left
            // and right edges without a full-width line.
            curTable.Rows[iY].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Alignment = Alignment.left;
            curTable.Rows[iY].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            curTable.Rows[iY].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            curTable.Rows[iY].Cells[16].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Alignment = Alignment.left;
            curTable.Rows[iY].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            curTable.Rows[iY].Cells[16].VerticalAlignment = VerticalAlignment.Center;


            // A 1-point paragraph with no spacing is inserted after the table, so whatever the
            // document receives next starts after a paragraph rather than directly against the
            // table.
            Paragraph p = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);

            // Line spacing is zeroed both through the property and through SetLineSpacing with
            // LineSpacingType.Line, to keep this paragraph as small as the settings allow.
            p.LineSpacing = 0;
            p.SetLineSpacing(LineSpacingType.Line, 0);

        }
    }
}
