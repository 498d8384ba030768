/*
 * Appends to a DocX document one bordered ten-column table that lists changed land parcels,
 * followed by a very small spacer paragraph. DOCX_ChangeZuData_NMP first counts the rows it needs
 * from aNewZuData.lstZU, then creates and inserts the table and sets the column widths of every
 * row. It then fills the table from top to bottom, using the single index rc to track the current
 * row. Row 0 is a merged title. Each parcel gets a block of eight rows: its number, a caption row,
 * a column-numbering row and five item rows whose values come from that parcel's fields through
 * PB. A last row closes the table, so the row count computed up front must match the number of
 * rows the fill writes.
 */
using garveRo;
using System;
using System.Linq;
using System.Drawing;
using System.Resources;
using Novacode;
using kiCommonType;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /*************************************************************************************/
        public void DOCX_ChangeZuData_NMP(DocX document, NewZuData_NMP aNewZuData, Boolean markbeg, Boolean markend)
        {
            // i runs from 1 to the list count in both loops, so each parcel is read as lstZU[i -
            // 1].
            Int32 i;
            // rc starts at 1 to reserve the title row. It is used as a row count until the table
            // is created, and is then reset and reused as the index of the row being written.
            Int32 rc = 1;
            // Each parcel needs eight rows: the vellenixl number row, the column caption row, the
            // column numbering row, and five data rows (items 1 to 5). If a data row is added or
            // removed below, the eight increments here must change to match.
            for (i = 1; i <= aNewZuData.lstZU.Count; i++)
            {
                rc++;
                rc++;
                rc++;
                rc++;
                rc++;
                rc++;
                rc++;
                rc++;
            }
            // This last increment reserves the closing row that is filled after the second loop,
            // so the table has 8n + 2 rows for n parcels. For two parcels that is 1 + 16 + 1 = 18
            // rows, indexed 0 to 17. With an empty list the table still gets two rows: the title
            // and the closing row.
            rc++;
            // Ten columns are created, and every row below addresses cells 0 to 9 by index.
            Table t1 = document.AddTable(rc, 10);
            // The table is aligned right, has no built-in style and is fitted by column width, so
            // the fixed widths set per cell below decide the layout.
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;
            t1.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table built from t1 into the document, and every later edit
            // goes through the returned t rather than through t1.
            Table t = document.InsertTable(t1);
            // The loop covers every row, including the title and the closing row, so all rows
            // share the same ten widths.
            for (i = 0; i < rc; i++)
            {
                // With BreakAcrossPages off, a single row is not split between two pages.
                t.Rows[i].BreakAcrossPages = false;
                // 3.7795276 is 96 / 25.4, the number of 96-dpi pixels in a millimetre, so each
                // width here reads as millimetres. For example, 20 mm becomes about 75.6.
                t.Rows[i].Cells[0].Width = 20 * 3.7795276;
                t.Rows[i].Cells[1].Width = 10 * 3.7795276;
                t.Rows[i].Cells[2].Width = 30 * 3.7795276;
                t.Rows[i].Cells[3].Width = 5 * 3.7795276;
                t.Rows[i].Cells[4].Width = 25 * 3.7795276;
                t.Rows[i].Cells[5].Width = 5 * 3.7795276;
                t.Rows[i].Cells[6].Width = 5 * 3.7795276;
                t.Rows[i].Cells[7].Width = 20 * 3.7795276;
                t.Rows[i].Cells[8].Width = 15 * 3.7795276;
                // Column 0 is 20 mm wide. Columns 1 to 6 add up to 80 mm (10+30+5+25+5+5) and
                // columns 7 to 9 add up to 80 mm (20+15+45), so the merged label and value blocks
                // below are equally wide and the table totals 180 mm.
                t.Rows[i].Cells[9].Width = 45 * 3.7795276;
            }
            // The title row spans all ten columns, so only Cells[0] is written and bordered
            // afterwards.
            t.Rows[0].MergeCellsEmpty(0, 9);
            // The Alignment at the end of the chain is assigned to the paragraph the chain
            // returns, so the whole title line is centred in bold 12-point text.
            t.Rows[0].Cells[0].Paragraphs.First()
                .Append("Сведения об измененных земельных участках").Font(new FontFamily("Times New Roman"))
                .FontSize(12.0).Bold().Alignment = Alignment.center;
            // Each written cell gets all four borders set one by one. The table has no styled
            // borders of its own because its design is TableNormal.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // 9.4 mm is also the height used for each parcel's number row, so the title and the
            // number rows match.
            t.Rows[0].Height = 9.4 * 3.7795276;
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //
            rc = 0;
            // Each pass writes exactly eight rows and leaves rc on its own last item row. The
            // increment at the start of the next pass moves rc past that row. With two parcels,
            // the first pass writes rows 1 to 8 and ends with rc at 8, and the second pass writes
            // rows 9 to 16.
            for (i = 1; i <= aNewZuData.lstZU.Count; i++)
            {
                // This row holds the parcel number and is the first of the eight rows for this
                // parcel.
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(0, 9);
                // The label and the number are appended to the same paragraph. The label is bold,
                // the value is italic and underlined, and the two trailing spaces in the label
                // keep them apart.
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("Кадастровый номер земельного участка  ").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.left;
                // The number comes from the KN field of the current parcel, passed through PB.
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // This row is set to the same fixed height as the title row. The other seven rows
                // of the block get no explicit height.
                t.Rows[rc].Height = 9.4 * 3.7795276;
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                //
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // The caption row has three cells: the item number in column 0, the label across
                // columns 1 to 6, and the value across columns 7 to 9. All three are bold and
                // centred.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append("Значение характеристики").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.center;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // Columns 1 to 6 are merged only after cell 7 has been filled and bordered. Every
                // three-cell row below keeps this order: cells 7 to 9 first, then 1 to 6, then
                // cell 0. Keep the order when editing these rows, so that no index is used after a
                // merge to its left.
                t.Rows[rc].MergeCellsEmpty(1, 6);
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("Наименование характеристик земельного участка").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.center;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Cell 0 is not merged. It carries the caption of the number column.
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("№п/п").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.center;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The numbering row puts "1", "2" and "3" under the three caption cells, in bold,
                // centred text.
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // "3" goes into the value block, which is written first in the same order as the
                // caption row.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append("3").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.center;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].MergeCellsEmpty(1, 6);
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("2").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.center;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("1").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Bold().Alignment = Alignment.center;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The five item rows that follow share one layout: the value is italic and
                // left-aligned in columns 7 to 9, the label is plain and left-aligned in columns 1
                // to 6, and the item number is plain in column 0.
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // The value for item 1 is read from the Adres field of the current parcel.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append(PB(aNewZuData.lstZU[i - 1].Adres)).Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].MergeCellsEmpty(1, 6);
                // This long label is left to wrap inside the merged 80 mm block.
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование")
                    .Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // The item numbers 1 to 5 in column 0 are fixed text. They do not depend on the
                // parcel.
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("1").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // The value for item 2 is read from the KN_IN field.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append(PB(aNewZuData.lstZU[i - 1].KN_IN)).Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].MergeCellsEmpty(1, 6);
                // The label for item 2 is long and wraps over several lines within columns 1 to 6.
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется")
                    .Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("2").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // The value for item 3 is read from the N_ON field.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append(PB(aNewZuData.lstZU[i - 1].N_ON)).Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].MergeCellsEmpty(1, 6);
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("Кадастровый или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на измененном земельном участке")
                    .Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("3").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // The value for item 4 is read from the ZU_SMEG field.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append(PB(aNewZuData.lstZU[i - 1].ZU_SMEG)).Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].MergeCellsEmpty(1, 6);
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ")
                    .Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("4").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                rc++;
                //
                t.Rows[rc].MergeCellsEmpty(7, 9);
                // The value for item 5 is read from the Other field. This is the eighth row of the
                // block, and rc stays on it until the next pass or until the loop ends.
                t.Rows[rc].Cells[7].Paragraphs.First()
                    .Append(PB(aNewZuData.lstZU[i - 1].Other)).Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[rc].MergeCellsEmpty(1, 6);
                t.Rows[rc].Cells[1].Paragraphs.First()
                    .Append("Иные сведения").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // This is the last cell written for the parcel. The next pass begins by moving rc
                // to the row after this one.
                t.Rows[rc].Cells[0].Paragraphs.First()
                    .Append("5").Font(new FontFamily("Times New Roman"))
                    .FontSize(10.0).Alignment = Alignment.left;
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            // After the loop, rc is 8n, the last item row of the last parcel, or 0 for an empty
            // list. One more step reaches row 8n + 1, the closing row reserved at the start. With
            // two parcels that is row 17 of 18.
            rc++;
            // Пустая строка
            t.Rows[rc].Cells[0].Paragraphs.First()
                .Append(" ").Font(new FontFamily("Times New Roman"))
                .FontSize(11.0).Alignment = Alignment.left;
            // This row is not merged. Only the outer left edge of cell 0 and the outer right edge
            // of cell 9 get borders, and the cells in between stay empty.
            t.Rows[rc].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rc].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cell 9 gets the same single space and 11-point font as cell 0, so both ends of the
            // row match.
            t.Rows[rc].Cells[9].Paragraphs.First()
                .Append(" ").Font(new FontFamily("Times New Roman"))
                .FontSize(11.0).Alignment = Alignment.left;
            t.Rows[rc].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rc].Cells[9].VerticalAlignment = VerticalAlignment.Center;
            // The height is set to 1 mm, the smallest height set on any row in the table.
            t.Rows[rc].Height = 1 * 3.7795276;
            //
            Paragraph par1 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman"))
                .FontSize(1.0)
                .Spacing(0f)
                .SpacingAfter(0f)
                .SpacingBefore(0f);
            // A space paragraph is inserted after the table so that the next thing added to the
            // document does not sit directly against it. Its 1-point font, zero spacing before and
            // after, and zero line spacing, set both through the property and through
            // SetLineSpacing, keep its visible height as small as these settings allow.
            par1.LineSpacing = 0;
            par1.SetLineSpacing(LineSpacingType.Line, 0f);
        } // DOCX_ChangeZuData_NMP
          /*************************************************************************************/
    } // PrintDOCXParcel8
} // norviVo
