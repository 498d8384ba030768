/*
 * Renders the part of a DOCX report that describes newly formed land parcels. For every parcel in
 * aNewZuData.lstZU it writes the boundary points, the parts of the boundary, the parcels it is
 * formed from and a fixed list of its characteristics, all in one twelve-column table appended to
 * the document. The work is done in two passes over the same lists: a counting pass sizes the
 * table, and a filling pass writes it row by row. The two passes share the integers rn_count and
 * rn_ccount. Every wider field is made by merging neighbouring base columns of one uniform grid,
 * and cell indices shift after each merge, so within a row the order of merges matters as much as
 * the spans themselves. Parcel values pass through PB or RT before they are appended, except
 * section 3's RealList values, which are written as they stand.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Novacode;
using norviVo;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {

        /// <summary>
        /// Writes the "Сведения об образуемых земельных участках" section as one twelve-column
        /// table. The first pass counts rows, AddTable fixes that count, and the second pass fills
        /// the rows in order through the cursor rn_ccount. The table holds a title row, sections 1
        /// to 4, each over every parcel in lstZU, and a closing row. A thin paragraph follows the
        /// table. Every run sets Times New Roman: 12 point for the title, 11 for the closing row's
        /// spaces, and 10 for everything else.
        /// </summary>
        public void DOCX_NewZuData_NMP(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend) 
        {
			// GC.Collect asks the runtime for a blocking collection of all generations before any
			// table work starts. Nothing later reads a result from it. The call does not touch the
			// document, the table or aNewZuData, so the rows produced are the same with or without
			// it.
			GC.Collect();

            #region "table"
            // rn_ccount is the fill-pass cursor, the index of the row being written. It is set to
            // 0 again before section 1 and after that only grows, through sections 1 to 4 and the
            // closing row.
            int rn_ccount = 0;
            // rn_count is the row total handed to AddTable. It starts at 1 for the title row 0.
            // Each term added below has to equal the number of times the fill pass moves rn_ccount
            // for that block. A term that is too small sends Rows[rn_ccount] past the last row; a
            // term that is too large leaves empty rows at the bottom of the table.
            int rn_count = 1;//включая 1 строку заголовка
            
            // Worked example for one parcel with 4 point rows, 5 boundary-part rows and 2 source
            // rows: 1 + (5 + 4) + (4 + 5) + 1 + (4 + 2) + 20 + 1 = 47 rows, indices 0 to 46. The fill
            // pass uses rows 1-9 for section 1, 10-18 for section 2, 19 for the section 3 title,
            // 20-25 for the parcel's section 3 block, 26-45 for section 4, and 46 for the closing
            // row.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                // These are the five fixed section 1 rows of one parcel, in the order the fill
                // pass writes them: the heading with KN, the zone and coordinate-system line, the
                // upper and lower column-header rows, and the numbering row labelled 1 to 6. In
                // the worked example above they are rows 1 to 5, and the points start at row 6.
                rn_count += 5;//заголовок;Зона и Система координат;шапка;Y и X;нумерация граф
                // The loop variable ia runs from 1 to Count inclusive, and every access uses
                // lstZU[ia - 1], so indices 0 to Count - 1 are read. The same 1-based pattern
                // repeats in every parcel loop of the method. The inner loop has the same bounds
                // as the fill pass's point loop, 0 to Row.Count - 1. For 4 points it adds 4,
                // giving the 5 + 4 = 9 section 1 rows of the worked example.
                for (int i = 0; i < aNewZuData.lstZU[ia - 1].PointListM6.Row.Count; i++)
				{
                    // Either form of point row, full-width text or six cells, takes exactly one
                    // table row, so both branches add one. The condition only mirrors the one in
                    // the fill pass. An empty PointListM6 still leaves the five fixed rows for the
                    // parcel.
                    if (!(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[1] == "$" && aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[0] != ""))
                    {
                        // The test reads Col[0] and Col[1] of every point row, so even during
                        // counting each PointListM6 row needs at least two Col entries. An
                        // ordinary row needs six later, when it is filled.
                        rn_count++;//ячейки                              
                    }
                    else
                    {
                        rn_count++;//$ текстовая строка
                    }
                }
            }
            // Section 2 gets its own pass over lstZU because the fill pass writes it in its own
            // pass: every parcel's section 1 block comes first, then every parcel's section 2
            // block. The terms are only summed, so splitting the loops this way leaves rn_count
            // unchanged. What has to match is each block's term against its own fill block.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                // The header spans two rows, so title, header and numbering make four fixed rows.
                // GrList rows take one row each, whether they print as text or as cells.
                rn_count += 4;//кадастр. № ЗУ;Описание прохождения части границ;Горизонтальное проложение(S),м;Обозначение части границ;от т.;до т.;нумерация граф
                // GrList is counted as a plain Row.Count, one row per entry, with no look at the
                // Col values. With 5 boundary parts this loop adds 5, and with the 4 fixed rows
                // the parcel's section 2 block has 9 rows. In the worked example these are rows 10
                // to 18: heading 10, header 11 and 12, numbering 13, parts 14 to 18.
                for (int i = 0; i < aNewZuData.lstZU[ia - 1].GrList.Row.Count; i++)
                {
                    rn_count++;//из строк здесь
                }
            }

            // The section 3 title is written once for all parcels, so it is counted once, outside
            // the per-parcel loops.
            rn_count++;//3. Сведения об образуемых земельных участках путем перераспределения:
            // Section 3 for each parcel is a designation row, two header rows and a numbering row,
            // followed by one row per RealList entry. In the worked example, with 2 entries, the
            // block is rows 20 to 25: designation 20, header 21 and 22, numbering 23, entries 24
            // and 25.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                rn_count += 4;//Обозначение земельного участка;Сведения о частях земельных участков(территориях)включаемых в состав образуемого земельного участка;№ п/п;Кадастровый номер земельного участка(учетный номер кадастрового квартала);Источник образования;Площадь(P), м2;Обозначение;Площадь(P), м2
                // Every RealList row becomes one ordinary row. There is no "$" text-row form in
                // section 3.
                for (int i = 1; i <= aNewZuData.lstZU[ia - 1].RealList.Row.Count; i++)
                {
                    // This loop runs from 1 to Row.Count inclusive, so it adds Row.Count rows.
                    // That is the same number the fill loop writes, since it uses the same bounds.
                    // An empty RealList adds nothing here.
                    rn_count++;//кадастровый номер;Обозначение;Площадь(P), м2
                }
            }

            // Section 4 adds a fixed 20 rows per parcel, whatever the parcel's data holds. In the
            // worked example they are rows 26 to 45: heading 26, header 27, numbering 28, and
            // characteristic rows 29 to 45. With two parcels this term comes to 40.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                rn_count += 3; //4. Сведения о характеристиках образуемого земельного участка; шапка; нумерация граф
                // Section 4 always writes seventeen characteristic rows per parcel, even when
                // their fields are empty, so this term is fixed: 3 + 17 = 20 rows per parcel.
                rn_count += 17;//характеристики 1 - 16 и 5.1
            }
            // With an empty lstZU every parcel loop adds nothing, so rn_count ends at 1 + 1 + 1 =
            // 3. The fill pass then writes row 0 (the title), row 1 (the section 3 title) and row
            // 2 (the closing row), skipping every parcel block, so the two passes still agree. A
            // second example: two parcels whose lists are all empty give 1 + 10 + 8 + 1 + 8 + 40 +
            // 1 = 69 rows, indices 0 to 68.
            rn_count++;//закрывающая строка после раздела 4

            #endregion

            // The row count is fixed at this point. Nothing below adds rows, so every index the
            // fill pass reaches must stay below rn_count. Twelve columns is the finest grid any
            // section needs; the wider fields in each section are made by merging neighbouring
            // columns.
            Table t7 = document.AddTable(rn_count,12);
			// Right alignment moves the table as a whole block. Where text sits inside each cell
			// is set separately on every paragraph below: header captions are mostly centred and
			// data mostly left-aligned.
			t7.Alignment = Alignment.right;
			// TableNormal draws no grid lines. Every visible line in this table therefore comes
			// from a SetBorder call below, and a cell edge with no such call prints blank.
			t7.Design = TableDesign.TableNormal;
            // With AutoFit.ColumnWidth the table takes its column widths from the per-cell widths
            // set in the loop below, not from the cell contents.
            t7.AutoFit = AutoFit.ColumnWidth;

			// Insert the table into the document
			var t77 = document.InsertTable(t7);
            // Every later change goes through t77, the table InsertTable returns, and never
            // through t7. Widths are set on all rows first, while each row still has its full
            // twelve cells. After the merges below, a row has fewer cells and a high index such as
            // Cells[11] may no longer exist, so this loop has to run before any merge.
            for (int ci = 0; ci < rn_count; ci++)
            {
                // Keeps each row on one page. A tall row, such as one with long Mt or area-error
                // formulas, moves whole to the next page instead of splitting.
                t77.Rows[ci].BreakAcrossPages = false;
                // The base widths, left to right, add up to about 680.31, and every section's
                // spans also add up to that total. Examples: section 4 uses 94.49 + 245.67 +
                // 340.16, and section 3 uses 94.49 + 151.18 + 113.39 + 207.87 + 113.39. Changing
                // one base width changes every span that includes it, in all four sections at
                // once, as well as the table's total width.
                t77.Rows[ci].Cells[0].Width = 94.48819F;
                // Outside the closing row, column 1 never forms a field of its own. It always sits
                // inside a merged span such as 0-1, 1-2, 1-4, 1-6, 1-7, 0-2, 0-5 or 0-11. The same
                // holds for columns 2 to 10. Only column 0 (in sections 2, 3 and 4) and column 11
                // (in sections 1 and 3) serve as single-column fields.
                t77.Rows[ci].Cells[1].Width = 18.897638F;
                t77.Rows[ci].Cells[2].Width = 75.59055F;
                t77.Rows[ci].Cells[3].Width = 28.346458F;
                t77.Rows[ci].Cells[4].Width = 28.346458F;
                t77.Rows[ci].Cells[5].Width = 75.59055F;
                t77.Rows[ci].Cells[6].Width = 18.897638F;
                t77.Rows[ci].Cells[7].Width = 18.897638F;
                // Column 8 has the same width as column 0, 94.49. In section 3 it starts the
                // designation span 8-10, 94.49 + 75.59 + 37.80 = 207.87 wide. In sections 2 and 4
                // it lies inside the 7-11 span of 340.16.
                t77.Rows[ci].Cells[8].Width = 94.48819F;
                t77.Rows[ci].Cells[9].Width = 75.59055F;
                t77.Rows[ci].Cells[10].Width = 37.795277F;
                // Column 11, at 113.39, is exactly as wide as the 0-1 span (94.49 + 18.90) and the
                // 9-10 span (75.59 + 37.80). In section 1, therefore, the designation, the Mt
                // formulas and the mark description all get the same 113.39 width.
                t77.Rows[ci].Cells[11].Width = 113.385834F;
            }

            // Row 0 becomes a single cell across all twelve columns. It gets borders on all four
            // sides, because the table style draws none.
            t77.Rows[0].MergeCellsEmpty(0, 11);
            // Each run's font is a new System.Drawing.FontFamily built from its name. That
            // constructor throws ArgumentException when the family is not installed on the
            // machine, so every Append in this method depends on Times New Roman being present
            // there. Alignment is assigned at the end of the chain to the Paragraph that Append
            // returns, so it belongs to the paragraph and not to the run.
            t77.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об образуемых земельных участках").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12.0).Bold().Alignment = Alignment.center;
            // Every border in the method is built from the same four arguments: single style, size
            // one, spacing 0 and black. No Border value is shared, so a change of line style or
            // weight has to be made at each SetBorder call.
            t77.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Only the title rows and the closing row are given a height. Every other row is left
            // to size itself to its text.
            t77.Rows[0].Height = 35.52756F;
            // Vertical centring places the title in the middle of the 35.53 height set on the line
            // just above.
            t77.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            #region "Раздел 1"
            // The cursor is set back to the title row's index. Every block below advances the
            // cursor before it writes, never after. So the first row written here is row 1, and at
            // any point the cursor names the row written last.
            rn_ccount = 0;
            // Each section loops over every parcel before the next section starts. With two
            // parcels, the table holds section 1 for both parcels, then section 2 for both, then
            // the one section 3 title followed by both parcels' blocks, then section 4 for both.
            // It never groups all four sections under one parcel.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                // This is the parcel's heading row. For the first parcel it is row 1. For each
                // later parcel it is the row right after the previous parcel's last point row,
                // because sections are not grouped by parcel.
                rn_ccount++;
                // With all twelve columns merged, the heading row has one cell, so its text,
                // borders, height and alignment all go through Cells[0].
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
                // The heading text ends in two spaces before the parcel-number run. Bold and 10
                // point apply to this first run, and left alignment applies to the paragraph.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("1. Сведения о характерных точках границ образуемого земельного участка  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // A second Append adds a separate run to the same paragraph. Italic and underline
                // apply only to the parcel number KN, and bold stays with the heading text. The
                // left alignment set through the first run belongs to the paragraph and holds for
                // both.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].KN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);                
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // Fixed heights are given to the table title, the section 1, 2 and 4 heading rows,
                // the zone line, the section 3 title and the section 3 designation rows, all
                // 35.53. The only other fixed height in the table is the closing row's.
                t77.Rows[rn_ccount].Height = 35.52756F;
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to the zone and coordinate-system line, the second of the
                // parcel's five fixed rows (row 2 in the worked example).
                rn_ccount += 1;
                // The zone and coordinate-system line is one row split in two. Cells 6-11 hold
                // "Зона №" with KN_ZON, aligned right, and cells 0-5 hold the coordinate system
                // KN_SK. Cell 6 gets no left border and cell 0 gets no right border, so the two
                // halves read as one framed line with no divider between them. The right half is
                // merged first so that indices 0-5 are still the first six columns for the second
                // merge.
                t77.Rows[rn_ccount].MergeCellsEmpty(6, 11);
                // The right alignment set here belongs to the paragraph. The KN_ZON run appended
                // next therefore also sits at the right edge of the span made of columns 6 to 11,
                // which is 18.90 + 18.90 + 94.49 + 75.59 + 37.80 + 113.39 = 359.06 wide.
                t77.Rows[rn_ccount].Cells[6].Paragraphs.First().Append("Зона №").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.right;
                // KN_ZON goes through RT and is underlined but not italic. KN in the heading row
                // above is both italic and underlined.
                t77.Rows[rn_ccount].Cells[6].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KN_ZON)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).UnderlineStyle(UnderlineStyle.singleLine);
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                // After the 6-11 merge the row holds seven cells: 0 to 5 and the merged cell at 6.
                // Merging 0-5 leaves two cells, so the right half would now be Cells[1]. Nothing
                // below addresses it again, which is why all of its text and borders were set
                // first. The left half is 94.49 + 18.90 + 75.59 + 28.35 + 28.35 + 75.59 = 321.26
                // wide.
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 5);
                // The label and KN_SK share the left-aligned paragraph of the merged cell. KN_SK
                // goes through RT and is underlined, not italic.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("Система координат ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KN_SK)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).UnderlineStyle(UnderlineStyle.singleLine);
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // Height is a property of the row, so this one assignment sets the height of both
                // halves of the line.
                t77.Rows[rn_ccount].Height = 35.52756F;
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to the upper header row r and stays there while both header
                // rows are built. The lower row is reached as rn_ccount + 1 until the X and Y
                // captions are written. In the worked example these are rows 3 and 4.
                rn_ccount += 1;
                // The column header takes two rows, r and r+1, treated as a pair. A field that
                // spans both rows first gets the same horizontal merge in each row, and only then
                // does MergeCellsInColumn join them. This way the vertical merge always joins two
                // cells of equal width. The work runs from the right-most field leftward. A merge
                // collapses its span into one cell and moves every cell to its right down to lower
                // indices, while cells to its left keep their original numbers. Final layout: 0-1
                // point designation, 2-5 "Координаты, м", 6-8 method, 9-10 Mt formulas, 11 mark
                // description. Only 2-5 is not carried down, which leaves row r+1 free for the X
                // and Y captions.
                t77.MergeCellsInColumn(11, rn_ccount, rn_ccount + 1);
                // The mark-description caption is written while the upper row still has all twelve
                // cells, so index 11 is column 11, 113.39 wide, with no horizontal merge to its
                // left yet.
                t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append("Описание закрепления точки").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                // The lower half of each vertical merge gets only side borders. The line under the
                // whole header comes from the Top borders of the numbering row two rows down.
                t77.Rows[rn_ccount + 1].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount + 1].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // The 9-10 merge is applied to both rows before the column merge, so the vertical
                // merge joins two cells of the same width. The same holds for 6-8 and 0-1 below.
                t77.Rows[rn_ccount].MergeCellsEmpty(9, 10);
                // The lower row gets the same 9-10 merge, so both rows hold a cell 75.59 + 37.80 =
                // 113.39 wide at index 9 when the two are joined.
                t77.Rows[rn_ccount + 1].MergeCellsEmpty(9, 10);
                t77.MergeCellsInColumn(9, rn_ccount, rn_ccount + 1);
                // The Mt caption is the longest header text in section 1, set in bold in a
                // 113.39-wide cell. The header rows have no fixed height, so the pair grows to fit
                // it.
                t77.Rows[rn_ccount].Cells[9].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерной точки границ (Mt), с подставленными в такие формулы значениями и итоговые (вычисленные) значения Mt, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount + 1].Cells[9].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount + 1].Cells[9].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // The method caption covers columns 6-8, 18.90 + 18.90 + 94.49 = 132.28 wide,
                // merged in both rows and then joined. Index 6 still means column 6 here, because
                // every earlier merge in these rows lies at column 9 or beyond.
                t77.Rows[rn_ccount].MergeCellsEmpty(6, 8);
                t77.Rows[rn_ccount + 1].MergeCellsEmpty(6, 8);
                t77.MergeCellsInColumn(6, rn_ccount, rn_ccount + 1);
                t77.Rows[rn_ccount].Cells[6].Paragraphs.First().Append("Метод определения координат").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // "Координаты, м" is merged across columns 2-5 in row r only. In row r+1 that span
                // is split into the X and Y captions.
                t77.Rows[rn_ccount].MergeCellsEmpty(2, 5);
                // The caption spans 75.59 + 28.35 + 28.35 + 75.59 = 207.87. The lower row divides
                // the same width into X and Y halves of 103.94 each.
                t77.Rows[rn_ccount].Cells[2].Paragraphs.First().Append("Координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                // The designation merge comes last. It lies at the left edge, so index 0 is never
                // moved by the merges made to its right in either row.
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 1);
                t77.Rows[rn_ccount + 1].MergeCellsEmpty(0, 1);
                // This joins the two 0-1 cells, each 113.39 wide, into one header cell that stands
                // over both rows. The caption goes into the upper cell.
                t77.MergeCellsInColumn(0, rn_ccount, rn_ccount + 1);
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                // The cursor moves to the lower header row. Four of its eight cells are the lower
                // halves of vertical joins. Only the single cells for columns 2 to 5, at indices 1
                // to 4, are still free.
                rn_ccount += 1;
                // By this point row r+1 holds eight cells because of the merges made with the
                // header above: 0 (columns 0-1), 1 to 4 (columns 2 to 5 singly), 5 (columns 6-8),
                // 6 (columns 9-10) and 7 (column 11). Merging 3-4 joins columns 4-5 into the Y
                // caption. Merging 1-2 then joins columns 2-3 into the X caption. So X sits on
                // columns 2-3 and Y on columns 4-5, with both spans 75.59 + 28.35 = 103.94 wide. Y
                // is merged first so that indices 1 and 2 still point at columns 2 and 3 when X is
                // merged.
                t77.Rows[rn_ccount].MergeCellsEmpty(3, 4);
                // Y is written into the merged 4-5 cell, now at index 3, bold and centred like the
                // other captions.
                t77.Rows[rn_ccount].Cells[3].Paragraphs.First().Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // After the Y merge the row has seven cells. Merging 1-2 leaves six: designation,
                // X, Y, method, Mt and description, at indices 0 to 5.
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 2);                                
                // X goes into the merged 2-3 cell, now at index 1, left of Y.
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to the numbering row, row 5 in the worked example. Unlike the
                // lower header row, it has had no merges yet, so it starts with all twelve cells.
                rn_ccount += 1;
                // The numbering row labels the six visible fields 1 to 6, using the same spans as
                // the data rows (0-1, 2-3, 4-5, 6-8, 9-10, 11). It is filled right to left for the
                // same index reason as the header. Its Top borders draw the line under the two-row
                // header.
                t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                // Label 6 was written to Cells[11] first because this 9-10 merge moves column 11
                // to index 10 in this row.
                t77.Rows[rn_ccount].MergeCellsEmpty(9, 10);
                t77.Rows[rn_ccount].Cells[9].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(6, 8);
                t77.Rows[rn_ccount].Cells[6].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                // The numbers follow the header from left to right: 1 designation, 2 X, 3 Y, 4
                // method, 5 Mt, 6 mark description. Label 3 therefore sits over columns 4-5, under
                // Y.
                t77.Rows[rn_ccount].MergeCellsEmpty(4, 5);
                t77.Rows[rn_ccount].Cells[4].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                // Label 2 goes over columns 2-3, under X. This merge only moves cells to its
                // right, and those already hold their labels.
                t77.Rows[rn_ccount].MergeCellsEmpty(2, 3);
                t77.Rows[rn_ccount].Cells[2].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                                
                // After this 0-1 merge the numbering row has six cells, the same six spans that
                // every ordinary point row below ends up with.
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 1);
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Ordinary PointListM6 rows map Col[0] to columns 0-1, Col[1] to 2-3 under X,
                // Col[2] to 4-5 under Y, Col[3] to 6-8, Col[4] to 9-10 and Col[5] to 11, so they
                // need at least six Col entries. A row whose Col[1] is "$" and whose Col[0] is not
                // "" prints instead as one centred line across all twelve columns, holding Col[0].
                // The test is != "", so a null Col[0] also counts as not empty and takes the
                // text-row branch.
                for (int i = 0; i < aNewZuData.lstZU[ia - 1].PointListM6.Row.Count; i++)
                {
                    // There are three cases. If Col[1] is not "$", the row prints as six cells. If
                    // Col[1] is "$" and Col[0] is empty, the marker is cleared and the row still
                    // prints as six cells. If Col[1] is "$" and Col[0] holds text, the else branch
                    // prints Col[0] alone across the row. Only the last case changes the layout.
                    if (!(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[1] == "$" && aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[0] != ""))
                    {
						// A "$" in Col[1] together with an empty Col[0] does not produce a text
						// row. The marker is cleared here so that "$" is not passed to PB as the X
						// value, and the row prints as an ordinary six-cell row.
						if (aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[1] == "$") aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[1] = "";
                        
                        // Each entry takes one table row, matching the count pass. In the worked
                        // example the four points fill rows 6 to 9.
                        rn_ccount++;
                        // Ordinary rows are filled from column 11 leftward. Each merge then works
                        // on indices that no earlier merge in the row has shifted.
                        t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                        // The 9-10 merge moves column 11 down to index 10. The description from
                        // Col[5] was written just before, while it was still index 11.
                        t77.Rows[rn_ccount].MergeCellsEmpty(9, 10);
                        
                        // Col[4], the Mt formulas, goes into the merged 113.39-wide cell. Data
                        // cells are italic and left-aligned, while the captions above are bold and
                        // centred.
                        t77.Rows[rn_ccount].Cells[9].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                        // Col[3], the method, goes into the 6-8 span of 132.28 once this merge is
                        // made. The earlier 9-10 merge lies to its right, so index 6 is still
                        // column 6.
                        t77.Rows[rn_ccount].MergeCellsEmpty(6, 8);
                        
                        t77.Rows[rn_ccount].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                        // The 4-5 span sits under the Y caption, so Col[2] prints as the Y value.
                        // Col[1], in the 2-3 span, prints as X.
                        t77.Rows[rn_ccount].MergeCellsEmpty(4, 5);
                        
                        t77.Rows[rn_ccount].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                        // In a row whose "$" marker was cleared above, Col[1] is now empty, so
                        // this X cell stays blank instead of showing the marker.
                        t77.Rows[rn_ccount].MergeCellsEmpty(2, 3);
                        
                        t77.Rows[rn_ccount].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                        // The last merge, at the left edge, makes the cell for the point
                        // designation in Col[0]. The finished row has six cells at indices 0 to 5,
                        // in the same spans as the numbering row.
                        t77.Rows[rn_ccount].MergeCellsEmpty(0, 1);
                        t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
					}
                    else
                    {
                        // Text row: one cell across all twelve columns, centred and italic. Only
                        // Col[0] is printed; other Col entries of such a row are ignored, so it
                        // needs just two.
                        rn_ccount++;
                        // The merged cell takes the full 680.31 width, so the text row breaks the
                        // six-field grid for that one entry only. The next entry returns to six
                        // cells.
                        t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
                        // Centred italic text sets the row apart from the left-aligned italic data
                        // rows around it. Col[0] still passes through PB, as every other point
                        // value does.
                        t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].PointListM6.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.center;
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
            }
            #endregion

            #region "Раздел 2"
            // Section 2 carries on from where section 1 stopped, and rn_ccount is not reset. The
            // first parcel's heading takes the row after the last parcel's last point row, row 10
            // in the worked example.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                // This is the heading row of the parcel's section 2 block. The block has 4 fixed
                // rows and then one row per GrList entry.
                rn_ccount++;
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("2. Сведения о частях границ образуемого земельного участка ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // KN is appended here through RT, while the section 1 heading appends the same
                // field through PB. Italic and underline again cover only this run.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Height = 35.52756F;
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to header row r, row 11 in the worked example. The lower row is
                // reached as rn_ccount + 1 until the captions under the designation are written.
                rn_ccount += 1;
                // Two-row header for section 2. Columns 7-11 (description) and 3-6 (horizontal
                // distance S) are merged in both rows and then joined vertically. Columns 0-2
                // ("Обозначение части границ") are merged in row r only, because row r+1 splits
                // that span into "от т." and "до т.". The order runs right to left, so index 3 and
                // index 0 still mean columns 3 and 0 when their turn comes.
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                // The lower row gets the same 7-11 merge, so the vertical join links two cells of
                // 18.90 + 94.49 + 75.59 + 37.80 + 113.39 = 340.16 each.
                t77.Rows[rn_ccount + 1].MergeCellsEmpty(7, 11);
                t77.MergeCellsInColumn(7, rn_ccount, rn_ccount + 1);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append("Описание прохождения части границ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                // Merged after 7-11 in both rows, so index 3 here is still column 3.
                t77.Rows[rn_ccount].MergeCellsEmpty(3, 6);
                t77.Rows[rn_ccount + 1].MergeCellsEmpty(3, 6);
                // This joins the two 3-6 cells, each 28.35 + 28.35 + 75.59 + 18.90 = 151.18 wide,
                // into one caption over both rows.
                t77.MergeCellsInColumn(3, rn_ccount, rn_ccount + 1);
                t77.Rows[rn_ccount].Cells[3].Paragraphs.First().Append("Горизонтальное проложение (S), м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // Merged in row r only. Row r+1 keeps columns 0 to 2 apart for the "от т." and "до
                // т." captions.
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 2);
                // The designation caption spans columns 0-2, 94.49 + 18.90 + 75.59 = 188.98 wide.
                // Below it, "от т." takes column 0 (94.49) and "до т." takes columns 1-2 (also
                // 94.49), so the two halves are equal.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("Обозначение части границ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to the lower header row r+1, row 12 in the worked example.
                rn_ccount += 1;
                // Row r+1 reaches this point holding five cells: 0, 1, 2, 3 (columns 3-6) and 4
                // (columns 7-11). The last two come from the merges made while building the header
                // row. Cell 0 stays a single column for "от т.".
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("от т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                // The from-point caption goes into column 0 with no merge. It is the same single
                // column that holds each row's from-point below.
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Merging 1-2 for "до т." moves the two vertically merged cells down to indices 2
                // and 3. The border calls below rely on that.
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 2);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("до т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // After the 1-2 merge, Cells[2] is the lower half of S (columns 3-6) and Cells[3]
                // is the lower half of the description (columns 7-11). They get side and bottom
                // borders but no top, so no line cuts through the merged header cells.
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                // The cursor moves to the numbering row, row 13 in the worked example. It has no
                // merges yet and starts with all twelve cells.
                rn_ccount += 1;
                // Numbering 1 to 4 over the spans 0, 1-2, 3-6 and 7-11, which are about 94.49,
                // 94.49, 151.18 and 340.16 wide. These are also the spans of each GrList row
                // below.
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                // Label 4 is written after the 7-11 merge, so index 7 names the description span.
                // Labels 3, 2 and 1 follow from right to left.
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(3, 6);
                t77.Rows[rn_ccount].Cells[3].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // Label 2 goes over columns 1-2. Label 1 needs no merge, because its span is
                // column 0 alone.
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 2);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Ordinary GrList rows map Col[0] to column 0 (from point), Col[1] to 1-2 (to
                // point), Col[2] to 3-6 (S) and Col[3] to 7-11 (description), so they need at
                // least four Col entries. The "$" rule is the same as for the points: "$" in
                // Col[1] with a non-empty Col[0] makes a single centred text row showing Col[0].
                for (int i = 0; i < aNewZuData.lstZU[ia - 1].GrList.Row.Count; i++)
                {
                    // Each branch moves the cursor exactly once, matching the one row per GrList
                    // entry counted earlier. In the worked example the five parts fill rows 14 to
                    // 18.
                    if (!(aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[1] == "$" && aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[0] != ""))
					{
						// With an empty Col[0], the marker is cleared instead, so "$" is not
						// passed to PB as the to-point and the row prints as four ordinary cells.
						if (aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[1] == "$") aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[1] = "";
						
						rn_ccount++;
                        // Col[3], the description of the boundary part, goes into the 340.16-wide
                        // 7-11 span. Data here is italic and left-aligned, like the point rows of
                        // section 1.
                        t77.Rows[rn_ccount].MergeCellsEmpty(7,11);
                        t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                        // Col[2], the horizontal distance S, goes into the 3-6 span of 151.18. The
                        // 7-11 merge before it lies to its right, so index 3 is still column 3.
                        t77.Rows[rn_ccount].MergeCellsEmpty(3, 6);
                        t77.Rows[rn_ccount].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                        // Col[1], the to-point, goes into the 1-2 span under "до т.". In a row
                        // whose "$" was cleared above, this cell is empty.
                        t77.Rows[rn_ccount].MergeCellsEmpty(1, 2);
                        t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                        // The from-point sits in column 0 alone, so no merge is needed for it.
                        t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
						// This is the text row for a GrList entry with "$" in Col[1] and text in
						// Col[0]. It takes one row, as counted.
						rn_ccount++;
                        // The row becomes one cell across all twelve columns. Col[0] is printed
                        // centred and italic, and no other Col entry of the row is read.
                        t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
                        t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[ia - 1].GrList.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.center;
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                        t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
					}
                }
            }
            #endregion

            #region "Раздел 3"
            // The single section 3 title, which matches the one count term written outside the
            // loops.
            rn_ccount++;
            // This is the section 3 title. It is written once, after the last parcel's section 2
            // and before any parcel's section 3 block; it is row 19 in the worked example.
            t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
            // Unlike the section 1, 2 and 4 headings, this title is centred and carries no parcel
            // number. Each parcel's own designation follows in its block.
            t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("3. Сведения об образовании земельных участков путем перераспределения:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
            t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[rn_ccount].Height = 35.52756F;
            t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Each parcel's block starts on the row after the previous block's last RealList row.
            // For the first parcel it starts right after the section 3 title.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {
                // Per parcel: a designation row showing KNREAL, two header rows, a numbering row,
                // then the RealList rows.
                rn_ccount += 1;
                // The designation row spans all twelve columns; it is row 20 in the worked
                // example.
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("Обозначение земельного участка  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // Section 3 names the parcel by KNREAL, where sections 1, 2 and 4 use KN. It is
                // appended through RT, italic and underlined.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KNREAL)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Height = 35.52756F;
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to header row r, row 21 in the worked example. The lower row is
                // reached as rn_ccount + 1.
                rn_ccount += 1;
                // Header row r: columns 8-11 for the parts included into the parcel, columns 1-7
                // for "Источник образования", and column 0 for "№ п/п". Only column 0 is joined
                // with row r+1. The column merge comes after the horizontal merges to its right,
                // which leave index 0 in place.
                t77.Rows[rn_ccount].MergeCellsEmpty(8, 11);
                // The included-parts caption spans columns 8-11, 94.49 + 75.59 + 37.80 + 113.39 =
                // 321.26 wide. In the lower row it splits into "Обозначение" (8-10) and an area
                // (11).
                t77.Rows[rn_ccount].Cells[8].Paragraphs.First().Append("Сведения о частях земельных участков (территориях) включаемых в состав образуемого земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                // The source caption spans columns 1-7, 151.18 + 113.39 = 264.57 wide. Below it
                // sit the cadastral number (1-4) and the first area (5-7).
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 7);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Источник образования").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Both rows still have an unmerged column 0, 94.49 wide, so this join links two
                // single cells of equal width. Nothing else in row r+1 has been merged at this
                // point.
                t77.MergeCellsInColumn(0, rn_ccount, rn_ccount + 1);
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("№ п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The lower half of "№ п/п" gets side and bottom borders but no top, so the merged
                // cell shows no inner line.
                t77.Rows[rn_ccount + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));

                // The cursor moves to the lower header row r+1, row 22 in the worked example.
                rn_ccount += 1;

                // Row r+1 has had no horizontal merge yet; only its column 0 is joined to the row
                // above. So Cells[11] here is still column 11, and the captions go 11, then 8-10,
                // 5-7 and 1-4, right to left. The two "Площадь (P), м2" captions are different
                // fields. The one on 5-7 sits under "Источник образования" (1-7), and the one on
                // 11 sits under the included parts (8-11).
                t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append("Площадь (P), м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;

                // Merging 8-10 moves column 11 to index 9 in this row. Its area caption was
                // already written through Cells[11].
                t77.Rows[rn_ccount].MergeCellsEmpty(8, 10);
                t77.Rows[rn_ccount].Cells[8].Paragraphs.First().Append("Обозначение").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                // Index 5 is still column 5, because the only horizontal merge made so far in this
                // row, 8-10, lies to its right.
                t77.Rows[rn_ccount].MergeCellsEmpty(5, 7);
                t77.Rows[rn_ccount].Cells[5].Paragraphs.First().Append("Площадь (P), м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                // The cadastral-number caption takes columns 1-4, 151.18 wide. It is the last
                // horizontal merge in the row, and column 0 remains the lower half of "№ п/п".
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 4);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Кадастровый номер земельного участка (учетный номер кадастрового квартала)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // The cursor moves to the numbering row, row 23 in the worked example, a fresh row
                // of twelve cells.
                rn_ccount += 1;
                // Numbering 1 to 5 over the spans 0, 1-4, 5-7, 8-10 and 11, which are about 94.49,
                // 151.18, 113.39, 207.87 and 113.39 wide.
                t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                // The numbering merges repeat the caption row's 8-10, 5-7 and 1-4 spans in the
                // same right-to-left order. Label 5 was written to column 11 before any of them.
                t77.Rows[rn_ccount].MergeCellsEmpty(8, 10);
                t77.Rows[rn_ccount].Cells[8].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(5, 7);
                t77.Rows[rn_ccount].Cells[5].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 4);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;                
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Label 1 goes in column 0 alone, under the vertically merged "№ п/п" caption.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // One row per RealList entry. Col[0] to Col[4] go to columns 0, 1-4, 5-7, 8-10 and
                // 11, so each entry needs five Col entries. The values are appended as they stand,
                // without PB or RT, and are centred and not italic. The loop counts from 1 and
                // reads Row[i - 1]. An empty RealList leaves the parcel with only its four fixed
                // rows.
                for (int i = 1; i <= aNewZuData.lstZU[ia - 1].RealList.Row.Count; i++)
                {
                    // Each RealList entry takes one row; in the worked example these are rows 24
                    // and 25. The cursor moves once per entry, matching the count pass.
                    rn_ccount += 1;
                    // Col[4] goes into column 11, under the area of the included parts. Col[3]
                    // follows in 8-10, Col[2] in 5-7, Col[1] in 1-4 and Col[0] in column 0. Unlike
                    // sections 1 and 2, these values are centred and not italic.
                    t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append(aNewZuData.lstZU[ia - 1].RealList.Row[i-1].Col[4]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
                    t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                    // The 8-10 merge is made after column 11 is filled, so that cell keeps its
                    // text while moving to index 9. Col[3] goes under "Обозначение".
                    t77.Rows[rn_ccount].MergeCellsEmpty(8, 10);
                    t77.Rows[rn_ccount].Cells[8].Paragraphs.First().Append(aNewZuData.lstZU[ia - 1].RealList.Row[i-1].Col[3]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
                    t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                    // Col[2], the first area, goes into the 5-7 span under "Источник образования".
                    // The 8-10 merge to its right leaves index 5 in place.
                    t77.Rows[rn_ccount].MergeCellsEmpty(5, 7);
                    t77.Rows[rn_ccount].Cells[5].Paragraphs.First().Append(aNewZuData.lstZU[ia - 1].RealList.Row[i-1].Col[2]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
                    t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    // Col[1], the cadastral number or quarter number, goes into the 1-4 span of
                    // 151.18, the last merge in the row.
                    t77.Rows[rn_ccount].MergeCellsEmpty(1, 4);
                    t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append(aNewZuData.lstZU[ia - 1].RealList.Row[i-1].Col[1]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
                    t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    // Col[0] goes into column 0 under "№ п/п" as given. The method adds no
                    // numbering of its own, so the sequence number must already be in the data.
                    t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[ia - 1].RealList.Row[i-1].Col[0]).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.center;
                    t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            #endregion

            #region "Раздел 4"
            // Per parcel: a title row, a header row, a numbering row, then seventeen fixed
            // characteristic rows. Each characteristic row puts its item number in column 0, its
            // name in 1-6 and its value in 7-11, about 94.49, 245.67 and 340.16 wide. Each row
            // merges 7-11 before 1-6 so that index 1 is still column 1 for the second merge.
            for (int ia = 1; ia <= aNewZuData.lstZU.Count; ia++)
            {                
                // This is the parcel's section 4 heading, row 26 in the worked example. It comes
                // right after section 3's last block for the first parcel, or right after the
                // previous parcel's item 16 row.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(0, 11);
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("4. Сведения о характеристиках образуемого земельного участка ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.left;
                // KN goes through RT, italic and underlined, the same as in the section 2 heading.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Height = 35.52756F;
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Header spans for section 4: 0 for "№п/п", 1-6 for the characteristic names, 7-11
                // for their values.
                rn_ccount += 1;
                // The value caption takes 340.16 and the name caption 245.67, so values get the
                // larger share of the width. This header is one row, unlike the two-row headers of
                // sections 1 to 3.
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append("Значение характеристики").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Наименование характеристик земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 needs no merge. It holds the item number in every row of section 4.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Numbering 1 to 3 over the same three spans as the characteristic rows below.
                rn_ccount += 1;
                // This is the numbering row with labels 1 to 3, row 28 in the worked example.
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Bold().Alignment = Alignment.center;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 1, the address, is row 29 in the worked example. It is the first of
                // seventeen characteristic rows, which always follow in the same order whatever
                // the parcel's data holds.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                // Adres goes through RT, italic and left-aligned in the 7-11 value span. The name
                // in 1-6 below is plain text, not bold, and the item number in column 0 is plain
                // and left-aligned.
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].Adres)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Адрес земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Item numbers are left-aligned, unlike the centred 1 to 3 of the numbering row
                // above.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 2 takes Place through RT, the structured location given when the parcel has
                // no address.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                // As with every item value, Place is italic and left-aligned. The value span is
                // merged before the name span, so index 1 is still column 1 for the next merge.
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].Place)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Сведения о местоположении земельного участка в структурированном в соответствии с федеральной информационной адресной системой виде (при отсутствии адреса земельного участка)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left; 
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                
                // Item 3 takes OtherPlace through RT, the additional details on the parcel's
                // location.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].OtherPlace)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Дополнительные сведения о местоположении земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 4 takes Kat through RT, the land category.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].Kat)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Категория земель").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 5 takes RI through RT, the permitted kind or kinds of use.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].RI)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Вид (виды) разрешенного использования земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 5.1 covers additional details on use. It is the only characteristic row
                // whose value is a literal, and it is the same for every parcel.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                // Item 5.1 prints "-" for every parcel; no field of the parcel feeds this row.
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT("-")).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Дополнительные сведения об использовании земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Item "5.1" sits between 5 and 6. That is why sixteen item numbers take seventeen
                // rows, matching the 17 counted for section 4.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("5.1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 6 takes KNUS3 through RT. Items 12 and 13 read KNUS1 and KNUS2, so the KNUS
                // suffixes do not follow the item order.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KNUS3)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Реестровый номер границ территориальной зоны или в случае отсутствия такого реестрового номера ее индивидуальное обозначение (вид, тип, номер, индекс)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 7, the area with its error, comes from SQ. It is the only value changed
                // before RT, by a Replace.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                // Replace is called on SQ directly, so SQ must not be null here. Every "<br>" in
                // it becomes Environment.NewLine before RT sees the text.
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].SQ.Replace("<br>", Environment.NewLine))).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 8 takes ZU_FORMULA through RT, the formulas and values for the limit error
                // of the area.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].ZU_FORMULA)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Формулы, примененные для вычисления предельной погрешности определения площади земельного участка, с подставленными в такие формулы значениями и итоговые(вычисленные) значения (ΔР), м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("8").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 9 takes Size through RT, the minimum and maximum permitted size of the
                // parcel.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].Size)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("9").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 10 takes N_ON through RT, the numbers of property objects that stand on the
                // parcel.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].N_ON)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Кадастровый или иной государственный учетный номер (инвентарный) объекта недвижимости, расположенного на образуемом земельном участке").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("10").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 11 takes ZU_ISX through RT, the cadastral numbers of the source parcels.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].ZU_ISX)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Кадастровые номера исходных земельных участков").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("11").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 12 takes KNUS1 through RT, the parcel's conditional number.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KNUS1)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Условный номер земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("12").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 13 takes KNUS2 through RT, the registration number of the land survey
                // project.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].KNUS2)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Учетный номер проекта межевания территории").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("13").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 14 takes ZU_DOP through RT, additional details on how the parcel is formed.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].ZU_DOP)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Дополнительные сведения об образовании земельного участка").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("14").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 15 takes ZU_SMEG through RT, the parcels or public lands through which
                // access is provided.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].ZU_SMEG)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("15").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Item 16 takes Other through RT and is the last of the seventeen rows. In the
                // worked example it is row 45, so heading, header, numbering and items together
                // fill rows 26 to 45, the 20 rows counted per parcel.
                rn_ccount += 1;
                t77.Rows[rn_ccount].MergeCellsEmpty(7, 11);
                t77.Rows[rn_ccount].Cells[7].Paragraphs.First().Append(RT(aNewZuData.lstZU[ia - 1].Other)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Italic().Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t77.Rows[rn_ccount].MergeCellsEmpty(1, 6);
                t77.Rows[rn_ccount].Cells[1].Paragraphs.First().Append("Иные сведения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Label 16 is the last item number. The next parcel, if there is one, starts its
                // section 4 heading on the following row; after the last parcel, the closing row
                // follows.
                t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append("16").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0).Alignment = Alignment.left;
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }

            #region constant row
            // Closing row after section 4: it is not merged. Only cell 0 gets a left border and
            // only cell 11 a right border, each holding a single space. With the small height set
            // below, the table ends in a short strip framed on its two sides.
            rn_ccount += 1;
            // Here rn_ccount equals rn_count - 1, the last row of the table: row 46 of 47 in the
            // worked example. The closing row keeps all twelve cells, and only the first and last
            // of them receive text.
            t77.Rows[rn_ccount].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Alignment = Alignment.left;
            // Only cell 0's left edge and cell 11's right edge are drawn. The strip has no top
            // line of its own, so the line above it comes from the bottom borders of item 16's
            // cells.
            t77.Rows[rn_ccount].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[rn_ccount].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t77.Rows[rn_ccount].Cells[11].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Alignment = Alignment.left;
            // Cell 11's right edge pairs with cell 0's left edge to frame the strip at both ends.
            // Cells 1 to 10 of this row have neither borders nor text.
            t77.Rows[rn_ccount].Cells[11].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t77.Rows[rn_ccount].Cells[11].VerticalAlignment = VerticalAlignment.Center;

            // This small height holds only for the closing row. No other row except the title rows
            // is given a height.
            t77.Rows[rn_ccount].Height = 3.7795277F;
            #endregion
            #endregion

			// Separating paragraph placed after the table. Font size 1 and zero spacing before,
			// after and between lines keep it as low as possible.
			Paragraph p = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
			// Zero line spacing is set twice: first through the LineSpacing property, then through
			// SetLineSpacing with the Line rule.
			p.LineSpacing = 0;
			p.SetLineSpacing(Novacode.LineSpacingType.Line, 0);
        }
    }
}
