/*
 * Builds one nine-column Word table at the end of a DocX document, listing geodetic network points
 * and then the measuring instruments used, and adds a nearly invisible paragraph after it. The row
 * count is fixed up front from the sizes of the two input lists, and every row gets its cell
 * widths before any merging. A single cursor variable then walks the rows from top to bottom: the
 * title, then section 1 with a three-row header, a column-number row and one row per GeoList
 * entry. Section 2 follows with its header, its number row and one row per IzmList entry, and a
 * thin closing row ends the table. Header text is bold and centred, data text is italic and
 * left-aligned, and most cells that receive text get single black borders on all four sides. The
 * cursor must end exactly on the last allocated row, so the fixed row count and the number of
 * row++ steps have to change together.
 */
using System;
using System.Drawing;
using System.Linq;
using Novacode;


namespace norviVo
{
    /// <summary>
    /// Класс формирующий вывод документа в формат ОКС
    /// </summary>
    public partial class PrintObjOKS9
    {

        /// <summary>
        /// Writes the whole table in one pass and returns nothing; the result is the table left in
        /// document. eonnum is appended to the title. aInputData, GeoList and IzmList must be
        /// non-null, because the first statement dereferences them before anything is added to the
        /// document. An exception raised after the table has been inserted, for example by a short
        /// Col collection, leaves a partly filled table in the document.
        /// </summary>
        public void DOCX_InputDataBuilding2(DocX document, InputData_NMP aInputData, Boolean markbeg, Boolean markend, DateTime dateend, string eonnum)
        {

            // The 10 fixed rows are the title, the section 1 caption, three header rows, the 1–9
            // number row, the section 2 caption, its header row, its 1–4 number row and the
            // closing row. With 3 GeoList rows and 2 IzmList rows this gives 15 rows, indices 0 to
            // 14, and two empty lists give the 10-row skeleton. Adding or removing a fixed row
            // below without changing the 10 makes Rows[row] run past the end or leaves rows blank.
            int total_row_num = 10 + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count;
            // In section 1 each of the nine columns is its own field. In section 2 they are joined
            // into four spans: 0, 1–2, 3–4 and 5–8.
            Table table = document.AddTable(total_row_num, 9);
            // The table is right-aligned and uses the plain TableNormal design, so its visible
            // lines come from the borders set on each cell below. ColumnWidth autofit goes
            // together with the explicit widths assigned in the next loop.
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table at the end of the document body and returns the Table
            // that every later call works on. The local variable table is not used again.
            Table t = document.InsertTable(table);

            // Runs before any merge, while each row is still addressed with all nine cells, so
            // every column index from 0 to 8 is valid here.
            for (int rowindex = 0; rowindex < total_row_num; rowindex++)
            {
                // Keeps each row on a single page: a row that does not fit moves whole to the next
                // page instead of being split.
                t.Rows[rowindex].BreakAcrossPages = false;


                // The widths are in the ratio 1:2:3:2:2:2:2:2:2. Column 0 is 37.795…, column 2 is
                // three times that and the rest are twice that, about 680.3 in total, eighteen
                // times the first width. The same widths are set on every row so the merged spans
                // line up across both sections.
                t.Rows[rowindex].Cells[0].Width = 37.7952766418457;
                t.Rows[rowindex].Cells[1].Width = 75.5905532836914;
                t.Rows[rowindex].Cells[2].Width = 113.38583374023438;
                t.Rows[rowindex].Cells[3].Width = 75.5905532836914;
                t.Rows[rowindex].Cells[4].Width = 75.5905532836914;
                t.Rows[rowindex].Cells[5].Width = 75.5905532836914;
                t.Rows[rowindex].Cells[6].Width = 75.5905532836914;
                t.Rows[rowindex].Cells[7].Width = 75.5905532836914;
                t.Rows[rowindex].Cells[8].Width = 75.5905532836914;

            }


            // Index total_row_num - 1 is the closing row written last; with 3 geo and 2 instrument
            // rows it is 14. Its height is a tenth of the column-0 width, and the same value is
            // assigned again when that row is filled.
            t.Rows[total_row_num-1].Height = 3.7795276641845703; //Высота последней строки



            // Row 0 becomes one cell across all nine columns, and the span is addressed through
            // Cells[0] from here on.
            t.Rows[0].MergeCellsEmpty(0, 8);
            // Append adds the text to the cell's existing first paragraph. Font, FontSize and Bold
            // format that appended text, and Alignment applies to the whole paragraph. eonnum is
            // joined directly to the caption with no separator, and a null eonnum adds nothing
            // because C# string concatenation treats null as empty. Constructing
            // System.Drawing.FontFamily for a font that is not installed throws ArgumentException,
            // and the same constructor is called for every cell below.
            t.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о пунктах геодезической сети и средствах измерений" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
           
            // This four-sided single black border, with BorderSize.one and spacing 0, is the
            // pattern repeated for text cells throughout the table.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            
            // The title row gets a fixed height, and the same value is used again for the section
            // 2 caption row.
            t.Rows[0].Height = 35.52756118774414;
            // Vertical centring is set on the merged span. Text first, then borders, then vertical
            // alignment is the order used for most cells below.
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Таблица 1
            int row = 0;

            // Row 1 holds the section 1 caption across the full width, formatted like the title
            // but at 10 points.
            row++; t.Rows[row].MergeCellsEmpty(0, 8);
            t.Rows[row].Cells[0].Paragraphs.First().Append("1. Сведения о пунктах геодезической сети").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            // The cursor now points at row 2, the first of three header rows (2, 3 and 4). All 27
            // cells in the block get four borders and centred vertical alignment before any merge,
            // while every cell index is still valid.
            row++; //три строки
            for (int i = 0; i < 3; i++) { for (int j = 0; j < 9; j++ ) { 
                t.Rows[row + i].Cells[j].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + i].Cells[j].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + i].Cells[j].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + i].Cells[j].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row + i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
            } }
            // Columns 0–3 are merged vertically over all three header rows. Columns 4 and 5 are
            // merged only over the first two, which leaves row 4's cells 4 and 5 free for the X
            // and Y captions.
            t.MergeCellsInColumn(0, row, row+2);
            t.MergeCellsInColumn(1, row, row+2);
            t.MergeCellsInColumn(2, row, row+2);
            t.MergeCellsInColumn(3, row, row + 2);
            t.MergeCellsInColumn(4, row, row+1);
            t.MergeCellsInColumn(5, row, row+1);
            // Row 2 is merged from right to left, 6–8 first and then 4–5 further down. Each merge
            // therefore touches only cells to the right of every index still used later, and
            // Cells[4], [3], [2], [1] and [0] keep their positions whether or not a merge removes
            // the absorbed cells.
            t.Rows[row].MergeCellsEmpty(6, 8);

            // The 6–8 span carries the survey date. aInputData.GeoDate is turned into text by
            // kiCommonType.NullConvertorMS.DTtoSTR and appended after the caption.
            t.Rows[row].Cells[6].Paragraphs.First().Append("Дата обследования "+kiCommonType.NullConvertorMS.DTtoSTR(aInputData.GeoDate)).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            // Row 3 gets its own 6–8 span under the date, captioned with the state heading; the
            // three sub-columns under it are labelled in row 4.
            t.Rows[row+1].MergeCellsEmpty(6, 8);
            t.Rows[row + 1].Cells[6].Paragraphs.First().Append("Сведения о состоянии").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row + 1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row + 1].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // Columns 4–5 of row 2 become the shared "Coordinates, m" caption over X and Y. Both
            // columns were already merged vertically with row 3 by the column step above.
            t.Rows[row].MergeCellsEmpty(4, 5);
            t.Rows[row].Cells[4].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
         
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            // The captions for columns 3 down to 0 go into the top cell of each vertical merge, so
            // each one spans all three header rows.
            t.Rows[row].Cells[3].Paragraphs.First().Append("Система координат пункта геодезической сети").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            // Column 2, the widest, holds the point name and sign type; its caption text ends with
            // a space.
            t.Rows[row].Cells[2].Paragraphs.First().Append("Название пункта геодезической сети и тип знака ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[1].Paragraphs.First().Append("Вид геодезической сети").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
      
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Column 0, the narrowest, holds the sequence number in both sections. In section 1
            // its caption spans the three header rows through the vertical merge.
            t.Rows[row].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // по две строки
            row++;row++;
            // After the two increments the cursor skips row 3, which is already filled, and lands
            // on row 4, the bottom header row, where columns 4–8 are labelled one by one.
            t.Rows[row].Cells[8].Paragraphs.First().Append("марки").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;

            // Columns 6–8 under the state heading are labelled outer sign, point centre and marks,
            // and GeoList columns 6, 7 and 8 fill them in the data rows.
            t.Rows[row].Cells[7].Paragraphs.First().Append("центра пункта").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[6].Paragraphs.First().Append("наружного знака пункта").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            // Y goes in column 5 and X in column 4, so X comes first when reading left to right.
            // GeoList columns 4 and 5 feed these two cells in the data rows.
            t.Rows[row].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[4].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;

            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            // Cells 0–3 of row 4 are the bottom parts of the vertical merges and get no text. The
            // loop at the start of the header block already gave them all four borders, and here
            // only the left and right ones are assigned again.
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));




            // Row 5 numbers the nine columns 1 to 9, written right to left like the rows above.
            // This row has no merges, so the order has no effect on the indices.
            row++;
            t.Rows[row].Cells[8].Paragraphs.First().Append("9").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
        
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[6].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
          
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[5].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
          
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
        
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
          
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            // Writes one table row per GeoList entry, at indices 6 to 5 + Count. An empty list
            // writes nothing, and section 2 then starts at row 6.
            for (int i = 0; i < aInputData.GeoList.Row.Count; i++)
            {
                row++;
                // Entry column k goes to table cell k, from 8 down to 0, so each GeoList row must
                // supply Col[0] through Col[8]. Each value passes through PB before being
                // appended. Data cells are italic and left-aligned, unlike the bold centred
                // headers.
                t.Rows[row].Cells[8].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[8])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[8].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[7].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[7].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[6].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[6].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[5].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[4].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[4].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[3].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[2].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].Cells[1].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] fills the column captioned as the sequence number. The method generates
                // no numbering of its own, so whatever the entry holds is what appears.
                t.Rows[row].Cells[0].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            }



            // The section 2 caption row comes right after the last geo row, at index 6 + GeoList
            // count; with 3 geo rows that is row 9. It spans all nine columns.
            row++;
            t.Rows[row].MergeCellsEmpty(0, 8);
            t.Rows[row].Cells[0].Paragraphs.First().Append("2. Сведения об использованных средствах измерений:").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
          
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The caption row gets the same height as the document title row.
            t.Rows[row].Height = 35.52756118774414;


            // Row 7 + GeoList count holds the section 2 column captions. The spans are merged
            // right to left (5–8, then 3–4, then 1–2), and text goes into each span's first cell
            // straight after its merge, so no lower index shifts before it is used.
            row++;
            t.Rows[row].MergeCellsEmpty(5, 8);
            // Span 5–8 is captioned for the verification certificate details, 3–4 for the serial
            // number, 1–2 for the instrument name and type, and column 0 for the sequence number.
            t.Rows[row].Cells[5].Paragraphs.First().Append("Реквизиты свидетельства о поверке прибора (инструмента, аппаратуры) (при наличии) и (или) срок действия поверки").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;

            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].MergeCellsEmpty(3, 4);
            t.Rows[row].Cells[3].Paragraphs.First().Append("Заводской или серийный номер средства измерений").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].MergeCellsEmpty(1, 2);
            t.Rows[row].Cells[1].Paragraphs.First().Append("Наименование и обозначение типа средства измерений - прибора (инструмента, аппаратуры)").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[0].Paragraphs.First().Append("№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 8 + GeoList count numbers the four section 2 spans 1 to 4. It repeats the
            // caption row's merges so each number sits under its caption.
            row++;
            t.Rows[row].MergeCellsEmpty(5, 8);
            t.Rows[row].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;

            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].MergeCellsEmpty(3, 4);
            t.Rows[row].Cells[3].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].MergeCellsEmpty(1, 2);
            t.Rows[row].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;

            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[row].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
           
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Writes one row per IzmList entry, starting at index 9 + GeoList count; with 3 geo
            // rows and 2 instruments they are rows 12 and 13. Each row repeats the four-span merge
            // itself, because every row's cells start unmerged.
            for (int i = 0; i < aInputData.IzmList.Row.Count; i++)
            {
                row++;
                t.Rows[row].MergeCellsEmpty(5, 8);
                // Entry columns map onto the spans from right to left: Col[3] to 5–8, Col[2] to
                // 3–4, Col[1] to 1–2 and Col[0] to column 0. Each IzmList row must therefore
                // supply Col[0] through Col[3], and any further entries are not read.
                t.Rows[row].Cells[5].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[5].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].MergeCellsEmpty(3, 4);
                // Col[2] lands in span 3–4, the serial number column.
                t.Rows[row].Cells[3].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[3].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t.Rows[row].MergeCellsEmpty(1, 2);
                // Col[1] lands in span 1–2, the instrument name and type column.
                t.Rows[row].Cells[1].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;

                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0] fills the number column; cell 0 is never merged in section 2.
                t.Rows[row].Cells[0].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            }


            // The cursor is now 9 + GeoList count + IzmList count, which equals total_row_num - 1,
            // the last row allocated at the start; with 3 and 2 entries that is 14. This closing
            // row spans all nine columns.
            row++;
            t.Rows[row].MergeCellsEmpty(0, 8);
            // The merged cell gets a single space in 10-point regular type, so its paragraph is
            // not empty.
            t.Rows[row].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
           
            // Only the left and right borders are set on this row, continuing the table's side
            // edges below the last instrument row. Its height is again a tenth of the column-0
            // width.
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[row].Height = 3.7795276641845703;

            // InsertParagraph adds a paragraph holding one space at the end of the document, after
            // the table. With 1-point type and zero spacing before, after and between lines, it
            // adds as little height as these settings allow. Because of it, whatever the caller
            // inserts next is not placed directly against the table.
            var p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p.LineSpacing = 0;
            p.SetLineSpacing(LineSpacingType.Line, 0);
           



        }
    }
}
