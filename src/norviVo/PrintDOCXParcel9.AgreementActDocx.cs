/*
 * Appends a land-plot boundary agreement act to the body of an existing DocX document, in order: a
 * header with sheet number and sheet count, a title block, three tables, a signature line and a
 * consent note. The first table is filled from _lst1, the second from _lst2 with one bordered-less
 * cell per objection entry, and the third from _lst3. Each table is created with a row count
 * computed from its list before any cell is written. The heading rows and the data loops both
 * index rows from that same count, so the sizing arithmetic and the loops must change together.
 */
using System;
using Novacode;
using kiCommonType;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Writes the act into document. aKn becomes the underlined subject line under the title,
        /// and _ki is printed after the engineer's signature blank. List rows are read by fixed Col
        /// indexes: 0 to 8 for _lst1, 0 to 7 for _lst3, and 0, 1, 2, 3 and 4 for _lst2.
        /// </summary>
        public void DOCX_ActZuStateLine_NMP(DocX document, string aKn, string aSQ, string _ki, ListTable _lst1, 
          ListTable _lst2, ListTable _lst3, int nPage)
        {
            //  Верхний колнтитул
            document.AddHeaders();
            // With first-page and odd/even variants both switched off, the odd header is the one
            // used on every page, including the first, so only that header is filled.
            document.DifferentFirstPage = false;
            document.DifferentOddAndEvenPages = false;
            var headerOdd = document.Headers.odd;
            // Styles the header's first paragraph at 10 pt before anything is added to it; the
            // page label, page field and page count below all go into this same paragraph.
            headerOdd.Paragraphs.First().Font(new FontFamily("Times New Roman")).FontSize(10);
            headerOdd.Paragraphs.First().Alignment = Alignment.right;
            // A structured document tag holding a PAGE field, built as raw XML so it can be placed
            // in the middle of the header paragraph. The w prefix is declared on the root so that
            // XElement.Parse accepts the fragment on its own, and it uses the same
            // WordprocessingML namespace as the document so the word processor reads it as a
            // field.
            var headedPage = XElement.Parse(@"<w:sdt xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'>
                    <w:sdtPr>
                      <w:id w:val='157571950' />
                      <w:docPartObj>
                        <w:docPartGallery w:val='Page Numbers (Top of Page)' />
                        <w:docPartUnique />
                      </w:docPartObj>
                    </w:sdtPr>
                    <w:sdtContent>
                        <w:fldSimple w:instr=' PAGE \* MERGEFORMAT'>
                          <w:r>
                            <w:rPr>
                              <w:noProof />
                            </w:rPr>
                            <w:t>8</w:t>
                          </w:r>
                        </w:fldSimple>
                    </w:sdtContent>
                  </w:sdt>");
            // The label, the field and the page count are added in this exact order, so the sheet
            // number follows "Лист номер " and the total follows on its own line.
            headerOdd.Paragraphs.First().Append("Лист номер ");
            // Adding the element straight into the paragraph's XML places the field after the
            // label appended just above; moving this line moves the number within the header.
            headerOdd.Paragraphs.First().Xml.Add(headedPage);
            // AppendPageCount adds a total-pages field after Environment.NewLine and the label, so
            // the header shows the current sheet and then the sheet total.
            headerOdd.Paragraphs.First().Append(Environment.NewLine + "Всего листов ").AppendPageCount(PageNumberFormat.normal);

            // Five rows beyond the data: row 0 for the section title, rows 1 to 3 for the three
            // levels of column headings, row 4 for the column numbers, and one row per _lst1 entry
            // from row 5 on. With 3 entries iCnt is 8 and the entries fill rows 5, 6 and 7.
            int iCnt = _lst1.Row.Count + 5;
            // The <*> marker links the title to the consent note appended at the end. Font and
            // FontSize return the paragraph, so Alignment at the end of the chain centers the
            // whole paragraph.
            document.InsertParagraph("АКТ СОГЛАСОВАНИЯ МЕСТОПОЛОЖЕНИЯ ГРАНИЦ ЗЕМЕЛЬНОГО УЧАСТКА <*>").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            document.InsertParagraph(aKn).Font(new FontFamily("Times New Roman")).FontSize(12).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;
            document.InsertParagraph("(указывается кадастровый номер или обозначение земельного участка)").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            // Two empty paragraphs set the title block apart from the first table.
            document.InsertParagraph();
            document.InsertParagraph();
            // AddTable only builds the table object; InsertTable appends it to the body and
            // returns the table now in the document, and every later step writes through that
            // returned table rather than t.
            Table t = document.AddTable(iCnt, 9);
            t.Alignment = Alignment.center;
            t.Design = TableDesign.TableNormal;
            // The column-width fit mode goes with the per-cell widths set in the loop below, which
            // fix the table's layout instead of content sizing.
            t.AutoFit = AutoFit.ColumnWidth;
            Table table = document.InsertTable(t);
            for (int i = 0; i < iCnt; i++)
            {
                // Keeps each row whole on one page, so a long entry moves to the next page rather
                // than being split.
                table.Rows[i].BreakAcrossPages = false;
                // Widths are set on every cell of every row. The nine widths add up to about
                // 680.31: 2 × 37.80 + 56.69 + 113.39 + 3 × 94.49 + 2 × 75.59. That equals the
                // single column of the objections table and the eight columns of the third table,
                // so all three tables share one overall width.
                table.Rows[i].Cells[0].Width = 37.79527664184570F;
                table.Rows[i].Cells[1].Width = 37.79527664184570F;
                table.Rows[i].Cells[2].Width = 56.69291687011719F;
                table.Rows[i].Cells[3].Width = 113.3858337402344F;
                table.Rows[i].Cells[4].Width = 94.48818969726562F;
                table.Rows[i].Cells[5].Width = 94.48818969726562F;
                table.Rows[i].Cells[6].Width = 94.48818969726562F;
                table.Rows[i].Cells[7].Width = 75.5905532836914F;
                table.Rows[i].Cells[8].Width = 75.5905532836914F;
                for (int j = 0; j < 9; j++)
                {
                    // Row 0 is skipped, so the section title has no cell borders and sits above
                    // the grid, while every other row gets single black lines on all four sides.
                    if (i != 0)
                    {
                        table.Rows[i].Cells[j].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table.Rows[i].Cells[j].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table.Rows[i].Cells[j].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table.Rows[i].Cells[j].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    }
                }
            }
            // Row 0 is passed columns 0 to 8 through MergeCellsEmpty before its title is written
            // into cell 0, the first cell of that span.
            table.Rows[0].MergeCellsEmpty(0, 8);
            table.Rows[0].Cells[0].Paragraphs.First().Append("1. Сведения о результатах согласования местоположения границ:").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            table.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Row 0 repeats at the top of each page when the table runs over several pages. Only
            // row 0 is marked, so the headings in rows 1 to 4 are not repeated.
            table.Rows[0].TableHeader = true;
            // _m is the first heading row, and every heading and data index below is an offset
            // from it. Headings use rows _m, 1 + _m and 2 + _m, the numbering row is 3 + _m, and
            // data starts at 4 + _m.
            int _m = 1;
            // Headings are filled from the right: columns 8 and 7, then the 4 to 6 group, then 3,
            // 2 and finally the 0 to 2 group. Each horizontal merge on a row therefore comes after
            // every use of a higher cell index on that row. If a merge leaves fewer cells in the
            // row, indexes to its right would stop matching the nine columns, so keep this order
            // when adding headings.
            table.Rows[_m].Cells[8].Paragraphs.First().Append("Результат согласования (подпись, дата)").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[_m].Cells[8].VerticalAlignment = VerticalAlignment.Center;
            // The heading is written into the top cell first; joining column 8 over rows 1 to 3
            // then lets it fill all three heading levels.
            table.MergeCellsInColumn(8, _m, 2 + _m);
            table.Rows[_m].Cells[7].Paragraphs.First().Append("Способ и дата извещения").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[_m].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            table.MergeCellsInColumn(7, _m, 2 + _m);
            // Columns 4 to 6 share one group heading in row 1; their sub-headings are added on
            // rows 2 and 3.
            table.Rows[_m].MergeCellsEmpty(4, 6);
            table.Rows[_m].Cells[4].Paragraphs.First().Append("Сведения о лице, участвующем в согласовании").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[_m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // In row 2, columns 5 and 6 share a heading, and row 3 splits them into the two kinds
            // of document. This gives columns 5 and 6 three heading levels.
            table.Rows[1 + _m].MergeCellsEmpty(5, 6);
            table.Rows[1 + _m].Cells[5].Paragraphs.First().Append("Реквизиты документа").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[1 + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[2 + _m].Cells[5].Paragraphs.First().Append("удостоверяющего личность").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[2 + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[2 + _m].Cells[6].Paragraphs.First().Append("подтверждающего полномочия представителя").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[2 + _m].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[1 + _m].Cells[4].Paragraphs.First().Append("Фамилия и инициалы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[1 + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // Column 4's heading starts on row 2 and is joined with row 3, so under the group
            // heading it spans two levels while 5 and 6 split into three.
            table.MergeCellsInColumn(4, 1 + _m, 2 + _m);
            table.Rows[_m].Cells[3].Paragraphs.First().Append("Кадастровый номер смежного земельного участка").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[_m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // Column 3 has a single heading spanning all three heading rows, like columns 7 and 8.
            table.MergeCellsInColumn(3, _m, 2 + _m);
            table.Rows[1 + _m].Cells[2].Paragraphs.First().Append("Горизонтальное проложение (S), м").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[1 + _m].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // Column 2's heading covers rows 2 and 3 only, because row 1 above it belongs to the 0
            // to 2 group merged next.
            table.MergeCellsInColumn(2, 1 + _m, 2 + _m);
            // This is the leftmost merge on row 1, so it runs after every heading to its right on
            // that row is already written.
            table.Rows[_m].MergeCellsEmpty(0, 2);
            table.Rows[_m].Cells[0].Paragraphs.First().Append("Сведения о части (характерной точке) границы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[_m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // In row 2, columns 0 and 1 share the label heading. Row 3 splits them into the
            // from-point and to-point headings.
            table.Rows[1 + _m].MergeCellsEmpty(0, 1);
            table.Rows[1 + _m].Cells[0].Paragraphs.First().Append("Обозначение").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[1 + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[2 + _m].Cells[0].Paragraphs.First().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[2 + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[2 + _m].Cells[1].Paragraphs.First().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[2 + _m].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Row 3 + _m numbers the columns 1 to 9 in the same left-to-right order as the cells.
            table.Rows[3 + _m].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[3 + _m].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table.Rows[3 + _m].Cells[8].VerticalAlignment = VerticalAlignment.Center;
            // Entry i of _lst1 goes to table row 4 + i + _m, that is row 5 + i, with list column c
            // in cell c. Because the table was sized with exactly five extra rows, the last entry
            // lands in the table's last row.
            if (_lst1 != null)
            {
                for (int i = 0; i < _lst1.Row.Count; i++)
                {
                    // Every list value passes through PB before it is appended, and PB's result is
                    // what the cell shows. Data cells are 8 pt and left-aligned, unlike the
                    // centered headings.
                    table.Rows[4 + i + _m].Cells[0].Paragraphs.First().Append(PB(_lst1.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[1].Paragraphs.First().Append(PB(_lst1.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[2].Paragraphs.First().Append(PB(_lst1.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[3].Paragraphs.First().Append(PB(_lst1.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[4].Paragraphs.First().Append(PB(_lst1.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[5].Paragraphs.First().Append(PB(_lst1.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[6].Paragraphs.First().Append(PB(_lst1.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table.Rows[4 + i + _m].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[7].Paragraphs.First().Append(PB(_lst1.Row[i].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;

                    table.Rows[4 + i + _m].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                    table.Rows[4 + i + _m].Cells[8].Paragraphs.First().Append(PB(_lst1.Row[i].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;

                    table.Rows[4 + i + _m].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // An empty paragraph keeps the first and second tables as separate blocks in the body.
            document.InsertParagraph();
            // One title row plus one row per objection entry. With 2 entries iCnt is 3, and entry
            // i fills row i + 1.
            iCnt = _lst2.Row.Count + 1;
            t = document.AddTable(iCnt, 1);
            t.Alignment = Alignment.center;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table table2 = document.InsertTable(t);
            for (int i = 0; i < iCnt; i++)
            {
                table2.Rows[i].BreakAcrossPages = false;
                // The single column takes the full width the other tables' columns add up to,
                // about 680.31.
                table2.Rows[i].Cells[0].Width = 680.3150024414062F;
            }
            // No cell borders are set anywhere in this table, so its look comes from the
            // TableNormal design alone.
            table2.Rows[0].Cells[0].Paragraphs.First().Append("2. Сведения о содержании возражений относительно местоположения границ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            table2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table2.Rows[0].TableHeader = true;
            if (_lst2 != null)
            {
                for (int i = 0; i < _lst2.Row.Count; i++)
                {
                    // Col[2] is only a switch and is never printed. When it is "$", Col[0],
                    // Col[1], Col[3] and Col[4] are written plain; any other value writes the same
                    // four values underlined.
                    if (_lst2.Row[i].Col[2] == "$")
                    {
                        // All of an entry's text goes into the first paragraph of its cell. Font
                        // and FontSize format the text appended just before them, which is why
                        // they are repeated after each Append.
                        Paragraph par = table2.Rows[i+1].Cells[0].Paragraphs.First().Append("от точки ").Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Append(PB(_lst2.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Append(PB(" до  точки ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Append(PB(_lst2.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Append(PB(" земельного участка с кадастровым номером, представленных ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Alignment = Alignment.left;
                        // Environment.NewLine appends split the entry into lines inside that one
                        // paragraph: the point range, the holder's name, its caption, the
                        // objection text and its caption. Alignment is a paragraph property, so
                        // each assignment in this block applies to the whole entry, and the last
                        // one made takes effect.
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(PB("(фамилия и инициалы правообладателя или его представителя)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(PB("(приводится текст возражений)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i+1].Cells[0].Paragraphs.First().Append(String.Empty);
                    }
                    else
                    {
                        // Same text and line order as the "$" branch. The only difference is the
                        // underline on the two point values, the holder's name and the objection
                        // text.
                        Paragraph par = table2.Rows[i + 1].Cells[0].Paragraphs.First().Append("от точки ").Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Append(PB(_lst2.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                        par.Append(PB(" до  точки ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Append(PB(_lst2.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                        par.Append(PB(" земельного участка с кадастровым номером, представленных ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                        par.Alignment = Alignment.left;
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(PB("(фамилия и инициалы правообладателя или его представителя)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(PB("(приводится текст возражений)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                        table2.Rows[i + 1].Cells[0].Paragraphs.First().Append(String.Empty);
                    }
                }
            }
            // An empty paragraph keeps the objections table and the third table apart.
            document.InsertParagraph();
            // Same five-row overhead as the first table: a title, three heading rows and a
            // numbering row, then _lst3 entries from row 5.
            iCnt = _lst3.Row.Count + 5;
            t = document.AddTable(iCnt, 8);
            t.Alignment = Alignment.center;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table table3 = document.InsertTable(t);
            for (int i = 0; i < iCnt; i++)
            {
                table3.Rows[i].BreakAcrossPages = false;
                // Eight widths, with column 6 wider than any column of the first table. The sum
                // again comes to about 680.31 (2 × 37.80 + 113.39 + 3 × 94.49 + 132.28 + 75.59),
                // so this table lines up with the other two.
                table3.Rows[i].Cells[0].Width = 37.79527664184570F;
                table3.Rows[i].Cells[1].Width = 37.79527664184570F;
                table3.Rows[i].Cells[2].Width = 113.3858337402344F;
                table3.Rows[i].Cells[3].Width = 94.48818969726562F;
                table3.Rows[i].Cells[4].Width = 94.48818969726562F;
                table3.Rows[i].Cells[5].Width = 94.48818969726562F;
                table3.Rows[i].Cells[6].Width = 132.28346252441406F;
                table3.Rows[i].Cells[7].Width = 75.5905532836914F;
                for (int j = 0; j < 8; j++)
                {
                    // As in the first table, row 0 gets no borders and every other row gets single
                    // black lines.
                    if (i != 0)
                    {
                        table3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        table3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    }
                }
            }
            // The title row is passed all eight columns, 0 to 7, before its text goes into cell 0.
            table3.Rows[0].MergeCellsEmpty(0, 7);
            table3.Rows[0].Cells[0].Paragraphs.First().Append("3. Сведения о снятии возражений относительно местоположения границ:").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            table3.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[0].TableHeader = true;
            // _m is reset to 1, and the headings follow the first table's layout shifted one
            // column left, because this table has no horizontal-distance column.
            _m = 1;
            // Right to left again: columns 7 and 6, the 3 to 5 group, column 2, then the 0 to 1
            // label. Each horizontal merge on a row comes after the cells to its right have been
            // used.
            table3.Rows[_m].Cells[7].Paragraphs.First().Append("Подпись, дата").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[_m].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            table3.MergeCellsInColumn(7, _m, 2 + _m);
            table3.Rows[_m].Cells[6].Paragraphs.First().Append("Способ снятия возражений относительно местоположения границ").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[_m].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            table3.MergeCellsInColumn(6, _m, 2 + _m);
            // Columns 3 to 5 share the holder group heading in row 1. Row 2 splits off column 3
            // for the name and joins 4 and 5 for the document heading.
            table3.Rows[_m].MergeCellsEmpty(3, 5);
            table3.Rows[_m].Cells[3].Paragraphs.First().Append("Сведения о правообладателе земельного участка или его представителе").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[_m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[1 + _m].MergeCellsEmpty(4, 5);
            table3.Rows[1 + _m].Cells[4].Paragraphs.First().Append("Реквизиты документа").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[1 + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[2 + _m].Cells[4].Paragraphs.First().Append("удостоверяющего личность").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[2 + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[2 + _m].Cells[5].Paragraphs.First().Append("подтверждающего полномочия представителя").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[2 + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[1 + _m].Cells[3].Paragraphs.First().Append("Фамилия и инициалы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[1 + _m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table3.MergeCellsInColumn(3, 1 + _m, 2 + _m);
            table3.Rows[_m].Cells[2].Paragraphs.First().Append("Кадастровый номер смежного земельного участка").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[_m].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table3.MergeCellsInColumn(2, _m, 2 + _m);
            // Unlike the first table, the label heading spans rows 1 and 2. Both rows merge
            // columns 0 and 1, then MergeCellsInColumn joins column 0 of the two rows, and row 3
            // splits them into from-point and to-point.
            table3.Rows[_m].MergeCellsEmpty(0, 1);
            table3.Rows[_m].Cells[0].Paragraphs.First().Append("Обозначение части (характерной точки) границы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[_m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[1 + _m].MergeCellsEmpty(0, 1);
            table3.MergeCellsInColumn(0, _m, 1 + _m);
            table3.Rows[2 + _m].Cells[0].Paragraphs.First().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[2 + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[2 + _m].Cells[1].Paragraphs.First().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[2 + _m].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // The numbering row runs 1 to 8 in the same order as the eight cells.
            table3.Rows[3 + _m].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            table3.Rows[3 + _m].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
            table3.Rows[3 + _m].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            // Entry i of _lst3 fills row 5 + i, with Col[c] in cell c for columns 0 to 7,
            // formatted like the first table's data cells.
            if (_lst3 != null)
            {
                for (int i = 0; i < _lst3.Row.Count; i++)
                {
                    table3.Rows[4 + i + _m].Cells[0].Paragraphs.First().Append(PB(_lst3.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[1].Paragraphs.First().Append(PB(_lst3.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[2].Paragraphs.First().Append(PB(_lst3.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[3].Paragraphs.First().Append(PB(_lst3.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[4].Paragraphs.First().Append(PB(_lst3.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[5].Paragraphs.First().Append(PB(_lst3.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[6].Paragraphs.First().Append(PB(_lst3.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                    table3.Rows[4 + i + _m].Cells[7].Paragraphs.First().Append(PB(_lst3.Row[i].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                    table3.Rows[4 + i + _m].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // Two empty paragraphs separate the last table from the signature line.
            document.InsertParagraph();
            document.InsertParagraph();
            // _ki is printed on the same line as the label, after a blank line left for the
            // signature.
            document.InsertParagraph("Кадастровый инженер:                  ______________                 " + _ki).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Tabs place the seal mark and the two captions under the signature blank and the
            // name. No tab stops are set here, so their positions follow the document's default
            // tab stops.
            document.InsertParagraph("\t\t\t\tМ.П." + "\t" + "подпись" + "\t\t\t" + "фамилия, инициалы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
            document.InsertParagraph();
            document.InsertParagraph();
            document.InsertParagraph();
            // The consent note answers the <*> marker in the title. At 7 pt it is the smallest
            // text in the act.
            document.InsertParagraph("<*> Лица, персональные данные которых содержатся в настоящем акте согласования местоположения границ земельного участка, подтверждают свое согласие, а также согласие представляемого ими лица на обработку персональных данных (сбор, систематизацию, накопление, хранение, уточнение (обновление, изменение), использование, распространение (в том числе передачу), обезличивание, блокирование, уничтожение персональных данных, а также иных действий, необходимых для обработки персональных данных в рамках предоставления органами, осуществляющими государственный кадастровый учет и государственную регистрацию прав в соответствии с законодательством Российской Федерации, государственных услуг), в том числе в автоматизированном режиме, включая принятие решений на их основе органом, осуществляющим государственный кадастровый учет и государственную регистрацию прав, в целях предоставления государственной услуги.").Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
            document.InsertParagraph();
        }
    }
}
