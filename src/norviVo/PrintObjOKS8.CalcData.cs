/*
 * Adds one five-column table to the end of a DOCX document, holding coordinate methods, point
 * accuracy for the object's contour and point accuracy for its parts. The row count is computed
 * first from the three lists. A single index then walks the rows from top to bottom, filling fixed
 * heading rows and one row per list entry. Every row starts with the same five widths. Rows that
 * merge trailing cells then set the merged cell to the width it replaced. A tiny paragraph after
 * the table keeps it apart from what comes next.
 */
using System;
using System.Linq;
using Novacode;
using System.Drawing;

namespace norviVo
{
  public partial class PrintObjOKS8
  {
    /// <summary>
    /// Builds the "measurements and calculations" table and inserts it at the end of the document.
    /// It has a fixed frame of 11 rows: a title, three section headings, three column-heading rows,
    /// three column-number rows and a closing row. It also has one row per entry in MetodList,
    /// TochList and TochPartList. eonnum is appended to the title text as given. When markend is
    /// set, a bookmark is put in the first cell of the last data row of the second and third lists.
    /// </summary>
    public void DOCX_CalcData(DocX document, CalcData_NMP aCalcData, bool markbeg, bool markend, string eonnum)
    {
      // MetodList, TochList and TochPartList and their Row collections are all read before
      // AddTable, so a null among them throws while the document is still untouched.
      Int32 rcount = 0;
      // The 11 is the count of fixed rows, and every rk increment below must stay within rcount.
      // If a fixed row is added or removed without changing this number, the table is either short
      // of rows (an index error on Rows[rk]) or ends with empty rows.
      rcount = 11 + aCalcData.MetodList.Row.Count + aCalcData.TochList.Row.Count + aCalcData.TochPartList.Row.Count;
      // There are five physical columns, so sections can merge different spans: sections 1 and 2
      // merge columns 2–4 into one cell, and section 3 merges only columns 3–4.
      Novacode.Table tbl = document.AddTable(rcount, 5);
      // Layout settings go on the table before it is inserted. From InsertTable on, every edit
      // goes through tbl2, the object the insert returns, and tbl is not touched again.
      tbl.Alignment = Alignment.right;
      // All visible lines come from the per-cell SetBorder calls below, so a cell side that gets
      // no call shows no line.
      tbl.Design = TableDesign.TableNormal;
      // ColumnWidth autofit keeps the widths given cell by cell below instead of sizing columns to
      // their text.
      tbl.AutoFit = AutoFit.ColumnWidth;
      //Вставка таблиц 
      Novacode.Table tbl2 = document.InsertTable(tbl);
      // Sets the default widths for every row before any merging. The merged cells below override
      // their own width.
      for (Int32 j = 0; j < rcount; j++)
      {
        // Keeps each row whole on one page, so a multi-line formula cell is never split across
        // pages.
        tbl2.Rows[j].BreakAcrossPages = false;
        // The width 151.18 is exactly twice 75.59, so the number column is half the width of the
        // other columns.
        tbl2.Rows[j].Cells[0].Width = 75.5905532836914;
        // The five default widths add up to 75.59 + 4 × 151.18 = 680.31. Every merged layout below
        // keeps that total, so the table edges line up in all rows.
        tbl2.Rows[j].Cells[1].Width = 151.1811065673828;
        tbl2.Rows[j].Cells[2].Width = 151.1811065673828;
        tbl2.Rows[j].Cells[3].Width = 151.1811065673828;
        // These widths only set each row's starting state. A row whose cells are merged later
        // overwrites one width for each cell that remains.
        tbl2.Rows[j].Cells[4].Width = 151.1811065673828;
      }

      // rk is the index of the row being filled. Fixed rows advance it after they are filled,
      // while the data loops advance it before filling. After each loop, rk therefore points at
      // the last row written.
      Int32 rk = 0;
      // The first four cells are merged before writing, so Cells[0] then refers to the single cell
      // that spans the whole table width.
      tbl2.Rows[rk].MergeCellsEmpty(0, 4);
      // Because the row is merged first, this text goes into the one full-width cell. String
      // concatenation turns a null eonnum into nothing, so the title then reads as the bare
      // heading.
      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("Сведения о выполненных измерениях и расчетах" + eonnum)
                                   .Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
      // All four borders go on the merged cell and so frame the whole title row. Every heading and
      // column-number cell below uses the same four-border pattern.
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      // Rows spanning the full width share this fixed height. Header and data rows get no height
      // and grow with their text.
      tbl2.Rows[rk].Height = 35.52756118774414;
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center; rk = rk + 1;


      // rk is now 1. With M, T and P as the sizes of the three lists, the walk is: title 0,
      // section 1 rows 1–3, method rows 4 to 3+M, section 2 rows 4+M to 6+M, point rows up to
      // 6+M+T, section 3 rows 7+M+T to 9+M+T, part rows up to 9+M+T+P, and the closing row at
      // 10+M+T+P, which is rcount − 1.
      tbl2.Rows[rk].MergeCellsEmpty(0, 4);
      // The section heading uses size 10 against the title's 11, and is otherwise built like the
      // title row.
      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("1. Метод определения координат характерных точек контура объекта недвижимости, части (частей) объекта недвижимости")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Height = 35.52756118774414;
      // rk moves to 2, the first column-heading row.
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center; rk = rk + 1;


      // After cells 2–4 are merged, this row has only cells 0, 1 and 2. Cell 2's width is set to
      // 453.54, which is 3 × 151.18, to match the three columns it replaced.
      tbl2.Rows[rk].MergeCellsEmpty(2, 4);
      // Cells are filled from the merged cell 2 back to cell 0. The order does not matter once the
      // merge is done, but the merge must come first so that index 2 means the merged cell.
      tbl2.Rows[rk].Cells[2].Paragraphs.First().Append("Метод определения координат")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      // This merged width keeps the row total at 680.31: 75.59 + 151.18 + 453.54.
      tbl2.Rows[rk].Cells[2].Width = 453.5433349609375;

      // Cells 1 and 0 get their default widths written again, so each cell of the row carries an
      // explicit width after the merge changed the cell count.
      tbl2.Rows[rk].Cells[1].Paragraphs.First().Append("Номера характерных точек контура")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("Номер контура")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // rk moves to 3, the column-number row.
      tbl2.Rows[rk].Cells[0].Width = 75.5905532836914; rk = rk + 1;

      // The same 2–4 merge as in the heading row keeps the numbers under the same three visible
      // columns.
      tbl2.Rows[rk].MergeCellsEmpty(2, 4);
      // The column-number row under the headings. Its numbers 1–3 refer to the three visible
      // columns, not to the five physical ones.
      tbl2.Rows[rk].Cells[2].Paragraphs.First().Append("3")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[2].Width = 453.5433349609375;

      // Column numbers are bold and centred like the headings, with all four borders set.
      tbl2.Rows[rk].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("1")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // No rk increment follows this fixed row, unlike the heading rows, because the method loop
      // steps rk before it writes.
      tbl2.Rows[rk].Cells[0].Width = 75.5905532836914;

      // One row per method entry. Each entry needs at least three Col values (0–2). An empty
      // MetodList adds no rows, and the row count above also drops by zero, so the indexes stay
      // aligned.
      for (Int32 j = 0; j < aCalcData.MetodList.Row.Count; j++)
      {
        // The first entry goes to row 4, and entry j to row 4 + j.
        rk = rk + 1;
        tbl2.Rows[rk].MergeCellsEmpty(2, 4);
        // Col[2] is the method text, Col[1] the point numbers and Col[0] the contour number, in
        // the order of the headings. Each value goes through PB before it is appended.
        tbl2.Rows[rk].Cells[2].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[j].Col[2]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[2].Width = 453.5433349609375;
        // Only the last entry gets a bottom border. Other entries only repeat the top border, so
        // section 1 is closed once, under its final row.
        if (j == aCalcData.MetodList.Row.Count - 1)
          tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        // Data text is italic and left-aligned, while headings are bold and centred.
        tbl2.Rows[rk].Cells[1].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[j].Col[1]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;
        // Cells 1 and 0 follow the same last-entry rule. With three entries, rows 4 and 5 have
        // open bottoms and row 6 closes all three cells.
        if (j == aCalcData.MetodList.Row.Count - 1)
          tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        tbl2.Rows[rk].Cells[0].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[j].Col[0]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        // Each cell also gets its top border on every entry, so two neighbouring entries are
        // divided by the lower row's top border.
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[0].Width = 75.5905532836914;
        if (j == aCalcData.MetodList.Row.Count - 1)
          tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

      }

      // Section 2 heading. It uses the row right after the last method row, or right after the
      // number row when MetodList is empty.
      rk = rk + 1;
      // Merging all five cells again gives a full-width heading, as in section 1.
      tbl2.Rows[rk].MergeCellsEmpty(0, 4);
      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("2. Точность определения координат характерных точек контура объекта недвижимости")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // This heading row gets the same fixed height as the title and the section 1 heading.
      tbl2.Rows[rk].Height = 35.52756118774414;

      // The column headings for section 2 reuse the three-column shape of section 1. Only the
      // third heading differs, naming the formulas for Mt.
      rk = rk + 1;
      tbl2.Rows[rk].MergeCellsEmpty(2, 4);
      tbl2.Rows[rk].Cells[2].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[2].Width = 453.5433349609375;

      tbl2.Rows[rk].Cells[1].Paragraphs.First().Append("Номера характерных точек контура")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("Номер контура")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // rk moves to the section 2 number row at 6+M. Like the section 1 number row, it is left for
      // the loop to step past.
      tbl2.Rows[rk].Cells[0].Width = 75.5905532836914; rk = rk + 1;


      // Same 1–2–3 numbering, merge and widths as the section 1 number row.
      tbl2.Rows[rk].MergeCellsEmpty(2, 4);
      tbl2.Rows[rk].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[2].Width = 453.5433349609375;

      tbl2.Rows[rk].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[0].Width = 75.5905532836914;

      // One row per point-accuracy entry, with three Col values each (0–2). Unlike the method
      // rows, every row here gets a bottom border whether or not it is the last one.
      for (Int32 j = 0; j < aCalcData.TochList.Row.Count; j++)
      {
        // Entry j of TochList goes to row 7+M+j. With two method entries, the first point row is
        // 9.
        rk = rk + 1;
        tbl2.Rows[rk].MergeCellsEmpty(2, 4);
        // Here Col[2] holds the formula text, Col[1] the point numbers and Col[0] the contour
        // number.
        tbl2.Rows[rk].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochList.Row[j].Col[2]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        // Each cell gets both a top border and a bottom border, so every point entry is boxed on
        // its own.
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[2].Width = 453.5433349609375;
        if (j == aCalcData.TochList.Row.Count - 1)
          tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        tbl2.Rows[rk].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochList.Row[j].Col[1]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;
        if (j == aCalcData.TochList.Row.Count - 1)
          tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        tbl2.Rows[rk].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochList.Row[j].Col[0]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[0].Width = 75.5905532836914;
        // The bookmark goes after the text in the first cell of the last TochList row, and only
        // when markend is set and TochPartList is empty. An empty TochList adds no bookmark here.
        if (j == aCalcData.TochList.Row.Count - 1)
        {
          tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
          // When TochPartList has entries, the bookmark is left to the part loop, so this method
          // adds the name at most once. With TochList and TochPartList both empty, markend adds no
          // bookmark.
          if (markend && aCalcData.TochPartList.Row.Count == 0)
          { tbl2.Rows[rk].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00004"); }//добавляем закладку
        }
        else
          tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

      }

      // This is row 7+M+T, the section 3 heading.
      rk = rk + 1;
      // Section 3 heading, for the parts of the object. Its layout differs from sections 1 and 2
      // because it adds a column for the part number.
      tbl2.Rows[rk].MergeCellsEmpty(0, 4);
      // Same frame and fixed height as the other section headings; only the text differs.
      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("3. Точность определения координат характерных точек контура части (частей) объекта недвижимости")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Height = 35.52756118774414;

      // The four-column header of section 3 is at row 8+M+T.
      rk = rk + 1;
      // Only cells 3–4 are merged here, leaving four cells: contour, points, part, and formula.
      // The merged cell is 302.36 wide, which is 2 × 151.18.
      tbl2.Rows[rk].MergeCellsEmpty(3, 4);
      tbl2.Rows[rk].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].VerticalAlignment = VerticalAlignment.Center;
      // The row widths now sum to 75.59 + 151.18 + 151.18 + 302.36 = 680.31, the same total as the
      // three-column rows.
      tbl2.Rows[rk].Cells[3].Width = 302.3622131347656;

      // Cell 2 held the merged formula column in sections 1 and 2, but here it holds the part
      // number. Data placed by Col index in this section follows this section's own order.
      tbl2.Rows[rk].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      // The part-number and point-number columns are both 151.18, and the contour column stays at
      // 75.59 as in the other sections.
      tbl2.Rows[rk].Cells[2].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[1].Paragraphs.First().Append("Номера характерных точек контура")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("Номер контура")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // rk moves to 9+M+T, the section 3 number row.
      tbl2.Rows[rk].Cells[0].Width = 75.5905532836914; rk = rk + 1;

      // The column-number row for section 3 runs from 1 to 4 because this section has four visible
      // columns.
      tbl2.Rows[rk].MergeCellsEmpty(3, 4);
      // The same 3–4 merge is repeated so the numbers align with the header above.
      tbl2.Rows[rk].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[3].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[3].Width = 302.3622131347656;


      tbl2.Rows[rk].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[2].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;

      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      // Again no rk increment follows, so the part loop can step first.
      tbl2.Rows[rk].Cells[0].Width = 75.5905532836914;


      // One row per part-accuracy entry. Each entry needs at least four Col values (0–3), one more
      // than the other two lists.
      for (Int32 j = 0; j < aCalcData.TochPartList.Row.Count; j++)
      {
        // Entry j of TochPartList goes to row 10+M+T+j.
        rk = rk + 1;
        tbl2.Rows[rk].MergeCellsEmpty(3, 4);
        // Col[3] is the formula, Col[2] the part number, Col[1] the point numbers and Col[0] the
        // contour number, matching header numbers 4 down to 1.
        tbl2.Rows[rk].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[j].Col[3]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[3].VerticalAlignment = VerticalAlignment.Center;
        // The merged formula cell keeps the 302.36 width of its header, so data and header columns
        // line up.
        tbl2.Rows[rk].Cells[3].Width = 302.3622131347656;
        if (j == aCalcData.TochPartList.Row.Count - 1)
          tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        tbl2.Rows[rk].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[j].Col[2]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[2].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[2].Width = 151.1811065673828;
        if (j == aCalcData.TochPartList.Row.Count - 1)
          tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        tbl2.Rows[rk].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[j].Col[1]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[1].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[1].Width = 151.1811065673828;
        if (j == aCalcData.TochPartList.Row.Count - 1)
          tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        else
          tbl2.Rows[rk].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

        tbl2.Rows[rk].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[j].Col[0]))
                                     .Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
        tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
        tbl2.Rows[rk].Cells[0].Width = 75.5905532836914;
        // The same bookmark name as in the TochList loop is appended when markend is set. This
        // time it goes on the last part row.
        if (j == aCalcData.TochPartList.Row.Count - 1)
        {
          tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
          // Only markend is checked here. This is the last list, so its final row is always the
          // table's last data row.
          if (markend)
          { tbl2.Rows[rk].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00004"); }//добавляем закладку
        }
        else
          tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

      }

      // The closing row spans all five columns. It has side borders only and a small fixed height,
      // so the table's outer frame continues below the last data row without a visible empty line.
      rk = rk + 1;
      // With M = 2, T = 3 and P = 0, rcount is 16 and this closing row is index 15, the table's
      // last row.
      tbl2.Rows[rk].MergeCellsEmpty(0, 4);
      tbl2.Rows[rk].Cells[0].Paragraphs.First().Append(" ")
                                   .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
      tbl2.Rows[rk].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      tbl2.Rows[rk].Height = 3.7795276641845703;


      // A paragraph of size 1 with no spacing is placed right after the table. Word joins two
      // tables that touch into one, so this separator keeps the next inserted table apart while
      // taking up almost no vertical space.
      Novacode.Paragraph addparactc = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).
                                                               FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
      // The line spacing is set to zero in two ways, through the property and through the Line
      // type, so the separator paragraph adds no height under either setting.
      addparactc.LineSpacing = 0;
      // After this the method returns. The table and this separator paragraph are the only items
      // it inserts into the document.
      addparactc.SetLineSpacing(LineSpacingType.Line, 0);


      //Конец Таблица

    }
  }
}
