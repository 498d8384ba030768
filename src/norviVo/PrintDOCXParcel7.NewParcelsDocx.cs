/*
 * Builds one bordered Word table through the Novacode DocX API from the plot list in a
 * NewZuData_NMP object, inserts it into the given document and follows it with a minimal
 * paragraph. A single counter, n1, serves twice: the first pass totals the rows the layout needs,
 * so that AddTable can create them all at once, and the second pass reuses it as the index of the
 * row being drawn. The two passes must therefore stay in step, block for block and row for row.
 * Every row starts with eleven cells. Horizontal merges run right to left, and a vertical merge
 * happens only once both rows have the same cell layout, because each merge renumbers the cells to
 * its right. Labels are fixed Russian text, while values come from plot fields and list columns,
 * most of them passed through PB before they are appended.
 */
using System;
using System.Drawing;
using Novacode;
using System.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Writes one table holding the title and five sections for every plot in aNewZuData.lstZU:
        /// boundary points, boundary parts, source parcels for redistribution, general
        /// characteristics and neighbouring plots. The table is sized by a counting pass first and
        /// then filled row by row. "$" markers in PointList and GrList are overwritten in place.
        /// When markend is set, a bookmark is added at the last neighbour row.
        /// </summary>
        public void DOCX_NewZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {

            // Forces a blocking full garbage collection before the table is built. Nothing in the
            // output depends on it.
            GC.Collect();
            // First pass: counts the table rows, because AddTable is given the row count when the
            // table is created. Each block below mirrors one section of the drawing pass. If a
            // section writes more rows than are counted here, t.Rows[n1] runs past the last row
            // and throws. The start value of 2 covers the title row and the section 1 heading.
            int n1 = 1 + 1;
            // n2 is reloaded from lstZU.Count before every section in both passes. Nothing in this
            // method adds or removes plots, so each section works through the same number of
            // plots, and each drawing loop covers exactly the plots its counting loop reserved
            // rows for.
            int n2 = aNewZuData.lstZU.Count;
            // Section 1 per plot: a plot heading, a zone row, two header rows and a column-number
            // row (five rows), then one row per PointList entry.
            for (int i = 1; i <= n2; i++)
            {
                // These five increments pair one for one with the five n1 = n1 + 1 steps that open
                // each plot in the section 1 drawing loop: plot heading, zone row, upper header,
                // lower header and column numbers. A fixed row added to or removed from that loop
                // needs the same change here, or the drawing pass and the reserved rows drift
                // apart.
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                // This pass reads Col[0] and Col[1] of every PointList row before AddTable is
                // called. A null PointList, Row or Col on any plot, or a Col with fewer than two
                // entries, therefore throws here, before any table has been added to the document.
                for (int j = 0; j < aNewZuData.lstZU[i - 1].PointList.Row.Count; j++)
                {
                    // A caption row and a point row each take exactly one table row, so both
                    // branches add one. The test matches the drawing pass so the two passes agree
                    // on which rows are captions.
                    if (!(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].PointList.Row[j].Col[0] != String.Empty))
                    {
                        n1 = n1 + 1;
                    }
                    else
                    {
                        n1 = n1 + 1;
                    }
                }
            }

            // Section 2: one shared heading. Then per plot: a plot heading, two header rows and a
            // column-number row (four rows), plus one row per GrList entry, caption or not.
            n1 = n1 + 1;
            // Worked example of the total: one plot with 3 PointList rows gives 2 + 5 + 3 = 10
            // after section 1. With 2 GrList rows, section 2 adds 1 + 4 + 2, which makes 17.
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                // Only Count is read for GrList in this pass, and its entries are not inspected. A
                // GrList row with too few columns therefore passes this pass and throws only when
                // the drawing pass reaches it, after the table is already in the document.
                for (int j = 0; j < aNewZuData.lstZU[i - 1].GrList.Row.Count; j++)
                {
                    n1 = n1 + 1;
                }
            }

            // Section 3: one shared heading, then a fixed block per plot (a plot heading, two header
            // rows and a column-number row) plus one row per RealList entry. Here j runs from 1 to
            // Count, which still adds exactly Count rows.
            n1 = n1 + 1;
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                // As with GrList, RealList entries are only counted here. Their columns are first
                // read when section 3 is drawn, where each entry needs five of them.
                for (int j = 1; j <= aNewZuData.lstZU[i - 1].RealList.Row.Count; j++)
                {
                    n1 = n1 + 1;
                }
            }


            // Section 4: one shared heading, then fourteen rows per plot. These are the plot
            // heading, the header row, the column-number row and eleven value rows: items 1 to 7,
            // three rows for item 8, and item 9.
            n1 = n1 + 1;
            // Continuing the example, one RealList row makes section 3 add 1 + 4 + 1, giving 23,
            // and section 4 adds 1 + 14, giving 38.
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {

                // Unlike the other sections, this per-plot count reads no list. Section 4
                // therefore reserves the same block for every plot, whatever that plot's lists
                // hold.
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;

            }

            // Section 5 has no shared heading, because each plot's block opens with its own
            // numbered heading. The fixed part is therefore three rows per plot (heading, header,
            // column numbers) plus one per SmegZuList entry.
            for (int i = 0; i < aNewZuData.lstZU.Count; i++)
            {
                n1 = n1 + 1;
                n1 = n1 + 1;
                n1 = n1 + 1;
  
                // Finishing the example, 2 SmegZuList rows make this plot add 3 + 2, so n1 ends at
                // 43 and the table is created with 44 rows once the closing row is added.
                for (int j = 0; j < aNewZuData.lstZU[i].SmegZuList.Row.Count; j++)
                    n1 = n1 + 1;
            }

            // The +1 is the narrow closing row written last. With no plots n1 ends at 5 and n is
            // 6: the title, the headings of sections 1 to 4 and the closing row. One plot whose
            // lists are all empty gives n = 36.
            int n = n1 + 1;
            // Eleven columns form the grid every row is cut from. All merge ranges below are given
            // in these original column numbers, before any shift.
            var table1 = document.AddTable(n, 11);
            // This aligns the table as a block against the right of the page. Text alignment
            // inside the cells is a separate matter, set on each cell paragraph as the text is
            // appended.
            table1.Alignment = Alignment.right;
            // TableNormal draws no grid. Every visible line comes from the SetBorder calls below,
            // and a side that is not set shows no line.
            table1.Design = TableDesign.TableNormal;
            table1.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table in the document and returns it. All later edits go
            // through t, the returned table.
            Table t = document.InsertTable(table1);
            // Widths are set on every row while each row still has eleven cells. After a merge the
            // Cells indexes shift, and Cells[10] no longer exists in a merged row. The eleven
            // widths add up to 680.31.
            for (int i = 0; i <= n - 1; i++)
            {
                // A row is never split across a page break; a row that does not fit moves to the
                // next page whole.
                t.Rows[i].BreakAcrossPages = false;
                // Columns 0 and 8 get the same width, as do columns 2, 5 and 9, then 1, 6 and 7,
                // then 3 and 4. Column 10 is the widest. The loop covers every reserved row,
                // including the closing row at index n - 1.
                t.Rows[i].Cells[0].Width = 94.48819F;
                t.Rows[i].Cells[1].Width = 18.897639F;
                t.Rows[i].Cells[2].Width = 75.59055F;
                t.Rows[i].Cells[3].Width = 28.346458F;
                t.Rows[i].Cells[4].Width = 28.346458F;
                t.Rows[i].Cells[5].Width = 75.59055F;
                t.Rows[i].Cells[6].Width = 18.897639F;
                t.Rows[i].Cells[7].Width = 18.897639F;
                t.Rows[i].Cells[8].Width = 94.48819F;
                t.Rows[i].Cells[9].Width = 75.59055F;
                t.Rows[i].Cells[10].Width = 151.18110F;
            }

            // Row 0 is the title across all eleven columns. After MergeCellsEmpty(0, 10) the row
            // holds a single cell, Cells[0].
            t.Rows[0].MergeCellsEmpty(0, 10);
            // Font and FontSize apply to the text just appended. Alignment is a paragraph property
            // and covers the whole cell paragraph.
            t.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об образуемых земельных участках").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // Each fully boxed cell in this method gets its four sides through four separate
            // SetBorder calls, in the order right, left, top, bottom. Each call builds a new
            // single, size-one black Border.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // A fixed height is given only to full-width heading rows. Other rows grow with their
            // text.
            t.Rows[0].Height = 35.527561F;
            // Centring places the title in the middle of the fixed-height row set just above, not
            // at its top.
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // From here n1 is no longer the counted total but the index of the row being written.
            // Each block advances n1 before writing t.Rows[n1], so after a block n1 points at that
            // block's last row.
            n1 = 1;
            // Row 1 is the section 1 heading and the second of the two rows in the starting value
            // 1 + 1 of the counting pass. The title in row 0 is the only row written without going
            // through n1.
            t.Rows[n1].MergeCellsEmpty(0, 10);
            // Every Append here builds a new System.Drawing FontFamily by name. That constructor
            // throws ArgumentException when Times New Roman is not installed on the machine that
            // runs this code. Section headings use size 10 bold, against 12 for the title.
            t.Rows[n1].Cells[0].Paragraphs.First().Append("1. Сведения о характерных точках границ образуемых земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Height = 35.527561F;
            t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Plots are counted from 1 and read as lstZU[i - 1]. An empty lstZU skips the loop and
            // leaves only the section heading. A null lstZU throws at Count.
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {
                // This opening increment steps past the last row of the previous block. The plot
                // heading therefore lands directly below the section heading for the first plot,
                // and directly below the last point or caption row of the previous plot for later
                // ones.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(0, 10);
                // The label and the plot value share one paragraph. The second Append sets no
                // alignment, so it keeps the left alignment set by the first.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                // KN goes in as a second run of the same paragraph. Bold is not called on this
                // run, so the value is italic and underlined but not bold, while the label run
                // before it keeps its bold.
                t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Height = 35.527561F;
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Second fixed row of the plot block: the zone row, which also spans the full
                // width.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(0, 10);
                // The zone label is appended without Bold, and the KN_ZON run after it is
                // underlined but not italic. This row therefore reads lighter than the plot
                // heading above it, although it has the same fixed height.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Height = 35.527561F;
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // n1 and n1 + 1 are the two header rows of the point list. Both belong to the five
                // fixed rows counted per plot.
                n1 = n1 + 1;
                // Column 10 is joined vertically across the two header rows before any horizontal
                // merge. At that point both rows still have eleven cells, so index 10 is the same
                // column in each.
                t.MergeCellsInColumn(10, n1, n1 + 1);
                // The caption goes into the upper cell of the vertical merge. The lower cell stays
                // empty and only supplies the side lines set below.
                t.Rows[n1].Cells[10].Paragraphs.First().Append("Описание закрепления точки").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Centring the upper cell places the caption in the middle of the merged two-row
                // block rather than at its top.
                t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                // The lower half of a vertically merged block is still a cell of its own row and
                // keeps its own borders. Its left and right lines are set here so the block's
                // sides run through both rows. The top line comes from the upper half.
                t.Rows[(n1 + 1)].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[(n1 + 1)].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Merges in a row run right to left: cell 10 is handled first, then 6–9, 2–5 and
                // 0–1. Joining a block shifts every later cell index down. If 0–1 were merged
                // first, Cells[6] would no longer be original column 6.
                t.Rows[n1].MergeCellsEmpty(6, 9);
                t.Rows[(n1 + 1)].MergeCellsEmpty(6, 9);
                // Column 6 is merged vertically only after both header rows have joined 6–9. Index
                // 6 then names the same four-column block in each row.
                t.MergeCellsInColumn(6, n1, n1 + 1);
                // Cells[6] here is the 6–9 block joined just above, now also merged down into the
                // lower header row.
                t.Rows[n1].Cells[6].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[(n1 + 1)].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[(n1 + 1)].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Only the upper row joins 2–5, giving one caption over both coordinates. The
                // lower row keeps these columns apart for the X and Y captions.
                t.Rows[n1].MergeCellsEmpty(2, 5);
                // At this point the upper header row holds [0], [1], [2] = columns 2–5, [3] = 6–9
                // and [4] = 10, so the coordinates caption spans four of the original columns.
                t.Rows[n1].Cells[2].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // Columns 0–1 are joined in both rows before column 0 is merged vertically, for
                // the same reason as 6–9.
                t.Rows[n1].MergeCellsEmpty(0, 1);
                t.Rows[(n1 + 1)].MergeCellsEmpty(0, 1);
                // After both 0–1 merges the upper row holds four cells: [0] = 0–1, [1] = 2–5, [2]
                // = 6–9, [3] = 10. Index 0 names the designation block in both header rows when it
                // is merged down.
                t.MergeCellsInColumn(0, n1, n1 + 1);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Lower half of the merged designation cell: side lines only.
                t.Rows[(n1 + 1)].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[(n1 + 1)].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The vertical merges of the designation, Mt and fixing-description blocks already
                // reach this lower row. Only the X and Y captions are still to be written in it.
                n1 = n1 + 1;
                // In this lower header row the earlier merges of 6–9 and 0–1 have already
                // renumbered the cells. The row now holds [0] = columns 0–1, [1] to [4] = original
                // columns 2 to 5, [5] = columns 6–9 and [6] = column 10. So MergeCellsEmpty(3, 4)
                // joins original columns 4–5 for Y, and MergeCellsEmpty(1, 2) joins original
                // columns 2–3 for X. The 3–4 merge comes first so the 1–2 merge cannot move it.
                t.Rows[n1].MergeCellsEmpty(3, 4);
                // Cells[3] is the block of original columns 4–5 joined just above, so the Y
                // caption sits over the cells that receive Col[2].
                t.Rows[n1].Cells[3].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // X sits over original columns 2–3, the cell that receives Col[1] in each point
                // row. Y sits over columns 4–5, which receive Col[2].
                t.Rows[n1].MergeCellsEmpty(1, 2);
                // After this merge the lower header row holds [0] = 0–1, [1] = 2–3, [2] = 4–5, [3]
                // = 6–9 and [4] = 10, the same five-cell layout the point rows end with.
                t.Rows[n1].Cells[1].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column-number row: groups 0–1, 2–3, 4–5, 6–9 and 10 are numbered 1 to 5, the
                // same split the point rows use. The order is right to left, so each merge leaves
                // the lower indexes unmerged.
                n1 = n1 + 1;
                // The column-number row has not been merged yet, so Cells[10] is still original
                // column 10 when the 5 is written. Once 6–9 is joined, the same cell becomes
                // Cells[7].
                t.Rows[n1].Cells[10].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                // Joining 6–9 here makes the Mt column number span the same four columns as the Mt
                // caption above it.
                t.Rows[n1].MergeCellsEmpty(6, 9);
                t.Rows[n1].Cells[6].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                // Only columns to the right of column 4 have been joined in this row so far, so
                // Cells[4] and Cells[5] are still original columns 4 and 5.
                t.Rows[n1].MergeCellsEmpty(4, 5);
                t.Rows[n1].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                // In the same way Cells[2] and Cells[3] keep their original positions until this
                // merge joins them under number 2.
                t.Rows[n1].MergeCellsEmpty(2, 3);
                t.Rows[n1].Cells[2].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // This last merge leaves the row with five cells, [0] = 0–1 up to [4] = 10, one
                // for each column number from 1 to 5.
                t.Rows[n1].MergeCellsEmpty(0, 1);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The count is read once per plot and equals the count used in the counting pass.
                // The rows drawn here therefore match the rows reserved.
                int n3 = aNewZuData.lstZU[i - 1].PointList.Row.Count;
                // An empty PointList skips this loop and leaves the plot with its five fixed rows
                // only. The next plot, or the section 2 heading, follows directly below the
                // column-number row.
                for (int j = 0; j < n3; j++)
                {
                    // A row whose Col[1] is "$" and whose Col[0] is not empty becomes a caption
                    // row: it spans all eleven columns and shows Col[0] alone. Every other row is
                    // a point row with five values. A null Col[0] also counts as not empty here.
                    // The & operator evaluates both sides, so Col[0] is read for every row and
                    // each row needs at least two columns.
                    if (!(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].PointList.Row[j].Col[0] != String.Empty))
                    {
                        // A "$" with an empty Col[0] is drawn as an ordinary point row, and the
                        // marker is blanked first so it never prints. This writes into the
                        // caller's data. After the call that row holds "" instead of "$", and a
                        // later pass over the same object finds no marker.
                        if (aNewZuData.lstZU[i - 1].PointList.Row[j].Col[1] == "$") { aNewZuData.lstZU[i - 1].PointList.Row[j].Col[1] = ""; };
                        // The row index advances only inside each branch, so one PointList entry
                        // is always one table row.
                        n1 = n1 + 1;
                        // Point rows read Col[0] to Col[4], so each needs at least five columns.
                        // Col[4] goes to column 10, Col[3] to 6–9, Col[2] to 4–5, Col[1] to 2–3
                        // and Col[0] to 0–1.
                        t.Rows[n1].Cells[10].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                        // From here the point row is merged right to left exactly as the
                        // column-number row above it was, so each value lands under its own column
                        // number.
                        t.Rows[n1].MergeCellsEmpty(6, 9);
                        t.Rows[n1].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                        // Only 6–9 has been joined so far in this row, so Cells[4] and Cells[5]
                        // are still original columns 4 and 5 when they are merged for Col[2].
                        t.Rows[n1].MergeCellsEmpty(4, 5);
                        t.Rows[n1].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                        // Cells[2] and Cells[3] are untouched by the merges to their right and
                        // join here into the block under X.
                        t.Rows[n1].MergeCellsEmpty(2, 3);
                        t.Rows[n1].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                        // After this merge the point row holds [0] = 0–1, [1] = 2–3, [2] = 4–5,
                        // [3] = 6–9 and [4] = 10, matching the column-number row cell for cell.
                        t.Rows[n1].MergeCellsEmpty(0, 1);
                        // The point designation in Col[0] gets the same italic, left-aligned style
                        // as the other four values of the row.
                        t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        n1 = n1 + 1;
                        // Caption row: all eleven columns joined, with Col[0] centred. Only Col[0]
                        // and Col[1] are read, so two columns are enough for such a row.
                        t.Rows[n1].MergeCellsEmpty(0, 10);
                        // Example: a row with Col[0] = "Contour 1" and Col[1] = "$" is drawn as
                        // one italic, centred line reading Contour 1 across the whole table.
                        // Nothing from Col[2] onwards is read for it.
                        t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PointList.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
            }


            // The section 2 heading follows the last row of the last plot directly; no row is left
            // between sections.
            n1 = n1 + 1;
            // This is the row reserved by the single increment placed before the section 2
            // counting loop.
            t.Rows[n1].MergeCellsEmpty(0, 10);
            // Section headings 2 to 4 use the same size 10, bold, centred style as the section 1
            // heading.
            t.Rows[n1].Cells[0].Paragraphs.First().Append("2. Сведения о частях границ образуемых земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Height = 35.527561F;
            t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // n2 is reloaded for section 2, and the loop again counts plots from 1 and reads
            // lstZU[i - 1].
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {
                // Each section 2 plot block opens with the same full-width heading as in section
                // 1, again labelled with KN.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(0, 10);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                // As in section 1, KN is appended after the label as an italic, underlined run
                // without bold.
                t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Height = 35.527561F;
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Two-row header for boundary parts: n1 is the upper row and n1 + 1 the lower.
                n1 = n1 + 1;
                // Columns 7–10 are joined in both header rows before column 7 is merged
                // vertically. Index 7 therefore names the same block in each row.
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // The lower header row is still whole when this merge runs, so 7–10 are original
                // columns in it as well.
                t.Rows[n1 + 1].MergeCellsEmpty(7, 10);
                // Both header rows now hold [0] to [6] plus [7] = 7–10, so index 7 is the same
                // block in each when it is merged down.
                t.MergeCellsInColumn(7, n1, n1 + 1);
                // The description caption goes into the upper half of the 7–10 block. The lower
                // half gets its side and bottom lines further down, once its shifted index is
                // known.
                t.Rows[n1].Cells[7].Paragraphs.First().Append("Описание прохождения части границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // Columns 3–6 are joined in both rows next. The 7–10 block has already been merged
                // vertically, so the index shift this causes to its right no longer matters. Index
                // 3 is still columns 3–6 in both rows when column 3 is merged vertically.
                t.Rows[n1].MergeCellsEmpty(3, 6);
                t.Rows[n1 + 1].MergeCellsEmpty(3, 6);
                t.MergeCellsInColumn(3, n1, n1 + 1);
                // Cells[3] now spans original columns 3 to 6 in the upper row and, through the
                // vertical merge, in the row below.
                t.Rows[n1].Cells[3].Paragraphs.First().Append("Горизонтальное проложение (S), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // Only the upper row joins 0–2 under one caption. The lower row splits that span
                // into "from" (column 0) and "to" (columns 1–2).
                t.Rows[n1].MergeCellsEmpty(0, 2);
                // With 0–2 joined, the upper row holds [0] = 0–2, [1] = 3–6 and [2] = 7–10.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение части границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The lower header row already carries the 7–10 and 3–6 merges, so it holds [0],
                // [1], [2], [3] = columns 3–6 and [4] = columns 7–10.
                n1 = n1 + 1;
                // None of this row's merges so far starts at column 0, so Cells[0] is still
                // original column 0 when the "from" caption is written.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // After joining 1–2 the lower row holds [0], [1] = columns 1–2, [2] = columns 3–6
                // and [3] = columns 7–10.
                t.Rows[n1].MergeCellsEmpty(1, 2);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Cells[2] and Cells[3] are the lower halves of the S block and the description
                // block merged vertically above. They get left, right and bottom lines only,
                // because the top line belongs to the upper half.
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Column numbers 1 to 4 sit over groups 0, 1–2, 3–6 and 7–10, the split the
                // boundary-part rows use.
                n1 = n1 + 1;
                // The number row is merged in the same right-to-left order as the header: 7–10,
                // then 3–6, then 1–2. Column 0 is left alone.
                t.Rows[n1].MergeCellsEmpty(7, 10);
                t.Rows[n1].Cells[7].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // Cells[3] is still original column 3 here, since only 7–10 has been joined to its
                // right.
                t.Rows[n1].MergeCellsEmpty(3, 6);
                t.Rows[n1].Cells[3].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // After 1–2 the row holds [0], [1] = 1–2, [2] = 3–6 and [3] = 7–10, the same
                // groups as the header above.
                t.Rows[n1].MergeCellsEmpty(1, 2);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 is never merged in section 2, so the 1 goes straight into Cells[0].
                t.Rows[n1].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // This is the same Count the counting pass added for section 2, so the loop fills
                // exactly the rows reserved for this plot.
                int n3 = aNewZuData.lstZU[i - 1].GrList.Row.Count;
                // An empty GrList skips the loop, which leaves this plot with only its four fixed
                // rows in section 2.
                for (int j = 0; j < n3; j++)
                {
                    // The same caption rule as in the point list applies. Ordinary rows read
                    // Col[0] to Col[3], so they need at least four columns.
                    if (!(aNewZuData.lstZU[i - 1].GrList.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].GrList.Row[j].Col[0] != String.Empty))
                    {
                        // As in the point list, a lone "$" is blanked in the caller's GrList
                        // before it is printed. Later reads of the same row see "".
                        if (aNewZuData.lstZU[i - 1].GrList.Row[j].Col[1] == "$") { 
                            aNewZuData.lstZU[i - 1].GrList.Row[j].Col[1] = ""; };
                        // Both branches take one row per GrList entry, so caption rows and
                        // ordinary rows each use one reserved row.
                        n1 = n1 + 1;
                        // Merged right to left: 7–10, 3–6, then 1–2. Column 0 is never merged, so
                        // its index is unaffected.
                        t.Rows[n1].MergeCellsEmpty(7, 10);
                        // Col[3] is written while the 7–10 block is still Cells[7]. After the 3–6
                        // merge below, the same block becomes Cells[4].
                        t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].GrList.Row[j].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                        t.Rows[n1].MergeCellsEmpty(3, 6);
                        t.Rows[n1].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].GrList.Row[j].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                        // Columns 1 and 2 are still in their original positions here, because only
                        // blocks to their right have been joined.
                        t.Rows[n1].MergeCellsEmpty(1, 2);
                        t.Rows[n1].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].GrList.Row[j].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                        // The row now holds [0], [1] = 1–2, [2] = 3–6 and [3] = 7–10. So Col[0]
                        // falls under "from", Col[1] under "to", Col[2] under the horizontal
                        // distance and Col[3] under the description.
                        t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].GrList.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        // The caption branch reads only Col[0] and Col[1] and joins all eleven
                        // columns, as in section 1.
                        n1 = n1 + 1;
                        t.Rows[n1].MergeCellsEmpty(0, 10);
                        t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].GrList.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
            }


            // The section 3 heading follows the last row written for section 2 and matches the
            // single increment before the section 3 counting loop.
            n1 = n1 + 1;
            t.Rows[n1].MergeCellsEmpty(0, 10);
            t.Rows[n1].Cells[0].Paragraphs.First().Append("3. Сведения об образовании земельных участков путем перераспределения").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Height = 35.527561F;
            t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // n2 is reloaded for section 3. Each plot block here holds four fixed rows followed by
            // its RealList rows.
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(0, 10);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                // This section labels each plot with KNREAL; the other four sections use KN.
                t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KNREAL)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Height = 35.527561F;
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Two-row header: the upper row holds two group captions and the blank column-0
                // cell. The lower row holds the five column captions.
                n1 = n1 + 1;
                // Right to left again: 8–10 is merged first, then 1–7, so index 1 is still
                // original column 1 when it is merged.
                t.Rows[n1].MergeCellsEmpty(8, 10);
                // Cells[8] is the 8–10 block joined just above. Nothing to its left has been
                // merged yet.
                t.Rows[n1].Cells[8].Paragraphs.First().Append("Сведения о частях земельных участков (территориях) включаемых в состав образуемого земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                // After 8–10 and then 1–7, the upper row holds [0], [1] = 1–7 and [2] = 8–10.
                t.Rows[n1].MergeCellsEmpty(1, 7);
                // The 1–7 caption stands over the lower groups 1–4 and 5–7, and the 8–10 caption
                // over the lower groups 8–9 and 10.
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Источник образования").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 is merged vertically across both header rows. The upper row's merges
                // touched only columns 1 and up, and the lower row is still whole, so index 0 is
                // the same column in both.
                t.MergeCellsInColumn(0, n1, n1 + 1);
                // The merged column-0 header holds only a single space.
                t.Rows[n1].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Lower half of the column-0 block: side and bottom lines only, no top.
                t.Rows[n1 + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The lower row still has eleven cells, so Cells[10] is original column 10. Its
                // groups end up as 1–4, 5–7, 8–9 and 10, under the two captions of the upper row.
                n1 = n1 + 1;
                t.Rows[n1].Cells[10].Paragraphs.First().Append("Площадь (P), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                // Column 10 has its caption already, so 8–9 is joined next. Cells[8] is still
                // original column 8, because only column 10 lies to its right.
                t.Rows[n1].MergeCellsEmpty(8, 9);
                t.Rows[n1].Cells[8].Paragraphs.First().Append("Обозначение").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(5, 7);
                // The same area caption appears twice in this row, once under each group of the
                // upper row: here over 5–7 and earlier over column 10.
                t.Rows[n1].Cells[5].Paragraphs.First().Append("Площадь (P), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                // Joining 1–4 last leaves the lower header row as [0], [1] = 1–4, [2] = 5–7, [3] =
                // 8–9 and [4] = 10.
                t.Rows[n1].MergeCellsEmpty(1, 4);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Кадастровый номер земельного участка (учетный номер кадастрового квартала)").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column numbers 1 to 5 sit over 0, 1–4, 5–7, 8–9 and 10.
                n1 = n1 + 1;
                // Column numbers are written right to left into a row that is still whole,
                // beginning with Cells[10].
                t.Rows[n1].Cells[10].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                // The number row repeats the header merges 8–9, 5–7 and 1–4 in the same order, so
                // each number stands over its caption.
                t.Rows[n1].MergeCellsEmpty(8, 9);
                t.Rows[n1].Cells[8].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(5, 7);
                t.Rows[n1].Cells[5].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 4);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 is never merged in section 3, so the 1 goes directly into Cells[0].
                t.Rows[n1].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // One row per RealList entry. Because j starts at 1 the entry read is Row[j - 1],
                // and each entry needs five columns.
                for (int j = 1; j <= aNewZuData.lstZU[i - 1].RealList.Row.Count; j++)
                {
                    // RealList rows get no "$" caption test, so every entry becomes a five-value
                    // row whatever its Col[1] holds.
                    n1 = n1 + 1;
                    // RealList values are appended as they stand, without PB, and are set centred
                    // and upright. The other sections set their values left-aligned and italic.
                    t.Rows[n1].Cells[10].Paragraphs.First().Append(aNewZuData.lstZU[i - 1].RealList.Row[j - 1].Col[4]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                    // Col[3] goes to the 8–9 block, Col[2] to 5–7, Col[1] to 1–4 and Col[0] to
                    // column 0, under column numbers 4, 3, 2 and 1. Col[4] has already gone to
                    // column 10 under number 5.
                    t.Rows[n1].MergeCellsEmpty(8, 9);
                    t.Rows[n1].Cells[8].Paragraphs.First().Append(aNewZuData.lstZU[i - 1].RealList.Row[j - 1].Col[3]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[n1].MergeCellsEmpty(5, 7);
                    t.Rows[n1].Cells[5].Paragraphs.First().Append(aNewZuData.lstZU[i - 1].RealList.Row[j - 1].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[n1].MergeCellsEmpty(1, 4);
                    t.Rows[n1].Cells[1].Paragraphs.First().Append(aNewZuData.lstZU[i - 1].RealList.Row[j - 1].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    t.Rows[n1].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[i - 1].RealList.Row[j - 1].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            // Section 4 heading, one full-width row, matching the single increment before the
            // section 4 counting loop.
            n1 = n1 + 1;
            t.Rows[n1].MergeCellsEmpty(0, 10);
            t.Rows[n1].Cells[0].Paragraphs.First().Append("4. Общие сведения об образуемых земельных участках").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Height = 35.527561F;
            t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // n2 is reloaded for section 4, and each plot here receives exactly the fourteen rows
            // counted for it.
            n2 = aNewZuData.lstZU.Count;
            for (int i = 1; i <= n2; i++)
            {
                // Plot heading, full width, in the same form as in sections 1 and 2.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(0, 10);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение земельного участка  ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;
                t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Height = 35.527561F;
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Header row: the item number in column 0, the characteristic name across 1–6 and
                // the value across 7–10.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                t.Rows[n1].Cells[7].Paragraphs.First().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // After 7–10 and then 1–6 the header row holds [0], [1] = 1–6 and [2] = 7–10.
                // Every section 4 row that carries text ends with these three groups.
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Наименование характеристик земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // The item-number caption stays in the unmerged column 0.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Numbers 3, 2 and 1 are written right to left, after the same 7–10 and 1–6 merges
                // as the header row, so each sits under its caption.
                t.Rows[n1].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Each value row puts the value in 7–10, the label in 1–6 and the item number in
                // column 0. Joining 7–10 first keeps index 1 at original column 1 for the next
                // merge.
                n1 = n1 + 1;
                // Value row for item 1. n1 has just stepped past the column-number row.
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Adres is written while the value block is still Cells[7]. After the 1–6 merge
                // below, the same block becomes Cells[2].
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Adres)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                // Labels in the value rows are plain and left-aligned, neither bold nor italic.
                // Only the values are italic.
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Адрес земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Item numbers in the value rows are left-aligned, while the numbers in the
                // column-number row above are bold and centred.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 2 holds two values in one cell, separated so that they line up with the two
                // parts of the label.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Place is the first of three italic runs in the value paragraph. The separator
                // and OtherPlace follow it in the same paragraph.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Place)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                // The " \n\n" between Place and OtherPlace mirrors the " \n\n" inside the label
                // text in cells 1–6. That pairs each value with its half of the label.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(" \n\n")).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].OtherPlace)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Местоположение земельного участка в структурированном виде в соответствии с федеральной информационной адресной системой (при отсутствии адреса земельного участка) \n\nДополнительные сведения о местоположении земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Items 3 to 7 follow one pattern: the value goes into the 7–10 block, the label
                // into 1–6 and the item number into column 0, one row each.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Kat is written into the value block of item 3.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Kat)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Категория земель").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // RI is written into the value block of item 4.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].RI)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Вид разрешенного использования").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 5 is the only value row whose text is changed before it is appended.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Replace is called on SQ before PB, so a null SQ throws NullReferenceException
                // here. Every "<br>" in SQ is turned into Environment.NewLine before the text is
                // appended.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].SQ.Replace("<br>", Environment.NewLine))).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Size is written into the value block of item 6.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Size)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // N_ON is written into the value block of item 7.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].N_ON)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Кадастровые или иные номера объектов недвижимости, расположенных на земельном участке").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].Cells[0].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Item 8 spans three rows (KNUS1, KNUS2, KNUS3), and its number cell is merged
                // over all three.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // KNUS1 is the first of the three item 8 values. Each has its own label in columns
                // 1–6.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KNUS1)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // The 1–6 merge leaves column 0 alone, which the vertical merge of column 0 below
                // relies on.
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Условный номер земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 is merged over n1 to n1 + 2. This row has only had merges that start at
                // column 1, and the two rows below are still whole, so index 0 is original column
                // 0 in all three. The two lower rows write no item number of their own.
                t.MergeCellsInColumn(0, n1, n1 + 2);
                // The 8 is written into the top cell of the merged block, so it appears once for
                // all three rows.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Lower cells of the merged item-8 number: side and bottom lines only, no top.
                t.Rows[n1 + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1 + 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The two lower item-8 rows merge only 7–10 and 1–6. Column 0 stays as the
                // continuation of the merged number cell.
                n1 = n1 + 1;
                // Second item 8 row, with KNUS2 and its own label. Its Cells[0] is the middle part
                // of the merged number cell and receives no text.
                t.Rows[n1].MergeCellsEmpty(7, 10);
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KNUS2)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Учетный номер проекта межевания территории").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Third and last item 8 row, with KNUS3. Its Cells[0] is the bottom part of the
                // merged number cell.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KNUS3)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Реестровый номер границ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Item 9 is the last of the fourteen rows per plot: three fixed rows, seven single
                // items, three rows for item 8, and this one.
                n1 = n1 + 1;
                t.Rows[n1].MergeCellsEmpty(7, 10);
                // Other is written into the value block of item 9.
                t.Rows[n1].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Other)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(1, 6);
                t.Rows[n1].Cells[1].Paragraphs.First().Append("Иные сведения").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // After item 9 the plot's section 4 block is complete. The next plot's heading, or
                // the first section 5 heading, follows directly below.
                t.Rows[n1].Cells[0].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }

            // This loop is zero-based, unlike the earlier section loops. Here lstZU[i] is the same
            // plot as lstZU[i - 1] there.
            int n4 = aNewZuData.lstZU.Count;
            for (int i = 0; i < n4; i++)
            {
                // Each plot gets its own section 5 heading naming the plot, so this heading
                // repeats once per plot.
                n1 = n1 + 1;
                // This heading is full width with the fixed heading height, and its fixed text is
                // followed by the plot's KN.
                t.Rows[n1].MergeCellsEmpty(0, 10);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("5. Сведения о земельных участках, смежных с образуемым земельным участком с обозначением ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                // As in the plot headings of sections 1, 2 and 4, KN is appended as an italic,
                // underlined run after the bold label.
                t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].KN)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Height = 35.527561F;
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Header: point or part designation in 0–1, neighbouring numbers in 2–7 and
                // holders in 8–10, merged right to left.
                n1 = n1 + 1;
                // The header is merged 8–10, then 2–7, then 0–1. That order leaves the row as [0]
                // = 0–1, [1] = 2–7 and [2] = 8–10.
                t.Rows[n1].MergeCellsEmpty(8, 10);
                t.Rows[n1].Cells[8].Paragraphs.First().Append("Сведения о правообладателях смежных земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(2, 7);
                t.Rows[n1].Cells[2].Paragraphs.First().Append("Кадастровые номера земельных участков, смежных с образуемым земельным участком").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(0, 1);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("Обозначение характерной точки или части границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Column numbers 1 to 3 over the same three groups.
                n1 = n1 + 1;
                // The column-number row uses the same three merges in the same order, so numbers
                // 3, 2 and 1 sit over the three header captions.
                t.Rows[n1].MergeCellsEmpty(8, 10);
                t.Rows[n1].Cells[8].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(2, 7);
                t.Rows[n1].Cells[2].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[n1].MergeCellsEmpty(0, 1);
                t.Rows[n1].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // One row per SmegZuList entry, reading Col[0] to Col[2]. An empty list leaves the
                // plot with only its heading, header and number rows.
                int n5 = aNewZuData.lstZU[i].SmegZuList.Row.Count;
                // An empty neighbour list skips this loop and the bookmark test inside it, so such
                // a plot never receives the end bookmark.
                for (int k = 0; k < n5; k++)
                {
                    // Each neighbour row uses the header's groups 0–1, 2–7 and 8–10, merged right
                    // to left.
                    n1 = n1 + 1;
                    // Neighbour rows are merged in the same 8–10, 2–7, 0–1 order as the header.
                    t.Rows[n1].MergeCellsEmpty(8, 10);
                    // Col[2] goes into the 8–10 block under the holders caption, and Col[1] and
                    // Col[0] follow into 2–7 and 0–1.
                    t.Rows[n1].Cells[8].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].SmegZuList.Row[k].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // Only the last entry of a plot's neighbour list can receive the end bookmark.
                    if (k == aNewZuData.lstZU[i].SmegZuList.Row.Count - 1)
                    {
                        t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        // With markend set, the bookmark is appended after the text of cell 8 in
                        // this last row, but only for the last plot that has neighbour rows, so
                        // the table holds it once.
                        if(markend && aNewZuData.lstZU.Skip(i + 1).All(z => z.SmegZuList.Row.Count == 0)) t.Rows[n1].Cells[8].Paragraphs.First().AppendBookmark("_TOREF$END$00008");
                    }
                    else
                        t.Rows[n1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // Example for the bookmark test above: with neighbour counts 2, 0, 3 and 0,
                    // plot index 2 is the only plot whose later plots all have empty lists, so its
                    // third row carries the bookmark. If every list is empty, no neighbour row is
                    // drawn and no bookmark is added.
                    t.Rows[n1].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    // After 8–10 is joined, Cells[2] to Cells[7] are still original columns 2 to
                    // 7.
                    t.Rows[n1].MergeCellsEmpty(2, 7);
                    t.Rows[n1].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].SmegZuList.Row[k].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    if (k == aNewZuData.lstZU[i].SmegZuList.Row.Count - 1)
                        t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    else
                        t.Rows[n1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    // The last merge leaves the row as [0] = 0–1, [1] = 2–7 and [2] = 8–10,
                    // matching the header.
                    t.Rows[n1].MergeCellsEmpty(0, 1);
                    t.Rows[n1].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].SmegZuList.Row[k].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    if (k == aNewZuData.lstZU[i].SmegZuList.Row.Count - 1)
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    else
                        t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
      
            // Closing row: no merge, and only a space in the two outer cells. Cell 0 gets a left
            // line and cell 10 a right line, so the outer edges of the table continue with no line
            // drawn across. The row is given a small fixed height.
            n1 = n1 + 1;
            // This row is the one reserved by the final +1 of the counting pass. If the drawing
            // pass used fewer rows than were counted, this row would land above the unused rows,
            // which stay empty and show no lines.
            t.Rows[n1].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t.Rows[n1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Cell 10 is still original column 10, because this row is never merged.
            t.Rows[n1].Cells[10].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t.Rows[n1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[n1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
            // Apart from the heading height, this is the only fixed row height set in the table,
            // and it is much smaller.
            t.Rows[n1].Height = 3.7795277F;
            // A .docx body needs a paragraph after a table to keep a following table separate from
            // it. Font size 1 and zero spacing before and after keep this paragraph as low as
            // possible.
            Paragraph w = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0.0).SpacingAfter(0.0).SpacingBefore(0.0);
            w.LineSpacing = 0.0F;
            // The line spacing is set to 0 both through the LineSpacing property and through
            // SetLineSpacing, so the paragraph adds as little height as possible below the table.
            w.SetLineSpacing(LineSpacingType.Line, 0.0F);

        }

    };
}
