/*
 * Builds a 17-column Word table with the DocX API that describes a land parcel being refined, in
 * four sections: boundary points with existing and refined coordinates, boundary parts, general
 * characteristics, and adjacent parcels. The method first counts the rows it needs from the sizes
 * of PointList, GrList and SmegZuList. It then creates, inserts and sizes the table, and fills
 * rows top to bottom with one cursor, currRow, so the count and the writing must match row for
 * row. A closing row and a tiny paragraph follow. Some "$" markers in the caller's point and part
 * lists are blanked in place.
 */
using System;
using Novacode;
using System.Drawing;
using System.Linq;

namespace norviVo
{
	public partial class PrintDOCXParcel7
	{
		/// <summary>
		/// Appends the table and a trailing paragraph to document and returns nothing. aReNewZuData
		/// supplies the parcel number Zu, the zone, the three row lists and the six section 3
		/// values. When markend is true, the last adjacent-parcel row carries a bookmark. PointList
		/// and GrList entries must hold enough Col values for the branch they take: seven for a
		/// point data row and four for a part data row. Either list needs at least two, because
		/// Col[0] and Col[1] are read to choose the branch.
		/// </summary>
		public void DOCX_RenewZuData_NMP(DocX document, RenewZuData_NMP aReNewZuData, bool markbeg, bool markend)
		{
			// Counting pass: currRow only tallies rows here, and no cell is touched. The starting
			// 2 plus the five increments below gives seven. Those are the fixed rows of section 1
			// above the first point row: the table title, the section title, the zone line, three
			// header rows and the column-number row, at indices 0 to 6.
			int currRow = 2;

			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;

			// Each PointList entry adds exactly one row. In the writing loop further down, the
			// data branch and the full-width caption branch each advance currRow once, so the
			// count here does not depend on which branch an entry takes.
			for (int k = 0; k < aReNewZuData.PointList.Row.Count; k++)
			{
				currRow++;
			}

			// Four fixed rows of section 2: its title, two header rows (the second holds the
			// from-point and to-point labels) and the column-number row.
			currRow++;
			currRow++;
			currRow++;
			currRow++;

			// One row per GrList entry, for the same reason as the point loop: the caption branch
			// and the data branch each take one row.
			for (int k = 0; k < aReNewZuData.GrList.Row.Count; k++)
			{
				currRow++;
			}

			// Twelve fixed rows. Nine belong to section 3: title, header, column-number row and
			// six characteristic rows from SQ to Other. Three belong to section 4: title, header
			// and column-number row.
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;
			currRow++;

			// One row per SmegZuList entry; that writing loop has no caption branch and writes one
			// row per entry.
			for (int k = 0; k < aReNewZuData.SmegZuList.Row.Count; k++)
			{
				currRow++;
			}

			// The extra one is the closing row written after the adjacent-parcel rows. Worked
			// example: with 10 points, 9 boundary parts and 3 adjacent parcels, currRow ends at 2
			// + 5 + 10 + 4 + 9 + 12 + 3 = 45. RowCount is then 46, and the closing row lands on
			// index 45, the last one. If a fixed row is added below without a matching increment
			// here, t.Rows[currRow] reaches past the table's last row.
			int RowCount = currRow + 1;
			// The table starts with ten columns, and seven more are appended further down to reach
			// indices 0 to 16. AddTable only builds the table object, and InsertTable places it in
			// the document body. All later writes go through t, the table InsertTable returns, and
			// not through tableddd.
			Table tableddd = document.AddTable(RowCount, 10);
			// Alignment, design and autofit are table-level settings made on tableddd before
			// InsertTable, so they are set when the table is placed.
			tableddd.Alignment = Alignment.right;
			tableddd.Design = TableDesign.TableNormal;
			tableddd.AutoFit = AutoFit.ColumnWidth;
			Table t = document.InsertTable(tableddd);
			// Marks every row as unbreakable. A row whose content does not fit on the rest of a
			// page moves whole to the next page instead of splitting across the page boundary.
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].BreakAcrossPages = false;
			}

			/*Formatting table cells*/
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[0].Width = 75.590553283691406;
				t.Rows[i].Cells[1].Width = 18.89763832092285;
				t.Rows[i].Cells[2].Width = 18.89763832092285;
				t.Rows[i].Cells[3].Width = 56.692916870117188;
				t.Rows[i].Cells[4].Width = 18.89763832092285;
				t.Rows[i].Cells[5].Width = 37.795276641845703;
				t.Rows[i].Cells[6].Width = 18.89763832092285;
				t.Rows[i].Cells[7].Width = 18.89763832092285;
				t.Rows[i].Cells[8].Width = 75.590553283691406;
				t.Rows[i].Cells[9].Width = 18.89763832092285;
			}

			// InsertColumn with no argument adds a column at the right-hand end, so the new
			// column's index equals the previous column count. Each of these loops sets only that
			// index, 10 here, in every row. The columns are appended one at a time, so the indices
			// 10 to 16 used everywhere below depend on this order.
			t.InsertColumn();//10
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[10].Width = 18.89763832092285;
			}

			// Column 11 is three units wide. It lies inside the refined Y span 10 to 12 in section
			// 1 and the distance span 5 to 11 in section 2. It starts the value span 11 to 16 in
			// section 3 and lies inside the rights-holder span 10 to 16 in section 4.
			t.InsertColumn();//11
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[11].Width = 56.692916870117188;
			}

			t.InsertColumn();//12
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[12].Width = 18.89763832092285;
			}

			// Columns 13, 14 and 15 are 1, 2 and 3 units wide. The Mt span they form in section 1
			// is six units, the same width as column 16 next to it.
			t.InsertColumn();//13
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[13].Width = 18.89763832092285;
			}

			t.InsertColumn();//14
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[14].Width = 37.795276641845703;
			}

			t.InsertColumn();//15
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[15].Width = 56.692916870117188;
			}

			// Column 16 is the widest at six units, 113.38583374023438, six times the narrowest
			// width. It holds the point fixing description on its own in section 1 and closes the
			// right-hand merged span in every other section.
			t.InsertColumn();//16
			for (int i = 0; i < RowCount; i++)
			{
				t.Rows[i].Cells[16].Width = 113.38583374023438;
			}

			// Row 0 is the table title. MergeCellsEmpty(0, 16) joins the whole row, and text and
			// borders then go to Cells[0], the start of the span. The rest of the method follows
			// the same pattern: write to the first index of a merged span.
			t.Rows[0].MergeCellsEmpty(0, 16);
			// The title is size 12, larger than the size 10 used for section titles, headings and
			// cell values.
			t.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об уточняемых земельных участках").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
			// Four single black borders one unit wide frame the cell. The same four calls recur
			// for almost every written cell below, so the grid is drawn cell by cell rather than
			// by the table design.
			t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Only the table title and the section title rows get this fixed height; other rows
			// keep their default height.
			t.Rows[0].Height = 35.527561187744141;
			// Vertical centring is set per cell and repeated for each written cell below, so text
			// sits mid-height in the taller title rows.
			t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// The counting value is discarded here, and currRow becomes the write cursor, starting
			// at row 1, the section 1 title. From here on each row is reached by advancing currRow
			// by one. The row indices named in these comments assume that sequence.
			currRow = 1;
			t.Rows[currRow].MergeCellsEmpty(0, 16);
			// Alignment is a paragraph property. Setting it on the first run centres the whole
			// line, including the vellenixl number appended next in italic underline.
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("1. Сведения о характерных точках границы уточняемого земельного участка с кадастровым номером ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			// Zu also heads sections 2, 3 and 4, and each of those title rows appends it the same
			// way, as a second run after the caption.
			t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Height = 35.527561187744141;
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			// Row 2 is the zone line: a plain label followed by Zu_Zone in the same paragraph,
			// left aligned.
			t.Rows[currRow].MergeCellsEmpty(0, 16);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			// Zu_Zone is underlined but not italic, unlike the parcel number runs in the section
			// titles.
			t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu_Zone)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Height = 35.527561187744141;
			// The trailing currRow++ on this line moves to row 3. That is the first of three
			// header rows, 3, 4 and 5, which share vertically merged cells for column 0, columns
			// 13 to 15, and column 16.
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center; currRow++;
			// Column 16 is merged down rows 3 to 5 and fully bordered before any horizontal merge
			// touches these rows. If merging a span folds its cells into one, every later cell in
			// that row takes a lower index. Cells[16] in rows 4 and 5 therefore has to be reached
			// before the 13-to-15 merges below. The same concern explains why merges in each row
			// of this method run from the rightmost span to the left.
			t.MergeCellsInColumn(16, currRow, currRow + 2);
			// The heading text goes into Cells[16] of row 3, the top of the vertical merge. Rows 4
			// and 5 of that column only receive borders.
			t.Rows[currRow].Cells[16].Paragraphs.First().Append("Описание закрепления точки").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;

			// Cells that continue a vertical merge get their own borders. The middle one gets left
			// and right, and the bottom one gets left, right and bottom. The merged block is then
			// drawn as one closed box with no line across it.
			t.Rows[currRow + 1].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

			t.Rows[currRow + 2].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 2].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 2].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Columns 13 to 15 are merged horizontally in all three header rows first, giving the
			// rows matching spans at index 13. Only then are they merged down the column, so the
			// Mt heading occupies one block three rows tall.
			t.Rows[currRow].MergeCellsEmpty(13, 15);
			t.Rows[currRow + 1].MergeCellsEmpty(13, 15);
			t.Rows[currRow + 2].MergeCellsEmpty(13, 15);
			t.MergeCellsInColumn(13, currRow, currRow + 2);
			t.Rows[currRow].Cells[13].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].VerticalAlignment = VerticalAlignment.Center;

			t.Rows[currRow + 1].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

			t.Rows[currRow + 2].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 2].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 2].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Only row 3 merges 1 to 12, under the one heading for all coordinates. Rows 4 and 5
			// split this range into the existing and refined halves and then into X and Y.
			t.Rows[currRow].MergeCellsEmpty(1, 12);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			// Column 0 is merged down rows 3 to 5 last. It has no cells to its left, so the
			// earlier merges do not move index 0.
			t.MergeCellsInColumn(0, currRow, currRow + 2);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			t.Rows[currRow + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

			t.Rows[currRow + 2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Row 4 has refined coordinates over columns 8 to 12 and existing coordinates over 1
			// to 7, with the right span merged first. Columns 0, 13 to 15 and 16 belong to the
			// vertical merges started in row 3.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(8, 12);
			t.Rows[currRow].Cells[8].Paragraphs.First().Append("Уточненные координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 7);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Существующие координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			// Row 5 holds the X and Y labels: existing X spans 1 to 3, existing Y 4 to 7, refined
			// X 8 to 9 and refined Y 10 to 12. With the widths set above, each of these spans is
			// five units (1+1+3, 1+2+1+1, 4+1, 1+3+1), so all four coordinate columns print
			// equally wide.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(10, 12);
			t.Rows[currRow].Cells[10].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(8, 9);
			t.Rows[currRow].Cells[8].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(4, 7);
			t.Rows[currRow].Cells[4].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 3);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			// Row 6 numbers the seven columns 1 to 7, from the designation in column 0 to the
			// fixing description in column 16. Cell 16 is not merged, so it is written first,
			// before the spans to its left.
			currRow++;
			// Each number is written into the same span that the data rows use below, so it sits
			// directly above its data column.
			t.Rows[currRow].Cells[16].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(13, 15);
			t.Rows[currRow].Cells[13].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[13].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(10, 12);
			t.Rows[currRow].Cells[10].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(8, 9);
			t.Rows[currRow].Cells[8].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(4, 7);
			t.Rows[currRow].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 3);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// Point rows start at row 7, one per entry, in list order. The index i only walks the
			// list: rows are placed by currRow, which each branch advances once, so i never
			// addresses a table row.
			for (int i = 0; i < aReNewZuData.PointList.Row.Count; i++)
			{

				// A caption row is chosen when Col[1] is "$" and Col[0] is not empty, and every
				// other entry becomes a data row. The single & evaluates both comparisons, so
				// Col[0] and Col[1] are read for each entry. Example: Col = {"A", "$", ...} prints
				// "A" across the full width. Col = {"", "$", ...} and Col = {"1", "123.45", ...}
				// both print as data rows.
				if (!(aReNewZuData.PointList.Row[i].Col[1] == "$" & aReNewZuData.PointList.Row[i].Col[0] != string.Empty))
				{
					// In a data row, a "$" in Col[1] is replaced by an empty string. This writes
					// back into the caller's PointList entry, so the existing X cell prints blank,
					// and later readers of the same list see "" instead of "$".
					if (aReNewZuData.PointList.Row[i].Col[1] == "$") aReNewZuData.PointList.Row[i].Col[1] = "";
					// The cursor advances before writing, so the first entry lands on row 7, just
					// below the column-number row.
					currRow++;
					// Cells are filled right to left to match the merge order. Col[6] goes into
					// column 16 (fixing description) and Col[5] into the 13-to-15 span (Mt).
					// Col[4] and Col[3] go into refined Y and X, and Col[2] and Col[1] into
					// existing Y and X. Data text is italic and left aligned, unlike the bold,
					// centred headings.
					t.Rows[currRow].Cells[16].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(13, 15);
					t.Rows[currRow].Cells[13].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[13].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[13].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(10, 12);
					t.Rows[currRow].Cells[10].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(8, 9);
					t.Rows[currRow].Cells[8].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[8].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(4, 7);
					t.Rows[currRow].Cells[4].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[4].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(1, 3);
					// Col[1] is read here after any "$" was cleared above, so the caption marker
					// itself never prints in a data row.
					t.Rows[currRow].Cells[1].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
					// Column 0 is not merged in data rows, so it needs no span call, and Col[0]
					// (the point designation) goes straight into Cells[0].
					t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
				}
				else
				{
					// Caption branch: the entry's Col[0] fills one cell merged across all
					// seventeen columns, centred. Col[2] onward are not read, so a caption entry
					// needs only two Col values.
					currRow++;
					t.Rows[currRow].MergeCellsEmpty(0, 16);
					t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.PointList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
				}
			}

			// Section 2 title, laid out like the section 1 title: a bold caption followed by Zu as
			// an italic, underlined run.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(0, 16);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("2. Сведения о частях границы уточняемого земельного участка с кадастровым номером ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Height = 35.527561187744141;
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// The section 2 header spans two rows. Columns 12 to 16 and 5 to 11 are merged
			// horizontally in both rows and then down the column. This gives the description and
			// horizontal distance (S) headings a two-row block each, while columns 0 to 4 stay
			// split between the rows.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(12, 16);
			t.Rows[currRow + 1].MergeCellsEmpty(12, 16);
			t.MergeCellsInColumn(12, currRow, currRow + 1);
			// Heading text goes into the top row of each two-row block; the second row's cell only
			// receives side and bottom borders.
			t.Rows[currRow].Cells[12].Paragraphs.First().Append("Описание прохождения части границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].VerticalAlignment = VerticalAlignment.Center;

			t.Rows[currRow + 1].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].MergeCellsEmpty(5, 11);
			t.Rows[currRow + 1].MergeCellsEmpty(5, 11);
			t.MergeCellsInColumn(5, currRow, currRow + 1);
			t.Rows[currRow].Cells[5].Paragraphs.First().Append("Горизонтальное проложение (S), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;

			t.Rows[currRow + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Only the first header row merges 0 to 4, under the part designation heading. The
			// second row below splits the same columns into from-point (0 to 1) and to-point (2 to
			// 4) cells.
			t.Rows[currRow].MergeCellsEmpty(0, 4);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("Обозначение части границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// The trailing currRow++ moves to the second header row. Its 5-to-11 and 12-to-16
			// spans are already merged, so only the two spans on the left are merged here, the
			// right one first.
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center; currRow++;
			t.Rows[currRow].MergeCellsEmpty(2, 4);
			// With the widths set above, the to-point span 2 to 4 and the from-point span 0 to 1
			// are five units each, while the distance and description spans are thirteen units
			// each.
			t.Rows[currRow].Cells[2].Paragraphs.First().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(0, 1);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// The next row numbers the four columns: 1 for from-point, 2 for to-point, 3 for S and
			// 4 for the description.
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center; currRow++;
			t.Rows[currRow].MergeCellsEmpty(12, 16);
			t.Rows[currRow].Cells[12].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[12].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(5, 11);
			t.Rows[currRow].Cells[5].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(2, 4);
			t.Rows[currRow].Cells[2].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(0, 1);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// Boundary-part rows follow the numbering row, one per GrList entry, with the same
			// caption test as the point loop.
			for (int i = 0; i < aReNewZuData.GrList.Row.Count; i++)
			{

				if (!(aReNewZuData.GrList.Row[i].Col[1] == "$" & aReNewZuData.GrList.Row[i].Col[0] != string.Empty))
				{
					// As in the point loop, a "$" in Col[1] of a data entry is cleared in the
					// caller's GrList entry, so the to-point cell prints empty.
					if (aReNewZuData.GrList.Row[i].Col[1] == "$") aReNewZuData.GrList.Row[i].Col[1] = "";
					currRow++;
					// Data mapping, rightmost span first: Col[3] goes to the 12-to-16 description
					// span, Col[2] to the 5-to-11 distance span, Col[1] to the to-point span 2 to
					// 4, and Col[0] to the from-point span 0 to 1.
					t.Rows[currRow].MergeCellsEmpty(12, 16);
					t.Rows[currRow].Cells[12].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[12].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[12].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(5, 11);
					t.Rows[currRow].Cells[5].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[5].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(2, 4);
					t.Rows[currRow].Cells[2].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;
					t.Rows[currRow].MergeCellsEmpty(0, 1);
					t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
				}
				else
				{
					// Caption entry: Col[0] alone, centred across the full width; only Col[0] and
					// Col[1] of the entry are read.
					currRow++;
					t.Rows[currRow].MergeCellsEmpty(0, 16);
					t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.GrList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
				}
			}

			// Section 3 title, with Zu appended as a second run. Section 3 has a fixed size: a
			// header, a numbering row and six characteristic rows, none of them driven by a list.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(0, 16);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("3. Общие сведения об уточняемом земельном участке с кадастровым номером ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Height = 35.527561187744141;
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// Three columns: the running number in column 0 (four units), the characteristic name
			// in 1 to 10 (sixteen units) and the value in 11 to 16 (sixteen units). The value span
			// is merged first because it is on the right.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append("Значение характеристики").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Наименование характеристик земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			// Column 0 is not merged in section 3; the running number sits in the single four-unit
			// column.
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// Numbering row for the three columns: 1, 2 and 3.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			// First characteristic: the area with its error. Any "<br>" in SQ is replaced by
			// Environment.NewLine before the text goes through PB. Replace is called on SQ
			// directly, so SQ must not be null here; the other values in this section go straight
			// to PB.
			t.Rows[currRow].Cells[11].Paragraphs.First().Append(PB(aReNewZuData.SQ.Replace("<br>", Environment.NewLine))).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			// Label cells in section 3 are regular weight and left aligned, while the headings
			// above are bold and centred, and the value cells are italic.
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Площадь земельного участка ± величина погрешности определения площади (Р ± ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			// The running numbers 1 to 6 in column 0 are fixed text, not taken from the data.
			// Inserting a characteristic row means renumbering the rows after it and adding one to
			// the twelve counted at the top.
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			// Second characteristic: the area recorded in the register, from SQ_GKU.
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append(PB(aReNewZuData.SQ_GKU)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Площадь земельного участка по сведениям Единого государственного реестра недвижимости (Pкад), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			// Third characteristic: Delta, printed beside the label for the difference between the
			// two areas. The value is shown as supplied; nothing here computes it from SQ and
			// SQ_GKU.
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append(PB(aReNewZuData.Delta)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Оценка расхождения Р и Pкад (Р - Pкад), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			// Fourth characteristic: Size, the minimum and maximum size limits, printed as one
			// value string.
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append(PB(aReNewZuData.Size)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м2").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			// Fifth characteristic: N_ON, the numbers of objects located on the parcel, as one
			// string.
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append(PB(aReNewZuData.N_ON)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Кадастровый номер или иной номер объекта недвижимости, расположенного на земельном участке").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			currRow++;
			// Sixth and last fixed characteristic: Other, free-form remarks.
			t.Rows[currRow].MergeCellsEmpty(11, 16);
			t.Rows[currRow].Cells[11].Paragraphs.First().Append(PB(aReNewZuData.Other)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[11].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(1, 10);
			t.Rows[currRow].Cells[1].Paragraphs.First().Append("Иные сведения").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[1].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// Section 4 title. Sections 3 and 4 together use the twelve fixed rows counted at the
			// top: the nine written above, plus this title, the header and the numbering row.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(0, 16);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("4. Сведения о земельных участках, смежных с уточняемым земельным участком с кадастровым номером ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.Zu)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine);
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Height = 35.527561187744141;
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// The header has three spans: the designation of a point or part (0 to 2, six units),
			// the adjacent parcel numbers (3 to 9, thirteen units) and their rights holders (10 to
			// 16, seventeen units). They are merged right to left.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(10, 16);
			t.Rows[currRow].Cells[10].Paragraphs.First().Append("Сведения о правообладателях смежных земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(3, 9);
			t.Rows[currRow].Cells[3].Paragraphs.First().Append("Кадастровые номера земельных участков, смежных с уточняемым земельным участком").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(0, 2);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("Обозначение характерной точки или части границ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// Numbering row for the three columns: 1, 2 and 3.
			currRow++;
			t.Rows[currRow].MergeCellsEmpty(10, 16);
			t.Rows[currRow].Cells[10].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(3, 9);
			t.Rows[currRow].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].MergeCellsEmpty(0, 2);
			t.Rows[currRow].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// SmegZuList entries map as follows: Col[0] is the point or boundary part, Col[1] the
			// neighbouring vellenixl numbers, and Col[2] the rights holders. Each entry needs at
			// least three Col values. There is no "$" caption rule here, so every entry prints as
			// a data row.
			for (int i = 0; i < aReNewZuData.SmegZuList.Row.Count; i++)
			{
				// Each entry takes the next row below the numbering row, and all three spans are
				// written in italic, left aligned.
				currRow++;
				t.Rows[currRow].MergeCellsEmpty(10, 16);
				// The 10-to-16 span is the rightmost, so it is merged and written first.
				t.Rows[currRow].Cells[10].Paragraphs.First().Append(PB(aReNewZuData.SmegZuList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
				t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				// Only the last entry gets the end bookmark, and only when markend is true; both
				// branches draw the same single bottom border. If SmegZuList is empty the loop
				// body never runs, so no bookmark is placed even with markend set.
				if (i == aReNewZuData.SmegZuList.Row.Count - 1)
				{
					t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
					// The bookmark is appended to the paragraph that already holds the last
					// entry's value, so it marks the end of the last rights-holder cell.
					if (markend) t.Rows[currRow].Cells[10].Paragraphs.First().AppendBookmark("_TOREF$END$00008");
				}
				else t.Rows[currRow].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[10].VerticalAlignment = VerticalAlignment.Center;
				// The bottom border of the 3-to-9 span is the same single line on the last entry
				// and on the others.
				t.Rows[currRow].MergeCellsEmpty(3, 9);
				t.Rows[currRow].Cells[3].Paragraphs.First().Append(PB(aReNewZuData.SmegZuList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
				t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				if (i == aReNewZuData.SmegZuList.Row.Count - 1)
				{
					t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				}
				else
				{
					t.Rows[currRow].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				}

				t.Rows[currRow].Cells[3].VerticalAlignment = VerticalAlignment.Center;
				t.Rows[currRow].MergeCellsEmpty(0, 2);
				t.Rows[currRow].Cells[0].Paragraphs.First().Append(PB(aReNewZuData.SmegZuList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
				t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				if (i == aReNewZuData.SmegZuList.Row.Count - 1)
				{
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				}
				else
				{
					t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
				}

				t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			}

			// The closing row is the one counted by the + 1 in RowCount. It has no merges: only
			// cells 0 and 16 are written, with a left border on the first and a right border on
			// the last, so the outer frame continues down to the table's bottom edge.
			currRow++;

			// Both written cells get a single space at size 11, the only size-11 text in the
			// table.
			t.Rows[currRow].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
			t.Rows[currRow].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			t.Rows[currRow].Cells[16].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
			t.Rows[currRow].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[currRow].Cells[16].VerticalAlignment = VerticalAlignment.Center;
			// The closing row height, 3.7795276641845703, is one fifth of the narrowest column
			// width, 18.89763832092285, and far below the 35.527561187744141 used for title rows.
			t.Rows[currRow].Height = 3.7795276641845703;
			// A paragraph is added after the table in the document body. It holds a single space
			// at font size 1 with zero spacing before and after, and its line spacing is set to
			// zero below, so it takes very little vertical space.
			Novacode.Paragraph p109 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
			p109.LineSpacing = 0;
			p109.SetLineSpacing(LineSpacingType.Line, 0);
		}
	}
}
