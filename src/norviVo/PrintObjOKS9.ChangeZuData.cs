/*
 * Builds a five-column bordered Word table with the DocX library, listing the numbered
 * characteristics of one real-estate object. DOCX_ChangeZuData_NMP sizes the table from a fixed
 * row count plus the lengths of three lists, inserts it, and fills a title row, a header row and a
 * column-number row. It then walks a fixed sequence of labelled items. Each AddRowHar call fills
 * row curLine and advances it by ref, so the order of calls is the order of rows. Values come by
 * position from the first entry's BuildingList and from three lists, and a tiny spacer paragraph
 * is appended after the table.
 */
using System.Drawing;

using Novacode;
using System.Linq;

namespace norviVo
{
    public partial class PrintObjOKS9
    {

        /// <summary>
        /// Renders the table for the first entry of aNewZuData.lstZU. eonnum is appended straight
        /// onto the title text with no separator, so any spacing must be inside eonnum itself. The
        /// table and the spacer paragraph go through the document's InsertTable and
        /// InsertParagraph, one after the other.
        /// </summary>
        public void DOCX_ChangeZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {
            // With the +1 the table has 46 rows before any list items. The body below uses 43
            // fixed rows: three heading rows, 39 single-value AddRowHar calls and one closing row.
            // That leaves 3 rows plus the har1, har2 and har3 counts for the three list-based
            // calls. For example, lists of 2, 0 and 1 items give 49 rows.
            int startLine = 45;
            // lstZU must have a first entry, and har1, har2 and har3 must be non-null, because
            // their Count is read here before the table exists.
            int CountRows = startLine + 1 + aNewZuData.lstZU[0].har1.Count + aNewZuData.lstZU[0].har2.Count + aNewZuData.lstZU[0].har3.Count;

            // All rows are created up front and no rows are added later, so every row the method
            // writes must fall inside CountRows. Column 0 holds the item number, column 1 the
            // name, and columns 2 to 4 the value.
            Table t1 = document.AddTable(CountRows, 5);
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;
            t1.AutoFit = AutoFit.ColumnWidth;

            // InsertTable returns the table instance placed in the document. All further
            // formatting goes through t11, not t1.
            Table t11 = document.InsertTable(t1);

            // Every row gets the same five fixed widths and may not split across a page. The
            // widths must match from row to row so that the columns line up.
            for (int i = 0; i < CountRows; i++)
            {
                t11.Rows[i].BreakAcrossPages = false;
                t11.Rows[i].Cells[0].Width = 75.5905532836914;
                t11.Rows[i].Cells[1].Width = 302.3622131347656;
                t11.Rows[i].Cells[2].Width = 86.92913818359375;
                t11.Rows[i].Cells[3].Width = 113.38583374023438;
                t11.Rows[i].Cells[4].Width = 102.04724884033203;
            }
            // The last row is given a minimal height. The closing row written at the end of the
            // method receives the same value.
            t11.Rows[CountRows - 1].Height = 3.7795276641845703;

            // curLine is the next row to fill. It is passed by ref to every AddRowHar call, which
            // writes that row and then advances it.
            int curLine = 0;

            // Объединение ячеек
            t11.Rows[curLine].MergeCellsEmpty(0, 4);

            // MergeCellsEmpty(0, 4) was called just before, so only cell 0 is given the title, the
            // borders and the alignment. The title uses 11-point bold, while the rest of the table
            // uses 10 point.
            t11.Rows[curLine].Cells[0].Paragraphs.First().Append("Характеристики объекта недвижимости" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // The title row and the header row share this height.
            t11.Rows[curLine].Height = 35.52756118774414;
            t11.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            curLine++;

            // Header row: columns 2 to 4 are merged before any text is written, so the value
            // heading goes into cell 2. The number and name headings go into cells 0 and 1
            // unmerged.
            t11.Rows[curLine].Height = 35.52756118774414;
            t11.Rows[curLine].MergeCellsEmpty(2, 4);
            // Each cell gets single black borders on all four sides one at a time. A side that is
            // not set here is not drawn by this code.
            t11.Rows[curLine].Cells[2].Paragraphs.First().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t11.Rows[curLine].Cells[1].Paragraphs.First().Append("Наименование характеристики").Font(new FontFamily("Times New Roman")).FontSize(10f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t11.Rows[curLine].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            curLine++;

            // Column-number row: it labels the number, name and value columns "1", "2" and "3".
            // The "3" sits in cell 2 after the same 2-to-4 merge as the header.
            t11.Rows[curLine].MergeCellsEmpty(2, 4);
            t11.Rows[curLine].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t11.Rows[curLine].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t11.Rows[curLine].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10f).Bold().Alignment = Alignment.center;
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Every row from here is a characteristic. BuildingList.Row positions are fixed and
            // must stay paired with the item number written beside them; for example, Row[12]
            // feeds item "8". Only Col[0] of each row is read.
            curLine++;

            // 1 гл
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[0].Col[0], "1", "Вид объекта недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[1].Col[0], "2", "Кадастровый номер объекта недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[2].Col[0], "3", "Ранее присвоенный государственный учетный номер объекта недвижимости(кадастровый, инвентарный или условный номер)");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[3].Col[0], "4", "Кадастровые номера исходного(ых) объекта(ов) недвижимости(из которого(которых) образован объект недвижимости)");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[4].Col[0], "5", "Номер кадастрового квартала(кадастровых кварталов), в котором(которых) находится объект недвижимости");
            // Dotted numbers such as "5.1" are ordinary rows. Nothing groups them with their
            // parent item.
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[5].Col[0], "5.1", "Номера кадастровых округов");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[6].Col[0], "6", "Кадастровые номера иных объектов недвижимости, в границах которых или в которых расположен объект недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[7].Col[0], "6.1", "Кадастровый номер земельного участка(земельных участков), в границах которого(которых) расположены здание, сооружение или объект незавершенного строительства");
            
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[8].Col[0], "6.2", "Кадастровый номер здания или сооружения, в котором расположено помещение или машино - место");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[9].Col[0], "6.3", "Кадастровый номер квартиры, в которой расположена комната");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[10].Col[0], "6.4", "Кадастровые номера помещений, машино - мест, расположенных в здании, сооружении");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[11].Col[0], "7", "Кадастровый номер единого недвижимого комплекса или предприятия как имущественного комплекса, если объект недвижимости входит в состав таких объектов и(или) право на него(в том числе право аренды) входит в состав предприятия как имущественного комплекса");

            // Item "8" is followed by two rows with empty numbers, and the three rows are then
            // joined in column 0.
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[12].Col[0], "8", "Сведения об адресе объекта недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[13].Col[0], "", "Сведения об ином месте нахождения объекта недвижимости, не являющегося объектом адресации, в структурированном виде");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[14].Col[0], "", "Дополнительные сведения о месте нахождения объекта недвижимости");
            // After the three calls, curLine points one past Row[14]'s row. So curLine - 3 to
            // curLine - 1 are the rows of Row[12], Row[13] and Row[14], and merging them in column
            // 0 lets number "8" span all three. Adding or removing a row in this group means the
            // offset must change too.
            t11.MergeCellsInColumn(0, curLine - 3, curLine - 1);

            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[15].Col[0], "9", "Наименование водного объекта, на котором(в акватории или части акватории которого) расположено гидротехническое сооружение");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[16].Col[0], "10", "Назначение здания, сооружения, помещения, единого недвижимого комплекса");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[17].Col[0], "", "Проектируемое назначение объекта незавершенного строительства");
            // Same pattern for two rows: item "10" and the unnumbered row from Row[17] share one
            // number cell.
            t11.MergeCellsInColumn(0, curLine - 2, curLine - 1);

            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[18].Col[0], "11", "Вид(виды) разрешенного использования здания, сооружения, помещения");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[19].Col[0], "12", "Наименование здания, сооружения, помещения, единого недвижимого комплекса");

            // Item "13" is followed by an unnumbered row from Row[21] that is not merged with it.
            // That row keeps its own empty number cell.
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[20].Col[0], "13", "Количество этажей объекта недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[21].Col[0], "", "в том числе подземных");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[22].Col[0], "14", "Материал наружных стен здания");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[23].Col[0], "15", "Год ввода объекта недвижимости в эксплуатацию по завершении его строительства");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[24].Col[0], "16", "Год завершения строительства объекта недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[25].Col[0], "17", "Век(период) постройки объекта недвижимости");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[26].Col[0], "18", "Площадь объекта недвижимости(P), м2, и средняя квадратическая погрешность ее определения, м2");
                        
            // 2 гл
            AddRowHar(ref curLine, t11, 1, aNewZuData.lstZU[0].har1, "19", "Основная(ые) характеристика(и) сооружения и ее(их) значение(я)");

            // BuildingList.Row[27] is not read. Item "19" just above comes from har1 through the
            // list overload, and positions 28 through 35 then continue the single-value rows.
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[28].Col[0], "20", "Степень готовности объекта незавершенного строительства, %");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[29].Col[0], "21", "Основная характеристика объекта незавершенного строительства и ее проектируемое значение");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[30].Col[0], "22", "Номер, тип этажа, на котором(которых) расположено помещение");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[31].Col[0], "23", "Номер, тип этажа, на котором расположено машино - место");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[32].Col[0], "24", "Обозначение(номер) помещения, машино - места на поэтажном плане");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[33].Col[0], "25", "Вид жилого помещения(квартира, комната(в квартире), если жилое помещение расположено в многоквартирном доме");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[34].Col[0], "26", "Сведения о том, что помещение предназначено для обслуживания всех остальных помещений и(или) машино - мест в здании, сооружении или помещение относится к общему имуществу в многоквартирном доме");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[35].Col[0], "27", "Сведения об отнесении помещения к специализированному жилищному фонду или к жилым помещениям наемного дома социального использования или наемного дома коммерческого использования");
            
            // Items "28" and "29" come from har2 and har3 through the list overload, with 2 as its
            // first argument. BuildingList.Row[36] and Row[37] are not read. These list calls use
            // the rows added to CountRows from the list counts.
            AddRowHar(ref curLine, t11, 2, aNewZuData.lstZU[0].har2, "28", "Сведения об объектах недвижимости, входящих в состав единого недвижимого комплекса(включаемых и(или) исключаемых из его состава)");

            AddRowHar(ref curLine, t11, 2, aNewZuData.lstZU[0].har3, "29", "Сведения об объектах недвижимости, входящих в состав сооружения, представляющего собой сложную вещь");
            // 3 гл
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[38].Col[0], "30", "Сведения о включении объекта недвижимости в единый государственный реестр объектов культурного наследия(памятников истории и культуры) народов Российской Федерации");
            // Items "30" to "30.3" are the last value rows, read from Row[38] through Row[41].
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[39].Col[0], "30.1", "Регистрационный номер, вид и наименование объекта недвижимости в едином государственном реестре объектов культурного наследия(памятников истории и культуры) народов Российской Федерации либо регистрационный номер учетной карты объекта, представляющего собой историко - культурную ценность, вид и наименование выявленного объекта культурного наследия");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[40].Col[0], "30.2", "Реквизиты решений Правительства Российской Федерации, органов охраны объектов культурного наследия о включении объекта недвижимости в единый государственный реестр объектов культурного наследия(памятников истории и культуры) народов Российской Федерации либо об отнесении объекта недвижимости к выявленным объектам культурного наследия, подлежащим государственной охране");
            AddRowHar(ref curLine, t11, aNewZuData.lstZU[0].BuildingList.Row[41].Col[0], "30.3", "Реквизиты документа, на основании которого установлены требования к сохранению, содержанию и использованию объектов культурного наследия(памятников истории и культуры) народов Российской Федерации, требования к обеспечению доступа к таким объектам либо выявленному объекту культурного наследия");
            

            // Closing row: cell 0 gets a single space, and no merge is made. Only a left border on
            // cell 0 and a right border on cell 4 are set, so the table's side lines carry into
            // this row without any top or bottom line drawn here.
            t11.Rows[curLine].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.left;
            t11.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t11.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t11.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Same minimal height as the one set on the table's last row.
            t11.Rows[curLine].Height = 3.7795276641845703;

            Paragraph p1;
            // A 1-point paragraph with zero spacing before and after is appended after the table.
            // Both LineSpacing and SetLineSpacing set its line spacing to zero.
            p1 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1f).Spacing(0f).SpacingAfter(0f).SpacingBefore(0f);
            p1.LineSpacing = 0;
            p1.SetLineSpacing(LineSpacingType.Line, 0);
        }

        /// <summary>
        /// Добавление одной строки 
        /// </summary>
        /// <param name="curLine"></param>
        /// <param name="t1"></param>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <param name="name"></param>
        public void AddRowHar(ref int curLine, Table t1, string value, string num, string name)
        {
            // Writes one characteristic into row curLine and then advances curLine. Columns 2 to 4
            // are merged first so that the value lands in cell 2, the name goes in cell 1 and the
            // number in cell 0, each with single black borders on all four sides. An empty num
            // leaves column 0 blank, which the caller relies on before merging number cells. value
            // passes through PB before it is appended, while name and num are appended as given.
            t1.Rows[curLine].MergeCellsEmpty(2, 4);
            // Value and name are left-aligned and the number is centred. All three use 10-point
            // Times New Roman without bold, unlike the header rows.
            t1.Rows[curLine].Cells[2].Paragraphs.First().Append(PB(value)).Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(name).Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Append adds to the cell's first paragraph. Calling this twice for the same row would
            // join the two texts rather than replace the first.
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(num).Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Exactly one increment per call keeps curLine on the next empty row. The caller's
            // curLine - 3 and curLine - 2 merge offsets depend on this.
            curLine++;
        }

        /// <summary>
        /// Добавление одной строки 
        /// </summary>
        /// <param name="curLine"></param>
        /// <param name="t1"></param>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <param name="name"></param>
        public void AddRowHar2(ref int curLine, Table t1, string value, string num, string name)
        {
            // Same as AddRowHar except that columns 2 to 4 are not merged. The value occupies cell
            // 2 alone, and cells 3 and 4 get no text or borders here unless the caller styles
            // them.
            t1.Rows[curLine].Cells[2].Paragraphs.First().Append(PB(value)).Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(name).Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(num).Font(new FontFamily("Times New Roman")).FontSize(10f).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Also advances curLine by exactly one, so it can be mixed with AddRowHar in the same
            // row sequence without disturbing the caller's offsets.
            curLine++;
        }

    }
}
