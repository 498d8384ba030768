/*
 * Writes the land-plot parts section of a report into a Novacode DocX document as a single
 * eight-column table, built in two passes over the same nested lists. The sizing pass walks every
 * entry and every lstZU item, adds up the rows each sub-section will take and creates a table of
 * exactly that many rows, plus a title row and a closing row. The filling pass walks the lists
 * again in the same order and writes each row through the shared CountRows cursor, which must land
 * on the last row. Both passes therefore have to stay in step. A near-invisible paragraph follows
 * the table.
 */
using System.Collections.Generic;
using System.Linq;
using Novacode;
using System.Drawing;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Each entry of aNewZuData_LIST holds three lists that are read in parallel by the same
        /// index: lstZU, lstUZU and lstAZU. Each lstZU item produces a cadastral-number row and
        /// sub-sections 1, 2 and 3. The method changes the caller's data: any point row whose
        /// Col[1] is "$" while Col[0] is empty gets Col[1] set to "". With an empty list the count
        /// stays 0, becomes 1, and j is 2, so the table holds only the title row and the closing
        /// row. A null list throws at the first Count.
        /// </summary>
        public void DOCX_NewCZuData_NMP(DocX document, List<NewZuData_NMP> aNewZuData_LIST, bool markbeg, bool markend)
        {
            // CountRows has two roles. It first serves as the running row total for the sizing
            // pass. It is later reset to 0 and reused as the index of the row being filled.
            // Counting starts from zero.
            int CountRows = 2;
            CountRows = 0;
            // j holds the final table height once counting ends. It sizes the table, bounds the
            // width loop, and j - 1 is the index of the closing row.
            int j;
            // This sizing pass must visit the same lists, in the same order, as the filling pass
            // below. It adds one for every row that pass will advance onto. If the two disagree,
            // the table either keeps blank rows at the bottom or t.Rows[CountRows] runs past the
            // end of the table and throws.
            for (int is_k = 0; is_k < aNewZuData_LIST.Count; is_k++)
            {
                // Each lstZU item contributes two fixed rows before its parts: the
                // cadastral-number row and the heading of sub-section 1.
                for (int is_j = 0; is_j < aNewZuData_LIST[is_k].lstZU.Count; is_j++)// зу
                {
                    CountRows++;//cnzu
                    CountRows++;//

                    // is_n runs from 1 to Count inclusive, so every list access inside uses is_n -
                    // 1. An empty lstCZU adds no part rows and no column headers for this item.
                    for (int is_n = 1; is_n <= aNewZuData_LIST[is_k].lstZU[is_j].lstCZU.Count; is_n++) //Строим часть
                    {
                        // Each part has five fixed rows. The labels beside these increments do not
                        // match the rows one to one. The filling pass writes the designation row,
                        // one row holding both zone and coordinate system, two header rows and the
                        // column-number row, which also totals five.
                        CountRows++;//number-part
                        CountRows++;// zone
                        CountRows++;// sc
                        CountRows++;// zugol
                        CountRows++;// metod
                        // Each GrPartList6 row takes exactly one table row, whichever branch it
                        // falls into, so the branch test only touches the data, never the count.
                        // For example, three point rows add three, giving eight rows for this
                        // part.
                        for (int r = 0; r < aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n-1].GrPartList6.Row.Count; r++)
                        {
                            // A row is a separator when Col[1] is "$" and Col[0] is not empty. It
                            // is later printed as one full-width line showing Col[0]. Every other
                            // row is a normal point row. The clearing step below runs here as
                            // well, so the data is already adjusted when the filling pass reads
                            // it.
                            if (!(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n-1].GrPartList6.Row[r].Col[1] == "$" && aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n-1].GrPartList6.Row[r].Col[0] != string.Empty))
                            {
                                // A "$" in Col[1] with an empty Col[0] is replaced by an empty
                                // string in the caller's own row object. The marker never reaches
                                // the document, and the caller still sees the change after the
                                // method returns. For example, Col[0] = "" with Col[1] = "$"
                                // becomes a normal row with a blank X cell.
                                if (aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[1] == "$")
                                    aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[1] = "";
                                CountRows++;
                            }
                            else
                            {
                                // A separator still occupies one row; it is merged across all
                                // eight columns when filled.
                                CountRows++;
                            }
                        }
                    }

                    // One row for the heading of sub-section 2. It is drawn for every lstZU item,
                    // even when lstUZU[is_j] has no parts.
                    CountRows++;//uverr

                    // lstUZU is indexed with the lstZU position is_j, so each entry needs at least
                    // as many lstUZU elements as lstZU items. Otherwise the indexer throws
                    // ArgumentOutOfRangeException during this pass, before any table is added to
                    // the document.
                    for (int is_n = 1; is_n <= aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU.Count; is_n++) //Строим часть
                    {
                        // Each refined part has six fixed rows, one more than in sub-section 1
                        // because its column header spans three rows. The rows are the
                        // registration-number row, the zone and coordinate-system row, three
                        // header rows and the column-number row.
                        CountRows++;//number-part
                        CountRows++;// zone
                        CountRows++;// sc
                        CountRows++;// zugol
                        CountRows++;// metod
                        CountRows++;// uch-N
                        // PointListU8 rows follow the same one-row-per-entry rule, including the
                        // separator test and the in-place clearing of a lone "$" in Col[1].
                        for (int r = 0; r < aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row.Count; r++)
                        {
                            if (!(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1] == "$" && aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[0] != string.Empty))
                            {
                                if (aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1] == "$")
                                    aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1] = "";
                                CountRows++;
                            }
                            else
                            {
                                // The separator branch counts one row, the same as a point row, so
                                // the total here is simply PointListU8.Row.Count.
                                CountRows++;
                            }
                        }
                    }

                    // Sub-section 3 has three fixed rows: its heading, its single column-header
                    // row and its column-number row.
                    CountRows++;//commonpart
                    CountRows++;//square
                    CountRows++;//sq-val
                    // lstAZU is also indexed by is_j and needs the same length as lstUZU. Every
                    // PartZuList row becomes one table row, with no separator case.
                    for (int r = 0; r < aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row.Count; r++)
                    {
                        CountRows++;//Vstr
                    }
                }
            }
            // One more row for the thin closing row that is written after every block.
            CountRows++;
            // The extra one here is for the title row at index 0, which the loops above do not
            // count. For example, take one entry with one lstZU item, one part of 3 point rows,
            // one refined part of 4 rows and 2 PartZuList rows. The count is 2 + 8 + 1 + 10 + 3 +
            // 2 = 26, which becomes 27, so j = 28. The title row is at 0, content fills 1 to 26,
            // and the closing row is 27.
            j = CountRows + 1;
            // AddTable creates a j by 8 table that is not yet placed in the document. Every row
            // index written below must stay under j.
            Table table1 = document.AddTable(j, 8);
            // The table sits against the right side and uses the plain TableNormal design. The
            // lines that appear are the ones set cell by cell below.
            table1.Alignment = Alignment.right;
            table1.Design = TableDesign.TableNormal;
            // AutoFit.ColumnWidth lets the widths assigned in the loop below govern the layout
            // instead of the cell contents.
            table1.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table in the document body and returns the Table object that
            // all later edits go through. Rows are formatted and filled via t, not table1.
            Table t = document.InsertTable(table1);
            // Every row gets the same eight widths. The five narrow columns plus columns 5 to 7
            // add up to about 680.3 in the units Width uses. Column 6, which holds the long
            // formula texts, is the widest, a little over twice a narrow column.
            for (int is_k = 0; is_k < j; is_k++)
            {
                // BreakAcrossPages set to false keeps each row whole on one page. A tall formula
                // or description cell moves to the next page instead of splitting.
                t.Rows[is_k].BreakAcrossPages = false;
                t.Rows[is_k].Cells[0].Width = 68.0314941f;
                t.Rows[is_k].Cells[1].Width = 68.0314941f;
                t.Rows[is_k].Cells[2].Width = 68.0314941f;
                t.Rows[is_k].Cells[3].Width = 68.0314941f;
                t.Rows[is_k].Cells[4].Width = 68.0314941f;
                t.Rows[is_k].Cells[5].Width = 94.48819f;
                t.Rows[is_k].Cells[6].Width = 151.181107f;
                t.Rows[is_k].Cells[7].Width = 94.48819f;
            }
            // The closing row at index j - 1 is made thin here. Its height is assigned again when
            // that row is filled at the end.
            t.Rows[j-1].Height = 3.7795276641845703d;
            //parcels
            CountRows = 0;
            // The title row is index 0 and spans all eight columns. The text goes into Cells[0],
            // the start of the span.
            t.Rows[CountRows].MergeCellsEmpty(0, 7);

            // In each fluent chain, Font, FontSize, Bold, Italic and UnderlineStyle format only
            // the text just appended. Alignment is a property of the whole paragraph, so the
            // assignment at the end of the chain sets the alignment of the cell's entire
            // paragraph.
            t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Сведения о частях земельного участка")
            .Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // Borders are set cell by cell with single black lines. A side not set on a cell gets
            // no explicit border, which is how merged regions below are drawn as one box.
            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Headings and label rows get this fixed height. Data rows get no height here, so they
            // size to their text.
            t.Rows[CountRows].Height = 35.52756118774414d;
            t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The filling pass repeats the sizing pass loop for loop. CountRows is incremented
            // just before each row is written, so it always holds the index of the last row used.
            for (int is_k = 0; is_k < aNewZuData_LIST.Count; is_k++)
            {
                for (int is_j = 0; is_j < aNewZuData_LIST[is_k].lstZU.Count; is_j++)// зу
                {
                    // The cadastral-number row for this lstZU item spans all columns. It appears
                    // once per item, ahead of that item's three sub-sections.
                    CountRows++;
                    t.Rows[CountRows].MergeCellsEmpty(0, 7);
                    //vname
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Кадастровый номер (обозначение) земельного участка: ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                    // The label and the KN value are two runs in one paragraph: the label is
                    // plain, the value italic and underlined. KN is appended as it is, while the
                    // part-level values below go through PB first.
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append(aNewZuData_LIST[is_k].lstZU[is_j].KN)
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);

                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    // Every full-width row in the block uses this height and vertical centring, so
                    // the headings line up.
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // The heading row for sub-section 1 (boundary locations of a part of the land
                    // plot) is printed once per lstZU item, even when it has no parts.
                    CountRows++;//2
                    t.Rows[CountRows].MergeCellsEmpty(0, 7);

                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("1. Сведения о местоположении границ части земельного участка")
                    .Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // Each element of lstCZU gets its own designation row, zone and
                    // coordinate-system row, column header and point rows, so the header repeats
                    // for every part.
                    for (int is_n = 1; is_n <= aNewZuData_LIST[is_k].lstZU[is_j].lstCZU.Count; is_n++) //Строим часть
                    {
                    // The part designation row has a label run followed by the part's KN, passed
                    // through PB. It is written in italics with an underline.
                    CountRows++;
                    t.Rows[CountRows].MergeCellsEmpty(0, 7);
                    //number-part
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Обозначение части: ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                    PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n-1].KN))
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // One row carries two merged regions: columns 5 to 7 for the zone and columns
                    // 0 to 4 for the coordinate system. The right-hand span is merged and filled
                    // first. If a merge collapses its span into one cell, merging the left span
                    // first would shift Cells[5] down to a lower index. Every row below likewise
                    // addresses cells from right to left.
                    CountRows++;
                    //zone
                    t.Rows[CountRows].MergeCellsEmpty(5, 7);
                    // The zone label is right-aligned in its span and followed by KN_ZON in
                    // italics with an underline.
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("Зона №")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append(
                        PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].KN_ZON))
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                    // The zone cell gets top, bottom and right borders, and the coordinate-system
                    // cell gets top, bottom and left. Together the row shows as one outer box with
                    // no dividing line between the two values.
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                    //sc
                    t.Rows[CountRows].MergeCellsEmpty(0, 4);
                    // The coordinate-system label and the KN_SK value are written into the span
                    // over columns 0 to 4, which is merged only after the zone span is done.
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Система координат ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                        PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].KN_SK))
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    // The height is set once for the whole row, after both spans are filled.
                    t.Rows[CountRows].Height = 35.52756118774414d;


                    //zugr
                    CountRows++;
                    // This starts the two-row column header. Columns 7, 6, 5 and 0 are merged
                    // vertically over this row and the next. Columns 1 to 4 are joined across this
                    // row only and are split into X and Y on the next row.
                    t.MergeCellsInColumn(7, CountRows, CountRows + 1);
                    // Column 7 holds the caption for how the point is fixed on the ground; it
                    // matches Col[5] of the point rows.
                    t.Rows[CountRows].Cells[7].Paragraphs.First().Append("Описание закрепления точки")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    // A vertically merged block only shows its lower and side edges if the lower
                    // row's cell also carries borders. So bottom, left and right are set on the
                    // second row's cell as well. Columns 6, 5 and 0 repeat this pattern.
                    t.Rows[CountRows + 1].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // Column 6 holds the longest caption, the formulas and computed values for the
                    // mean square error Mt of the boundary points. It fits in the widest column.
                    t.MergeCellsInColumn(6, CountRows, CountRows + 1);
                    t.Rows[CountRows].Cells[6].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows + 1].Cells[6].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // Column 5 holds the caption for the method of determining coordinates. It
                    // matches Col[3] of the point rows.
                    t.MergeCellsInColumn(5, CountRows, CountRows + 1);
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("Метод определения координат")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows + 1].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // Columns 1 to 4 are joined on the first header row only, for the shared
                    // caption "Coordinates, m". This comes after the vertical merges of columns 5
                    // to 7 and before column 0 is touched, keeping the right-to-left order.
                    t.Rows[CountRows].MergeCellsEmpty(1, 4);
                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("Координаты, м")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    // Column 0 holds the caption for the designation of characteristic boundary
                    // points. It is merged down over both header rows like columns 5 to 7.
                    t.MergeCellsInColumn(0, CountRows, CountRows + 1);
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows + 1].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // On the second header row only columns 1 to 4 get new content: X over columns
                    // 1 and 2 and Y over 3 and 4. The remaining cells are the lower halves of the
                    // vertical merges.
                    CountRows++;
                    // The Y span (3 to 4) is merged and written before the X span (1 to 2) is
                    // merged, so Cells[3] still names the fourth column when it is written.
                    t.Rows[CountRows].MergeCellsEmpty(3, 4);
                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("Y")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].MergeCellsEmpty(1, 2);

                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("X")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    // The column-number row labels the six logical columns 1 to 6. Numbers 2 and 3
                    // sit over the merged X and Y spans, matching the six Col values a point row
                    // supplies.
                    CountRows++;
                    t.Rows[CountRows].Cells[7].Paragraphs.First().Append("6")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[6].Paragraphs.First().Append("5")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("4")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    // The coordinate spans are merged again on this row so that numbers 3 and 2
                    // sit under the Y and X captions.
                    t.Rows[CountRows].MergeCellsEmpty(3, 4);
                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("3")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].MergeCellsEmpty(1, 2);
                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("2")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    // Column 0 is numbered last, after the spans to its right are merged.
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("1")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // Each GrPartList6 row becomes one table row, in list order. The branch taken
                    // here must match the single row the sizing pass counted for it.
                    for (int r = 0; r < aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row.Count; r++)
                    {
                        // Because the sizing pass already cleared any lone "$", the only rows
                        // still holding "$" in Col[1] here are separators with text in Col[0].
                        // Normal point rows read Col[0] to Col[5], so they need at least six
                        // values. Separator rows read only Col[0] and Col[1].
                        if (!(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[1] == "$" && aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[0] != string.Empty))
                        {
                            if (aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[1] == "$")
                                aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[1] = "";
                            // The cursor advances before writing, keeping it on the row just
                            // filled.
                            CountRows = CountRows + 1;
                            // Point rows are mapped as follows: Col[5] goes to cell 7 (how the
                            // point is fixed), Col[4] to cell 6 (Mt formulas), Col[3] to cell 5
                            // (method), Col[2] to the Y span, Col[1] to the X span and Col[0] to
                            // cell 0 (point designation). Cells are filled from right to left.
                            t.Rows[CountRows].Cells[7].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[5]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;


                            // The Mt formula text from Col[4] is written in italics, left-aligned,
                            // under the widest caption.
                            t.Rows[CountRows].Cells[6].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[4]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].VerticalAlignment = VerticalAlignment.Center;


                            // The method text from Col[3] goes into column 5, which is never
                            // merged on data rows.
                            t.Rows[CountRows].Cells[5].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[3]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                            // On each data row the Y span is merged just before it is written and
                            // before the X span to its left, the same order as in the header rows.
                            // Otherwise the coordinates would fall into single narrow cells.
                            t.Rows[CountRows].MergeCellsEmpty(3, 4);
                            t.Rows[CountRows].Cells[3].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[2]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                            // The X span covers columns 1 and 2. Col[1] can be an empty string
                            // here when the row originally held a lone "$".
                            t.Rows[CountRows].MergeCellsEmpty(1, 2);
                            t.Rows[CountRows].Cells[1].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[1]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                            // The point designation from Col[0] goes into column 0 and is written
                            // last.
                            t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[0]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                        else
                        {
                            // A separator row advances the cursor like a point row, so the total
                            // number of rows stays as counted.
                            CountRows = CountRows + 1;
                            // All eight cells are joined and Col[0] is centred across the full
                            // width; nothing from the other Col values is printed. For example,
                            // Col[0] = "A" with Col[1] = "$" yields one full-width row reading A.
                            t.Rows[CountRows].MergeCellsEmpty(0, 7);
                            t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstZU[is_j].lstCZU[is_n - 1].GrPartList6.Row[r].Col[0]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;

                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                    }
                    }


                    // The heading of sub-section 2 covers the characteristic points of the
                    // boundaries of the refined part. It is written after all parts of sub-section
                    // 1 for this lstZU item.
                    CountRows++;
                    t.Rows[CountRows].MergeCellsEmpty(0, 7);
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("2. Сведения о характерных точках границ уточняемой части земельного участка")
                    .Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    //uZUParcel
                    for (int is_n = 1; is_n <= aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU.Count; is_n++) //Строим часть
                    {
                    // Refined parts come from lstUZU[is_j].lstCZU. Each starts with a row giving
                    // the part's registration number from its KN.
                    CountRows++;
                    t.Rows[CountRows].MergeCellsEmpty(0, 7);
                    //number-part
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Учетный номер части: ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                        PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].KN))
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);

                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // The zone and coordinate-system row has the same layout as in sub-section 1,
                    // but here the KN_ZON and KN_SK values are underlined without italics.
                    CountRows++;
                    //zone
                    t.Rows[CountRows].MergeCellsEmpty(5, 7);
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("Зона №")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append(
                        PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].KN_ZON))
                    .Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                    //sc
                    t.Rows[CountRows].MergeCellsEmpty(0, 4);
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Система координат ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                        PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].KN_SK))
                    .Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                    // The coordinate-system cell gets top, left and bottom borders, and the zone
                    // cell gets top, bottom and right. This leaves no line between the two halves
                    // of the row.
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    //uzugr
                    CountRows++;
                    // This starts a three-row header. Columns 7, 6, 5 and 0 are merged vertically
                    // across all three rows. Columns 1 to 4 are split in two steps, first into two
                    // source groups and then into X and Y pairs.
                    t.MergeCellsInColumn(7, CountRows, CountRows + 2);
                    t.Rows[CountRows].Cells[7].Paragraphs.First().Append("Описание закрепления точки")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    // The middle row of a three-row merge gets only left and right borders, and
                    // the bottom row gets bottom, left and right. The block has sides all the way
                    // down and one closing edge, with no line across its middle. Columns 6, 5 and
                    // 0 repeat this.
                    t.Rows[CountRows + 1].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    t.Rows[CountRows + 2].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // Column 6 carries the same Mt formula caption as sub-section 1, now three
                    // rows tall. It matches Col[6] of these point rows.
                    t.MergeCellsInColumn(6, CountRows, CountRows + 2);
                    t.Rows[CountRows].Cells[6].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows + 1].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[6].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // Column 5, the method of determining coordinates, spans three rows and
                    // matches Col[5] here, one position further right than in sub-section 1.
                    t.MergeCellsInColumn(5, CountRows, CountRows + 2);
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("Метод определения координат")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows + 1].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // The "Coordinates, m" caption is joined over columns 1 to 4 on the first
                    // header row only. The two rows beneath split it further.
                    t.Rows[CountRows].MergeCellsEmpty(1, 4);
                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("Координаты, м")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    // Column 0 (point designation) is merged over the three header rows. It is
                    // handled last so the right-to-left order holds on the first row.
                    t.MergeCellsInColumn(0, CountRows, CountRows + 2);
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows + 1].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 1].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows + 2].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));


                    // On the middle header row, columns 3 and 4 are captioned as determined by the
                    // cadastral works, and columns 1 and 2 as held in the Unified State Register
                    // of Real Estate. The right pair is merged first.
                    CountRows++;
                    t.Rows[CountRows].MergeCellsEmpty(3, 4);
                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("определены в результате выполнения кадастровых работ")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].MergeCellsEmpty(1, 2);
                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("содержатся в Едином государственном реестре недвижимости")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    // On the bottom header row each of columns 1 to 4 stays separate, giving X
                    // then Y under each source group: X, Y, X, Y from column 1. Cells are written
                    // from column 4 down to 1.
                    CountRows++;
                    t.Rows[CountRows].Cells[4].Paragraphs.First().Append("Y")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("X")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[2].Paragraphs.First().Append("Y")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("X")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    // The column-number row runs 1 to 8, one number per cell, because data rows in
                    // this sub-section use all eight columns without horizontal merges.
                    CountRows++;
                    t.Rows[CountRows].Cells[7].Paragraphs.First().Append("8")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[6].Paragraphs.First().Append("7")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("6")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[4].Paragraphs.First().Append("5")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("4")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[2].Paragraphs.First().Append("3")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("2")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("1")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // Each PointListU8 entry becomes one row, with the same separator rule as
                    // sub-section 1. Normal rows here need eight Col values, Col[0] to Col[7].
                    for (int r = 0; r < aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row.Count; r++)
                    {
                        if (!(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1] == "$" && aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[0] != string.Empty))
                        {
                            if (aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1] == "$")
                                aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1] = "";
                            CountRows = CountRows + 1;
                            // Point rows map Col[c] straight to cell c, from 7 down to 0. Col[1]
                            // and Col[2] are the register X and Y, Col[3] and Col[4] the newly
                            // determined X and Y, then Col[5] method, Col[6] formulas and Col[7]
                            // how the point is fixed.
                            t.Rows[CountRows].Cells[7].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[7]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;


                            t.Rows[CountRows].Cells[6].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[6]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[6].VerticalAlignment = VerticalAlignment.Center;


                            t.Rows[CountRows].Cells[5].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[5]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                            t.Rows[CountRows].Cells[4].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[4]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[4].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                            // Col[3] and Col[4] land in their own cells here, because this
                            // sub-section keeps the coordinate columns apart instead of merging
                            // them.
                            t.Rows[CountRows].Cells[3].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[3]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                            t.Rows[CountRows].Cells[2].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[2]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[2].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                            t.Rows[CountRows].Cells[1].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[1]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                            t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[0]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                        else
                        {
                            CountRows = CountRows + 1;
                            // Separator rows span all eight columns and show only Col[0], centred,
                            // as in sub-section 1. This row also counts as exactly one.
                            t.Rows[CountRows].MergeCellsEmpty(0, 7);
                            t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                                PB(aNewZuData_LIST[is_k].lstUZU[is_j].lstCZU[is_n - 1].PointListU8.Row[r].Col[0]))
                            .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;

                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                    }
                    }


                    // The heading of sub-section 3, general information on the parts, is written
                    // once per lstZU item after all refined parts.
                    CountRows++;
                    t.Rows[CountRows].MergeCellsEmpty(0, 7);
                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("3. Общие сведения о частях земельного участка")
                    .Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Height = 35.52756118774414d;
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    //uZUR
                    CountRows++;
                    // Sub-section 3 has a single header row: the part characteristic in column 7,
                    // the area error ΔP formulas over columns 5 and 6, the area P over 3 and 4,
                    // the part designation over 1 and 2, and the sequence number in column 0.
                    t.Rows[CountRows].Cells[7].Paragraphs.First().Append("Характеристика части")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    // Column 7 is written before columns 5 and 6 are merged. Each pair to its left
                    // is merged just before it is written, so the indices name the same columns as
                    // in the numbering and data rows.
                    t.Rows[CountRows].MergeCellsEmpty(5, 6);
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("Формулы, примененные для вычисления предельной погрешности определения площади части земельного участка, с подставленными значениями и итоговые (вычисленные) значения ±ΔР, м2")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows].MergeCellsEmpty(3, 4);
                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("Площадь (Р),м2")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows].MergeCellsEmpty(1, 2);
                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("Обозначение части")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("№п/п")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // The column-number row runs 1 to 5, one number per logical column, with the
                    // same merges as the header above.
                    CountRows++;
                    t.Rows[CountRows].Cells[7].Paragraphs.First().Append("5")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows].MergeCellsEmpty(5, 6);
                    t.Rows[CountRows].Cells[5].Paragraphs.First().Append("4")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows].MergeCellsEmpty(3, 4);
                    t.Rows[CountRows].Cells[3].Paragraphs.First().Append("3")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[CountRows].MergeCellsEmpty(1, 2);
                    t.Rows[CountRows].Cells[1].Paragraphs.First().Append("2")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                    t.Rows[CountRows].Cells[0].Paragraphs.First().Append("1")
                    .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                    // Each PartZuList entry becomes one row, with no separator test. Each needs
                    // five Col values, Col[0] to Col[4], and lstAZU[is_j] follows the same index
                    // as lstZU.
                    for (int r = 0; r < aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row.Count; r++)
                    {
                        CountRows = CountRows + 1;
                        // Col[4] goes to column 7, Col[3] to the span over 5 and 6, Col[2] to 3
                        // and 4, Col[1] to 1 and 2, and Col[0] to column 0.
                        t.Rows[CountRows].Cells[7].Paragraphs.First().Append(
                            PB(aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row[r].Col[4]))
                        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                        t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;


                        // The ΔP formula span is merged only after column 7 is written, following
                        // the same right-to-left order as the header row.
                        t.Rows[CountRows].MergeCellsEmpty(5, 6);
                        t.Rows[CountRows].Cells[5].Paragraphs.First().Append(
                            PB(aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row[r].Col[3]))
                        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                        t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[5].SetBorder(TableCellBorderType.Right,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                        t.Rows[CountRows].MergeCellsEmpty(3, 4);
                        t.Rows[CountRows].Cells[3].Paragraphs.First().Append(
                            PB(aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row[r].Col[2]))
                        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                        t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[3].SetBorder(TableCellBorderType.Right,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                        t.Rows[CountRows].MergeCellsEmpty(1, 2);
                        t.Rows[CountRows].Cells[1].Paragraphs.First().Append(
                            PB(aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row[r].Col[1]))
                        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                        t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[1].SetBorder(TableCellBorderType.Right,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                        t.Rows[CountRows].Cells[0].Paragraphs.First().Append(
                            PB(aNewZuData_LIST[is_k].lstAZU[is_j].PartZuList.Row[r].Col[0]))
                        .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                        t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Right,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }


                }
            }


            // This is the closing row, the last row counted, at index j - 1. Reaching exactly this
            // index means the sizing and filling passes matched.
            CountRows++;
            t.Rows[CountRows].Cells[0].Paragraphs.First().Append(" ")
            .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            // Only a left border on cell 0 and a right border on cell 7 are set, so this row
            // continues the table's outer sides without drawing inner lines.
            t.Rows[CountRows].Cells[0].SetBorder(TableCellBorderType.Left,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

            t.Rows[CountRows].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[CountRows].Cells[7].Paragraphs.First().Append(" ")
            .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t.Rows[CountRows].Cells[7].SetBorder(TableCellBorderType.Right,
            new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

            t.Rows[CountRows].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            // The same thin height the closing row received right after the table was inserted is
            // assigned again.
            t.Rows[CountRows].Height = 3.7795276641845703d;

            // After the table, a paragraph holding one space is inserted at 1-point size with zero
            // spacing before and after. It takes up as little vertical space as a paragraph can.
            Paragraph paragraph_5 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            paragraph_5.LineSpacing = 0;
            // Line spacing is zeroed twice, once through the LineSpacing property and once through
            // SetLineSpacing with LineSpacingType.Line.
            paragraph_5.SetLineSpacing(LineSpacingType.Line, 0);
        }

    }
}
