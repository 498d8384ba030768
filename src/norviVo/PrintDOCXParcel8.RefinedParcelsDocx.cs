/*
 * Builds one DocX table for a single land parcel: a caption, boundary point coordinates, boundary
 * parts, and a block of eight numbered characteristics, followed by a tiny closing paragraph. The
 * table is created at its full size up front. The row count is therefore worked out first from the
 * sizes of PointList and GrList, and every later step reaches rows by index. A single cursor, c1,
 * then walks down the rows in order, so each block starts where the previous one stopped. Values
 * come from the RenewZuData_NMP argument and pass through PB before they are appended, and some
 * PointList and GrList cells are rewritten along the way.
 */
using System;
using System.Linq;
using Novacode;
using alvaVel;
using System.Drawing;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Appends the whole form to the end of document as one 8-column table plus a trailing
        /// paragraph and returns nothing. PointList and GrList are read twice: once to size the
        /// table and once to fill it. Their counts must not change between those two passes. Every
        /// PointList row is indexed up to Col[7] and every GrList row up to Col[3], so shorter rows
        /// make the indexing throw. The cells of the argument's lists are read and may be written
        /// back, so the caller's data can differ after the call.
        /// </summary>
        public void DOCX_RenewZuData_NMP(Novacode.DocX document, RenewZuData_NMP aReNewZuData, bool markbeg, bool markend)
        {
            // Every run in the table uses this family. fs10 is used for all body and heading text,
            // fs12 only for the top caption, and fs11 only for the two single-space runs in the
            // spacer row at the bottom.
            FontFamily fF = new FontFamily("Times New Roman");
            double fs10 = 10;
            double fs11 = 11;
            double fs12 = 12;
            // c holds the final row count. t is the table returned by AddTable and T is the table
            // returned by InsertTable, and all formatting goes through T. p is the closing
            // paragraph added after the table.
            int c;
            Novacode.Table t, T;
            Novacode.Paragraph p;
            // i1 counts table rows before the table exists. It starts at 2, and the five
            // increments below bring it to 7. That matches rows 0 to 6: the main caption, the
            // section 1 caption, the zone and coordinate-system row, the three heading rows, and
            // the column-number row.
            int i1 = 2;
            i1++;//1 Шапка
            i1++;
            i1++;
            i1++;//4
            i1++;//5
            // c1 is the row cursor. Every block below increments it before writing, so after a
            // block it names that block's last row. The main caption uses row 0 directly, and the
            // cursor is set to 1 for the first section caption.
            int c1 = 0;
            // Counts one row per PointList entry. The fill loop later uses exactly one row for
            // each entry, whether it becomes a coordinate row or a full-width caption row. This
            // loop and that one must therefore stay one for one. With 4 points, i1 goes from 7 to
            // 11.
            for (int c2 = 0; c2 < aReNewZuData.PointList.Row.Count; c2++)
            {
                i1++;//Таблица 1
            }
            // Four more rows for section 2: its caption, the two heading rows, and the
            // column-number row. With 4 points, i1 is now 15.
            i1++;
            i1++;
            i1++;
            i1++;
            // Counts one row per GrList entry, again regardless of which branch the fill loop
            // later takes for that entry.
            for (int c4 = 0; c4 < aReNewZuData.GrList.Row.Count; c4++)
            {
                i1++;//Таблица 2
            }
            // Eleven rows for section 3: its caption, the heading row, the column-number row, and
            // the eight numbered characteristic rows. The narrow spacer row at the very bottom is
            // not counted here; it is the extra 1 added when c is computed.
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            i1++;
            // c is the total row count. With 4 points and 3 boundary parts: i1 = 7 + 4 + 4 + 3 +
            // 11 = 29, so c = 30 and the spacer row lands on index 29, the last one. Adding or
            // dropping a fixed row below without changing these increments breaks the layout. One
            // more row makes T.Rows[c1] run past the end, and one fewer leaves blank rows at the
            // bottom.
            c = i1 + 1;
            // Creates all c rows with 8 columns at once. No rows are inserted later in this
            // method, which is why the count above has to be exact.
            t = document.AddTable(c, 8);
            // The table is right-aligned and uses TableNormal. Every grid line seen in the output
            // comes from the per-cell SetBorder calls below.
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            // ColumnWidth autofit keeps the explicit widths set in the loop below as the layout of
            // the columns.
            t.AutoFit = AutoFit.ColumnWidth;
            // InsertTable puts the table at the current end of document and returns the inserted
            // table. Every later row, cell, and merge call goes through T, and t is not used
            // again.
            T = document.InsertTable(t);
            // Runs over all c rows before any merge is made, while each row still has its eight
            // separate cells. The same index therefore means the same column in every row.
            for (int c13 = 0; c13 < c; c13++)
            {
                // Rows are kept whole across page breaks by default. Only the three free-text
                // characteristic rows near the end switch this back on.
                T.Rows[c13].BreakAcrossPages = false;
                // Columns 0 to 4 get the same narrow width for the point label and the four
                // coordinates. Columns 5 and 7 are wider, and column 6, which holds the formulas
                // heading and values in section 1, is the widest. Every row gets the same eight
                // widths, so the merged spans in later blocks still line up with each other.
                T.Rows[c13].Cells[0].Width = 68.0314964f;
                T.Rows[c13].Cells[1].Width = 68.0314964f;
                T.Rows[c13].Cells[2].Width = 68.0314964f;
                T.Rows[c13].Cells[3].Width = 68.0314964f;
                T.Rows[c13].Cells[4].Width = 68.0314964f;
                T.Rows[c13].Cells[5].Width = 94.4881973f;
                T.Rows[c13].Cells[6].Width = 151.181107f;
                T.Rows[c13].Cells[7].Width = 94.4881973f;
            }
            //Шапка
            T.Rows[0].MergeCellsEmpty(0, 7);
            // Append returns the paragraph, so the Alignment assignment at the end centres the
            // whole paragraph. Font, FontSize, and Bold apply only to the text just appended.
            T.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об уточняемых земельных участках").Font(fF).FontSize(fs12).Bold().Alignment = Alignment.center;
            // The caption cell is boxed on all four sides. Sides that are never given a border
            // stay unlined, so each block below sets its own borders cell by cell.
            T.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // The caption row gets a fixed height. The three section caption rows below use the
            // same value.
            T.Rows[0].Height = 35.52756f;
            T.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //1 - строка1
            c1 = 1;
            // Row 1 spans all eight columns and holds the section 1 caption. The merged cell keeps
            // index 0, which is where the text goes.
            T.Rows[c1].MergeCellsEmpty(0, 7);
            T.Rows[c1].Cells[0].Paragraphs.First().Append("1. Сведения о характерных точках границ уточняемого земельного участка с кадастровым номером: ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            // The Zu value is added to the same paragraph as a second run, in italic with a single
            // underline. It shares the centred alignment set on the paragraph but not the bold of
            // the first run.
            T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(fF).FontSize(fs10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Height = 35.52756f;
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //1 - строка2
            c1++;
            // Columns 4 to 7 are merged before 0 to 3. A merge removes cells from the row, so
            // doing the right-hand span first leaves indices 0 to 3 in place. In the opposite
            // order the zone cell would have moved from index 4 to index 1.
            T.Rows[c1].MergeCellsEmpty(4, 7);
            // The zone label is right-aligned, so the appended Zu_Zone run ends against the right
            // edge of the merged cell.
            T.Rows[c1].Cells[4].Paragraphs.First().Append("Зона №").Font(fF).FontSize(fs10).Alignment = Alignment.right;
            T.Rows[c1].Cells[4].Paragraphs.First().Append(PB(aReNewZuData.Zu_Zone)).Font(fF).FontSize(fs10).UnderlineStyle(UnderlineStyle.singleLine);
            // The zone half gets top, right, and bottom sides, and the coordinate-system half gets
            // top, bottom, and left. Together they outline the row on its outer edges.
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // Now the left half, columns 0 to 3, is merged. Its index 0 is unaffected by the merge
            // already made to its right.
            T.Rows[c1].MergeCellsEmpty(0, 3);
            // Coordinate-system label, left-aligned in the merged left half, followed by the Zu_Sk
            // run underlined in the same paragraph.
            T.Rows[c1].Cells[0].Paragraphs.First().Append("Система координат ").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu_Sk)).Font(fF).FontSize(fs10).UnderlineStyle(UnderlineStyle.singleLine);
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The zone and coordinate-system row uses the same fixed height as the captions.
            T.Rows[c1].Height = 35.52756f;
            //1 - строка3
            c1++;
            // Rows 3 to 5 form a three-row heading. Columns 7, 6, 5, and finally 0 are each merged
            // vertically over those rows. Columns 1 to 4 are split into sub-headings in rows 4 and
            // 5. The heading text is written into the top piece of each vertical merge.
            T.MergeCellsInColumn(7, c1, c1 + 2);
            T.Rows[c1].Cells[7].Paragraphs.First().Append("Описание закрепления точки").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            // Borders are set on each piece of a vertical merge separately. The middle row gets
            // left and right, and the last row gets left, right, and bottom. Together with the top
            // piece's four sides, these outline the merged block.
            T.Rows[c1 + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Column 6 gets the same three-row merge and outline, holding the heading for the
            // formulas and computed Mt values.
            T.MergeCellsInColumn(6, c1, c1 + 2);
            T.Rows[c1].Cells[6].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1 + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Column 5 is merged the same way and holds the coordinate-method heading.
            T.MergeCellsInColumn(5, c1, c1 + 2);
            T.Rows[c1].Cells[5].Paragraphs.First().Append("Метод определения координат").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1 + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Columns 1 to 4 of row 3 are merged only after columns 5 to 7 of that row have been
            // filled and bordered. After this merge the row has five cells, and indices 5 to 7 no
            // longer exist in it.
            T.Rows[c1].MergeCellsEmpty(1, 4);
            // The merged span 1 to 4 carries the shared coordinates heading. The two register
            // columns and the two new columns under it are labelled in the next two rows.
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Координаты, м").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Column 0 is merged vertically last, over the same three rows. Being the leftmost
            // column, its index is not moved by the horizontal merge just made in row 3.
            T.MergeCellsInColumn(0, c1, c1 + 2);
            T.Rows[c1].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1 + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            //1 - строка4
            c1++;
            // Row 4 splits the coordinates heading into two pairs. Columns 3 to 4 are merged
            // before 1 to 2 so that index 1 still names the original column 1 when the second
            // merge runs.
            T.Rows[c1].MergeCellsEmpty(3, 4);
            // The right pair, columns 3 and 4, gets the heading for coordinates determined by the
            // survey work.
            T.Rows[c1].Cells[3].Paragraphs.First().Append("определены в результате выполнения кадастровых работ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 2);
            // The left pair, columns 1 and 2, gets the heading for coordinates held in the Unified
            // State Register of Real Estate.
            T.Rows[c1].Cells[1].Paragraphs.First().Append("содержатся в Едином государственном реестре недвижимости").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //1 - строка5
            c1++;
            // Cells 1 and 2 are X and Y under the register heading, and cells 3 and 4 are X and Y
            // under the vellenixl-works heading. This is the same order as Col[1] to Col[4] in the
            // point rows.
            T.Rows[c1].Cells[4].Paragraphs.First().Append("Y").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // Row 5 labels the four coordinate columns. Nothing is merged here, so indices 1 to 4
            // are the original columns.
            T.Rows[c1].Cells[3].Paragraphs.First().Append("X").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[2].Paragraphs.First().Append("Y").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[1].Paragraphs.First().Append("X").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            //1 - строка6
            c1++;
            // Row 6 numbers the eight columns 1 to 8. The cells are written from right to left
            // like the heading rows, and no merge happens in this row.
            T.Rows[c1].Cells[7].Paragraphs.First().Append("8").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[6].Paragraphs.First().Append("7").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[5].Paragraphs.First().Append("6").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[4].Paragraphs.First().Append("5").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[3].Paragraphs.First().Append("4").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[2].Paragraphs.First().Append("3").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[1].Paragraphs.First().Append("2").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("1").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Fills one row per PointList entry in list order, starting right under the
            // column-number row. The cursor advances by exactly one in both branches, so the rows
            // used equal the count taken before the table was created.
            for (int c2 = 0; c2 < aReNewZuData.PointList.Row.Count; c2++)
            {
                // An entry becomes a full-width caption row only when Col[1] is exactly "$" and
                // Col[0] is not empty; every other entry is a coordinate row. For example, Col[0]
                // = "1" with Col[1] = "$" gives a caption reading "1". Col[0] = "" with Col[1] =
                // "$" falls into the coordinate branch instead.
                if ((aReNewZuData.PointList.Row[c2].Col[1] == "$" && aReNewZuData.PointList.Row[c2].Col[0] != string.Empty) == false)
                {
                    // In this branch, a "$" in Col[1] can only come with an empty Col[0]. The
                    // marker is replaced by an empty string before printing. The change is written
                    // into aReNewZuData, so the caller's PointList holds the empty value after the
                    // call.
                    if (aReNewZuData.PointList.Row[c2].Col[1] == "$") aReNewZuData.PointList.Row[c2].Col[1] = "";

                    // Moves to the next free row, which is the row right below the previous entry
                    // or below the column numbers for the first entry.
                    c1++;
                    // Cells are filled from 7 down to 0, and each is italic, left-aligned, and
                    // boxed on all four sides. Col[n] goes to cell n, so the eight values must
                    // already be in the same left-to-right order as the heading columns.
                    T.Rows[c1].Cells[7].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[7])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                    T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[6])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                    T.Rows[c1].Cells[5].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[5])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                    T.Rows[c1].Cells[4].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[4])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                    T.Rows[c1].Cells[3].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[3])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                    T.Rows[c1].Cells[2].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[2])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                    // Col[1] is printed after the possible blanking above, so PB never receives
                    // "$" from this column.
                    T.Rows[c1].Cells[1].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[1])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    // Col[0] fills the leftmost cell, under the point-label heading.
                    T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[0])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // A caption row merges all eight cells and shows only Col[0], centred and in
                    // italic. Col[1] to Col[7] of that entry are not printed, and Col[1] keeps its
                    // "$".
                    c1++;
                    T.Rows[c1].MergeCellsEmpty(0, 7);
                    T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[c2].Col[0])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.center;
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            //2 - строка1
            c1++;
            // Section 2 caption, laid out like the section 1 caption: all eight columns merged,
            // fixed height, and Zu appended as an italic underlined run.
            T.Rows[c1].MergeCellsEmpty(0, 7);
            T.Rows[c1].Cells[0].Paragraphs.First().Append("2. Сведения о частях границ уточняемого земельного участка с кадастровым номером ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(fF).FontSize(fs10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Height = 35.52756f;
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //2 - строка2 - 1 подраздел
            c1++;
            // Rows c1 and c1 + 1 form a two-row heading. Both rows get the same horizontal merges
            // before each MergeCellsInColumn call, so the merged span has the same index in both
            // rows when the vertical merge joins them.
            T.Rows[c1].MergeCellsEmpty(5, 7);
            T.Rows[c1 + 1].MergeCellsEmpty(5, 7);
            // After the merges above, both rows have cells 0 to 5, with index 5 covering the
            // original columns 5 to 7. The vertical merge joins those two spans into the
            // boundary-description heading.
            T.MergeCellsInColumn(5, c1, c1 + 1);
            T.Rows[c1].Cells[5].Paragraphs.First().Append("Описание прохождения части границ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            // The lower piece of the merged description heading gets bottom, left, and right sides
            // to close the outline.
            T.Rows[c1 + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Columns 2 to 4 of both rows are merged after 5 to 7, so index 2 is still the
            // original column 2. The two spans are then joined vertically for the
            // horizontal-distance heading.
            T.Rows[c1].MergeCellsEmpty(2, 4);
            T.Rows[c1 + 1].MergeCellsEmpty(2, 4);
            T.MergeCellsInColumn(2, c1, c1 + 1);
            T.Rows[c1].Cells[2].Paragraphs.First().Append("Горизонтальное проложение (S), м").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1 + 1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1 + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Only the top heading row merges columns 0 and 1, for the part-label heading. The
            // second row keeps them separate for the from-point and to-point sub-headings.
            T.Rows[c1].MergeCellsEmpty(0, 1);
            T.Rows[c1].Cells[0].Paragraphs.First().Append("Обозначение части границ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //2 - строка3
            c1++;
            // The cursor now points at the second heading row, where cells 0 and 1 are still
            // separate. They take "от т." and "до т.", written right to left.
            T.Rows[c1].Cells[1].Paragraphs.First().Append("до т.").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("от т.").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //2 - строка4
            c1++;
            // Column numbers 1 to 4 for section 2. Columns 5 to 7 are merged and numbered before
            // columns 2 to 4 are merged, because that later merge moves the right-hand span from
            // index 5 to index 3.
            T.Rows[c1].MergeCellsEmpty(5, 7);
            T.Rows[c1].Cells[5].Paragraphs.First().Append("4").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(2, 4);
            T.Rows[c1].Cells[2].Paragraphs.First().Append("3").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[1].Paragraphs.First().Append("2").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("1").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //2 - строка5 - 2 подраздел
            for (int c2 = 0; c2 < aReNewZuData.GrList.Row.Count; c2++)
            {
                // Same caption rule as for points: an entry becomes a caption row only when Col[1]
                // is exactly "$" and Col[0] is not empty. Each entry takes one row in either
                // branch, which matches the count made for GrList.
                if ((aReNewZuData.GrList.Row[c2].Col[1] == "$" && aReNewZuData.GrList.Row[c2].Col[0] != string.Empty) == false)
                {
                    // Blanks a "$" in Col[1] that comes with an empty Col[0]. This also changes
                    // the caller's GrList.
                    if (aReNewZuData.GrList.Row[c2].Col[1] == "$") aReNewZuData.GrList.Row[c2].Col[1] = "";
                    c1++;
                    // Col[3] goes into columns 5 to 7 and Col[2] into columns 2 to 4, matching the
                    // heading above. Each span is merged and filled before the next, lower span is
                    // merged, so the indices used here stay valid.
                    T.Rows[c1].MergeCellsEmpty(5, 7);
                    T.Rows[c1].Cells[5].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[c2].Col[3])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    T.Rows[c1].MergeCellsEmpty(2, 4);
                    T.Rows[c1].Cells[2].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[c2].Col[2])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    // Col[1] fills the to-point cell and Col[0], just below, fills the from-point
                    // cell. These are the two columns kept separate in the heading.
                    T.Rows[c1].Cells[1].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[c2].Col[1])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[c2].Col[0])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // A caption row merges all eight cells and shows only Col[0], centred. The
                    // entry's other columns are not printed.
                    c1++;
                    T.Rows[c1].MergeCellsEmpty(0, 7);
                    T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[c2].Col[0])).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.center;
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            //3
            c1++;
            // Section 3 caption with the same layout as the two before it: fixed height,
            // full-width merge, and Zu as a second run.
            T.Rows[c1].MergeCellsEmpty(0, 7);
            T.Rows[c1].Cells[0].Paragraphs.First().Append("3. Сведения о характеристиках уточняемого земельного участка с кадастровым номером  ").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(fF).FontSize(fs10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Height = 35.52756f;
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 1 - 1 подраздел
            c1++;
            // Heading for the characteristics block, with three visible columns: the item number
            // in cell 0, the name in cells 1 to 5, and the value in cells 6 to 7. Merging 6 to 7
            // first leaves indices 1 to 5 intact for the second merge. Every row of this block
            // uses the same order.
            T.Rows[c1].MergeCellsEmpty(6, 7);
            T.Rows[c1].Cells[6].Paragraphs.First().Append("Значение характеристики").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Наименование характеристик земельного участка").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("№п/п").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 2
            c1++;
            // Column numbers 1 to 3 for the characteristics block, using the same merges as its
            // heading.
            T.Rows[c1].MergeCellsEmpty(6, 7);
            T.Rows[c1].Cells[6].Paragraphs.First().Append("3").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("2").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("1").Font(fF).FontSize(fs10).Bold().Alignment = Alignment.center;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 3
            c1++;
            // From here, each row is one numbered characteristic: a fixed number in cell 0, a
            // fixed label in cells 1 to 5, and a value from aReNewZuData in cells 6 to 7. Labels
            // use regular weight and values use italic.
            T.Rows[c1].MergeCellsEmpty(6, 7);
            // Every "<br>" in SQ is replaced with Environment.NewLine before the value goes to PB.
            // Because Replace is called on it directly, SQ must not be null. The other values in
            // this block go to PB as they are.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.SQ.Replace("<br>", System.Environment.NewLine))).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            // Item 1 label: the parcel area with the bound of its determination error.
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("1").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 4
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            // Item 2 shows FORMULA, placed next to the label for the formulas used to compute the
            // area error.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.FORMULA)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Формулы, примененные для вычисления предельной погрешности определения площади земельного участка, с подставленными значениями и итоговые (вычисленные) значения (ΔР), м2").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("2").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 5
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            // Item 3 shows SQ_GKU, placed next to the label for the area recorded in the state
            // register.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.SQ_GKU)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Площадь земельного участка по сведениям Единого государственного реестра недвижимости (Pкад), м2").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("3").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 6
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            // Item 4 shows Delta, placed next to the label for the difference between the measured
            // area and the register area.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.Delta)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Оценка расхождения Р и Pкад (Р - Pкад), м2").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("4").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //4-строка 7
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            // Item 5 shows Size, placed next to the label for the minimum and maximum permitted
            // parcel size.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.Size)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("5").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //5-строка 1
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            // Items 6 to 8 hold free text, so these three rows alone are allowed to break across a
            // page. This overrides the false value set for every row when the table was sized.
            T.Rows[c1].BreakAcrossPages = true;
            // Item 6 shows N_ON, beside the label for the numbers of real-estate objects located
            // on the parcel.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.N_ON)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Кадастровый номер или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на земельном участке").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("6").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //6-строка 1
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            T.Rows[c1].BreakAcrossPages = true;
            // Item 7 shows SMEG, beside the label for the parcels or public land through which
            // access is provided. Its row may split across pages like item 6.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.SMEG)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("7").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //6-строка 1
            c1++;
            T.Rows[c1].MergeCellsEmpty(6, 7);
            T.Rows[c1].BreakAcrossPages = true;
            // Item 8, the last characteristic, shows Other beside the label for other information.
            T.Rows[c1].Cells[6].Paragraphs.First().Append(PB(aReNewZuData.Other)).Font(fF).FontSize(fs10).Italic().Alignment = Alignment.left;
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].MergeCellsEmpty(1, 5);
            T.Rows[c1].Cells[1].Paragraphs.First().Append("Иные сведения").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[0].Paragraphs.First().Append("8").Font(fF).FontSize(fs10).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //7 - строка 2
            c1++;
            // The last row, index c - 1, holds no data. Cell 0 gets a left side and cell 7 a right
            // side, each with a single space in fs11. The table's outer edges therefore run down
            // into a short strip with no line of its own across the bottom.
            T.Rows[c1].Cells[0].Paragraphs.First().Append(" ").Font(fF).FontSize(fs11).Alignment = Alignment.left;
            T.Rows[c1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            T.Rows[c1].Cells[7].Paragraphs.First().Append(" ").Font(fF).FontSize(fs11).Alignment = Alignment.left;
            T.Rows[c1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            T.Rows[c1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            // The spacer row gets a much smaller fixed height than the caption rows.
            T.Rows[c1].Height = 3.7795277f;
            // A single-space paragraph in size 1 with zero spacing before and after is added below
            // the table. It separates the table from whatever comes next while taking up very
            // little vertical space.
            p = document.InsertParagraph(" ").Font(fF).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p.LineSpacing = 0;
            // The paragraph's line height is set to 0 twice: once through the LineSpacing property
            // and again through SetLineSpacing with the Line type.
            p.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
