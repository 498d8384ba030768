/*
 * Adds the part-details section to a DocX document as one 17-column table with a single outer
 * frame, followed by a 1 pt paragraph. A first pass over aNewZuData.lstZU counts rows, the table
 * is created at that size, and all 17 column widths are set. A second pass then walks the parts
 * again, reusing the counter c as a row cursor. For each part it fills the part number, the
 * section headings, the coordinate-system and zone row, a two-row point-table header, column
 * numbers, one row per point entry, the further description, and the section-2 header, numbers and
 * values. Cells are written through their first paragraph in Times New Roman, and a point entry
 * whose Col[1] is "$" can be changed in place.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml.Linq;
using Novacode;
using kiCommonType;



using alvaVel;
using garveRo;
namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Builds one 17-column table listing every part in aNewZuData.lstZU: a title row, a block
        /// of rows for each part, and a closing spacer row. The table is sized before it is filled,
        /// so the first pass only counts rows and the second pass must consume exactly that many.
        /// markbeg and markend are not read here.
        /// </summary>
        public void DOCX_NewCZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {
            // c first holds the total row count and is then reset to 0 and reused as the fill
            // cursor. The size passed to AddTable and the last index written must agree: after the
            // fill loop and the final increment, c equals that size minus one.
            int c;
            // tT2 is only the detached table built by AddTable. tT1 is the instance InsertTable
            // returns, and every width, merge and text call after insertion goes through tT1.
            Table tT2, tT1;

            // Row 0 is the title row. For each part the count is 13 + its number of point rows,
            // and one more row is added at the end for the spacer. For example, one part with 4
            // point rows gives 1 + 17 + 1 = 19 rows. With an empty lstZU only the title and spacer
            // rows (2) are created.
            c = 1;
            // i3 runs from 1 to Count, and every access uses lstZU[i3 - 1], so each part is
            // visited once. The fill loop uses the same bounds, so both passes see the same parts
            // in the same order.
            for (int i3 = 1; i3 <= aNewZuData.lstZU.Count; i3++)
            {
                //Учетный номер или обозначение части
                c = c + 1;
                //1. Сведения о местоположении части объекта недвижимости
                c = c + 1;
                //1.1. Описание местоположения части объекта недвижимости в виде контура:
                c = c + 1;
                //граница части объекта
                c = c + 1;
                //заголовок таблицы точек
                c = c + 1;
                // This is the second header row of the point table. The Y and X headers sit here,
                // under "Координаты, м".
                c = c + 1;
                // Each entry in Row takes exactly one table row in the fill pass, whichever branch
                // draws it. Changing that rule means changing this count too.
                for (int i4 = 0; i4 < aNewZuData.lstZU[i3-1].PartZuList8.Row.Count; i4++)
                {
                    // With 3 point entries this loop adds 3, and that part's block becomes 13 + 3
                    // = 16 rows.
                    c = c + 1;
                }
                //нумерация столбцов таблицы точек
                c = c + 1;
                //1.2 Иное описание местоположения части объекта
                c = c + 1;
                // This row holds the text from Other.
                c = c + 1;
                //2 Общие сведения о части объекта недвижимости
                c = c + 1;
                // These three rows are the header, the column-number row and the value row of the
                // general-information block under section 2.
                c = c + 1;
                // Counting these, a part has 13 fixed rows: number, heading 1, heading 1.1,
                // coordinate system and zone, two header rows, column numbers, heading 1.2, the
                // Other text, heading 2, and the three section-2 rows.
                c = c + 1;
                // Two parts with 4 and 0 point entries give 1 + (13 + 4) + (13 + 0) + 1 = 32 rows
                // in all.
                c = c + 1;
            }
            // This is the closing spacer row drawn after the last part.
            c = c + 1;
            // The table starts with 10 columns, and 7 more are inserted below to reach 17 (indices
            // 0 to 16). The widths are in pixels at 96 dpi: 75.59 = 2 cm, 56.69 = 1.5 cm, 37.80 =
            // 1 cm and 18.90 = 0.5 cm. All 17 columns add up to 18 cm.
            tT2 = document.AddTable(c, 10);
            // Right alignment places the 18 cm table against the right margin, with the same three
            // settings as the source-data table.
            tT2.Alignment = Alignment.right;
            // TableNormal brings no borders of its own, so every line in the frame comes from a
            // SetBorder call. A cell or edge that gets none is drawn without a line.
            tT2.Design = TableDesign.TableNormal;
            // ColumnWidth autofit lets the per-cell Width values below decide column sizes, rather
            // than the length of the text in each cell.
            tT2.AutoFit = AutoFit.ColumnWidth;
            // The table is inserted after the body's last element, already at its final row count.
            // Rows are never added later, so the counting pass alone sizes it.
            tT1 = document.InsertTable(tT2);
            // Only columns 0 to 9 exist at this point, so this loop must stop at Cells[9]; the
            // later columns are sized after each InsertColumn.
            for (int i3 = 0; i3 < c; i3++)
            {
                // BreakAcrossPages false keeps each row on one page, including a tall header row
                // whose captions wrap over several lines.
                tT1.Rows[i3].BreakAcrossPages = false;
                // In the point table the merged spans come out as: 0 = 2 cm; 1–2 = 1 + 1.5 = 2.5
                // cm; 3–4 = 1.5 + 0.5 = 2 cm; 5–7 = 1 + 0.5 + 0.5 = 2 cm; 8–10 = 2 + 0.5 + 0.5 = 3
                // cm.
                tT1.Rows[i3].Cells[0].Width = 75.590553283691406;
                tT1.Rows[i3].Cells[1].Width = 37.795276641845703;
                tT1.Rows[i3].Cells[2].Width = 56.692916870117188;
                tT1.Rows[i3].Cells[3].Width = 56.692916870117188;
                tT1.Rows[i3].Cells[4].Width = 18.897638320922852;
                tT1.Rows[i3].Cells[5].Width = 37.795276641845703;
                tT1.Rows[i3].Cells[6].Width = 18.897638320922852;
                tT1.Rows[i3].Cells[7].Width = 18.897638320922852;
                // Continuing the point-table spans: 11–13 = 1.5 + 0.5 + 0.5 = 2.5 cm, 14–15 = 1 +
                // 1 = 2 cm and 16 = 2 cm. The eight visible point columns thus also add up to 18
                // cm.
                tT1.Rows[i3].Cells[8].Width = 75.590553283691406;
                tT1.Rows[i3].Cells[9].Width = 18.897638320922852;
            }
            // A width can be set only after InsertColumn has created the cells of that column. So
            // each insert is followed by a loop over all c rows that sets the width of the new
            // cell.
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                // Column 10 is 0.5 cm. It belongs to the 3 cm formula span 8 to 10 in the point
                // rows and to the 6 cm span 7 to 13 in the section-2 rows.
                tT1.Rows[i3].Cells[10].Width = 18.897638320922852;
            }
            // Each InsertColumn adds one column to the right of the current last one. The index
            // set in the loop that follows is therefore always the old column count: 10, then 11,
            // up to 16.
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                tT1.Rows[i3].Cells[11].Width = 56.692916870117188;
            }
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                tT1.Rows[i3].Cells[12].Width = 18.897638320922852;
            }
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                tT1.Rows[i3].Cells[13].Width = 18.897638320922852;
            }
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                tT1.Rows[i3].Cells[14].Width = 37.795276641845703;
            }
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                tT1.Rows[i3].Cells[15].Width = 37.795276641845703;
            }
            // After the seventh insert every row has 17 cells, indexes 0 to 16. Every
            // MergeCellsEmpty range below assumes this before the first merge in a row.
            tT1.InsertColumn();
            for (int i3 = 0; i3 < c; i3++)
            {
                tT1.Rows[i3].Cells[16].Width = 75.590553283691406;
            }
            // The last row is the spacer, and 3.78 px is 0.1 cm. It carries only the left and
            // right borders, drawn at the end of the method.
            tT1.Rows[c - 1].Height = 3.7795276641845703;
            // Сведения о части объекта недвижимости
            tT1.Rows[0].MergeCellsEmpty(0, 16);
            // eonnum is appended straight after the title text with no separator, so any spacing
            // it needs has to be part of eonnum.
            tT1.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о части (частях) объекта недвижимости" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // After the merge, Cells[0] is the only cell left in row 0, so the four borders on it
            // frame the whole title row.
            tT1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tT1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tT1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tT1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // 35.53 px is about 0.94 cm. The same height is used for every heading row.
            tT1.Rows[0].Height = 35.527561187744141;
            // FontSize(11) makes the title one point larger than every other row, which all use
            // 10.
            tT1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The fill pass reuses c as the index of the current row, starting from the title row
            // at 0. Every "c = c + 1" below must have a matching increment in the counting pass
            // above, or the indexes run past the table or leave unused rows. Only the totals have
            // to match, not the order: the column-number row is counted after the points but drawn
            // before them.
            c = 0;
            // Each pass starts with c on the last row of the previous part, or on the title row
            // for the first part. That is why every block begins with its own increment.
            for (int i3 = 1; i3 <= aNewZuData.lstZU.Count; i3++)
            {
                //Учетный номер или обозначение части
                c = c + 1;
                // The part-number row is one merged cell holding two runs: a bold label and then
                // the underlined KN value. The label's trailing space is what separates the two.
                tT1.Rows[c].MergeCellsEmpty(0, 16);
                // Each new FontFamily("Times New Roman") asks GDI+ for an installed font family
                // and throws ArgumentException if it is missing. The whole method therefore needs
                // that font on the machine that builds the document.
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("Учетный номер или обозначение части ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                // Font, FontSize and UnderlineStyle here apply to the KN run just appended. The
                // left alignment set on the previous line belongs to the paragraph, so it still
                // holds.
                tT1.Rows[c].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The part-number row uses the common heading height. So do headings 1, 1.1, 1.2
                // and 2 and the coordinate-system row.
                tT1.Rows[c].Height = 35.527561187744141;
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                //1. Сведения о местоположении части объекта недвижимости
                c = c + 1;
                // Heading 1 and heading 1.1 below follow the same full-width pattern as the
                // part-number row: bold, left-aligned, all four borders.
                tT1.Rows[c].MergeCellsEmpty(0, 16);
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("1. Сведения о местоположении части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Height = 35.527561187744141;
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                //1.1. Описание местоположения части объекта недвижимости в виде контура:
                c = c + 1;
                // The heading texts are fixed strings, the same for every part. Only the KN, zone,
                // coordinate-system, point and section-2 rows carry the part's own data.
                tT1.Rows[c].MergeCellsEmpty(0, 16);
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("1.1. Описание местоположения части объекта недвижимости в виде контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Height = 35.527561187744141;
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                //граница части объекта
                c = c + 1;
                // The right range (8 to 16) is merged before the left one (0 to 7). Merging the
                // left range first would shift the cells after it, and index 8 would no longer
                // point at the start of the right block.
                tT1.Rows[c].MergeCellsEmpty(8, 16);
                // The zone label is right-aligned, so with its value it sits at the far edge of
                // the 9.5 cm right span, columns 8 to 16. The coordinate system starts at the left
                // of the 8.5 cm left span.
                tT1.Rows[c].Cells[8].Paragraphs.First().Append("Зона № ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;
                tT1.Rows[c].Cells[8].Paragraphs.First().Append(PBP(aNewZuData.lstZU[i3 - 1].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                // The right half gets no Left border, and the left half below gets no Right
                // border. With no line drawn between them, the two halves read as one framed row.
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(0, 7);
                // The coordinate-system label and its PBP value share one paragraph, like the zone
                // pair. Only the value run is underlined.
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].Paragraphs.First().Append(PBP(aNewZuData.lstZU[i3 - 1].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Height is set after both merges, once the row consists of its two merged cells.
                tT1.Rows[c].Height = 35.527561187744141;

                // c now points at the first of the two header rows. The second is reached as c + 1
                // without moving the cursor until the whole header is drawn.
                c = c + 1;
                // The two-row header covers rows c and c+1. Within each row, horizontal merges go
                // from right to left (16, then 14–15, 11–13, 8–10, 3–7, 1–2), so the lower indexes
                // still address the intended columns. Each vertical merge runs after the
                // horizontal merges of both rows, so the column index is the same in the two rows
                // being joined.
                tT1.MergeCellsInColumn(16, c, c + 1);
                // Column 16 needs no horizontal merge, so it is joined and filled before any merge
                // to its left takes place.
                tT1.Rows[c].Cells[16].Paragraphs.First().Append("Примечание").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                // Row c+1 of a vertically merged cell gets its own left, right and bottom borders.
                // Its top is covered by the cell above.
                tT1.Rows[c + 1].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Left, right and bottom borders on the lower half of each vertically joined cell
                // make the header's bottom edge continuous across all columns.
                tT1.Rows[c + 1].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tT1.Rows[c].MergeCellsEmpty(14, 15);
                tT1.Rows[c + 1].MergeCellsEmpty(14, 15);
                tT1.MergeCellsInColumn(14, c, c + 1);
                // Header text goes only into row c. The cell below is part of the same vertical
                // merge, so it gets borders but no text.
                tT1.Rows[c].Cells[14].Paragraphs.First().Append("Тип контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c + 1].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tT1.Rows[c].MergeCellsEmpty(11, 13);
                // Both header rows get the same 11–13 merge before MergeCellsInColumn, so the
                // joined cell spans the same 2.5 cm in each row.
                tT1.Rows[c + 1].MergeCellsEmpty(11, 13);
                tT1.MergeCellsInColumn(11, c, c + 1);
                // The long Mt caption wraps inside the 2.5 cm span. Neither header row is given a
                // Height, so both grow with the wrapped text.
                tT1.Rows[c].Cells[11].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура части объекта недвижимости (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c + 1].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tT1.Rows[c].MergeCellsEmpty(8, 10);
                tT1.Rows[c + 1].MergeCellsEmpty(8, 10);
                tT1.MergeCellsInColumn(8, c, c + 1);
                // Columns 8 to 10, 3 cm in all, hold the formula caption in the header and Col[4]
                // in each point row.
                tT1.Rows[c].Cells[8].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c + 1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tT1.Rows[c].MergeCellsEmpty(3, 7);
                // Row c's merge of 3 to 7 leaves row c + 1 alone. That row still has separate
                // cells 3 to 7 until its own two merges below.
                tT1.Rows[c].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                // Only the coordinates column is split across the two header rows. Row c+1 holds Y
                // in 5–7 and X in 3–4, both under the shared "Координаты, м" cell in row c.
                tT1.Rows[c + 1].MergeCellsEmpty(5, 7);
                // Y gets columns 5 to 7 and X columns 3 to 4, each 2 cm wide, so X stands left of
                // Y under the shared caption.
                tT1.Rows[c + 1].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                // 5–7 is merged before 3–4 in this row, for the same right-to-left reason as the
                // other merges in the header.
                tT1.Rows[c + 1].MergeCellsEmpty(3, 4);
                tT1.Rows[c + 1].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                tT1.Rows[c].MergeCellsEmpty(1, 2);
                tT1.Rows[c + 1].MergeCellsEmpty(1, 2);
                // The method column joins 1 and 2 in both rows before the vertical merge, so index
                // 1 covers the same 2.5 cm in each row.
                tT1.MergeCellsInColumn(1, c, c + 1);
                tT1.Rows[c].Cells[1].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 0 is never merged horizontally. Its vertical merge comes last, after
                // every cell to its right in both rows is done.
                tT1.MergeCellsInColumn(0, c, c + 1);
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("Номера характерных точек контура части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // This moves c past the second header row, so the next increment lands on the
                // column-number row.
                c = c + 1;

                // This is the column-number row. It is a single row, so unlike the header it needs
                // only horizontal merges.
                c = c + 1;
                // The column-number row uses the same merges as the header, so the numbers 1 to 8
                // line up under the header cells. Point rows below must keep this layout.
                tT1.Rows[c].Cells[16].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                // The column numbers here are bold, unlike the plain digit row of the source-data
                // table. They run from 8 at column 16 down to 1 at column 0.
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(14, 15);
                tT1.Rows[c].Cells[14].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(11, 13);
                tT1.Rows[c].Cells[11].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(8, 10);
                tT1.Rows[c].Cells[8].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(5, 7);
                tT1.Rows[c].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(3, 4);
                tT1.Rows[c].Cells[3].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(1, 2);
                tT1.Rows[c].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 needs no merge, and its number is 1.
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Row.Count is read at each test of the loop. No entries are added or removed
                // inside, so it equals the count used in the counting pass.
                for (int i4 = 0; i4 < aNewZuData.lstZU[i3 - 1].PartZuList8.Row.Count; i4++)
                {
                    //пункты
                    if (!(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[1] == "$" && aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[0] != String.Empty))
                    {
                        // If Col[1] is "$" and Col[0] is empty, the "$" is cleared so it does not
                        // print in the method column. This writes back into aNewZuData, so the row
                        // holds "" afterwards.
                        if (aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[1] == "$") aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[1] = "";
                        // Entries reach this branch unless Col[1] is "$" and Col[0] is not empty.
                        // An entry with Col[1] "$" and Col[0] "" lands here with its "$" cleared,
                        // and any other Col[1] value is printed as it is.
                        c = c + 1;
                        // Col indexes map to table columns from right to left: Col[7] goes to 16
                        // (note), 6 to 14 (contour type), 5 to 11 (Mt), 4 to 8 (formula), 3 to 5
                        // (Y), 2 to 3 (X), 1 to 1 (method) and 0 to 0 (point number).
                        tT1.Rows[c].Cells[16].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        // Point cells are italic and left-aligned, unlike the bold, centred header
                        // and number rows above them.
                        tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[16].VerticalAlignment = VerticalAlignment.Center;

                        // Each point row repeats the column-number row's merges, so its cells line
                        // up under the header spans. Col[0] to Col[7] are read, so an entry here
                        // needs at least eight values or indexing Col[7] fails.
                        tT1.Rows[c].MergeCellsEmpty(14, 15);
                        tT1.Rows[c].Cells[14].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                        tT1.Rows[c].MergeCellsEmpty(11, 13);
                        // Col[5] goes into the 2.5 cm Mt span, under column number 6.
                        tT1.Rows[c].Cells[11].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[11].VerticalAlignment = VerticalAlignment.Center;


                        tT1.Rows[c].MergeCellsEmpty(8, 10);
                        // Col[4] goes into the 3 cm formula span, the widest of the point columns.
                        tT1.Rows[c].Cells[8].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[8].VerticalAlignment = VerticalAlignment.Center;


                        tT1.Rows[c].MergeCellsEmpty(5, 7);
                        tT1.Rows[c].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                        tT1.Rows[c].MergeCellsEmpty(3, 4);
                        tT1.Rows[c].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[3].VerticalAlignment = VerticalAlignment.Center;


                        tT1.Rows[c].MergeCellsEmpty(1, 2);
                        // After the clearing above, an entry that held "$" with an empty Col[0]
                        // prints an empty method cell here.
                        tT1.Rows[c].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                        // Column 0 gets Col[0] even when it is an empty string, which leaves the
                        // number cell blank but bordered.
                        tT1.Rows[c].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        // The full-width row still uses one table row, which keeps the row count
                        // from the counting pass valid.
                        c = c + 1;
                        // This branch is taken when Col[1] is "$" and Col[0] is anything but an
                        // empty string. That includes null, since null compares unequal to
                        // String.Empty.
                        tT1.Rows[c].MergeCellsEmpty(0, 16);
                        // Col[0] is centred across all 17 columns. None of the entry's other Col
                        // values is printed in this branch, and the entry itself is left
                        // unchanged.
                        tT1.Rows[c].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].PartZuList8.Row[i4].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }

                //1.2 Иное описание местоположения части объекта
                c = c + 1;
                // Heading 1.2 follows the last point row. When a part has no point entries, it
                // follows the column-number row directly.
                tT1.Rows[c].MergeCellsEmpty(0, 16);
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("1.2. Иное описание местоположения части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Height = 35.527561187744141;
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                c = c + 1;
                // The Other text fills a merged row of its own, written in italics through PB like
                // the point values. No Height is set, so the row grows with the text.
                tT1.Rows[c].MergeCellsEmpty(0, 16);
                tT1.Rows[c].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].Other)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                //2 Общие сведения о части объекта недвижимости
                c = c + 1;
                // Heading 2 opens the general-information block that closes each part.
                tT1.Rows[c].MergeCellsEmpty(0, 16);
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("2. Общие сведения о части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Height = 35.527561187744141;
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                c = c + 1;
                // The section-2 block uses a different split than the point table: column 0 is the
                // sequence number, 1–6 the part number, 7–13 the area or length, and 14–16 the
                // characteristic. The merges again go from right to left.
                tT1.Rows[c].MergeCellsEmpty(14, 16);
                // On the same grid the section-2 spans come out as: 0 = 2 cm; 1–6 = 1 + 1.5 + 1.5
                // + 0.5 + 1 + 0.5 = 6 cm; 7–13 = 6 cm; 14–16 = 1 + 1 + 2 = 4 cm.
                tT1.Rows[c].Cells[14].Paragraphs.First().Append("Характеристика части").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(7, 13);
                tT1.Rows[c].Cells[7].Paragraphs.First().Append("Площадь (P), м2/протяженность, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(1, 6);
                tT1.Rows[c].Cells[1].Paragraphs.First().Append("Учетный номер и обозначение части").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                // Column 0 stays a single 2 cm cell in all three section-2 rows, just as it does
                // in the point table.
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                c = c + 1;
                // The number row copies the header's merges, so the digits 4 to 1 sit under their
                // captions, counted from the right.
                tT1.Rows[c].MergeCellsEmpty(14, 16);
                tT1.Rows[c].Cells[14].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(7, 13);
                tT1.Rows[c].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(1, 6);
                tT1.Rows[c].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                c = c + 1;
                // Kat, SQ, KN and KN_IN are all written through PB, in italics and left-aligned
                // like the point rows.
                tT1.Rows[c].MergeCellsEmpty(14, 16);
                tT1.Rows[c].Cells[14].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].Kat)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(7, 13);
                // SQ goes under the area-or-length caption, in the 6 cm span of columns 7 to 13.
                tT1.Rows[c].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].SQ)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                tT1.Rows[c].MergeCellsEmpty(1, 6);
                tT1.Rows[c].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // Column 0 shows KN_IN, and columns 1–6 repeat the part's KN shown in its first
                // row.
                tT1.Rows[c].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i3 - 1].KN_IN)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            // This increment reaches the spacer row. With one part of 4 point entries, c goes from
            // 17 to 18, the last index of the 19-row table. With an empty lstZU it goes from 0 to
            // 1.
            c = c + 1;
            // The closing row draws only the outer left and right borders, with 1-pt text, so the
            // frame stays closed at the table's end without adding visible height.
            tT1.Rows[c].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Alignment = Alignment.left;
            tT1.Rows[c].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tT1.Rows[c].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tT1.Rows[c].Cells[16].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Alignment = Alignment.left;
            tT1.Rows[c].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tT1.Rows[c].Cells[16].VerticalAlignment = VerticalAlignment.Center;

            // This paragraph is inserted after the table. A paragraph between two tables keeps
            // Word from joining them, and the 1-pt font with zero spacing keeps the gap as small
            // as possible.
            Paragraph p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman"))
                     .FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // p is added at the end of the body, after the table, because InsertParagraph is
            // called without a position.
            p.LineSpacing = 0;
            // Both line-spacing settings are zero here, as in the paragraph that follows the
            // source-data table.
            p.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
