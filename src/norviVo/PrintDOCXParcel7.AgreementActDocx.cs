/*
 * Appends a land-plot boundary agreement act to the end of the given DocX document. It writes a
 * title, the plot number and area, and a nine-column agreement table filled from _lst1. Then come
 * a consent paragraph, a three-column disagreements table from _lst2, a four-column
 * objection-removal table from _lst3, and a signature line naming _ki. Every table is built the
 * same way: AddTable, InsertTable, per-row widths and borders, bold caption rows, a column-number
 * row, then one row per list row with each value passed through PB. Only the first table merges
 * cells, so its caption code depends on the order of steps.
 */
using System.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {

       /// <summary>
       /// Each list row's Col values are read by position. Rows of _lst1 need at least nine
       /// entries, rows of _lst2 three and rows of _lst3 four. aKn, aSQ and _ki are concatenated
       /// into fixed captions exactly as given.
       /// </summary>
       public void DOCX_ActZuStateLine_NMP(Novacode.DocX document, 
            string aKn,
            string aSQ,
            string _ki,
            ListTable _lst1,
            ListTable _lst2,
            ListTable _lst3,
            int nPage)
       {
            // Rows 0 to 2 hold the merged captions, row 3 numbers the columns and data starts at
            // row 4. For example, a _lst1 with 5 rows gives 9 table rows, the last at index 8.
            int nNrows = _lst1.Row.Count + 4;
			// The first two paragraphs together form the act's title, both 12 pt bold and centred,
			// while the plot details below are 10 pt and left-aligned.
			document.InsertParagraph("АКТ СОГЛАСОВАНИЯ")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Novacode.Alignment.center;
			document.InsertParagraph("МЕСТОПОЛОЖЕНИЯ ГРАНИЦЫ ЗЕМЕЛЬНОГО УЧАСТКА")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Novacode.Alignment.center;
			document.InsertParagraph("Кадастровый номер или обозначение земельного участка  " + aKn)
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
			// aSQ is inserted unformatted before the unit. For example, "1200" prints as "Площадь
			// земельного участка  1200 кв.м.".
			document.InsertParagraph("Площадь земельного участка  " + aSQ + " кв.м.")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
			// The empty paragraphs here and below only add vertical space between blocks.
			document.InsertParagraph();
			document.InsertParagraph("Местоположение границы земельного участка согласовано:")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			document.InsertParagraph();

			// The table starts with nine columns. These are the boundary part (from point, to
			// point), the length, the neighbour's vellenixl number, the person, the two document
			// columns, the signature and the notice method.
			Novacode.Table table = document.AddTable(nNrows, 9);
			table.Alignment = Novacode.Alignment.center;
			table.Design = Novacode.TableDesign.TableNormal;
			// ColumnWidth auto-fit pairs with the explicit per-cell widths set in the loop below.
			table.AutoFit = Novacode.AutoFit.ColumnWidth;

			// InsertTable appends at the document's current end, and all later formatting and text
			// go through the returned t2, not through table.
			Novacode.Table t2 = document.InsertTable(table);

			// Widths and borders are set while every row still has nine cells. After the
			// horizontal merges below, some rows have fewer cells, so Cells[8] would no longer
			// exist in them.
			for (int i = 0; i < nNrows; i++)
			{
				// With BreakAcrossPages off, each row is kept whole on one page instead of being
				// split at a page break.
				t2.Rows[i].BreakAcrossPages = false;
				// The widths are 1, 1, 1.5, 3, 2.5, 2.5, 2.5, 2 and 2 times 37.795..., 18 units or
				// about 680.3 in all. The other two tables add up to the same 18 units, so all
				// three print at the same overall width.
				t2.Rows[i].Cells[0].Width = 37.7952766418457;
				t2.Rows[i].Cells[1].Width = 37.7952766418457;
				t2.Rows[i].Cells[2].Width = 56.69291687011719;
				t2.Rows[i].Cells[3].Width = 113.38583374023438;
				t2.Rows[i].Cells[4].Width = 94.48818969726562;
				t2.Rows[i].Cells[5].Width = 94.48818969726562;
				t2.Rows[i].Cells[6].Width = 94.48818969726562;
				t2.Rows[i].Cells[7].Width = 75.5905532836914;
				t2.Rows[i].Cells[8].Width = 75.5905532836914;

				for (int j = 0; j < 9; j++)
				{
					// All four sides of every cell get a single black line of BorderSize.one, so
					// the grid is drawn by these borders rather than by the TableNormal design.
					t2.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t2.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t2.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t2.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
				}
			}

			// Row 0 captions are written from the rightmost column leftwards. A horizontal merge
			// shifts the indices of every cell to its right, so cells right of a merge must be
			// filled and merged before it.
			t2.Rows[0].Cells[8].Paragraphs.First().Append("Способ и дата извещения")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[0].Cells[8].VerticalAlignment = Novacode.VerticalAlignment.Center;
			// The notice caption spans rows 0 to 2, the whole caption block, because this column
			// has no sub-captions.
			t2.MergeCellsInColumn(8, 0, 2);

			t2.Rows[0].Cells[7].Paragraphs.First().Append("Подпись и дата")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[0].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.MergeCellsInColumn(7, 0, 2);

			// Merging cells 4 to 6 leaves row 0 with seven cells, with the former cells 7 and 8 at
			// indices 5 and 6. That is why those two columns were captioned and merged just above.
			// Columns 2 and 3 lie left of the merge, so their indices stay valid.
			t2.Rows[0].MergeCellsEmpty(4, 6);
			t2.Rows[0].Cells[4].Paragraphs.First().Append("Сведения о лице, участвующем в согласовании")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[0].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// Like the signature and notice columns, the neighbour number and length columns take
			// one caption over all three header rows.
			t2.Rows[0].Cells[3].Paragraphs.First().Append("Кадастровый номер смежного земельного участка")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[0].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.MergeCellsInColumn(3, 0, 2);

			t2.Rows[0].Cells[2].Paragraphs.First().Append("Горизонтальное проложение (S), м")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[0].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.MergeCellsInColumn(2, 0, 2);

			// This merge is the last change to row 0 because it shifts every later index in that
			// row down by one.
			t2.Rows[0].MergeCellsEmpty(0, 1);
			t2.Rows[0].Cells[0].Paragraphs.First().Append("Обозначение части границы")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// In row 1, cells 5 and 6 become one cell for the shared start of the document
			// caption. Its two endings go into the separate cells 5 and 6 of row 2. Cell 4 lies
			// left of this merge, so its index is unchanged for the surname caption.
			t2.Rows[1].MergeCellsEmpty(5, 6);
			t2.Rows[1].Cells[5].Paragraphs.First().Append("Реквизиты документа,").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[1].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t2.Rows[1].Cells[4].Paragraphs.First().Append("Фамилия и инициалы")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[1].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// Row 2 gets no horizontal merge, so its indices 0 to 8 still match the grid columns
			// one to one.
			t2.Rows[2].Cells[0].Paragraphs.First().Append("от т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t2.Rows[2].Cells[1].Paragraphs.First().Append("до т.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[2].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t2.Rows[2].Cells[5].Paragraphs.First().Append("удостоверяющего личность")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[2].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t2.Rows[2].Cells[6].Paragraphs.First().Append("подтверждающего полномочия представителя")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[2].Cells[6].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// These vertical merges run only after the row 2 labels are written, so the index each
			// label uses still names the intended column.
			// The surname caption spans rows 1 and 2, under the shared person caption.
			t2.MergeCellsInColumn(4, 1, 2);
			// Row 1's cells 0 and 1 are merged only after the column 4 merge, since this shift
			// would move row 1's surname cell to index 3. The column 0 merge that follows joins
			// rows 0 and 1, so the boundary-part caption spans two columns and two rows above the
			// "from" and "to" labels.
			t2.Rows[1].MergeCellsEmpty(0, 1);
			t2.MergeCellsInColumn(0, 0, 1);

			// Row 3 is never merged, so it carries one number per grid column, 1 to 9, matching
			// the nine Col positions of each data row.
			t2.Rows[3].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[4].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[5].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[6].Paragraphs.First().Append("7").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[6].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[7].Paragraphs.First().Append("8").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;
			t2.Rows[3].Cells[8].Paragraphs.First().Append("9").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.center;
			t2.Rows[3].Cells[8].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// List row i goes to table row 4 + i, and its Col[k] goes to cell k. For example, i =
			// 0 fills row 4. Data text is 8 pt, not bold and left-aligned, unlike the bold centred
			// captions.
			if (_lst1 != null)
			{
			    for (int i = 0; i < _lst1.Row.Count; i++)
                {
				    t2.Rows[4 + i].Cells[0].Paragraphs.First().Append(PB(_lst1.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[1].Paragraphs.First().Append(PB(_lst1.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
    				t2.Rows[4 + i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[2].Paragraphs.First().Append(PB(_lst1.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[3].Paragraphs.First().Append(PB(_lst1.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[4].Paragraphs.First().Append(PB(_lst1.Row[i].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[5].Paragraphs.First().Append(PB(_lst1.Row[i].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[6].Paragraphs.First().Append(PB(_lst1.Row[i].Col[6])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[6].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[7].Paragraphs.First().Append(PB(_lst1.Row[i].Col[7])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[7].VerticalAlignment = Novacode.VerticalAlignment.Center;

				    t2.Rows[4 + i].Cells[8].Paragraphs.First().Append(PB(_lst1.Row[i].Col[8])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
				    t2.Rows[4 + i].Cells[8].VerticalAlignment = Novacode.VerticalAlignment.Center;
			    }
			}

			document.InsertParagraph();
			// The consent statement is a single 10 pt paragraph built from concatenated literals,
			// with no bold, so it reads as body text between the tables.
			document.InsertParagraph("Лица, персональные данные которых содержатся в настоящем акте согласования " +
				"местоположения границ, подтверждают свое согласие, а также согласие представляемого ими лица на обработку персональных данных" +
				"(сбор, систематизацию, накопление, хранение, уточнение(обновление, изменение), использование, распространение(в том числе передачу), обезличивание, " +
				"блокирование, уничтожение персональных данных, а также иных действий, необходимых для обработки персональных данных " +
				"в рамках предоставления органами, осуществляющими государственный кадастровый учет и государственную регистрацию прав " +
				"в соответствии с законодательством Российской Федерации государственных услуг), в том числе в автоматизированном режиме, " +
				"включая принятие решений на их основе органом, осуществляющим государственный кадастровый учет и государственную регистрацию прав " +
				"в целях предоставления государственной услуги.")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
			document.InsertParagraph();
			document.InsertParagraph();
			// This caption introduces the disagreements table, centred and bold like the agreement
			// caption above it.
			document.InsertParagraph("Наличие разногласий при согласовании местоположения границы земельного участка:")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			document.InsertParagraph();

			// nNrows is reused for this table: a caption row, a numbering row, then one row per
			// _lst2 row from index 2. An empty list still prints a two-row table with captions
			// only.
			nNrows = _lst2.Row.Count + 2;
			Novacode.Table t3 = document.AddTable(nNrows, 3);
			t3.Alignment = Novacode.Alignment.center;
			t3.Design = Novacode.TableDesign.TableNormal;
			t3.AutoFit = Novacode.AutoFit.ColumnWidth;

			// As with the first table, the formatting below goes through the returned t4.
			Novacode.Table t4 = document.InsertTable(t3);
			for (int i = 0; i < nNrows; i++)
			{
				t4.Rows[i].BreakAcrossPages = false;
				// The widths are 3, 3.5 and 11.5 units of 37.795..., again 18 units in all, with
				// the widest column left for the objection text.
				t4.Rows[i].Cells[0].Width = 113.38583374023438;
				t4.Rows[i].Cells[1].Width = 132.28346252441406;
				t4.Rows[i].Cells[2].Width = 434.64569091796875;

				for (int j = 0; j < 3; j++)
				{
					t4.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t4.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t4.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t4.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
				}
			}

			// This table merges nothing, so every row keeps its three cells and indices map
			// straight to columns. Captions are 10 pt here, not 8 pt as in the nine-column table.
			t4.Rows[0].Cells[0].Paragraphs.First().Append("Обозначение характерной точки или части границы")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t4.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t4.Rows[0].Cells[1].Paragraphs.First().Append("Кадастровый номер смежного земельного участка")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t4.Rows[0].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t4.Rows[0].Cells[2].Paragraphs.First().Append("Содержание возражений о местоположении границ")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t4.Rows[0].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// Row 1 numbers the three columns, matching the Col positions used by the data loop
			// below.
			t4.Rows[1].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t4.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t4.Rows[1].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t4.Rows[1].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t4.Rows[1].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t4.Rows[1].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

			if (_lst2 != null) 
			{
				// List row i fills table row 2 + i, with Col[0] to Col[2] going to cells 0 to 2 in
				// order.
				for (int i = 0; i < _lst2.Row.Count; i++)
				{
					t4.Rows[2 + i].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t4.Rows[2 + i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

					t4.Rows[2 + i].Cells[1].Paragraphs.First().Append(PB(_lst2.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t4.Rows[2 + i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

					t4.Rows[2 + i].Cells[2].Paragraphs.First().Append(PB(_lst2.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t4.Rows[2 + i].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
				}
			}

			document.InsertParagraph();
			// This caption introduces the objection-removal table, laid out like the disagreements
			// table with one more column.
			document.InsertParagraph("Сведения о снятии возражений о местоположении границы земельного участка:")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			document.InsertParagraph();

			// The same row rule applies as for _lst2: two fixed rows plus one row per _lst3 row.
			nNrows = _lst3.Row.Count + 2;
			Novacode.Table t5 = document.AddTable(nNrows, 4);
			t5.Alignment = Novacode.Alignment.center;
			t5.Design = Novacode.TableDesign.TableNormal;
			t5.AutoFit = Novacode.AutoFit.ColumnWidth;

			// Later formatting uses the returned t6, with the same per-row border and
			// no-page-split settings as the earlier tables.
			Novacode.Table t6 = document.InsertTable(t5);
			for (int i = 0; i < nNrows; i++)
			{
				t6.Rows[i].BreakAcrossPages = false;
				// The first two widths match the disagreements table, so the designation and
				// neighbour-number columns line up across both tables. The remaining 5 and 6.5
				// units keep the total at 18.
				t6.Rows[i].Cells[0].Width = 113.38583374023438;
				t6.Rows[i].Cells[1].Width = 132.28346252441406;
				t6.Rows[i].Cells[2].Width = 188.97637939453125;
				t6.Rows[i].Cells[3].Width = 245.66929626464844;

				for (int j = 0; j < 4; j++)
				{
					t6.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t6.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t6.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
					t6.Rows[i].Cells[j].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
				}
			}

			t6.Rows[0].Cells[0].Paragraphs.First().Append("Обозначение характерной точки или части границы")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t6.Rows[0].Cells[1].Paragraphs.First().Append("Кадастровый номер смежного земельного участка")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[0].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// This single caption gathers the name, identity document, removal date and signature
			// in one cell, so each removal is one list row with four values.
			t6.Rows[0].Cells[2].Paragraphs.First().Append("Фамилия и инициалы правообладателя или его представителя, " +
				"реквизиты документа, удостоверяющего личность, " +
				"дата снятия возражений, подпись")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[0].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t6.Rows[0].Cells[3].Paragraphs.First().Append("Способ снятия возражений о местоположении границ " +
				"(изменение местоположения границ, " +
				"рассмотрение земельного спора в суде, третейском суде)")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[0].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;

			// Row 1 numbers the four columns in the same way as the other tables' numbering rows.
			t6.Rows[1].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t6.Rows[1].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[1].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t6.Rows[1].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[1].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

			t6.Rows[1].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
			t6.Rows[1].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;

			if (_lst3 != null)
			{
				// List row i fills table row 2 + i, and Col[0] to Col[3] go to cells 0 to 3.
				for (int i = 0; i < _lst3.Row.Count; i++)
				{
					t6.Rows[2 + i].Cells[0].Paragraphs.First().Append(PB(_lst3.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t6.Rows[2 + i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

					t6.Rows[2 + i].Cells[1].Paragraphs.First().Append(PB(_lst3.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t6.Rows[2 + i].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

					t6.Rows[2 + i].Cells[2].Paragraphs.First().Append(PB(_lst3.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t6.Rows[2 + i].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

					t6.Rows[2 + i].Cells[3].Paragraphs.First().Append(PB(_lst3.Row[i].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
					t6.Rows[2 + i].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
				}
			}

			document.InsertParagraph();
			document.InsertParagraph();
			// The underscores leave a blank for a handwritten signature, and _ki follows after the
			// run of spaces.
			document.InsertParagraph("Кадастровый инженер:                  ______________                 " + _ki)
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.left;
			// These tab counts place the seal, signature and name captions under the parts of the
			// line above. Changing the spacing on either line can misalign them.
			document.InsertParagraph("\t\t\t\tМ.П.\tподпись\t\t\tфамилия, инициалы")
				.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.left;
		}
    }
}
