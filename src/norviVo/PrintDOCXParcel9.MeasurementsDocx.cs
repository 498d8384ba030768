/*
 * Turns the five row lists of a CalcData_NMP into one bordered Word table through the DocX
 * library, then inserts a near-empty paragraph after it. The method works in a single forward
 * pass. It fixes the total row count from the list sizes before the table exists, gives every row
 * the five base widths, and then steps a running index k through each section's heading, caption,
 * column-number and data rows in order. Cells are merged row by row so that sections show three,
 * four or five columns. Data text goes through PB, and five exact formula strings in the point
 * list are replaced by bitmaps from a DOT folder beside the executable.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Novacode;
using kiCommonType;
using Application = System.Windows.Forms.Application;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// This builds a table of survey measurements and calculations in five numbered sections.
        /// The sections cover the coordinate method, point accuracy for plots and for their parts,
        /// and area accuracy for plots and for their parts. The table is appended to the document,
        /// with one more paragraph after it. Every section always gets its heading rows, even when
        /// its list has no rows. docdir is not read in this body.
        /// </summary>
        public void DOCX_CalcData(DocX document, CalcData_NMP aCalcData, string docdir, bool markbeg, bool markend)
        {

            // i is the shared counter for the width loop and for each of the five data loops, and
            // every for header resets it, so no loop depends on the value another left behind. k
            // is the row cursor that the later sections advance.
            int i, k;
            // The row count must equal the number of rows the rest of the method fills, because
            // every later write indexes t.Rows directly and a shortfall fails when a row past the
            // end is reached. The layout is 4 fixed rows for the title, the section 1 heading, the
            // column captions and the column numbers. It is followed by one row per method, then 3
            // header rows plus one row per entry for each of the four later sections, then 1
            // closing row. For example, with 2 methods, 3 point rows, 0 part rows, 1 area row and
            // 0 part-area rows: 4+2 + 3+3 + 3+0 + 3+1 + 3+0 + 1 = 23 rows. Adding or removing a
            // header row in any section means changing this sum as well.
            int strcount = 4 + aCalcData.MetodList.Row.Count + 3 + aCalcData.TochList.Row.Count + 3 + aCalcData.TochPartList.Row.Count + 3 + aCalcData.TochSQList.Row.Count + 3 + aCalcData.TochSQPartList.Row.Count + 1;
            // The table gets 5 physical columns. Wider cells are made later by merging neighbours
            // row by row, so different sections can show 3, 4 or 5 visible columns in the same
            // table.
            Novacode.Table t0 = document.AddTable(strcount, 5);
            // These three settings are made on t0 before InsertTable is called, while everything
            // after that point goes through the returned table t. Right alignment places the table
            // against the right side of the text area.
            t0.Alignment = Alignment.right;
            // Every visible line in this table comes from the SetBorder calls made cell by cell
            // below, rather than from a table style.
            t0.Design = TableDesign.TableNormal;
            // With ColumnWidth auto-fit, the Width values set on each cell below decide the column
            // sizes instead of the cell contents.
            t0.AutoFit = AutoFit.ColumnWidth;
            // InsertTable returns the table that sits in the document, and all formatting below
            // goes to that returned instance (t), not to t0.
            Novacode.Table t = document.InsertTable(t0);

            // Each row gets the base widths, which add up to about 680.31 points (60.47 + 151.18 +
            // 147.40 + 86.93 + 234.33). Rows that merge cells reset the widths of the merged cells
            // afterwards.
            for (i = 0; i < strcount; i++)
            {
                // Rows are kept whole on one page so a wrapped caption or formula picture is never
                // split across a page break.
                t.Rows[i].BreakAcrossPages = false;
                // Column 0 carries the row number in every section, so this width recurs unchanged
                // wherever column 0 is set again later.
                t.Rows[i].Cells[0].Width = 60.47244263;
                // Column 1 holds the plot's cadastral number or designation in all five sections,
                // and it is merged only in the full-width heading, title and closing rows.
                t.Rows[i].Cells[1].Width = 151.1811066;
                // Column 2 becomes the left edge of the merged formula cell in sections 1 and 2,
                // and a cell of its own in sections 3 to 5.
                t.Rows[i].Cells[2].Width = 147.4015808;
                // Columns 3 and 4 are seen apart only in section 5. Sections 3 and 4 merge them
                // with each other, and sections 1 and 2 merge them together with column 2.
                t.Rows[i].Cells[3].Width = 86.929138;
                // Column 4 is the widest base column, and in section 5 it alone carries the
                // formula text.
                t.Rows[i].Cells[4].Width = 234.3307037;
            }
            // Merging cells 0 through 4 leaves a single cell at index 0 in this row, so only
            // Cells[0] is addressed afterwards. An index above 0 would no longer exist in this
            // row.
            t.Rows[0].MergeCellsEmpty(0, 4);
            // Append returns the paragraph, and the Font, FontSize and Bold calls that follow
            // format the text just appended. The closing assignment then sets alignment for the
            // whole paragraph. The title is the only text at 12 points; the other runs in the
            // table use 10, except the closing row's space at 11.
            t.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о выполненных измерениях и расчетах").Font(new FontFamily("Times New Roman")).
            FontSize(12).Bold().Alignment = Alignment.center;
            // The bookmark is appended after the title text in the same paragraph, so it sits in
            // the table's first cell. With markbeg false, the table is built the same way without
            // it. Its name pairs with the end bookmark placed in the last part-area row.
            if (markbeg) t.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00004");
            // Each header cell gets all four borders, so header blocks look closed no matter what
            // the neighbouring rows have.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // This fixed height is also used for the section headings of sections 3, 4 and 5. The
            // section 2 heading and the column caption rows keep the height their text needs.
            t.Rows[0].Height = 35.52756119;
            // Centring places the title in the middle of the fixed-height row rather than against
            // its top edge.
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // k tracks the index of the last row filled so far. Here the title is row 0 and the
            // section 1 heading is row 1.
            k = 1;
            // Although k is set to 1 just above, rows 0 to 3 are addressed by literal indices. k
            // drives the row index only from the method loop onward.
            t.Rows[1].MergeCellsEmpty(0, 4);
            // Section headings are bold, centred 10-point text. The numeral at the start of each
            // heading is part of the literal string, so renumbering a section means editing its
            // string by hand.
            t.Rows[1].Cells[0].Paragraphs.First().Append("1. Метод определения координат характерных точек границ земельных участков и их частей").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Height = 35.52756119;
            t.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // After merging columns 2 to 4, this row has three cells. Cell 2 is the merged one, so
            // its width is set to the sum of the three base widths: 147.40 + 86.93 + 234.33 ≈
            // 468.66.
            t.Rows[2].MergeCellsEmpty(2, 4);

            // The merged cell is filled before cells 1 and 0. Each cell is addressed by its own
            // index, so this order has no effect on the output.
            t.Rows[2].Cells[2].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // The merged cell gets all four borders, as do cells 1 and 0 below, which closes every
            // side of the caption row.
            t.Rows[2].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // The three visible cells then add up to 60.47 + 151.18 + 468.66 ≈ 680.31 points, the
            // same total as the five base columns, so this row lines up with the full-width rows.
            t.Rows[2].Cells[2].Width = 468.6614075;

            // Section 1's caption names plots and their parts together, while sections 2 to 5 use
            // separate captions for plots and for parts.
            t.Rows[2].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка, частей земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Cells 1 and 0 get the same widths the initial loop gave them, so their edges match
            // the rows above and below.
            t.Rows[2].Cells[1].Width = 151.1811066;

            // The number caption sits in the narrowest column, which the data loop fills from
            // Col[0].
            t.Rows[2].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[2].Cells[0].Width = 60.47244263;
            
            // The column number row repeats the merge of the caption row above, so that the
            // numbers 1, 2 and 3 line up under their captions.
            t.Rows[3].MergeCellsEmpty(2, 4);
            // Column numbers count visible columns, not physical ones. The merged cell is the
            // third visible column, so it shows 3.
            t.Rows[3].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[3].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // This is the same merged width as the caption row above, so the two rows share column
            // edges.
            t.Rows[3].Cells[2].Width = 468.6614075;

            // Cells 1 and 0 show 2 and 1, which completes the numbering from right to left in the
            // order the cells are written.
            t.Rows[3].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[3].Cells[1].Width = 151.1811066;

            t.Rows[3].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().
                Alignment = Alignment.center;
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[3].Cells[0].Width = 60.47244263;

            // Rows 0 to 3 are fixed, so k starts at 3. The loop below advances k once per method,
            // leaving k = 3 + MetodList.Row.Count when it ends.
            k = 3;
            // If MetodList is empty, no data rows are written and k stays 3. Section 2 then starts
            // directly under the column number row, which already has a bottom border.
            for (i = 0; i < aCalcData.MetodList.Row.Count; i++)
            {
                // k is advanced before the row is used, so on the first pass it becomes 4, the
                // first data row under the column numbers.
                k = k + 1;
                // The row index is computed from i rather than k, but it always equals the value k
                // has just been advanced to. If the loop is changed, both must stay in step.
                t.Rows[3 + (i + 1)].MergeCellsEmpty(2, 4);
                // Each MetodList row must have at least 3 entries in Col, because indices 0, 1 and
                // 2 are read. Data text is italic and left-aligned, while header text is bold and
                // centred.
                t.Rows[3 + (i + 1)].Cells[2].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                // Data cells always get right, left and top borders. The bottom edge depends on
                // whether this is the last row of the block, which is decided below.
                t.Rows[3 + (i + 1)].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // The merge at the start of this iteration gives the row the same three-cell shape
                // as the caption rows, so the same 468.66 width applies.
                t.Rows[3 + (i + 1)].Cells[2].Width = 468.6614075;
                // Only the last data row of the block gets a bottom border here. The earlier rows
                // are separated by the top border of the next row.
                if (i == aCalcData.MetodList.Row.Count - 1) t.Rows[3 + (i + 1)].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[3 + (i + 1)].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] goes to cell 1 and Col[0] to cell 0 below. Each Col index is written to
                // the physical cell with the same index, here and in every later section.
                t.Rows[3 + (i + 1)].Cells[1].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[3 + (i + 1)].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[3 + (i + 1)].Cells[1].Width = 151.1811066;
                if (i == aCalcData.MetodList.Row.Count - 1) t.Rows[3 + (i + 1)].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[3 + (i + 1)].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 0 takes Col[0] exactly as supplied. No row numbers are generated here, so
                // the list has to carry them.
                t.Rows[3 + (i + 1)].Cells[0].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).
                Italic().Alignment = Alignment.left;
                t.Rows[3 + (i + 1)].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + (i + 1)].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[3 + (i + 1)].Cells[0].Width = 60.47244263;
                // With a single method, i is 0 and equals Count − 1, so the only row takes the
                // bottom-border branch.
                if (i == aCalcData.MetodList.Row.Count - 1) t.Rows[3 + (i + 1)].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[3 + (i + 1)].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Section 2 starts on the row just after the last method row, or just after the column
            // number row if there were no methods.
            k = k + 1;
            // With two methods, k was 5 after the loop and becomes 6 here. With no methods, it
            // goes from 3 to 4, directly under the column numbers.
            t.Rows[k].MergeCellsEmpty(0, 4);
            // The heading is the only content of its row, so the single merged cell carries both
            // the text and all four borders.
            t.Rows[k].Cells[0].Paragraphs.First().Append("2. Точность определения положения характерных точек границ земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // In the two-method example, the caption row is 7 and the column-number row after it
            // is 8.
            k = k + 1;
            // Section 2 uses the same three-column layout as section 1: number, plot identifier,
            // and formula in merged columns 2 to 4.
            t.Rows[k].MergeCellsEmpty(2, 4);
            // The same caption text is used again in section 3, where it moves to the merged cell
            // made from columns 3 and 4.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Width = 468.6614075;

            // This caption names plots only, while the section 1 caption named plots and their
            // parts.
            t.Rows[k].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // The column numbers again run from 1 to 3, because this section shows three visible
            // columns.
            k = k + 1;
            t.Rows[k].MergeCellsEmpty(2, 4);
            t.Rows[k].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Width = 468.6614075;

            t.Rows[k].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // Each TochList row must have at least 3 entries in Col.
            for (i = 0; i < aCalcData.TochList.Row.Count; i++)
            {
                // In the two-method example with three point rows, k steps from 8 and the point
                // rows take indices 9, 10 and 11.
                k = k + 1;
                // The merge happens before filling, so Cells[2] refers to the merged formula cell
                // that is about 468.66 points wide.
                t.Rows[k].MergeCellsEmpty(2, 4);
                // Column 2 is compared as exact text against five known formula strings. A match
                // is shown as a stored picture, and anything else, including a string with
                // different spacing or decimals, falls through to the plain-text branch. Only
                // section 2 does this matching. The other sections always print their formula
                // column as text.
                if (aCalcData.TochList.Row[i].Col[2] == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                {
                    // The picture is loaded from a DOT folder beside the running executable, so
                    // that folder and its bitmaps have to be installed with the program.
                    FileInfo info = new FileInfo(Application.ExecutablePath);
                    // Directory can be null for a path with no parent. The ?. operator then yields
                    // an empty prefix and the path becomes the relative "\DOT\…".
                    string DOTFile = info.Directory?.ToString() + "\\DOT\\Формула5.bmp";
                    // The image is added to the document once for every matching row, so several
                    // rows with the same formula each add their own copy of the bitmap.
                    Novacode.Image Pair = document.AddImage(DOTFile);
                    // CreatePicture is called with no size arguments, so this code sets no width
                    // or height on the picture before appending it.
                    Novacode.Picture pFormul = Pair.CreatePicture();
                    // A picture cell gets no font or alignment settings. Those calls apply only to
                    // appended text in the else branch.
                    t.Rows[k].Cells[2].Paragraphs.First().AppendPicture(pFormul);
                }
                else if (aCalcData.TochList.Row[i].Col[2] == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                {
                    // The steps are the same as in the branch above; only the compared string and
                    // the bitmap name differ. In order, the five strings map to Формула5,
                    // Формула4, Формула3, Формула2 and Формула1.
                    FileInfo info = new FileInfo(Application.ExecutablePath);
                    string DOTFile = info.Directory?.ToString() + "\\DOT\\Формула4.bmp";
                    Novacode.Image Pair = document.AddImage(DOTFile);
                    Novacode.Picture pFormul = Pair.CreatePicture();
                    t.Rows[k].Cells[2].Paragraphs.First().AppendPicture(pFormul);
                }
                else if (aCalcData.TochList.Row[i].Col[2] == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                {
                    // Application is the Windows Forms class through the alias at the top, so
                    // ExecutablePath is the running program's own path. Every branch repeats this
                    // lookup, so moving the DOT folder means editing all five paths.
                    FileInfo info = new FileInfo(Application.ExecutablePath);
                    string DOTFile = info.Directory?.ToString() + "\\DOT\\Формула3.bmp";
                    Novacode.Image Pair = document.AddImage(DOTFile);
                    Novacode.Picture pFormul = Pair.CreatePicture();
                    t.Rows[k].Cells[2].Paragraphs.First().AppendPicture(pFormul);
                }
                else if (aCalcData.TochList.Row[i].Col[2] == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                {
                    // Each branch declares its own info, DOTFile, Pair and pFormul. They are
                    // scoped to their blocks, so the repeated names do not clash.
                    FileInfo info = new FileInfo(Application.ExecutablePath);
                    string DOTFile = info.Directory?.ToString() + "\\DOT\\Формула2.bmp";
                    Novacode.Image Pair = document.AddImage(DOTFile);
                    Novacode.Picture pFormul = Pair.CreatePicture();
                    t.Rows[k].Cells[2].Paragraphs.First().AppendPicture(pFormul);
                }
                else if (aCalcData.TochList.Row[i].Col[2] == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                {
                    // This is the last picture string. A formula with different numbers, spacing
                    // or symbols drops through to the text branch that follows.
                    FileInfo info = new FileInfo(Application.ExecutablePath);
                    string DOTFile = info.Directory?.ToString() + "\\DOT\\Формула1.bmp";
                    Novacode.Image Pair = document.AddImage(DOTFile);
                    Novacode.Picture pFormul = Pair.CreatePicture();
                    t.Rows[k].Cells[2].Paragraphs.First().AppendPicture(pFormul);
                }
                else t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                // Borders, alignment and width are applied to cell 2 after the if chain, so
                // picture rows and text rows get the same cell framing.
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[2].Width = 468.6614075;
                // Both branches set a bottom border, so every data row in this section ends up
                // with a bottom line.
                if (i == aCalcData.TochList.Row.Count - 1)
                    t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Cells 1 and 0 are always filled as text from Col[1] and Col[0]. Only column 2
                // can become a picture.
                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[1].Width = 151.1811066;
                if (i == aCalcData.TochList.Row.Count - 1)
                    t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] fills the number column with the same italic, left-aligned styling as the
                // other data cells.
                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[0].Width = 60.47244263;
                if (i == aCalcData.TochList.Row.Count - 1)
                    t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Section 3 begins after the last point row, or after the section 2 column number row
            // if TochList is empty.
            k = k + 1;
            // In the example, k moves from 11 to 12 here. If TochList were empty, section 3 would
            // start at 9, right after the section 2 column numbers at row 8.
            t.Rows[k].MergeCellsEmpty(0, 4);
            // Section 3 covers parts of plots, so it needs an extra identifying column for the
            // part.
            t.Rows[k].Cells[0].Paragraphs.First().Append("3. Точность определения положения характерных точек границ частей земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Height = 35.52756119;

            k = k + 1;
            // From here on, only columns 3 and 4 are merged, which gives four visible columns. The
            // merged cell is about 321.26 points wide (86.93 + 234.33).
            t.Rows[k].MergeCellsEmpty(3, 4);
            // Only the merged columns 3 and 4 hold the formula here. That narrows the formula cell
            // from about 468.66 points in sections 1 and 2 to about 321.26.
            t.Rows[k].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Width = 321.2598572;

            // Column 2 now stands alone and holds the part's number or designation, instead of
            // forming the left edge of the formula cell.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // This is 147.401581 rather than the 147.4015808 used in the first loop. The two
            // differ only in the last digits and describe the same column.
            t.Rows[k].Cells[2].Width = 147.401581;

            // The plot caption and its column are the same as in section 2.
            t.Rows[k].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // This section has four visible columns, so the numbering runs from 1 to 4.
            k = k + 1;
            t.Rows[k].MergeCellsEmpty(3, 4);
            t.Rows[k].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Width = 321.2598572;

            t.Rows[k].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // Column 2 keeps its 147.40-point width in both the caption and the number rows. The
            // row therefore adds up to 60.47 + 151.18 + 147.40 + 321.26 ≈ 680.31 points, the full
            // table width again.
            t.Rows[k].Cells[2].Width = 147.401581;

            t.Rows[k].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // Each TochPartList row must have at least 4 entries in Col. Column 3 is written into
            // the merged cell.
            for (i = 0; i < aCalcData.TochPartList.Row.Count; i++)
            {
                // In the example, TochPartList is empty, so this loop does not run and k stays at
                // 14, the section 3 column-number row.
                k = k + 1;
                // The merge is repeated on every data row because MergeCellsEmpty acts on one row
                // only, and the merge on the caption rows does not carry down.
                t.Rows[k].MergeCellsEmpty(3, 4);
                // Col[3] is the formula text. Section 3 does no picture matching, so even a string
                // equal to one of the section 2 formulas is printed as text.
                t.Rows[k].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[3].Width = 321.2598572;
                if (i == aCalcData.TochPartList.Row.Count - 1)
                    t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2] fills the stand-alone part column, with the same italic, left-aligned
                // styling as the other data cells.
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[2].Width = 147.401581;
                if (i == aCalcData.TochPartList.Row.Count - 1)
                    t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[1].Width = 151.1811066;
                if (i == aCalcData.TochPartList.Row.Count - 1)
                    t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[0].Width = 60.47244263;
                if (i == aCalcData.TochPartList.Row.Count - 1)
                    t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Section 4 begins after the last part row, or after the section 3 column number row
            // if TochPartList is empty.
            k = k + 1;
            // In the example, k goes from 14 to 15, so the section 3 block has only its heading,
            // caption and number rows.
            t.Rows[k].MergeCellsEmpty(0, 4);
            // Section 4 covers plot areas, and its heading again spans all five columns.
            t.Rows[k].Cells[0].Paragraphs.First().Append("4. Точность определения площади земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Height = 35.52756119;

            k = k + 1;
            // Section 4 keeps the four-column layout of section 3. Column 2 now holds the area and
            // the merged cell holds the formula.
            t.Rows[k].MergeCellsEmpty(3, 4);
            // This caption names the permitted error of the plot area (ΔР) in square metres. It
            // sits in the same merged 3–4 cell that held the point formula in section 3.
            t.Rows[k].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета предельной допустимой погрешности определения площади земельного участка (ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Width = 321.2598572;

            // Column 2 was the part column in section 3. Here it holds the area, because this
            // section has no part column.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Площадь (Р), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Width = 147.401581;

            t.Rows[k].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // The numbering again runs from 1 to 4, matching the four visible columns.
            k = k + 1;
            t.Rows[k].MergeCellsEmpty(3, 4);
            t.Rows[k].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Width = 321.2598572;

            t.Rows[k].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Width = 147.401581;

            t.Rows[k].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // Each TochSQList row must have at least 4 entries in Col.
            for (i = 0; i < aCalcData.TochSQList.Row.Count; i++)
            {
                // In the example, the single area row lands at index 18, right after the number
                // row at 17.
                k = k + 1;
                t.Rows[k].MergeCellsEmpty(3, 4);

                // Col[3] is the area formula text, and it goes into the merged cell.
                t.Rows[k].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[3].Width = 321.2598572;
                if (i == aCalcData.TochSQList.Row.Count - 1)
                    t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2] is the area value. This code adds no numeric formatting of its own; the
                // text goes through PB like every other data string.
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[2].Width = 147.401581;
                if (i == aCalcData.TochSQList.Row.Count - 1)
                    t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] is the plot identifier, in the same column as in section 2.
                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[1].Width = 151.1811066;
                if (i == aCalcData.TochSQList.Row.Count - 1)
                    t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[0].Width = 60.47244263;
                // With one area row, i = 0 already equals Count − 1, so that row takes the first
                // branch.
                if (i == aCalcData.TochSQList.Row.Count - 1)
                    t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // In the example, k moves from 18 to 19. If TochSQList were empty, this heading would
            // come directly after the section 4 column numbers.
            k = k + 1;
            // Section 5 has the last full-width heading before the closing row.
            t.Rows[k].MergeCellsEmpty(0, 4);
            t.Rows[k].Cells[0].Paragraphs.First().Append("5. Точность определения площади частей земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Height = 35.52756119;

            // Section 5 merges nothing, so all five base columns are visible. Widths are set one
            // by one to the same values used in the initial loop.
            k = k + 1;
            // Nothing is merged in this row, so cell 4 alone carries the part-area formula caption
            // at its base width of about 234.33 points.
            t.Rows[k].Cells[4].Paragraphs.First().Append("Формулы, примененные для расчета предельной допустимой погрешности определения площади части земельного участка (ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[4].Width = 234.3307037;

            // In this section the area caption gets the narrow 86.93-point column 3. In section 4
            // it had the 147.40-point column 2.
            t.Rows[k].Cells[3].Paragraphs.First().Append("Площадь (Р), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Width = 86.929138;

            // Column 2 holds the part number again, as it did in section 3.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Width = 147.401581;

            t.Rows[k].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // With five visible columns, the numbers run from 1 to 5. In the example, this row is
            // index 21.
            k = k + 1;
            t.Rows[k].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[4].Width = 234.3307037;

            t.Rows[k].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[3].Width = 86.929138;

            t.Rows[k].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[2].Width = 147.401581;

            t.Rows[k].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[1].Width = 151.1811066;

            t.Rows[k].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Cells[0].Width = 60.47244263;

            // Each TochSQPartList row must have at least 5 entries in Col.
            for (i = 0; i < aCalcData.TochSQPartList.Row.Count; i++)
            {
                // In the example, TochSQPartList is empty, so this loop is skipped and k stays at
                // 21.
                k = k + 1;
                // Col[4] is the part-area formula and goes into cell 4. Nothing is merged in this
                // section, so every Col index here is also the physical cell index.
                t.Rows[k].Cells[4].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[4].Width = 234.3307037;
                if (i == aCalcData.TochSQPartList.Row.Count - 1)
                {
                    // The bottom border is set first, and the bookmark is then appended after the
                    // formula text in the same paragraph of the last row's cell 4.
                    t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // The closing bookmark is placed only in the last part-area row. If
                    // TochSQPartList is empty, the loop never runs and no bookmark is added, even
                    // when markend is true.
                    if (markend) t.Rows[k].Cells[4].Paragraphs.First().AppendBookmark("_TOREF$END$00004");
                }
                else t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[3] is the part's area, in the narrow column 3.
                t.Rows[k].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[3].Width = 86.929138;
                if (i == aCalcData.TochSQPartList.Row.Count - 1)
                    t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2] is the part's number or designation.
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[2].Width = 147.401581;
                if (i == aCalcData.TochSQPartList.Row.Count - 1)
                    t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] is the identifier of the plot the part belongs to.
                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().
                    Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[1].Width = 151.1811066;
                if (i == aCalcData.TochSQPartList.Row.Count - 1)
                    t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] is the row number, taken as supplied like in every other section.
                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[k].Cells[0].Width = 60.47244263;
                if (i == aCalcData.TochSQPartList.Row.Count - 1)
                    t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // The final row is the one reserved by the trailing +1 in strcount. It spans all five
            // columns and gets only left and right borders.
            k = k + 1;
            // In the example, k reaches 22 here, the last index of the 23 rows. That is the row
            // the trailing +1 in strcount pays for.
            t.Rows[k].MergeCellsEmpty(0, 4);
            // The single space gives the paragraph content so the row has something to size its
            // height from.
            t.Rows[k].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            // This row gets no top border, so any line between it and the row above comes from
            // that row's own bottom border.
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The single space is vertically centred in a row about 3.78 points high.
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The height of about 3.78 points keeps this closing row as a thin strip.
            t.Rows[k].Height = 3.7795276642;


            // In a Word document, two tables with no paragraph between them merge into one. This
            // near-invisible paragraph, with a 1-point font and zero spacing, keeps the next
            // inserted table separate while adding almost no height.
            Novacode.Paragraph p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1f).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // LineSpacing is set on p, the paragraph just inserted after the table. The spacing
            // before and after it was already set to zero in the chain above.
            p.LineSpacing = 0;
            // Line spacing is set both through the property and through SetLineSpacing, and both
            // set it to zero.
            p.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
