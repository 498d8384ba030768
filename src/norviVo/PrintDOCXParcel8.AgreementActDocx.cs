/*
 * Builds a land plot boundary agreement act at the end of an existing DocX document, appending
 * every part in reading order. It first sets up a page header with a live page number and page
 * count. It then adds a centred title with the plot designation, followed by three tables filled
 * from the three ListTable arguments: agreement results, objections, and withdrawal of objections.
 * Each table gets a row count derived from its list, fixed column widths and a heading built from
 * merged cells. Tables 1 and 3 also get a row of column numbers before their data rows. A
 * signature block with the engineer name and a footnote matching the title's asterisk close the
 * document, and every InsertParagraph and InsertTable call adds after what is already there, so
 * the order of the steps is the order on the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using kiCommonType;
using System.Xml;
using System.Xml.Linq;
using Novacode;
namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
      /// <summary>
      /// Changes the document in place and returns nothing. aKn is printed under the title and _ki
      /// in the engineer signature line. The rows of _lst1, _lst2 and _lst3 become the data rows of
      /// tables 1, 2 and 3. Their Col entries are read by fixed index: Col[0] to Col[8] for _lst1,
      /// Col[0] to Col[7] for _lst3, and Col[0] to Col[4] for _lst2, so each row must have at least
      /// that many.
      /// </summary>
      public void DOCX_ActZuStateLine_NMP(Novacode.DocX document, string aKn, string aSQ, string _ki, ListTable _lst1, ListTable _lst2, ListTable _lst3, int nPage)
      {
        // Headers must exist before Headers.odd is read below. With first-page and odd/even
        // variants both switched off, Word shows the odd header on every page, so it is the only
        // header filled.
        document.AddHeaders();
        document.DifferentFirstPage = false;
        document.DifferentOddAndEvenPages = false;
        Novacode.Header h = document.Headers.odd;

        // Alignment is a paragraph property, so setting it here also places the text and fields
        // appended later in the top right corner of the page.
        h.Paragraphs.First().Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.right;

        // A content control wrapping a simple PAGE field, so Word computes the number of each page
        // when it lays the document out. The 8 inside w:t is only the cached display text, which
        // Word replaces when it updates the field.
        XElement field_PageNumber = XElement.Parse(
           @"<w:sdt xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'>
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
        // The label is appended before the field element is added to the paragraph XML, so the
        // number follows the label; swapping these two calls would print the number first.
        h.Paragraphs.First().Append("Лист номер ");
        h.Paragraphs.First().Xml.Add(field_PageNumber);

        // The line break moves the total to a second header line, and AppendPageCount adds a field
        // for the document's page count right after the label.
        h.Paragraphs.First().Append(Environment.NewLine + "Всего листов ").AppendPageCount(PageNumberFormat.normal);

        // Table 1 rows: one title row, three heading rows, one row of column numbers, and one row
        // per _lst1 entry. With 3 entries that is 3 + 4 + 1 = 8 rows, and the data lands in rows 5
        // to 7.
        var rc = _lst1.Row.Count + 4 + 1;
        // The <*> marker refers to the personal data footnote inserted at the very end of the
        // document.
        document.InsertParagraph("АКТ СОГЛАСОВАНИЯ МЕСТОПОЛОЖЕНИЯ ГРАНИЦ ЗЕМЕЛЬНОГО УЧАСТКА <*>").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
        // The underlined designation and the small 10 pt line below it read as a filled form field
        // with its caption.
        document.InsertParagraph(aKn).Font(new FontFamily("Times New Roman")).FontSize(12).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;

        document.InsertParagraph("(указывается кадастровый номер или обозначение земельного участка)").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
        // Two empty paragraphs keep the title block apart from the first table.
        document.InsertParagraph();
        document.InsertParagraph();

        // Количество строк в таблице.

        // Добавление таблицы в конец данного документа.
        Novacode.Table t1 = document.AddTable(rc, 9);
        // These settings are made on t1 before insertion; everything after the insert goes through
        // t, the table that InsertTable returns.
        t1.Alignment = Alignment.center;
        t1.Design = Novacode.TableDesign.TableNormal;
        t1.AutoFit = Novacode.AutoFit.ColumnWidth;
        // All cell widths, borders, merges and texts below are applied to t rather than to t1.
        Novacode.Table t = document.InsertTable(t1);

        for (int i = 0; i < rc; i++)
        {
            // Keeps each row whole on one page, so a tall entry moves to the next page instead of
            // being split across two.
            t.Rows[i].BreakAcrossPages = false;
            // Widths are multiples of 37.7952766418457: 1, 1, 1.5, 3, 2.5, 2.5, 2.5, 2 and 2 times
            // that value, 18 times in total. Tables 2 and 3 also add up to 18 times the same value
            // (680.315 is 18 × 37.795), so the three centred tables have equal width.
            t.Rows[i].Cells[0].Width = 37.7952766418457;
            t.Rows[i].Cells[1].Width = 37.7952766418457;
            t.Rows[i].Cells[2].Width = 56.69291687011719;
            t.Rows[i].Cells[3].Width = 113.38583374023438;
            t.Rows[i].Cells[4].Width = 94.48818969726562;
            t.Rows[i].Cells[5].Width = 94.48818969726562;
            t.Rows[i].Cells[6].Width = 94.48818969726562;
            t.Rows[i].Cells[7].Width = 75.5905532836914;
            t.Rows[i].Cells[8].Width = 75.5905532836914;
            for (int j = 0; j < 9; j++)
            {
                // Row 0, the section title, gets no borders and reads as a caption above the grid.
                // Every other row gets single black lines on all four sides of each of the nine
                // cells.
                if (i != 0)
                {
                  t.Rows[i].Cells[j].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                  t.Rows[i].Cells[j].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                  t.Rows[i].Cells[j].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                  t.Rows[i].Cells[j].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                }
            }

        }
        // Объединение ячеек в этой строке.
        t.Rows[0].MergeCellsEmpty(0,8);
        // After the merge the whole title row is reached through Cells[0].
        t.Rows[0].Cells[0].Paragraphs.First().Append("1. Сведения о результатах согласования местоположения границ:").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
        t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        // Only row 0 is marked as a header row, so Word repeats the section title on each page the
        // table spans; the column headings below do not repeat.
        t.Rows[0].TableHeader=true;


        // i_r is the first heading row. Rows i_r to i_r + 2 hold the three heading levels and i_r
        // + 3 holds the column numbers, so data starts at i_r + 4.
        int i_r = 1;
        // Each heading row is filled from right to left, and every horizontal merge in a row is
        // made only after the cells to its right have been written. Those cells are therefore
        // still addressed by their nine-column indices; reordering these steps would change which
        // cell an index points to.
        t.Rows[i_r].Cells[8].Paragraphs.First().Append("Результат согласования (подпись, дата)").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r].Cells[8].VerticalAlignment = VerticalAlignment.Center;
        // Columns 8 and 7 span all three heading rows. They are merged down before cells 4 to 6 of
        // row 1 are joined, while indices 7 and 8 still refer to the same column in each of rows 1
        // to 3.
        t.MergeCellsInColumn(8, i_r, i_r + 2);

        t.Rows[i_r].Cells[7].Paragraphs.First().Append("Способ и дата извещения").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r].Cells[7].VerticalAlignment = VerticalAlignment.Center;
        t.MergeCellsInColumn(7, i_r, i_r + 2);
        // Cells 4 to 6 of row 1 become one group heading over the three person columns; its text
        // goes into the leftmost cell, index 4.
        t.Rows[i_r].MergeCellsEmpty(4, 6);
        t.Rows[i_r].Cells[4].Paragraphs.First().Append("Сведения о лице, участвующем в согласовании").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r].Cells[4].VerticalAlignment = VerticalAlignment.Center;

        // In row 2, cells 5 and 6 join under the document details heading, while row 3 below keeps
        // them apart for the identity document and the authority document.
        t.Rows[i_r + 1].MergeCellsEmpty(5, 6);
        t.Rows[i_r + 1].Cells[5].Paragraphs.First().Append("Реквизиты документа").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 1].Cells[5].VerticalAlignment = VerticalAlignment.Center;

        t.Rows[i_r + 2].Cells[5].Paragraphs.First().Append("удостоверяющего личность").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 2].Cells[5].VerticalAlignment = VerticalAlignment.Center;

        t.Rows[i_r + 2].Cells[6].Paragraphs.First().Append("подтверждающего полномочия представителя").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 2].Cells[6].VerticalAlignment = VerticalAlignment.Center;

        t.Rows[i_r + 1].Cells[4].Paragraphs.First().Append("Фамилия и инициалы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 1].Cells[4].VerticalAlignment = VerticalAlignment.Center;
        // The name column spans rows 2 and 3 only, because in row 1 it is part of the person group
        // heading.
        t.MergeCellsInColumn(4, i_r + 1, i_r + 2);

        t.Rows[i_r].Cells[3].Paragraphs.First().Append("Кадастровый номер смежного земельного участка").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        // The adjacent plot number column spans all three heading rows. Column 3 lies left of the
        // row 1 merge, so its index is unaffected.
        t.MergeCellsInColumn(3, i_r, i_r + 2);


        t.Rows[i_r + 1].Cells[2].Paragraphs.First().Append("Горизонтальное проложение (S), м").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        // The distance column spans rows 2 and 3; in row 1 it is folded into the boundary part
        // group that is merged right after.
        t.MergeCellsInColumn(2, i_r + 1, i_r + 2);


        // This merge comes after cell 3 of row 1 has been written, so joining columns 0 to 2 does
        // not move the adjacent plot heading.
        t.Rows[i_r].MergeCellsEmpty(0, 2);
        t.Rows[i_r].Cells[0].Paragraphs.First().Append("Сведения о части (характерной точке) границы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

        // Columns 0 and 1 are joined only in row 2. Row 3 keeps them apart for the start point and
        // end point labels.
        t.Rows[i_r + 1].MergeCellsEmpty(0, 1);
        t.Rows[i_r + 1].Cells[0].Paragraphs.First().Append("Обозначение").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

        t.Rows[i_r + 2].Cells[0].Paragraphs.First().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 2].Cells[1].Paragraphs.First().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 2].Cells[1].VerticalAlignment = VerticalAlignment.Center;

        // Row i_r + 3 numbers the columns 1 to 9, in the same order in which Col[0] to Col[8] of
        // each _lst1 row are placed below.
        t.Rows[i_r + 3].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[4].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[5].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[6].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[7].VerticalAlignment = VerticalAlignment.Center;
        t.Rows[i_r + 3].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t.Rows[i_r + 3].Cells[8].VerticalAlignment = VerticalAlignment.Center;

        if (_lst1 != null)
        {
                      // Entry i goes to row 4 + i + i_r, so the first entry lands in row 5,
                      // matching the row count computed above. Col[k] is written into column k
                      // after passing through PB, left aligned in 8 pt.
                      for (int i = 0; i < _lst1.Row.Count; i++)
                      {
                          t.Rows[4 + i + i_r].Cells[0].Paragraphs.First().Append(PB(_lst1.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[1].Paragraphs.First().Append(PB(_lst1.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[2].Paragraphs.First().Append(PB(_lst1.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[3].Paragraphs.First().Append(PB(_lst1.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[4].Paragraphs.First().Append(PB(_lst1.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[5].Paragraphs.First().Append(PB(_lst1.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[6].Paragraphs.First().Append(PB(_lst1.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[7].Paragraphs.First().Append(PB(_lst1.Row[i].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                          t.Rows[4 + i + i_r].Cells[8].Paragraphs.First().Append(PB(_lst1.Row[i].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t.Rows[4 + i + i_r].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                      }
        }

        // Вставка параграфа после (!) таблицы.
        document.InsertParagraph();


        // Table 2 has one title row plus one row per objection. With 2 objections that is 3 rows,
        // filled at rows 1 and 2.
        rc = _lst2.Row.Count + 1;
        // Количество строк в таблице.

        // Добавление таблицы в конец данного документа.
        Novacode.Table t1_2 = document.AddTable(rc, 1);
        t1_2.Alignment = Alignment.center;
        t1_2.Design = Novacode.TableDesign.TableNormal;
        t1_2.AutoFit = Novacode.AutoFit.ColumnWidth;
        Novacode.Table t_2 = document.InsertTable(t1_2);

        for (int i = 0; i < rc; i++)
        {
            // This table only gets row breaking and a width. No SetBorder calls are made on it,
            // unlike tables 1 and 3.
            t_2.Rows[i].BreakAcrossPages = false;
            // One column of 680.315, that is 18 × 37.795, the same total width as the nine columns
            // of table 1.
            t_2.Rows[i].Cells[0].Width = 680.3150024414062;
        }

        t_2.Rows[0].Cells[0].Paragraphs.First().Append("2. Сведения о содержании возражений относительно местоположения границ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
        t_2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        // As in table 1, only the title row repeats on each page.
        t_2.Rows[0].TableHeader=true;

        if (_lst2 != null)
        {
            // Entry i fills row 1 + i. Its columns serve as start point (Col[0]), end point
            // (Col[1]), rendering switch (Col[2]), rights holder name (Col[3]) and objection text
            // (Col[4]).
            for (int i = 0; i < _lst2.Row.Count; i++)
            {
              // A Col[2] value of "$" selects plain rendering of the values. Any other value takes
              // the else branch, which writes the same text in the same order but underlines the
              // two point values, the name and the objection text.
              if (_lst2.Row[i].Col[2] == "$")
              {
                // Append returns the paragraph it was called on, so p is the cell's first
                // paragraph. Every later piece, including the NewLine pieces, is added to that
                // same paragraph.
                Paragraph p = t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append("от точки ").Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Append(PB(_lst2.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Append(PB(" до  точки ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Append(PB(_lst2.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Append(PB(" земельного участка с кадастровым номером, представленных ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Alignment = Alignment.left;

                // The NewLine pieces put the name, its small caption, the objection text, its
                // caption and the signature line one after another within the cell's single
                // paragraph.
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB("(фамилия и инициалы правообладателя или его представителя)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB("(приводится текст возражений)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                // The signature line is appended as a literal, without PB and without an explicit
                // font or size.
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append("©Кадастровый инженер ____________/              /");

              }
              else {
                // Same wording and order as the "$" branch; here the variable values are
                // underlined so they stand out as filled-in fields, while the fixed text and
                // captions are not.
                Paragraph p = t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append("от точки ").Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Append(PB(_lst2.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                p.Append(PB(" до  точки ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Append(PB(_lst2.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine);
                p.Append(PB(" земельного участка с кадастровым номером, представленных ")).Font(new FontFamily("Times New Roman")).FontSize(10);
                p.Alignment = Alignment.left;

                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB("(фамилия и инициалы правообладателя или его представителя)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB(_lst2.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(PB("(приводится текст возражений)")).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append(Environment.NewLine);
                t_2.Rows[1 + i].Cells[0].Paragraphs.First().Append("©Кадастровый инженер ____________/              /");
              }
            }
        }


        // Вставка параграфа после (!) таблицы.
        document.InsertParagraph();

        // Table 3 uses the same five-row frame as table 1, with eight columns. With 2 entries in
        // _lst3 that is 2 + 4 + 1 = 7 rows, and the data goes to rows 5 and 6.
        rc = _lst3.Row.Count + 4 + 1;
        // Количество строк в таблице.

        // Добавление таблицы в конец данного документа.
        Novacode.Table t1_3 = document.AddTable(rc, 8);
        t1_3.Alignment = Alignment.center;
        t1_3.Design = Novacode.TableDesign.TableNormal;
        t1_3.AutoFit = Novacode.AutoFit.ColumnWidth;
        Novacode.Table t_3 = document.InsertTable(t1_3);


        for (int i = 0; i < rc; i++)
        {
            t_3.Rows[i].BreakAcrossPages = false;
            // Widths are 1, 1, 3, 2.5, 2.5, 2.5, 3.5 and 2 times 37.795, again 18 in total. The
            // 3.5 column holds the method of withdrawing objections.
            t_3.Rows[i].Cells[0].Width = 37.7952766418457;
            t_3.Rows[i].Cells[1].Width = 37.7952766418457;
            t_3.Rows[i].Cells[2].Width = 113.38583374023438;
            t_3.Rows[i].Cells[3].Width = 94.48818969726562;
            t_3.Rows[i].Cells[4].Width = 94.48818969726562;
            t_3.Rows[i].Cells[5].Width = 94.48818969726562;
            t_3.Rows[i].Cells[6].Width = 132.28346252441406;
            t_3.Rows[i].Cells[7].Width = 75.5905532836914;

            for (int j = 0; j < 8; j++)
            {
                // Same border rule as table 1: the title row has no borders, and all other cells
                // get single black lines.
                if (i != 0)
                {
                  t_3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                  t_3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                  t_3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                  t_3.Rows[i].Cells[j].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                }

            }
        }
        // Объединение ячеек в этой строке.
        t_3.Rows[0].MergeCellsEmpty(0, 7);
        t_3.Rows[0].Cells[0].Paragraphs.First().Append("3. Сведения о снятии возражений относительно местоположения границ:").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
        t_3.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        // Only the title row repeats on following pages.
        t_3.Rows[0].TableHeader = true;

        // i_r is reset to 1 so the heading rows of table 3 sit at the same offsets as in table 1.
        i_r = 1;

        // Same right-to-left order as in table 1: columns 7 and 6 are written and merged down rows
        // 1 to 3 before cells 3 to 5 of row 1 are joined.
        t_3.Rows[i_r].Cells[7].Paragraphs.First().Append("Подпись, дата").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r].Cells[7].VerticalAlignment = VerticalAlignment.Center;

        t_3.MergeCellsInColumn(7, i_r, i_r + 2);

        t_3.Rows[i_r].Cells[6].Paragraphs.First().Append("Способ снятия возражений относительно местоположения границ").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r].Cells[6].VerticalAlignment = VerticalAlignment.Center;
        t_3.MergeCellsInColumn(6, i_r, i_r + 2);
        // Cells 3 to 5 of row 1 become the group heading over the rights holder columns, with its
        // text in cell 3.
        t_3.Rows[i_r].MergeCellsEmpty(3, 5);
        t_3.Rows[i_r].Cells[3].Paragraphs.First().Append("Сведения о правообладателе земельного участка или его представителе").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r].Cells[3].VerticalAlignment = VerticalAlignment.Center;

        // Cells 4 and 5 of row 2 join under the document details heading; row 3 splits them into
        // identity and authority documents.
        t_3.Rows[i_r + 1].MergeCellsEmpty(4, 5);
        t_3.Rows[i_r + 1].Cells[4].Paragraphs.First().Append("Реквизиты документа").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 1].Cells[4].VerticalAlignment = VerticalAlignment.Center;

        t_3.Rows[i_r + 2].Cells[4].Paragraphs.First().Append("удостоверяющего личность").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 2].Cells[4].VerticalAlignment = VerticalAlignment.Center;

        t_3.Rows[i_r + 2].Cells[5].Paragraphs.First().Append("подтверждающего полномочия представителя").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 2].Cells[5].VerticalAlignment = VerticalAlignment.Center;

        t_3.Rows[i_r + 1].Cells[3].Paragraphs.First().Append("Фамилия и инициалы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 1].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        // The name column spans rows 2 and 3 below the group heading.
        t_3.MergeCellsInColumn(3, i_r + 1, i_r + 2);

        t_3.Rows[i_r].Cells[2].Paragraphs.First().Append("Кадастровый номер смежного земельного участка").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        // The adjacent plot number column spans all three heading rows, as in table 1.
        t_3.MergeCellsInColumn(2, i_r, i_r + 2);


        // Table 3 has no distance column, so the designation heading covers only columns 0 and 1.
        t_3.Rows[i_r].MergeCellsEmpty(0, 1);
        t_3.Rows[i_r].Cells[0].Paragraphs.First().Append("Обозначение части (характерной точки) границы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

        t_3.Rows[i_r + 1].MergeCellsEmpty(0, 1);
        // Row 2 cells 0 and 1 are joined first, then column 0 is merged down rows 1 and 2. This
        // stretches the designation heading over two rows above the start and end point labels of
        // row 3.
        t_3.MergeCellsInColumn(0, i_r, i_r + 1);

        t_3.Rows[i_r + 2].Cells[0].Paragraphs.First().Append("от т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 2].Cells[1].Paragraphs.First().Append("до т.").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 2].Cells[1].VerticalAlignment = VerticalAlignment.Center;

        // Column numbers run 1 to 8, matching Col[0] to Col[7] of each _lst3 row.
        t_3.Rows[i_r + 3].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[4].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[5].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[6].VerticalAlignment = VerticalAlignment.Center;
        t_3.Rows[i_r + 3].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;
        t_3.Rows[i_r + 3].Cells[7].VerticalAlignment = VerticalAlignment.Center;

        if (_lst3 != null)
        {
                      for (int i = 0; i < _lst3.Row.Count; i++)
                      {
                          // Entry i goes to row 5 + i, and Col[k] goes into column k, written left
                          // aligned in 8 pt after passing through PB.
                          t_3.Rows[4 + i + i_r].Cells[0].Paragraphs.First().Append(PB(_lst3.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[1].Paragraphs.First().Append(PB(_lst3.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[2].Paragraphs.First().Append(PB(_lst3.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[3].Paragraphs.First().Append(PB(_lst3.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[4].Paragraphs.First().Append(PB(_lst3.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[5].Paragraphs.First().Append(PB(_lst3.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[6].Paragraphs.First().Append(PB(_lst3.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                          t_3.Rows[4 + i + i_r].Cells[7].Paragraphs.First().Append(PB(_lst3.Row[i].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
                          t_3.Rows[4 + i + i_r].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                      }
        }

        // Вставка параграфа после (!) таблицы.
        document.InsertParagraph();
        // The extra blank paragraph, on top of the one after the table, leaves room before the
        // signature block.
        document.InsertParagraph();
        // The engineer name _ki follows a blank signature rule on the same line. The tab-spaced 8
        // pt line below places the stamp, signature and name captions under it.
        document.InsertParagraph("Кадастровый инженер:                  ______________                 " + _ki).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
        document.InsertParagraph("\t\t\t\tМ.П.\tподпись\t\t\tфамилия, инициалы").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.left;
        document.InsertParagraph();
        document.InsertParagraph();
        document.InsertParagraph();
        // The footnote for the <*> in the title, set in 7 pt after three empty paragraphs so it
        // sits apart from the signature block.
        document.InsertParagraph("<*> Лица, персональные данные которых содержатся в настоящем акте согласования местоположения границ земельного участка, подтверждают свое согласие, а также согласие представляемого ими лица на обработку персональных данных (сбор, систематизацию, накопление, хранение, уточнение (обновление, изменение), использование, распространение (в том числе передачу), обезличивание, блокирование, уничтожение персональных данных, а также иных действий, необходимых для обработки персональных данных в рамках предоставления органами, осуществляющими государственный кадастровый учет и государственную регистрацию прав в соответствии с законодательством Российской Федерации, государственных услуг), в том числе в автоматизированном режиме, включая принятие решений на их основе органом, осуществляющим государственный кадастровый учет и государственную регистрацию прав, в целях предоставления государственной услуги.").Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
        document.InsertParagraph();

      }
    }
}
