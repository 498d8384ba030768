/*
 * Builds one bordered five-column Word table in a DocX document and fills it from the five row
 * lists of a CalcData_NMP: measurement methods, then the precision of boundary points and of
 * areas, each for plots and for their parts. The table is sized from the list counts and inserted.
 * A single row cursor, row_count, then moves top to bottom, and every block advances it before
 * writing. Each of the five sections writes a heading, a column header, a numbering row and one
 * row per list entry, and a thin merged strip closes the table. Plot point formulas that match
 * exact strings become bitmaps, and optional bookmarks mark the start and end.
 */
using System.Linq;
using System.Windows.Forms;
using System.IO;

using System.Drawing;

using Novacode;

using kiCommonType;

namespace norviVo
{
	public partial class PrintDOCXParcel7
	{
		
		/// <summary>
		/// Writes into document and returns nothing; nothing here saves the document. The five row
		/// lists of aCalcData are read without null checks, and each row is read up to a fixed Col
		/// index. MetodList and TochList rows are read up to Col[2], TochPartList and TochSQList
		/// rows up to Col[3], and TochSQPartList rows up to Col[4]. markbeg and markend only decide
		/// whether the two bookmarks are appended. Every other part of the table is built the same
		/// way whatever their values.
		/// </summary>
		public void DOCX_CalcData(Novacode.DocX document  , CalcData_NMP aCalcData  , string docdir , bool markbeg , bool markend )
		{
			// Every row the table will ever need is created up front, so this count must match the
			// rows written below. The 17 fixed rows break down as follows. The title, the section
			// 1 heading, its column header and its numbering row make 4. Sections 2 to 5 have a
			// heading, a header and a numbering row each, which adds 4 × 3 = 12. The closing strip
			// adds 1. One data row is then added per entry in each list. For example, with 2
			// methods, 3 plot points, 0 part points, 1 plot area and 0 part areas the table has 17
			// + 6 = 23 rows. If a fixed row is added or removed below without changing the 17,
			// row_count will run past the last row or leave blank rows at the end.
			int count_tabl_str = 17 + aCalcData.MetodList.Row.Count  +aCalcData.TochList.Row.Count 
				+aCalcData.TochPartList.Row.Count + aCalcData.TochSQList.Row.Count +aCalcData.TochSQPartList.Row.Count;
			
			// The table has five columns. Sections merge different spans of them, so the column
			// count must stay at 5 for the merge ranges and Cells[3]/Cells[4] indexes below to
			// exist.
			Novacode.Table table = document.AddTable(count_tabl_str,5);
            // Right alignment places the table against the right edge of the text area whenever
            // the table is narrower than that area. The table's width is fixed by the five base
            // widths, which add up to about 680 units.
            table.Alignment = Alignment.right;
			// The plain TableNormal style draws no grid of its own. Every visible line in the
			// output comes from the SetBorder calls made on individual cells below, so any side
			// that is never given a border shows no edge.
			table.Design = Novacode.TableDesign.TableNormal;

			// ColumnWidth autofit keeps the widths assigned through Cell.Width instead of resizing
			// the columns to fit their text. Long headings therefore wrap inside their fixed cells
			// rather than widening a column.
			table.AutoFit= AutoFit.ColumnWidth;
			// From here on, formatting is applied to table2, the copy inserted into the document,
			// and not to the template table.
			Novacode.Table table2 = document.InsertTable(table);

			// Every row gets the same five base widths. Their sum is 60.47 + 151.18 + 147.40 +
			// 86.93 + 234.33 ≈ 680.31, and the merged widths set later are sums of these. Keeping
			// rows from breaking across pages holds each row whole on one page.
			for(int i=0;i<count_tabl_str;i++) 
			{
                // The loop bound is the same count that was passed to AddTable, so every index
                // from 0 to count_tabl_str − 1 exists on the inserted table. With the 23-row
                // example the loop visits rows 0 to 22.
                table2.Rows[i].BreakAcrossPages = false;
				// The width values are whole tenths of a centimetre at 37.795 units per cm: 60.47
				// ≈ 1.6 cm, 151.18 ≈ 4.0 cm, 147.40 ≈ 3.9 cm, 86.93 ≈ 2.3 cm and 234.33 ≈ 6.2 cm.
				table2.Rows[i].Cells[0].Width = 60.472442626953125d;
				table2.Rows[i].Cells[1].Width = 151.1811065673828d;
				table2.Rows[i].Cells[2].Width = 147.40158081054688d;
				table2.Rows[i].Cells[3].Width = 86.92913818359375d;
				// Column 4 is the widest base column. Each section places its formula text in a
				// span that ends here: columns 2–4 in sections 1 and 2, columns 3–4 in sections 3
				// and 4, and column 4 alone in section 5.
				table2.Rows[i].Cells[4].Width = 234.33070373535156d;
			}			
            //первая строка
			table2.Rows[0].MergeCellsEmpty(0,4);
			// After MergeCellsEmpty(0, 4) the whole row is one cell, so the text and borders go on
			// Cells[0]. Indexes above 0 must not be used on this row afterwards.
			table2.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о выполненных измерениях и расчетах");
			// On every cell the text is appended first, and then font, size, weight and alignment
			// are applied to that same first paragraph. The same order is kept in all of the
			// blocks below.
			table2.Rows[0].Cells[0].Paragraphs.First().Font(new  FontFamily("Times New Roman"));
            // The title is the only row set to size 12. Section headings, headers, numbering rows
            // and data rows use size 10, and the closing strip uses size 11.
            table2.Rows[0].Cells[0].Paragraphs.First().FontSize(12);
            // Bold marks the title, the section headings, the column headers and the numbering
            // rows. Data rows use Italic instead, and that is the only font difference between the
            // two kinds of row.
            table2.Rows[0].Cells[0].Paragraphs.First().Bold();
            // Headings, headers and numbering rows are centered. Data cells are left-aligned, so
            // long values start at the same edge in every row.
            table2.Rows[0].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            // The start bookmark is appended after the title text, so a reference to it points at
            // the top of the table. markbeg and markend are checked independently, which allows
            // either bookmark to be written without the other.
            if (markbeg) table2.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00004");
            
            // SetBorder sets one side per call, so a fully boxed cell needs four calls: right,
            // left, top and bottom. Every border in this method uses the same single black line of
            // size one, so the edge shared by two neighbouring cells looks like one line.
            table2.Rows[0].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[0].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[0].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[0].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );
            
            // 35.53 ≈ 0.94 cm is the height used for every section heading row, so the headings
            // line up in height.
            table2.Rows[0].Height = 35.52756118774414d;
            // Vertical centering keeps the heading text in the middle of the 35.53-unit row
            // height.
            table2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			// row_count always holds the index of the last row written. Each block increments it
			// before writing, so every block starts on the next free row.
			int row_count=1;

			//вторая строка
            table2.Rows[1].MergeCellsEmpty(0, 4);
            // Section 1 lists the measurement methods. Its heading uses the same full-width merged
            // layout as the title, but at size 10 instead of 12.
            table2.Rows[1].Cells[0].Paragraphs.First().Append("1. Метод определения координат характерных точек границ земельных участков и их частей");
			table2.Rows[1].Cells[0].Paragraphs.First().Font(new  FontFamily("Times New Roman"));
            table2.Rows[1].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[1].Cells[0].Paragraphs.First().Bold();
            table2.Rows[1].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[1].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[1].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[1].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[1].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            // The title and the section 1 heading are given equal heights, so the two stacked
            // full-width rows have the same size.
            table2.Rows[1].Height = 35.52756118774414d;
            table2.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //третья строка
			table2.Rows[2].MergeCellsEmpty(2,4);
            // After columns 2 to 4 are merged, the merged cell is reached as Cells[2], and only
            // Cells[0] to Cells[2] are written on this row. The cells are filled right to left, 2
            // then 1 then 0. Because the merge leaves indexes 0 and 1 where they were, this order
            // does not matter.
            table2.Rows[2].Cells[2].Paragraphs.First().Append("Метод определения координат");
            table2.Rows[2].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[2].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[2].Cells[2].Paragraphs.First().Bold();
            table2.Rows[2].Cells[2].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[2].Cells[2].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[2].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[2].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[2].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            // Header cells are vertically centered, so a short label such as "№п/п" sits level
            // with the middle of the longer wrapped headers beside it.
            table2.Rows[2].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // 468.66 is the sum of the three merged base widths, 147.40 + 86.93 + 234.33. If any
            // base width changes, this value must change with it or the merged cell will not line
            // up with the rows above.
            table2.Rows[2].Cells[2].Width = 468.6614074707031d;
            
            // Column 1 of section 1 names the plot or one of its parts. Each method row puts its
            // Col[1] value under this header.
            table2.Rows[2].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка, частей земельного участка");
            table2.Rows[2].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[2].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[2].Cells[1].Paragraphs.First().Bold();
            table2.Rows[2].Cells[1].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[2].Cells[1].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[1].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[1].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[1].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // 151.18 repeats the base width of column 1. It is set again on every header and data
            // row that writes this cell, so the column keeps the same width in every row of the
            // table.
            table2.Rows[2].Cells[1].Width = 151.181106567382813d;

            // Column 0 holds the running number of each entry. In data rows the number is taken
            // from Col[0] as given, not counted here.
            table2.Rows[2].Cells[0].Paragraphs.First().Append("№п/п");
            table2.Rows[2].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[2].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[2].Cells[0].Paragraphs.First().Bold();
            table2.Rows[2].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[2].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // 60.47 repeats the base width of column 0. It is reassigned on each row where text is
            // written, as the other columns are.
            table2.Rows[2].Cells[0].Width = 60.472442626953125d;

            //4 строка
			table2.Rows[3].MergeCellsEmpty(2,4);
            // The numbering row labels the visible columns 1 to 3 as text. The merged cell is
            // labelled 3 because it is the third visible cell, even though it spans grid columns 2
            // to 4.
            table2.Rows[3].Cells[2].Paragraphs.First().Append("3");
            table2.Rows[3].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[3].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[3].Cells[2].Paragraphs.First().Bold();
            table2.Rows[3].Cells[2].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[3].Cells[2].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[2].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[2].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[2].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // The numbering row repeats the header's widths, 468.66 for the merged cell and the
            // base widths for cells 1 and 0, so its vertical lines meet the header's.
            table2.Rows[3].Cells[2].Width = 468.6614074707031d;

            table2.Rows[3].Cells[1].Paragraphs.First().Append("2");
            table2.Rows[3].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[3].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[3].Cells[1].Paragraphs.First().Bold();
            table2.Rows[3].Cells[1].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[3].Cells[1].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[1].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[1].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[1].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[3].Cells[1].Width = 151.181106567382813d;

            // The label "1" sits over the running-number column, as "№п/п" does on the header row
            // above.
            table2.Rows[3].Cells[0].Paragraphs.First().Append("1");
            table2.Rows[3].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[3].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[3].Cells[0].Paragraphs.First().Bold();
            table2.Rows[3].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[3].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Once this row is finished, rows 0 to 3 are complete. Every row index from here on is
            // derived from row_count and the list sizes.
            table2.Rows[3].Cells[0].Width = 60.472442626953125d;

            // This pins row_count to the column-numbering row, index 3, before the method rows are
            // written.
            row_count=3;
            //**************Запись таблицы методов****************
			for (int i=0 ; i < aCalcData.MetodList.Row.Count;i++)
			{
				// row_count advances in step with the explicit index 3 + i + 1, because it started
				// at 3. For i = 0 both equal 4, and for the second of two methods both equal 5.
				// With an empty MetodList the body never runs, row_count stays 3, and section 2
				// begins on row 4.
				row_count++;

                // Every method row merges columns 2 to 4 in the same way as the header. The
                // description therefore spans 468.66 units directly beneath the header's merged
                // cell.
                table2.Rows[3 + i + 1].MergeCellsEmpty(2, 4);
                // Each method row is expected to hold at least three columns, Col[0]..Col[2],
                // which fill the three visible cells.
                table2.Rows[3 + i + 1].Cells[2].Paragraphs.First().Append( PB(aCalcData.MetodList.Row[i].Col[2]) );
                // Data cells use size 10 italic, left-aligned text. Header cells use bold,
                // centered text. The style is the only thing that sets the two apart.
                table2.Rows[3 + i + 1].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[3 + i + 1].Cells[2].Paragraphs.First().FontSize(10);
                table2.Rows[3 + i + 1].Cells[2].Paragraphs.First().Italic();
                table2.Rows[3 + i + 1].Cells[2].Paragraphs.First().Alignment = Alignment.left;

                // Each method cell first gets right, left and top borders. Whether it also gets a
                // bottom border depends on whether it is the last method row, which is decided
                // after the width is set.
                table2.Rows[3 + i + 1].Cells[2].SetBorder(
                    TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[2].SetBorder(
                    TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[2].SetBorder(
                    TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // The merged method cell takes the same 468.66 width as the merged header cell
                // above it.
                table2.Rows[3 + i + 1].Cells[2].Width = 468.6614074707031d;

                // Only the last method row gets a bottom border, which closes the block. Earlier
                // rows only repeat their top border, so neighbouring rows share one line.
                if (i == aCalcData.MetodList.Row.Count - 1) table2.Rows[3 + i + 1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[3 + i + 1].Cells[2].SetBorder( TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] fills the plot column. Every data cell follows the same sequence: append,
                // format, three borders, vertical alignment, width, and then the choice of border
                // for the last row.
                table2.Rows[3 + i + 1].Cells[1].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[i].Col[1]));
                table2.Rows[3 + i + 1].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[3 + i + 1].Cells[1].Paragraphs.First().FontSize(10);
                table2.Rows[3 + i + 1].Cells[1].Paragraphs.First().Italic();
                table2.Rows[3 + i + 1].Cells[1].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[3 + i + 1].Cells[1].SetBorder(
                    TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[1].SetBorder(
                    TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[1].SetBorder(
                    TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[3 + i + 1].Cells[1].Width = 151.181106567382813d;

                // With a single method, i = 0 equals Count − 1, so the only row gets the bottom
                // border that closes the block.
                if (i == aCalcData.MetodList.Row.Count - 1) table2.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] goes into the numbering column. Cells are written from 2 down to 0 in the
                // same order as on the header rows.
                table2.Rows[3 + i + 1].Cells[0].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[i].Col[0]));
                table2.Rows[3 + i + 1].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[3 + i + 1].Cells[0].Paragraphs.First().FontSize(10);
                table2.Rows[3 + i + 1].Cells[0].Paragraphs.First().Italic();
                table2.Rows[3 + i + 1].Cells[0].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[3 + i + 1].Cells[0].SetBorder(
                    TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[0].SetBorder(
                    TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[0].SetBorder(
                    TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[3 + i + 1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 gets its base width back on each method row, so the number column lines
                // up with the header's "№п/п" cell.
                table2.Rows[3 + i + 1].Cells[0].Width = 60.472442626953125d;

                if (i == aCalcData.MetodList.Row.Count - 1) table2.Rows[3 + i + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[3 + i + 1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // The section 2 heading follows directly after the last method row. It is a full-width
            // merged row like the section 1 heading.
            row_count++;
            // row_count now points one row past the last method row, so this merge acts on an
            // unused row. In the 23-row example that is row 6, right after method rows 4 and 5.
            table2.Rows[row_count].MergeCellsEmpty(0, 4);
            // Section 2 covers the position precision of plot boundary points, with one row per
            // TochList entry.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("2. Точность определения положения характерных точек границ земельных участков");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            // This heading has all four borders, so it is boxed on its own and separated from the
            // method block above.
            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            // This is the column header for section 2. It has the same three-column layout as
            // section 1: columns 2 to 4 are merged into the formula column.
            row_count++;
            //ШАПКА ТАБЛИЦЫ ТОЧНОСТИ
            table2.Rows[row_count].MergeCellsEmpty(2, 4);
            // The header names the Mt formula column. Each data row below shows either a bitmap or
            // the Col[2] text in this merged cell.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // The merged width matches section 1 exactly, so sections 1 and 2 share the same
            // three-column grid from top to bottom.
            table2.Rows[row_count].Cells[2].Width = 468.6614074707031d;

            // Unlike the section 1 header, this one names only the plot and not its parts, because
            // part points have their own section 3.
            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;


            // The running-number header is repeated for each section, so each block can be read
            // without looking back at section 1.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("№п/п");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The number column keeps 60.47 here as well, so its vertical line stays straight
            // through both sections.
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            //**************Запись таблици ШАПКИ кординат****************
            row_count++;
            
            // This is the numbering row (1, 2, 3) for section 2's three visible columns.
            table2.Rows[row_count].MergeCellsEmpty(2, 4);
            // These are the same 1–3 labels as in section 1's numbering row, with the merged cell
            // labelled 3.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("3");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // The merged numbering cell is 468.66 wide, as in section 1, so the numbering row
            // lines up with both the header above and the data rows below.
            table2.Rows[row_count].Cells[2].Width = 468.6614074707031d;

            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("2");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("1");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Right,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Left,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Top,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].SetBorder(
                TableCellBorderType.Bottom,
                new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
            );

            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            //*************Последняя итерация по координатам**************
			for (int i=0 ; i < aCalcData.TochList.Row.Count;i++)
			{
				// Each plot point entry takes the next row. In the 23-row example the three
				// entries land on rows 9, 10 and 11, after heading 6, header 7 and numbering row
				// 8.
				row_count++;

                // The merge runs before either an image or text is appended to Cells[2], so the
                // content lands in the merged cell that spans columns 2 to 4.
                table2.Rows[row_count].MergeCellsEmpty(2, 4);
				// Col[2] is compared as exact text. When it equals one of the five known formula
				// strings, a prepared bitmap is inserted in place of the text. Any other value,
				// including one that differs only in spacing, falls through to the plain italic
				// text branch.
				string aTest = aCalcData.TochList.Row[i].Col[2];
                // The images are looked up in a DOT folder next to the running executable, not in
                // the folder of the document being built.
                FileInfo WorkFile = new FileInfo(Application.ExecutablePath);
								
				// Each matched formula maps to its own image file, Формула5 down to Формула1. A
				// new formula string needs both a new branch here and its bitmap in DOT.
				if (aTest == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
				{
                    // The path is the executable's directory followed by \\DOT\\ and the bitmap
                    // name. If Directory were null, ?. would yield null and string concatenation
                    // would treat it as empty, which leaves a path that starts with \\DOT.
                    string Str_worksheet_file = WorkFile.Directory?.ToString() + "\\DOT\\Формула5.bmp";
					// AddImage reads the file from disk when this runs. The bitmap must be present
					// at generation time.
					Novacode.Image imager = document.AddImage(Str_worksheet_file);
					// CreatePicture makes a picture from the image just added to the document, and
					// AppendPicture places it at the end of the cell's first paragraph. No text is
					// appended in this branch, so the cell holds only the picture.
					Novacode.Picture pict2 = imager.CreatePicture();
                    table2.Rows[row_count].Cells[2].Paragraphs.First().AppendPicture(pict2);

				}
				else
					if (aTest == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
				{
                    // The steps are the same as in the first branch. Only the bitmap name differs:
                    // Формула4 is used for this formula string.
                    string Str_worksheet_file = WorkFile.Directory?.ToString() + "\\DOT\\Формула4.bmp";
					Novacode.Image imager = document.AddImage(Str_worksheet_file);
					Novacode.Picture pict2 = imager.CreatePicture();
                    table2.Rows[row_count].Cells[2].Paragraphs.First().AppendPicture(pict2);
				}
				else
					if (aTest == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
				{
				
                    // Формула3 goes with this string. Like every other branch, it reads the bitmap
                    // from the DOT folder while the table is being generated.
                    string Str_worksheet_file = WorkFile.Directory?.ToString() + "\\DOT\\Формула3.bmp";
					Novacode.Image imager = document.AddImage(Str_worksheet_file);
					Novacode.Picture pict2 = imager.CreatePicture();
                    table2.Rows[row_count].Cells[2].Paragraphs.First().AppendPicture(pict2);
				}
				else
					if (aTest == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
				{
					
                    // Формула2 goes with this string. The branch appends the picture without
                    // setting any alignment on the cell's paragraph.
                    string Str_worksheet_file = WorkFile.Directory?.ToString() + "\\DOT\\Формула2.bmp";
					Novacode.Image imager = document.AddImage(Str_worksheet_file);
					Novacode.Picture pict2 = imager.CreatePicture();
                    table2.Rows[row_count].Cells[2].Paragraphs.First().AppendPicture(pict2);

				}
				else
					if (aTest  == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
				{
					
                    // This is the last image branch, Формула1. A value that matches none of the
                    // five strings goes to the text branch below.
                    string Str_worksheet_file = WorkFile.Directory?.ToString() + "\\DOT\\Формула1.bmp";
					Novacode.Image imager = document.AddImage(Str_worksheet_file);
					Novacode.Picture pict2 = imager.CreatePicture();
                    table2.Rows[row_count].Cells[2].Paragraphs.First().AppendPicture(pict2);
				}
				else
				{

                    // This is the text fallback. It uses the same italic, left-aligned style as
                    // the other data cells, while image cells get no font settings.
                    table2.Rows[row_count].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochList.Row[i].Col[2]));
                    table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                    table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
                    table2.Rows[row_count].Cells[2].Paragraphs.First().Italic();
                    table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.left;
				}

                // From here on, the steps apply to both branches. The merged cell gets its
                // borders, vertical centering and width whether it holds a picture or text.
                table2.Rows[row_count].Cells[2].SetBorder(
                    TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[2].SetBorder(
                    TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[2].SetBorder(
                    TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // The merged cell is set to 468.66 whether it holds a picture or text, so the
                // column width is the same in every plot point row.
                table2.Rows[row_count].Cells[2].Width = 468.6614074707031d;

                // Both branches set a bottom border here, so every plot point row is closed on all
                // four sides.
                if (i == aCalcData.TochList.Row.Count - 1) table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] fills the plot column in the same way as in section 1. Only Col[2] goes
                // through the image lookup.
                table2.Rows[row_count].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochList.Row[i].Col[1]));
                table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[1].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[row_count].Cells[1].SetBorder(
                    TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[1].SetBorder(
                    TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[1].SetBorder(
                    TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

                if (i == aCalcData.TochList.Row.Count - 1) table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] holds the entry's number. Like Col[1], it is always written as text.
                table2.Rows[row_count].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochList.Row[i].Col[0]));
                table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[0].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[row_count].Cells[0].SetBorder(
                    TableCellBorderType.Right,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[0].SetBorder(
                    TableCellBorderType.Left,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[0].SetBorder(
                    TableCellBorderType.Top,
                    new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black)
                );

                table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 keeps its base width in every plot point row, so the number column
                // stays aligned with the rows above.
                table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

                if (i == aCalcData.TochList.Row.Count - 1) table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			    
			}

            //**********************Блок точноти координат******************
            row_count++;

            //***********шапка ТОЧНОСТИ*********
            table2.Rows[row_count].MergeCellsEmpty(0, 4);
            // The section 3 heading starts a four-column layout: columns 3 and 4 merge and columns
            // 0 to 2 stay separate.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("3. Точность определения положения характерных точек границ частей земельных участков");
            // Section 3 is for the points of plot parts. Its heading keeps the size 10, bold,
            // centered style used by the other section headings.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            // Each of these single-line SetBorder calls sets one side, with the same single black
            // line of size one used by the multi-line calls in sections 1 and 2.
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // In the 23-row example this heading is row 12, directly after the last plot point row
            // 11.
            table2.Rows[row_count].Height = 35.52756118774414d;

            row_count++;
            //заполнение шапки точности
            table2.Rows[row_count].MergeCellsEmpty(3, 4);
            // Columns 3 and 4 are merged before this Append, so Cells[3] is the merged cell and
            // Cells[4] is not addressed on this row.
            table2.Rows[row_count].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м");
            table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[3].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Vertical centering keeps the two-line formula header level with the single-line
            // headers beside it.
            table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // 321.26 is the sum of the last two base widths, 86.93 + 234.33. It must match the
            // merged span on the rows below.
            table2.Rows[row_count].Cells[3].Width = 321.25985717773438d;

            // Column 2 now holds the part identifier as its own cell. Sections 1 and 2 had no such
            // column because their merge started at column 2 rather than column 3.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // 147.40 is the base width of column 2. From section 3 onward this column is a
            // separate cell in every row.
            table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

            // Column 1 still identifies the plot, so each part row shows both its plot and its own
            // part identifier side by side.
            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("№п/п");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Column 0 keeps 60.47 in the four-column layout as well, so the number column stays
            // the same width through all sections.
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            //---------номера 1 2 3 4 в таблице
            row_count++;

            // This numbering row has 1 to 4 and follows the four-column layout of the header above
            // it.
            table2.Rows[row_count].MergeCellsEmpty(3, 4);
            // The merged cell is labelled 4 because it is the fourth visible cell in this layout.
            table2.Rows[row_count].Cells[3].Paragraphs.First().Append("4");
            table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[3].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[3].Width = 321.25985717773438d;

            
            // Column 2, the part identifier, now gets its own label 3. In sections 1 and 2 that
            // label went to the merged column.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("3");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // The width 147.40 is repeated on the numbering row so the part identifier column
            // lines up with its header.
            table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("2");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            // The labels are written from 4 down to 1 in the same right-to-left cell order as the
            // header above.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("1");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            // There is one row per part point-precision entry. Each row is expected to have
            // Col[0]..Col[3]. This block writes formula text only and never substitutes an image.
            for (int i = 0; i < aCalcData.TochPartList.Row.Count; i++)
            {
                // Each part point entry takes the next row. With an empty TochPartList, as in the
                // 23-row example, nothing is written, and section 4 follows right after numbering
                // row 14.
                row_count++;

                // The merge is done before the text is written to Cells[3], so the text lands in
                // the merged cell that covers columns 3 and 4.
                table2.Rows[row_count].MergeCellsEmpty(3, 4);
                // Col[3] is the highest index read from a part point row, and it goes into the
                // merged cell that spans columns 3 and 4.
                table2.Rows[row_count].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[3]));
                table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[3].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // The merged cell's width, 321.26, equals the merged header cell's width, so the
                // formula column stays aligned down the section.
                table2.Rows[row_count].Cells[3].Width = 321.25985717773438d;

                if (i == aCalcData.TochPartList.Row.Count - 1) table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2] fills the part identifier column, which has a cell of its own in this
                // layout.
                table2.Rows[row_count].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[2]));
                table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[2].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // Column 2 gets 147.40 on each part row, matching its header and numbering cells.
                table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

                if (i == aCalcData.TochPartList.Row.Count - 1) table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] is the plot the part belongs to, written in the plot column as in the
                // earlier sections.
                table2.Rows[row_count].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[1]));
                table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[1].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

                if (i == aCalcData.TochPartList.Row.Count - 1) table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0], the entry number, closes the row. Its cell gets right, left and top
                // borders, and then a bottom border from the branch below.
                table2.Rows[row_count].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[i].Col[0]));
                table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[0].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.left;

                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

                if (i == aCalcData.TochPartList.Row.Count - 1) table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            }
            //*****************Точность определения площади ЗУ*************
            row_count++;
            //***********шапка ТОЧНОСТИ*********
            table2.Rows[row_count].MergeCellsEmpty(0, 4);
            // The section 4 heading, for plot area precision, reuses the four-column layout of
            // section 3 with area in column 2.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("4. Точность определения площади земельных участков");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;

            // Section 4's heading gets a full box of four borders, like every other full-width
            // heading.
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// In the 23-row example this heading is row 15, directly after numbering row 14,
			// because no part point rows were written.
			table2.Rows[row_count].Height = 35.52756118774414d;
				
			// Section 4's column header comes next, on the next row after the heading.
			row_count++;
			//заполнение шапки точности
			table2.Rows[row_count].MergeCellsEmpty(3,4);
            // The formula column for area precision again spans columns 3 and 4.
            table2.Rows[row_count].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета предельной допустимой погрешности определения площади земельного участка (ΔР), м2");
			// This header keeps section 3's four visible cells, so the area rows line up with the
			// part point rows above.
			table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new  FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
			table2.Rows[row_count].Cells[3].Paragraphs.First().Bold(); 
			table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
			// The merged cell again covers columns 3 and 4 at 321.26, the same width as in section
			// 3.
			table2.Rows[row_count].Cells[3].Width = 321.25985717773438d;

            // Column 2 now holds the area value instead of the part identifier, and its width
            // stays 147.40.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("Площадь (Р), м2");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

            // Column 1 names the plot whose area is listed.
            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            // The running-number header is repeated for section 4.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("№п/п");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;


			//---------номера 1 2 3 4 в таблице
			row_count++;
			
			// This is the numbering row (1 to 4) for section 4.
			table2.Rows[ row_count].MergeCellsEmpty(3,4);
            // The merged cell is labelled 4 again, matching section 3's numbering row.
            table2.Rows[row_count].Cells[3].Paragraphs.First().Append("4");
			table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new  FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
			table2.Rows[row_count].Cells[3].Paragraphs.First().Bold(); 
			table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.center;

            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			
			table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
			table2.Rows[row_count].Cells[3].Width = 321.25985717773438d;

            // Column 2, the area column here, is labelled 3.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("3");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("2");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            // Column 0 gets label 1, as in every numbering row.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("1");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            //заполнение таблиц данными
            for (int i = 0; i < aCalcData.TochSQList.Row.Count; i++)
            {
                // Each plot area entry takes the next row. The single entry in the 23-row example
                // lands on row 18, after header 16 and numbering row 17.
                row_count++;

                // The merge runs before Col[3] is written, so the formula text lands in the merged
                // cell spanning columns 3 and 4.
                table2.Rows[row_count].MergeCellsEmpty(3, 4);
                // Col[3] goes into the merged formula cell and Col[2] into the area column, so a
                // TochSQList row is read from Col[0] to Col[3].
                table2.Rows[row_count].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[3]));
                table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[3].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // The merged cell takes the same 321.26 width as the header above.
                table2.Rows[row_count].Cells[3].Width = 321.25985717773438d;

                if (i == aCalcData.TochSQList.Row.Count - 1) table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2] fills the area column in its own 147.40-wide cell.
                table2.Rows[row_count].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[2]));
                table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[2].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

                if (i == aCalcData.TochSQList.Row.Count - 1) table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1] names the plot in the plot column, as in the earlier sections.
                table2.Rows[row_count].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[1]));
                table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[1].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

                if (i == aCalcData.TochSQList.Row.Count - 1) table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0], the entry number, goes into the running-number column.
                table2.Rows[row_count].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[i].Col[0]));
                table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[0].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Column 0 keeps its base width so the number column lines up with the rows above.
                table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

                if (i == aCalcData.TochSQList.Row.Count - 1) table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            //*********Точность определения площади чатей ЗУ
            row_count++;
            //шапка нома 5 ТОЧНОСТИ
            table2.Rows[row_count].MergeCellsEmpty(0, 4);
            // The section 5 heading is the last full-width merged row before the closing strip.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("5. Точность определения площади частей земельных участков");
            // In the 23-row example this heading is row 19, directly after area row 18.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			
			table2.Rows[row_count].Cells[0].VerticalAlignment =VerticalAlignment.Center;
			// The section 5 heading gets the same 35.53 height as the other headings that set one.
			table2.Rows[row_count].Height = 35.52756118774414d;
			
            //заполение шапки ТОЧНОСТИ
            row_count++;
            // This row never calls MergeCellsEmpty. Adding a merge here would shift the Cells[4]
            // index used below.
            table2.Rows[ row_count].Cells[4].Paragraphs.First().Append("Формулы, примененные для расчета предельной допустимой погрешности определения площади части земельного участка (ΔР), м2");
			// With no merge, this row keeps all five base cells. The formula text sits in column 4
			// alone, which is 234.33 wide, and the area moves to column 3.
			table2.Rows[row_count].Cells[4].Paragraphs.First().Font(new  FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[4].Paragraphs.First().FontSize(10);
			table2.Rows[row_count].Cells[4].Paragraphs.First().Bold(); 
			table2.Rows[row_count].Cells[4].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			table2.Rows[row_count].Cells[4].VerticalAlignment = VerticalAlignment.Center;
			// 234.33 is column 4's unmerged base width. It is the narrowest formula column in the
			// table, compared with 468.66 and 321.26 in the earlier sections.
			table2.Rows[row_count].Cells[4].Width = 234.33070373535156d;

            // The area is in column 3 here, 86.93 wide, because column 2 keeps the part
            // identifier.
            table2.Rows[row_count].Cells[3].Paragraphs.First().Append("Площадь (Р), м2");
            table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[3].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // 86.93 is column 3's base width. This is the only section in which column 3 appears
            // as a separate cell.
            table2.Rows[row_count].Cells[3].Width = 86.92913818359375d;

            // Column 2 holds the part identifier again, as it did in section 3.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].VerticalAlignment =  VerticalAlignment.Center;
			table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

            // Column 1 names the plot the part belongs to.
            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].VerticalAlignment =  VerticalAlignment.Center;
			table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            // The running-number header is repeated for section 5.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("№п/п");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].VerticalAlignment =  VerticalAlignment.Center;
			table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            //---------номера 1 2 3 4 5 в таблице
            row_count++;

            // This numbering row labels all five cells 1 to 5, because section 5 merges no
            // columns. In the 23-row example it is row 21.
            table2.Rows[row_count].Cells[4].Paragraphs.First().Append("5");
            table2.Rows[row_count].Cells[4].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[4].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[4].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[4].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[4].Width = 234.33070373535156d;

            // Column 3, the area column, is labelled 4.
            table2.Rows[row_count].Cells[3].Paragraphs.First().Append("4");
            table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[3].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[3].Width = 86.92913818359375d;

            // Column 2, the part identifier, is labelled 3.
            table2.Rows[row_count].Cells[2].Paragraphs.First().Append("3");
            table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[2].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;

            // Column 1 is labelled 2.
            table2.Rows[row_count].Cells[1].Paragraphs.First().Append("2");
            table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[1].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

            // Column 0 is labelled 1.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append("1");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Bold();
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;

            //заполнение таблиц данными
            for (int i = 0; i < aCalcData.TochSQPartList.Row.Count; i++)
            {
                // Each part area entry takes the next row, and these rows are read from Col[0] to
                // Col[4], one index further than any other list. With an empty list, as in the
                // 23-row example, the closing strip follows directly on row 22.
                row_count++;
                // Col[4] goes into the formula column as text, without the bitmap lookup used for
                // plot points.
                table2.Rows[row_count].Cells[4].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[4]));
                table2.Rows[row_count].Cells[4].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[4].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[4].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[4].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                // Column 4 keeps its base width of 234.33 in each data row, because nothing is
                // merged in this section.
                table2.Rows[row_count].Cells[4].Width = 234.33070373535156d;

                // The bookmark is placed in the last cell of the last part area row. It is set
                // only when markend is true and TochSQPartList has at least one row. With an empty
                // list no end bookmark is written at all.
                if (i == aCalcData.TochSQPartList.Row.Count - 1)
                {
                    // Only the last row enters this block. The bookmark is appended after Col[4]'s
                    // text, so it sits at the end of the last entry's formula.
                    table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // The bookmark name is a fixed literal. Anything that looks it up must use
                    // exactly this string.
                    if (markend) table2.Rows[row_count].Cells[4].Paragraphs.First().AppendBookmark("_TOREF$END$00004");
                }
                else table2.Rows[row_count].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Col[3] fills the area column in its own cell, 86.93 wide.
                table2.Rows[row_count].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[3]));
                table2.Rows[row_count].Cells[3].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[3].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[3].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[3].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[3].Width = 86.92913818359375d;

                if (i == aCalcData.TochSQPartList.Row.Count - 1) table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Col[2] fills the part identifier column, 147.40 wide.
                table2.Rows[row_count].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[2]));
                table2.Rows[row_count].Cells[2].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[2].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[2].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[2].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[2].Width = 147.401580810546875d;
                if (i == aCalcData.TochSQPartList.Row.Count - 1) table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Col[1] names the plot in the plot column.
                table2.Rows[row_count].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[1]));
                table2.Rows[row_count].Cells[1].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[1].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[1].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[1].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[1].Width = 151.181106567382813d;

                if (i == aCalcData.TochSQPartList.Row.Count - 1) table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Col[0], the entry number, finishes the row.
                table2.Rows[row_count].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[i].Col[0]));
                table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
                table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(10);
                table2.Rows[row_count].Cells[0].Paragraphs.First().Italic();
                table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.left;
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                table2.Rows[row_count].Cells[0].Width = 60.472442626953125d;
                if (i == aCalcData.TochSQPartList.Row.Count - 1) table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            }
            //последняя линия
            row_count++;
            
            // row_count now equals count_tabl_str − 1, the last row AddTable created; in the
            // 23-row example that is 22. The whole row is merged into one cell for the closing
            // strip.
            table2.Rows[row_count].MergeCellsEmpty(0, 4);
            // A single space gives the merged paragraph some text for the font and size settings
            // to apply to.
            table2.Rows[row_count].Cells[0].Paragraphs.First().Append(" ");
            table2.Rows[row_count].Cells[0].Paragraphs.First().Font(new FontFamily("Times New Roman"));
            // The strip's text uses size 11, unlike the size 10 text of the rows above. It is a
            // single space, so nothing is visible in it.
            table2.Rows[row_count].Cells[0].Paragraphs.First().FontSize(11);
            table2.Rows[row_count].Cells[0].Paragraphs.First().Alignment = Alignment.left;
            // Only the right and left sides get borders here. The row above always has a bottom
            // border: it is either the last part area row or, when that list is empty, section 5's
            // numbering row.
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table2.Rows[row_count].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Vertical centering is set as on the other rows. With a single space as its text, it
            // has no visible effect.
            table2.Rows[row_count].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			// 3.78 ≈ 0.1 cm keeps this strip as a thin spacer under the table.
			table2.Rows[row_count].Height = 3.77952766418457d;
			
			// This one-space paragraph after the table has 1 pt font and zero spacing. It
			// separates this table from whatever is inserted next, so the next table is not joined
			// to this one, while taking up almost no height.
			Novacode.Paragraph par6 = document.InsertParagraph(" ");
			// InsertParagraph is called after InsertTable, so this separator follows the table.
			par6.Font(new FontFamily("Times New Roman"));
			// A size 1 font keeps the line that holds the single space as short as possible.
			par6.FontSize(1);

            // Spacing, SpacingAfter and SpacingBefore are all set to zero, so no paragraph spacing
            // is added around the separator.
            par6.Spacing(0.0D);
			par6.SpacingAfter(0.0D);
			par6.SpacingBefore(0.0D);
			// A line spacing of zero on the property matches the SetLineSpacing call that follows.
			par6.LineSpacing = 0f;
			// The line spacing is set both through the property and through SetLineSpacing, so
			// that either way of reading it gives zero.
			par6.SetLineSpacing(LineSpacingType.Line, 0f);


		}
	}
}
