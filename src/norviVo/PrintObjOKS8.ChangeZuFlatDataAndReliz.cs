/*
 * Writes two bordered three-column tables into a DocX document, each followed by a tiny spacer
 * paragraph. DOCX_ChangeZuFlatData_NMP fills a 28-row table of premises characteristics. Its
 * values come only from the first entry of aNewZuData.lstZU: column 0 of BuildingList rows 0–20,
 * plus Kat. DOCX_PrintRelizDataMP builds a Reliz_NMP from the first selected object's project text
 * and passes it to DOCX_Reliz_NMP. That method writes a three-row table: a heading, the conclusion
 * text and a thin closing row. The two table methods share no state; each depends only on the DocX
 * insertion point, so tables appear in call order.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using System.Linq;
using System.Drawing;



namespace norviVo
{
    public partial class PrintObjOKS8
    {




        //---------------------------------------------------------------------------------
        public void DOCX_ChangeZuFlatData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {
            // Row budget for the table. The six fixed header rows, one row per AddRowHar2 call,
            // the section-2 heading, the cadastral-number row and the thin closing row must add up
            // to NumRow, or Rows[i] runs past the end.
            int NumRow = 27;
            int i = 0;

            // The extra row is the thin closing row at index NumRow - 1, which gets its reduced
            // height below.
            NumRow += 1;

            //Формат и дополнительные св-ва таблицы
            Table t = document.AddTable(NumRow, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            // AddTable only builds the table; InsertTable places it at the end of the document
            // body and returns the inserted table. All later formatting goes through t1, so it
            // lands in the document.
            Table t1 = document.InsertTable(t);
            //Формат и доп. св-ва строк
            for (i = 0; (i <= (NumRow - 1)); i++)
            {
                // Every row starts unsplittable, so a row is never cut across a page break. The
                // three widths are set per cell in every row because AutoFit.ColumnWidth keeps the
                // widths given here.
                t1.Rows[i].BreakAcrossPages = false;
                t1.Rows[i].Cells[0].Width = 75.5905532836914;
                t1.Rows[i].Cells[1].Width = 302.3622131347656;
                t1.Rows[i].Cells[2].Width = 302.3622131347656;
                
            }
            // Shrinks the last row into a thin spacer. Its closing borders are set near the end of
            // the method.
            t1.Rows[NumRow - 1].Height = 3.7795276641845703;

            i = 0;
            // Merging cells 0–2 leaves cell 0 spanning the full width, which is why every
            // full-width row below writes only to Cells[0].
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Height = 35.52756118774414;
            // eonnum is concatenated straight onto the title with no separator, so any spacing
            // must already be in the passed string. The heading reads "Characteristics of all
            // premises, parking spaces in the building, structure".
            t1.Rows[i].Cells[0].Paragraphs.First().Append("Характеристики всех помещений, машино-мест в здании, сооружении" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            // Section 1 heading: premises and parking spaces that are created, formed or changed
            // by reconstruction of the building.
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Height = 35.52756118774414;
            t1.Rows[i].Cells[0].Paragraphs.First().Append("1. Сведения о помещениях, машино-местах, созданных, образованных или характеристики которых подлежат изменению в связи с реконструкцией здания, сооружения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            i++;
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Height = 35.52756118774414;
            t1.Rows[i].Cells[0].Paragraphs.First().Append("Обозначение (номер) помещения, машино-места на плане здания, сооружения, плане этажа ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
            // A bold label and an underlined value share one paragraph. Each Append starts a new
            // run, so Font, FontSize, Bold and UnderlineStyle apply only to the text just
            // appended. This throws if lstZU is empty or if BuildingList.Row has no index 0 with a
            // Col[0].
            t1.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].BuildingList.Row[0].Col[0]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Height = 35.52756118774414;
            t1.Rows[i].Cells[0].Paragraphs.First().Append("Кадастровый номер ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
            // The second label-and-value row takes its cadastral number from BuildingList row 1;
            // rows 2–20 feed the characteristic rows below.
            t1.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].BuildingList.Row[1].Col[0]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            // Column header row: number, characteristic name, characteristic value. The cells are
            // filled right to left, and each is bordered on all four sides separately because
            // TableNormal draws no grid.
            t1.Rows[i].Height = 35.52756118774414;
            t1.Rows[i].Cells[2].Paragraphs.First().Append("Значение характеристики").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[i].Cells[1].Paragraphs.First().Append("Наименование характеристики").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[i].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            // Column numbering row "1", "2", "3", matching the header cells above it.
            t1.Rows[i].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[i].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            // Each call writes one characteristic from BuildingList rows 2–20 together with its
            // item number and label, and moves i forward through the ref parameter. The caller
            // relies on where i ends up for the merge and the section-2 rows that follow.
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[2].Col[0], "1", "Вид объекта недвижимости (помещение, машино-место)");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[3].Col[0], "2", "Ранее присвоенный государственный учетный номер помещения, машино-места (кадастровый, инвентарный или условный номер)");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[4].Col[0], "3", "Кадастровый номер исходного объекта недвижимости (объектов недвижимости)");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[5].Col[0], "4", "Номер, тип этажа (этажей), на котором (которых) расположено помещение, машино-место");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[6].Col[0], "5", "Адрес помещения, машино-места");
            // The location and location-supplement rows pass an empty item number because they
            // belong to item "5" above them.
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[7].Col[0], "", "Местоположения помещения, машино-места");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[8].Col[0], "", "Дополнение местоположения помещения, машино-места");
            // Merges column 0 over the three rows just written (address, location, location
            // supplement), so the single "5" spans all three. This must run right after those
            // three calls, while i - 1 is still the location-supplement row. Example: if they
            // filled rows 11–13, i is 14 and rows 11 through 13 are merged.
            t1.MergeCellsInColumn(0, i - 3, i - 1);
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[9].Col[0], "6", "Площадь помещения, машино-места (P), м2");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[10].Col[0], "7", "Назначение помещения");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[11].Col[0], "8", "Вид жилого помещения (квартира, комната (в квартире), если жилое помещение расположено в многоквартирном доме");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[12].Col[0], "9", "Вид (виды) разрешенного использования помещения");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[13].Col[0], "10", "Наименование помещения");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[14].Col[0], "11", "Кадастровый номер (при наличии) или обозначение на плане этажа (или поэтажном плане) квартиры, в которой расположена комната");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[15].Col[0], "12", "Сведения об отнесении к общему имуществу в многоквартирном доме или к вспомогательным помещениям");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[16].Col[0], "13", "Сведения об отнесении к специализированному жилищному фонду или к жилым помещениям наемного дома социального использования или наемного дома коммерческого использования");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[17].Col[0], "14", "Сведения о включении помещения в единый государственный реестр объектов культурного наследия (памятников истории и культуры) народов Российской Федерации");
            // Items 14.1–14.3 are the cultural-heritage register details. BuildingList row 20 is
            // the last one read, so the list must hold at least 21 rows.
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[18].Col[0], "14.1", "Регистрационный номер, вид и наименование объекта недвижимости в едином государственном реестре объектов культурного наследия (памятников истории и культуры) народов Российской Федерации либо регистрационный номер учетной карты объекта, представляющего собой историко-культурную ценность, вид и наименование выявленного объекта культурного наследия");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[19].Col[0], "14.2", "Реквизиты решений Правительства Российской Федерации, органов охраны объектов культурного наследия о включении объекта недвижимости в единый государственный реестр объектов культурного наследия (памятников истории и культуры) народов Российской Федерации либо об отнесении объекта недвижимости к выявленным объектам культурного наследия, подлежащим государственной охране");
            AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[20].Col[0], "14.3", "Реквизиты документа, на основании которого установлены требования к сохранению, содержанию и использованию объектов культурного наследия (памятников истории и культуры) народов Российской Федерации, требования к обеспечению доступа к таким объектам либо выявленному объекту культурного наследия");


            // Section 2 heading: premises and parking spaces to be removed from cadastral
            // registration because of the reconstruction. It uses the row i where the last
            // AddRowHar2 call left off.
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Height = 35.52756118774414;
            t1.Rows[i].Cells[0].Paragraphs.First().Append("2. Сведения о помещениях, машино-местах, подлежащих снятию с государственного кадастрового учета в связи с реконструкцией здания, сооружения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            // The value cell is filled before cells 0 and 1 are merged, while index 2 still points
            // at the third column. After MergeCellsEmpty(0, 1) the row no longer has a cell at
            // that index.
            t1.Rows[i].Cells[2].Paragraphs.First().Append(RT(aNewZuData.lstZU[0].Kat)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // Merges cells 0 and 1 so the "Cadastral number(s):" label spans the number and name
            // columns, beside the value in the last column.
            t1.Rows[i].MergeCellsEmpty(0, 1);
            t1.Rows[i].Cells[0].Paragraphs.First().Append("Кадастровый номер (кадастровые номера):").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Height = 35.52756118774414;
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i++;
            // Closing spacer row. It holds a single space and gets only left and right borders, so
            // the frame's sides continue down without drawing extra horizontal lines.
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Sets the thin height again on this row. It matches the height given to row NumRow -
            // 1 only when i has reached the last row.
            t1.Rows[i].Height = 3.7795276641845703;


            //Добавление пробела после таблицы
            Paragraph p;
            // A one-point paragraph with zero spacing separates this table from whatever is
            // inserted next, so a following table does not join onto it, while adding almost no
            // height.
            p = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p.LineSpacing = 0.0f;
            p.SetLineSpacing(LineSpacingType.Line, 0.0f);
        }

        //---------------------------------------------------------------------------------
        public T DOCX_PrintRelizDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
                                         OKSSostavTP _mp, int FistPageNum, itUserItem ki, bool sro)
        {
            // N_Page is left empty; only Text is filled in for the conclusion table.
            Reliz_NMP rz = new Reliz_NMP();
            rz.N_Page = "";
            // The text comes from the project of the first selected object, for the user's Id and
            // the sro flag. arrObjSel must hold at least one element, or this throws.
            rz.Text = arrObjSel[0].Project.prjEndPrintTP6Doc(ki.Id, sro);

            // Both marker flags are passed as true; DOCX_Reliz_NMP receives them but does not read
            // them.
            DOCX_Reliz_NMP(document, rz, true, true);

            // Returns a boxed true cast to T. This works only when T is a type a boxed bool
            // converts to, such as bool or object; any other T throws InvalidCastException.
            return (T)((object)true);
        }


        //---------------------------------------------------------------------------------
        public void DOCX_Reliz_NMP(DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            // Three rows: index 0 is the heading, 1 is the conclusion text and 2 is the thin
            // closing row, as named by NumRow0–NumRow2 below.
            int NumRow = 3;
            int NumRow0 = 0, NumRow1 = 0, NumRow2 = 0;
            int i = 0;

            NumRow0 = 0; //Заключение кадастрового инженера
            NumRow1 = 1; //Текст заключения
            NumRow2 = 2; //Пустая строка


            Table t = document.AddTable(NumRow, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table t1 = document.InsertTable(t);
            // Each row is set unsplittable and given the same three column widths as the
            // characteristics table, so the two tables line up when printed one after the other.
            for (i = 0; (i <= (NumRow - 1)); i++)
            {
                t1.Rows[i].BreakAcrossPages = false;

                t1.Rows[i].Cells[0].Width = 75.5905532836914;
                t1.Rows[i].Cells[1].Width = 302.3622131347656;
                t1.Rows[i].Cells[2].Width = 302.3622131347656;
                
            }
            // The last row, NumRow2, becomes a thin spacer under the text row.
            t1.Rows[NumRow - 1].Height = 3.7795276641845703;




            // Heading row "Cadastral engineer's conclusion", merged across all three columns and
            // framed on every side.
            i = NumRow0;
            t1.Rows[i].MergeCellsEmpty(0, 2);
            t1.Rows[i].Cells[0].Paragraphs.First().Append("Заключение кадастрового инженера").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            i = NumRow1;
            t1.Rows[i].MergeCellsEmpty(0, 2);
            // Each "\r" in the text is replaced with Environment.NewLine before PB is applied. The
            // result goes into the single merged cell. A null Text throws on Replace.
            t1.Rows[i].Cells[0].Paragraphs.First().Append(PB(aReliz.Text.Replace("\r", Environment.NewLine))).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Overrides the unsplittable setting from the loop for this row only. A long
            // conclusion can then continue onto the next page instead of being pushed whole onto a
            // new one.
            t1.Rows[i].BreakAcrossPages = true;

            // The spacer row gets a single space in cells 0 and 2 and no borders, so it adds only
            // its thin height under the framed text.
            i = NumRow2;
            t1.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[i].Cells[2].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            Paragraph p;
            // The same near-zero-height paragraph as after the characteristics table. It keeps a
            // following table from attaching to this one.
            p = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p.LineSpacing = 0.0f;
            p.SetLineSpacing(LineSpacingType.Line, 0.0f);

        }



    }
}
