/*
 * Renders one bordered 12-column table into a Novacode DocX document that sets out where a
 * building sits, its depth and height limits, its intersections with other contours and where its
 * parking spaces lie, then adds a tiny spacer paragraph. DOCX_NewZuData_NMP runs twice over the
 * same data: a counting pass sizes the table, since AddTable fixes the number of rows, and a
 * layout pass writes the rows from top to bottom. Both passes read aNewZuData for sections 1.1,
 * 1.2 and 2 and aNewZuData_Int for section 1.3, and they must visit the same blocks in the same
 * order. In the layout pass, the running index row and the table t1 are the only shared state, and
 * every block advances row by one step per row it writes. Within a row, cells are merged and
 * filled from the right end toward the left, so that each index still names its grid column when
 * it is used.
 */
using System.Linq;
using System.Data.Common;
using System.Xml.Linq;




using Novacode;
using System.Drawing;


namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Writes one 12-column table describing a building and its parking spaces, then a
        /// near-empty paragraph after it. aNewZuData supplies the building contours for 1.1, the
        /// depth and height limits for 1.2 and the parking spaces for section 2, all through
        /// lstZU[0]. aNewZuData_Int supplies only the contours printed under 1.3. The row count is
        /// fixed before anything is written, so the counting pass at the top and the layout below
        /// must stay in step.
        /// </summary>
        public void DOCX_NewZuData_NMP(Novacode.DocX document, NewZuData_NMP aNewZuData, NewZuData_NMP aNewZuData_Int, bool markbeg, bool markend, string eonnum)
        {
            // num holds the table's row count. It is worked out before the table exists because
            // AddTable needs a fixed number of rows. Each increment here stands for exactly one
            // row that the layout below claims, either with row++ or with a fixed index. The two
            // passes must walk the same blocks in the same order. If a block is added to or
            // removed from the layout without the matching change here, one of two things happens.
            // With too few rows, t1.Rows[row] runs past the end and throws. With too many, unused
            // rows are left at the bottom and the thin closing height lands on one of them.
            int num = 12;
            // Starting from 2, together with the increment below, the count covers rows 0 to 2.
            // These are the title, the "1." heading and the "1.1" heading, which are written at
            // fixed indices before any loop runs.
            num = 2;
            // After this increment num is 3, standing for rows 0 to 2. The first contour block
            // therefore starts at index 3, or the 1.2 heading does when lstZUCONTUR is empty. Any
            // exception thrown while counting, such as one from an empty lstZU or a null list, is
            // raised before AddTable runs, so the document does not receive a partial table.
            num++;
            // Each building contour costs four fixed rows plus one row per entry of PointList11.
            // The fixed rows are the zone and coordinate-system line, the two header rows and the
            // column-number row. Both branches of the point loop take exactly one row, so rows
            // printed as "$" captions are counted the same as point rows.
            for (int i = 0; i < aNewZuData.lstZUCONTUR.Count; i++)
            {
                // Pairs with the row++ that opens the zone and coordinate-system line of building
                // contour i. The layout loop uses z for the same index, so contour i here and
                // contour z there are the same entry of lstZUCONTUR.
                num++;
                // Pairs with the upper header row. The layout reaches the lower header row as row
                // + 1 while it still stands on the upper one, so the two rows need separate
                // increments even though the layout advances between them only once.
                num++;
                // Pairs with the lower header row. It ends up holding X, Y, H1 and H2 under the
                // spans of the upper row.
                num++;
                // Pairs with the row that numbers the columns 1 to 11. That row is repeated for
                // every contour, so a table with three contours carries three such rows in section
                // 1.1.
                num++;
                // Worked number: a contour whose PointList11 has 7 entries costs 4 + 7 = 11 rows.
                // A list with no entries still costs the 4 fixed rows, and the layout then prints
                // the header and the column numbers with no point line under them.
                for (int j = 0; j < aNewZuData.lstZUCONTUR[i].PointList11.Row.Count; j++)
                {
                    // One row per entry, whatever the entry holds. Neither branch of the layout
                    // skips an entry or spends two rows on one, so this loop needs no test of its
                    // own.
                    num++;
                }
            }
            // These four rows are the 1.2 heading, the depth row, the height row and the 1.3
            // heading, in the order the layout writes them. They are counted even when either
            // contour list is empty.
            num++;
            // Taking the increment above as the 1.2 heading, this one stands for the depth row.
            // The layout fills that row from lstZU[0].MinDown without any loop.
            num++;
            // Stands for the height row, which is filled from lstZU[0].MaxUp in the same shape as
            // the depth row.
            num++;
            // Stands for the 1.3 heading. Like the 1.2 rows, it costs a row whatever the data
            // holds, which is why these four increments sit outside every loop.
            num++;
            // Intersection contours have the same shape: four fixed rows plus one per point row.
            // aNewZuData_Int.lstZUCONTUR is read here, so it must not be null even when nothing is
            // to be printed under 1.3.
            for (int i = 0; i < aNewZuData_Int.lstZUCONTUR.Count; i++)
            {
                // Pairs with the zone and coordinate-system line of intersection contour i, which
                // is filled from KN_ZON and KN_SK of aNewZuData_Int.
                num++;
                // Together with the next two, this stands for the two header rows and the
                // column-number row of an intersection contour. The 1.3 header arranges its
                // columns differently from 1.1 but is just as deep, so an intersection contour
                // costs the same 4 fixed rows.
                num++;
                num++;
                num++;
                // Worked number: two intersection contours with 3 and 0 point entries add (4 + 3)
                // + (4 + 0) = 11 rows to the count.
                for (int j = 0; j < aNewZuData_Int.lstZUCONTUR[i].PointList11.Row.Count; j++)
                {
                    // In an intersection contour, caption rows and point rows each take one row,
                    // exactly as in 1.1.
                    num++;
                }
            }
            // This is the "2." heading. It is written and counted even when lstCZU is empty.
            num++;

            // Only lstZU[0] is read, here and in the layout, and no check is made that lstZU has
            // an entry. Any further entries never reach the table.
            for (int i = 0; i < aNewZuData.lstZU[0].lstCZU.Count; i++)
            {
                // Five rows open each parking space: the designation line, the 2.1 heading, the
                // 2.1.1 heading, its column-heading row and its column-number row.
                num++;
                // Only the total of these five increments matters, not which one stands for which
                // row. Keeping one increment per written row is what lets each block here be
                // checked, row by row, against its block in the layout.
                num++;
                num++;
                num++;
                num++;
                // Worked number: four 2.1.1 entries add 4 here, so the opening rows and 2.1.1
                // together cost 5 + 4 = 9 rows for that parking space.
                for (int j = 0; j < aNewZuData.lstZU[0].lstCZU[i].PointList_2_1_1.Row.Count; j++)
                {
                    // The 2.1.1 loop of the layout writes one row per entry and has no caption
                    // case, so every entry counts once.
                    num++;
                }
                // Three rows open 2.1.2: its heading, its column-heading row and its column-number
                // row.
                num++;
                // Counts the 2.1.2 header row, which is the single row carrying the three band
                // headings.
                num++;
                // Counts the 2.1.2 column-number row, which prints 1 to 3 over the three bands.
                num++;
                // Worked number: four 2.1.2 entries give 3 + 4 = 7 rows for this sub-table.
                for (int j = 0; j < aNewZuData.lstZU[0].lstCZU[i].PointList_2_1_2.Row.Count; j++)
                {
                    // One row per distance entry, with no caption case.
                    num++;
                }
                // Four rows open 2.2: its heading, the two rows of its column header and its
                // column-number row. The same four rows open 2.3 below.
                num++;
                // 2.2 costs one fixed row more than 2.1.1 and 2.1.2 because its header is two rows
                // deep. The extra row splits the coordinates into X and Y under one span.
                num++;
                num++;
                num++;
                for (int j = 0; j < aNewZuData.lstZU[0].lstCZU[i].PointList_2_2.Row.Count; j++)
                {
                    // One row per special-mark entry.
                    num++;
                }
                // These four stand for the fixed rows of 2.3: its heading, the upper and lower
                // header rows and the column-number row. They have the same shape as in 2.2.
                num++;
                num++;
                num++;
                num++;
                // Worked number: four 2.3 entries make 4 + 4 = 8 rows. Adding 9 for the opening
                // and 2.1.1, 7 for 2.1.2 and 4 + 2 = 6 for 2.2, one parking space in the worked
                // example below costs 30 rows.
                for (int j = 0; j < aNewZuData.lstZU[0].lstCZU[i].PointList_2_3.Row.Count; j++)
                {
                    // One row per room boundary point.
                    num++;
                }
            }

            // This is the closing row written after the last parking space.
            num++;


            // Worked example: take one building contour with 5 points, no intersection contours,
            // and one parking space whose four lists hold 4, 4, 2 and 4 rows. The count is 3 + (4
            // + 5) + 4 + 0 + 1 + (5 + 4 + 3 + 4 + 4 + 2 + 4 + 4) + 1 = 48 rows, so the closing row
            // is index 47. With no contours and no parking spaces the count is 3 + 4 + 1 + 1 = 9,
            // and the closing row is index 8.
            int rows = num;
            // The table has 12 grid columns, indices 0 to 11. Every merge range and cell index
            // below assumes exactly this count.
            Novacode.Table t = document.AddTable(rows, 12);
            // The table sits against the right margin and uses the plain style, so the only lines
            // drawn are the borders set cell by cell below. The widths set next stay as given
            // instead of following the text.
            t.Alignment = Alignment.right;
            // A cell that no SetBorder call reaches prints with no lines at all. That is why every
            // filled cell below sets its own sides, and why leaving out a single SetBorder call
            // shows up as a gap in the frame.
            t.Design = TableDesign.TableNormal;
            // With the widths fixed, long headings such as the Mt and formula headings wrap inside
            // their cells instead of widening a column.
            t.AutoFit = AutoFit.ColumnWidth;
            // All later changes go through t1, the object that InsertTable returns, and never
            // through t.
            Novacode.Table t1 = document.InsertTable(t);
            // Every row gets the same widths and page-break setting before any text is written. As
            // a result, whichever block fills a row later starts from the same grid of twelve
            // cells.
            for (int i = 0; i < rows; i++)
            {
                // No row is split across a page break. A point line or heading always prints whole
                // on one page.
                t1.Rows[i].BreakAcrossPages = false;

                // The widths are set on every row, because each cell carries its own width.
                // Measured against column 0: columns 0 and 1 are 1 unit, column 2 is 1.5, columns
                // 3 to 5 are 2, columns 6 and 7 are 1.75, and columns 8 to 11 are 1.25. The twelve
                // add up to 18 units, about 680.3.
                t1.Rows[i].Cells[0].Width = 37.7952766418457;
                // Columns 0 and 1 are the narrowest. In 1.1 and 1.3 they carry the contour number
                // and the contour type.
                t1.Rows[i].Cells[1].Width = 37.7952766418457;
                // Column 2 carries the point number in 1.1 and 1.3. In section 2 it is the right
                // end of the merged 0-2 band.
                t1.Rows[i].Cells[2].Width = 56.69291687011719;
                // Columns 3 to 5 are the widest. In 1.1 and 1.3 they hold the method of
                // determination, X and Y. In section 2 they fall inside the middle band, or in 2.2
                // and 2.3 they hold X and Y in cells 3 and 4.
                t1.Rows[i].Cells[3].Width = 75.5905532836914;
                t1.Rows[i].Cells[4].Width = 75.5905532836914;
                t1.Rows[i].Cells[5].Width = 75.5905532836914;
                // In 1.1, columns 6 and 7 hold R and the formulas. In 1.3 they hold the formulas
                // and Mt.
                t1.Rows[i].Cells[6].Width = 66.14173126220703;
                t1.Rows[i].Cells[7].Width = 66.14173126220703;
                // Columns 8 to 11 share one width. In 1.1 they carry Mt over 8-9, then H1 and H2.
                // In 1.3 they carry H1, H2 and the span merged over 10-11.
                t1.Rows[i].Cells[8].Width = 47.24409484863281;
                t1.Rows[i].Cells[9].Width = 47.24409484863281;
                t1.Rows[i].Cells[10].Width = 47.24409484863281;
                t1.Rows[i].Cells[11].Width = 47.24409484863281;
            }


            // rows - 1 is the closing row written at the end, but only while the count matches the
            // layout. The closing row is given the same thin height again when it is filled.
            t1.Rows[rows - 1].Height = 3.7795276641845703;
            // row is the index of the row being written. It is advanced with row++ right before
            // each new row, and after each block it points at that block's last row.
            int row = 0;
            int col = 0;

            // Row 0 is merged across all twelve grid columns before any text goes in. After that,
            // Cells[0] is the only cell of the row, and the title centres across the full table
            // width.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            // eonnum is appended straight after the title text with no separator, so any space it
            // needs must be part of eonnum.
            t1.Rows[row].Cells[0].Paragraphs.First().Append("Описание местоположения объекта недвижимости" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // The merged title cell draws all four sides, which boxes the title. Every full-width
            // heading below repeats this four-sided pattern.
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // 35.53 is the height given to every heading row and every single-line row of the
            // table. It is 9.4 times the 3.78 of the closing row.
            t1.Rows[row].Height = 35.52756118774414;
            // Vertical centring keeps the text in the middle of the taller row, and every
            // full-width heading uses the same setting.
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Rows 1 and 2 are written at fixed indices and match the first three rows reserved by
            // the count.
            row = 1;
            // Row 1 repeats the title's full-width pattern at font size 10 instead of 11. Like the
            // headings after it, it is bold, which sets it apart from the plain labels of the data
            // lines.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            // All section and subsection headings from here on use size 10; only the title above
            // uses 11.
            t1.Rows[row].Cells[0].Paragraphs.First().Append("1. Описание местоположения здания, сооружения, объекта незавершенного строительства на земельном участке").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This moves row to 2. No block below assigns row directly again, so from here on
            // every row is reached through row++ alone.
            row++;

            // Row 2 holds the 1.1 heading. If lstZUCONTUR is empty, the 1.2 heading lands straight
            // after it at index 3.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            t1.Rows[row].Cells[0].Paragraphs.First().Append("1.1. Сведения о характерных точках контура объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            // Each building contour gets one block: the zone and coordinate-system line, the
            // two-row column header, the column-number row, then one row per entry of PointList11.
            // With an empty lstZUCONTUR, the 1.1 heading is followed directly by 1.2.
            for (int z = 0; z < aNewZuData.lstZUCONTUR.Count; z++)
            {
                // Worked number: for contour 0 this moves row from 2 to 3. With 5 point entries
                // the block then runs to index 11, and a second contour, if there is one, starts
                // at index 12.
                row++;
                // Throughout the method, cells are merged and filled from the right end of the row
                // toward the left. A merge never moves the cells to its left, but it can renumber
                // those after its start. Merging 6-11 before 0-5, and filling the higher cells
                // before merging lower ranges, keeps every index used on its own grid column.
                t1.Rows[row].MergeCellsEmpty(6, 11);
                // Paragraph.Alignment applies to the whole paragraph. So the right alignment set
                // with the label also governs the value appended next, and label and zone value
                // sit together against the right edge of cells 6-11.
                t1.Rows[row].Cells[6].Paragraphs.First().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;
                // The zone value passes through PBP and is the only underlined run in the cell.
                // Font and size are given again because each Append starts a new run, and the
                // earlier settings belong to the label's run.
                t1.Rows[row].Cells[6].Paragraphs.First().Append(PBP(aNewZuData.lstZUCONTUR[z].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                // The zone cell gets no left border and the coordinate-system cell gets no right
                // border. This way the two halves read as one line inside the frame.
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Top and bottom close this half of the row against the rows above and below it.
                // The right side, set just before, is the outer frame of the table.
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Both halves of the row are centred vertically, so the label and the zone value
                // stay level with each other.
                t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                // This merge comes after cells 6 to 11 were merged and filled. Because 0-5 lies to
                // their left, the zone cell keeps its content and 0-5 still names grid columns 0
                // to 5.
                t1.Rows[row].MergeCellsEmpty(0, 5);
                // The coordinate-system label and the value appended after it share one paragraph.
                // Only the value is underlined.
                t1.Rows[row].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                // The left alignment set with the label applies to the whole paragraph, so the
                // underlined value follows the label in the same cell.
                t1.Rows[row].Cells[0].Paragraphs.First().Append(PBP(aNewZuData.lstZUCONTUR[z].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The height belongs to the row, so setting it once after both halves are filled
                // covers the whole line.
                t1.Rows[row].Height = 35.52756118774414;



                // row now names the upper header row. The lower one is reached only as row + 1
                // until the row++ further down moves onto it, and every statement before then must
                // use the two names consistently.
                row++;

                // This starts the two-row column header for one contour. row is its upper row and
                // row + 1 its lower row, and the counting pass reserves both. The header is
                // repeated for every contour, not printed once per section.
                t1.Rows[row].MergeCellsEmpty(10, 11);
                // "Глубина, высота, м" spans cells 10-11 of the upper row only. In the lower row,
                // H1 and H2 keep cells 10 and 11 apart.
                t1.Rows[row].Cells[10].Paragraphs.First().Append("Глубина, высота, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                // Each header cell sets all four of its own sides, because the table style
                // supplies none.
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Group headings in the upper row are top aligned. The one-row labels of the lower
                // row and the column numbers are centred instead.
                t1.Rows[row].Cells[10].VerticalAlignment = VerticalAlignment.Top;

                // H2 and H1 are written into cells 11 and 10 of the lower header row before
                // columns 8 and 9 are merged in that row. At this point both indices still name
                // their own grid columns.
                t1.Rows[row + 1].Cells[11].Paragraphs.First().Append("H2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                // Cell 11 of the lower row is still grid column 11 and lies under the right half
                // of the depth and height span. Data rows print Col[10] below it.
                t1.Rows[row + 1].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[11].VerticalAlignment = VerticalAlignment.Center;

                // H1 sits in cell 10, under the left half of the same span. Data rows print Col[9]
                // below it.
                t1.Rows[row + 1].Cells[10].Paragraphs.First().Append("H1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[10].VerticalAlignment = VerticalAlignment.Center;
                // Columns 9 and 8 are joined down the two header rows before the horizontal 8-9
                // merge just below. After that merge, index 9 might no longer name grid column 9
                // in either row. Together the four merges form one 2x2 block for the Mt heading.
                t1.MergeCellsInColumn(9, row, row + 1);
                t1.MergeCellsInColumn(8, row, row + 1);

                // After this upper-row merge, the depth and height span that was index 10 in the
                // upper row is found at index 9. It has already been filled, so no later statement
                // needs it.
                t1.Rows[row].MergeCellsEmpty(8, 9);
                // In the lower row, H1 and H2 were written at indices 10 and 11 beforehand. After
                // this merge they become indices 9 and 10, and nothing later writes to them by
                // index.
                t1.Rows[row + 1].MergeCellsEmpty(8, 9);
                // The Mt heading goes into the top-left cell of the 2x2 block, which is index 8 of
                // the upper row. Like the other group headings, it is top aligned.
                t1.Rows[row].Cells[8].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Top;

                // The lower half of each vertically merged heading gets left and right borders.
                // This keeps the side lines running through both header rows.
                t1.Rows[row + 1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 7 lies to the left of every merge made so far, so it still names grid
                // column 7 in both rows when it is joined down for the formulas heading.
                t1.MergeCellsInColumn(7, row, row + 1);
                // The formulas heading is the longest text in this header. Column 7's fixed width
                // makes it wrap over several lines inside the joined cell.
                t1.Rows[row].Cells[7].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;


                t1.Rows[row + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Column 6 is joined down for the R heading. R appears only in 1.1; the 1.3 header
                // has no column for it.
                t1.MergeCellsInColumn(6, row, row + 1);
                t1.Rows[row].Cells[6].Paragraphs.First().Append("R, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Only the upper row merges 4-5, so "Координаты, м" spans both coordinate columns.
                // In the lower row, X stays in cell 4 and Y in cell 5, matching Col[4] and Col[5]
                // of the point rows.
                t1.Rows[row].MergeCellsEmpty(4, 5);
                // The heading goes into the merged 4-5 cell of the upper row. After this merge
                // every index above 4 in that row is one lower, which is why all the headings to
                // the right were finished first.
                t1.Rows[row].Cells[4].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                // Columns 3, 2, 1 and 0 each hold a single heading that is merged down the two
                // header rows. They are handled after all the higher ranges.
                t1.MergeCellsInColumn(3, row, row + 1);
                // Cell 3 of the upper row is still grid column 3, because the 4-5 merge starts to
                // its right.
                t1.Rows[row].Cells[3].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // The point-number heading follows the same join-then-fill steps. No merge has
                // been made to the left of column 3 in either row, so columns 2, 1 and 0 keep
                // their indices.
                t1.MergeCellsInColumn(2, row, row + 1);
                t1.Rows[row].Cells[2].Paragraphs.First().Append("Номера характерных точек контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 1 heads the contour type. In the data rows, a "$" marker in Col[1] is
                // blanked before it reaches this column.
                t1.MergeCellsInColumn(1, row, row + 1);
                t1.Rows[row].Cells[1].Paragraphs.First().Append("Тип контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 0 is the last heading of the block. After it, every grid column of both
                // header rows is covered, either by text or by a merge.
                t1.MergeCellsInColumn(0, row, row + 1);
                // The contour-number heading sits over the column where Col[0] of each point line
                // is printed.
                t1.Rows[row].Cells[0].Paragraphs.First().Append("Номер контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                // row now moves onto the lower header row, which until now was reached as row + 1.
                // The indices used on it must match the merges made on row + 1 above: 8 and 9 form
                // one cell there, while 4 and 5 stay separate.
                row++;
                // In the lower header row only cells 4 and 5 receive text. The other cells lie
                // under a vertical merge or already hold H1 and H2.
                t1.Rows[row].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[4].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // X and Y are centred vertically, as H1 and H2 are in the same row.
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;



                // Worked number: for contour 0 in the worked example this is index 6, and the
                // first point line follows at index 7.
                row++;
                // The column-number row prints 1 to 11 over 12 grid columns. Number 9 sits on the
                // merged cells 8-9, so 10 and 11 go in cells 10 and 11, and those two are written
                // before that merge.
                t1.Rows[row].Cells[11].Paragraphs.First().Append("11").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                // Column numbers are bold and centred like the headings, and each number cell
                // draws a full box.
                t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;


                // Cell 10 prints 10 above H1. It has to be filled while 8 and 9 are still
                // separate, because the merge below moves it to index 9.
                t1.Rows[row].Cells[10].Paragraphs.First().Append("10").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].VerticalAlignment = VerticalAlignment.Center;

                // After this merge the row has eleven cells: 0 to 7 are unchanged, 8 is the merged
                // pair, and 9 and 10 are grid columns 10 and 11.
                t1.Rows[row].MergeCellsEmpty(8, 9);
                // Number 9 sits over the Mt column and spans grid columns 8 and 9, like the Mt
                // heading above it.
                t1.Rows[row].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                // From here down to cell 0, the number printed is always the cell index plus one,
                // since no merge lies to the left of these cells.
                t1.Rows[row].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;


                // Number 6 sits under the Y label, and 5, in the next cell, under X.
                t1.Rows[row].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                // Number 4 marks the method column. Numbers 3, 2 and 1 follow for point number,
                // contour type and contour number.
                t1.Rows[row].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // Cell 0 closes the row with number 1. The count reserved exactly this one row for
                // the numbers of each contour.
                t1.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Each entry of PointList11 becomes one table row. The columns of a point row map
                // onto cells as follows. Col[k] goes to cell k for k from 0 to 7, Col[8] fills the
                // merged cells 8-9, Col[9] goes to cell 10 and Col[10] to cell 11. Each point row
                // therefore needs at least 11 columns. Read against the headings, the order is:
                // contour number, contour type, point number, method, X, Y, R, formulas, Mt, H1,
                // H2.
                for (int s = 0; s < aNewZuData.lstZUCONTUR[z].PointList11.Row.Count; s++)
                {

                    // A point row is printed as a single caption line when Col[1] is "$" and
                    // Col[0] is not string.Empty. In that case Col[0] is centred across all twelve
                    // cells and the row's other columns are not printed. A null Col[0] also passes
                    // the non-empty test, because only string.Empty is excluded. Every other row,
                    // including "$" with an empty Col[0], becomes a normal point line.
                    if (!(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[1] == "$" & aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[0] != string.Empty))
                    {
                        // The only "$" rows that reach this line are those with an empty Col[0].
                        // The marker is replaced with an empty string so that the contour-type
                        // cell does not print "$".
                        if (aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[1] == "$") aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[1] = "";
                        // Worked number: the first point of contour 0 goes to index 7 and, with
                        // five entries, the last to index 11. The caption branch takes the same
                        // single step in its own code, so either branch uses one index per entry.
                        row++;
                        // Col[10] goes under H2. Values are appended through PB and left aligned,
                        // unlike the centred headings and numbers above them.
                        t1.Rows[row].Cells[11].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[10])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[11].VerticalAlignment = VerticalAlignment.Center;

                        // Col[9] goes under H1, and it is written before the 8-9 merge so that
                        // cell 10 is still grid column 10.
                        t1.Rows[row].Cells[10].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[9])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].VerticalAlignment = VerticalAlignment.Center;

                        // This merge comes after cells 11 and 10 are filled and before cells 7
                        // down to 0 are used. As a result, every index used in this row still
                        // points at the column its heading sits over.
                        t1.Rows[row].MergeCellsEmpty(8, 9);
                        // Col[8], the Mt value, fills the merged pair. From cell 7 down to cell 0,
                        // cell k receives Col[k].
                        t1.Rows[row].Cells[8].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;



                        t1.Rows[row].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                        // Col[6] goes under R. An intersection row puts the formulas at this index
                        // instead, so the two kinds of entry are not interchangeable.
                        t1.Rows[row].Cells[6].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;


                        // Col[5] goes under Y and Col[4], next, under X. The code does not check
                        // what the columns hold, so swapped data prints swapped with no error.
                        t1.Rows[row].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                        t1.Rows[row].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                        // Col[3] is the method of determination.
                        t1.Rows[row].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                        // Col[2] is the point number.
                        t1.Rows[row].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                        // Col[1] is printed as the contour type. For a "$" entry with an empty
                        // Col[0], it has already been set to the empty string, so the cell stays
                        // blank.
                        t1.Rows[row].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                        // Col[0] goes to the contour-number cell in the normal branch. In the
                        // caption branch it becomes the whole row.
                        t1.Rows[row].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    }
                    else
                    {
                        // The caption branch still takes exactly one row, as the count assumes.
                        row++;
                        // The caption row is a fresh row of the table, so this full-width merge
                        // meets no earlier merge in the row.
                        t1.Rows[row].MergeCellsEmpty(0, 11);
                        // Only Col[0] is printed, through PB and centred. No other column of the
                        // entry is read in this branch.
                        t1.Rows[row].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZUCONTUR[z].PointList11.Row[s].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
            }



            // Section 1.2 has no loop and always takes three rows: its heading, the depth row and
            // the height row.
            row++;
            // Worked number: in the worked example the 1.2 heading lands on index 12, straight
            // after the last point of contour 0 at index 11. With no contours it is index 3.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            t1.Rows[row].Cells[0].Paragraphs.First().Append("1.2. Сведения о предельных глубине и высоте конструктивных элементов объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Depth and height come from lstZU[0] and are written as given. The value sits in
            // cells 6-11 and the label in cells 0-5, again merged from the right.
            row++;
            // Cells 6-11 are merged first for the same reason as on the zone line: the later 0-5
            // merge lies to their left and cannot move them.
            t1.Rows[row].MergeCellsEmpty(6, 11);
            // MinDown is appended as stored, without PB, unlike the contour values.
            t1.Rows[row].Cells[6].Paragraphs.First().Append(aNewZuData.lstZU[0].MinDown).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The row height is set here and again after the label is written, both times to
            // 35.53, so the row ends at that value either way.
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;


            t1.Rows[row].MergeCellsEmpty(0, 5);
            // The label is plain, not bold, which sets the depth and height lines apart from the
            // section headings.
            t1.Rows[row].Cells[0].Paragraphs.First().Append("Предельная глубина конструктивных элементов объекта недвижимости, м").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // The height row repeats the depth row's layout, with MaxUp in place of MinDown.
            row++;
            // Worked number: in the worked example this height row is index 14, after the depth
            // row at 13.
            t1.Rows[row].MergeCellsEmpty(6, 11);
            // MaxUp, like MinDown, is read from lstZU[0] and appended as stored.
            t1.Rows[row].Cells[6].Paragraphs.First().Append(aNewZuData.lstZU[0].MaxUp).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            // The value half is centred vertically like the label half, so a short value stays
            // level with a label that wraps.
            t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;


            t1.Rows[row].MergeCellsEmpty(0, 5);
            t1.Rows[row].Cells[0].Paragraphs.First().Append("Предельная высота конструктивных элементов объекта недвижимости, м").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;







            // The 1.3 heading is written even when aNewZuData_Int has no contours. In that case
            // section 2 follows it directly.
            row++;
            // Worked number: in the worked example the 1.3 heading is index 15. With no
            // intersection contours, the section 2 heading then takes index 16.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            t1.Rows[row].Cells[0].Paragraphs.First().Append("1.3. Сведения о характерных точках пересечения контура объекта недвижимости с контуром (контурами) иных зданий, сооружений, объектов незавершенного строительства").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // The intersection contours use the same block shape as the building contours, but
            // with a different column map. Cells 10-11 hold the vellenixl number, H1 and H2 move
            // to cells 8 and 9, Mt to cell 7 and the formulas to cell 6, and there is no R column.
            // A point row passed in through aNewZuData_Int must be laid out in this order, not in
            // the 1.1 order.
            for (int w = 0; w < aNewZuData_Int.lstZUCONTUR.Count; w++)
            {
                // This step opens the zone line of intersection contour w. The count reserved it
                // with the first of that contour's four fixed increments.
                row++;
                // The zone and coordinate-system line matches the one in 1.1, but takes its values
                // from aNewZuData_Int.
                t1.Rows[row].MergeCellsEmpty(6, 11);
                t1.Rows[row].Cells[6].Paragraphs.First().Append("Зона №").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;
                t1.Rows[row].Cells[6].Paragraphs.First().Append(PBP(aNewZuData_Int.lstZUCONTUR[w].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].MergeCellsEmpty(0, 5);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t1.Rows[row].Cells[0].Paragraphs.First().Append(PBP(aNewZuData_Int.lstZUCONTUR[w].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t1.Rows[row].Height = 35.52756118774414;


                // row moves onto the upper header row of the intersection block. The lower one is
                // again reached as row + 1 until the step that moves onto it.
                row++;
                // Both header rows get the 10-11 merge before column 10 is joined vertically. This
                // makes index 10 name the same span in each row when MergeCellsInColumn joins
                // them.
                t1.Rows[row].MergeCellsEmpty(10, 11);
                // After this merge each of the two rows has eleven cells, with the merged span at
                // index 10 and grid columns 0 to 9 unchanged.
                t1.Rows[row + 1].MergeCellsEmpty(10, 11);
                t1.MergeCellsInColumn(10, row, row + 1);

                // 94.488 is twice the 47.244 given to columns 10 and 11 each, so it is the
                // combined width of the merged pair. The data rows of this section keep the width
                // set at the top.
                t1.Rows[row].Cells[10].Width = 94.48818969726562;
                // The heading goes into index 10 of the upper row, which is the start of the
                // vertically joined 10-11 span.
                t1.Rows[row].Cells[10].Paragraphs.First().Append("Кадастровый номер").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The lower part of the 10-11 span gets only side borders, the same as the other
                // joined headings.
                t1.Rows[row + 1].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Only the upper row merges 8-9 for "Глубина, высота, м". In the lower row, H1 and
                // H2 stay in cells 8 and 9, so these two columns are not joined vertically here.
                t1.Rows[row].MergeCellsEmpty(8, 9);
                // After this upper-row merge, the 10-11 span moves to index 9 of the upper row. It
                // was filled above, so no later statement needs its old index.
                t1.Rows[row].Cells[8].Paragraphs.First().Append("Глубина, высота, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Top;

                // H2 goes to index 9 of the lower row. No 8-9 merge was made in that row, so 9 is
                // still grid column 9 and lies under the right half of the depth and height span.
                t1.Rows[row + 1].Cells[9].Paragraphs.First().Append("H2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[9].VerticalAlignment = VerticalAlignment.Center;

                // H1 goes to grid column 8, under the left half of the same span. Data rows print
                // Col[8] and Col[9] below H1 and H2.
                t1.Rows[row + 1].Cells[8].Paragraphs.First().Append("H1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                // Here Mt is in column 7 and the formulas in column 6, one column to the left of
                // their place in 1.1. There is no R heading in this section.
                t1.MergeCellsInColumn(7, row, row + 1);
                t1.Rows[row].Cells[7].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t1.MergeCellsInColumn(6, row, row + 1);
                t1.Rows[row].Cells[6].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                // As in 1.1, only the upper row merges 4-5, so X and Y keep cells 4 and 5 of the
                // lower row.
                t1.Rows[row].MergeCellsEmpty(4, 5);
                // The coordinates heading spans 4-5 in the upper row only. Every index above 4 in
                // that row shifts down by one after this merge, and all of those cells are already
                // filled.
                t1.Rows[row].Cells[4].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Top;
                // From column 3 down to column 0, the headings and the order of steps are the same
                // as in the 1.1 header.
                t1.MergeCellsInColumn(3, row, row + 1);
                t1.Rows[row].Cells[3].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t1.MergeCellsInColumn(2, row, row + 1);
                t1.Rows[row].Cells[2].Paragraphs.First().Append("Номера характерных точек контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t1.MergeCellsInColumn(1, row, row + 1);
                t1.Rows[row].Cells[1].Paragraphs.First().Append("Тип контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t1.MergeCellsInColumn(0, row, row + 1);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("Номер контура").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // row now names the lower header row. Its cells 8 and 9 already hold H1 and H2,
                // and its cell 10 is the lower part of the 10-11 span, so only cells 4 and 5
                // remain to fill.
                row++;
                t1.Rows[row].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[4].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;



                // Worked number: for a first intersection contour right after a 1.3 heading at
                // index k, this column-number row is k + 4 and its first point line is k + 5.
                row++;
                // The column-number row merges 10-11 like the header, so "11" sits under the
                // vellenixl-number heading and cells 9 down to 0 carry 10 down to 1. The width is
                // set to the same combined value as in the header.
                t1.Rows[row].MergeCellsEmpty(10, 11);
                t1.Rows[row].Cells[10].Width = 94.48818969726562;
                // Number 11 is written into the merged cell, so it sits centred under the whole
                // 10-11 span.
                t1.Rows[row].Cells[10].Paragraphs.First().Append("11").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[10].VerticalAlignment = VerticalAlignment.Center;


                // With 10-11 merged, the row has eleven cells, and cell 9 is grid column 9 under
                // H2, printed as 10.
                t1.Rows[row].Cells[9].Paragraphs.First().Append("10").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[9].VerticalAlignment = VerticalAlignment.Center;

                // Cell 8, under H1, prints 9. From here down to cell 0, the number printed is the
                // cell index plus one.
                t1.Rows[row].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;


                t1.Rows[row].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[row].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // Number 1 at cell 0 closes the row, as in the 1.1 block.
                t1.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Col[10] goes to the merged cells 10-11 and Col[k] to cell k for k from 0 to 9.
                // So these rows also need at least 11 columns, and the same "$" caption rule
                // applies as for the building contours.
                for (int s = 0; s < aNewZuData_Int.lstZUCONTUR[w].PointList11.Row.Count; s++)
                {

                    // & evaluates both comparisons, so Col[0] is read even when Col[1] is not "$",
                    // and both indices must exist on every entry. String == compares ordinally, so
                    // only an exact "$" counts, and a null Col[1] simply fails the test.
                    if (!(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[1] == "$" & aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[0] != string.Empty))
                    {
                        if (aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[1] == "$") aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[1] = "";
                        // Worked number: with the heading at index k as above, the first point of
                        // this contour lands on index k + 5.
                        row++;
                        // The 10-11 merge can come first here because it is at the right end of
                        // the row, with no used cell after it.
                        t1.Rows[row].MergeCellsEmpty(10, 11);
                        // Col[10] fills the merged 10-11 cell under the heading of that span. It
                        // is passed through PB and left aligned.
                        t1.Rows[row].Cells[10].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[10])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[10].VerticalAlignment = VerticalAlignment.Center;

                        // Col[9] goes under H2, and Col[8], next, under H1. Both sit one place to
                        // the left of their 1.1 positions.
                        t1.Rows[row].Cells[9].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[9])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[9].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[9].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[row].Cells[8].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;


                        // Here Col[7] is the Mt value and Col[6] the formulas. In a 1.1 row the
                        // same two indices carry the formulas and R.
                        t1.Rows[row].Cells[7].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[row].Cells[6].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;


                        // From Col[5] down to Col[0], the map matches 1.1: Y, X, method, point
                        // number, contour type, contour number.
                        t1.Rows[row].Cells[5].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                        t1.Rows[row].Cells[4].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[row].Cells[3].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[row].Cells[2].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                        // Col[1] prints as the contour type. A "$" marker has been blanked above
                        // when Col[0] was empty.
                        t1.Rows[row].Cells[1].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[row].Cells[0].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    }
                    else
                    {
                        row++;
                        // The caption row is merged across all twelve columns on a fresh row, as
                        // in 1.1.
                        t1.Rows[row].MergeCellsEmpty(0, 11);
                        // Only Col[0] is printed, through PB and centred; the rest of the entry is
                        // ignored.
                        t1.Rows[row].Cells[0].Paragraphs.First().Append(PB(aNewZuData_Int.lstZUCONTUR[w].PointList11.Row[s].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
            }
            
            // Section 2 always follows 1.3. It holds one group of four sub-tables per parking
            // space, all read from lstZU[0].lstCZU.
            row++;
            // Worked number: in the worked example this heading lands on index 16, straight after
            // the 1.3 heading at 15. With lstCZU empty, the closing row follows it directly.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            // The section 2 heading uses the same full-width pattern and bold size-10 text as the
            // section 1 heading.
            t1.Rows[row].Cells[0].Paragraphs.First().Append("2. Описание местоположения машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Height = 35.52756118774414;
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Per parking space, in order: the designation line, the 2.1 and 2.1.1 headings, a
            // column-heading row and a column-number row, the 2.1.1 rows, then 2.1.2, 2.2 and 2.3,
            // each with its own heading and header. A list may be empty. Its heading and header
            // rows are still written, and they are counted.
            for (int z = 0; z < aNewZuData.lstZU[0].lstCZU.Count; z++)
            {
                // Worked number: the first parking space's designation line is index 17 in the
                // worked example. A second space would start 30 rows later, at 47.
                row++;
                // The designation line is merged across the full width, so the caption and KN have
                // the whole table width to themselves.
                t1.Rows[row].MergeCellsEmpty(0, 11);
                // The caption ends with a space, so KN, appended next in the same paragraph,
                // starts one space after it.
                t1.Rows[row].Cells[0].Paragraphs.First().Append("Обозначение машино-места (номер) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                // KN is appended as given, underlined, in the same paragraph as the caption.
                t1.Rows[row].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].KN).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Height = 35.52756118774414;
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // The 2.1 heading has no rows of its own; the 2.1.1 heading follows on the next
                // row.
                row++;
                t1.Rows[row].MergeCellsEmpty(0, 11);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("2.1. Сведения о расстояниях").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Height = 35.52756118774414;
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // In the worked example the 2.1.1 heading is index 19, its header row is 20 and
                // its column-number row is 21.
                row++;
                t1.Rows[row].MergeCellsEmpty(0, 11);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("2.1.1. Сведения о расстояниях от специальных меток до характерных точек границ машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Height = 35.52756118774414;
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // 2.1.1 and 2.1.2 use three merged bands: cells 0-2, 3-6 and 7-11. The bands are
                // merged from the right, 7-11 first, so that 3 and 0 still name their grid
                // columns.
                row++;
                // The distance band 7-11 is the widest of the three bands, five grid columns wide.
                t1.Rows[row].MergeCellsEmpty(7, 11);
                // Band headings and the numbers under them are top aligned in section 2, while the
                // 1.1 and 1.3 column numbers are centred.
                t1.Rows[row].Cells[7].Paragraphs.First().Append("Расстояние, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                // Band 3-6 joins four columns. It comes after 7-11, and its start index 3 lies to
                // the left of that merge.
                t1.Rows[row].MergeCellsEmpty(3, 6);
                t1.Rows[row].Cells[3].Paragraphs.First().Append("№ п/п характерной точки границы машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                // At this point the row has five cells: 0, 1, 2, then the 3-6 band at index 3 and
                // the 7-11 band at index 4. So 0-2 still names the first three grid columns.
                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("№ п/п специальной метки").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                // The column-number row uses the same three bands, numbered 1 to 3 from the left.
                row++;
                // The column-number row is merged afresh, because a merge applies to one row only.
                t1.Rows[row].MergeCellsEmpty(7, 11);
                t1.Rows[row].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].MergeCellsEmpty(3, 6);
                t1.Rows[row].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;





                // Each 2.1.1 row needs at least three columns. Col[0] (the mark number) goes to
                // 0-2, Col[1] (the boundary point number) to 3-6 and Col[2] (the distance) to
                // 7-11. There is no "$" handling here; text is written as given.
                for (int s = 0; s < aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_1.Row.Count; s++)
                {
                    // Worked number: four 2.1.1 entries fill indices 22 to 25 in the worked
                    // example.
                    row++;
                    // Each data row is merged into the same three bands as its header, right band
                    // first, so the values line up under their headings.
                    t1.Rows[row].MergeCellsEmpty(7, 11);
                    // Col[2], the distance, is appended as stored, without PB, and centred like
                    // every other value in section 2.
                    t1.Rows[row].Cells[7].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_1.Row[s].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].MergeCellsEmpty(3, 6);
                    // Col[1], the boundary point number, goes into the 3-6 band.
                    t1.Rows[row].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_1.Row[s].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].MergeCellsEmpty(0, 2);
                    // Col[0], the mark number, goes into the 0-2 band. All three values are top
                    // aligned, like the header rows of this sub-table.
                    t1.Rows[row].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_1.Row[s].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;


                }

                // 2.1.2 follows 2.1.1 directly, with no separate 2.2-style header between them.
                row++;
                // In the worked example the 2.1.2 heading is index 26.
                t1.Rows[row].MergeCellsEmpty(0, 11);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("2.1.2. Сведения о расстояниях между характерными точками границ машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Height = 35.52756118774414;
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                // The bands are the same as in 2.1.1. Both left bands hold boundary point numbers
                // because each row gives the distance between two points.
                row++;
                t1.Rows[row].MergeCellsEmpty(7, 11);
                t1.Rows[row].Cells[7].Paragraphs.First().Append("Расстояние, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].MergeCellsEmpty(3, 6);
                t1.Rows[row].Cells[3].Paragraphs.First().Append("№ п/п характерной точки границы машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                // The left band is merged last, as in the 2.1.1 header.
                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("№ п/п характерной точки границы машино-места").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                // In the worked example this column-number row is index 28, and the four distances
                // then take indices 29 to 32.
                row++;
                t1.Rows[row].MergeCellsEmpty(7, 11);
                t1.Rows[row].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].MergeCellsEmpty(3, 6);
                t1.Rows[row].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;






                // The column map is the same as for 2.1.1: Col[0] and Col[1] are the two point
                // numbers, and Col[2] is the distance.
                for (int s = 0; s < aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_2.Row.Count; s++)
                {
                    row++;
                    // These are the same band merges as in the 2.1.1 rows. Changing a band here
                    // without changing the header would leave values under the wrong heading.
                    t1.Rows[row].MergeCellsEmpty(7, 11);
                    // Col[2] is the distance between the two points named in Col[0] and Col[1],
                    // appended as stored.
                    t1.Rows[row].Cells[7].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_2.Row[s].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Top;

                    // Col[1], the second point of the pair, goes into the 3-6 band.
                    t1.Rows[row].MergeCellsEmpty(3, 6);
                    t1.Rows[row].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_2.Row[s].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    // Col[0], the first point of the pair, goes into the 0-2 band after the merge.
                    t1.Rows[row].MergeCellsEmpty(0, 2);
                    t1.Rows[row].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_1_2.Row[s].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;


                }

                // In the worked example the 2.2 heading is index 33.
                row++;
                t1.Rows[row].MergeCellsEmpty(0, 11);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("2.2. Сведения о координатах специальных меток").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Height = 35.52756118774414;
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                // The header for 2.2 takes two rows. Bands 5-11 and 0-2 span both rows. Band 3-4
                // is merged only in the upper row, and below it X and Y take cells 3 and 4. Both
                // rows get the 5-11 merge before the column merge, so that index 5 is the same
                // span in each.
                row++;
                // This is the upper header row of 2.2, index 34 in the worked example. The lower
                // one, 35, is reached only as row + 1 until the double step below.
                t1.Rows[row].MergeCellsEmpty(5, 11);
                // Merging 5-11 in the lower row too leaves both rows with six cells before the
                // vertical join, with the merged band at index 5.
                t1.Rows[row + 1].MergeCellsEmpty(5, 11);
                t1.MergeCellsInColumn(5, row, row + 1);

                // The Mt heading fills the top of the joined 5-11 block and is top aligned.
                t1.Rows[row].Cells[5].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // This merge applies to the upper row only, so "Координаты, м" spans cells 3 and 4
                // there. The lower row keeps them apart for X and Y.
                t1.Rows[row].MergeCellsEmpty(3, 4);
                // The coordinates heading now spans grid columns 3 and 4 of the upper row.
                t1.Rows[row].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                // X goes in cell 3 and Y in cell 4, matching Col[1] and Col[2] of the rows below.
                t1.Rows[row + 1].Cells[4].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                // The 0-2 merge, being the lowest range, is applied to both rows last. After it,
                // the vertical merge joins the two merged cells at index 0.
                t1.Rows[row].MergeCellsEmpty(0, 2);
                // X and Y already sit in cells 3 and 4 of the lower row. After this merge the row
                // has four cells and those two become indices 1 and 2, so writing them now would
                // need the new indices.
                t1.Rows[row + 1].MergeCellsEmpty(0, 2);
                // The two merged 0-2 cells, each at index 0 of its row, are joined down the two
                // header rows for the mark-number heading.
                t1.MergeCellsInColumn(0, row, row + 1);

                t1.Rows[row].Cells[0].Paragraphs.First().Append("№ п/п специальной метки").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The first step moves onto the lower header row and the second onto the
                // column-number row. The count reserves both.
                row++;
                // In the worked example these two steps take row from 34 to 36, the column-number
                // row.
                row++;
                // Numbers 1 to 4 fill the bands 0-2, 3, 4 and 5-11, merged from the right.
                t1.Rows[row].MergeCellsEmpty(5, 11);
                // Band 5-11 prints 4 over the Mt column.
                t1.Rows[row].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                // Cells 4 and 3 print 3 and 2, above Y and X; they need no merge.
                t1.Rows[row].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;



                // Band 0-2 is merged last here too, so cells 3 and 4 still named grid columns 3
                // and 4 when they were filled.
                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;




                // Each 2.2 row needs at least four columns. Col[0] (the mark number) goes to 0-2,
                // Col[1] (X) to cell 3, Col[2] (Y) to cell 4 and Col[3] (Mt) to 5-11.
                for (int s = 0; s < aNewZuData.lstZU[0].lstCZU[z].PointList_2_2.Row.Count; s++)
                {
                    // Worked number: the two 2.2 entries in the worked example go to indices 37
                    // and 38.
                    row++;
                    // Each data row merges 5-11 first and 0-2 last, so cells 3 and 4 keep their
                    // grid positions while X and Y are written.
                    t1.Rows[row].MergeCellsEmpty(5, 11);
                    // Col[3], the Mt value, fills band 5-11. Col[2] and Col[1] go to Y and X next.
                    t1.Rows[row].Cells[5].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_2.Row[s].Col[3]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].Cells[4].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_2.Row[s].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_2.Row[s].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].MergeCellsEmpty(0, 2);
                    // Col[0], the mark number, fills band 0-2 and is written after the merge, at
                    // index 0.
                    t1.Rows[row].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_2.Row[s].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;


                }

                // 2.3 repeats the layout of 2.2, with the room's boundary points in place of
                // marks.
                row++;
                // In the worked example the 2.3 heading is index 39.
                t1.Rows[row].MergeCellsEmpty(0, 11);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("2.3. Сведения о характерных точках границ помещения, в котором расположено машино-место").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Height = 35.52756118774414;
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                // The two-row header is built in the same order as in 2.2. Both rows are merged at
                // 5-11 first, then 3-4 in the upper row only, then 0-2 in both rows.
                row++;
                // This is the upper header row of 2.3, index 40 in the worked example.
                t1.Rows[row].MergeCellsEmpty(5, 11);
                // The lower row gets the same 5-11 merge before the vertical join, so that index 5
                // names the same band in both rows.
                t1.Rows[row + 1].MergeCellsEmpty(5, 11);
                t1.MergeCellsInColumn(5, row, row + 1);

                // This Mt heading names characteristic points, where the 2.2 heading names plain
                // coordinates. Apart from the 0-2 heading, it is the only header text that differs
                // between the two sub-tables.
                t1.Rows[row].Cells[5].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // The coordinates heading spans 3-4 in the upper row only, so X and Y keep
                // separate cells below it.
                t1.Rows[row].MergeCellsEmpty(3, 4);
                t1.Rows[row].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[4].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[3].VerticalAlignment = VerticalAlignment.Top;


                // As in 2.2, X and Y were written before this merge, so the 0-2 merge can come
                // last in both rows.
                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row + 1].MergeCellsEmpty(0, 2);
                t1.MergeCellsInColumn(0, row, row + 1);


                // The joined 0-2 block heads the room boundary point numbers that Col[0] of each
                // 2.3 entry supplies.
                t1.Rows[row].Cells[0].Paragraphs.First().Append("Номера характерных точек границ помещения").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // These two steps pass the lower header row and reach the column-number row, index
                // 42 in the worked example.
                row++;
                row++;
                // The numbers repeat those of 2.2: 4 over band 5-11, then 3, 2 and 1 over cell 4,
                // cell 3 and band 0-2.
                t1.Rows[row].MergeCellsEmpty(5, 11);
                t1.Rows[row].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                t1.Rows[row].Cells[3].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;



                t1.Rows[row].MergeCellsEmpty(0, 2);
                t1.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;




                // The column map is the same as for 2.2: point number, X, Y, Mt, so each row again
                // needs four columns.
                for (int s = 0; s < aNewZuData.lstZU[0].lstCZU[z].PointList_2_3.Row.Count; s++)
                {
                    // Worked number: four 2.3 entries fill indices 43 to 46, which leaves index 47
                    // for the closing row.
                    row++;
                    // Data rows of 2.3 merge the same bands in the same order as those of 2.2.
                    t1.Rows[row].MergeCellsEmpty(5, 11);
                    // Col[3], the Mt value, goes into band 5-11, then Y from Col[2] and X from
                    // Col[1].
                    t1.Rows[row].Cells[5].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_3.Row[s].Col[3]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].Cells[4].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_3.Row[s].Col[2]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].Cells[3].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_3.Row[s].Col[1]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Top;

                    t1.Rows[row].MergeCellsEmpty(0, 2);
                    // Col[0], the room boundary point number, is written after the 0-2 merge.
                    t1.Rows[row].Cells[0].Paragraphs.First().Append(aNewZuData.lstZU[0].lstCZU[z].PointList_2_3.Row[s].Col[0]).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Top;


                }
            }




            // The closing row is one merged cell with only left and right borders, a single space
            // and the thin height. It is index rows - 1 only when every block above matched the
            // count.
            row++;
            // When the count matched, row equals rows - 2 before this step, so the closing row is
            // the last row of the table. In the worked example row moves from 46 to 47.
            t1.Rows[row].MergeCellsEmpty(0, 11);
            // The merged cell holds a single space at font size 10; no data reaches this row.
            t1.Rows[row].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Only left and right are drawn, so the frame's sides run down to the end of the table
            // without adding a horizontal line. The row above closes the frame with its own bottom
            // border.
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The same 3.78 was set on rows - 1 before any row was filled. Setting it again here
            // ties the thin height to the row actually written last.
            t1.Rows[row].Height = 3.7795276641845703;


            // A near-empty paragraph follows the table and separates it from anything inserted
            // into the document afterwards. Font size 1 and zero spacing before and after keep it
            // close to invisible, and both line-spacing setters are given zero.
            Paragraph textParagraphp = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // The paragraph comes after the table because both are inserted through document, the
            // table first.
            textParagraphp.LineSpacing = 0;
            textParagraphp.SetLineSpacing(LineSpacingType.Line, 0);

        }
    }
}
