/*
 * Renders the measurements-and-calculations section of the PrintObjOKS9 output into a DocX
 * document as one table fed by the three row lists of a CalcData_NMP. The row total is fixed from
 * the list sizes before anything is written. The table is then added, inserted and filled top to
 * bottom through one shared row cursor, kr, which every header row and every data loop advances.
 * Each row repeats the same steps: merge cells, append styled text, then set borders, vertical
 * alignment and width. After the table, a paragraph of almost no height is inserted, so anything
 * appended next starts below it.
 */
using System.Linq;
using Novacode;
using System.Drawing;
using garveRo;
namespace norviVo
{
    public partial class PrintObjOKS9
    {

        /// <summary>
        /// Writes the measurements-and-calculations section as one five-column table. The table has
        /// a title row, a method block with one row per MetodList row, an accuracy block for the
        /// object with one row per TochList row, an accuracy block for parts with one row per
        /// TochPartList row, and a closing spacer row. Text from eonnum is appended straight after
        /// the title text, so any separator must already be in eonnum. markbeg is taken but not
        /// read here. When markend is set, the end bookmark goes into the first cell of the last
        /// data row of the TochPartList block, or of the TochList block when TochPartList is empty.
        /// </summary>
        public void DOCX_CalcData(Novacode.DocX document, CalcData_NMP aCalcData, bool markbeg, bool markend, string eonnum)
        {
            // The table is created once with a fixed row count and never grows, so karow must be
            // final before AddTable. karow also bounds the width loop, which is why every row,
            // headers included, gets the base widths.
            int karow;

            // The 11 fixed rows are the title, four rows of block 1 (its caption, column header,
            // column numbering plus the title counted above), three rows each for blocks 2 and 3,
            // and the closing spacer. For example, 2 method rows, 5 point rows and 0 part rows
            // give 11 + 2 + 5 + 0 = 18 rows. Every kr++ below must match this count, or Rows[kr]
            // runs past the end of the table.
            karow = 11  + aCalcData.MetodList.Row.Count + aCalcData.TochList.Row.Count + aCalcData.TochPartList.Row.Count;

            // The table is built with all five columns and then inserted. All later formatting
            // goes through tabins, the table returned by InsertTable, and not through table1.
            Novacode.Table table1 = document.AddTable(karow, 5);
            // These table-level settings are applied to table1 before it is inserted, and tabins
            // is not given them again. Alignment.center centres the table between the margins,
            // TableGrid supplies the grid style, and AutoFit.Window fits the table to the page
            // width.
            table1.Alignment = Novacode.Alignment.center;
            table1.Design = Novacode.TableDesign.TableGrid;
            table1.AutoFit = Novacode.AutoFit.Window;

            // InsertTable appends the table at the end of the document body, so this section
            // follows whatever the caller wrote before this call. Calling the method twice
            // produces two separate tables.
            Novacode.Table tabins = document.InsertTable(table1);
            // pin is used only at the very end, for the spacer paragraph placed after the table.
            Novacode.Paragraph pin;
            // kr is the row cursor shared by all blocks, and j only drives the width loop. zn,
            // declared later, indexes the list rows.
            int kr, j;
            // Widths follow 96 units per inch, so 2 cm = 2 / 2.54 * 96 ≈ 75.59 and 4 cm ≈ 151.18.
            // The full row is 2 + 4 * 4 = 18 cm. Rows are kept whole so that no row is split
            // across a page break.
            for (j = 0; j < karow; j++)
            {
                // This runs in the same pass as the widths, with j from 0 to karow - 1, so no row
                // is missed. For an 18-row table that is rows 0 to 17, covering header, numbering
                // and data rows alike.
                tabins.Rows[j].BreakAcrossPages = false;
                // All five cells get their base widths here, before any merge. The blocks below
                // set the width again on cells that keep their column and set a larger width on
                // each merged cell.
                tabins.Rows[j].Cells[0].Width = 75.5905532836914; //2 cm 
                tabins.Rows[j].Cells[1].Width = 151.1811065673828; //4 cm
                tabins.Rows[j].Cells[2].Width = 151.1811065673828; //4 cm
                tabins.Rows[j].Cells[3].Width = 151.1811065673828; //4 cm
                tabins.Rows[j].Cells[4].Width = 151.1811065673828; //4 cm
            }
            // kr is the index of the row being filled. Each block below advances it by one before
            // writing, so after each block kr points at that block's last row.
            kr = 0; //Пишем заголовок

            // Merging columns 0 to 4 leaves one cell spanning the row, so only Cells[0] is
            // formatted afterwards. The height 35.53 is about 0.94 cm at 96 units per inch.
            tabins.Rows[kr].MergeCellsEmpty(0, 4);//объелиняем все остальные ячейки
            // Append adds the title as a new run, and the Font, FontSize and Bold calls after it
            // style that run, while Alignment is a paragraph property. eonnum is concatenated as
            // is: with " №1" the text ends "...расчетах №1". A null eonnum leaves the title text
            // unchanged, because C# concatenation treats null as nothing.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("Сведения о выполненных измерениях и расчетах" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Each side of the merged title cell gets its own single black line of size one with
            // zero spacing, on top of the TableGrid style. The four calls each set a different
            // side, so their order does not matter.
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Height is set on the row, not on the cell. The title and the three block captions
            // all use 35.53, while header, numbering and data rows get no explicit height.
            tabins.Rows[kr].Height = 35.52756118774414;
            // Centring vertically places the title text in the middle of the taller 35.53 row.
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // kr becomes 1, the caption row of block 1.
            kr++;
            tabins.Rows[kr].MergeCellsEmpty(0, 4);//объединяем все остальные ячейки
            // Block captions use 10 pt, one point smaller than the 11 pt title. Like the title,
            // they are bold and centred in a single merged cell.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("1. Метод определения координат характерных точек контура объекта недвижимости, части (частей) объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Height = 35.52756118774414;
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // kr becomes 2, the column header row of block 1.
            kr++;
            // After merging 2 to 4, Cells[2] spans three 4 cm columns. Its width is therefore
            // reset to 453.54, which is 12 cm (3 * 151.18). Cells 0 and 1 keep their 2 cm and 4 cm
            // widths.
            tabins.Rows[kr].MergeCellsEmpty(2, 4);//объединяем все остальные ячейки
            // Header cells get bold, centred 10 pt text and are filled in the order 2, 1, 0. Every
            // header cell gets all four borders, unlike the data rows below.
            tabins.Rows[kr].Cells[2].Paragraphs.First().Append("Метод определения координат").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[2].Width = 453.5433349609375;

            // Cells[1] is the 4 cm point-number column. The same label appears again in the
            // headers of blocks 2 and 3, so a wording change has to be made in three places.
            tabins.Rows[kr].Cells[1].Paragraphs.First().Append("Номера характерных точек контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // 151.18 repeats the 4 cm set in the width loop, so this column has the same width in
            // the header, numbering and data rows.
            tabins.Rows[kr].Cells[1].Width = 151.1811065673828;

            // Cells[0] is the 2 cm contour-number column, which is the leftmost column in all
            // three blocks.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("Номер контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[0].Width = 75.5905532836914;

            // kr becomes 3, the numbering row. In the 18-row example with two method rows, the
            // method data then fills rows 4 and 5.
            kr++;
            // The same 2-to-4 merge as in the header row keeps this numbering row aligned, column
            // for column, with the header above it.
            tabins.Rows[kr].MergeCellsEmpty(2, 4);//объединяем все остальные ячейки
            // This row numbers the columns 1, 2, 3 to match the header row above. Column 3 numbers
            // the merged cell.
            tabins.Rows[kr].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[2].Width = 453.5433349609375;

            // The numbers are fixed bold literals and are not computed. If a column is added to a
            // block, its numbering row has to be edited by hand.
            tabins.Rows[kr].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[1].Width = 151.1811065673828;

            // The leftmost number is written last, in the same right-to-left order used in the
            // header row.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[0].Width = 75.5905532836914;

            // zn is reused as the index of all three data loops. Each for statement resets it to
            // 0, so no value carries over from one block to the next.
            int zn;
            // One row per MetodList row. Col[0], Col[1] and Col[2] go into cells 0, 1 and 2, so
            // each row needs at least three columns. An empty list writes no rows here, and the
            // header is followed directly by block 2.
            for (zn = 0; zn < aCalcData.MetodList.Row.Count; zn++)
            {
                // kr is advanced at the start of each pass, so the first method row lands right
                // after the numbering row. With three method rows, kr takes the values 4, 5 and 6
                // and is left at 6, the last data row, for the block 2 caption to advance from.
                kr++;
                // The merge must come before the text is written, so that Cells[2] is the wide
                // cell that receives Col[2].
                tabins.Rows[kr].MergeCellsEmpty(2, 4);//объединяем все остальные ячейки
                // Data text is italic and left-aligned, unlike the bold, centred headers. Each Col
                // value goes through PB before Append. Col[2] lands in the merged cell, which
                // holds the method text.
                tabins.Rows[kr].Cells[2].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[zn].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // The 12 cm width is set on every data row, matching the header and numbering
                // rows, so the merged column lines up through the whole block.
                tabins.Rows[kr].Cells[2].Width = 453.5433349609375;
                // The right border is set only on the last data row of the block. Other rows only
                // get the left side again. Top and bottom borders are set on every row.
                if (zn == aCalcData.MetodList.Row.Count - 1)
                    tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Col[1] goes, through PB, into the 4 cm point-number cell with the same italic,
                // left-aligned formatting.
                tabins.Rows[kr].Cells[1].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[zn].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[1].Width = 151.1811065673828;
                // The last-row test compares against Count - 1 of the same list the loop walks.
                // With one method row, zn is 0 and Count - 1 is 0, so that single row takes the
                // right-border branch for every cell. With three rows, only zn = 2 does.
                if (zn == aCalcData.MetodList.Row.Count - 1)
                    tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Column 0 is written last in each row, so the row text order on the page does not
                // depend on the order of these calls.
                tabins.Rows[kr].Cells[0].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[zn].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                // Cell 0 gets the same top, bottom and left borders as the other data cells in its
                // row.
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // 75.59 repeats the 2 cm contour-column width from the width loop.
                tabins.Rows[kr].Cells[0].Width = 75.5905532836914;
                // This is the same last-row test as for cells 1 and 2, so cell 0 follows the same
                // border pattern as the rest of its row.
                if (zn == aCalcData.MetodList.Row.Count - 1)
                    tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));


            }

            // Block 2 has the same three-column layout as block 1: contour number 2 cm, point
            // numbers 4 cm, formulas in the merged 12 cm cell.
            kr++;
            // kr now points one past block 1. If MetodList is empty, the loop never ran and kr was
            // still 3, so the block 2 caption lands on row 4, directly under the numbering row.
            tabins.Rows[kr].MergeCellsEmpty(0, 4);//объелиняем все остальные ячейки
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("2. Точность определения координат характерных точек контура объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The caption height matches the title and the block 1 caption, so all captions in the
            // section have the same height.
            tabins.Rows[kr].Height = 35.52756118774414;

            kr++;
            tabins.Rows[kr].MergeCellsEmpty(2, 4);//объединяем все остальные ячейки
            // Block 2's headers follow block 1's layout, but the wide merged cell now holds the
            // header of the formula column for Mt, in metres, in place of the method column.
            tabins.Rows[kr].Cells[2].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[2].Width = 453.5433349609375;

            // This is the same point-number header label as in blocks 1 and 3, in the 4 cm column.
            tabins.Rows[kr].Cells[1].Paragraphs.First().Append("Номера характерных точек контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[1].Width = 151.1811065673828;

            // This is the same contour-number header as in block 1.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("Номер контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[0].Width = 75.5905532836914;

            // kr moves to block 2's numbering row, and the TochList rows start directly below it.
            kr++;
            tabins.Rows[kr].MergeCellsEmpty(2, 4);//объединяем все остальные ячейки
            // The column numbers restart at 1 to 3 for each block rather than continuing from
            // block 1.
            tabins.Rows[kr].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[2].Width = 453.5433349609375;

            tabins.Rows[kr].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[1].Width = 151.1811065673828;

            // As in block 1, cell 0's number is written last, after cells 2 and 1.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[0].Width = 75.5905532836914;

            // One row per TochList row, using Col[0] to Col[2] as in block 1. Here every row gets
            // a right border on each cell.
            for (zn = 0; zn < aCalcData.TochList.Row.Count; zn++)
            {
                // kr advances before each TochList row is written. In the 18-row example, two
                // method rows leave block 2's numbering on row 8, so five TochList rows fill rows
                // 9 to 13.
                kr++;
                tabins.Rows[kr].MergeCellsEmpty(2, 4);//объединяем все остальные ячейки
                // Col[2] holds the formula text and goes, through PB, into the merged 12 cm cell.
                tabins.Rows[kr].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochList.Row[zn].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[2].Width = 453.5433349609375;
                if (zn == aCalcData.TochList.Row.Count - 1)
                    tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Col[1] fills the point-number cell.
                tabins.Rows[kr].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochList.Row[zn].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[1].Width = 151.1811065673828;
                if (zn == aCalcData.TochList.Row.Count - 1)
                    tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Col[0] is written before the bookmark check below, so any bookmark ends up after
                // this text in the same paragraph.
                tabins.Rows[kr].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochList.Row[zn].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[0].Width = 75.5905532836914;
                // On the last TochList row with markend set and TochPartList empty, the end bookmark
                // is added to the contour-number cell. When TochList is empty, this block adds no bookmark.
                if (zn == aCalcData.TochList.Row.Count - 1)
                {
                    // On the last TochList row, cell 0 gets its right border here, before the
                    // bookmark check runs.
                    tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    // The TochPartList.Row.Count == 0 test means only one of the two end-bookmark
                    // sites can run. With markend set, five TochList rows and no part rows, the
                    // bookmark goes into row 13 of the 18-row example. With any part rows, it is
                    // left to block 3. AppendBookmark adds it at the end of the cell's first
                    // paragraph, after the Col[0] text.
                    if (markend && aCalcData.TochPartList.Row.Count == 0)
                        tabins.Rows[kr].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00004");
                }
                else
                    tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            }

            // kr moves to block 3's caption row. With no TochList rows, this row follows block 2's
            // numbering row directly.
            kr++;
            tabins.Rows[kr].MergeCellsEmpty(0, 4);//объелиняем все остальные ячейки
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("3. Точность определения координат характерных точек контура части (частей) объекта недвижимости").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This uses the same caption height as the other block captions.
            tabins.Rows[kr].Height = 35.52756118774414;


            // kr moves to block 3's header row.
            kr++;
            // Block 3 adds a part-designation column, so only columns 3 and 4 are merged. The
            // formula cell then spans two 4 cm columns: 302.36 = 8 cm (2 * 151.18). The four
            // widths still total 2 + 4 + 4 + 8 = 18 cm.
            tabins.Rows[kr].MergeCellsEmpty(3, 4);//объединяем все остальные ячейки
            // The formula header text is the same as in block 2, but here it sits in Cells[3],
            // because Cells[2] is used by the new part column.
            tabins.Rows[kr].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[3].Width = 302.3622131347656;

            // In this block Cells[2] is an ordinary 4 cm column for the part number or
            // designation, not the wide merged cell it is in blocks 1 and 2. Code that reads or
            // writes Cells[2] must take into account which block it is in.
            tabins.Rows[kr].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // 151.18 keeps the part column at the same 4 cm as the point-number column.
            tabins.Rows[kr].Cells[2].Width = 151.1811065673828;

            // This is the point-number header, with the same label as in blocks 1 and 2.
            tabins.Rows[kr].Cells[1].Paragraphs.First().Append("Номера характерных точек контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[1].Width = 151.1811065673828;

            // This is the contour-number header, as in the earlier blocks.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("Номер контура").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[0].Width = 75.5905532836914;

            // kr moves to block 3's numbering row, and the part data rows start directly below it.
            kr++;
            tabins.Rows[kr].MergeCellsEmpty(3, 4);//объединяем все остальные ячейки
            // The numbering goes up to 4 here because block 3 shows four visible columns.
            tabins.Rows[kr].Cells[3].Paragraphs.First().Append("4").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // The numbering cell for column 4 gets the same 8 cm width as the formula header above
            // it.
            tabins.Rows[kr].Cells[3].Width = 302.3622131347656;

            // Here 3 numbers the part column, whereas in blocks 1 and 2 it numbered the merged
            // method or formula cell.
            tabins.Rows[kr].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[2].Width = 151.1811065673828;

            tabins.Rows[kr].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[1].Width = 151.1811065673828;

            tabins.Rows[kr].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Cells[0].Width = 75.5905532836914;

            // One row per TochPartList row. Cells 0 to 3 take Col[0] to Col[3], so each row needs
            // at least four columns.
            for (zn = 0; zn < aCalcData.TochPartList.Row.Count; zn++)
            {
                // kr advances before each part row. With two method rows, five TochList rows and
                // three part rows, karow is 21. Rows 0 to 3 hold the title and block 1 headers, 4
                // and 5 the methods, 6 to 8 the block 2 headers, 9 to 13 the points, 14 to 16 the
                // block 3 headers, and 17 to 19 the parts, which leaves row 20 for the spacer.
                kr++;
                tabins.Rows[kr].MergeCellsEmpty(3, 4);//объединяем все остальные ячейки
                // Col[3], the formula text, goes into the merged 8 cm cell. Part rows therefore
                // need one more column than the rows of the other two lists.
                tabins.Rows[kr].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[zn].Col[3])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[3].Width = 302.3622131347656;
                if (zn == aCalcData.TochPartList.Row.Count - 1)
                    tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Col[2] is the part number or designation, written into the 4 cm part column.
                tabins.Rows[kr].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[zn].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[2].Width = 151.1811065673828;
                if (zn == aCalcData.TochPartList.Row.Count - 1)
                    tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Col[1] fills the point-number cell.
                tabins.Rows[kr].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[zn].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[1].Width = 151.1811065673828;
                if (zn == aCalcData.TochPartList.Row.Count - 1)
                    tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                else
                    tabins.Rows[kr].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                // Col[0] fills the contour-number cell before any bookmark is appended.
                tabins.Rows[kr].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[zn].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                tabins.Rows[kr].Cells[0].Width = 75.5905532836914;
                // With markend set, the name "_TOREF$END$00004" is appended after the last
                // TochPartList row, and the TochList block then adds none.
                if (zn == aCalcData.TochPartList.Row.Count - 1)
                {
                    // On the last part row, cell 0 gets its right border first, then the optional
                    // end bookmark.
                    tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                    // No TochPartList check is needed here, because reaching this line means the
                    // list is non-empty, so the TochList block skipped its bookmark. If both lists
                    // are empty, neither site runs and markend writes no bookmark.
                    if (markend)
                        tabins.Rows[kr].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00004");
                }
                else
                    tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            }

            // The closing row spans all columns and gets only top and bottom borders. Its height
            // 3.78 is 1 mm at 96 units per inch, which closes the table with a thin ruled strip.
            kr++;
            // kr now lands on karow - 1, for example row 20 in the 21-row example, which is the
            // only row left. Merging 0 to 4 turns it into one full-width strip.
            tabins.Rows[kr].MergeCellsEmpty(0, 4);//объелиняем все остальные ячейки
            // The merged cell gets a single space in plain 10 pt, with no bold or italic.
            tabins.Rows[kr].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            tabins.Rows[kr].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tabins.Rows[kr].Height = 3.7795276641845703;
            // This paragraph with a 1-point font and zero spacing sits after the table. It keeps
            // whatever is inserted next from being placed directly against the table, while taking
            // almost no vertical space.
            pin = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // pin is the paragraph returned at the end of the Font, FontSize and Spacing chain, so
            // the line-spacing settings apply to the same paragraph that was just inserted.
            pin.LineSpacing = 0f;
            // Line spacing is set to zero both through the property and through SetLineSpacing, so
            // the paragraph is as short as the library allows.
            pin.SetLineSpacing(LineSpacingType.Line, 0f);
        }
    }

}
