/*
 * Builds two Word tables through the Novacode DocX library and appends them to a document the
 * caller passes in. DOCX_ChangeZuFlatData_NMP lays out a 28-row, three-column table of
 * characteristics. It writes the heading rows itself and hands each characteristic row to
 * AddRowHar2, reading every value by row index from the first lstZU entry. DOCX_PrintRelizDataMP
 * gets conclusion text from the first selected object's project and passes it to DOCX_Reliz_NMP,
 * which writes a three-row table holding that text. Both table builders share the same column
 * widths, single black borders and Times New Roman font, and each appends at the document's
 * current end, so the order of calls sets the order of tables.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Novacode;

using kiCommonType;
using alvaVel;
using System.Data.OleDb;

using garveRo;
using System.Data.Odbc;

namespace norviVo
{
  public partial class PrintObjOKS9
  {
    /// <summary>
    /// Appends one fixed 28-row, 3-column table to the end of the document. The rows are the title,
    /// the section 1 header, the designation and vellenixl-number lines, the column header, the
    /// column-number row, 19 characteristic rows, the section 2 header and number row, and a thin
    /// closing row. The data source must hold lstZU[0] with BuildingList rows 0 to 20, each with at
    /// least one column, or indexing throws.
    /// </summary>
    public void DOCX_ChangeZuFlatData_NMP(Novacode.DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
    {
      // numrows is the index of the last row, not the count. The table is created with numrows1 =
      // 28 rows (indices 0 to 27), and the sequence below fills each of them exactly once.
      int numrows = 27;
      int numrows1 = numrows + 1;
      // Add a table to this document.
      Novacode.Table t;
      // AddTable only builds the table object; it is not part of the document until InsertTable
      // runs.
      t = document.AddTable(numrows1, 3);
      t.Alignment = Alignment.right;
      t.Design = TableDesign.TableNormal;
      t.AutoFit = AutoFit.ColumnWidth;
      // InsertTable appends the table at the end of the document body. All later formatting goes
      // through t1, the object it returns, rather than through t.
      var t1 = document.InsertTable(t);

      // Specify some properties for this Table.
      for (int k = 0; k < numrows1; k++)
      {
        // Every row is kept from splitting across a page break. The three widths are applied row
        // by row and sum to 680.31.
        t1.Rows[k].BreakAcrossPages = false;
        t1.Rows[k].Cells[0].Width = 75.5905532836914;
        t1.Rows[k].Cells[1].Width = 302.3622131347656;
        t1.Rows[k].Cells[2].Width = 302.3622131347656;
      }
      // The last row (index 27) is made very thin. The closing step sets it to the same height
      // again after drawing its borders.
      t1.Rows[numrows1 - 1].Height = 3.7795276641845703;
      int i;
      //--------------------------------
      i = 0;

      // Merging cells 0 to 2 turns the row into a single cell, so only Cells[0] is written and
      // bordered afterwards.
      t1.Rows[i].MergeCellsEmpty(0, 2);
      // eonnum is joined straight onto the title with no separator, so an empty eonnum leaves the
      // title as it is. The title is 11-point, while the section headers below are 10-point.
      t1.Rows[i].Cells[0].Paragraphs.First().Append("Характеристики всех помещений, машино-мест в здании, сооружении" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      // The title, the section headers and the two label rows get a fixed height here.
      // Characteristic rows get whatever AddRowHar2 gives them.
      t1.Rows[i].Height = 35.52756118774414;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      t1.Rows[i].MergeCellsEmpty(0, 2);
      t1.Rows[i].Cells[0].Paragraphs.First().Append("1. Сведения о помещениях, машино-местах, созданных, образованных или характеристики которых подлежат изменению в связи с реконструкцией здания, сооружения").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Height = 35.52756118774414;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      t1.Rows[i].MergeCellsEmpty(0, 2);
      t1.Rows[i].Cells[0].Paragraphs.First().Append("Обозначение (номер) помещения, машино-места на плане здания, сооружения, плане этажа ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
      // A second run is appended to the same paragraph right after the bold label. It holds the
      // value from BuildingList row 0, column 0, underlined and not bold.
      t1.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].BuildingList.Row[0].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Height = 35.52756118774414;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      t1.Rows[i].MergeCellsEmpty(0, 2);
      t1.Rows[i].Cells[0].Paragraphs.First().Append("Кадастровый номер ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
      // Uses the same label-plus-value pattern, reading BuildingList row 1, column 0.
      t1.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].BuildingList.Row[1].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Height = 35.52756118774414;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      t1.Rows[i].Height = 35.52756118774414;
      // The column header row is not merged, unlike the rows above it, so each of the three cells
      // gets its own text and all four borders. The cells are filled from index 2 down to 0.
      t1.Rows[i].Cells[2].Paragraphs.First().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      t1.Rows[i].Cells[1].Paragraphs.First().Append("Наименование характеристики").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      t1.Rows[i].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      t1.Rows[i].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      t1.Rows[i].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      t1.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[2].Col[0], "1", "Вид объекта недвижимости (помещение, машино-место)");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[3].Col[0], "2", "Ранее присвоенный государственный учетный номер помещения, машино-места (кадастровый, инвентарный или условный номер)");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[4].Col[0], "3", "Кадастровый номер исходного объекта недвижимости (объектов недвижимости)");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[5].Col[0], "4", "Номер, тип этажа (этажей), на котором (которых) расположено помещение, машино-место");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[6].Col[0], "5", "Сведения об адресе помещения, машино-места");
      // This row and the next pass an empty number, so they appear as unnumbered continuations of
      // item 5.
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[7].Col[0], "", "Сведения об ином месте нахождения помещения, машино-места, не являющегося объектом адресации, в структурированном виде");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[8].Col[0], "", "Дополнительные сведения о месте нахождения помещения, машино-места");
      // After the Row[8] call, i is 13, so this merges column 0 over rows 10 to 12. Item 5's
      // number cell then spans the address row and its two continuation rows. The call must come
      // after those three rows are filled and before i moves past them.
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
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[18].Col[0], "14.1", "Регистрационный номер, вид и наименование объекта недвижимости в едином государственном реестре объектов культурного наследия (памятников истории и культуры) народов Российской Федерации либо регистрационный номер учетной карты объекта, представляющего собой историко-культурную ценность, вид и наименование выявленного объекта культурного наследия");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[19].Col[0], "14.2", "Реквизиты решений Правительства Российской Федерации, органов охраны объектов культурного наследия о включении объекта недвижимости в единый государственный реестр объектов культурного наследия (памятников истории и культуры) народов Российской Федерации либо об отнесении объекта недвижимости к выявленным объектам культурного наследия, подлежащим государственной охране");
      AddRowHar2(ref i, t1, aNewZuData.lstZU[0].BuildingList.Row[20].Col[0], "14.3", "Реквизиты документа, на основании которого установлены требования к сохранению, содержанию и использованию объектов культурного наследия (памятников истории и культуры) народов Российской Федерации, требования к обеспечению доступа к таким объектам либо выявленному объекту культурного наследия");

      // i is now 25, the section 2 header, merged across all three columns like the section 1
      // header.
      t1.Rows[i].MergeCellsEmpty(0, 2);
      t1.Rows[i].Cells[0].Paragraphs.First().Append("2. Сведения о помещениях, машино-местах, подлежащих снятию с государственного кадастрового учета в связи с реконструкцией здания, сооружения").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Height = 35.52756118774414;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;

      // Cell 2 of row 26 gets RT applied to Kat of the first lstZU entry, not bold. It is written
      // before cells 0 and 1 are merged, while the row still has its original three cell indices.
      t1.Rows[i].Cells[2].Paragraphs.First().Append(RT(aNewZuData.lstZU[0].Kat)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      // Cells 0 and 1 are merged into one label cell, so this row shows two cells: the label and
      // the value.
      t1.Rows[i].MergeCellsEmpty(0, 1);
      t1.Rows[i].Cells[0].Paragraphs.First().Append("Кадастровый номер (кадастровые номера):").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Height = 35.52756118774414;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;

      // Row 27 closes the table with one merged cell holding a single space. Only its left and
      // right borders are set, so the side lines of the table run down to the end.
      t1.Rows[i].MergeCellsEmpty(0, 2);
      t1.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      t1.Rows[i].Height = 3.7795276641845703;

      // A one-point paragraph with zero spacing before, after and between lines is appended after
      // the table. Whatever the caller inserts next then follows a paragraph instead of touching
      // this table, while the spacer adds almost no height.
      var p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
      p.LineSpacing = 0;
      p.SetLineSpacing(LineSpacingType.Line, 0);
    }


    /// <summary>
    /// Builds the vellenixl engineer's conclusion from the first selected object's project and
    /// prints it. arrObjSel must have at least one element. The result is a boxed bool, so T must
    /// be bool or object; any other type throws InvalidCastException on the cast.
    /// </summary>
    public T DOCX_PrintRelizDataMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, itUserItem ki, bool sro)
    {
      // N_Page is set empty. DOCX_Reliz_NMP reads only Text from this object.
      Reliz_NMP aReliz = new Reliz_NMP();
      aReliz.N_Page = "";
      // Only arrObjSel[0] is used, and an empty array throws IndexOutOfRangeException here before
      // anything is written. The text comes from that object's project, given the user's Id and
      // the sro flag.
      aReliz.Text = arrObjSel[0].Project.prjEndPrintTP6Doc(ki.Id,sro);
      // The conclusion table is appended at the document's current end.
      DOCX_Reliz_NMP(document, aReliz, true, true);
      // true is stored in an object first because C# cannot cast a bool straight to an
      // unconstrained type parameter T. The cast from object is allowed, and it is checked at run
      // time.
      object v = true;
      return (T)v;
    }
    /// <summary>
    /// Appends three rows: a title, one merged cell with the conclusion text, and a thin borderless
    /// closing row, followed by the same spacer paragraph used after the characteristics table. A
    /// null aReliz.Text throws at the Replace call before the text row is filled.
    /// </summary>
    public void DOCX_Reliz_NMP(Novacode.DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
    {
      // Here numrows is the row count itself (3, indices 0 to 2), so the last row is numrows - 1.
      // In the characteristics table, numrows is the last index.
      int numrows = 3;
      // Add a table to this document.
      Novacode.Table t;
      t = document.AddTable(numrows, 3);
      t.Alignment = Alignment.right;
      t.Design = TableDesign.TableNormal;
      t.AutoFit = AutoFit.ColumnWidth;
      // As in the characteristics table, the inserted table t1 is the one formatted from here on.
      var t1 = document.InsertTable(t);
      // Specify some properties for this Table.
      for (int k = 0; k < numrows; k++)
      {
        t1.Rows[k].BreakAcrossPages = false;
        t1.Rows[k].Cells[0].Width = 75.5905532836914;
        t1.Rows[k].Cells[1].Width = 302.3622131347656;
        t1.Rows[k].Cells[2].Width = 302.3622131347656;
      }
      // Row 2 is made thin to close the table.
      t1.Rows[numrows - 1].Height = 3.7795276641845703;
      int i;
      //--------------------------------
      i = 0;
      // The title row is merged into one cell spanning all three columns, with a full border.
      t1.Rows[i].MergeCellsEmpty(0, 2);
      t1.Rows[i].Cells[0].Paragraphs.First().Append("Заключение кадастрового инженера").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      i++;
      //--------------------------------
      t1.Rows[i].MergeCellsEmpty(0, 2);
      // Each carriage return in the text is replaced with Environment.NewLine, then PB is applied.
      // The whole result goes into one merged cell spanning all columns.
      t1.Rows[i].Cells[0].Paragraphs.First().Append(PB(aReliz.Text.Replace("\r", Environment.NewLine))).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // Overrides the loop's BreakAcrossPages = false for this row only. A long conclusion can
      // then carry on onto the next page instead of having to fit on one.
      t1.Rows[i].BreakAcrossPages = true;
      //--------------------------------
      i++;
      // The closing row stays unmerged and gets no borders. Cells 0 and 2 each get a single space,
      // and cell 1 is left empty.
      t1.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
      t1.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      t1.Rows[i].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
      t1.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      // The same one-point, zero-spacing paragraph follows this table, placing a paragraph between
      // it and whatever is appended next.
      var p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
      p.LineSpacing = 0;
      p.SetLineSpacing(LineSpacingType.Line, 0);
    }
  }
}
