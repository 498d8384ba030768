/*
 * Builds one Word table of a real-estate object's characteristics with the Novacode DocX API,
 * appends it to the given document, and follows it with a tiny spacer paragraph.
 * DOCX_ChangeZuData_NMP sizes the table from a fixed row budget plus the lengths of three lists in
 * the first element of lstZU. It then writes a merged title row, a column-header row and a
 * column-numbering row, and fills one data row per characteristic in form order. String-valued
 * rows go through AddRowHar, which writes number, name and value into columns 0, 1 and 2, draws
 * single black borders and advances a row counter passed by ref. Because of that shared counter,
 * the caller's calls must run in the order the rows should appear. Three list-valued items use an
 * AddRowHar overload that takes an int and a list, and AddRowHar2 fills a row without merging the
 * value columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Xml.XPath;
using System.Xml.Serialization;

using System.Drawing;

using kiCommonType;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// добавляет таблицу с характеристиками  НМП
        /// </summary>
        public void DOCX_ChangeZuData_NMP(Novacode.DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, String eonnum)
        {
            // Fixed part of the row budget; with the extra 1 in rowCount, 46 rows are reserved
            // besides the list items. The shown code fills 3 header rows, 39 single-value rows and
            // 1 closing row, 43 in all. That leaves 3 rows plus the three list counts for the
            // three list-based AddRowHar calls if the closing row is to land on the last row of
            // the table.
            int ii = 45;
            // Only lstZU[0] is read, so lstZU needs at least one element and har1, har2 and har3
            // must be non-null here. Example: har1.Count = 2, har2.Count = 0 and har3.Count = 1
            // give rowCount = 45 + 1 + 2 + 0 + 1 = 49, so the last row index is 48.
            int rowCount = ii + 1 + aNewZuData.lstZU[0].har1.Count + aNewZuData.lstZU[0].har2.Count + aNewZuData.lstZU[0].har3.Count;
            // Five columns: number, name, and a value area in columns 2 to 4 that most rows merge
            // into one cell. The table is built, then inserted, and every later edit goes through
            // item8, the table object that InsertTable returns.
            Novacode.Table table8 = document.AddTable(rowCount, 5);
            table8.Alignment = Novacode.Alignment.right;
            table8.Design = Novacode.TableDesign.TableNormal;
            table8.AutoFit = Novacode.AutoFit.Window;
            Novacode.Table item8 = document.InsertTable(table8);
            // Each row gets the same five cell widths and is kept from splitting across a page
            // break, so a long characteristic name stays whole on one page.
            for (int i12 = 0; i12 < rowCount; i12++)
            {
                Row row2 = item8.Rows[i12];
                row2.BreakAcrossPages = false;
                // Widths sum to about 680.3. Column 1 (302.36) is four times column 0 (75.59 × 4 =
                // 302.36), and columns 2 to 4 together (86.93 + 113.39 + 102.05 ≈ 302.37) match
                // it, so the merged value cell is as wide as the name column.
                item8.Rows[i12].Cells[0].Width = 75.5905532836914;
                item8.Rows[i12].Cells[1].Width = 302.3622131347656;
                item8.Rows[i12].Cells[2].Width = 86.92913818359375;
                item8.Rows[i12].Cells[3].Width = 113.38583374023438;
                item8.Rows[i12].Cells[4].Width = 102.04724884033203;
            }
            // Presets the thin closing row's height on the last row of the table. The closing row
            // is styled later through rowIndex, and the two indices coincide only when the
            // list-based rows use exactly the rows budgeted for them.
            item8.Rows[rowCount - 1].Height = 3.7795276641845703D;
            // rowIndex is the running row index. It is shared with AddRowHar, which advances it by one
            // for each row it fills.
            int rowIndex = 0;
            // Title row: all five cells are merged, so only Cells[0] is written and bordered.
            // eonnum is appended directly after the title text, with no separator added here.
            item8.Rows[rowIndex].MergeCellsEmpty(0, 4);
            item8.Rows[rowIndex].Cells[0].Paragraphs.First().Append("Характеристики объекта недвижимости" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The title row and the column-header row share this height; the numbering row below
            // keeps its default height.
            item8.Rows[rowIndex].Height = 35.52756118774414D;
            item8.Rows[rowIndex].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            rowIndex++;
            item8.Rows[rowIndex].Height = 35.52756118774414D;
            // Column-header row: columns 2 to 4 are merged before any text is written, and the
            // value header goes into Cells[2], the start of the merged range.
            item8.Rows[rowIndex].MergeCellsEmpty(2, 4);
            item8.Rows[rowIndex].Cells[2].Paragraphs.First().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Each header cell is bordered on all four sides and centred vertically, the same
            // pattern AddRowHar applies to data rows.
            item8.Rows[rowIndex].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            item8.Rows[rowIndex].Cells[1].Paragraphs.First().Append("Наименование характеристики").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            item8.Rows[rowIndex].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            item8.Rows[rowIndex].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            item8.Rows[rowIndex].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            rowIndex++;
            // Numbering row: labels the three visible columns 1, 2 and 3 and repeats the header
            // row's merge so the value column lines up with the rows above and below.
            item8.Rows[rowIndex].MergeCellsEmpty(2, 4);
            item8.Rows[rowIndex].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            item8.Rows[rowIndex].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            item8.Rows[rowIndex].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            item8.Rows[rowIndex].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            item8.Rows[rowIndex].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            item8.Rows[rowIndex].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Data rows start at index 3. Each AddRowHar call fills row rowIndex and then increments
            // it.
            rowIndex++;
            // Single-value rows read Col[0] of BuildingList rows in increasing order, with the
            // highest index read being 41, so BuildingList.Row needs at least 42 entries. The
            // number labels are plain text, which is how sub-items such as "5.1" or "6.4" get
            // their dotted numbers.
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[0].Col[0], "1", "Вид объекта недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[1].Col[0], "2", "Кадастровый номер объекта недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[2].Col[0], "3", "Ранее присвоенный государственный учетный номер объекта недвижимости(кадастровый, инвентарный или условный номер)");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[3].Col[0], "4", "Кадастровые номера исходного(ых) объекта(ов) недвижимости(из которого(которых) образован объект недвижимости)");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[4].Col[0], "5", "Номер кадастрового квартала(кадастровых кварталов), в котором(которых) находится объект недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[5].Col[0], "5.1", "Номера кадастровых округов");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[6].Col[0], "6", "Кадастровые номера иных объектов недвижимости, в границах которых или в которых расположен объект недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[7].Col[0], "6.1", "Кадастровый номер земельного участка(земельных участков), в границах которого(которых) расположены здание, сооружение или объект незавершенного строительства");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[8].Col[0], "6.2", "Кадастровый номер здания или сооружения, в котором расположено помещение или машино - место");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[9].Col[0], "6.3", "Кадастровый номер квартиры, в которой расположена комната");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[10].Col[0], "6.4", "Кадастровые номера помещений, машино - мест, расположенных в здании, сооружении");

            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[11].Col[0], "7", "Кадастровый номер единого недвижимого комплекса или предприятия как имущественного комплекса, если объект недвижимости входит в состав таких объектов и(или) право на него(в том числе право аренды) входит в состав предприятия как имущественного комплекса");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[12].Col[0], "8", "Адрес объекта недвижимости");
            // Unnumbered rows are sub-rows of item 8; their empty number cells are merged with
            // item 8's cell just below.
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[13].Col[0], "", "Местоположение объекта недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[14].Col[0], "", "Дополнение местоположения объекта недвижимости");

            // Merges the number column over item 8 and its two sub-rows, that is, the three rows
            // just written (rowIndex - 3 to rowIndex - 1).
            item8.MergeCellsInColumn(0, rowIndex - 3, rowIndex - 1);

            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[15].Col[0], "9", "Наименование водного объекта, на котором(в акватории или части акватории которого) расположено гидротехническое сооружение");
             AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[16].Col[0], "10", "Назначение здания, сооружения, помещения, единого недвижимого комплекса");
             AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[17].Col[0], "", "Проектируемое назначение объекта незавершенного строительства");
            // Merges the number column over item 10 and its unnumbered sub-row, the two rows just
            // written.
            item8.MergeCellsInColumn(0, rowIndex - 2, rowIndex - 1);

            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[18].Col[0], "11", "Вид(виды) разрешенного использования здания, сооружения, помещения");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[19].Col[0], "12", "Наименование здания, сооружения, помещения, единого недвижимого комплекса");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[20].Col[0], "13", "Количество этажей объекта недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[21].Col[0], "", "в том числе подземных");

            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[22].Col[0], "14", "Материал наружных стен здания");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[23].Col[0], "15", "Год ввода объекта недвижимости в эксплуатацию по завершении его строительства");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[24].Col[0], "16", "Год завершения строительства объекта недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[25].Col[0], "17", "Век(период) постройки объекта недвижимости");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[26].Col[0], "18", "Площадь объекта недвижимости(P), м2, и средняя квадратическая погрешность ее определения, м2");
            // Item 19 takes its values from har1 through the overload with an int and a list
            // rather than from BuildingList, so BuildingList row 27 is not read. rowIndex is
            // passed by ref, and the rows that follow continue from wherever that call leaves it.
            AddRowHar(ref rowIndex, item8, 1, aNewZuData.lstZU[0].har1, "19", "Основная(ые) характеристика(и) сооружения и ее(их) значение(я)");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[28].Col[0], "20", "Степень готовности объекта незавершенного строительства, %");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[29].Col[0], "21", "Основная характеристика объекта незавершенного строительства и ее проектируемое значение");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[30].Col[0], "22", "Номер, тип этажа, на котором(которых) расположено помещение");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[31].Col[0], "23", "Номер, тип этажа, на котором расположено машино - место");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[32].Col[0], "24", "Обозначение(номер) помещения, машино - места на поэтажном плане");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[33].Col[0], "25", "Вид жилого помещения(квартира, комната(в квартире), если жилое помещение расположено в многоквартирном доме");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[34].Col[0], "26", "Сведения о том, что помещение предназначено для обслуживания всех остальных помещений и(или) машино - мест в здании, сооружении или помещение относится к общему имуществу в многоквартирном доме");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[35].Col[0], "27", "Сведения об отнесении помещения к специализированному жилищному фонду или к жилым помещениям наемного дома социального использования или наемного дома коммерческого использования");

            // Items 28 and 29 come from har2 and har3 through the same list overload with 2 as its
            // int argument instead of 1, so BuildingList rows 36 and 37 are not read.
            AddRowHar(ref rowIndex, item8, 2, aNewZuData.lstZU[0].har2, "28", "Сведения об объектах недвижимости, входящих в состав единого недвижимого комплекса(включаемых и(или) исключаемых из его состава)");
            AddRowHar(ref rowIndex, item8, 2, aNewZuData.lstZU[0].har3, "29", "Сведения об объектах недвижимости, входящих в состав сооружения, представляющего собой сложную вещь");

            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[38].Col[0], "30", "Сведения о включении объекта недвижимости в единый государственный реестр объектов культурного наследия(памятников истории и культуры) народов Российской Федерации");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[39].Col[0], "30.1", "Регистрационный номер, вид и наименование объекта недвижимости в едином государственном реестре объектов культурного наследия(памятников истории и культуры) народов Российской Федерации либо регистрационный номер учетной карты объекта, представляющего собой историко - культурную ценность, вид и наименование выявленного объекта культурного наследия");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[40].Col[0], "30.2", "Реквизиты решений Правительства Российской Федерации, органов охраны объектов культурного наследия о включении объекта недвижимости в единый государственный реестр объектов культурного наследия(памятников истории и культуры) народов Российской Федерации либо об отнесении объекта недвижимости к выявленным объектам культурного наследия, подлежащим государственной охране");
            AddRowHar(ref rowIndex, item8, aNewZuData.lstZU[0].BuildingList.Row[41].Col[0], "30.3", "Реквизиты документа, на основании которого установлены требования к сохранению, содержанию и использованию объектов культурного наследия(памятников истории и культуры) народов Российской Федерации, требования к обеспечению доступа к таким объектам либо выявленному объекту культурного наследия");
            // Closing row at rowIndex: a blank number cell with a left border on column 0 and a
            // right border on column 4 only. It continues the table's outer frame without drawing
            // inner lines and is then shrunk to the same thin height preset on the last row.
            item8.Rows[rowIndex].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            item8.Rows[rowIndex].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            item8.Rows[rowIndex].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            item8.Rows[rowIndex].Height = 3.7795276641845703D;
            // Spacer paragraph appended after the table. Its 1-point font and zero spacing before,
            // after and between lines keep it from adding visible height.
            Paragraph p1 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1D).Spacing(0D).SpacingAfter(0D).SpacingBefore(0D);
            p1.LineSpacing = 0F;
            p1.SetLineSpacing(LineSpacingType.Line, 0F);
        }

        /// <summary>
        /// Fills one data row at curLine and then increments curLine, so successive calls fill
        /// successive rows; curLine must stay below the table's row count. Columns 2 to 4 are
        /// merged first so the value spans the whole value area. value is passed through PB before
        /// it is appended, while name and num go in as given. The number is centred, name and value
        /// are left-aligned, and all three cells are vertically centred with single black borders
        /// on every side.
        /// </summary>
        public void AddRowHar(ref int curLine, Novacode.Table t1, string value, string num, string name)
        {
            t1.Rows[curLine].MergeCellsEmpty(2, 4);
            // Text is appended to the first paragraph of the cell, after anything already in it,
            // with the same font and size used by the header rows.
            t1.Rows[curLine].Cells[2].Paragraphs.First().Append(PB(value)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t1.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(name).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t1.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(num).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Advancing here, after all three cells are done, lets the caller chain calls without
            // tracking row indices itself.
            curLine++;
        }
        /// <summary>
        /// Works like AddRowHar except that columns 2 to 4 are not merged, so the value occupies
        /// column 2 alone and columns 3 and 4 of the row get no text or borders from this method.
        /// It also writes at curLine and then advances it by one.
        /// </summary>
        public void AddRowHar2(ref int curLine, Novacode.Table t1, string value, string num, string name)
        {
            t1.Rows[curLine].Cells[2].Paragraphs.First().Append(PB(value)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t1.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(name).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t1.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(num).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Incrementing the ref counter keeps this method interchangeable with AddRowHar in a
            // sequence of calls that share one row index.
            curLine++;
        }
    }
}
