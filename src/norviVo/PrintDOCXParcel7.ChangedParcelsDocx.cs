/*
 * Builds one Word table with the Novacode DocX library, listing changed land parcels from
 * aNewZuData.lstZU. The table has a bold title row spanning all ten columns, then a block of seven
 * rows for each parcel, then a thin closing row, and a one-point spacer paragraph follows it. The
 * row count is worked out first from the list size, because the table is created at its final size
 * and every later row is reached by index. One counter, i, then walks down the rows. Each block
 * has a heading row with the parcel's KN, a column-header row and a column-number row. It then has
 * four characteristic rows, each with a number in column 0, a label in merged columns 1–6 and a
 * value from the parcel, passed through PB, in merged columns 7–9.
 */
using System.Linq;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Измененные         - общий метод  (77)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="aNewZuData"></param>
        /// <param name="markbeg"></param>
        /// <param name="markend"></param>
        public void DOCX_ChangeZuData_NMP(Novacode.DocX document, NewZuData_NMP aNewZuData,
                            bool markbeg, bool markend)
        {
            // Starts at 1 to count the title row. Each pass of the loop below adds seven, one for
            // each row of a parcel's block.
            int i = 1;
            // n is the number of parcels, and each one adds a block of rows to the table.
            int n = aNewZuData.lstZU.Count;
            // The seven increments match the seven i++ steps in the filling loop below. Those rows
            // are the KN heading row, the column-header row, the column-number row, and the Adres,
            // KN_IN, N_ON and Other rows. If a row is added to or removed from that block, this
            // count must change with it, or tt.Rows[i] will index past the end of the table or
            // leave unused rows.
            for (int j = 1; j <= n; j++)
            {
                i++;
                i++;
                i++;
                i++;
                i++;
                i++;
                i++;
            }

            // Adds one more row for the closing row after all blocks, giving 7n + 2 rows. For two
            // parcels i is 15 and nn is 16, so the rows are 0 to 15. With an empty list nn is 2,
            // and only the title row and the closing row are produced.
            int nn = i + 1;

            // The ten columns are fixed. The merges 0–9, 1–6 and 7–9 and the closing row's use of
            // cell 9 all depend on this count.
            Novacode.Table t = document.AddTable(nn, 10);
            // Right alignment, the plain TableNormal design and column-width autofit are set on
            // the template table before it is inserted.
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;
            // InsertTable puts the table into the document and returns the table object used for
            // all later widths, text and borders. t itself is not touched again after this call.
            Novacode.Table tt = document.InsertTable(t);
            // Widths are set on all nn rows, including the title and closing rows, before any cell
            // is merged, while each row still has ten separate cells.
            for (int k = 0; k < nn; k++)
            {
                // Keeps each row from splitting across a page break.
                tt.Rows[k].BreakAcrossPages = false;
                // Widths are given in centimetres and converted to pixels at 96 per inch with 2.54
                // cm per inch, so 2.0 cm gives 2.0 × 96 / 2.54 ≈ 75.6. Column 0 is 2 cm, columns
                // 1–6 add up to 8 cm and columns 7–9 add up to 8 cm, 18 cm in all.
                tt.Rows[k].Cells[0].Width = 2.0 * 96 / 2.54;
                tt.Rows[k].Cells[1].Width = 1.0 * 96 / 2.54;
                tt.Rows[k].Cells[2].Width = 3.0 * 96 / 2.54;
                tt.Rows[k].Cells[3].Width = 0.5 * 96 / 2.54;
                tt.Rows[k].Cells[4].Width = 2.5 * 96 / 2.54;
                tt.Rows[k].Cells[5].Width = 0.5 * 96 / 2.54;
                tt.Rows[k].Cells[6].Width = 0.5 * 96 / 2.54;
                tt.Rows[k].Cells[7].Width = 2.0 * 96 / 2.54;
                tt.Rows[k].Cells[8].Width = 1.5 * 96 / 2.54;
                // The widest column, 4.5 cm ≈ 170.1 px, is the last one in the value range 7–9.
                tt.Rows[k].Cells[9].Width = 4.5 * 96 / 2.54;
            }

            // Сведения об измененных земельных участках и их частях
            tt.Rows[0].MergeCellsEmpty(0, 9);

            // After the 0–9 merge, the whole title row is reached through cell 0. First() returns
            // the cell's first paragraph, and the text is appended to that paragraph.
            Novacode.Paragraph par_T1 = tt.Rows[0].Cells[0].Paragraphs.First();
            par_T1.Append("Сведения об измененных земельных участках и их частях")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(12)
                .Bold()
                ;
            // Alignment is set on the paragraph object after Append has returned, and the same
            // pattern is used for every cell below.
            par_T1.Alignment = Novacode.Alignment.center;

            // All four borders are set on cell 0 alone, since it is the only cell the title row
            // needs after merging. Each border is single style, size one, spacing 0 and black. The
            // identical Border is built again for every bordered cell in the table.
            tt.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));


            // The height is 0.94 cm ≈ 35.5 px. Only the title row, each parcel's heading row and
            // the closing row get an explicit height; every other row keeps its default.
            tt.Rows[0].Height = 0.94 * 96 / 2.54;
            // The title text is centred vertically in the fixed-height row and centred
            // horizontally by the alignment above.
            tt.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


            // 1-ый раздел данных
            i = 0;
            // i was reset to 0 just above and is now reused as the current row index. n is read
            // again from the same list, so it equals the value used to size the table.
            n = aNewZuData.lstZU.Count;
            // j runs from 1 to n, so each parcel is lstZU[j - 1]. For three parcels j is 1, 2 and
            // 3, and the items read are at 0, 1 and 2.
            for (int j = 1; j <= n; j++)
            {
                // Each pass advances i before writing, so parcel j's block fills rows 7(j−1)+1 to
                // 7j. The first parcel uses rows 1–7 and the second uses rows 8–14.
                i++;

                // Кадастровый номер земельного участка
                tt.Rows[i].MergeCellsEmpty(0, 9);

                // This row shows the parcel's vellenixl number as a label plus a value in one
                // merged cell.
                Novacode.Paragraph par_r1 = tt.Rows[i].Cells[0].Paragraphs.First();
                // The bold label ends with two spaces, which separate it from the value appended
                // to the same paragraph next.
                par_r1.Append("Кадастровый номер земельного участка  ")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                // Left alignment applies to the whole paragraph, so it covers both the label and
                // the KN value that follows.
                par_r1.Alignment = Novacode.Alignment.left;

                // par_r2 is the same first paragraph of cell 0 as par_r1. The KN value therefore
                // continues the label's line, in italic underlined text, instead of starting a new
                // paragraph.
                Novacode.Paragraph par_r2 = tt.Rows[i].Cells[0].Paragraphs.First();
                // The text is the result of PB applied to the current parcel's KN field.
                par_r2
                    .Append(PB(aNewZuData.lstZU[j - 1].KN))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Italic()
                    .UnderlineStyle(Novacode.UnderlineStyle.singleLine);


                // After MergeCellsEmpty(0, 9) the heading row is boxed through cell 0 only, as the
                // title row is.
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                // The heading row uses the same 0.94 cm height as the title row, and its text is
                // centred vertically.
                tt.Rows[i].Height = 0.94 * 96 / 2.54;
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Значение характеристики
                i++;

                // Cell 7 is merged, filled and bordered completely before columns 1–6 are merged.
                // After that merge only cells 0 and 1 are touched in this row. Keeping this order
                // means index 7 still points to the value cell whether or not a merge removes
                // cells to its left. Every row of the block follows the same order.
                tt.Rows[i].MergeCellsEmpty(7, 9);
                // The header text for the value column is bold and centred, like the other two
                // headers in this row.
                Novacode.Paragraph par_r01_7 = tt.Rows[i].Cells[7].Paragraphs.First();
                par_r01_7.Append("Значение характеристики")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                par_r01_7.Alignment = Novacode.Alignment.center;

                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                // Header cells are centred vertically. The characteristic rows below also centre
                // vertically but align their text to the left.
                tt.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Наименование характеристик земельного участка
                tt.Rows[i].MergeCellsEmpty(1, 6);
                // Columns 1–6 make up the label column for every row of the block except the
                // heading row, which spans all ten columns.
                Novacode.Paragraph par_r01_1 = tt.Rows[i].Cells[1].Paragraphs.First();
                par_r01_1.Append("Наименование характеристик земельного участка")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                par_r01_1.Alignment = Novacode.Alignment.center;
                
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                // The label header cell gets the same four single black borders as the value
                // header cell.
                tt.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // №п/п
                Novacode.Paragraph par_r01_0 = tt.Rows[i].Cells[0].Paragraphs.First();
                // Column 0 holds the item number and is never merged in these rows, so it keeps
                // its 2 cm width.
                par_r01_0.Append("№п/п")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                par_r01_0.Alignment = Novacode.Alignment.center;

                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // 3-ий раздел данных
                i++;
                tt.Rows[i].MergeCellsEmpty(7, 9);
                Novacode.Paragraph par_r03_7 = tt.Rows[i].Cells[7].Paragraphs.First();
                // The column-number row writes 3 in the value column, 2 in the label column and 1
                // in the number column. The cells are filled right to left, as in the header row
                // above.
                par_r03_7.Append("3")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                par_r03_7.Alignment = Novacode.Alignment.center;

                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                tt.Rows[i].MergeCellsEmpty(1, 6);
                Novacode.Paragraph par_r03_1 = tt.Rows[i].Cells[1].Paragraphs.First();
                // The label column's number is written after the 1–6 merge, which is done after
                // cell 7 is finished.
                par_r03_1.Append("2")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                par_r03_1.Alignment = Novacode.Alignment.center;

                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                Novacode.Paragraph par_r03_0 = tt.Rows[i].Cells[0].Paragraphs.First();
                // The number-column cell is filled last. Its index 0 lies to the left of every
                // merge and is not affected by them.
                par_r03_0.Append("1")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Bold();
                par_r03_0.Alignment = Novacode.Alignment.center;

                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Адрес
                i++;

                // The four characteristic rows share one layout. The value goes in merged cells
                // 7–9 in italic. The label goes in merged cells 1–6 in regular weight. The item
                // number, 1 to 4, goes in cell 0. All of them are left-aligned at size 10.
                tt.Rows[i].MergeCellsEmpty(7, 9);
                Novacode.Paragraph par_r04_7 = tt.Rows[i].Cells[7].Paragraphs.First();
                // The value cell of item 1 receives PB applied to the parcel's Adres field.
                par_r04_7.Append(PB(aNewZuData.lstZU[j - 1].Adres))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Italic();
                par_r04_7.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;


                tt.Rows[i].MergeCellsEmpty(1, 6);
                Novacode.Paragraph par_r44_1 = tt.Rows[i].Cells[1].Paragraphs.First();
                // Labels in the characteristic rows are regular weight, unlike the bold text in
                // the heading, header and number rows.
                par_r44_1.Append("Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    ;
                par_r44_1.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                Novacode.Paragraph par_r44_0 = tt.Rows[i].Cells[0].Paragraphs.First();
                // The item numbers 1 to 4 start again in every parcel block; they are not numbered
                // continuously across the table.
                par_r44_0.Append("1")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10);
                par_r44_0.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется
                i++;

                // The same merge order is used again: value range 7–9 first, then label range 1–6.
                tt.Rows[i].MergeCellsEmpty(7, 9);
                Novacode.Paragraph par_r17_7 = tt.Rows[i].Cells[7].Paragraphs.First();
                // The value cell of item 2 receives PB applied to the parcel's KN_IN field.
                par_r17_7.Append(PB(aNewZuData.lstZU[j - 1].KN_IN))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Italic()
                    ;
                par_r17_7.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;


                // кн
                tt.Rows[i].MergeCellsEmpty(1, 6);
                Novacode.Paragraph par_r5_1 = tt.Rows[i].Cells[1].Paragraphs.First();
                // The label text is written as a single run in the merged 8 cm label column.
                par_r5_1.Append("Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    ;
                par_r5_1.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // 2-ой 
                Novacode.Paragraph par_r5_0 = tt.Rows[i].Cells[0].Paragraphs.First();
                // Item 2 keeps the left alignment and regular weight used by item 1.
                par_r5_0.Append("2")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10);
                par_r5_0.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


                // Кадастровый или иной номер объекта недвижимости, расположенного на измененном земельном участке 
                i++;

                // This row follows the same layout as the two characteristic rows above it.
                tt.Rows[i].MergeCellsEmpty(7, 9);
                Novacode.Paragraph par_r6_7 = tt.Rows[i].Cells[7].Paragraphs.First();
                // The value cell of item 3 receives PB applied to the parcel's N_ON field.
                par_r6_7.Append(PB(aNewZuData.lstZU[j - 1].N_ON))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Italic();
                par_r6_7.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;


                tt.Rows[i].MergeCellsEmpty(1, 6);
                Novacode.Paragraph par_r6_1 = tt.Rows[i].Cells[1].Paragraphs.First();
                // The label for item 3 is set in regular weight at size 10, like the other labels.
                par_r6_1.Append("Кадастровый или иной номер объекта недвижимости, расположенного на измененном земельном участке")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10);
                par_r6_1.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                Novacode.Paragraph par_r6_0 = tt.Rows[i].Cells[0].Paragraphs.First();
                // Item 3 is numbered in cell 0, which stays unmerged.
                par_r6_0.Append("3")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10);
                par_r6_0.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

                // Иные сведения
                i++;
                // This is the last row of the block; after it i equals 7j, and the next pass
                // continues at row 7j + 1.
                tt.Rows[i].MergeCellsEmpty(7, 9);
                Novacode.Paragraph par_r7_7 = tt.Rows[i].Cells[7].Paragraphs.First();
                // The value cell of item 4 receives PB applied to the parcel's Other field.
                par_r7_7.Append(PB(aNewZuData.lstZU[j - 1].Other))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10)
                    .Italic();
                par_r7_7.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

                tt.Rows[i].MergeCellsEmpty(1, 6);
                Novacode.Paragraph par_r07_1 = tt.Rows[i].Cells[1].Paragraphs.First();
                // The label for item 4 follows the same font and alignment as the other labels.
                par_r07_1.Append("Иные сведения")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10);
                par_r07_1.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

                Novacode.Paragraph par_r07_0 = tt.Rows[i].Cells[0].Paragraphs.First();
                // Item 4 is the last number in the block, and the next parcel starts again at 1.
                par_r07_0.Append("4")
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10);
                par_r07_0.Alignment = Novacode.Alignment.left;

                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom,
                    new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            }
            // After the loop i is 7n, so this step lands on row 7n + 1. That is the extra row
            // added by nn = i + 1 when the table was sized. With no parcels it is row 1, just
            // below the title.
            i++;
            // The closing row is never merged. Only cell 0 and cell 9 get a single space at size
            // 11.
            Novacode.Paragraph par_r16_0 = tt.Rows[i].Cells[0].Paragraphs.First();
            par_r16_0.Append(" ")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11);
            par_r16_0.Alignment = Novacode.Alignment.left;

            // Only a left border is set on cell 0 and only a right border on cell 9. No top or
            // bottom border is set anywhere in this row.
            tt.Rows[i].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Cell 9 is reached by its original index, which is valid because nothing in this row
            // has been merged.
            Novacode.Paragraph par_r16_9 = tt.Rows[i].Cells[9].Paragraphs.First();
            par_r16_9.Append(" ")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11);
            par_r16_9.Alignment = Novacode.Alignment.left;

            // The right border on cell 9 mirrors the left border on cell 0.
            tt.Rows[i].Cells[9].SetBorder(Novacode.TableCellBorderType.Right,
                new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            tt.Rows[i].Cells[9].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // The height is 0.1 cm ≈ 3.8 px, which makes the closing row a thin strip under the
            // last block.
            tt.Rows[i].Height = 0.1 * 96 / 2.54;

            // The document already ends with the table, so this paragraph is appended after it. It
            // holds one space at font size 1, with zero spacing before, after and between lines.
            Novacode.Paragraph noInd_1 = document.InsertParagraph(" ")
               .Font(new System.Drawing.FontFamily("Times New Roman"))
               .FontSize(1)
               .Spacing(0)
           .SpacingBefore(0)
           .SpacingAfter(0);
            // Line spacing is set to zero in two ways: through the LineSpacing property, and
            // through SetLineSpacing with the Line rule.
            noInd_1.LineSpacing = 0;
            noInd_1.SetLineSpacing(Novacode.LineSpacingType.Line, 0);
       }

    }
}
