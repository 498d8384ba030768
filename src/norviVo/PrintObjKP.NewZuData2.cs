/*
 * Writes the second section of the output into a DocX document as Word tables. First comes a fixed
 * seven-row heading table. Next come the boundary points of the first entry of aNewZuData.lstZU,
 * split into consecutive tables of at most 1000 rows each. Last comes a single table that lists
 * the points of each of that entry's parts. Every table uses the same six column widths, so the
 * tables stack as one grid, and the part table's row count is fixed up front from the parts' point
 * counts. The part table is created before the point tables but inserted after them, so it ends up
 * last in the document.
 */
using System;
using System.Drawing;
using System.Linq;
using Novacode;

namespace norviVo
{
    public partial class PrintObjKP
    {
        //----------------------------------------------------------------------
        //ВЫВОД В СЦЕНАРИЙ ВОРД
        //---------------------------------------------------------------------- 
        public void DOCX_NewZuData2(DocX document, norviVo.NewZuData_NMP aNewZuData, bool markbeg, bool markend)
        {
            // Row counter for the heading rows of the first table. It is raised once while the
            // sizes are computed, then set to 2 and stepped through rows 2 to 6 as the item and
            // column-header rows are filled.
            int StrZagSpec = 2;//Число везде
            // Rows the parts need in the part table: one title row per part plus one row per point
            // of that part, summed over every part of the first land entry.
            int nChasty = 0;
            // np is the fixed row count of the heading table. r2 is the row count of the part
            // table and is derived from nChasty, so both loops that walk the part table depend on
            // it.
            int np, r2;
            // table is the heading table as created. t1 is the instance returned by InsertTable,
            // and every later edit goes through t1.
            Table table, t1;
            // Running row index while the part table is filled. It starts at 0 and, by the way r2
            // is counted, reaches r2 - 2 after the last point row.
            int nch;
            // The part table. It is reassigned to the inserted instance before any of its rows is
            // touched.
            Table t2;
            #region Определим число строк
            StrZagSpec++;
            // Counts part rows from lstZU[0] only. For two parts with 3 and 4 points, nChasty
            // becomes (1 + 3) + (1 + 4) = 9 and r2 = 2 + 9 + 3 = 14: four heading rows, nine part
            // rows and one spacer row. With no parts, nChasty stays 0 and r2 is 5.
            for (int i = 0; i < aNewZuData.lstZU[0].lstCZU.Count; i++)
            {
                // One title row for the part itself.
                nChasty++;
                // Plus one row for each point of the part.
                for (int j = 0; j < aNewZuData.lstZU[0].lstCZU[i].PointList6.Row.Count; j++) nChasty++;
            }
            //Вывод НВ
            np = 7;

            //Число строк общее
            r2 = 2 + nChasty + 3;
            #endregion
            //Добавляем таблицу с np строками и 6 колонками
            table = document.AddTable(np, 6);
            // Right-aligned table with the plain design. Columns follow the cell widths set below
            // rather than the width of their content.
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;

            // The part table is sized now but only placed into the document after all point
            // tables, so it comes last in the output. Its rows are later reached by direct index,
            // which is why the count must be exact before filling.
            t2 = document.AddTable(r2, 6);
            t2.Alignment = Alignment.right;
            t2.Design = TableDesign.TableNormal;
            t2.AutoFit = AutoFit.ColumnWidth;
            // InsertTable appends the table at the end of the document body and returns the
            // inserted instance. Rows are edited through t1 so the changes show up in the
            // document.
            t1 = document.InsertTable(table);
            // Every row of the heading table gets the same six widths as the point tables and the
            // part table, so the columns of all tables line up vertically in the printed result.
            for (int i = 0; i < np; i++)
            {
                // The row is kept whole on one page and is not split at a page break.
                t1.Rows[i].BreakAcrossPages = false;
                // The first three columns (designation, X, Y) share one width and the last three
                // (method, error, description) share a wider one. The same pair of values is
                // repeated in every table of this method.
                t1.Rows[i].Cells[0].Width = 94.48818969726562;
                t1.Rows[i].Cells[1].Width = 94.48818969726562;
                t1.Rows[i].Cells[2].Width = 94.48818969726562;
                t1.Rows[i].Cells[3].Width = 132.28346252441406;
                t1.Rows[i].Cells[4].Width = 132.28346252441406;
                t1.Rows[i].Cells[5].Width = 132.28346252441406;
            }
            // Row 0 becomes a single cell spanning all six columns, so only Cells[0] is addressed
            // in this row afterwards.
            t1.Rows[0].MergeCellsEmpty(0, 5);
            // Append returns the paragraph for chained formatting, and the final Alignment
            // assignment applies to that same paragraph. Here the section label is centred in
            // 12-point Times New Roman.
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Раздел 2").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(12)
                .Alignment = Alignment.center;

            // Vertical centring inside the merged cell.
            t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Row 1 is also merged across all six columns and holds the bold 14-point section
            // title.
            t1.Rows[1].MergeCellsEmpty(0, 5);
            t1.Rows[1].Cells[0].Paragraphs.First().Append("Сведения о местоположении границ объекта").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(14)
                .Bold()
                .Alignment = Alignment.center;
            // A full box border is set around the title cell. Row 0 gets no borders, so the
            // section label stands above the ruled grid.
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Fixed row height. The same value is used for the item rows of this table and for the
            // item 3 heading of the part table.
            t1.Rows[1].Height = 35.52756118774414;
            t1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Marks this row as a table header row in the Word output.
            t1.Rows[1].TableHeader = true;

            //1s-ого Раздел
            StrZagSpec = 2;
            //1
            t1.Rows[StrZagSpec].MergeCellsEmpty(0, 5);
            // Row 2 holds the item 1 label in bold 11-point text. The coordinate system value is
            // then appended to the same paragraph, so label and value sit on one line.
            t1.Rows[StrZagSpec].Cells[0].Paragraphs.First().Append("1. Система координат  ").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.left;
            // Second run of the same paragraph: the Kat value of the first land entry, passed
            // through PB, in 14-point italic underlined text. The differing format sets the value
            // apart from the label.
            t1.Rows[StrZagSpec].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].Kat)).
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(14)
                .Italic()
                .UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            // Full border around the merged row, as on every ruled row of these tables.
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Same fixed height as the title row.
            t1.Rows[StrZagSpec].Height = 35.52756118774414;
            t1.Rows[StrZagSpec].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            //2
            StrZagSpec++;
            // Row 3 is merged across all six columns for the bold item 2 label, which introduces
            // the point tables inserted after this heading table.
            t1.Rows[StrZagSpec].MergeCellsEmpty(0, 5);
            // Plain label with no data value appended, unlike item 1.
            t1.Rows[StrZagSpec].Cells[0].Paragraphs.First().Append("2. Сведения о характерных точках границ объекта").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.left;
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Height = 35.52756118774414;
            t1.Rows[StrZagSpec].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            //Заголовок
            StrZagSpec++;
            // Rows 4 and 5 form a two-line column header. Columns 5, 4, 3 and 0 are merged
            // vertically over both rows, while columns 1 and 2 are merged horizontally in row 4
            // only, leaving row 5 free for the X and Y captions.
            t1.MergeCellsInColumn(5, StrZagSpec, StrZagSpec + 1);
            // Text goes into the upper cell of the vertical merge, which is the cell that shows
            // the merged content.
            t1.Rows[StrZagSpec].Cells[5].Paragraphs.First().Append("Описание обозначения точки на местности (при наличии)").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            // The upper half of the merge gets all four borders.
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            // The lower half of the merge gets side borders only. Its bottom edge meets the
            // numbering row, whose cells carry a top border.
            t1.Rows[StrZagSpec + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));



            // Same two-row merge and border pattern for the error column.
            t1.MergeCellsInColumn(4, StrZagSpec, StrZagSpec + 1);
            // Caption of the error column.
            t1.Rows[StrZagSpec].Cells[4].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[StrZagSpec + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


            // Same two-row merge and border pattern for the method column.
            t1.MergeCellsInColumn(3, StrZagSpec, StrZagSpec + 1);
            // Caption of the method column.
            t1.Rows[StrZagSpec].Cells[3].Paragraphs.First().Append("Метод определения координат характерной точки ").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[StrZagSpec + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Columns 1 and 2 of row 4 are joined into one cell for the shared coordinates
            // caption. Columns 5, 4 and 3 of this row were handled before this merge, while the
            // row still had its six cells, and the joined cell is reached afterwards as Cells[1].
            t1.Rows[StrZagSpec].MergeCellsEmpty(1, 2);
            // The shared caption spans the X and Y captions placed in the row below.
            t1.Rows[StrZagSpec].Cells[1].Paragraphs.First().Append("Координаты, м").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Column 0 is merged over both header rows. It lies left of the horizontal merge, so
            // its index is the same before and after that merge.
            t1.MergeCellsInColumn(0, StrZagSpec, StrZagSpec + 1);
            // Caption of the point designation column.
            t1.Rows[StrZagSpec].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границы").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Side borders on the lower half of the column 0 merge, matching the other vertically
            // merged columns.
            t1.Rows[StrZagSpec+1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec+1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Row 5 is the second header line. Only columns 1 and 2 receive text; the other
            // columns are lower halves of vertical merges.
            StrZagSpec++;
            // Column 2 is captioned Y and column 1 X. The data rows below put Col[1] under X and
            // Col[2] under Y.
            t1.Rows[StrZagSpec].Cells[2].Paragraphs.First().Append("Y").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // X caption under the left half of the coordinates cell.
            t1.Rows[StrZagSpec].Cells[1].Paragraphs.First().Append("X").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            //Чередование номеров
            StrZagSpec++;
            // Row 6 is filled from column 5 down to column 0. Each cell gets its number in bold,
            // centred, and a full border.
            t1.Rows[StrZagSpec].Cells[5].Paragraphs.First().Append("6").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            // Number 5 for the error column.
            t1.Rows[StrZagSpec].Cells[4].Paragraphs.First().Append("5").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // Number 4 for the method column.
            t1.Rows[StrZagSpec].Cells[3].Paragraphs.First().Append("4").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // Number 3 for the Y column.
            t1.Rows[StrZagSpec].Cells[2].Paragraphs.First().Append("3").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // Number 2 for the X column.
            t1.Rows[StrZagSpec].Cells[1].Paragraphs.First().Append("2").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Number 1 for the designation column closes the heading table.
            t1.Rows[StrZagSpec].Cells[0].Paragraphs.First().Append("1").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[StrZagSpec].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            //Формируем таблицу с записями или таблицы по 1000 записей      
            int Vs = 1000; //не больше 1000          
            // Number of point tables: the point count divided by Vs, rounded up. For 2500 points,
            // 2500 / 1000 = 2, and since 2 * 1000 < 2500, ch becomes 3. With exactly 2000 points
            // ch stays 2. With no points ch is 0 and no point table is inserted at all.
            int ch = aNewZuData.lstZU[0].PointList6.Row.Count / Vs;
            // Adds one table for the remainder whenever the integer division left points over.
            if (ch * Vs < aNewZuData.lstZU[0].PointList6.Row.Count) ch++; //Слишком маленький отдел - округляем к большему
            // Each pass writes one slice [n0, n1) of the first entry's points into its own table.
            // Each new table is appended right after the previous one, so the slices follow the
            // heading table in order.
            for (int kFragm1 = 0; kFragm1 < ch; kFragm1++)
            {

                // For 2500 points the slices are [0, 1000), [1000, 2000) and [2000, 2500).
                int n0 = kFragm1 * Vs; int n1 = (kFragm1 + 1) * Vs;
                // The last slice is cut at the end of the list, so it can be shorter than Vs.
                if (n1 > aNewZuData.lstZU[0].PointList6.Row.Count) n1 = aNewZuData.lstZU[0].PointList6.Row.Count;
                // Rows in this slice and so the row count of its table. In the 2500-point example
                // this is 500 for the last slice.
                int kFra = n1 - n0;

                // Exactly one table row per source row of the slice, because every source row
                // below takes one table row, whether it is printed as a data row or as a merged
                // label row.
                Table table11 = document.AddTable(kFra, 6);
                table11.Alignment = Alignment.right;
                table11.Design = TableDesign.TableNormal;
                table11.AutoFit = AutoFit.ColumnWidth;
                // Inserted at the document end at once and edited through the returned tt1.
                Table tt1 = document.InsertTable(table11);

                #region NewZU_VyvodData

                // Same row setup and widths as the heading table, so each slice continues the same
                // grid.
                for (int i = 0; i < kFra; i++)
                {
                    // The data row is kept whole on one page.
                    tt1.Rows[i].BreakAcrossPages = false;
                    tt1.Rows[i].Cells[0].Width = 94.48818969726562;
                    tt1.Rows[i].Cells[1].Width = 94.48818969726562;
                    tt1.Rows[i].Cells[2].Width = 94.48818969726562;
                    tt1.Rows[i].Cells[3].Width = 132.28346252441406;
                    tt1.Rows[i].Cells[4].Width = 132.28346252441406;
                    tt1.Rows[i].Cells[5].Width = 132.28346252441406;
                }
                // Row index within the current table. It is reset for each slice and advanced by
                // one per source row in both branches, so it equals k - n0 and ends at kFra - 1.
                int n2 = -1;

                // k indexes the full point list of the first land entry and runs only over the
                // current slice.
                for (int k = n0; k < n1; k++)
                {
                    {

                        // A row whose Col[1] is "$" and whose Col[0] is not empty is a label row
                        // and goes to the else branch. Every other row is printed as six cells.
                        // The single & evaluates both comparisons before combining them.
                        if (!((aNewZuData.lstZU[0].PointList6.Row[k].Col[1] == "$") & (aNewZuData.lstZU[0].PointList6.Row[k].Col[0] != string.Empty)))
                        {
                            // A "$" in Col[1] together with an empty Col[0] is replaced by an
                            // empty string in the source row itself. The X cell then prints blank,
                            // and the change remains in aNewZuData after this call returns.
                            if (aNewZuData.lstZU[0].PointList6.Row[k].Col[1] == "$") aNewZuData.lstZU[0].PointList6.Row[k].Col[1] = "";

                            // Next table row for this data row.
                            n2++;
                            // Cells are filled from column 5 down to column 0. Each cell takes the
                            // same column of the source row through PB, in italic 11-point
                            // left-aligned text with a full border and vertical centring.
                            tt1.Rows[n2].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[5])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                            tt1.Rows[n2].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                            // Column 4 takes Col[4] of the point row.
                            tt1.Rows[n2].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[4])).
                                Font(new System.Drawing.FontFamily("Times New Roman"))
                                .FontSize(11)
                                .Italic()
                                .Alignment = Alignment.left;
                            tt1.Rows[n2].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                            // Column 3 takes Col[3] of the point row.
                            tt1.Rows[n2].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[3])).
                                Font(new System.Drawing.FontFamily("Times New Roman"))
                                .FontSize(11)
                                .Italic()
                                .Alignment = Alignment.left;
                            tt1.Rows[n2].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                            // Column 2, under the Y caption, takes Col[2].
                            tt1.Rows[n2].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[2])).
                                Font(new System.Drawing.FontFamily("Times New Roman"))
                                .FontSize(11)
                                .Italic()
                                .Alignment = Alignment.left;
                            tt1.Rows[n2].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[2].VerticalAlignment = VerticalAlignment.Center;


                            // Column 1, under the X caption, takes Col[1], which may have just
                            // been blanked above.
                            tt1.Rows[n2].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[1])).
                                Font(new System.Drawing.FontFamily("Times New Roman"))
                                .FontSize(11)
                                .Italic()
                                .Alignment = Alignment.left;
                            tt1.Rows[n2].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                            // Column 0, the point designation, takes Col[0] and closes the row.
                            tt1.Rows[n2].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[0])).
                                Font(new System.Drawing.FontFamily("Times New Roman"))
                                .FontSize(11)
                                .Italic()
                                .Alignment = Alignment.left;
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                        }
                        else
                        {
                            // Label row. It still uses one table row, which keeps the number of
                            // used rows equal to kFra.
                            n2++;
                            // All six cells are merged so the Col[0] text spans the table width.
                            // The other columns of this source row are not printed.
                            tt1.Rows[n2].MergeCellsEmpty(0, 5);
                            // Same italic 11-point text as the data rows, but centred in the
                            // merged cell.
                            tt1.Rows[n2].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].PointList6.Row[k].Col[0])).
                                Font(new System.Drawing.FontFamily("Times New Roman"))
                                .FontSize(11)
                                .Italic()
                                .Alignment = Alignment.center;
                            // Full border around the merged label row.
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                            tt1.Rows[n2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                        }
                    }
                }
                #endregion

            }
            // The part table is inserted only now, so it follows the last point table, or the
            // heading table when there are no points. The returned instance replaces t2 because
            // edits must go to the inserted table.
            t2 = document.InsertTable(t2);
            // Every row of the part table, including the final spacer row, gets the shared six
            // widths and no page splitting. The spacer row, set just below, gets a small fixed
            // height.
            for (int i = 0; i < r2; i++)
            {
                t2.Rows[i].BreakAcrossPages = false;
                t2.Rows[i].Cells[0].Width = 94.48818969726562;
                t2.Rows[i].Cells[1].Width = 94.48818969726562;
                t2.Rows[i].Cells[2].Width = 94.48818969726562;
                t2.Rows[i].Cells[3].Width = 132.28346252441406;
                t2.Rows[i].Cells[4].Width = 132.28346252441406;
                t2.Rows[i].Cells[5].Width = 132.28346252441406;
            }
            //Дополнительный пробел
            t2.Rows[r2 - 1].Height = 3.7795276641845703;

            // Row layout of the part table: row 0 is the item 3 heading, rows 1 and 2 are the
            // two-line column header, row 3 holds the column numbers, and the parts start at row
            // 4.
            nch = 0;
            // Row 0 spans all six columns for the item 3 heading.
            t2.Rows[nch].MergeCellsEmpty(0, 5);
            // Bold, left-aligned label in the same style as items 1 and 2 of the heading table.
            t2.Rows[nch].Cells[0].Paragraphs.First().Append(@"3. Сведения о характерных точках части (частей) границы объекта").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.left;
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Same fixed height as the item rows of the heading table.
            t2.Rows[nch].Height = 35.52756118774414;
            t2.Rows[nch].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //Заголовок
            nch++;
            // Rows 1 and 2 repeat the column header of the heading table with the same merges:
            // columns 5, 4, 3 and 0 vertically, and columns 1 and 2 horizontally in row 1.
            t2.MergeCellsInColumn(5, nch, nch + 1);
            // Caption in the upper half of the vertical merge for the description column.
            t2.Rows[nch].Cells[5].Paragraphs.First().Append("Описание обозначения точки на местности (при наличии)").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            // Side borders on the lower half of the merge. Its bottom edge meets the numbering row
            // below.
            t2.Rows[nch + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Two-row merge for the error column, with the same borders as the description column.
            t2.MergeCellsInColumn(4, nch, nch + 1);
            t2.Rows[nch].Cells[4].Paragraphs.First().Append("Средняя квадратическая погрешность положения характерной точки (Mt), м").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[nch + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Two-row merge for the method column.
            t2.MergeCellsInColumn(3, nch, nch + 1);
            t2.Rows[nch].Cells[3].Paragraphs.First().Append("Метод определения координат характерной точки ").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[nch + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Columns 5, 4 and 3 of row 1 were handled before this merge. The joined coordinates
            // cell is reached afterwards as Cells[1].
            t2.Rows[nch].MergeCellsEmpty(1, 2);
            t2.Rows[nch].Cells[1].Paragraphs.First().Append("Координаты, м").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Column 0 is merged over both header rows. It lies left of the horizontal merge, so
            // its index is unchanged.
            t2.MergeCellsInColumn(0, nch, nch + 1);
            t2.Rows[nch].Cells[0].Paragraphs.First().Append("Обозначение характерных точек границы").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Side borders on the lower half of the column 0 merge.
            t2.Rows[nch + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Row 2 gets X under column 1 and Y under column 2, as in the heading table.
            nch++;
            t2.Rows[nch].Cells[2].Paragraphs.First().Append("Y").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t2.Rows[nch].Cells[1].Paragraphs.First().Append("X").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            //Чередование номеров
            nch++;
            // Row 3 holds column numbers 1 to 6, filled from column 5 down to column 0, each bold
            // and centred with a full border.
            t2.Rows[nch].Cells[5].Paragraphs.First().Append("6").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            t2.Rows[nch].Cells[4].Paragraphs.First().Append("5").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            t2.Rows[nch].Cells[3].Paragraphs.First().Append("4").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            t2.Rows[nch].Cells[2].Paragraphs.First().Append("3").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t2.Rows[nch].Cells[1].Paragraphs.First().Append("2").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Number 1 for the designation column. After this, nch is 3 and the part rows follow.
            t2.Rows[nch].Cells[0].Paragraphs.First().Append("1").
                Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nch].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //ВЫВОДИМ ПОВТОРЯЮЩИЕСЯ ФРАКЦИИ
            for (int i = 0; i < aNewZuData.lstZU[0].lstCZU.Count; i++)
            {
                // One title row per part. Parts are written in list order right after the column
                // numbers. In the two-part example, the rows are 4 (title), 5 to 7 (three points),
                // 8 (title) and 9 to 12 (four points), and row 13 is the spacer.
                nch++;

                //Часть
                t2.Rows[nch].MergeCellsEmpty(0, 5);
                // The title spans all six columns and shows the word for part followed by the
                // part's KN value, bold and left-aligned.
                t2.Rows[nch].Cells[0].Paragraphs.First().Append("Часть " + aNewZuData.lstZU[0].lstCZU[i].KN).
                    Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(11)
                    .Bold()
                    .Alignment = Alignment.left;
                // Full border around the part title row.
                t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[nch].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // Every point of the part gets its own row. Unlike the main point list, these rows
                // get no "$" check, so each one is printed as six cells.
                for (int k = 0; k < aNewZuData.lstZU[0].lstCZU[i].PointList6.Row.Count; k++)
                {
                    {
                        // Moves to the point's row. Together with the title row, this follows the
                        // nChasty count used to size the table.
                        nch++;
                        //Таблица
                        t2.Rows[nch].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[i].PointList6.Row[k].Col[5])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                        // Cells are filled from column 5 down to column 0. Each cell takes the
                        // same column of the point row through PB, in italic 11-point text with a
                        // full border.
                        t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                        // Column 4 takes Col[4] of the part point.
                        t2.Rows[nch].Cells[4].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[i].PointList6.Row[k].Col[4])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                        t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[4].VerticalAlignment = VerticalAlignment.Center;

                        // Column 3 takes Col[3] of the part point.
                        t2.Rows[nch].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[i].PointList6.Row[k].Col[3])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                        t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                        // Column 2, under Y, takes Col[2].
                        t2.Rows[nch].Cells[2].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[i].PointList6.Row[k].Col[2])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                        t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                        // Column 1, under X, takes Col[1].
                        t2.Rows[nch].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[i].PointList6.Row[k].Col[1])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                        t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                        // Column 0, the point designation, closes the row. The spacer row after
                        // the last part is left empty.
                        t2.Rows[nch].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[0].lstCZU[i].PointList6.Row[k].Col[0])).
                            Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(11)
                            .Italic()
                            .Alignment = Alignment.left;
                        t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t2.Rows[nch].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    }
                }
            }
        }
    }
}
