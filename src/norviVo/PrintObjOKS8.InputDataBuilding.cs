/*
 * Adds the source-documents section to a DocX document. It builds one right-aligned six-column
 * table with four fixed rows at the top: the title, the list heading, the column captions and the
 * column numbers. Below them comes one row per entry of aInputData.DocList8.Row, and the table
 * ends with a trailing spacer row, after which a 1 pt paragraph is added. The table is built
 * detached with AddTable, inserted at the end of the body, and from then on formatted only through
 * the inserted copy. The row count is fixed before filling, so the cursor r and the data loop
 * together must stop exactly one row short of total_rows. Every written cell gets the same
 * treatment: Times New Roman text appended to its first paragraph, then single black borders on
 * all four sides.
 */
using System;
using System.Linq;
using System.Drawing;

using Novacode;


namespace norviVo
{
  public partial class PrintObjOKS8
  {
    /// <summary>
    /// Writes the source-data section as one six-column table, followed by a near-empty paragraph.
    /// Each entry of aInputData.DocList8.Row must have at least six Col values, or indexing Col[5]
    /// throws.
    /// </summary>
    public void DOCX_InputDataBuilding(DocX document, InputData_NMP aInputData, Boolean markbeg, Boolean markend, DateTime dateend, string eonnum)
    {

      // Five rows beyond the document rows: title, list heading, column captions, column numbers
      // and one trailing spacer row. With three documents that is 8 rows, indexes 0 to 7. With an
      // empty list it is 5 rows, and the spacer sits at index 4.
      Int32 total_rows = 5+aInputData.DocList8.Row.Count;
      // AddTable only builds a total_rows by 6 table in memory. Nothing appears in the document
      // until InsertTable below adds it after the body's current last element, so anything already
      // in the document stays above this section.
      Novacode.Table aTable = document.AddTable(total_rows, 6);
      // The whole table is pushed to the right margin. The position of text inside each cell is
      // set separately, through each paragraph's Alignment.
      aTable.Alignment = Novacode.Alignment.right;
      // TableNormal brings no borders of its own. Every line of the grid comes from the SetBorder
      // calls below, and a cell that gets none, like those of the spacer row, is drawn without
      // lines.
      aTable.Design = Novacode.TableDesign.TableNormal;
      // ColumnWidth autofit makes the per-cell Width values set in the loop below decide the
      // column sizes, rather than the length of the text in each cell.
      aTable.AutoFit = Novacode.AutoFit.ColumnWidth;

      // All later formatting goes through the instance InsertTable returns, not through aTable.
      Novacode.Table myTable = document.InsertTable(aTable);

      // Every row, including the merged ones and the spacer, gets the same six widths. Merges
      // later reuse these column sizes.
      for (Int32 i = 0; i < total_rows; i++)
      {
          // Keeps each row whole on one page rather than splitting it over a page break.
          myTable.Rows[i].BreakAcrossPages = false;
          // Each width is a whole multiple of the spacer row height 3.7795276641845703: 10, 37,
          // 20, 25, 48 and 40 units across columns 0 to 5, 180 units in all.
          myTable.Rows[i].Cells[0].Width = 37.7952766418457d;
          // At 96 pixels per inch, 37.795 is 1 cm. Columns 0 to 5 therefore come out at 1, 3.7, 2,
          // 2.5, 4.8 and 4 cm, and the table is 18 cm wide. Widening one column without narrowing
          // another makes the whole table wider.
          myTable.Rows[i].Cells[1].Width = 139.842529296875d;
          myTable.Rows[i].Cells[2].Width = 75.5905532836914d;
          // Column 2 (2 cm) holds the date and column 3 (2.5 cm) the document number, while column
          // 1 (3.7 cm) holds the kind.
          myTable.Rows[i].Cells[3].Width = 94.48818969726562d;
          // Column 4, at 4.8 cm the widest, takes Col[4], the name.
          myTable.Rows[i].Cells[4].Width = 181.41732788085938d;
          // This loop runs before any merge, while every row still has six separate cells to
          // index. Once merged, rows 0 and 1 are addressed only through Cells[0].
          myTable.Rows[i].Cells[5].Width = 151.1811065673828d;
      }
      // The last row is never filled or bordered. The document loop stops one row short of it, so
      // it only adds a one-unit gap under the table.
      myTable.Rows[total_rows-1].Height = 3.7795276641845703d;
      
      //---------------ЗАГОЛОВОК-----------------

      myTable.Rows[0].MergeCellsEmpty(0, 5);
      // eonnum is appended straight after the title with no separator, so the caller supplies any
      // leading space.
      myTable.Rows[0].Cells[0].Paragraphs.First().Append("Исходные данные"+eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11d).Bold().Alignment = Alignment.center;
      // Borders go on Cells[0] after the merge, because that cell now spans the whole row.
      myTable.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      // All four sides use the same arguments: single style, BorderSize.one, zero spacing and
      // black. A new Border is built for each call, so changing the look of the lines means
      // editing every such line in the method.
      myTable.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      // The title row height is 9.4 of the width units (35.5276 / 3.7795).
      myTable.Rows[0].Height = 35.52756118774414d;
      // The title is centred both ways. Alignment.center on the paragraph handles the horizontal
      // position, and this line the vertical position inside the 0.94 cm row.
      myTable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


      // r tracks the row being filled. It ends at 3 + DocList8.Row.Count, one below the spacer
      // row.
      Int32 r = 0;

      //---------------ПЕРЕЧЕНЬ + ИНЫЕ СВЕДЕНИЯ-----------------

      r++;
      // The list heading spans all six columns, like the title, but in 10 pt type instead of 11
      // pt.
      myTable.Rows[r].MergeCellsEmpty(0, 5);
      // Each new FontFamily("Times New Roman") in this method asks GDI+ for an installed font
      // family and throws ArgumentException if it is missing. The method therefore needs that font
      // on the machine that builds the document.
      myTable.Rows[r].Cells[0].Paragraphs.First().Append("Перечень документов, использованных при подготовке технического плана").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      // Indexing by r rather than by a fixed 1 ties this block to the cursor. Inserting another
      // full-width row above it needs one more r++ and one more row in total_rows, or the last
      // data row indexes past the end of Rows.
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      // Only the title and this heading are given a height. The caption, column-number and data
      // rows set none, so their height follows their text.
      myTable.Rows[r].Height = 35.52756118774414d;
      // Vertical centring, here and in every later cell, keeps short text in the middle of a row
      // that a neighbour's longer text has made taller.
      myTable.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // Row 2 holds the captions and is not merged, so each of its six cells is written and
      // bordered separately.
      r++;
      // Captions are filled from column 5 down to 0. The order does not matter, since each cell is
      // addressed by index.
      myTable.Rows[r].Cells[5].Paragraphs.First().Append("Иные сведения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      // Each caption cell gets all four sides, so every inner edge is set from both cells that
      // share it. Removing the line between two columns means changing both cells.
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].VerticalAlignment = VerticalAlignment.Center;
      // Captions are bold and 10 pt, one point smaller than the title.
      myTable.Rows[r].Cells[4].Paragraphs.First().Append("Наименование").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[3].Paragraphs.First().Append("Номер").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[2].Paragraphs.First().Append("Дата").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      // The data loop writes Col[k] under the caption in cell k. Moving or adding a caption column
      // therefore means changing the Col indexes there as well.
      myTable.Rows[r].Cells[1].Paragraphs.First().Append("Вид").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].VerticalAlignment = VerticalAlignment.Center;

      // Column 0 holds the item number. The data rows take it from Col[0] instead of counting it
      // here.
      myTable.Rows[r].Cells[0].Paragraphs.First().Append("№ п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
      // The extra spaces before new Novacode.Border only line the calls up. The four calls are the
      // same as in the other caption cells.
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Right,  new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Left,   new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Top,    new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // This row numbers the columns 1 to 6 in plain, not bold, type.
      r++;

      // The digits are literal strings, one per cell, numbered from 1 while Cells is numbered from
      // 0: cell 5 shows 6 and cell 0 shows 1. Adding a column means renumbering these by hand.
      myTable.Rows[r].Cells[5].Paragraphs.First().Append("6").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[5].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[4].Paragraphs.First().Append("5").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[3].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      myTable.Rows[r].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
      // After this row r is 3, so the data loop's first r++ lands on row 4.
      myTable.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;


      // Data rows start at index 4, and row j of the list goes to table row 4 + j. The loop runs
      // exactly Row.Count times, which fills every row except the spacer counted in total_rows.
      for (Int32 j = 0; j < aInputData.DocList8.Row.Count; j++)
      {
          // Because r moves before any cell is written, skipping an entry after this line still
          // uses up its row. Skipping before it instead leaves the last row above the spacer blank
          // and without borders.
          r++;
          // Cell k always takes Col[k], so column order in the data must match the captions: 0
          // number, 1 kind, 2 date, 3 number, 4 name, 5 other details.
          myTable.Rows[r].Cells[5].Paragraphs.First().Append(PB(aInputData.DocList8.Row[j].Col[5])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
          // Each value is whatever PB returns for the Col string, appended in plain 10 pt centred
          // type: the same size as the captions, but not bold.
          myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[5].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[5].VerticalAlignment = VerticalAlignment.Center;
          // Paragraphs.First() relies on every cell that AddTable created still having at least
          // one paragraph. LINQ First throws InvalidOperationException on an empty sequence.
          myTable.Rows[r].Cells[4].Paragraphs.First().Append(PB(aInputData.DocList8.Row[j].Col[4])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
          myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
          // Entries are only read here, never assigned, so DocList8 is unchanged when the method
          // returns.
          myTable.Rows[r].Cells[3].Paragraphs.First().Append(PB(aInputData.DocList8.Row[j].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
          myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[3].VerticalAlignment = VerticalAlignment.Center;
          // Col[2] sits under the date caption and is printed as text through PB. Any date
          // formatting comes from PB or from the data, not from this method.
          myTable.Rows[r].Cells[2].Paragraphs.First().Append(PB(aInputData.DocList8.Row[j].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
          myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[2].VerticalAlignment = VerticalAlignment.Center;
          // Col[1], the document kind, goes into the 3.7 cm column under its caption.
          myTable.Rows[r].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList8.Row[j].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
          myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
          // Col[0] is printed as given, so gaps or repeats in the data's numbering appear
          // unchanged in column 0.
          myTable.Rows[r].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList8.Row[j].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10d).Alignment = Alignment.center;
          myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          myTable.Rows[r].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
          // The six cell writes in each pass depend only on r and j, so their order within the
          // loop body can change without affecting the result.
          myTable.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      }

      // A 1 pt paragraph with all spacing at zero follows the table, so whatever comes next starts
      // in a separate paragraph while the gap stays as small as possible.
      Paragraph pr2 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1d).Spacing(0d).SpacingAfter(0d).SpacingBefore(0d);
      // The paragraph is appended at the end of the body, so calling this method twice in a row
      // still leaves one such paragraph between the two tables.
      pr2.LineSpacing = 0.0F;
      // Line spacing is zeroed through both the property and SetLineSpacing, to keep this
      // paragraph's height at a minimum.
      pr2.SetLineSpacing(Novacode.LineSpacingType.Line, 0.0F);
      }
  }
}
