/*
 * Renders the parts section of a document as one Novacode DocX table built from three lists on a
 * NewZuData_NMP: lstZU plots with GrPartList point rows, lstUZU plots with PointListU point rows,
 * and lstAZU plots with PartZuList general rows. A counting pass walks the three lists to fix the
 * row total. A writing pass then walks them again in the same order, stepping one shared index,
 * CountRow, onto each row it fills. Inside every row, cells are merged from the right end toward
 * the left, so lower indices still name the original columns. A near-zero-height paragraph is
 * inserted after the table.
 */
using System;
using System.Linq;
using Novacode;
using Alignment = Novacode.Alignment;
using BorderStyle = Novacode.BorderStyle;
using LineSpacingType = Novacode.LineSpacingType;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Writes the whole parts section as one table with 17 columns (indices 0 to 16). It works
        /// in two passes. The first pass counts every row the second pass will write, so the table
        /// can be created at its final size. The second pass walks the same three lists in the same
        /// order and fills row after row. Any row added to or removed from one pass must be
        /// mirrored in the other. Otherwise a row is left over at the bottom, or Rows[CountRow]
        /// runs past the end and throws. markend puts a bookmark on the last general-data row of
        /// each plot in the third block. The input is changed as a side effect: any GrPartList or
        /// PointListU row whose Col[1] is "$" while Col[0] is empty gets Col[1] cleared to "".
        /// </summary>
        public void DOCX_NewCZuData_NMP(Novacode.DocX document, NewZuData_NMP aNewZuData, Boolean markbeg, Boolean markend)
        {
            // The initial 2 is overwritten before it is read. Counting really starts from 0 below.
            int CountRow = 2;
            // n holds the final row total once counting ends. The 0 given here is replaced before
            // n is read. After that, n is the size passed to AddTable and the bound of every
            // per-row loop that follows, from the width loop to the last InsertColumn loop.
            int n = 0;

            // From here each increment stands for one row that the writing pass later reaches with
            // its own matching increment. The counting pass creates no table and touches no
            // document. Its only side effect is the "$" clearing inside the section 1 point loop,
            // which changes the input lists before the table exists.
            CountRow = 0;

            // This is the section 1 header row. The table title at index 0 is the row that n =
            // CountRow + 1 adds later.
            CountRow = CountRow + 1;

            // The condition i <= Count() - 1 is the same as i < Count(), so an empty lstZU skips
            // the body and section 1 is nothing but its header row. Count() is called again at
            // every check, but nothing in this loop changes the length of any list, only cell
            // strings.
            for (int i = 0; i <= aNewZuData.lstZU.Count() - 1; i++)
            {
                // One row per plot for its vellenixl number line.
                CountRow = CountRow + 1;
                // j runs from 1 up to Count() inclusive and every access uses j - 1, so parts are
                // visited at indices 0 to Count() - 1. A plot with an empty lstCZU adds only its
                // own line here. The writing pass uses the same 1-based loop, so it too writes
                // only the plot line for such a plot.
                for (int j = 1; j <= aNewZuData.lstZU[i].lstCZU.Count(); j++)
                {
                    // Five fixed rows per part, in the order the writing pass emits them: part
                    // name, zone, the header row with merged captions, the X/Y caption row, and
                    // the column number row.
                    CountRow = CountRow + 1;
                    // The second increment is the zone line. The part line before it and the zone
                    // line are both full-width merged rows, so neither changes how many cells the
                    // header rows after them hold.
                    CountRow = CountRow + 1;
                    // The third increment stands for the upper header row. The writing pass
                    // reaches it with one step and also touches the row under it through CountRow
                    // + 1 for the vertical merges. It then steps onto that lower row separately
                    // afterwards, so the two passes stay one-for-one.
                    CountRow = CountRow + 1;
                    CountRow = CountRow + 1;
                    CountRow = CountRow + 1;
                    // Worked count for one plot holding one part with three GrPartList rows: 1
                    // plot line, plus 5 fixed rows, plus 3 point rows, gives 9 rows. Two such
                    // plots give 18. Adding the four rows that are always counted (three section
                    // headers and the closing row) makes the total 22, so n is 23 and rows 0 to 22
                    // exist, with the title at 0.
                    for (int jj1 = 0; jj1 <= aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row.Count() - 1; jj1++)
                    {
                        // The counting pass must apply the same test as the writing loop further
                        // down, even though both branches add exactly one row. The reason is the
                        // line below. It clears the "$" marker on this pass already, so by the
                        // time the writing loop runs, such a row no longer counts as a label row.
                        // It is then written as an ordinary coordinate row with an empty second
                        // column. A row with "$" in Col[1] and a non-empty Col[0] keeps its marker
                        // and is later written as one full-width label. The single & evaluates
                        // both comparisons every time, so Col[0] and Col[1] must both exist.
                        if (!(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1] == "$" & aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[0] != string.Empty))
                        {
                            if (aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1] == "$") aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1] = "";
                            CountRow = CountRow + 1;
                        }
                        else
                        {
                            CountRow = CountRow + 1;
                        }
                    }
                }
            }

            // Header row of section 2.
            CountRow = CountRow + 1;
            // As with section 1, an empty lstUZU leaves only the section 2 header row in the
            // count. Nothing is counted between the two headers in that case, so the writing pass
            // puts the section 3 header directly under the section 2 header.
            for (int i = 0; i <= aNewZuData.lstUZU.Count() - 1; i++)
            {
                // One row per plot in section 2 for its vellenixl number line.
                CountRow = CountRow + 1;
                for (int j = 1; j <= aNewZuData.lstUZU[i].lstCZU.Count(); j++)
                {
                    // Six fixed rows per part in section 2: part name, zone, and three header rows
                    // (captions, existing/refined split, X/Y split), then the column number row.
                    // This is one more than in section 1, because that block has a third header
                    // level.
                    CountRow = CountRow + 1;
                    CountRow = CountRow + 1;
                    CountRow = CountRow + 1;
                    CountRow = CountRow + 1;
                    CountRow = CountRow + 1;
                    // The sixth increment is the column number row. In the writing pass, one step
                    // lands on the first header row, the vertical merges then reach it as
                    // CountRow, CountRow + 1 and CountRow + 2, two further steps land on the
                    // second and third header rows, and one more step lands on this number row.
                    CountRow = CountRow + 1;
                    // This count does not look at the "$" marker. Both branches of the writing
                    // loop still emit exactly one row, so the total stays the same. Here the
                    // marker is only cleared later, by the writing pass.
                    for (int jj = 0; jj <= aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row.Count() - 1; jj++)
                    {
                        // Worked count for one lstUZU plot with two parts of four points each: 1
                        // plot line + 2 × (6 fixed rows + 4 points) = 21 rows. A part with an
                        // empty PointListU still adds its six fixed rows, because the writing pass
                        // emits its header block regardless.
                        CountRow = CountRow + 1;
                    }
                }
            }

            // Header row of section 3.
            CountRow = CountRow + 1;
            // Section 3 plots have no inner part list. Each plot adds its three fixed rows and one
            // row per PartZuList entry, so a plot with five parts adds 8 rows and a plot with none
            // still adds 3.
            for (int i = 0; i <= aNewZuData.lstAZU.Count() - 1; i++)
            {
                // Three fixed rows per plot: vellenixl number, column captions, column numbers.
                CountRow = CountRow + 1;
                // The second fixed row is the caption row of the general-data table. The third,
                // counted next, is its column number row. Both are written with the same five
                // spans.
                CountRow = CountRow + 1;
                CountRow = CountRow + 1;
                for (int jj = 0; jj <= aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1; jj++)
                {
                    CountRow = CountRow + 1;
                }
            }

            // The closing row, which only carries the outer left and right borders.
            CountRow = CountRow + 1;

            // The counted value equals the index of the last row the writing pass touches, so the
            // table needs one more row than that. Worked example with all three lists empty: the
            // count is 4 (the section 1 header, the section 2 header, the section 3 header and the
            // closing row). n is then 5, and the writing pass fills indices 0 to 4: title, three
            // section headers, closing row.
            n = CountRow + 1;
            // The table starts with 10 columns. Seven more are added by the InsertColumn calls
            // below, to reach the 17 columns that every later cell index (up to 16) relies on.
            var t = document.AddTable(n, 10);
            // Alignment.right positions the table as a whole, not the text inside its cells. Text
            // alignment is set separately on each paragraph returned by Append further down.
            t.Alignment = Alignment.right;
            // With the plain TableNormal design, the lines in the printed table come from the
            // SetBorder calls made on each written cell. The middle cells of the closing row get
            // no SetBorder call and show no lines.
            t.Design = TableDesign.TableNormal;
            // AutoFit.ColumnWidth keeps the widths given to the cells below instead of fitting
            // columns to their contents. That is what lets the unit-based widths and the merged
            // spans line up from row to row.
            t.AutoFit = AutoFit.ColumnWidth;
            // The cells are filled on the inserted table returned here, not on the template t.
            // Later writes must keep going to xTable.
            var xTable = document.InsertTable(t);
            // The loop covers every index from 0 to n - 1, that is, every row AddTable created.
            // Widths are stored per cell, so each row needs its own set for its later merges to
            // add up to the intended spans.
            for (int i = 0; i <= n - 1; i++)
            {
                // Rows are kept whole on one page, so a multi-line point description is never
                // split across a page break.
                xTable.Rows[i].BreakAcrossPages = false;
                // Column widths are multiples of the 18.89763832092285 unit. Columns 0 and 8 take
                // 4 units, column 3 takes 3, column 5 takes 2, and the rest take 1. Merged cells
                // later add these together. For example, the "Координаты" caption over columns 3
                // to 8 spans 3+1+2+1+1+4 = 12 units.
                xTable.Rows[i].Cells[0].Width = 75.5905532836914d;
                // Column 1 takes one unit, the smallest width in the table. With columns 0 and 2
                // it forms the point-name span in section 1. In section 2, columns 1 and 2 are
                // coordinate columns instead.
                xTable.Rows[i].Cells[1].Width = 18.89763832092285d;
                xTable.Rows[i].Cells[2].Width = 18.89763832092285d;
                // Column 3 takes three units. It starts the X span 3–5 in section 1, ends the
                // existing X span 1–3 in section 2, and lies inside the part-name span 1–6 in
                // section 3.
                xTable.Rows[i].Cells[3].Width = 56.69291687011719d;
                xTable.Rows[i].Cells[4].Width = 18.89763832092285d;
                // Column 5 takes two units. It is the right end of X in section 1, part of
                // existing Y 4–7 in section 2, and part of the part-name span 1–6 in section 3.
                xTable.Rows[i].Cells[5].Width = 37.7952766418457d;
                xTable.Rows[i].Cells[6].Width = 18.89763832092285d;
                xTable.Rows[i].Cells[7].Width = 18.89763832092285d;
                // Column 8 takes four units, like column 0. It is the right end of Y 6–8 in
                // section 1, starts refined X 8–9 in section 2, and lies inside the area span 7–9
                // in section 3.
                xTable.Rows[i].Cells[8].Width = 75.5905532836914d;
                // Columns 0 to 9 add up to 4+1+1+3+1+2+1+1+4+1 = 19 units. The seven appended
                // columns add 1+3+1+1+2+3+6 = 17 more, so the full table is 36 units, about 680.31
                // in the same measure as these width literals.
                xTable.Rows[i].Cells[9].Width = 18.89763832092285d;
            }
            // InsertColumn appends a column on the right. Each new column needs its width set in
            // every row, because the loop above only covered indices 0 to 9. The seven appended
            // columns get 1, 3, 1, 1, 2, 3 and 6 units (the last is 113.385…, twice 56.692…).
            xTable.InsertColumn();
            // Each width loop follows its own InsertColumn call, so the index it writes is the
            // column that call just appended: 10 here, then 11, 12 and so on up to 16. Moving a
            // loop above its InsertColumn would index a column that does not exist yet.
            for (int i = 0; i <= n - 1; i++)
            {
                xTable.Rows[i].Cells[10].Width = 18.89763832092285d;
            }
            xTable.InsertColumn();
            for (int i = 0; i <= n - 1; i++)
            {
                // Column 11 takes three units. It falls inside Mt 9–14 in section 1, inside
                // refined Y 10–12 in section 2 and inside ±ΔР 10–13 in section 3.
                xTable.Rows[i].Cells[11].Width = 56.69291687011719d;
            }
            xTable.InsertColumn();
            for (int i = 0; i <= n - 1; i++)
            {
                xTable.Rows[i].Cells[12].Width = 18.89763832092285d;
            }
            xTable.InsertColumn();
            for (int i = 0; i <= n - 1; i++)
            {
                xTable.Rows[i].Cells[13].Width = 18.89763832092285d;
            }
            xTable.InsertColumn();
            for (int i = 0; i <= n - 1; i++)
            {
                // Column 14 takes two units. It is the right end of Mt 9–14 in section 1, the
                // middle of Mt 13–15 in section 2, and the left end of the description span 14–16
                // in section 3.
                xTable.Rows[i].Cells[14].Width = 37.7952766418457d;
            }
            xTable.InsertColumn();
            for (int i = 0; i <= n - 1; i++)
            {
                // Column 15 takes three units. It starts the description span 15–16 in section 1
                // and ends the Mt span 13–15 in section 2.
                xTable.Rows[i].Cells[15].Width = 56.69291687011719d;
            }
            xTable.InsertColumn();
            for (int i = 0; i <= n - 1; i++)
            {
                // Column 16 is the widest at 6 units. Section 1 joins it with column 15 into a 3 +
                // 6 = 9 unit description span. Section 2 uses it alone, at 6 units. Section 3
                // joins 14 to 16 into 2 + 3 + 6 = 11 units.
                xTable.Rows[i].Cells[16].Width = 113.38583374023438d;
            }
            // The writing pass restarts from 0 and has to advance through exactly the rows the
            // counting pass allowed for.
            CountRow = 0;

            // Merging a whole row leaves one cell at index 0, so the title text and all four
            // borders go on Cells[0].
            xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
            // Append returns the paragraph it was called on, so the Alignment set on the result
            // centres the whole title line. The title uses 12-point bold, the same formatting as
            // the three numbered section headers. Plot, part and zone lines use 10 point.
            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Сведения о частях земельного участка", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 12d, Bold = true }).Alignment = Alignment.center;
            // All four borders are set on each written cell, even where a neighbouring cell draws
            // the same edge. No row therefore depends on the row above or below it for its lines.
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Title, section headers, plot lines and part lines use this taller height. Coordinate
            // rows keep the default height.
            xTable.Rows[CountRow].Height = 35.527561187744141d;
            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Each block below first steps CountRow and then writes, so after any block CountRow
            // names the last row written. This is the same one-step-per-row rhythm the counting
            // pass used. It is why the final count equals the closing row's index rather than the
            // row total.
            CountRow = CountRow + 1;

            // Section 1 header. This is always row 1, even when lstZU is empty.
            xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("1. Сведения о местоположении границ части земельного участка", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 12d, Bold = true }).Alignment = Alignment.center;
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Height = 35.527561187744141d;
            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // This loop mirrors the first counting loop: one step for the plot line here, five per
            // part in the loop below (part line, zone line and three steps in the header block),
            // and one per GrPartList row. Changing a step in either loop without the other shifts
            // every later row.
            for (int i = 0; i <= aNewZuData.lstZU.Count() - 1; i++)
            {
                // Plot line step. A plot with no parts still gets this row, matching its one
                // counted row.
                CountRow = CountRow + 1;

                // Plot line for section 1. KN is appended as it is, without PB, unlike the part
                // and zone values below.
                xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                // Caption and value are two Append calls on the same paragraph. The caption stays
                // a plain 10-point run, while the value gets its own italic, underlined run. The
                // Alignment set after the first Append applies to the whole paragraph, so both
                // runs are left-aligned.
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Кадастровый номер (обозначение) земельного участка: ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[i].KN, new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true, UnderlineStyle = UnderlineStyle.singleLine });
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Height = 35.527561187744141d;
                xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                for (int j = 1; j <= aNewZuData.lstZU[i].lstCZU.Count(); j++)
                {
                    // Part line step, the first of the five steps per part that the five
                    // increments in the counting pass stand for.
                    CountRow = CountRow + 1;

                    // The part line is merged over all 17 columns and given the taller row height.
                    // Each part therefore starts with a full-width band before its zone line and
                    // point table.
                    xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Обозначение части: ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].KN), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true, UnderlineStyle = UnderlineStyle.singleLine });
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Height = 35.527561187744141d;
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // Zone line step, the second of the five per part.
                    CountRow = CountRow + 1;

                    xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Зона №", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                    // In section 1 the zone value is both italic and underlined, like the part
                    // value above it. Section 2 drops the italics for its zone value.
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].KN_ZON), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true, UnderlineStyle = UnderlineStyle.singleLine });
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Height = 35.527561187744141d;
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // Two-row header for the point table of one part. Every row is merged from
                    // right to left so that lower cell indices stay valid. MergeCellsEmpty
                    // collapses a range into one cell and shifts every cell to its right down.
                    // Merging 15–16 first, then 9–14, then 3–8, then 0–2 means indices 15, 9, 3
                    // and 0 still mean the original columns at each step.
                    CountRow = CountRow + 1;

                    // Columns 15–16 are merged in both header rows before the vertical merge, so
                    // the cell at index 15 is the same merged column in each row and the two can
                    // be joined into one tall cell.
                    xTable.Rows[CountRow].MergeCellsEmpty(15, 16);
                    // The merged description column is 3 + 6 = 9 units wide. The same 15–16 span
                    // reappears in the number row and in every coordinate row of this section, so
                    // the vertical lines of header and data stay aligned.
                    xTable.Rows[CountRow + 1].MergeCellsEmpty(15, 16);
                    // Row CountRow+1 at this index is the lower half of the vertical merge. Only
                    // its left, right and bottom borders are set below, leaving no line through
                    // the middle of the tall cell.
                    xTable.MergeCellsInColumn(15, CountRow, CountRow + 1);
                    // The caption is appended only to the upper row at index 15, the head of the
                    // vertical merge. The lower row's cell at that index receives borders but no
                    // text.
                    xTable.Rows[CountRow].Cells[15].Paragraphs.First().Append("Описание закрепления точки", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow + 1].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // The same horizontal-then-vertical merge is used for the Mt column over
                    // original columns 9–14. Here index 9 is still the original column 9, because
                    // only columns to its right have been merged so far.
                    xTable.Rows[CountRow].MergeCellsEmpty(9, 14);
                    // After the two merges at the right end, each header row has eleven cells: 0
                    // to 8 as original columns, 9 for original 9–14 and 10 for original 15–16.
                    // Both rows have the same shape, so the vertical merge at index 9 joins
                    // matching cells.
                    xTable.Rows[CountRow + 1].MergeCellsEmpty(9, 14);
                    // The Mt span 9–14 is 1+1+3+1+1+2 = 9 units wide, equal to the description
                    // span on its right.
                    xTable.MergeCellsInColumn(9, CountRow, CountRow + 1);
                    xTable.Rows[CountRow].Cells[9].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow + 1].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // "Координаты" spans columns 3–8 on the upper header row only. The row below
                    // splits this span into X and Y.
                    xTable.Rows[CountRow].MergeCellsEmpty(3, 8);
                    // The caption goes into this upper-row cell alone. No vertical merge is made
                    // at index 3, because the lower row holds different cells there.
                    xTable.Rows[CountRow].Cells[3].Paragraphs.First().Append("Координаты, м", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    // Columns 0–2 are merged last on both header rows. After this, the lower row
                    // holds 9 cells: 0 (original 0–2), 1–6 (original 3–8), 7 (original 9–14) and 8
                    // (original 15–16).
                    xTable.Rows[CountRow].MergeCellsEmpty(0, 2);
                    xTable.Rows[CountRow + 1].MergeCellsEmpty(0, 2);
                    // The point-name span 0–2 is 4+1+1 = 6 units wide. The vertical merge at index
                    // 0 is valid only because both rows merged 0–2 just before it.
                    xTable.MergeCellsInColumn(0, CountRow, CountRow + 1);
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    // CountRow now moves onto the lower header row. That row already holds the
                    // lower halves of the three tall cells at indices 0, 7 and 8, which is why
                    // only indices 1 to 6 are merged and written below.
                    CountRow = CountRow + 1;
                    // Index 4 through 6 in the shrunken lower row are original columns 6–8, so Y
                    // sits under the right part of "Координаты". Then 1–3 (original 3–5) become X.
                    // The right-to-left order keeps index 1 pointing at original column 3.
                    xTable.Rows[CountRow].MergeCellsEmpty(4, 6);
                    // Y is written before X because the 4–6 merge has to come first. Merging 1–3
                    // first would fold original 3–5 into index 1 and shift original 6–8 from
                    // indices 4–6 to indices 2–4.
                    xTable.Rows[CountRow].Cells[4].Paragraphs.First().Append("Y", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    // After both merges the lower header row has five cells: 0, X at 1, Y at 2,
                    // and the tall-cell lower halves at 3 and 4. That is the same five-cell
                    // grouping that the number row and the coordinate rows produce.
                    xTable.Rows[CountRow].MergeCellsEmpty(1, 3);
                    xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("X", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Column number row. It uses the same spans as the data rows that follow: 0–2,
                    // 3–5, 6–8, 9–14, 15–16. Merging from the right keeps each index equal to the
                    // original column.
                    CountRow = CountRow + 1;
                    // The numbers 5 down to 1 are written in that order only because of the
                    // right-to-left merges. On the page they read 1 to 5 from left to right, one
                    // per data column.
                    xTable.Rows[CountRow].MergeCellsEmpty(15, 16);
                    xTable.Rows[CountRow].Cells[15].Paragraphs.First().Append("5", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[15].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(9, 14);
                    xTable.Rows[CountRow].Cells[9].Paragraphs.First().Append("4", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(6, 8);
                    xTable.Rows[CountRow].Cells[6].Paragraphs.First().Append("3", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(3, 5);
                    xTable.Rows[CountRow].Cells[3].Paragraphs.First().Append("2", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    // The five spans of this row measure 6 (0–2), 6 (3–5), 6 (6–8), 9 (9–14) and 9
                    // (15–16) units, which add up to the full 36.
                    xTable.Rows[CountRow].MergeCellsEmpty(0, 2);
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("1", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // One row per boundary point of the part. Col[0] is the point name, Col[1] and
                    // Col[2] are the coordinates, Col[3] is the Mt value and Col[4] is the
                    // description. Each row must have at least five columns.
                    for (int jj1 = 0; jj1 <= aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row.Count() - 1; jj1++)
                    {
                        // A row with "$" in Col[1] and a non-empty Col[0] is written as one
                        // full-width centered line showing only Col[0]. All other rows are written
                        // as a coordinate row.
                        if (!(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1] == "$" & aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[0] != string.Empty))
                        {
                            // This check can only match if the counting pass did not already clear
                            // the marker. Either way, the row is written with an empty second
                            // column and not as a label.
                            if (aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1] == "$") aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1] = "";
                            CountRow = CountRow + 1;
                            // The data cells are filled from the rightmost span to the leftmost
                            // one, for the same index reason as in the header rows.
                            xTable.Rows[CountRow].MergeCellsEmpty(15, 16);
                            // Values are written in the order Col[4], Col[3], Col[2], Col[1],
                            // Col[0], the reverse of their left-to-right order on the page,
                            // because each span is merged just before its value is appended.
                            xTable.Rows[CountRow].Cells[15].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[4]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[15].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[15].VerticalAlignment = VerticalAlignment.Center;
                            // Merging 9–14 after 15–16 works because the description cell, now at
                            // index 10 after the first merge, lies outside this range.
                            xTable.Rows[CountRow].MergeCellsEmpty(9, 14);
                            // The Mt value is left-aligned like every value in this row, while the
                            // captions and numbers above it are centred.
                            xTable.Rows[CountRow].Cells[9].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[3]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].MergeCellsEmpty(6, 8);
                            // Col[2] fills the 6–8 span, which lies under the Y caption of the
                            // lower header row. Col[1] below fills the 3–5 span under X.
                            xTable.Rows[CountRow].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[2]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                            // Before this merge the row has nine cells: 0 to 5, then Y at 6, Mt at
                            // 7 and description at 8. Afterwards it has seven, with X at 3.
                            xTable.Rows[CountRow].MergeCellsEmpty(3, 5);
                            xTable.Rows[CountRow].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[1]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].MergeCellsEmpty(0, 2);
                            // With 0–2 merged last, the row holds five cells: 0 (name), 1 (X), 2
                            // (Y), 3 (Mt) and 4 (description), matching the lower header row.
                            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[0]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                        else
                        {
                            // Label row: the full row is merged, and only Col[0] is printed.
                            CountRow = CountRow + 1;
                            // A label row is one cell spanning all 36 units. Col[1] to Col[4] of
                            // that row, including the "$" marker, are not printed, and the text is
                            // centred while coordinate values are left-aligned.
                            xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i].lstCZU[j - 1].GrPartList.Row[jj1].Col[0]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.center;
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                    }
                }
            }

            // Section 2 header. It is written even when lstUZU is empty, to match the row counted
            // for it.
            CountRow = CountRow + 1;
            // With lstZU empty, this header lands at row 2, directly under the section 1 header.
            // With lstUZU also empty, the section 3 header follows it directly.
            xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("2. Сведения о местоположении уточняемых границ части земельного участка", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 12d, Bold = true }).Alignment = Alignment.center;
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Height = 35.527561187744141d;
            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This loop mirrors the section 2 counting loop: one step for the plot line, six per
            // part and one per PointListU row. An extra step here without a matching count would
            // leave the closing row's index outside the table.
            for (int i = 0; i <= aNewZuData.lstUZU.Count() - 1; i++)
            {
                // Plot line step, matching the first increment per plot in the section 2 count.
                CountRow = CountRow + 1;
                // Plot line for section 2. KN goes through PB here, with underline but no italics.
                xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Кадастровый номер земельного участка: ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].KN), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, UnderlineStyle = UnderlineStyle.singleLine });
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Height = 35.527561187744141d;
                xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                for (int j = 1; j <= aNewZuData.lstUZU[i].lstCZU.Count(); j++)
                {
                    // Part line step, the first of six per part in this section.
                    CountRow = CountRow + 1;
                    xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Обозначение части: ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                    // The part value is italic and underlined here, as in section 1. The plot KN
                    // above and the zone value below are underlined without italics.
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].KN), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true, UnderlineStyle = UnderlineStyle.singleLine });
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Height = 35.527561187744141d;
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // Zone line step, the second of six per part.
                    CountRow = CountRow + 1;
                    xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Зона №", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].KN_ZON), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, UnderlineStyle = UnderlineStyle.singleLine });
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Height = 35.527561187744141d;
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    // Three-row header for existing and refined coordinates. Column 16 is merged
                    // vertically first, with no horizontal merge, because it is a single column
                    // and its index is the same in all three rows.
                    CountRow = CountRow + 1;
                    // Column 16 is joined over all three header rows while they still hold their
                    // full 17 cells, which is why index 16 can be used directly in each of them.
                    xTable.MergeCellsInColumn(16, CountRow, CountRow + 2);
                    // The caption goes only into the top row's cell. The two lower parts of the
                    // tall cell stay empty.
                    xTable.Rows[CountRow].Cells[16].Paragraphs.First().Append("Описание закрепления точки", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                    // The middle and lower parts of the tall cell get side borders, and only the
                    // lowest gets a bottom border, so no line crosses the cell.
                    xTable.Rows[CountRow + 1].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // Columns 13–15 are merged in all three rows before the vertical merge. This
                    // gives each row a cell at index 13 for the same span. Column 16 then becomes
                    // index 14 in these rows, which is why nothing below indexes 16 on them again.
                    xTable.Rows[CountRow].MergeCellsEmpty(13, 15);
                    xTable.Rows[CountRow + 1].MergeCellsEmpty(13, 15);
                    // All three rows are merged before MergeCellsInColumn, so each has a cell at
                    // 13 covering the same 13–15 span. If one row were left unmerged, index 13 in
                    // that row would name original column 13 alone.
                    xTable.Rows[CountRow + 2].MergeCellsEmpty(13, 15);
                    // The Mt span 13–15 is 1+2+3 = 6 units wide, narrower than the 9-unit Mt span
                    // 9–14 used in section 1.
                    xTable.MergeCellsInColumn(13, CountRow, CountRow + 2);
                    xTable.Rows[CountRow].Cells[13].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow + 1].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                    // In the top row, "Координаты" covers original columns 1–12, over both the
                    // existing and the refined halves.
                    xTable.Rows[CountRow].MergeCellsEmpty(1, 12);
                    // The coordinates span 1–12 measures 1+1+3+1+2+1+1+4+1+1+3+1 = 20 units.
                    xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("Координаты, м", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Column 0 is a single column here, so it can be merged vertically without
                    // merging any cells sideways first. Its sub-rows get side borders, and only
                    // the last one gets a bottom border.
                    xTable.MergeCellsInColumn(0, CountRow, CountRow + 2);
                    // Column 0 alone is 4 units wide, 2 units narrower than the 0–2 point-name
                    // span of section 1, because columns 1 and 2 belong to the coordinates here.
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow + 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    // The middle header row has had only the 13–15 merge, so indices 0 to 12 are
                    // still the original columns. Indices 13 and 14 are the middle parts of the Mt
                    // and description tall cells.
                    CountRow = CountRow + 1;
                    // Second header row. Original columns 8–12 hold the refined coordinates and
                    // 1–7 the existing ones. The right half is merged first so index 1 stays
                    // valid.
                    xTable.Rows[CountRow].MergeCellsEmpty(8, 12);
                    // The refined caption is written first because its merge must come first.
                    // After merging 8–12, the existing span 1–7 still sits at indices 1 to 7.
                    xTable.Rows[CountRow].Cells[8].Paragraphs.First().Append("Уточненные координаты, м", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    // After both merges this row holds five cells: 0 (middle of the point-name
                    // tall cell), 1 (existing), 2 (refined), and 3 and 4 (middles of the Mt and
                    // description tall cells).
                    xTable.Rows[CountRow].MergeCellsEmpty(1, 7);
                    xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("Существующие координаты, м", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // CountRow moves onto the third header row, the last one covered by the three
                    // vertical merges above. Its point-name, Mt and description cells therefore
                    // already carry their bottom borders.
                    CountRow = CountRow + 1;
                    // Third header row. Refined Y is over 10–12, refined X over 8–9, existing Y
                    // over 4–7 and existing X over 1–3. The merges run right to left.
                    xTable.Rows[CountRow].MergeCellsEmpty(10, 12);
                    xTable.Rows[CountRow].Cells[10].Paragraphs.First().Append("Y", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                    // Merging 8–9 happens after 10–12, so refined Y has already been written at
                    // index 10. Refined X then sits at index 8.
                    xTable.Rows[CountRow].MergeCellsEmpty(8, 9);
                    xTable.Rows[CountRow].Cells[8].Paragraphs.First().Append("X", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(4, 7);
                    xTable.Rows[CountRow].Cells[4].Paragraphs.First().Append("Y", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    // After this last merge the third header row holds seven cells: 0, existing X
                    // at 1, existing Y at 2, refined X at 3, refined Y at 4, and the Mt and
                    // description bottoms at 5 and 6.
                    xTable.Rows[CountRow].MergeCellsEmpty(1, 3);
                    xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("X", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    CountRow = CountRow + 1;
                    // Column number row. Cells[16] is written before any merge in this row, while
                    // index 16 still exists. Once 13–15 are merged, the last cell moves to index
                    // 14.
                    xTable.Rows[CountRow].Cells[16].Paragraphs.First().Append("7", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                    // Merging 13–15 moves the column 16 cell, already filled with 7, to index 14
                    // in this row.
                    xTable.Rows[CountRow].MergeCellsEmpty(13, 15);
                    xTable.Rows[CountRow].Cells[13].Paragraphs.First().Append("6", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[13].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(10, 12);
                    xTable.Rows[CountRow].Cells[10].Paragraphs.First().Append("5", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(8, 9);
                    xTable.Rows[CountRow].Cells[8].Paragraphs.First().Append("4", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(4, 7);
                    xTable.Rows[CountRow].Cells[4].Paragraphs.First().Append("3", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(1, 3);
                    xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("2", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Column 0 needs no merge here, because the point-name column in section 2 is
                    // the single original column 0.
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("1", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    // One row per point. Col[0] is the point name, Col[1] to Col[4] are the
                    // existing X, existing Y, refined X and refined Y, Col[5] is Mt and Col[6] is
                    // the description. Each row must have at least seven columns.
                    for (int jj = 0; jj <= aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row.Count() - 1; jj++)
                    {
                        // The same label rule as in section 1. Here the "$" marker was not cleared
                        // during counting, so the line below is what clears it for rows with an
                        // empty Col[0].
                        if (!(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[1] == "$" & aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[0] != string.Empty))
                        {
                            if (aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[1] == "$") aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[1] = "";
                            // A coordinate row has seven spans: 0, 1–3, 4–7, 8–9, 10–12, 13–15 and
                            // 16. They measure 4+5+5+5+5+6+6 = 36 units, the same spans the number
                            // row above used.
                            CountRow = CountRow + 1;
                            // Column 16 is filled before the 13–15 merge shifts it, as in the
                            // number row above.
                            xTable.Rows[CountRow].Cells[16].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[6]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                            // The merge shifts the cell holding Col[6] to index 14, leaving it as
                            // the last cell of the row.
                            xTable.Rows[CountRow].MergeCellsEmpty(13, 15);
                            // Col[5] fills the Mt span. Col[4] down to Col[1] then fill the four
                            // coordinate spans from right to left, and Col[0] goes into cell 0
                            // last.
                            xTable.Rows[CountRow].Cells[13].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[5]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[13].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].MergeCellsEmpty(10, 12);
                            xTable.Rows[CountRow].Cells[10].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[4]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].MergeCellsEmpty(8, 9);
                            xTable.Rows[CountRow].Cells[8].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[3]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].MergeCellsEmpty(4, 7);
                            xTable.Rows[CountRow].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[2]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].MergeCellsEmpty(1, 3);
                            xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[1]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[0]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                        else
                        {
                            // Label row: the full row is merged, and only Col[0] is printed,
                            // centered.
                            CountRow = CountRow + 1;
                            // A label row merges all 17 columns into one cell, so Col[1] to Col[6]
                            // of that row are not printed.
                            xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                            // Label text is centred, while coordinate values in this section are
                            // left-aligned.
                            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstUZU[i].lstCZU[j - 1].PointListU.Row[jj].Col[0]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.center;
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                        }
                    }
                }
            }

            // Section 3 header. It is written even when lstAZU is empty.
            CountRow = CountRow + 1;
            // With all three lists empty this header is row 3, just before the closing row 4 of
            // the worked example given at the sizing step.
            xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("3. Общие сведения о частях земельного участка", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 12d, Bold = true }).Alignment = Alignment.center;
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Height = 35.527561187744141d;
            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // This loop mirrors the section 3 counting loop: one step for the plot line, one for
            // the caption row, one for the number row and one per PartZuList row. A plot whose
            // PartZuList is empty still gets those three rows.
            for (int i = 0; i <= aNewZuData.lstAZU.Count() - 1; i++)
            {
                // Plot line step for section 3.
                CountRow = CountRow + 1;
                xTable.Rows[CountRow].MergeCellsEmpty(0, 16);
                // Plot line for section 3. KN is appended as it is, without PB.
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("Кадастровый номер (обозначение) земельного участка: ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d }).Alignment = Alignment.left;
                // As in section 1, the plot KN is italic and underlined here. Section 2 shows its
                // plot KN underlined only.
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(aNewZuData.lstAZU[i].KN, new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true, UnderlineStyle = UnderlineStyle.singleLine });
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Height = 35.527561187744141d;
                xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                CountRow = CountRow + 1;
                // Caption row of the general-data table. Description is over 14–16, ±ΔP over
                // 10–13, area over 7–9, part name over 1–6, and the sequence number is in column
                // 0. The merges run right to left.
                xTable.Rows[CountRow].MergeCellsEmpty(14, 16);
                // Spans of this table: description 14–16 = 2+3+6 = 11 units, ±ΔР 10–13 = 1+3+1+1 =
                // 6, area 7–9 = 1+4+1 = 6, part name 1–6 = 1+1+3+1+2+1 = 9, and column 0 alone =
                // 4, for 36 in all.
                xTable.Rows[CountRow].Cells[14].Paragraphs.First().Append("Характеристика части", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                // ±ΔР is written after the description and before the area, so index 10 is still
                // the original column here, with only 14–16 to its right merged.
                xTable.Rows[CountRow].MergeCellsEmpty(10, 13);
                xTable.Rows[CountRow].Cells[10].Paragraphs.First().Append("±ΔР, м2", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                xTable.Rows[CountRow].MergeCellsEmpty(7, 9);
                xTable.Rows[CountRow].Cells[7].Paragraphs.First().Append("Площадь (Р),м2", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                xTable.Rows[CountRow].MergeCellsEmpty(1, 6);
                xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("Обозначение части", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 is written without a merge. After the four merges it is the first of
                // five cells in this row.
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("№п/п", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The number row repeats the caption row's spans exactly, so the numbers 1 to 5
                // sit under their captions.
                CountRow = CountRow + 1;
                xTable.Rows[CountRow].MergeCellsEmpty(14, 16);
                xTable.Rows[CountRow].Cells[14].Paragraphs.First().Append("5", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                xTable.Rows[CountRow].MergeCellsEmpty(10, 13);
                xTable.Rows[CountRow].Cells[10].Paragraphs.First().Append("4", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                xTable.Rows[CountRow].MergeCellsEmpty(7, 9);
                xTable.Rows[CountRow].Cells[7].Paragraphs.First().Append("3", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                xTable.Rows[CountRow].MergeCellsEmpty(1, 6);
                xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append("2", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append("1", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Bold = true }).Alignment = Alignment.center;
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // One row per part. Col[0] is the sequence number, Col[1] the part name, Col[2]
                // the area, Col[3] the tolerance and Col[4] the description. Each row must have at
                // least five columns.
                for (int j = 0; j <= aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1; j++)
                {
                    // Each part row takes one step. A plot with three parts uses six rows in this
                    // section: its line, the caption row, the number row and three part rows, the
                    // last of which is j = 2.
                    CountRow = CountRow + 1;
                    xTable.Rows[CountRow].MergeCellsEmpty(14, 16);
                    xTable.Rows[CountRow].Cells[14].Paragraphs.First().Append(PB(aNewZuData.lstAZU[i].PartZuList.Row[j].Col[4]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    // The last part of each plot is the only row that differs from the others. It
                    // receives the bookmark when markend is set.
                    if (j == aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1)
                    {
                        // Col[4] has already been appended to the description cell at this point,
                        // so a bookmark added here follows that text in the same paragraph.
                        xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        // This runs once for each plot whose PartZuList is not empty. A plot with
                        // no parts gets no bookmark.
                        if (markend) xTable.Rows[CountRow].Cells[14].Paragraphs.First().AppendBookmark("_TOREF$END$00009");
                    }
                    else
                        xTable.Rows[CountRow].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    // The remaining cells follow the caption row's right-to-left order: 10 takes
                    // Col[3], 7 takes Col[2], 1 takes Col[1] and 0 takes Col[0].
                    xTable.Rows[CountRow].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                    // Merging 10–13 after 14–16 keeps the description cell, now at index 11, out
                    // of this range.
                    xTable.Rows[CountRow].MergeCellsEmpty(10, 13);
                    xTable.Rows[CountRow].Cells[10].Paragraphs.First().Append(PB(aNewZuData.lstAZU[i].PartZuList.Row[j].Col[3]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    if (j == aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1) xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black)); else xTable.Rows[CountRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                    xTable.Rows[CountRow].MergeCellsEmpty(7, 9);
                    xTable.Rows[CountRow].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstAZU[i].PartZuList.Row[j].Col[2]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    if (j == aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1) xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black)); else xTable.Rows[CountRow].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    // Merging 1–6 leaves five cells: 0, 1 (part name), 2 (area), 3 (±ΔР) and 4
                    // (description).
                    xTable.Rows[CountRow].MergeCellsEmpty(1, 6);
                    xTable.Rows[CountRow].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstAZU[i].PartZuList.Row[j].Col[1]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    if (j == aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1) xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black)); else xTable.Rows[CountRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Col[0] goes into cell 0 with no merge, left-aligned like the other values of
                    // the row.
                    xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstAZU[i].PartZuList.Row[j].Col[0]), new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 10d, Italic = true }).Alignment = Alignment.left;
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    if (j == aNewZuData.lstAZU[i].PartZuList.Row.Count() - 1) xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black)); else xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            // The closing row. It draws only the outer left border on cell 0 and the outer right
            // border on cell 16, and is very low. The cells in between stay unmerged and without
            // borders.
            CountRow = CountRow + 1;
            // The closing row is never merged, so it still has all 17 cells and index 16 is the
            // last original column. Each end cell gets a single space in an 11-point run.
            xTable.Rows[CountRow].Cells[0].Paragraphs.First().Append(" ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 11d }).Alignment = Alignment.left;
            // Only the left border is set on cell 0 and only the right border on cell 16. The row
            // closes the table's sides without a horizontal line of its own.
            xTable.Rows[CountRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            xTable.Rows[CountRow].Cells[16].Paragraphs.First().Append(" ", new Formatting { FontFamily = new FontFamily("Times New Roman"), Size = 11d }).Alignment = Alignment.left;
            xTable.Rows[CountRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            xTable.Rows[CountRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
            // 3.7795276641845703 is one fifth of the 18.89763832092285 width unit. It is the
            // smallest height set on any row of the table.
            xTable.Rows[CountRow].Height = 3.7795276641845703d;

            // A tiny paragraph with no spacing follows the table. In Word, two tables with nothing
            // between them are joined into one, so this keeps the next section's table separate
            // while taking up almost no height.
            Paragraph tPar = document.InsertParagraph(" ");
            // Font, size and spacing are chained on the same paragraph: a 1-point font, with zero
            // set through Spacing, SpacingAfter and SpacingBefore. Together these leave only the
            // height of one tiny space.
            tPar.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1d).Spacing(0d).SpacingAfter(0d).SpacingBefore(0d);
            tPar.LineSpacing = 0.0f;
            // Line spacing is also set through SetLineSpacing to zero, together with LineSpacing
            // above, so the separator paragraph takes as little height as possible.
            tPar.SetLineSpacing(LineSpacingType.Line, 0.0f);
        }
    }
}
