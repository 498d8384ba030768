/*
 * Draws one twelve-column DocX table for a property's location: its contour points, its limiting
 * depth and height, the contours of a second data set, and four small point tables for each entry
 * of lstZU[0].lstCZU. The single public method first walks the same lists the drawing code walks
 * to size the table. It then creates the table, sets fixed column widths, and writes rows top to
 * bottom, with the shared counter i naming the current row. Within each row, cells are filled and
 * merged from right to left, so column indices keep their grid meaning until a merge to their left
 * happens. Contour values pass through PB, zone and coordinate-system values through PBP, and the
 * parking-space values, MinDown and MaxUp go in unchanged; a tiny paragraph is added after the
 * table before the method returns.
 */
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using System.Drawing;
using kiCommonType;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Fills the location section as one table on a twelve-column grid, in two passes: the
        /// first only counts rows, the second writes them in the same order. The indices read below
        /// fix the input shape. aNewZuData.lstZU must hold at least one entry, and only lstZU[0] is
        /// read. Rows of the contour point lists are read at Col[0] to Col[10]. Rows of
        /// PointList_2_1_1 and PointList_2_1_2 are read at Col[0] to Col[2], and rows of
        /// PointList_2_2 and PointList_2_3 at Col[0] to Col[3]; shorter rows throw. A type cell
        /// holding "$" may be cleared in the caller's own contour lists, as the point loops show.
        /// eonnum is joined to the title text with no separator.
        /// </summary>
        public void DOCX_NewZuData_NMP(DocX document, NewZuData_NMP aNewZuData, NewZuData_NMP aNewZuData_Int, bool markbeg, bool markend, string eonnum)
        {
            // i is the one counter for the whole method. The counting pass leaves the final row
            // total in it, and the drawing pass then reuses it as the index of the row being
            // written. Any new block has to move i the same number of steps in both passes, or the
            // table size and the rows actually written drift apart.
            int i = 12;

            #region Расчет

            // Rows 0 and 1 are the two fixed title rows drawn before any section, so the count
            // starts at 2. Every increment in this region stands for exactly one row written
            // further down, in the same order. A row added to or dropped from the drawing pass
            // needs the matching change here. If the count runs low, the writes run past the last
            // row and throw. If it runs high, empty rows are left at the bottom of the table.
            i = 2; //static

            // Row 2, the "1.1" heading.
            i++;
            #region Сведения о характерных точках контура объекта недвижимости
            // Each contour takes four fixed rows (coordinate system and zone, two header rows,
            // column numbers) plus one row per point. A point printed as a single merged line
            // still takes one row.
            for (int z = 0; z < aNewZuData.lstZUCONTUR.Count; z++)
            {
                // Throughout the counting pass, i equals the index that the next counted row will
                // have in the drawing pass. For contour 0 of the worked example further down,
                // these four steps stand for rows 3 to 6: the zone row, the upper header, the
                // lower header and the number row.
                i++;
                i++;
                i++;
                i++;
                #region Point
                // The count comes from the same PointList11.Row list that the drawing loop walks.
                // The drawing pass may blank a "$" cell in these rows, but it never adds or
                // removes a row, so the count still holds when the rows are drawn. Example: three
                // points move i from 7 to 10, putting the "1.2" heading at row 10.
                for (int n = 0; n < aNewZuData.lstZUCONTUR[z].PointList11.Row.Count; n++)
                    i++;
                #endregion
            }
            #endregion

            // Four rows lie between the two contour sections: the "1.2" heading, the depth row,
            // the height row and the "1.3" heading.
            i++;
            i++;
            i++;
            // In the worked example these four rows are 10 to 13. If aNewZuData_Int had a contour,
            // its zone row would be row 14; with none, row 14 is the "2." heading.
            i++;
            #region Сведения о характерных точках иных зданий, сооружений, объектов незавершенного строительства
            // Each intersecting contour of aNewZuData_Int takes the same four fixed rows plus one
            // per point, although its header has a different set of columns.
            for (int z = 0; z < aNewZuData_Int.lstZUCONTUR.Count; z++)
            {
                // Each step matches one row of a "1.3" block, in drawing order: the zone row, the
                // upper header, the lower header holding H1, H2, X and Y, and the number row.
                i++;
                i++;
                i++;
                i++;
                #region Point_Int
                // Only lstZUCONTUR of aNewZuData_Int is counted or drawn in this method; its lstZU
                // is never read here. Beyond its contour list, that argument needs no particular
                // shape.
                for (int n = 0; n < aNewZuData_Int.lstZUCONTUR[z].PointList11.Row.Count; n++)
                    i++;
                #endregion
            }
            #endregion
            // The "2." heading, counted even when there are no parking spaces.
            i++;
            // The counting pass already reads lstZU[0], so an empty lstZU throws here, before any
            // table is added to the document. Each parking space takes five rows before its first
            // point list (designation, "2.1", "2.1.1", header, column numbers). It takes three
            // rows before the second list ("2.1.2", header, numbers), and four before each of the
            // last two. Every point in all four lists adds one row.
            for (int z = 0; z < aNewZuData.lstZU[0].lstCZU.Count; z++)
            {
                // In the worked example the single parking space takes rows 15 to 19 for these
                // five steps: designation, "2.1", "2.1.1", header and numbers. Its two "2.1.1"
                // points follow on rows 20 and 21.
                i++;
                i++;
                i++;
                i++;
                i++;
                // One count per PointList_2_1_1 row. The drawing loop spreads each row over three
                // merged cells, but it still takes one table row.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_1.Row.Count; n++)
                    i++;
                // Rows 22 to 24 in the worked example: the "2.1.2" heading, its one-row header and
                // its number row.
                i++;
                i++;
                i++;
                // In the worked example one point here takes row 25, so the "2.2" heading lands on
                // row 26.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_2.Row.Count; n++)
                    i++;
                // The "2.2" block counts two header rows, one more than "2.1.1" and "2.1.2",
                // because its X and Y headings sit on a second row under the coordinates heading.
                i++;
                // In the worked example these four steps are rows 26 to 29. The two markers of
                // PointList_2_2 follow on rows 30 and 31.
                i++;
                i++;
                i++;
                // Counts PointList_2_2 rows, one per marker, in the same order as the drawing
                // loop.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[z].PointList_2_2.Row.Count; n++)
                    i++;
                // Same four-row layout as "2.2", for the room boundary points.
                i++;
                // Rows 32 to 35 in the worked example. The four room boundary points follow on
                // rows 36 to 39, leaving row 40 for the closing row.
                i++;
                i++;
                i++;
                // This is the last list of each parking space. After the last space, the next
                // counted row is the thin closing row.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[z].PointList_2_3.Row.Count; n++)
                    i++;
            }
            // The thin closing row at the bottom of the table.
            i++;

            #endregion

            // Example: one contour with 3 points, no intersecting contours, and one parking space
            // with 2, 1, 2 and 4 points in its four lists. That gives 2 + 1 + (4 + 3) + 4 + 0 + 1
            // + (5 + 2) + (3 + 1) + (4 + 2) + (4 + 4) + 1 = 41 rows, indices 0 to 40, with row 40
            // the thin closing row. With every list empty the table has 9 rows: two titles, the
            // "1.1" heading, the four rows of "1.2" and "1.3", the "2." heading and the closing
            // row.
            int rowCount = i;
            // AddTable builds the whole grid, rowCount rows by 12 cells, in one step. Nothing
            // below adds a row, so every row the drawing pass touches must lie below rowCount,
            // including i + 1 in the two-row headers.
            Table t = document.AddTable(rowCount, 12);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            // All later edits go through tt, the table InsertTable returns; t only carries the
            // settings made before insertion. The table is already in the document from here on.
            // An exception while filling, such as a point row with too few Col entries, leaves a
            // partly filled table behind.
            Table tt = document.InsertTable(t);

            // Widths are set on every row before any merge, so each index still names its own grid
            // column. In units of 9.449 the columns are 4, 4, 6, 8, 8, 8, 7, 7, 5, 5, 5 and 5 wide
            // (37.795 = 4 × 9.449, 47.244 = 5 × 9.449). That is 72 units, about 680.3 in all.
            // Changing one column changes the table's total width.
            for (int j = 0; j < rowCount; j++)
            {
                // A row never splits over a page break; a tall header row moves whole to the next
                // page.
                tt.Rows[j].BreakAcrossPages = false;
                // Setting all twelve widths needs all twelve cells, and every row still has them
                // at this point. Once a row is merged into, say, two cells, Cells[2] and above no
                // longer exist in it, so this loop has to run before any merge.
                tt.Rows[j].Cells[0].Width = 37.7952766418457;
                tt.Rows[j].Cells[1].Width = 37.7952766418457;
                // Columns 2 to 5 are the widest, at 6, 8, 8 and 8 units. In the "1.1" and "1.3"
                // tables they carry the point numbers, the method, and the X and Y coordinates.
                tt.Rows[j].Cells[2].Width = 56.69291687011719;
                tt.Rows[j].Cells[3].Width = 75.5905532836914;
                tt.Rows[j].Cells[4].Width = 75.5905532836914;
                tt.Rows[j].Cells[5].Width = 75.5905532836914;
                // Columns 6 and 7, at 7 units each, carry R and the formula text in "1.1". In
                // "1.3" they carry the formula text and Mt, one place further left.
                tt.Rows[j].Cells[6].Width = 66.14173126220703;
                tt.Rows[j].Cells[7].Width = 66.14173126220703;
                // The four 5-unit columns 8 to 11 hold Mt (spanning 8–9), H1 and H2 in "1.1". In
                // "1.3" they hold H1, H2 and the number column spanning 10–11.
                tt.Rows[j].Cells[8].Width = 47.24409484863281;
                tt.Rows[j].Cells[9].Width = 47.24409484863281;
                tt.Rows[j].Cells[10].Width = 47.24409484863281;
                tt.Rows[j].Cells[11].Width = 47.24409484863281;
            }
            // The last row is the closing row written at the end of the drawing pass. Its height
            // of 3.7795 is one tenth of the 37.795 first-column width. It only lands on that row
            // while the counting pass matches the drawing pass; a count that runs high puts it on
            // an empty leftover row instead.
            tt.Rows[rowCount - 1].Height = 3.7795276641845703;

            // Row 0, the title across all twelve columns. eonnum follows the text directly, so the
            // title carries a space before its value only if eonnum starts with one.
            tt.Rows[0].MergeCellsEmpty(0, 11);
            // System.Drawing.FontFamily looks the family up among installed fonts and throws if
            // Times New Roman is missing, a condition every text write in this method shares. Only
            // the title is set at 11 points; all other text is 10, and the trailing separator is
            // 1.
            tt.Rows[0].Cells[0].Paragraphs.First().Append("Описание местоположения объекта недвижимости" + eonnum)
                .Font(new FontFamily("Times New Roman")).FontSize(11d).Bold().Alignment = Alignment.center;
            // TableNormal draws no borders of its own, so every cell in this table gets its lines
            // through SetBorder.
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // 35.53 is the height of every title, heading, zone, designation and depth or height
            // row. Header, number and data rows keep their natural height.
            tt.Rows[0].Height = 35.52756118774414;
            // Vertical centering on a 35.53-high row keeps a one-line heading in the middle of its
            // band. The same pairing of fixed height and centering repeats on every title,
            // heading, zone, designation, depth and height row below.
            tt.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The drawing pass restarts at row 1. From here i always names the row being written,
            // and i + 1 the lower row of a two-row header.
            i = 1;
            // Row 1 is the second fixed row that the counting pass starts from. Like row 0, it
            // becomes one cell spanning all twelve columns.
            tt.Rows[i].MergeCellsEmpty(0, 11);
            // Bold at 10 points is the style of every section and sub-section heading that
            // follows, from "1.1" to "2.3".
            tt.Rows[i].Cells[0].Paragraphs.First().Append("1. Описание местоположения здания, сооружения, объекта незавершенного строительства на земельном участке").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            // Every border in this method has the same parameters: single style, BorderSize.one,
            // zero spacing, black. No shared Border instance is used, so a change to the line
            // style has to be made in every SetBorder call.
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Row 2, the "1.1" heading, which the counting pass adds as its first increment after
            // the starting value.
            i++;
            tt.Rows[i].MergeCellsEmpty(0, 11);
            tt.Rows[i].Cells[0].Paragraphs.First().Append("1.1. Сведения о характерных точках контура объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // One block per contour: zone line, two-row header, column numbers, then its points.
            // The header is repeated for every contour, not written once per section.
            for (int j = 0; j < aNewZuData.lstZUCONTUR.Count; j++)
            {
                // Moves to the zone row of contour j. With no contours this loop does not run, and
                // the next row written is the "1.2" heading, as the count assumes. In the worked
                // example, contour 0's zone row is row 3.
                i++;
                // Columns 6–11 are merged and filled before 0–5. The zone half has no left border
                // and the coordinate-system half no right border, so the two read as one line with
                // no divider between them.
                tt.Rows[i].MergeCellsEmpty(6, 11);
                // Alignment belongs to the paragraph, not to the appended text. The right
                // alignment set here therefore also holds for the zone value appended next, and
                // label and value sit together at the right edge of the merged cell.
                tt.Rows[i].Cells[6].Paragraphs.First().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.right;
                // The zone number from PBP goes into the same paragraph as the label and is
                // underlined on its own.
                tt.Rows[i].Cells[6].Paragraphs.First().Append(PBP(aNewZuData.lstZUCONTUR[j].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10d).UnderlineStyle(UnderlineStyle.singleLine);
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                // Merging 0–5 only after the right half is written keeps the right-to-left rule.
                // After this merge the row has just two cells, index 0 for columns 0–5 and index 1
                // for columns 6–11, so Cells[6] no longer exists.
                tt.Rows[i].MergeCellsEmpty(0, 5);
                // The trailing space in the label separates it from the KN_SK value appended next
                // in the same paragraph. Left alignment puts this half at the table's left edge,
                // facing the right-aligned zone half.
                tt.Rows[i].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                // KN_SK passes through PBP, as KN_ZON does. Only this appended part is underlined;
                // the label before it stays plain.
                tt.Rows[i].Cells[0].Paragraphs.First().Append(PBP(aNewZuData.lstZUCONTUR[j].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10d).UnderlineStyle(UnderlineStyle.singleLine);
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Height is a row setting, so it applies to both merged halves whatever step of
                // the row it comes after.
                tt.Rows[i].Height = 35.52756118774414;
                // Two-row header of the "1.1" table: row i holds the headings, row i + 1 the H1,
                // H2, X and Y sub-headings under them.
                i++;

                // Depth and height span 10–11 on the upper header row only. On the lower row the
                // two cells stay apart for H1 and H2.
                tt.Rows[i].MergeCellsEmpty(10, 11);
                tt.Rows[i].Cells[10].Paragraphs.First().Append("Глубина, высота, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Every upper-row heading uses Top alignment, so headings of different lengths all
                // start level, however tall the longest one makes the row.
                tt.Rows[i].Cells[10].VerticalAlignment = VerticalAlignment.Top;

                // The lower row's cells 11 and 10 are written before that row is merged at 8–9, in
                // keeping with the right-to-left order.
                tt.Rows[i + 1].Cells[11].Paragraphs.First().Append("H2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[11].VerticalAlignment = VerticalAlignment.Center;

                // H1 sits left of H2 under the shared depth-and-height heading. This matches the
                // data rows, where Col[9] goes to cell 10 and Col[10] to cell 11.
                tt.Rows[i + 1].Cells[10].Paragraphs.First().Append("H1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[10].VerticalAlignment = VerticalAlignment.Center;

                // Columns 9 and 8 are joined down both header rows before the two rows are merged
                // 8–9 across. This gives the Mt heading one block two columns wide and two rows
                // high.
                tt.MergeCellsInColumn(9, i, i + 1);
                tt.MergeCellsInColumn(8, i, i + 1);

                // Both header rows get the same 8–9 merge, and so do the number row and every data
                // row. That keeps one Mt column running straight down the table.
                tt.Rows[i].MergeCellsEmpty(8, 9);
                tt.Rows[i + 1].MergeCellsEmpty(8, 9);
                // The Mt heading goes into row i only. Row i + 1 is the lower half of the same
                // merged block and gets just its side borders.
                tt.Rows[i].Cells[8].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].VerticalAlignment = VerticalAlignment.Top;
                // SetBorder acts on one cell, so the lower half of each vertical merge carries its
                // own left and right lines for the sides of the block.
                tt.Rows[i + 1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // From column 7 leftward, each heading is a single grid column joined down the two
                // header rows. The one exception is 4–5, which is split into X and Y on the lower
                // row.
                tt.MergeCellsInColumn(7, i, i + 1);
                // Header rows have no fixed height, so they grow to fit the longest wrapped
                // heading. The two long Mt texts in columns 7 and 8–9 are the likeliest to set
                // that height.
                tt.Rows[i].Cells[7].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;
                // The lower half gets no bottom border of its own. The line under the block comes
                // from the Top border that every cell of the number row sets.
                tt.Rows[i + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                // R is in column 6, the cell that holds Col[6] in the data rows.
                tt.MergeCellsInColumn(6, i, i + 1);
                tt.Rows[i].Cells[6].Paragraphs.First().Append("R, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Only the upper row merges 4–5; the lower row keeps cells 4 and 5 apart for X and
                // Y.
                tt.Rows[i].MergeCellsEmpty(4, 5);
                // Only the upper half of 4–5 is merged, and it carries all four borders, so the
                // line under it separates the coordinates heading from X and Y.
                tt.Rows[i].Cells[4].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                // Columns 3 down to 0 each hold one heading joined down both header rows, written
                // from right to left like the rest.
                tt.MergeCellsInColumn(3, i, i + 1);
                // The method heading is in column 3, the cell that holds Col[3] in the data rows.
                tt.Rows[i].Cells[3].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // The point-numbers heading is in column 2, the cell that holds Col[2] in the data
                // rows.
                tt.MergeCellsInColumn(2, i, i + 1);
                tt.Rows[i].Cells[2].Paragraphs.First().Append("Номера характерных точек контура").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // The contour-type heading is in column 1. Col[1], shown in this column, is the
                // cell the point loop tests for "$".
                tt.MergeCellsInColumn(1, i, i + 1);
                tt.Rows[i].Cells[1].Paragraphs.First().Append("Тип контура").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 0 comes last, the left end of the right-to-left order. In the data rows
                // it holds Col[0], the only value a single-line point row shows.
                tt.MergeCellsInColumn(0, i, i + 1);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("Номер контура").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Moves onto the lower header row, already partly filled through i + 1. X goes in
                // cell 4 and Y in cell 5, the cells that hold Col[4] and Col[5] in the data rows.
                ++i;
                // On the lower header row only cells 4 and 5 still need text. Every other column
                // is either the lower half of a vertical merge or already holds H1 or H2 written
                // through i + 1.
                tt.Rows[i].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[4].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                // Moves to the column number row. In the worked example this is row 6, and the
                // points start at row 7.
                ++i;
                // Column number row. Eleven printed columns sit on twelve grid columns because 8
                // and 9 are merged. Cells 0 to 8 carry their index plus one, and cells 10 and 11
                // carry their own index. Example: cell 10 shows "10" and holds Col[9] in the data
                // rows; cell 11 shows "11" and holds Col[10].
                tt.Rows[i].Cells[11].Paragraphs.First().Append("11").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[10].Paragraphs.First().Append("10").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                // The number row merges 8–9 after cells 11 and 10 are written and before cells 8
                // to 0, the same order the data rows use.
                tt.Rows[i].MergeCellsEmpty(8, 9);
                // The merged cell keeps index 8, so "9" lands under the Mt heading, which spans
                // the same grid columns 8 and 9.
                tt.Rows[i].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                // After the 8–9 merge, indices 0 to 7 still name their own grid columns. The
                // remaining numbers therefore go in without any index shift.
                tt.Rows[i].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Cell 0 gets "1" last. Nothing in this row merges left of 8–9, so no index moves
                // after this point.
                tt.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                #region Point
                // One table row per point, in list order. Every point takes a row in both
                // branches, so this count matches the one in the counting pass.
                for (int n = 0; n < aNewZuData.lstZUCONTUR[j].PointList11.Row.Count; n++)
                {
                    // A point is printed as a single line across all twelve columns, holding only
                    // Col[0], when its type cell Col[1] is "$" and Col[0] is not empty. Every
                    // other point gets the full row. A "$" with an empty Col[0] does not qualify
                    // and falls into the full-row branch. The & here evaluates both string
                    // comparisons every time, which gives the same result as && for these tests.
                    if (!(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[1] == "$" & aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[0] != string.Empty))
                    {
                        // This test is true only for a "$" whose Col[0] is empty. The blank is
                        // written back into aNewZuData itself, so the type cell prints empty. Any
                        // later use of the same data in the caller no longer finds "$" in that
                        // cell.
                        if (aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[1] == "$")
                            aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[1] = "";

                        // Moves to this point's row; each point advances i exactly once in either
                        // branch. With the number row at 6, three points take rows 7, 8 and 9. The
                        // "$" test above is an exact, case-sensitive match, so "$ " or any other
                        // text takes this full-row branch.
                        i++;
                        // The data columns follow the header layout. Col[10] (H2) goes to cell 11,
                        // Col[9] (H1) to cell 10 and Col[8] (Mt) to the merged 8–9 cell. Col[0] to
                        // Col[7] go to the cells of the same index. Each value passes through PB
                        // before it is appended.
                        tt.Rows[i].Cells[11].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[10])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        // Data text is left-aligned and vertically centered, while headings are
                        // bold and centered. The same pair of settings repeats for every data cell
                        // of the "1.1" and "1.3" tables.
                        tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                        // Col[9], H1, goes to cell 10, under the H1 sub-heading of the lower
                        // header row.
                        tt.Rows[i].Cells[10].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[9])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                        // The merge comes after cells 11 and 10 are written. In every row of this
                        // table, a merge is made only once all cells to its right are done. That
                        // way each index used names the same grid column it had before any
                        // merging. Keep that right-to-left order when adding or moving a cell.
                        tt.Rows[i].MergeCellsEmpty(8, 9);
                        // Col[8], Mt, goes into the merged cell at index 8. That cell spans the
                        // same two grid columns as the Mt heading and the "9" above it.
                        tt.Rows[i].Cells[8].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                        // Col[7] goes under the formula heading, and Col[6] next goes under R.
                        // From here down to Col[0], cell index and Col index agree.
                        tt.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                        tt.Rows[i].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                        // Col[5] goes under the Y sub-heading, and Col[4] next under X. The header
                        // puts Y in cell 5 and X in cell 4, so this keeps each coordinate under
                        // its label.
                        tt.Rows[i].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                        tt.Rows[i].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                        // Col[3], the method value, goes under the method heading in column 3.
                        tt.Rows[i].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                        // Col[2], the point number, goes under the point-numbers heading.
                        tt.Rows[i].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                        // Col[1] is printed after the "$" step above. A "$" whose Col[0] was empty
                        // therefore appears here as an empty type cell.
                        tt.Rows[i].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                        // Col[0] comes last, completing the right-to-left pass across the row.
                        tt.Rows[i].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        //один столбец
                        ++i;
                        // The single-line form shows Col[0] alone; the other columns of that point
                        // are not printed.
                        tt.Rows[i].MergeCellsEmpty(0, 11);
                        // Centered, where full rows are left-aligned, so the line stands apart
                        // inside the contour block. Col[1] keeps its "$" in this branch, because
                        // the blanking step belongs to the other branch only.
                        tt.Rows[i].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[j].PointList11.Row[n].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    }
                }
                #endregion
            }
            // Section "1.2" follows the last contour. Its two value rows come from lstZU[0], which
            // is read even when there are no contours or parking spaces.
            i++;
            // The "1.2" heading row follows the last point of the last contour. With no contours
            // it comes directly after the "1.1" heading, at row 3.
            tt.Rows[i].MergeCellsEmpty(0, 11);
            tt.Rows[i].Cells[0].Paragraphs.First().Append("1.2. Сведения о предельных глубине и высоте конструктивных элементов объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Depth row. The value half in columns 6–11 is filled first, then the label half in
            // 0–5.
            i++;
            tt.Rows[i].MergeCellsEmpty(6, 11);
            // MinDown is appended unchanged into columns 6–11; its label goes into 0–5 after it.
            tt.Rows[i].Cells[6].Paragraphs.First().Append(aNewZuData.lstZU[0].MinDown).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // The label half is merged after the value half, keeping the right-to-left order.
            tt.Rows[i].MergeCellsEmpty(0, 5);
            // The label is left-aligned like its value on the right, so the row reads as label
            // then value across the table.
            tt.Rows[i].Cells[0].Paragraphs.First().Append("Предельная глубина конструктивных элементов объекта недвижимости, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Height row, built exactly like the depth row, with MaxUp in place of MinDown.
            ++i;
            tt.Rows[i].MergeCellsEmpty(6, 11);
            // MaxUp goes in unchanged, with no PB or PBP step, as MinDown does.
            tt.Rows[i].Cells[6].Paragraphs.First().Append(aNewZuData.lstZU[0].MaxUp).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            tt.Rows[i].MergeCellsEmpty(0, 5);
            tt.Rows[i].Cells[0].Paragraphs.First().Append("Предельная высота конструктивных элементов объекта недвижимости, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The "1.3" heading is written whether or not aNewZuData_Int has contours. With none,
            // the next row is the "2." heading.
            i++;
            tt.Rows[i].MergeCellsEmpty(0, 11);
            tt.Rows[i].Cells[0].Paragraphs.First().Append("1.3. Сведения о характерных точках пересечения контура объекта недвижимости с контуром (контурами) иных зданий, сооружений, объектов незавершенного строительства").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Section "1.3" lists the contours of aNewZuData_Int, one block each. They are laid
            // out like "1.1" but with a vellenixl number column in 10–11 and without the R column.
            for (int j = 0; j < aNewZuData_Int.lstZUCONTUR.Count; j++)
            {
                // Zone row for contour j of aNewZuData_Int. It is drawn as in "1.1", but KN_ZON
                // and KN_SK come from the second data set.
                i++;
                tt.Rows[i].MergeCellsEmpty(6, 11);
                tt.Rows[i].Cells[6].Paragraphs.First().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.right;
                // PBP is applied to the zone value, which is underlined after the right-aligned
                // label, as in "1.1".
                tt.Rows[i].Cells[6].Paragraphs.First().Append(PBP(aNewZuData_Int.lstZUCONTUR[j].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10d).UnderlineStyle(UnderlineStyle.singleLine);
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                // The left half is merged after the right half, so index 6 is never needed once
                // the row has only two cells.
                tt.Rows[i].MergeCellsEmpty(0, 5);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                tt.Rows[i].Cells[0].Paragraphs.First().Append(PBP(aNewZuData_Int.lstZUCONTUR[j].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10d).UnderlineStyle(UnderlineStyle.singleLine);
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Height = 35.52756118774414;
                // Moves to the upper header row of this block; i + 1 in the steps below is its
                // lower header row.
                i++;

                // The vellenixl number heading spans 10–11 on both header rows, and both rows are
                // merged across before the downward join. That way the joined cells have the same
                // span.
                tt.Rows[i].MergeCellsEmpty(10, 11);
                tt.Rows[i + 1].MergeCellsEmpty(10, 11);
                tt.MergeCellsInColumn(10, i, i + 1);
                // 94.488 is 2 × 47.244, the width of the two grid columns 10 and 11 that this cell
                // now spans. The same width is set on the number row of this block.
                tt.Rows[i].Cells[10].Width = 94.48818969726562;
                // The heading goes into row i only. The lower half carries just its side borders,
                // as with every vertical merge in this table.
                tt.Rows[i].Cells[10].Paragraphs.First().Append("Кадастровый номер").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Depth and height span 8–9 on the upper row only. H1 and H2 below sit in cells 8
                // and 9, which stay apart.
                tt.Rows[i].MergeCellsEmpty(8, 9);
                // The depth-and-height heading sits over 8–9 here, not over 10–11 as in "1.1",
                // because the number column takes the two rightmost grid columns.
                tt.Rows[i].Cells[8].Paragraphs.First().Append("Глубина, высота, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].VerticalAlignment = VerticalAlignment.Top;
                // H2 is in cell 9 and H1 in cell 8 on the lower row. This matches the data rows,
                // where Col[9] and Col[8] go to cells 9 and 8.
                tt.Rows[i + 1].Cells[9].Paragraphs.First().Append("H2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i + 1].Cells[8].Paragraphs.First().Append("H1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                // Mt is in column 7, joined down both header rows; Col[7] fills it in the data
                // rows.
                tt.MergeCellsInColumn(7, i, i + 1);
                tt.Rows[i].Cells[7].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // In this table the formula column is cell 6 and Mt is cell 7, one place left of
                // where they sit in "1.1", since there is no R column.
                tt.MergeCellsInColumn(6, i, i + 1);
                tt.Rows[i].Cells[6].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // The coordinates heading spans 4–5 on the upper row only. X and Y sit in cells 4
                // and 5 below, as in "1.1".
                tt.Rows[i].MergeCellsEmpty(4, 5);
                tt.Rows[i].Cells[4].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                // Method, point numbers, type and contour number fill columns 3 to 0. Each is
                // joined down both header rows, in the same columns and order as in "1.1".
                tt.MergeCellsInColumn(3, i, i + 1);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tt.MergeCellsInColumn(2, i, i + 1);
                tt.Rows[i].Cells[2].Paragraphs.First().Append("Номера характерных точек контура").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tt.MergeCellsInColumn(1, i, i + 1);
                tt.Rows[i].Cells[1].Paragraphs.First().Append("Тип контура").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tt.MergeCellsInColumn(0, i, i + 1);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("Номер контура").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // This lower header row already holds H1, H2 and the lower halves of the merged
                // cells; only X and Y remain to be written.
                ++i;
                tt.Rows[i].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[4].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                // In this table only 10–11 are merged, so every cell carries its index plus one
                // and the merged cell 10 shows "11". The vellenixl number column stands where
                // "1.1" has H2, and there is no R column.
                ++i;
                // Number row. The 10–11 merge comes first because it is the rightmost span, so
                // indices 0 to 9 still match grid columns when they are written next.
                tt.Rows[i].MergeCellsEmpty(10, 11);
                tt.Rows[i].Cells[10].Width = 94.48818969726562;

                // Example: cell 7, under Mt, shows "8", and cell 6, under the formula heading,
                // shows "7".
                tt.Rows[i].Cells[10].Paragraphs.First().Append("11").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[9].Paragraphs.First().Append("10").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tt.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                #region Point
                // The point loop of "1.3", one row per point, as the counting pass assumed for
                // aNewZuData_Int.
                for (int n = 0; n < aNewZuData_Int.lstZUCONTUR[j].PointList11.Row.Count; n++)
                {
                    // Same "$" rule as in "1.1": a "$" type with a non-empty Col[0] prints Col[0]
                    // alone across the row. The counting pass still counts one row for it.
                    if (!(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[1] == "$" & aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[0] != string.Empty))
                    {
                        // Clears the "$" in aNewZuData_Int itself, as the "1.1" loop does for
                        // aNewZuData.
                        if (aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[1] == "$")
                            aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[1] = "";

                        // One step per point in this branch, matching the single step in the
                        // single-line branch below.
                        i++;
                        // Merging 10–11 before any write in the row keeps indices 0 to 9 on their
                        // grid columns. Unlike "1.1", this row has no merge in the middle.
                        tt.Rows[i].MergeCellsEmpty(10, 11);
                        // Col[10], the vellenixl number, goes to the merged 10–11 cell. Col[0] to
                        // Col[9] go to cells of the same index. So H2 comes from Col[9] here,
                        // while "1.1" takes it from Col[10].
                        tt.Rows[i].Cells[10].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[10])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                        // Col[9], H2, goes under the H2 sub-heading in cell 9.
                        tt.Rows[i].Cells[9].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[9])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[9].VerticalAlignment = VerticalAlignment.Center;
                        // Col[8], H1, goes under H1 in cell 8.
                        tt.Rows[i].Cells[8].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                        // Col[7], Mt, goes under the Mt heading in column 7.
                        tt.Rows[i].Cells[7].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                        // Col[6], the formula, goes under the formula heading in column 6.
                        tt.Rows[i].Cells[6].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                        // Col[5] is Y, and Col[4] next is X; each lands under its sub-heading.
                        tt.Rows[i].Cells[5].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                        tt.Rows[i].Cells[4].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                        // Col[3] (method), Col[2] (point numbers), Col[1] (type) and Col[0]
                        // (contour number) follow, each in the cell of the same index.
                        tt.Rows[i].Cells[3].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                        tt.Rows[i].Cells[2].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                        // Col[1] prints empty here when it held "$" with an empty Col[0], because
                        // that value was just blanked in aNewZuData_Int.
                        tt.Rows[i].Cells[1].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                        tt.Rows[i].Cells[0].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        //один столбец
                        ++i;
                        // Single-line form for a "$" point with a non-empty Col[0]: one merged,
                        // centered cell showing only Col[0] through PB.
                        tt.Rows[i].MergeCellsEmpty(0, 11);
                        tt.Rows[i].Cells[0].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[j].PointList11.Row[n].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    }
                }
                #endregion
            }

            // The "2." heading is written once even when lstCZU is empty; parking spaces come only
            // from lstZU[0].
            i++;
            // The "2." heading follows the last "1.3" point, or the "1.3" heading directly when
            // aNewZuData_Int has no contours.
            tt.Rows[i].MergeCellsEmpty(0, 11);
            tt.Rows[i].Cells[0].Paragraphs.First().Append("2. Описание местоположения машино-места").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Height = 35.52756118774414;
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // One block per parking space with four sub-tables, each with its own heading, header
            // and number rows. The per-space row counts in the counting pass follow this block
            // step by step.
            for (int j = 0; j < aNewZuData.lstZU[0].lstCZU.Count; j++)
            {
                // Designation row of parking space j; row 15 in the worked example.
                i++;
                tt.Rows[i].MergeCellsEmpty(0, 11);
                // The trailing space in the label separates it from KN, which is appended next in
                // the same left-aligned paragraph.
                tt.Rows[i].Cells[0].Paragraphs.First().Append("Обозначение машино-места (номер) ").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
                // KN is appended unchanged and underlined after the label in the same paragraph.
                tt.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].KN).Font(new FontFamily("Times New Roman")).FontSize(10d).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Height = 35.52756118774414;
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The "2.1" heading is a bold centered line with no table of its own; its two
                // sub-tables, "2.1.1" and "2.1.2", follow.
                i++;
                tt.Rows[i].MergeCellsEmpty(0, 11);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("2.1. Сведения о расстояниях").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Height = 35.52756118774414;
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The "2.1.1" heading, followed directly by its header row.
                i++;
                tt.Rows[i].MergeCellsEmpty(0, 11);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("2.1.1. Сведения о расстояниях от специальных меток до характерных точек границ машино-места").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Height = 35.52756118774414;
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Header row of "2.1.1". One row is enough because none of its headings is split.
                i++;
                // Three printed columns on the twelve-column grid: marker number on 0–2, boundary
                // point number on 3–6, distance on 7–11, filled from the right.
                tt.Rows[i].MergeCellsEmpty(7, 11);
                tt.Rows[i].Cells[7].Paragraphs.First().Append("Расстояние, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;
                // 3–6 is merged after 7–11 has been written. Merging 7–11 turned those five cells
                // into index 7, so indices 3 to 6 still name their grid columns.
                tt.Rows[i].MergeCellsEmpty(3, 6);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("№ п/п характерной точки границы машино-места").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                // 0–2 comes last. After this merge the row has three cells, at indices 0, 1 and 2.
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("№ п/п специальной метки").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                // Number row of "2.1.2"'s sister table "2.1.1": "3", "2" and "1" on the same three
                // spans, written right to left.
                i++;
                tt.Rows[i].MergeCellsEmpty(7, 11);
                tt.Rows[i].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(3, 6);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                #region PositionMarkerPoint_2_1_1
                // Each point takes exactly one row, matching the PointList_2_1_1 count in the
                // counting pass.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_1.Row.Count; n++)
                {
                    // One row per entry of PointList_2_1_1; each row reads only Col[0] to Col[2].
                    i++;
                    // The same three spans as the header, merged in the same right-to-left order.
                    tt.Rows[i].MergeCellsEmpty(7, 11);
                    // Col[2] is the distance, Col[1] the boundary point number and Col[0] the
                    // marker number; values are appended unchanged.
                    tt.Rows[i].Cells[7].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_1.Row[n].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                    // The boundary point number, Col[1], goes in 3–6 under its heading.
                    tt.Rows[i].MergeCellsEmpty(3, 6);
                    tt.Rows[i].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_1.Row[n].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    // The marker number, Col[0], goes in 0–2. Cells use Top alignment throughout
                    // the "2." tables, while the data rows of the "1." tables are centered
                    // vertically.
                    tt.Rows[i].MergeCellsEmpty(0, 2);
                    tt.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_1.Row[n].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                }
                #endregion
                // The "2.1.2" heading comes straight after the last "2.1.1" point, or after the
                // "2.1.1" number row when that list is empty.
                i++;
                tt.Rows[i].MergeCellsEmpty(0, 11);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("2.1.2. Сведения о расстояниях между характерными точками границ машино-места").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Height = 35.52756118774414;
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Header row of "2.1.2", one row, like the "2.1.1" header.
                i++;
                // Same three-column layout as "2.1.1", but both number columns hold boundary point
                // numbers. Col[0] and Col[1] name the two points and Col[2] holds the distance.
                tt.Rows[i].MergeCellsEmpty(7, 11);
                tt.Rows[i].Cells[7].Paragraphs.First().Append("Расстояние, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(3, 6);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("№ п/п характерной точки границы машино-места").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("№ п/п характерной точки границы машино-места").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                // Number row of "2.1.2", numbered 1 to 3 across the three spans.
                i++;
                tt.Rows[i].MergeCellsEmpty(7, 11);
                tt.Rows[i].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(3, 6);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                #region PositionMarkerPoint_2_1_2
                // Each point takes exactly one row, matching the PointList_2_1_2 count in the
                // counting pass.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_2.Row.Count; n++)
                {
                    // One row per entry of PointList_2_1_2, with the same spans and order as the
                    // "2.1.1" data rows.
                    i++;
                    tt.Rows[i].MergeCellsEmpty(7, 11);
                    // Col[2], the distance, goes in 7–11.
                    tt.Rows[i].Cells[7].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_2.Row[n].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                    tt.Rows[i].MergeCellsEmpty(3, 6);
                    // Col[1], the number of one of the two points, goes in 3–6.
                    tt.Rows[i].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_2.Row[n].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    tt.Rows[i].MergeCellsEmpty(0, 2);
                    // Col[0], the number of the other point, goes in 0–2.
                    tt.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_1_2.Row[n].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                }
                #endregion
                // The "2.2" heading follows the last "2.1.2" row.
                i++;
                tt.Rows[i].MergeCellsEmpty(0, 11);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("2.2. Сведения о координатах специальных меток").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Height = 35.52756118774414;
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // In this two-row header, Mt spans 5–11 across and down both rows, and the marker
                // number spans 0–2 the same way. Only the coordinates heading is split, into X and
                // Y on the lower row.
                i++;
                // Upper header row: 5–11 is merged for Mt before anything else in the row.
                tt.Rows[i].MergeCellsEmpty(5, 11);
                // Both header rows are merged 5–11 before column 5 is joined downward. The
                // vertical merge therefore joins two cells of equal span. Columns 0–2 below are
                // merged the same way for the marker number.
                tt.Rows[i + 1].MergeCellsEmpty(5, 11);
                tt.MergeCellsInColumn(5, i, i + 1);
                // The Mt heading is in the upper half; the lower half gets only side borders.
                tt.Rows[i].Cells[5].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // 3–4 is merged for the coordinates heading on the upper row only. After this
                // merge the upper row's Mt cell has moved to index 4, which is why Mt was written
                // first.
                tt.Rows[i].MergeCellsEmpty(3, 4);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                // Y sits in cell 4 and X in cell 3, the cells that hold Col[2] and Col[1] in the
                // data rows.
                tt.Rows[i + 1].Cells[4].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                // 0–2 is merged on both header rows and then joined down, all after the cells to
                // its right are done.
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i + 1].MergeCellsEmpty(0, 2);
                tt.MergeCellsInColumn(0, i, i + 1);
                // The marker-number heading goes in the upper half of the joined block.
                tt.Rows[i].Cells[0].Paragraphs.First().Append("№ п/п специальной метки").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The first step lands on the lower header row, already filled through i + 1. The
                // second lands on the column number row. The counting pass allows two header rows
                // for this block to match.
                i++;
                ++i;
                // Number row: 5–11 is merged first, cells 4 and 3 are then written by index, and
                // 0–2 is merged last.
                tt.Rows[i].MergeCellsEmpty(5, 11);
                // Four printed columns: "1" on 0–2, "2" and "3" in cells 3 and 4, "4" on 5–11.
                tt.Rows[i].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                // The 0–2 merge comes after cells 3, 4 and 5 are written, because it moves them to
                // indices 1, 2 and 3.
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                #region PositionMarkerPoint_2_2
                // Each marker takes exactly one row, matching the PointList_2_2 count in the
                // counting pass.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[j].PointList_2_2.Row.Count; n++)
                {
                    // One row per marker in PointList_2_2; each row reads Col[0] to Col[3].
                    i++;
                    // 5–11 is merged first, as in the header, so cells 4 and 3 are still reachable
                    // by their grid numbers.
                    tt.Rows[i].MergeCellsEmpty(5, 11);
                    // Col[3] is Mt, Col[2] is Y, Col[1] is X and Col[0] the marker number, each in
                    // the cell under its heading.
                    tt.Rows[i].Cells[5].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_2.Row[n].Col[3]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                    // Col[2], Y, goes in cell 4 under the Y sub-heading.
                    tt.Rows[i].Cells[4].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_2.Row[n].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                    // Col[1], X, goes in cell 3 under X.
                    tt.Rows[i].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_2.Row[n].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    // 0–2 is merged last, then filled with Col[0], the marker number.
                    tt.Rows[i].MergeCellsEmpty(0, 2);
                    tt.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_2.Row[n].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                }
                #endregion
                // The "2.3" heading is written for every parking space, even when PointList_2_3 is
                // empty.
                i++;
                tt.Rows[i].MergeCellsEmpty(0, 11);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("2.3. Сведения о характерных точках границ помещения, в котором расположено машино-место").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Height = 35.52756118774414;
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                i++;
                // Same header layout as "2.2", with room boundary point numbers in place of marker
                // numbers.
                tt.Rows[i].MergeCellsEmpty(5, 11);
                tt.Rows[i + 1].MergeCellsEmpty(5, 11);
                tt.MergeCellsInColumn(5, i, i + 1);
                // This Mt heading differs from the "2.2" one only in its wording; it spans the
                // same 5–11 block.
                tt.Rows[i].Cells[5].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                tt.Rows[i].MergeCellsEmpty(3, 4);
                tt.Rows[i].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                tt.Rows[i + 1].Cells[4].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[4].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                // The point-number heading block, 0–2 joined over both header rows, as the marker
                // number is in "2.2".
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i + 1].MergeCellsEmpty(0, 2);
                tt.MergeCellsInColumn(0, i, i + 1);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("Номера характерных точек границ помещения").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // As in "2.2": the first step lands on the lower header row, the second on the
                // column number row.
                i++;
                ++i;
                // Number row "1" to "4", with the same spans and order as in "2.2".
                tt.Rows[i].MergeCellsEmpty(5, 11);
                tt.Rows[i].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;
                tt.Rows[i].MergeCellsEmpty(0, 2);
                tt.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                #region PositionMarkerPoint_2_3
                // Each point takes exactly one row, matching the PointList_2_3 count in the
                // counting pass.
                for (int n = 0; n < aNewZuData.lstZU[0].lstCZU[j].PointList_2_3.Row.Count; n++)
                {
                    // One row per room boundary point; each row reads Col[0] to Col[3].
                    i++;
                    // 5–11 is merged before the coordinate cells, keeping indices 3 and 4 on their
                    // grid columns.
                    tt.Rows[i].MergeCellsEmpty(5, 11);
                    // Same column mapping as "2.2": Col[0] point number, Col[1] X, Col[2] Y,
                    // Col[3] Mt.
                    tt.Rows[i].Cells[5].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_3.Row[n].Col[3]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                    // Col[2], Y, goes in cell 4 under Y.
                    tt.Rows[i].Cells[4].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_3.Row[n].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                    // Col[1], X, goes in cell 3 under X.
                    tt.Rows[i].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_3.Row[n].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    // Col[0] comes last, after the 0–2 merge.
                    tt.Rows[i].MergeCellsEmpty(0, 2);
                    tt.Rows[i].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[j].PointList_2_3.Row[n].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Top;
                }
                #endregion
            }
            // Closing row, index rowCount - 1 when the two passes agree. It holds a single space
            // in a cell merged across all twelve columns. Its borders are on the sides only, so it
            // adds no line across the table, and its height is the same thin value set before
            // drawing began.
            i++;
            // The closing row follows the last "2.3" point. With no parking spaces it comes
            // directly after the "2." heading.
            tt.Rows[i].MergeCellsEmpty(0, 11);
            // The 10-point space is the row's only text. With the thin fixed height, the row shows
            // nothing but its two side lines.
            tt.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.left;
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tt.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The same thin height was set on the last row before drawing began. Setting it again
            // here targets row i, which is that same row whenever the two passes agree.
            tt.Rows[i].Height = 3.7795276641845703;
            // A paragraph after the table with a 1-point font and no spacing. Content inserted
            // next by the caller does not start directly against the table, yet this separator
            // adds almost no height.
            Paragraph pp = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1d).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            pp.LineSpacing = 0f;
            pp.SetLineSpacing(LineSpacingType.Line, 0f);

        }
    }
}
