/*
 * Builds a single framed table in a Word document through the Novacode DocX API, listing survey
 * network points and then the measuring instruments used, and follows it with a near-zero-height
 * spacer paragraph. DOCX_InputData2 fixes the row count up front from the sizes of GeoList and
 * IzmList in aInputData. It then moves one row cursor down through the title, the section 1 header
 * block, one row per point, the section 2 header block, one row per instrument and a thin closing
 * row. Every cell gets its font, four borders and vertical centring individually. Horizontal
 * merges inside a row always go from the highest column down, because each merge shortens that
 * row's cell list and moves later indices.
 */
using System;
using System.Linq;
using Novacode;
using System.Drawing;
using kiCommonType;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Builds one table with two sections: the survey network points (section 1) and the
        /// measuring instruments (section 2). It has 9 columns and a fixed row count, followed by a
        /// tiny spacer paragraph. Each GeoList row must provide Col[0]..Col[8]. Each IzmList row
        /// must provide Col[0]..Col[3].
        /// </summary>
        public void DOCX_InputData2(DocX document, InputData_NMP aInputData, Boolean markbeg, Boolean markend, DateTime dateend)
        {
            // Ten fixed rows: the title, the section 1 heading, three column-header rows, the
            // section 1 number row, the section 2 heading, the section 2 header row, the section 2
            // number row, and the closing row. Data rows add one each. With 3 points and 2
            // instruments that gives 15 rows. The cursor k must end exactly on rowcount - 1, so
            // adding or removing a fixed row means changing the 10 as well.
            Int32 rowcount = (10 + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count);
            // Column indices 0..8 used below assume exactly 9 columns.
            Novacode.Table t = document.AddTable(rowcount, 9);
            // AddTable only creates the table. Right alignment, the TableNormal design and the
            // auto-fit mode are set on t first, and InsertTable then places it in the document.
            // Every later change, widths included, goes through t2, the table object that
            // InsertTable returns.
            t.Alignment = Alignment.right;
            // TableNormal supplies no grid lines here, so every visible line comes from the
            // SetBorder calls made cell by cell below. A cell that skips a side shows no line
            // there unless its neighbour draws one.
            t.Design = TableDesign.TableNormal;
            // ColumnWidth makes the cell widths assigned in the loop below decide the column
            // sizes, rather than sizing columns to their text.
            t.AutoFit = AutoFit.ColumnWidth;
            //Параметры ячеек
            
            Novacode.Table t2 = document.InsertTable(t);
        
            // Widths are set on every row before any merge, so merged cells inherit consistent
            // column widths.
            for (Int32 n = 0; n < rowcount; n++)
            {
                // Rows are kept whole on one page, so a point or instrument line never splits
                // across a page break.
                t2.Rows[n].BreakAcrossPages = false;
                // 37.795... is 1 cm at 96 units per inch (96 / 2.54). The 75.59 columns are 2 cm
                // and the 113.39 column is 3 cm, giving 17 cm in total.
                t2.Rows[n].Cells[0].Width = 37.7952766418457;
                // Column 0 is 1 cm, column 2 is 3 cm and the other seven columns (1 and 3 to 8)
                // are 2 cm each, so a full row is 1 + 3 + 7 × 2 = 18 cm. Every merged span later
                // adds up from these. Columns 6..8 come to 6 cm and 4..5 to 4 cm. In section 2 the
                // spans 1..2, 3..4 and 5..8 come to 5, 4 and 8 cm.
                t2.Rows[n].Cells[1].Width = 75.5905532836914;
                t2.Rows[n].Cells[2].Width = 113.38583374023438;
                t2.Rows[n].Cells[3].Width = 75.5905532836914;
                t2.Rows[n].Cells[4].Width = 75.5905532836914;
                t2.Rows[n].Cells[5].Width = 75.5905532836914;
                t2.Rows[n].Cells[6].Width = 75.5905532836914;
                t2.Rows[n].Cells[7].Width = 75.5905532836914;
                // All nine Cells indices are valid here for every row, because no merge has run
                // yet. Once a row is merged horizontally its cell list gets shorter, and these
                // same indices would point elsewhere.
                t2.Rows[n].Cells[8].Width = 75.5905532836914;
            }
            // The closing row is 0.1 cm high (3.7795 = 37.795 / 10). It only caps the table's side
            // borders.
            t2.Rows[rowcount - 1].Height = 3.7795276641845703;
                //Строки
            t2.Rows[0].MergeCellsEmpty(0, 8);
            // Append returns the paragraph, so the font, size, bold and alignment calls apply to
            // the appended text. The final assignment sets the paragraph alignment.
            t2.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о пунктах геодезической сети и средствах измерений")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Bold()
                .Alignment = Alignment.center;
            // After MergeCellsEmpty(0, 8), row 0 holds a single cell, so Cells[0] is the whole
            // title row and these four borders frame the full 18 cm width. Every border in this
            // method uses the same arguments: a single line of size one, zero spacing, black.
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // 35.53 is 0.94 cm, giving the title row extra height. The section 2 heading uses the
            // same value.
            t2.Rows[0].Height = 35.52756118774414;
            // Centres the title vertically within the 0.94 cm row height set just above. The row
            // is taller than one line of 11-point text, so otherwise the text would sit at the top
            // of the cell.
            t2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // k is the row cursor. Every block advances it before writing, and its final value
            // must equal rowcount - 1.
            Int32 k = 0;
            // Row 0 is addressed by a literal index. From here on every row is reached through k,
            // which is always incremented before the block that writes it.
            k++;
            // k is 1 here: the "1." section heading spans all 9 columns.
            t2.Rows[k].MergeCellsEmpty(0, 8);
            // Section headings and all captions use 10-point bold, one point smaller than the
            // 11-point title. The point and instrument values further down use 10-point italic
            // instead.
            t2.Rows[k].Cells[0].Paragraphs.First().Append("1. Сведения о пунктах геодезической сети")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            // Row 1 is also a single merged cell, so its four borders outline the heading across
            // all nine columns.
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Unlike the title row, this row gets no explicit height, so it takes the height of
            // its one line of text.
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // k is now 2, the first of three column-header rows (2, 3, 4).
            k++;
                //Объединение при первом создании
            for (Int32 n = 0; n < 3; n++)
            {
                // All cells of the three header rows get borders and centring before merging, so
                // the merged cells keep their borders.
                for (Int32 m = 0; m < 9; m++)
                {
                    // With k = 2, the two loops touch rows 2, 3 and 4 and cells 0..8 in each, 27
                    // cells in all. No horizontal merge has happened in these rows yet, so every
                    // index still names its own grid column.
                    t2.Rows[k + n].Cells[m].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t2.Rows[k + n].Cells[m].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t2.Rows[k + n].Cells[m].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t2.Rows[k + n].Cells[m].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    t2.Rows[k + n].Cells[m].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // Columns 0..3 span all three header rows. Their captions are written once into row k.
            t2.MergeCellsInColumn(0, k, k + 2);
            // Each MergeCellsInColumn call joins one grid column over rows 2..4. The rows keep all
            // nine cells after a vertical merge, which is why row k + 2 is still addressed with
            // indices 0..8 further down.
            t2.MergeCellsInColumn(1, k, k + 2);
            t2.MergeCellsInColumn(2, k, k + 2);
            t2.MergeCellsInColumn(3, k, k + 2);
            // Columns 4 and 5 span only rows k and k+1, leaving row k+2 free for the X and Y
            // labels.
            t2.MergeCellsInColumn(4, k, k + 1);
            // Columns 4 and 5 are joined over rows 2 and 3 only. In row 4 they stay separate
            // cells, which receive the X and Y labels.
            t2.MergeCellsInColumn(5, k, k + 1);

            // Horizontal merges in row k go from the right-hand columns leftwards (6..8, then
            // 4..5). Merging the higher indices first keeps the lower cell indices unchanged for
            // the next merge and the captions.
            t2.Rows[k].MergeCellsEmpty(6, 8);
            // The survey date from GeoDate is converted to text by NullConvertorMS.DTtoSTR inside
            // the header itself.
            t2.Rows[k].Cells[6].Paragraphs.First().Append("Дата обследования " + NullConvertorMS.DTtoSTR(aInputData.GeoDate))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            // Cell 6 in row k is now the merged span of grid columns 6..8, 6 cm wide. This date
            // caption and its borders therefore cover all three condition sub-columns.
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // Row k+1, columns 6..8: the condition caption that sits over the three sub-columns in
            // row k+2.
            t2.Rows[k + 1].MergeCellsEmpty(6, 8);
            // Row k + 1 has had no horizontal merge before this one, so its indices 6..8 are still
            // the grid columns. Afterwards its cell 6 is the 6 cm span directly under the date
            // caption.
            t2.Rows[k + 1].Cells[6].Paragraphs.First().Append("Сведения о состоянии")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k + 1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k + 1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k + 1].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // Done after the 6..8 merge, so indices 4 and 5 in this row still refer to the
            // original columns.
            t2.Rows[k].MergeCellsEmpty(4, 5);
            // After the 6..8 merge and this 4..5 merge, row k reads as cells 0, 1, 2, 3, then 4
            // (grid columns 4..5, 4 cm) and 5 (grid columns 6..8). Cell 4 therefore carries the
            // coordinates caption over the X and Y columns.
            t2.Rows[k].Cells[4].Paragraphs.First().Append("Координаты, м")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            // This frame covers the 4 cm span in rows k and k + 1. The X and Y cells under it in
            // row k + 2 draw their own top edges.
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            // Caption text goes into the top cell of each vertically merged column 0..3.
            t2.Rows[k].Cells[3].Paragraphs.First().Append("Система координат пункта геодезической сети")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            // Cells 0..3 lie to the left of every horizontal merge in row k, so their indices
            // still equal grid columns. Each of these captions is written into the top cell of its
            // vertical merge over rows 2..4.
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            // This caption goes into column 2, the 3 cm column and the widest single column in the
            // grid. The trailing space in the literal is written into the cell as it stands.
            t2.Rows[k].Cells[2].Paragraphs.First().Append("Название пункта геодезической сети и тип знака ")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // The caption is written once into row k. Rows k + 1 and k + 2 of column 1 continue
            // the same vertical merge and get no text.
            t2.Rows[k].Cells[1].Paragraphs.First().Append("Вид геодезической сети")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // The running-number caption sits in the 1 cm column 0. Point rows below fill this
            // column from Col[0] of each GeoList row, not from the loop counter, so the numbering
            // shown is whatever the caller put there.
            t2.Rows[k].Cells[0].Paragraphs.First().Append("№ п/п")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Skips row k+1, whose captions were written above, to the third header row at k+2.
            k++;
            // Two increments take k from 2 to 4. Row 3 already has its only content of its own,
            // the condition caption in merged cell 6, and its cells 0..5 belong to vertical merges
            // started in row 2.
            k++;

            // Third header row: the X and Y labels under the coordinates caption, and the three
            // condition sub-columns.
            t2.Rows[k].Cells[8].Paragraphs.First().Append("марки")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            // Row 4 has no horizontal merge, so cells 4..8 are the grid columns themselves.
            // Columns 4 and 5 sit under the coordinates caption, and 6, 7 and 8 under the
            // condition caption. The labels are written from column 8 down to 4.
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].VerticalAlignment = VerticalAlignment.Center;

            // Column 7 labels the condition of the point centre. It lies between the outer-sign
            // column 6 and the marker column 8, and point rows fill these three from Col[6],
            // Col[7] and Col[8].
            t2.Rows[k].Cells[7].Paragraphs.First().Append("центра пункта")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[6].Paragraphs.First().Append("наружного знака пункта")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // Y goes to column 5 and X to column 4, so X is printed to the left of Y. Point rows
            // put Col[4] under X and Col[5] under Y.
            t2.Rows[k].Cells[5].Paragraphs.First().Append("Y")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[4].Paragraphs.First().Append("X")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            // Column 4 of row k + 2 lies outside the vertical merge that ends at row k + 1. Its
            // top border is the line between the X label and the coordinates caption above it.
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            // Cells 0..3 here are the continuation of the vertical merges. Only their side borders
            // are set again in this block.
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Column-number row (1..9), one number per column.
            k++;

            // Column numbers 1..9 are written from cell 8 down to cell 0, the same order the point
            // rows use. This row has no merges, so the order has no effect on which cell receives
            // which number.
            t2.Rows[k].Cells[8].Paragraphs.First().Append("9")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[8].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[7].Paragraphs.First().Append("8")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[6].Paragraphs.First().Append("7")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[5].Paragraphs.First().Append("6")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[4].Paragraphs.First().Append("5")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[3].Paragraphs.First().Append("4")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[2].Paragraphs.First().Append("3")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[1].Paragraphs.First().Append("2")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // With G points, this number row is row 5 and the loop below fills rows 6 through 5 +
            // G. With no points, the section 2 heading comes straight after this row.
            t2.Rows[k].Cells[0].Paragraphs.First().Append("1")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // One row per survey point, copying Col[0]..Col[8] straight into cells 0..8. An empty
            // GeoList writes no rows here and the row count still matches.
            for (Int32 n = 0; n < aInputData.GeoList.Row.Count; n++)
            {
                // k is raised before writing, so point n lands on row 6 + n. For 3 points that
                // gives rows 6, 7 and 8, and k ends at 5 + G.
                k++;

                // Each value passes through NullConvertor.DTChar before it is appended to the
                // cell.
                t2.Rows[k].Cells[8].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[8]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;

                // Data cells get all four sides, like the captions. The vertical centring call
                // sits among the border calls, and its position has no effect because it sets a
                // separate cell property.
                t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Each value goes to the grid column with the same number: Col[0] running number,
                // Col[1] network type, Col[2] point name and mark type, and Col[3] coordinate
                // system. Col[4] is X and Col[5] is Y, and Col[6], Col[7] and Col[8] give the
                // condition of the outer sign, the centre and the marker. The caller must supply
                // values in this order to match the captions.
                t2.Rows[k].Cells[7].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[7]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].Cells[6].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[6]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].Cells[5].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[5]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].Cells[4].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[4]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].Cells[3].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[3]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].Cells[2].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[2]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].Cells[1].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[1]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] is written last, after columns 8 down to 1, in the same order as the
                // caption and number rows. Section 1 data rows have no merges, so the order has no
                // effect on placement.
                t2.Rows[k].Cells[0].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.GeoList.Row[n].Col[0]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }
            // Section 2 heading, spanning all 9 columns.
            k++;
            // After G point rows, k is 6 + G, so with 3 points this heading is row 9. The whole
            // row becomes one cell, as in row 1.
            t2.Rows[k].MergeCellsEmpty(0, 8);
            t2.Rows[k].Cells[0].Paragraphs.First().Append("2. Сведения об использованных средствах измерений:")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            // As with row 1, the single merged cell carries the borders for the entire heading
            // row.
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The same 0.94 cm height as the title row.
            t2.Rows[k].Height = 35.52756118774414;

            // Section 2 uses 4 logical columns built by merging the 9 grid columns: 0 | 1..2 |
            // 3..4 | 5..8.
            k++;
            // Merging right to left (5..8, then 3..4, then 1..2) keeps cell indices 1, 3 and 5
            // pointing at the intended grid columns.
            t2.Rows[k].MergeCellsEmpty(5, 8);
            // Cell 5 here spans grid columns 5..8, 8 cm, the widest section 2 column. It holds the
            // longest caption, the details of the instrument's verification certificate or its
            // validity period.
            t2.Rows[k].Cells[5].Paragraphs.First().Append("Реквизиты свидетельства о поверке прибора (инструмента, аппаратуры) (при наличии) и (или) срок действия поверки")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            // After the 5..8 merge, the row's cells are 0..4 plus 5 for the span, so indices 3 and
            // 4 still name grid columns 3 and 4. This merge makes a 4 cm cell for the serial
            // number caption.
            t2.Rows[k].MergeCellsEmpty(3, 4);
            t2.Rows[k].Cells[3].Paragraphs.First().Append("Заводской или серийный номер средства измерений")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            // After this last merge the row holds four cells: 0, 1 (grid 1..2, 5 cm), 2 (grid
            // 3..4) and 3 (grid 5..8). The 3..4 span was written as Cells[3] above only because it
            // was addressed before this merge shifted the indices.
            t2.Rows[k].MergeCellsEmpty(1, 2);
            t2.Rows[k].Cells[1].Paragraphs.First().Append("Наименование и обозначение типа средства измерений - прибора (инструмента, аппаратуры)")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Column 0 is never merged in section 2, so it keeps its 1 cm width and lines up with
            // the number column of section 1.
            t2.Rows[k].Cells[0].Paragraphs.First().Append("№ п/п")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Bold()
                .Alignment = Alignment.center;
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // k moves from the header row, 7 + G, to the number row, 8 + G. With 3 points those
            // are rows 10 and 11.
            k++;

            // Number row for section 2 with the same 0 | 1..2 | 3..4 | 5..8 layout. After the
            // merges, the numbers 1..4 label the logical columns, not grid columns.
            t2.Rows[k].MergeCellsEmpty(5, 8);
            // This row uses the same merge sequence as the header row: 5..8, then 3..4, then 1..2,
            // each merge done just before its cell is written. Merging 1..2 first would shift the
            // later spans one index to the left.
            t2.Rows[k].Cells[5].Paragraphs.First().Append("4")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].MergeCellsEmpty(3, 4);
            t2.Rows[k].Cells[3].Paragraphs.First().Append("3")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].MergeCellsEmpty(1, 2);
            t2.Rows[k].Cells[1].Paragraphs.First().Append("2")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[k].Cells[0].Paragraphs.First().Append("1")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // One row per instrument. Col[0], Col[1], Col[2] and Col[3] go to logical columns 0,
            // 1..2, 3..4 and 5..8. Each row repeats the merges in the same right-to-left order. An
            // empty IzmList writes no rows here.
            for (Int32 n = 0; n < aInputData.IzmList.Row.Count; n++)
            {
                // Instrument n lands on row 9 + G + n. With 3 points and 2 instruments these are
                // rows 12 and 13, and k ends at 8 + G + I.
                k++;
                t2.Rows[k].MergeCellsEmpty(5, 8);
                // Values also map right to left: Col[3] into the 5..8 span, Col[2] into 3..4,
                // Col[1] into 1..2 and Col[0] into column 0. By the captions these are the
                // verification details, the serial number, the instrument type and the running
                // number.
                t2.Rows[k].Cells[5].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.IzmList.Row[n].Col[3]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // In every instrument row this merge must come after 5..8 and before 1..2. In any
                // other order, indices 3 and 5 would no longer address the grid columns the header
                // row uses, and values would fall under the wrong captions.
                t2.Rows[k].MergeCellsEmpty(3, 4);
                t2.Rows[k].Cells[3].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.IzmList.Row[n].Col[2]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[k].MergeCellsEmpty(1, 2);
                t2.Rows[k].Cells[1].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.IzmList.Row[n].Col[1]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Cells[0] is grid column 0 whatever merges came before, because every merge in
                // this row starts at column 1 or higher.
                t2.Rows[k].Cells[0].Paragraphs.First().Append(kiCommonType.NullConvertorMS.DTChar(aInputData.IzmList.Row[n].Col[0]))
                .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Italic()
                .Alignment = Alignment.left;
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            //Последняя стока
            k++;
            // Closing row, which must land on rowcount - 1. Its height was already set to 0.1 cm,
            // and it is set again below.
            t2.Rows[k].MergeCellsEmpty(0, 8);
            // A single space keeps the cell from being empty, so its font size applies to the
            // row's content.
            t2.Rows[k].Cells[0].Paragraphs.First().Append(" ")
            .Font(new FontFamily("Times New Roman"))
            .FontSize(10)
            .Alignment = Alignment.left;
            // Only the left and right borders are set on this row.
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // No top or bottom border is set on this thin row, so it draws only two short vertical
            // strokes at the table's outer edges. Its top edge is the bottom border of the last
            // instrument row, or of the section 2 number row when IzmList is empty.
            t2.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // k equals rowcount - 1 here, the same row whose height was set before any text was
            // written. With 3 points and 2 instruments, both assignments address row 14.
            t2.Rows[k].Height = 3.7795276641845703;

            // A 1-point spacer paragraph with no spacing after the table. It keeps whatever is
            // inserted next from sitting directly against the table while adding almost no height.
            Paragraph p = document.InsertParagraph(" ")
                .Font(new FontFamily("Times New Roman"))
                .FontSize(1)
                .Spacing(0)
                .SpacingAfter(0)
                .SpacingBefore(0);
            // p is the paragraph returned by InsertParagraph, already at 1 point with zero spacing
            // before and after. The remaining line-spacing settings act on it directly.
            p.LineSpacing = 0;
            // Line spacing is zeroed both through the property and through SetLineSpacing, to keep
            // the spacer as small as possible.
            p.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
