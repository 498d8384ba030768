/*
 * Builds one nine-column Word table inside the given DocX document from aInputData, then adds a
 * very small paragraph after it. The row count is worked out from the GeoList and IzmList sizes
 * before the table is created and inserted. A row cursor, ir, then fills the rows from top to
 * bottom: a title row; a first section whose three-row header uses vertical and horizontal cell
 * merges, followed by a column-numbering row and one row per GeoList entry; a second section with
 * its own header, numbering and one row per IzmList entry; and a thin closing row. Merges are done
 * before text is written and, within a row, from the right-hand end first, because each merge
 * changes the cell indexes that later calls use. Every data value passes through PB before it is
 * appended, and every border call in the method passes the same Border settings.
 */
using System;
using System.Linq;
using System.Drawing;
using Novacode;

using kiCommonType;

namespace norviVo
{
  public partial class PrintObjOKS8
  {
    /// <summary>
    /// Requires aInputData.GeoList.Row and aInputData.IzmList.Row to be non-null lists. Each
    /// GeoList entry is read at Col[0] through Col[8] and each IzmList entry at Col[0] through
    /// Col[3], so an entry with fewer Col items throws while the table is only partly filled.
    /// Either list may be empty: its section then keeps its header and numbering rows with no data
    /// rows beneath them.
    /// </summary>
    public void DOCX_InputDataBuilding2(DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend, string eonnum)
    {
      // One FontFamily instance is shared by every Font call in the method, so changing the face
      // here changes the whole table and the trailing paragraph.
      FontFamily fontfamilyMain = new FontFamily("Times New Roman");
      // Point sizes: 11 is used only for the title in row 0 and 10 for every other cell; the
      // trailing paragraph sets its own size of 1.
      double copshrifttitle = 11;
      double copshrift = 10;
      double copwidthtable = 755.90f;

      // Counts the rows the layout uses whatever the data: the title, the section-1 subtitle,
      // three section-1 header rows, the section-1 numbering row, the section-2 subtitle, the
      // section-2 header, the section-2 numbering row and the closing row, ten in all. Adding or
      // removing a fixed row means changing this number, or the indexes near the end fall outside
      // the table.
      int paragraphind = 10; // number of row for paragraph
      // Exact row total, so the cursor ir finishes on the last row. Example: 3 GeoList rows and 2
      // IzmList rows give 10 + 3 + 2 = 15 rows, indexes 0 to 14. The Geo data lands in rows 6 to
      // 8, the section-2 subtitle in row 9, its header and numbering in rows 10 and 11, the
      // measuring-device rows in 12 and 13, and the closing row in 14.
      int countrow = paragraphind + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count;

      // AddTable only builds the table object; InsertTable below puts it into the document. The
      // nine columns match the nine GeoList fields written in section 1, and section 2 turns them
      // into four visible columns by merging.
      Table t = document.AddTable(countrow, 9);
      t.Alignment = Alignment.right;
      t.Design = TableDesign.TableNormal;
      // ColumnWidth autofit works with the explicit per-cell widths set in the loop below, instead
      // of sizing columns to their content.
      t.AutoFit = Novacode.AutoFit.ColumnWidth;

      // Every later change goes through t1, the table that InsertTable returns, not through t.
      Table t1 = document.InsertTable(t);

      // Widths are set on every row while each row still has nine separate cells. The merges
      // further down combine these cells, so setting widths after them would need different
      // indexes in different rows.
      for (int i = 0; i < countrow; i++)
      {
        // Stops a page break from splitting a row's content across two pages.
        t1.Rows[i].BreakAcrossPages = false;

        // The widths are in the ratio 1 : 2 : 3 : 2 : 2 : 2 : 2 : 2 : 2, so column 0 is half a
        // standard column and column 2 is one and a half. The nine values add up to about 680.31.
        t1.Rows[i].Cells[0].Width = 37.795277f;
        t1.Rows[i].Cells[1].Width = 75.590553f;
        t1.Rows[i].Cells[2].Width = 113.385834f;
        t1.Rows[i].Cells[3].Width = 75.590553f;
        t1.Rows[i].Cells[4].Width = 75.590553f;
        t1.Rows[i].Cells[5].Width = 75.590553f;
        t1.Rows[i].Cells[6].Width = 75.590553f;
        t1.Rows[i].Cells[7].Width = 75.590553f;
        t1.Rows[i].Cells[8].Width = 75.590553f;
      }

      //последняя строка
      t1.Rows[countrow - 1].Height = 3.7795277f;

      //Первая строка (в основном bookmark) - "Сведения о пунктах геодезической сети и средствах измерений"
      t1.Rows[0].MergeCellsEmpty(0, 8);
      // Title row: the merged cell 0 gets the fixed heading with eonnum appended directly, with no
      // separator. string.Concat treats a null eonnum as empty, so the heading then appears on its
      // own. This is the only place copshrifttitle is applied.
      t1.Rows[0].Cells[0].Paragraphs.First()
      .Append(string.Concat("Сведения о пунктах геодезической сети и средствах измерений", eonnum))
      .Font(fontfamilyMain).FontSize(copshrifttitle).Bold().Alignment = Alignment.center;
      // Each text cell in this method is followed by up to four SetBorder calls that pass the same
      // Border value and differ only in side. Cells that are treated differently, such as the
      // header continuation cells and the closing row, get only some of the four calls.
      t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

      // Fixed height for the title row; the section-2 subtitle row later gets the same value.
      t1.Rows[0].Height = 35.527561f;
      // Centres the heading vertically inside the taller row height set just above.
      t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


      //Вторая строка - "1. Сведения о пунктах геодезической сети"
      int ir = 0;

      // ir is the row cursor. It starts on the title row 0 and is moved forward before each new
      // row is written, so after this step it points at row 1.
      ++ir;
      // Spans the section-1 subtitle across all nine columns; the text is then written only into
      // Cells[0].
      t1.Rows[ir].MergeCellsEmpty(0, 8);
      t1.Rows[ir].Cells[0].Paragraphs.First()
      .Append("1. Сведения о пунктах геодезической сети")
      .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

      // Vertical centring of the subtitle. This row's height is not set, unlike the title row.
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      //Табличная форма вывода
      ++ir;
      // Gives all nine cells of the three header rows (ir, ir+1 and ir+2) borders and vertical
      // centring before any of them are merged. Cells that later become the lower parts of a
      // vertical merge therefore carry the same settings. The nine-cell inner loop works here only
      // because no horizontal merge has yet been done on these rows.
      for (int i = 0; i < 3; i++)
      {
        for (int j = 0; j < 9; j++)
        {
          t1.Rows[ir + i].Cells[j].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
          t1.Rows[ir + i].Cells[j].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
          t1.Rows[ir + i].Cells[j].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
          t1.Rows[ir + i].Cells[j].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
          t1.Rows[ir + i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
        }
      }

      //Делаем совмещение ячеек в вертикальном направлении
      t1.MergeCellsInColumn(0, ir, ir + 2);
      // Vertical merges come before the horizontal ones on the same rows, while every row still
      // has nine cells, so column numbers 0 to 5 point to the same grid columns in all three rows.
      // Columns 0 to 3 (row number, network type, point name and coordinate system) span all three
      // header rows.
      t1.MergeCellsInColumn(1, ir, ir + 2);
      t1.MergeCellsInColumn(2, ir, ir + 2);
      t1.MergeCellsInColumn(3, ir, ir + 2);
      // Columns 4 and 5 span only the first two header rows, which leaves the third row (ir+2)
      // free for the separate X and Y labels under the shared coordinates heading.
      t1.MergeCellsInColumn(4, ir, ir + 1);
      t1.MergeCellsInColumn(5, ir, ir + 1);

      //Делаем совмещение ячеек в горизонтальном направлении
      t1.Rows[ir].MergeCellsEmpty(6, 8);
      
      // "Дата обследования "
      t1.Rows[ir].Cells[6].Paragraphs.First()
          .Append("Дата обследования " + kiCommonType.NullConvertorMS.DTtoSTR(aInputData.GeoDate))
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // The date cell is the block made by merging columns 6 to 8 of row ir. Its text is the label
      // followed by whatever DTtoSTR returns for aInputData.GeoDate. It is filled while it is
      // still addressed as Cells[6], before columns 4 and 5 of this same row are merged.
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].VerticalAlignment = VerticalAlignment.Center;
 
      //"Сведения о состоянии"
      t1.Rows[ir + 1].MergeCellsEmpty(6, 8);
      // Row ir+1 carries the condition heading over columns 6 to 8. Its columns 0 to 5 are covered
      // by the vertical merges above and get no text.
      t1.Rows[ir + 1].Cells[6].Paragraphs.First()
          .Append("Сведения о состоянии")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir + 1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir + 1].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir + 1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
      
      //ir - первая строка заголовка таблицы
      //"Координаты, м"
      t1.Rows[ir].MergeCellsEmpty(4, 5);
      // Columns 4 and 5 of the first header row become one coordinates heading above the X and Y
      // cells of row ir+2. This merge is done only after cell 6 of this row has been filled:
      // merging first would move the cells to its right down by one index, and Cells[6] would no
      // longer be the date block.
      t1.Rows[ir].Cells[4].Paragraphs.First()
          .Append("Координаты, м")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].VerticalAlignment = VerticalAlignment.Center;
      
      //ir - первая строка заголовка таблицы
      //"Система координат пункта геодезической сети"
      t1.Rows[ir].Cells[3].Paragraphs.First()
          .Append("Система координат пункта геодезической сети")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // Cells 3 down to 0 of the first header row are the tops of the three-row vertical merges,
      // so their headings fill the full header height.
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].VerticalAlignment = VerticalAlignment.Center;

      //ir - первая строка заголовка таблицы
      //"Название пункта геодезической сети и тип знака "
      t1.Rows[ir].Cells[2].Paragraphs.First()
          .Append("Название пункта геодезической сети и тип знака ")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // Point name and sign type heading, in column 2, the widest column.
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      
      //ir - первая строка заголовка таблицы
      //"Вид геодезической сети"
      t1.Rows[ir].Cells[1].Paragraphs.First()
          .Append("Вид геодезической сети")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // Network type heading, in column 1, again the top of a three-row vertical merge.
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      
      //ir - первая строка заголовка таблицы
      //"№ п/п"
      t1.Rows[ir].Cells[0].Paragraphs.First()
          .Append("№ п/п")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // Row-number heading in the narrow column 0; section 2 reuses the same label.
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // Skips row ir+1, already filled with the condition heading, and moves to the third header
      // row ir+2, which is still nine separate cells.
      ir += 2;

      //Последняя строка заголовка => Вывод
      //"марки"
      t1.Rows[ir].Cells[8].Paragraphs.First()
          .Append("марки")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // Columns 6, 7 and 8 of the third header row hold the three condition sub-headings under the
      // merged condition block. They are written from column 8 down to 6, which leaves indexes
      // unchanged because nothing in this row is merged horizontally.
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].VerticalAlignment = VerticalAlignment.Center;
      
      //Последняя строка заголовка => вывод
      //"центра пункта"
      t1.Rows[ir].Cells[7].Paragraphs.First()
          .Append("центра пункта")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].VerticalAlignment = VerticalAlignment.Center;
      
      //Последняя строка заголовка => вывод
      //"наружного знака пункта"
      t1.Rows[ir].Cells[6].Paragraphs.First()
          .Append("наружного знака пункта")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].VerticalAlignment = VerticalAlignment.Center;

      //Последняя строка заголовка => вывод      
      //"Y"
      t1.Rows[ir].Cells[5].Paragraphs.First()
          .Append("Y")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      // Y goes in column 5 and X in column 4, under the coordinates heading merged over these two
      // columns in the first header row.
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].VerticalAlignment = VerticalAlignment.Center;
      
      //Последняя строка заголовка => вывод
      //"X"
      t1.Rows[ir].Cells[4].Paragraphs.First()
          .Append("X")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].VerticalAlignment = VerticalAlignment.Center;

      // Columns 0 to 3 of this row are the bottom parts of the three-row vertical merges, so they
      // get no text and only left and right SetBorder calls.
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));


      //нумерация столбцов 9-1
      ++ir;

      // Column-numbering row: each of the nine cells gets its column number as text, 9 in column 8
      // down to 1 in column 0, so the printed numbers run from 1 to 9, left to right.
      t1.Rows[ir].Cells[8].Paragraphs.First()
          .Append("9")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[8].VerticalAlignment = VerticalAlignment.Center;
      
      t1.Rows[ir].Cells[7].Paragraphs.First()
          .Append("8")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[7].VerticalAlignment = VerticalAlignment.Center;

      t1.Rows[ir].Cells[6].Paragraphs.First()
          .Append("7")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[6].VerticalAlignment = VerticalAlignment.Center;

      t1.Rows[ir].Cells[5].Paragraphs.First()
          .Append("6")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].VerticalAlignment = VerticalAlignment.Center;
      
      t1.Rows[ir].Cells[4].Paragraphs.First()
          .Append("5")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[4].VerticalAlignment = VerticalAlignment.Center;
      
      t1.Rows[ir].Cells[3].Paragraphs.First()
          .Append("4")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].VerticalAlignment = VerticalAlignment.Center;

      t1.Rows[ir].Cells[2].Paragraphs.First()
          .Append("3")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      
      t1.Rows[ir].Cells[1].Paragraphs.First()
          .Append("2")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      
      // Last cell of the numbering row. After it, ir points at row 5, and the data rows start at
      // row 6.
      t1.Rows[ir].Cells[0].Paragraphs.First()
          .Append("1")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      //Тело таблицы 
      for (int i = 0; i < aInputData.GeoList.Row.Count; i++)
      {
        // One table row per GeoList entry, placed directly under the numbering row. With an empty
        // GeoList the loop writes nothing, and the section-2 subtitle follows the numbering row.
        ++ir;

        // Each data cell takes the field with the same index from the entry's Col list (Col[8]
        // into cell 8, down to Col[0] into cell 0) through PB. Data cells are italic and
        // left-aligned, unlike the bold, centred headers.
        t1.Rows[ir].Cells[8].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[8]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        // In the data rows the vertical alignment call sits between the bottom and top border
        // calls; each of these calls sets its own cell property.
        t1.Rows[ir].Cells[8].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[8].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[7].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[7]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[7].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[7].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[6].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[6]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[6].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[5].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[5]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[5].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[4].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[4]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[4].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[3].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[3]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[2].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[2]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].Cells[1].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[1]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        // Column 0 gets Col[0] through PB, so the number shown under "№ п/п" comes from the data,
        // not from the loop index i.
        t1.Rows[ir].Cells[0].Paragraphs.First()
            .Append(PB(aInputData.GeoList.Row[i].Col[0]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

      }

      // Moves past the last GeoList row, or past the numbering row when the list is empty, to the
      // section-2 subtitle row at index 6 plus the GeoList count.
      ++ir;

      //Второй подзаголовок "2. Сведения об использованных средствах измерений:"
      t1.Rows[ir].MergeCellsEmpty(0, 8);
      // The section-2 subtitle spans all nine columns, like the section-1 subtitle, and its text
      // goes into the single Cells[0].
      t1.Rows[ir].Cells[0].Paragraphs.First()
          .Append("2. Сведения об использованных средствах измерений:")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // Gives the section-2 subtitle the same fixed height as the title row.
      t1.Rows[ir].Height = 35.527561f;


      //------------- Таблица 2
      ++ir;

      // Section 2 builds four logical columns by merging in every row: 5 to 8, 3 to 4 and 1 to 2,
      // with column 0 left as is. Merges run from the right-hand block to the left, so each merge
      // changes only the indexes to its right. Example: merging 1 and 2 first would give the old
      // column 3 index 2, and MergeCellsEmpty(3, 4) would then combine the old columns 4 and 5.
      t1.Rows[ir].MergeCellsEmpty(5, 8);
      t1.Rows[ir].Cells[5].Paragraphs.First()
          .Append("Реквизиты свидетельства о поверке прибора (инструмента, аппаратуры) (при наличии) и (или) срок действия поверки")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].VerticalAlignment = VerticalAlignment.Center;

      // The serial-number heading covers columns 3 and 4. This merge comes after the 5-to-8 block
      // has been written, so it cannot move that block before it is filled.
      t1.Rows[ir].MergeCellsEmpty(3, 4);
      t1.Rows[ir].Cells[3].Paragraphs.First()
          .Append("Заводской или серийный номер средства измерений")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].VerticalAlignment = VerticalAlignment.Center;

      // The device-type heading covers columns 1 and 2, the widest of the four blocks at 75.59 +
      // 113.39, about 188.98.
      t1.Rows[ir].MergeCellsEmpty(1, 2);
      t1.Rows[ir].Cells[1].Paragraphs.First()
          .Append("Наименование и обозначение типа средства измерений - прибора (инструмента, аппаратуры)")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].VerticalAlignment = VerticalAlignment.Center;

      // Column 0 is not merged and reuses the row-number heading from section 1.
      t1.Rows[ir].Cells[0].Paragraphs.First()
          .Append("№ п/п")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // Numbering row for section 2, merged in the same right-to-left order as its header so each
      // number sits under its heading.
      ++ir;

      // The numbers 4 down to 1 are written right to left: 4 in the block starting at column 5 and
      // 1 in column 0.
      t1.Rows[ir].MergeCellsEmpty(5, 8);
      t1.Rows[ir].Cells[5].Paragraphs.First()
          .Append("4")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[5].VerticalAlignment = VerticalAlignment.Center;

      t1.Rows[ir].MergeCellsEmpty(3, 4);
      t1.Rows[ir].Cells[3].Paragraphs.First()
          .Append("3")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[3].VerticalAlignment = VerticalAlignment.Center;

      t1.Rows[ir].MergeCellsEmpty(1, 2);
      t1.Rows[ir].Cells[1].Paragraphs.First()
          .Append("2")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[1].VerticalAlignment = VerticalAlignment.Center;

      // Column 0 of the section-2 numbering row gets 1; after this, ir points at index 8 plus the
      // GeoList count.
      t1.Rows[ir].Cells[0].Paragraphs.First()
          .Append("1")
          .Font(fontfamilyMain).FontSize(copshrift).Bold().Alignment = Alignment.center;
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // One row per IzmList entry after the section-2 numbering row. Each row repeats the header's
      // right-to-left merge pattern before anything is written into it.
      for (int i = 0; i < aInputData.IzmList.Row.Count; i++)
      {
        ++ir;

        // Merges the widest block first, so the merges to its left further down still find columns
        // 3, 4, 1 and 2 at their original indexes.
        t1.Rows[ir].MergeCellsEmpty(5, 8);
        // Col[3] goes to the block over columns 5 to 8, Col[2] to columns 3 and 4, Col[1] to
        // columns 1 and 2, and Col[0] to column 0; fields after Col[3] are not read.
        t1.Rows[ir].Cells[5].Paragraphs.First()
            .Append(PB(aInputData.IzmList.Row[i].Col[3]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[5].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].MergeCellsEmpty(3, 4);
        // Col[2] fills the merged columns 3 and 4 under the serial-number heading.
        t1.Rows[ir].Cells[3].Paragraphs.First()
            .Append(PB(aInputData.IzmList.Row[i].Col[2]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        t1.Rows[ir].MergeCellsEmpty(1, 2);
        // Col[1] fills the widest block, columns 1 and 2, under the device-type heading.
        t1.Rows[ir].Cells[1].Paragraphs.First()
            .Append(PB(aInputData.IzmList.Row[i].Col[1]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

        // Column 0 takes Col[0] from the entry, as in section 1, not a counter.
        t1.Rows[ir].Cells[0].Paragraphs.First()
            .Append(PB(aInputData.IzmList.Row[i].Col[0]))
            .Font(fontfamilyMain).FontSize(copshrift).Italic().Alignment = Alignment.left;
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
        t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      }

      // After the last IzmList row, ir equals countrow − 1, the closing row whose height was
      // already set right after the widths.
      ++ir;

      //Последняя строка
      t1.Rows[ir].MergeCellsEmpty(0, 8);
      // The closing row is one merged cell holding a single space in regular weight, with no bold
      // or italic.
      t1.Rows[ir].Cells[0].Paragraphs.First()
          .Append(" ")
          .Font(fontfamilyMain).FontSize(copshrift)
          .Alignment = Alignment.left;
      // Only left and right SetBorder calls are made here, unlike the four calls made on content
      // cells.
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      t1.Rows[ir].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // Assigns the same height already given to row countrow − 1 at the start, one tenth of
      // column 0's width (37.795277 / 10).
      t1.Rows[ir].Height = 3.7795277f;

      //Добавляем пустой абзац после таблицы
      Paragraph temppar = document.InsertParagraph(" ");
      // Font size 1 and zero spacing before, after and around the paragraph keep it as small as
      // these settings allow.
      temppar.Font(fontfamilyMain).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
      temppar.LineSpacing = 0f;
      // Besides the LineSpacing property just above, SetLineSpacing with LineSpacingType.Line is
      // also called with 0, so both line-spacing settings the code touches are zero.
      temppar.SetLineSpacing(LineSpacingType.Line, 0f);

    }
  }
}
