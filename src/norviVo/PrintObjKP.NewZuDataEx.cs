/*
 * Builds one map-and-plan form ("КАРТА (ПЛАН)") in a DocX document as a run of five-column Word
 * tables, taking all its data from aNewZuData.lstZU[0]. First comes a seven-row heading table with
 * the title, the coordinate system and the column captions for the boundary points. Next come one
 * or more tables holding the boundary point rows, split into chunks. Last comes one table with the
 * points of each part (lstCZU), followed by the list of boundary stretches (GrList). Every table
 * is inserted right after it is built, so the call order sets the order in the document. A single
 * row cursor, i, is reset before each table and moved one row per written line, and the row counts
 * worked out up front must match the rows the code later fills.
 */
using System;
using System.Linq;
using System.Drawing;
using Novacode;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Writes the whole form for the first land object in aNewZuData. lstZU must hold at least
        /// one element, because every access uses index 0 and an empty list throws before anything
        /// is written. markbeg adds the "_TOREF$BEG$00005" bookmark in the title cell, and markend
        /// adds "_TOREF$END$00005" in the last GrList row. Point and GrList rows whose Col[1] is
        /// "$" and whose Col[0] is empty have Col[1] replaced with "" in the caller's data, so that
        /// change remains after the method returns.
        /// </summary>
        public void DOCX_NewZuData_NMPEx(DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            int i = 2;
            // num counts the rows that section 3 needs: one caption row per part plus one row per
            // point of that part. For example, two parts with 4 and 3 points give num = 1 + 4 + 1
            // + 3 = 9. It must agree with the part loop further down, which writes exactly those
            // rows into table6.
            int num = 0;
            i += 1;
            foreach (var czu in aNewZuData.lstZU[0].lstCZU)
            {
                num++;
                // Only the count of point rows matters here, so the loop body is just the
                // increment and never reads the point rows themselves.
                for (int j = 0; j < czu.PointList.Row.Count; j++)
                {
                    num++;
                }
            }

            // The heading table has seven fixed rows: 0 title, 1 form subtitle, 2 coordinate
            // system, 3 section 2 caption, 4 and 5 the two-level column captions, 6 the column
            // numbers 1 to 5.
            int headingRowCount = 7;
            // table2 needs one row for the section 3 caption, num rows for the parts, four rows
            // for the section 4 captions and numbering, one row per GrList entry, and the closing
            // spacer, which adds up to GrList count + 6 + num. Worked example: 5 GrList rows and
            // num = 9 give 20 rows. Row 0 is the caption, rows 1 to 9 hold the parts, row 10 is
            // the section 4 caption, rows 11 and 12 are the column captions, row 13 is the
            // numbering, rows 14 to 18 hold GrList and row 19 is the spacer.
            int partsTableRowCount = aNewZuData.lstZU[0].GrList.Row.Count + 6 + num;
            // AddTable only builds a table object. Nothing appears in the document until
            // InsertTable is called. table2 is built now, but it is inserted only after all the
            // point chunk tables, so it lands at the end of the form.
            Table table = document.AddTable(headingRowCount, 5);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table table2 = document.AddTable(partsTableRowCount, 5);
            table2.Alignment = Alignment.right;
            table2.Design = TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;
            // All further formatting of the heading goes through the table that InsertTable
            // returns (table3), not through the table object passed in.
            Table table3 = document.InsertTable(table);
            // Every table in this method gets the same five column widths, so the separate tables
            // line up as one continuous grid on the page. BreakAcrossPages = false keeps each row
            // whole on one page instead of splitting it at a page break.
            for (int k = 0; k < headingRowCount; k++)
            {
                table3.Rows[k].BreakAcrossPages = false;
                table3.Rows[k].Cells[0].Width = 94.488189697265625;
                table3.Rows[k].Cells[1].Width = 94.488189697265625;
                table3.Rows[k].Cells[2].Width = 94.488189697265625;
                table3.Rows[k].Cells[3].Width = 226.77166748046875;
                table3.Rows[k].Cells[4].Width = 170.07875061035156;
            }

            // Row 0 is merged across all five columns and is then reached only through Cells[0].
            // The three Append calls add to the same first paragraph. Each Font, FontSize and Bold
            // call formats only the text just appended, so the title is bold at 14 pt and the
            // caption line ends at 11 pt.
            table3.Rows[0].MergeCellsEmpty(0, 4);
            table3.Rows[0].Cells[0].Paragraphs.First<Paragraph>()
                .Append("КАРТА (ПЛАН)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14.0).Bold()
                .Alignment = Alignment.center;
            // The object's KN value is printed as is (no PB call here) on its own line under the
            // title, separated by Environment.NewLine inside the same paragraph.
            table3.Rows[0].Cells[0].Paragraphs.First<Paragraph>()
                .Append(Environment.NewLine + aNewZuData.lstZU[0].KN).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14.0).Alignment = Alignment.center;
            table3.Rows[0].Cells[0].Paragraphs.First<Paragraph>()
                .Append(Environment.NewLine + "(наименование объекта землеустройства)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Alignment = Alignment.center;
            // The begin bookmark goes at the end of the title paragraph, so a reference to it
            // points at the start of this form. When markbeg is false, no bookmark is added and
            // the title is unchanged.
            if (markbeg)
            {
                table3.Rows[0].Cells[0].Paragraphs.First<Paragraph>().AppendBookmark("_TOREF$BEG$00005");
            }

            // Border rule used across the whole form: the outer left and right edges and the
            // section boundaries are double lines, and inner lines are single. Row 0 gets a double
            // top edge because it opens the frame.
            table3.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Row 1 is the form subtitle, merged across all five columns like row 0. It has a
            // single top edge where it meets the title and a double bottom edge that closes the
            // heading block.
            table3.Rows[1].MergeCellsEmpty(0, 4);
            table3.Rows[1].Cells[0].Paragraphs.First<Paragraph>()
                .Append("Сведения о местоположении границ объекта землеустройства").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            // Caption rows get the same fixed height (35.527561187744141) here, in row 2, in row 3
            // and in the table6 caption rows, so the headings look uniform. Data rows keep their
            // automatic height.
            table3.Rows[1].Height = 35.527561187744141;
            table3.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Rows 0 and 1 are marked as header rows, which Word repeats at the top of each page
            // if this table runs onto a further page.
            table3.Rows[0].TableHeader = true;
            table3.Rows[1].TableHeader = true;
            // From here on i addresses rows 2 to 6 of the heading table, moving forward once per
            // row.
            i = 2;
            table3.Rows[i].MergeCellsEmpty(0, 4);
            table3.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("1. Система координат  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            // The value of Kat, passed through PB, is appended to the same paragraph after the "1.
            // Система координат" label, in italic and underlined at 14 pt. Alignment belongs to
            // the paragraph, so this left setting replaces the centering given just before, and
            // the whole row ends up left-aligned.
            table3.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append(this.PB(aNewZuData.lstZU[0].Kat)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14.0).Italic()
                .UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Height = 35.527561187744141;
            table3.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Row 3 is the section 2 caption. Its single bottom edge joins it to the column
            // captions that follow.
            i++;
            table3.Rows[i].MergeCellsEmpty(0, 4);
            table3.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("2. Сведения о характерных точках границ объекта землеустройства")
                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Height = 35.527561187744141;
            table3.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Rows 4 and 5 form a two-level caption. Columns 0, 3 and 4 are merged vertically over
            // both rows, while columns 1 and 2 share a "Координаты, м" caption in row 4 and split
            // into X and Y in row 5. Row 4 is filled from right to left, with columns 4 and 3 done
            // before cells 1 and 2 are merged horizontally.
            i++;
            // After the vertical merge, the caption text is written only into the top cell (row
            // i). The cell below in row i + 1 still gets its own left and right borders, so the
            // outer double frame and the inner lines run on through row 5.
            table3.MergeCellsInColumn(4, i, i + 1);
            table3.Rows[i].Cells[4].Paragraphs.First<Paragraph>()
                .Append("Описание закрепления точки").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // These are the borders of the lower half of the merged column-4 caption. The right
            // edge is double because column 4 is the outer edge of the form.
            table3.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i + 1].Cells[4].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Column 3 (the method and Mt accuracy column) is merged over rows 4 and 5 in the same
            // way as column 4, with single borders on both sides because it is an inner column.
            table3.MergeCellsInColumn(3, i, i + 1);
            table3.Rows[i].Cells[3].Paragraphs.First<Paragraph>()
                .Append("Метод определения координат и средняя квадратическая погрешность положения характерной точки (Mt), м")
                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i + 1].Cells[3].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Only row 4 merges cells 1 and 2 into the "Координаты, м" caption. Row 5 keeps both
            // cells separate for the X and Y labels.
            table3.Rows[i].MergeCellsEmpty(1, 2);
            table3.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                .Append("Координаты, м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Column 0 (point names) is merged over rows 4 and 5. It has the double left edge of
            // the outer frame and a single right edge.
            table3.MergeCellsInColumn(0, i, i + 1);
            table3.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("Обозначение характерных точек границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i + 1].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            // Row 5 was not merged horizontally, so its cells keep their positions: cell 1 gets
            // "X" and cell 2 gets "Y", directly under the merged coordinates caption.
            i++;
            table3.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                .Append("Y").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                .Append("X").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Row 6 numbers the columns 1 to 5, written from cell 4 down to cell 0. It is the last
            // row of the heading table, so the point tables follow it directly.
            i++;
            table3.Rows[i].Cells[4].Paragraphs.First<Paragraph>()
                .Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i].Cells[3].Paragraphs.First<Paragraph>()
                .Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                .Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                .Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table3.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The points are split into tables of at most 1000 rows each; chunkCount is the ceiling of
            // Count / 1000. For example, 2500 points give 2 * 1000 < 2500, so chunkCount = 3 and the
            // chunks hold 1000, 1000 and 500 rows. With zero points, chunkCount is 0 and no point table
            // is inserted.
            int chunkSize = 1000;
            int chunkCount = aNewZuData.lstZU[0].PointList.Row.Count / chunkSize;
            if (chunkCount * chunkSize < aNewZuData.lstZU[0].PointList.Row.Count)
            {
                chunkCount++;
            }

            // Each pass builds and inserts one chunk table, so the chunk tables follow the heading
            // in order, from the first 1000 points to the last.
            for (int l = 0; l < chunkCount; l++)
            {
                // chunkStart and chunkEnd mark a half-open range of rows in PointList. With 2500
                // points, l = 2 gives chunkStart 2000 and chunkEnd 3000, which the check below
                // cuts to 2500, leaving 500 rows in that chunk.
                int chunkStart = l * chunkSize;
                int chunkEnd = chunkStart + chunkSize;
                // The last chunk is cut at the end of the list, so chunkRowCount is never larger than 1000
                // and never zero inside this loop.
                if (chunkEnd > aNewZuData.lstZU[0].PointList.Row.Count)
                {
                    chunkEnd = aNewZuData.lstZU[0].PointList.Row.Count;
                }

                int chunkRowCount = chunkEnd - chunkStart;
                // Each chunk table has exactly one row per source row, because both the data
                // branch and the separator branch below advance i by one. i therefore ends at chunkRowCount
                // - 1.
                Table table4 = document.AddTable(chunkRowCount, 5);
                // Chunk tables use the same alignment, design and autofit settings as the heading,
                // so they continue its grid without a visible break.
                table4.Alignment = Alignment.right;
                table4.Design = TableDesign.TableNormal;
                table4.AutoFit = AutoFit.ColumnWidth;
                // The chunk table is inserted right after it is built, which puts it after the
                // heading and after any earlier chunks. The widths loop below then formats the
                // inserted copy.
                Table table5 = document.InsertTable(table4);
                for (int m = 0; m < chunkRowCount; m++)
                {
                    table5.Rows[m].BreakAcrossPages = false;
                    table5.Rows[m].Cells[0].Width = 94.488189697265625;
                    table5.Rows[m].Cells[1].Width = 94.488189697265625;
                    table5.Rows[m].Cells[2].Width = 94.488189697265625;
                    table5.Rows[m].Cells[3].Width = 226.77166748046875;
                    table5.Rows[m].Cells[4].Width = 170.07875061035156;
                }

                // i starts at -1 because both branches increment it before writing, so the first
                // source row lands in table row 0.
                i = -1;
                for (int n = chunkStart; n < chunkEnd; n++)
                {
                    // This test decides between a data row and a separator row. A row counts as
                    // data when Col[1] is not "$", or when Col[0] is empty. Only Col[1] == "$"
                    // together with a non-empty Col[0] produces a separator. For example, Col[0] =
                    // "a", Col[1] = "$" gives a separator showing "a". Col[0] = "", Col[1] = "$"
                    // gives a blank data row. The non-short-circuit | still evaluates both plain
                    // comparisons.
                    if (aNewZuData.lstZU[0].PointList.Row[n].Col[1] != "$" |
                        aNewZuData.lstZU[0].PointList.Row[n].Col[0] == string.Empty)
                    {
                        // When a data row has "$" in Col[1], which can only happen when Col[0] is
                        // empty, the "$" is replaced with "" in the caller's PointList before
                        // printing, so the marker itself never appears in the table.
                        if (aNewZuData.lstZU[0].PointList.Row[n].Col[1] == "$")
                        {
                            aNewZuData.lstZU[0].PointList.Row[n].Col[1] = "";
                        }

                        i++;
                        // The five columns are filled from Col[4] down to Col[0], each passed
                        // through PB, italic at 11 pt and left-aligned. Each point row must
                        // therefore hold at least five Col entries.
                        table5.Rows[i].Cells[4].Paragraphs.First<Paragraph>()
                            .Append(this.PB(aNewZuData.lstZU[0].PointList.Row[n].Col[4]))
                            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                            .Alignment = Alignment.left;
                        // The right edge of column 4 and, further down, the left edge of column 0
                        // are double lines, which keeps the outer frame of the form running
                        // through every data row.
                        table5.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right,
                            new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                        table5.Rows[i].Cells[3].Paragraphs.First<Paragraph>()
                            .Append(this.PB(aNewZuData.lstZU[0].PointList.Row[n].Col[3]))
                            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                            .Alignment = Alignment.left;
                        table5.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                        table5.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                            .Append(this.PB(aNewZuData.lstZU[0].PointList.Row[n].Col[2]))
                            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                            .Alignment = Alignment.left;
                        table5.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                        table5.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                            .Append(this.PB(aNewZuData.lstZU[0].PointList.Row[n].Col[1]))
                            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                            .Alignment = Alignment.left;
                        table5.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                        table5.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                            .Append(this.PB(aNewZuData.lstZU[0].PointList.Row[n].Col[0]))
                            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                            .Alignment = Alignment.left;
                        // Column 0 holds the point name, with the double left border of the outer
                        // frame.
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                            new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        // A separator row spans the full width: after MergeCellsEmpty(0, 4) it is
                        // reached only through Cells[0], which shows Col[0] centered between
                        // double side borders.
                        i++;
                        table5.Rows[i].MergeCellsEmpty(0, 4);
                        table5.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                            .Append(this.PB(aNewZuData.lstZU[0].PointList.Row[n].Col[0]))
                            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                            .Alignment = Alignment.center;
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                            new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                            new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                            new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table5.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
            }

            // table2 is inserted only now, after every point chunk table, so sections 3 and 4
            // follow the point list in the document even though the table was built at the start.
            Table table6 = document.InsertTable(table2);
            // The widths loop runs over partsTableRowCount rows, which includes the spacer row, so
            // the spacer takes the same column grid as the rows above it.
            for (int rowIndex = 0; rowIndex < partsTableRowCount; rowIndex++)
            {
                table6.Rows[rowIndex].BreakAcrossPages = false;
                table6.Rows[rowIndex].Cells[0].Width = 94.488189697265625;
                table6.Rows[rowIndex].Cells[1].Width = 94.488189697265625;
                table6.Rows[rowIndex].Cells[2].Width = 94.488189697265625;
                table6.Rows[rowIndex].Cells[3].Width = 226.77166748046875;
                table6.Rows[rowIndex].Cells[4].Width = 170.07875061035156;
            }

            // The last row serves as a thin closing spacer, 0.1 cm at 96 units per inch. The row
            // counter never reaches it, because partsTableRowCount includes one row beyond the ones that are
            // filled.
            table6.Rows[partsTableRowCount - 1].Height = 3.7795276641845703;
            // i now addresses table6 from row 0, which holds the section 3 caption with a double
            // top edge.
            i = 0;
            table6.Rows[i].MergeCellsEmpty(0, 4);
            table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("3. Сведения о характерных точках части (частей) границы объекта землеустройства")
                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Height = 35.527561187744141;
            table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Each part writes one caption row, "Часть " followed by its KN, and then one row per
            // point. This is exactly the pattern counted in num. When lstCZU is empty, no rows are
            // written and the section 3 caption is followed directly by section 4.
            int partIndex = 0;
            while (partIndex < aNewZuData.lstZU[0].lstCZU.Count)
            {
                i++;
                table6.Rows[i].MergeCellsEmpty(0, 4);
                // KN is printed as is, after the "Часть " prefix, bold and left-aligned on a row
                // merged across all five columns.
                table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                    .Append("Часть " + aNewZuData.lstZU[0].lstCZU[partIndex].KN)
                    .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                    .Alignment = Alignment.left;
                table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Part points have no "$" check. Every row is printed as a five-column data row
                // with PB applied to each Col entry, so a "$" in a part's point list would appear
                // literally.
                for (int pointIndex = 0; pointIndex < aNewZuData.lstZU[0].lstCZU[partIndex].PointList.Row.Count; pointIndex++)
                {
                    i++;
                    table6.Rows[i].Cells[4].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].lstCZU[partIndex].PointList.Row[pointIndex].Col[4]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[4].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[4].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[4].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[4].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    table6.Rows[i].Cells[3].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].lstCZU[partIndex].PointList.Row[pointIndex].Col[3]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[3].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[3].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[3].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[3].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    table6.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].lstCZU[partIndex].PointList.Row[pointIndex].Col[2]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    table6.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].lstCZU[partIndex].PointList.Row[pointIndex].Col[1]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].lstCZU[partIndex].PointList.Row[pointIndex].Col[0]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                // partIndex advances only after all the points of the current part are written, so
                // the rows of each part stay together.
                partIndex++;
            }

            // The section 4 caption row follows the last part row. In the worked example with num
            // = 9, it is row 10.
            i++;
            table6.Rows[i].MergeCellsEmpty(0, 4);
            table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append(
                    "4. Сведения о частях границ объекта  землеустройства,  совпадающих  с местоположением   внешних  границ  природных  объектов  и (или)  объектов искусственного происхождения")
                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Height = 35.527561187744141;
            table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Rows i and i + 1 form the two-level caption of section 4. Cells 2 to 4 are merged
            // horizontally in both rows first, and the resulting cell 2 is then merged vertically,
            // giving a single "Описание прохождения части границы" block over both rows.
            i++;
            table6.Rows[i].MergeCellsEmpty(2, 4);
            table6.Rows[i + 1].MergeCellsEmpty(2, 4);
            table6.MergeCellsInColumn(2, i, i + 1);
            table6.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                .Append("Описание прохождения части границы")
                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // Cells 0 and 1 are merged only in the upper row to hold "Обозначение части границы".
            // The lower row keeps them separate for "от т." and "до т.".
            table6.Rows[i].MergeCellsEmpty(0, 1);
            table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("Обозначение части границы").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The lower caption row fills cells 0 and 1, then gives the merged cell 2 only its
            // side and bottom borders, so the frame runs on around the vertically merged block.
            i++;
            table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("от т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table6.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                .Append("до т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // This row numbers the three logical columns 1 to 3. Cells 2 to 4 are merged to match
            // the caption above, so "3" sits under the description block.
            i++;
            table6.Rows[i].MergeCellsEmpty(2, 4);
            table6.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                .Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table6.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                .Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                .Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Bold()
                .Alignment = Alignment.center;
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Each GrList row takes exactly one table row, as counted in partsTableRowCount. An
            // empty GrList leaves only the numbering row and the spacer.
            int featureIndex = 0;
            while (featureIndex < aNewZuData.lstZU[0].GrList.Row.Count)
            {
                // This uses the same rule as the point list: a data row unless Col[1] is "$" while
                // Col[0] is non-empty. The "$" is again blanked in the caller's GrList when Col[0]
                // is empty.
                if (aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[1] != "$" |
                    aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[0] == string.Empty)
                {
                    if (aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[1] == "$")
                    {
                        aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[1] = "";
                    }

                    // Each data row merges cells 2 to 4 to match the caption grid. It then shows
                    // Col[2] (the description) in the merged cell, with Col[1] and Col[0] in cells
                    // 1 and 0, so each GrList row needs at least three Col entries.
                    i++;
                    table6.Rows[i].MergeCellsEmpty(2, 4);
                    table6.Rows[i].Cells[2].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[2]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    table6.Rows[i].Cells[1].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[1]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[0]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.left;
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // The end bookmark goes on the last GrList row, and only inside this data
                    // branch. If that last row is a separator, or GrList is empty, no end bookmark
                    // is added even when markend is true.
                    if (featureIndex == aNewZuData.lstZU[0].GrList.Row.Count - 1)
                    {
                        if (markend)
                        {
                            table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>().AppendBookmark("_TOREF$END$00005");
                        }
                    }

                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    // A separator row spans all five cells and shows Col[0] centered, with a
                    // double right edge for the outer frame.
                    i++;
                    table6.Rows[i].MergeCellsEmpty(0, 4);
                    table6.Rows[i].Cells[0].Paragraphs.First<Paragraph>()
                        .Append(this.PB(aNewZuData.lstZU[0].GrList.Row[featureIndex].Col[0]))
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0).Italic()
                        .Alignment = Alignment.center;
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                        new Border(Novacode.BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                        new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    table6.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                }

                // featureIndex advances once per GrList row in either branch, so i and
                // featureIndex move together. The last row written is partsTableRowCount - 2, and
                // the spacer row is left below it.
                featureIndex++;
            }
        }
    }
}
