/*
 * Builds one bordered Word table from an already gathered NewZuData_NMP and inserts it into the
 * given DocX, then adds a near-invisible paragraph after it. The one method makes two passes over
 * the same model. A counting pass fixes the table's total row count. A fill pass then moves a
 * shared row cursor through the title, the point blocks for every plot, the boundary-part blocks
 * for every plot, the single redistribution heading with its per-plot blocks, and the per-plot
 * characteristic lists. Inside each row, cells are merged and written from the right so that lower
 * cell indices still name the original twelve grid columns. The document is changed in place. Some
 * "$" markers in the model's point and part rows are also overwritten with empty strings.
 */
namespace norviVo
{
    using Novacode;
    using System;
    using System.Drawing;
    using System.Linq;

    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Appends one 12-column bordered table for every plot in aNewZuData.lstZU. Content is
        /// grouped by section, not by plot. With plots A and B the order is: the title, 1A, 1B, 2A,
        /// 2B, the section 3 heading, 3A, 3B, 4A, 4B, then a thin closing row. The table is created
        /// at a fixed size and no rows are added while it is filled. The first pass only counts
        /// rows. The second pass writes into rows by index, so both passes must agree row for row.
        /// The method expects lstZU to be non-null, and each plot's PointListM6, GrList and
        /// RealList (with their Row lists) to be non-null. Point rows need at least six Col
        /// entries, part rows four and RealList rows five.
        /// </summary>
        public void DOCX_NewZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            // Forces a blocking full collection before the document objects below are built. It
            // has no effect on the output.
            GC.Collect();
            // Starts at 1 because index 0 is the table title row, which belongs to no section.
            // Every row++ below reserves one row that the fill pass writes later.
            int row = 1;
            // count is read again from lstZU.Count before every section loop. The list is never
            // added to or removed from in this method, so each read gives the same plot total.
            // With zero plots every per-plot loop is skipped. The table then has only the title,
            // the section 3 heading and the closing row: starting from 1, plus 1 for the heading
            // and 1 for the closing row, gives 3 rows with indices 0 to 2.
            int count = aNewZuData.lstZU.Count;
            // Section 1 count. Each plot takes five fixed rows: plot heading, zone and coordinate
            // system, two header rows and the column-number row. It then takes one row per
            // PointListM6 entry. A plot with 4 point rows takes 5 + 4 = 9 rows.
            for (int i = 1; i <= count; i++)
            {
                // These five increments match, in order, the five row++ steps that open each
                // plot's section 1 block in the fill pass. Those are the plot heading, the zone
                // and coordinate system row, the first header row, the second header row with X
                // and Y, and the column-number row labelled 1 to 6. Changing the number of fixed
                // rows on one side only shifts every later section by the difference.
                row++;
                row++;
                row++;
                row++;
                row++;
                // Each point row becomes exactly one table row, whichever layout it gets. So the
                // count here is simply PointListM6.Row.Count.
                for (int j = 0; j < aNewZuData.lstZU[i - 1].PointListM6.Row.Count; j++)
                {
                    // Both branches add one row. The test mirrors the one in the fill pass, which
                    // prints a full-width row for "$" with a non-empty Col[0]. This pass runs
                    // before the fill pass clears any "$" cells, so it still sees the raw markers.
                    if ((aNewZuData.lstZU[i - 1].PointListM6.Row[j].Col[1] == "$") && (aNewZuData.lstZU[i - 1].PointListM6.Row[j].Col[0] != string.Empty))
                    {
                        // Full-width case. In the fill pass this row is merged across grid columns
                        // 0 to 11 and shows only Col[0]. DOCX_PrintNewZuDataMP produces such rows
                        // when a plot has more than one contour: it adds the contour number in
                        // Col[0] and "$" in Col[1] before that contour's points.
                        row++;
                    }
                    else
                    {
                        // Data case. It covers ordinary points, the repeated first point that
                        // closes a ring, and the blank separator row whose "$" sits next to an
                        // empty Col[0]. For example, a single ring of four points whose last point
                        // carries enPartBound gives five rows here: four points plus the repeated
                        // first point. With no points at all, the single row of dashes added by
                        // DOCX_PrintNewZuDataMP also lands here.
                        row++;
                    }
                }
            }
            // Read again for section 2. Sections 1 and 2 are counted in two separate loops because
            // the fill pass also writes the section 1 blocks of all plots before the first section
            // 2 block. A single combined loop would give the same total but would hide that
            // ordering.
            count = aNewZuData.lstZU.Count;
            // Section 2 count. Each plot takes four fixed rows: heading, header, the "от т./до т."
            // row and column numbers. It then takes one row per GrList entry, full-width or not. A
            // plot with 3 part rows takes 4 + 3 = 7 rows.
            for (int k = 1; k <= count; k++)
            {
                // These four steps pair one to one with the four row++ statements before the part
                // loop in the fill pass. The second of them covers the row holding the merged
                // captions. The third covers the row where "от т." and "до т." are written and
                // where the two vertical merges end.
                row++;
                row++;
                row++;
                row++;
                // One row per GrList entry, matching the part loop in the fill pass, where every
                // entry writes exactly one row.
                for (int m = 0; m < aNewZuData.lstZU[k - 1].GrList.Row.Count; m++)
                {
                    // When the model comes from DOCX_PrintNewZuDataMP, every GrList holds at least
                    // one row, because an empty list gets a row of four dashes there. So each plot
                    // adds at least 4 + 1 = 5 rows in this section. Two plots with three part rows
                    // each add 2 × (4 + 3) = 14 rows.
                    row++;
                }
            }
            // The single section 3 heading, written once for all plots rather than once per plot.
            row++;
            // Read again for section 3. The single section heading has just been counted, so the
            // per-plot blocks counted next start one row after it in the fill pass.
            count = aNewZuData.lstZU.Count;
            // Section 3 count: four rows are reserved per plot (heading, two header rows and
            // column numbers), plus one per RealList entry.
            for (int n = 1; n <= count; n++)
            {
                // The second header row is counted here as its own slot, even though its column 0
                // is later joined to the first header row by MergeCellsInColumn. The fill pass
                // still addresses that row as t.Rows[row + 1] and then moves onto it with row++,
                // so it needs a reserved index like any other row.
                row++;
                row++;
                row++;
                row++;
                // One row per RealList entry. The fill pass writes each entry into exactly one row
                // with no "$" test.
                for (int realIndex = 1; realIndex <= aNewZuData.lstZU[n - 1].RealList.Row.Count; realIndex++)
                {
                    // From DOCX_PrintNewZuDataMP, every RealList holds at least one row. There is
                    // one numbered row per named part, one numbered dash row for a reallocation
                    // without usable parts, or a single unnumbered dash row when there is no
                    // reallocation at all. For example, two reallocations, the first with parts
                    // "A$1|B" and the second with none, give three rows numbered 1, 2 and 3.
                    row++;
                }
            }
            // Read again for section 4, the last per-plot section. At this point row equals the
            // index the fill pass will reach after the last RealList row of the last plot, plus
            // one.
            count = aNewZuData.lstZU.Count;
            // Section 4 count: 20 rows per plot. That is the heading, the header, column numbers
            // and 17 characteristic rows (items 1 to 5, 5.1, and 6 to 16). Adding or removing a
            // characteristic row in the fill pass means changing this block by the same number.
            for (int zuIndex = 1; zuIndex <= count; zuIndex++)
            {
                // Twenty fixed increments per plot. Every characteristic row is written even when
                // its value is empty or "-", so each plot's block has the same size. Two plots
                // reserve 40 rows here. The first three increments are the heading, the header and
                // the column numbers. The fourth is item 1 ("Сведения об адресе земельного
                // участка").
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                // The ninth increment of the block, the row of item 5.1. That item always prints a
                // dash but still occupies a counted row.
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                row++;
                // The twentieth increment, which matches item 16 ("Иные сведения"), the last
                // characteristic row written for a plot.
                row++;
            }
            // The thin closing row written after section 4.
            row++;
            // rowCount is final from here on. Any write at an index at or beyond it makes
            // t.Rows[row] throw ArgumentOutOfRangeException. The table is already inserted by
            // then, so a partly filled table would stay in the document.
            int rowCount = row;
            // Twelve grid columns. Every merge and column number in the comments below refers to
            // these original grid positions.
            Novacode.Table table = document.AddTable(rowCount, 12);
            // Places the table against the right margin.
            table.Alignment = Novacode.Alignment.right;
            // TableNormal draws no borders of its own. Every visible line is therefore set cell by
            // cell with SetBorder, and any cell left without SetBorder shows no edge.
            table.Design = TableDesign.TableNormal;
            // Keeps the fixed cell widths set below instead of resizing columns to their content.
            table.AutoFit = AutoFit.ColumnWidth;
            // The table is inserted first and filled afterwards. All later edits go through t, the
            // instance InsertTable returns.
            Novacode.Table t = document.InsertTable(table);
            // This loop runs before any merge, while every row still has its 12 cells. Once a row
            // is merged it has fewer cells, and a high index such as Cells[11] no longer reaches
            // the same column.
            for (int r = 0; r < rowCount; r++)
            {
                // Keeps each row whole on one page instead of letting a long cell split across a
                // page break.
                t.Rows[r].BreakAcrossPages = false;
                // Each width is a multiple of 3.7795276641845703, which is also the closing row's
                // height. Taken left to right, the columns are 25, 5, 20, 7.5, 7.5, 20, 5, 5, 25,
                // 20, 10 and 30 of those units, 180 units in all. Merged cells take the sum of the
                // widths they cover.
                t.Rows[r].Cells[0].Width = 94.488189697265625;
                // Grid column 1 is only 5 units wide. It never holds text on its own: in section 1
                // it belongs to the 0–1 point-name block, in section 2 to the 1–2 "до т." block,
                // in section 3 to the 1–4 and 1–7 blocks, and in section 4 to the 1–6 caption
                // block. In the closing row it is left empty.
                t.Rows[r].Cells[1].Width = 18.897638320922852;
                // Grid column 2, 20 units. Together with column 3 it forms the X block in section
                // 1. In section 2 it joins column 1 to give the 25-unit "до т." block (5 + 20).
                t.Rows[r].Cells[2].Width = 75.59055328369140625;
                // Columns 3 and 4 share the same 7.5-unit width. As a result, the X block (2–3)
                // and the Y block (4–5) in section 1 are both 20 + 7.5 = 27.5 units wide, and
                // "Координаты, м" above them spans 55 units.
                t.Rows[r].Cells[3].Width = 28.346458435058594;
                t.Rows[r].Cells[4].Width = 28.346458435058594;
                // Grid column 5, 20 units. It closes the Y block 4–5 (27.5 units) and the
                // coordinate-system half 0–5 of the zone row (85 units) in section 1, and the
                // length block 3–6 (7.5 + 7.5 + 20 + 5 = 40 units) in section 2. In section 3 it
                // opens the area block 5–7 (20 + 5 + 5 = 30 units).
                t.Rows[r].Cells[5].Width = 75.59055328369140625;
                // Columns 6 and 7, 5 units each, never stand alone in any data row. Depending on
                // the section they belong to 6–8, 3–6 and 7–11, 5–7 and 1–7, or 1–6 and 7–11.
                t.Rows[r].Cells[6].Width = 18.897638320922852;
                t.Rows[r].Cells[7].Width = 18.897638320922852;
                // Grid column 8, 25 units. It ends the method block 6–8 in section 1 (5 + 5 + 25 =
                // 35 units). It opens the part-name block 8–10 (25 + 20 + 10 = 55 units) and the
                // 8–11 header (85 units) in section 3. In sections 2 and 4 it sits inside the
                // 90-unit value block 7–11.
                t.Rows[r].Cells[8].Width = 94.488189697265625;
                t.Rows[r].Cells[9].Width = 75.59055328369140625;
                // Column 10, 10 units. Together with column 9 it makes the 30-unit block for the
                // Mt formulas in section 1 and the 55-unit part-name block 8–10 in section 3.
                t.Rows[r].Cells[10].Width = 37.7952766418457;
                // Column 11, 30 units, the widest single column. It stands alone in sections 1 and
                // 3, holding Col[5] of a point row and Col[4] of a RealList row. In sections 2 and
                // 4 it closes the 7–11 block (5 + 25 + 20 + 10 + 30 = 90 units).
                t.Rows[r].Cells[11].Width = 113.38583374023438;
            }
            // Row 0 is the table title across all 12 columns. It uses 12 pt where the rest of the
            // table uses 10 pt.
            t.Rows[0].MergeCellsEmpty(0, 11);
            // Alignment is a paragraph property, so centering applies to the whole cell. Font,
            // FontSize and Bold apply only to the text just appended.
            t.Rows[0].Cells[0].Paragraphs.First<Paragraph>().Append("Сведения об образуемых земельных участках").Font(new FontFamily("Times New Roman")).FontSize(12.0).Bold().Alignment = Novacode.Alignment.center;
            // All four edges are set because TableNormal supplies none. Every framed cell below
            // follows the same pattern.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Bottom edge of the title. The first plot heading below draws its own top edge on the
            // same line. Both are single black lines of size one, so they coincide.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Heading rows use 35.52756118774414, which is 9.4 × 3.7795276641845703, i.e. 9.4 of
            // the same units as the widths.
            t.Rows[0].Height = 35.52756118774414;
            // The title row is given the same 9.4-unit height as the per-plot heading rows.
            // Centring vertically keeps the 12 pt text in the middle of that band.
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Reset for the fill pass. row is incremented before each write, so the first row
            // written after the title is index 1.
            row = 0;
            // count is read again for the fill pass. The fill loops visit the plots in the same
            // index order as the counting loops. Their row-for-row agreement, section by section,
            // depends on that order.
            count = aNewZuData.lstZU.Count;
            // Section 1, one block per plot: heading, zone and coordinate system, two header rows,
            // column numbers, then one row per point.
            for (int zuIndex = 1; zuIndex <= count; zuIndex++)
            {
                // Plot heading row, full width.
                row++;
                // The full 0–11 merge leaves a single cell 0, so all text and borders of this row
                // go on Cells[0].
                t.Rows[row].MergeCellsEmpty(0, 11);
                // The plot number is appended to the same paragraph as the caption, so both share
                // one line and one alignment. Only the appended KN run gets italic and underline.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("1. Сведения о характерных точках границ образуемого земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // PB is applied to KN here. The headings of sections 2, 3 and 4 pass their plot
                // number through RT instead.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Same 9.4-unit height as the title row.
                t.Rows[row].Height = 35.52756118774414;
                // Centring applies to the whole merged cell, so the caption and the KN run sit
                // together in the middle of the 9.4-unit band.
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Zone and coordinate system row. Grid columns 0–5 hold the coordinate system and
                // 6–11 the zone.
                row++;
                // Merges run right to left, 6–11 before 0–5. Merging the right block first leaves
                // cells 0 to 5 at their grid positions for the second merge.
                t.Rows[row].MergeCellsEmpty(6, 11);
                // Right alignment applies to the whole paragraph, including the KN_ZON value
                // appended next.
                t.Rows[row].Cells[6].Paragraphs.First<Paragraph>().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Novacode.Alignment.right;
                // In DOCX_PrintNewZuDataMP, KN_ZON is overwritten by each contour of the plot, so
                // the value shown comes from the plot's last contour. A plot with no contours
                // keeps the empty string set before the contour loop.
                t.Rows[row].Cells[6].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10.0).UnderlineStyle(UnderlineStyle.singleLine);
                // The zone half gets no left border and the coordinate half no right border. The
                // row therefore reads as one band with no line between the two values.
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                // After the earlier 6–11 merge the row has cells 0 to 6. So (0, 5) still names
                // grid columns 0 to 5 and leaves the zone cell as the second and last cell. The
                // coordinate-system half is 85 units wide and the zone half 95 units.
                t.Rows[row].MergeCellsEmpty(0, 5);
                // Left alignment covers the KN_SK value appended after the caption as well.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                // KN_SK follows the same rule as KN_ZON: the last contour's value wins, and an
                // empty string remains when the plot has no contours.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10.0).UnderlineStyle(UnderlineStyle.singleLine);
                // No right border here. The zone cell's missing left border completes the open
                // seam in the middle of the row.
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The zone row is the only row in a section 1 block, other than the heading, that
                // is given an explicit height. The header and point rows below get no Height
                // setting.
                t.Rows[row].Height = 35.52756118774414;
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // First of two header rows. Columns 11, 9–10, 6–8 and 0–1 are joined across both
                // rows, while columns 2–5 are split in the second row into X and Y. Blocks are
                // handled from the right so that lower indices keep pointing at grid columns.
                row++;
                // Column 11 spans a single grid column, so it needs only the vertical merge and no
                // horizontal one.
                t.MergeCellsInColumn(11, row, row + 1);
                // Text goes only into the upper cell of the vertical pair. The lower cell at row +
                // 1 stays empty and only continues the merge.
                t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append("Описание закрепления точки").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                // The lower half of a vertical merge gets only side borders, so no line crosses
                // the merged header. Its bottom edge comes from the top border of the
                // column-number row.
                t.Rows[row + 1].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + 1].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The same 9–10 span is applied to both header rows before MergeCellsInColumn, so
                // the two cells being joined cover the same grid columns.
                t.Rows[row].MergeCellsEmpty(9, 10);
                t.Rows[row + 1].MergeCellsEmpty(9, 10);
                // After both horizontal merges, index 9 still means grid column 9 in both rows,
                // because only cells to its right have been touched.
                t.MergeCellsInColumn(9, row, row + 1);
                // The long Mt caption sits in the 30-unit block 9–10, the same width as the
                // description column. It wraps over several lines, and the merged header pair must
                // grow to hold it.
                t.Rows[row].Cells[9].Paragraphs.First<Paragraph>().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерной точки границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row + 1].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + 1].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The 6–8 merge comes after the 9–10 merge in both rows, so index 6 still names
                // grid column 6. The merged block is 5 + 5 + 25 = 35 units wide.
                t.Rows[row].MergeCellsEmpty(6, 8);
                t.Rows[row + 1].MergeCellsEmpty(6, 8);
                // Vertical merge of the 6–8 block. This only works because both rows were merged
                // over 6–8 first and nothing left of 6 has been merged yet.
                t.MergeCellsInColumn(6, row, row + 1);
                // "Метод определения координат" sits over grid 6–8. In the point rows below,
                // Col[3] fills this block; DOCX_PrintNewZuDataMP puts the point's method text
                // there.
                t.Rows[row].Cells[6].Paragraphs.First<Paragraph>().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // "Координаты, м" spans 2–5 in the first header row only. Underneath, the second
                // row carries separate X and Y cells.
                t.Rows[row].MergeCellsEmpty(2, 5);
                // This single cell spans 55 units, the X and Y blocks together. Unlike its
                // neighbours it is not merged vertically, so the X and Y cells of the next row sit
                // under it.
                t.Rows[row].Cells[2].Paragraphs.First<Paragraph>().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // Column 0–1 is merged last in both rows, so every earlier index in this block
                // still named its grid column.
                t.Rows[row].MergeCellsEmpty(0, 1);
                t.Rows[row + 1].MergeCellsEmpty(0, 1);
                // The vertical merge of the 0–1 block joins the point-designation header across
                // both header rows.
                t.MergeCellsInColumn(0, row, row + 1);
                // The point-designation header covers grid 0–1, 25 + 5 = 30 units. It is the block
                // where Col[0] of each point row appears below.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("Обозначение характерных точек границ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Second header row. Its 0–1, 6–8 and 9–10 blocks were merged above, so its
                // indices no longer match grid columns. Cell 1 is now grid column 2, cell 2 is 3,
                // cell 3 is 4 and cell 4 is 5. Merging (3,4) puts Y over grid columns 4–5, the
                // same columns as the Y values.
                row++;
                t.Rows[row].MergeCellsEmpty(3, 4);
                // Y is written before X because the (3, 4) merge must run first. A (1, 2) merge
                // done first would shift index 3 off grid column 4.
                t.Rows[row].Cells[3].Paragraphs.First<Paragraph>().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // Merging (1,2) here means grid columns 2–3, the same columns as the X values in
                // the point rows. It runs after the (3,4) merge so that the indices stay valid.
                t.Rows[row].MergeCellsEmpty(1, 2);
                // X now occupies the merged cell 1, which covers grid columns 2–3. After this
                // merge the second header row has cells for 0–1, 2–3, 4–5, 6–8, 9–10 and 11, the
                // same spans as the point rows.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column-number row, labelled 1 to 6. This row was not merged earlier, so its
                // indices equal grid columns, again taken right to left.
                row++;
                // "6" heads column 11, which holds Col[5] of each point row.
                t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                // The column-number row is built with the same merges as a point row: 9–10, 6–8,
                // 4–5, 2–3, then 0–1. Each digit therefore sits exactly over the block it numbers.
                // Cell 11 needs no merge and is written first.
                t.Rows[row].MergeCellsEmpty(9, 10);
                t.Rows[row].Cells[9].Paragraphs.First<Paragraph>().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(6, 8);
                t.Rows[row].Cells[6].Paragraphs.First<Paragraph>().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(4, 5);
                // "3" sits over the Y block 4–5, which holds Col[2] of each point row.
                t.Rows[row].Cells[4].Paragraphs.First<Paragraph>().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(2, 3);
                // "2" sits over the X block 2–3, which holds Col[1] of each point row.
                t.Rows[row].Cells[2].Paragraphs.First<Paragraph>().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(0, 1);
                // "1" sits over the 30-unit block 0–1, which holds the point label in Col[0].
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Point rows, one table row per PointListM6 entry. A row with Col[1] == "$" and a
                // non-empty Col[0] prints Col[0] alone, centred across all 12 columns. Every other
                // row is a data row: Col[0] to Col[5] go into grid columns 0–1, 2–3, 4–5, 6–8,
                // 9–10 and 11.
                for (int pointIndex = 0; pointIndex < aNewZuData.lstZU[zuIndex - 1].PointListM6.Row.Count; pointIndex++)
                {
                    // A null Col[0] also counts as non-empty here, since null != string.Empty.
                    // Such a row takes the full-width path.
                    if (!((aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[1] == "$") && (aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[0] != string.Empty)))
                    {
                        // A "$" with an empty Col[0] does not get the full-width layout. The
                        // marker is cleared so that it prints as an empty X cell. The write goes
                        // into the caller's row, so after this call those cells hold "". A repeat
                        // call gives the same output because such a row takes this branch either
                        // way.
                        if (aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[1] == "$") aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[1] = "";
                        // Exactly one row per data entry, as the counting pass assumed.
                        row++;
                        // Cells are filled right to left, column 11 first, so each merge leaves
                        // lower indices on their grid columns.
                        t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                        // Merges and text for 9–10 come before anything to the left. Merging 6–8
                        // afterwards does not shift cell 9, which sits to the right of it.
                        t.Rows[row].MergeCellsEmpty(9, 10);
                        // Col[4] goes into the 30-unit block 9–10 under the Mt formula caption. In
                        // DOCX_PrintNewZuDataMP this column holds the point's formula text passed
                        // through RT.
                        t.Rows[row].Cells[9].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                        t.Rows[row].MergeCellsEmpty(6, 8);
                        // Col[3] goes into the 35-unit block 6–8 under "Метод определения
                        // координат". In DOCX_PrintNewZuDataMP this column holds the point's
                        // method text passed through RT.
                        t.Rows[row].Cells[6].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                        t.Rows[row].MergeCellsEmpty(4, 5);
                        // Col[2] goes into grid columns 4–5 under the Y header and the "3" label.
                        // DOCX_PrintNewZuDataMP formats both coordinates with the "0.00" format
                        // and chooses their order from _mp.XY.
                        t.Rows[row].Cells[4].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                        t.Rows[row].MergeCellsEmpty(2, 3);
                        // Col[1] is read after the "$" clearing above, so a cleared marker prints
                        // as empty text.
                        t.Rows[row].Cells[2].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                        // Merging 0–1 last gives the 30-unit point-label cell. Before this merge,
                        // cell 0 and cell 1 were still separate grid columns, which is why every
                        // earlier merge used higher indices.
                        t.Rows[row].MergeCellsEmpty(0, 1);
                        // Col[0] lands in the 0–1 block, under the "Обозначение характерных точек
                        // границ" header.
                        t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        // A separator row from DOCX_PrintNewZuDataMP ("" then "$") reaches this
                        // point as a row of six bordered, empty cells. That blank band separates
                        // one ring's points from the next.
                        t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        // Skips the full-width layout below. Without it a data entry would write a
                        // second row and run past the counted rows.
                        continue;
                    }
                    // Full-width row for "$" with a non-empty Col[0]. Only Col[0] is printed; the
                    // other columns of the entry are ignored.
                    row++;
                    // A full 0–11 merge, so text and borders all go on cell 0.
                    t.Rows[row].MergeCellsEmpty(0, 11);
                    // Centred, unlike the left-aligned data cells. The contour number that
                    // DOCX_PrintNewZuDataMP writes before each contour's points therefore appears
                    // as a centred band above those points.
                    t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].PointListM6.Row[pointIndex].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // Read again for section 2. By now row holds the index of the last point row of the
            // last plot's section 1 block, so the next row++ lands on the first section 2 heading.
            count = aNewZuData.lstZU.Count;
            // Section 2, one block per plot, written after section 1 for every plot is complete.
            for (int zuIndex = 1; zuIndex <= count; zuIndex++)
            {
                // Plot heading row for section 2. Unlike section 1, this heading has no explicit
                // Height; only the title and the per-plot heading rows of sections 1, 3 and 4 set
                // it.
                row++;
                // A full 0–11 merge, the same pattern as the section 1 heading: one cell carries
                // both the caption and the plot number.
                t.Rows[row].MergeCellsEmpty(0, 11);
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("2. Сведения о частях границ образуемого земельного участка ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // The plot number goes into the same paragraph as the caption. Only the appended
                // run is italic and underlined.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // This heading gets the same 9.4-unit height as the title and the per-plot
                // headings of sections 1, 3 and 4.
                t.Rows[row].Height = 35.52756118774414;
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Header over two rows. 7–11 (description) and 3–6 (length S) are merged
                // horizontally in both rows and then vertically. 0–2 is merged in the first row
                // only, so the second row can split it into "от т." and "до т.".
                row++;
                // Both rows get the 7–11 merge before the vertical merge, so the joined cells
                // cover the same columns.
                t.Rows[row].MergeCellsEmpty(7, 11);
                t.Rows[row + 1].MergeCellsEmpty(7, 11);
                // The vertical merge joins grid index 7 in both header rows. The resulting
                // description cell is 90 units wide, half the table's 180.
                t.MergeCellsInColumn(7, row, row + 1);
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append("Описание прохождения части границ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // Done after 7–11 in both rows, so index 3 is still grid column 3 in each.
                t.Rows[row].MergeCellsEmpty(3, 6);
                t.Rows[row + 1].MergeCellsEmpty(3, 6);
                // The length block 3–6 is 7.5 + 7.5 + 20 + 5 = 40 units wide. Its caption spans
                // both header rows, just as the description caption does.
                t.MergeCellsInColumn(3, row, row + 1);
                t.Rows[row].Cells[3].Paragraphs.First<Paragraph>().Append("Горизонтальное проложение (S), м").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // The 0–2 merge is applied to this row only. The next row keeps columns 0, 1 and 2
                // separate for the two point labels.
                t.Rows[row].MergeCellsEmpty(0, 2);
                // After the 0–2 merge this caption covers 50 units. The next row splits that into
                // 25 units for "от т." (column 0) and 25 for "до т." (columns 1–2).
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("Обозначение части границ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Second header row. After the 7–11 and 3–6 merges, cells 0, 1 and 2 are grid
                // columns 0, 1 and 2, cell 3 covers 3–6 and cell 4 covers 7–11.
                row++;
                // Cell 0 here is grid column 0 alone, 25 units wide. Each part row's start point
                // label, Col[0], appears under it.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Joins grid columns 1–2 under "до т.". After this merge, cell 2 covers 3–6 and
                // cell 3 covers 7–11.
                t.Rows[row].MergeCellsEmpty(1, 2);
                // "до т." spans 5 + 20 = 25 units, the same width as "от т.", and sits over Col[1]
                // of each part row.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Cells 2 and 3 are now the lower halves of the vertical S and description merges.
                // They get side and bottom borders but no top, so no line crosses those headers.
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Column-number row. Its spans match the data rows: 0, 1–2, 3–6 and 7–11.
                row++;
                // Right to left again, so the indices stay on grid columns.
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Column numbers 4 to 1 are written right to left over the spans 7–11, 3–6, 1–2
                // and 0. These are the spans every part row uses.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(3, 6);
                t.Rows[row].Cells[3].Paragraphs.First<Paragraph>().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 2);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Cell 0 is never merged in this section, so "1" and the Col[0] values sit in grid
                // column 0 alone.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Part rows follow the same "$" rule as point rows. Col[1] == "$" with a non-empty
                // Col[0] gives a full-width row of Col[0]. Any other "$" in Col[1] is cleared in
                // the caller's data. Data columns: Col[0] in 0, Col[1] in 1–2, Col[2] (length S)
                // in 3–6 and Col[3] (description) in 7–11.
                for (int partIndex = 0; partIndex < aNewZuData.lstZU[zuIndex - 1].GrList.Row.Count; partIndex++)
                {
                    // As in section 1, a null Col[0] counts as non-empty and leads to the
                    // full-width layout.
                    if (!((aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[1] == "$") && (aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[0] != string.Empty)))
                    {
                        // The cleared "$" stays cleared in aNewZuData after the call returns.
                        if (aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[1] == "$") aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[1] = "";
                        // Both branches of this loop advance row exactly once per GrList entry.
                        // That matches the single row++ per entry in the counting pass.
                        row++;
                        // Filled from column 7 leftwards, so the 3–6 and 1–2 merges that follow
                        // still see grid indices.
                        t.Rows[row].MergeCellsEmpty(7, 11);
                        // Col[3] fills the 90-unit description block. DOCX_PrintNewZuDataMP puts
                        // the segment's segDescr passed through RT there.
                        t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                        t.Rows[row].MergeCellsEmpty(3, 6);
                        // Col[2] fills the 40-unit length block. DOCX_PrintNewZuDataMP puts the
                        // segment's segHzProlozh there, formatted with "0.00".
                        t.Rows[row].Cells[3].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                        t.Rows[row].MergeCellsEmpty(1, 2);
                        // Col[1] is the end point label. For a separator row ("" then "$") the "$"
                        // was cleared just above, so this cell prints empty.
                        t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                        // Column 0 is not merged, so this cell lines up with "от т." in the
                        // header.
                        t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        // Prevents a second, full-width row for the same entry, which would
                        // overrun the rows counted for this plot.
                        continue;
                    }
                    // Full-width row for the entry. Columns 1 to 3 of the entry are not printed.
                    row++;
                    // This branch is reached by the contour header rows that DOCX_PrintNewZuDataMP
                    // adds to GrList when a plot has more than one contour: contour number in
                    // Col[0], "$" in Col[1], and empty strings in the rest.
                    t.Rows[row].MergeCellsEmpty(0, 11);
                    t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(PB(aNewZuData.lstZU[zuIndex - 1].GrList.Row[partIndex].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // Section 3 heading, one row for all plots. It is centred, unlike the per-plot
            // headings.
            row++;
            // Written once, after the section 2 blocks of all plots. This is the row counted by
            // the lone row++ between the section 2 and section 3 counting loops.
            t.Rows[row].MergeCellsEmpty(0, 11);
            t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("3. Сведения об образовании земельных участков путем перераспределения:").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The same 9.4-unit height as the other headings, even though this row is shared by
            // all plots.
            t.Rows[row].Height = 35.52756118774414;
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Section 3, one block per plot: heading with KNREAL, two header rows, column numbers,
            // then one row per RealList entry.
            count = aNewZuData.lstZU.Count;
            // Blocks follow the list order of the plots. The shared heading above sits only before
            // the first plot's block.
            for (int zuIndex = 1; zuIndex <= count; zuIndex++)
            {
                // This heading shows KNREAL, whereas the headings of sections 1, 2 and 4 show KN.
                row++;
                t.Rows[row].MergeCellsEmpty(0, 11);
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("Обозначение земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // DOCX_PrintNewZuDataMP assigns KNREAL only when the parent file's target code is
                // "12" or "60". For other codes it does not assign KNREAL, and whatever ZU_NMP
                // holds by default is printed.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KNREAL)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Height = 35.52756118774414;
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // First header row. Grid columns 8–11 hold the block for parts included in the
                // plot, and 1–7 the source block.
                row++;
                // The included-parts block 8–11 is 25 + 20 + 10 + 30 = 85 units wide. The next row
                // splits it into a 55-unit designation cell and a 30-unit area cell.
                t.Rows[row].MergeCellsEmpty(8, 11);
                // Merged 8–11 before 1–7, keeping index 1 on grid column 1.
                t.Rows[row].Cells[8].Paragraphs.First<Paragraph>().Append("Сведения о частях земельных участков (территориях) включаемых в состав образуемого земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                // "Источник образования" covers 1–7 here. The next row divides it into the
                // vellenixl number (1–4) and the area (5–7).
                t.Rows[row].MergeCellsEmpty(1, 7);
                // The source block 1–7 spans 5 + 20 + 7.5 + 7.5 + 20 + 5 + 5 = 70 units. Together
                // with column 0 (25) and 8–11 (85) it fills the 180 units.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Источник образования").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // "№ п/п" is a single grid column, so it is merged vertically without a horizontal
                // merge first.
                t.MergeCellsInColumn(0, row, row + 1);
                // Text goes only into the upper cell. The lower cell of the vertical pair at row +
                // 1 gets only borders.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Only side and bottom borders on the lower half, so no line crosses "№ п/п".
                t.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Second header row. Only column 0 was merged vertically, so the indices here are
                // grid columns, taken right to left: 11, 8–10, 5–7, 1–4.
                row++;
                // Area of the included part, under the 8–11 block. It is a different column from
                // the "Площадь (P), м2" under the source block in 5–7.
                t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append("Площадь (P), м2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                // The 8–10 designation cell is 55 units wide and sits over Col[3] of each RealList
                // row, the part name.
                t.Rows[row].MergeCellsEmpty(8, 10);
                t.Rows[row].Cells[8].Paragraphs.First<Paragraph>().Append("Обозначение").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                // The 5–7 cell is 30 units wide and sits over Col[2] of each RealList row.
                t.Rows[row].MergeCellsEmpty(5, 7);
                // Area under "Источник образования". The area in column 11 belongs to the
                // included-parts block.
                t.Rows[row].Cells[5].Paragraphs.First<Paragraph>().Append("Площадь (P), м2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                // The 1–4 cell is 5 + 20 + 7.5 + 7.5 = 40 units wide and sits over Col[1] of each
                // RealList row.
                t.Rows[row].MergeCellsEmpty(1, 4);
                // The vellenixl-number header spans 1–4, the widest span under the source block.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Кадастровый номер земельного участка (учетный номер кадастрового квартала)").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column numbers 1 to 5 over spans 0, 1–4, 5–7, 8–10 and 11.
                row++;
                // The column numbers are written from column 11 leftwards. Columns 11 and 0 stay
                // single cells, so this row ends with five cells over 0, 1–4, 5–7, 8–10 and 11,
                // the same spans as the data rows.
                t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(8, 10);
                t.Rows[row].Cells[8].Paragraphs.First<Paragraph>().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(5, 7);
                t.Rows[row].Cells[5].Paragraphs.First<Paragraph>().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 4);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 stays unmerged throughout this section, matching the vertical "№ п/п"
                // header above it.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // One row per RealList entry, with a 1-based counter and hence the -1. Col[0] goes
                // to column 0, Col[1] to 1–4, Col[2] to 5–7, Col[3] to 8–10 and Col[4] to 11.
                // These values are appended as they are, not through PB or RT, and they are
                // centred and not italic.
                for (int realIndex = 1; realIndex <= aNewZuData.lstZU[zuIndex - 1].RealList.Row.Count; realIndex++)
                {
                    // Each RealList entry advances row once. Unlike sections 1 and 2 there is no
                    // "$" test here, so any cell text, "$" included, prints as it is.
                    row++;
                    // Column 11 is filled first, so the 8–10, 5–7 and 1–4 merges below still
                    // address grid columns.
                    t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append(aNewZuData.lstZU[zuIndex - 1].RealList.Row[realIndex - 1].Col[4]).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[row].MergeCellsEmpty(8, 10);
                    // Col[3] is the part name: the text before the first "$" of one Parts entry in
                    // DOCX_PrintNewZuDataMP. It is "-" when the reallocation had no usable parts.
                    t.Rows[row].Cells[8].Paragraphs.First<Paragraph>().Append(aNewZuData.lstZU[zuIndex - 1].RealList.Row[realIndex - 1].Col[3]).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[row].MergeCellsEmpty(5, 7);
                    // Col[2] is the reallocation's SQ converted with plain ToString(). Unlike the
                    // coordinates and lengths in sections 1 and 2, it is not formatted with
                    // "0.00".
                    t.Rows[row].Cells[5].Paragraphs.First<Paragraph>().Append(aNewZuData.lstZU[zuIndex - 1].RealList.Row[realIndex - 1].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[row].MergeCellsEmpty(1, 4);
                    // Col[1] is the reallocation's Number. It repeats on every row produced by the
                    // same reallocation, one row per named part.
                    t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append(aNewZuData.lstZU[zuIndex - 1].RealList.Row[realIndex - 1].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Col[0] is the running counter from DOCX_PrintNewZuDataMP. It continues
                    // across all reallocations of one plot: two reallocations with two parts and
                    // one part give 1, 2 and 3. The lone dash row used when there are no
                    // reallocations shows "-" here.
                    t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(aNewZuData.lstZU[zuIndex - 1].RealList.Row[realIndex - 1].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Novacode.Alignment.center;
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // Read again for section 4. row now holds the index of the last RealList row of the
            // last plot.
            count = aNewZuData.lstZU.Count;
            // Section 4, one block per plot: heading, header, column numbers and 17 characteristic
            // rows. The counting pass reserves exactly 20 rows for this.
            for (int zuIndex = 1; zuIndex <= count; zuIndex++)
            {
                // Plot heading for section 4, with the same layout as the section 2 heading but
                // with an explicit height.
                row++;
                t.Rows[row].MergeCellsEmpty(0, 11);
                // The caption and the plot number share one paragraph, as in the section 1 and 2
                // headings. The number goes through RT and is italic and underlined.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("4. Сведения о характеристиках образуемого земельного участка ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The same 9.4-unit height as the other plot headings.
                t.Rows[row].Height = 35.52756118774414;
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Header row. The label takes 1–6, the value 7–11, and column 0 holds the item
                // number.
                row++;
                // Every row in this block merges 7–11 before 1–6, so index 1 is still grid column
                // 1 when it is merged.
                t.Rows[row].MergeCellsEmpty(7, 11);
                // The value cell spans 90 units (7–11). The caption block 1–6 spans 5 + 20 + 7.5 +
                // 7.5 + 20 + 5 = 65 units, and column 0 spans 25.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Наименование характеристик земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 is left unmerged and holds the item numbers 1 to 16 (plus 5.1) in the
                // rows below.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Column-number row, labelled 1 to 3 over 0, 1–6 and 7–11.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // The labels 3, 2 and 1 are written right to left over the 90-, 65- and 25-unit
                // spans, the same spans as each characteristic row below.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Novacode.Alignment.center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 1 onwards. Each row carries a plot value in 7–11, its caption in 1–6 and
                // its item number in column 0.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Values are italic and left-aligned. The captions in 1–6 are plain.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].Adres)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // In DOCX_PrintNewZuDataMP, Adres receives the address view only when zuOrient is
                // false, and Place and OtherPlace only when it is true. The other side gets RT of
                // an empty string. So for each plot, either item 1 or items 2 and 3 carry address
                // text.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Сведения об адресе земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // The item numbers are typed text, not computed. Inserting a row means renumbering
                // the later items by hand.
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Each later item repeats the same three-cell pattern. The 7–11 block is merged
                // and gets the value, the 1–6 block is merged and gets the caption, and column 0
                // gets the typed item number.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Place (item 2) is the view returned by GetAdressViewNotNoteOther, the second of
                // the two address calls in DOCX_PrintNewZuDataMP.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].Place)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Сведения об ином месте нахождения земельного участка, не являющегося объектом адресации, в структурированном виде").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // OtherPlace (item 3) is the RAddress out value written by that same second
                // address call. It is shown only when zuOrient is true.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].OtherPlace)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Дополнительные сведения о месте нахождения земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 4 holds the Kat value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].Kat)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // Kat is the text that dictCategoryCodeFull returns for the plot's zuCategoryCode.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Категория земель").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 5 holds the RI value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].RI)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // RI is zuUtilizationByDoc when that is non-empty. Otherwise it is zuPermisUse, a
                // line break, and the text that dictUtilizationCode gives for zuUtilizationCode.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Вид (виды) разрешенного использования земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 5.1 always shows "-"; no field of the plot feeds it. It still takes one of
                // the 20 counted rows.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT("-")).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Дополнительные сведения об использовании земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("5.1").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Field names do not follow item order. Item 6 reads KNUS3, item 12 KNUS1 and item
                // 13 KNUS2.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // KNUS3 holds the old number of type "53". If there is none it holds the number of
                // type "54", and if neither exists it holds "-". When several entries share a
                // type, the last one read wins.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KNUS3)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Реестровый номер границ территориальной зоны или в случае отсутствия такого реестрового номера ее индивидуальное обозначение (вид, тип, номер, индекс)").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 7 is the eleventh of the twenty rows in this plot's block. The heading,
                // header and column numbers take rows 1 to 3, items 1 to 5 and 5.1 take rows 4 to
                // 9, and item 6 takes row 10.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Every "<br>" in SQ becomes Environment.NewLine before RT is applied. SQ must not
                // be null, or Replace throws NullReferenceException.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].SQ.Replace("<br>", Environment.NewLine))).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // SQ is the declared area alone when no adjusted area is given, and otherwise
                // adjusted area ± error. A plot with two contours recorded as 1 and 2 gets three
                // lines here: the total, then "(1)area±error", then "(2)area±error".
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 8 holds the ZU_FORMULA value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].ZU_FORMULA)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // ZU_FORMULA is zuFormula. For a plot with more than one contour it is followed by
                // one "(record)formula" line per contour, in the same order as the area lines of
                // item 7.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Формулы, примененные для вычисления предельной погрешности определения площади земельного участка, с подставленными в такие формулы значениями и итоговые(вычисленные) значения (ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 9 holds the Size value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].Size)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // Size holds two lines, "Pмин = …" and "Pмакс = …". A negative bound leaves its
                // line empty, so when both bounds are negative the value is just a line break
                // passed through RT.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 10 holds the N_ON value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].N_ON)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // N_ON is the comma list from OKSZuSTR of the last selected object that shares
                // this plot's vellenixl number, with trailing commas trimmed. The plot itself
                // always matches, so the list comes from some selected object.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Кадастровый или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на образуемом земельном участке").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("10").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 11 holds the ZU_ISX value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].ZU_ISX)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // ZU_ISX is the text that GetNumberToString builds from the plot's previous
                // vellenixl numbers.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Кадастровые номера исходных земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("11").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 12 is KNUS1, not KNUS3, which is item 6.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KNUS1)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // KNUS1 holds the old number of type "51", the last one read when there are
                // several, or "-" when there is none.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Условный номер земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("12").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 13 is KNUS2.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].KNUS2)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // KNUS2 holds the old number of type "52", the last one read when there are
                // several, or "-" when there is none.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Учетный номер проекта межевания территории").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("13").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 14 holds the ZU_DOP value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].ZU_DOP)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // ZU_DOP is the plot's zuNoteDop, copied without further processing in
                // DOCX_PrintNewZuDataMP.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Дополнительные сведения об образовании земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("14").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 15 holds the ZU_SMEG value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].ZU_SMEG)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // ZU_SMEG is the ", "-joined list of distinct adjacent entries in first-seen
                // order. For example, entries A, B and A give "A, B,"-free "A, B", because the
                // trailing ", " is trimmed. An empty list prints as an empty string.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("15").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 16 is the twentieth and last reserved row of this plot's block. After it,
                // row points at the block's final index, and the next plot's heading follows
                // directly.
                row++;
                t.Rows[row].MergeCellsEmpty(7, 11);
                // Item 16 holds the Other value.
                t.Rows[row].Cells[7].Paragraphs.First<Paragraph>().Append(RT(aNewZuData.lstZU[zuIndex - 1].Other)).Font(new FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].MergeCellsEmpty(1, 6);
                // Other is the plot's zuNoteTXT, passed through RT.
                t.Rows[row].Cells[1].Paragraphs.First<Paragraph>().Append("Иные сведения").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append("16").Font(new FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            // Closing row. It has only the outer left border on cell 0 and the outer right border
            // on cell 11, with no merge, so the table's side lines carry down to this row.
            row++;
            // A single space at 11 pt. The cell keeps a text run even though nothing visible is
            // printed.
            t.Rows[row].Cells[0].Paragraphs.First<Paragraph>().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11.0).Alignment = Alignment.left;
            // Only the outer edge is bordered. Cells 1 to 10 of this row get no borders at all.
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cell 11 is still grid column 11 because no merge touches this row. It gets the same
            // single space at 11 pt as cell 0, so both outer cells of the closing row carry a text
            // run.
            t.Rows[row].Cells[11].Paragraphs.First<Paragraph>().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11.0).Alignment = Alignment.left;
            // The right edge mirrors cell 0's left edge.
            t.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;
            // The row height is one width unit (3.7795276641845703), the smallest height used in
            // the table.
            t.Rows[row].Height = 3.7795276641845703;
            // A 1 pt paragraph with zero spacing before and after is placed after the table.
            // Whatever the document receives next therefore starts outside the table, while adding
            // almost no height.
            Paragraph paragraph = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1.0).Spacing(0.0).SpacingAfter(0.0).SpacingBefore(0.0);
            paragraph.LineSpacing = 0f;
            // Line spacing is set to zero both through the property and through SetLineSpacing, so
            // the paragraph takes as little vertical space as the line settings allow.
            paragraph.SetLineSpacing(LineSpacingType.Line, 0f);
        }
    }
}
