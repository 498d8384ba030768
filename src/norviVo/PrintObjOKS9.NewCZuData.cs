/*
 * Writes the "Сведения о части (частях) объекта недвижимости" section, information on the parts of
 * a real property object, into a Word document through the Novacode DocX library, as one bordered
 * 17-column table followed by a tiny spacer paragraph. The method first counts every row it will
 * write, creates the table with that count, inserts it at the end of the document and sets all
 * column widths, and only then fills rows. A single cursor n walks the rows from top to bottom:
 * the title, then for each entry of lstZU a fixed block plus one row per point entry, and last a
 * thin closing row. Cells are combined inside a row with MergeCellsEmpty and across the two header
 * rows with MergeCellsInColumn, so the order of the merges decides which index names which column.
 * The only change made to the input data is that some "$" markers in point entries are blanked
 * while printing.
 */
using System;
using System.Linq;
using Novacode;
using System.Drawing;

using kiCommonType;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Appends one bordered table to the end of document, sized in advance from
        /// aNewZuData.lstZU. Each part gets its number, coordinate system and zone, a contour point
        /// table, other description, area and category. Row indexes are taken from the budget
        /// computed first, so every row written must be counted there.
        /// </summary>
        public void DOCX_NewCZuData_NMP(Novacode.DocX document, NewZuData_NMP aNewZuData, bool markbeg, bool markend, string eonnum)
        {

            

            // The four counters have separate roles. n first holds the total row count used by
            // AddTable and the width loops; after the title row is written it is reset to 0 and
            // reused as the index of the last row written. i is one-based and is always read as
            // lstZU[i - 1]; j walks point entries in both the budget loop and the writing loop; ii
            // only walks rows while widths are set.
            int n, i, j, ii, nmax;

            // Row budget: one title row, then 13 fixed rows per part plus one row per entry of
            // PartZuList8.Row. The order of the increments does not match the order rows are
            // written (7 before the points, 6 after), but the total per part does. For one part
            // with 4 point rows, nmax = 1 + 13 + 4 = 18.
            nmax = 1;
            // Rows grow linearly with the data: k parts holding p1 to pk point entries need 1 +
            // 13k + (p1 + ... + pk) rows. For two parts with 4 and 2 entries, nmax = 1 + 17 + 15 =
            // 33.
            for (i = 1; i <= aNewZuData.lstZU.Count; ++i)
            {
                // Each unit stands for one row written later in the loop, so adding or removing a
                // fixed row in the writing code needs a matching increment here. With too few
                // rows, indexing Rows[n] past the last row fails. With too many, the closing text
                // lands on an earlier row while the 0.1 cm height stays on the last one.
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                // Every entry takes exactly one row in the writing loop, whichever branch it goes
                // through, so this count has to stay one per entry.
                for (j = 0; j < aNewZuData.lstZU[i - 1].PartZuList8.Row.Count; j++)
                    nmax = nmax + 1;
                // These seven increments and the six above make up the thirteen fixed rows. A part
                // with an empty PartZuList8.Row still gets all thirteen, and its numbered header
                // row is followed directly by the 1.2 heading.
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
                nmax = nmax + 1;
            }

            // The extra row is the closing row written after the loop. With 18 from the example
            // above, n = 19, parts use rows 1 to 17 and the closing row is 18. With an empty
            // lstZU, n = 2: only the title row and the closing row.
            n = nmax + 1;

            // Column widths are in pixels at 96 per inch: 75.59 is 2 cm, 56.69 is 1.5 cm, 37.80 is
            // 1 cm and 18.90 is 0.5 cm. The seventeen columns add up to 680.3, which is 18 cm.
            Novacode.Table t = document.AddTable(n, 10);
            // Right alignment puts the table against the right edge of the text column.
            t.Alignment = Novacode.Alignment.right;
            // With the TableNormal design, the lines shown in the form come from the SetBorder
            // calls made on each cell, which is why every written cell repeats its borders side by
            // side.
            t.Design = Novacode.TableDesign.TableNormal;
            // ColumnWidth fitting lets the per-cell widths set below decide the column layout
            // rather than the length of the text in each cell.
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table t1;
            // All later work goes through t1, the table returned by InsertTable and placed at the
            // end of the document; t is not touched again.
            t1 = document.InsertTable(t);

            // Widths are set before any merge, while every row still has ten separate cells, so
            // Cells[k] here is column k in every row, including the title row and the closing row.
            for (ii = 0; ii < n; ii++)
            {
                // Rows are kept whole so a merged header or a point row is not split across a
                // page.
                t1.Rows[ii].BreakAcrossPages = false;

                // The widths are picked so the spans used later come out in round sizes. In the
                // contour block, 0 is 2 cm, 1 to 2 is 37.80 + 56.69 = 94.49 px or 2.5 cm, 3 to 4
                // is 2 cm, 5 to 7 is 2 cm, 8 to 10 is 75.59 + 18.90 + 18.90 = 113.39 px or 3 cm,
                // 11 to 13 is 2.5 cm, 14 to 15 is 2 cm and 16 is 2 cm, 18 cm in all.
                t1.Rows[ii].Cells[0].Width = 75.5905532836914D;
                t1.Rows[ii].Cells[1].Width = 37.7952766418457D;
                t1.Rows[ii].Cells[2].Width = 56.69291687011719D;
                t1.Rows[ii].Cells[3].Width = 56.69291687011719D;
                t1.Rows[ii].Cells[4].Width = 18.89763832092285D;
                t1.Rows[ii].Cells[5].Width = 37.7952766418457D;
                t1.Rows[ii].Cells[6].Width = 18.89763832092285D;
                t1.Rows[ii].Cells[7].Width = 18.89763832092285D;
                // In the general block the spans are 0 at 2 cm, 1 to 6 and 7 to 13 at 226.77 px or
                // 6 cm each, and 14 to 16 at 4 cm. The coordinate row splits the width into 0 to 7
                // at 321.26 px or 8.5 cm and 8 to 16 at 9.5 cm.
                t1.Rows[ii].Cells[8].Width = 75.5905532836914D;
                t1.Rows[ii].Cells[9].Width = 18.89763832092285D;
            }

            // The table is created with 10 columns, and the other 7 are added here, giving indexes
            // 0 to 16. Every later MergeCellsEmpty(.., 16) and Cells[16] depends on this count.
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[10].Width =18.89763832092285D; }
            // Each InsertColumn adds one cell to every row, so it is followed by a loop over all n
            // rows that gives that cell its width. The new index is always one past the last,
            // running from 10 through 16.
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[11].Width =56.69291687011719D; }
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[12].Width =18.89763832092285D; }
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[13].Width =18.89763832092285D; }
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[14].Width =37.7952766418457D; }
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[15].Width =37.7952766418457D; }
            t1.InsertColumn(); for (ii = 0; ii < n; ii++) { t1.Rows[ii].Cells[16].Width =75.5905532836914D; }

            // The closing row is only 0.1 cm high. It carries the side borders down to the end of
            // the table.
            t1.Rows[n-1].Height=3.7795276641845703D;

            // After this merge the title row has a single cell, addressed as Cells[0], that covers
            // the full 18 cm.
            t1.Rows[0].MergeCellsEmpty(0, 16);
            // eonnum is appended directly after the title text with no separator, so any spacing
            // has to come with the argument.
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о части (частях) объекта недвижимости" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11.0D).Bold().Alignment = Alignment.center;
            // The merged title cell is closed on all four sides. It is the only text in the table
            // set at 11 pt; every other label and value uses 10 pt.
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // 35.53 px is 0.94 cm. The title and the fixed heading rows get this height. The
            // header pair, the numbered rows and the data rows get no height and take the space
            // their text needs.
            t1.Rows[0].Height=35.52756118774414D;
            t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // From here n is the index of the last row written. Every block increments it before
            // use, so the first part begins on row 1, directly under the title.
            n = 0;

            // Each pass writes 13 + PartZuList8.Row.Count rows, the same number the budget loop
            // added for this part. With two parts of 4 and 2 point entries, the first part takes
            // rows 1 to 17 and the second rows 18 to 32, and the closing row is 33, the last of n
            // = 34 rows.
            for (i = 1; i <= aNewZuData.lstZU.Count; ++i)
            {
                n = n + 1;
                // Each part opens with a full-width row, so consecutive parts are separated by a
                // bordered row carrying the part number.
                t1.Rows[n].MergeCellsEmpty(0, 16);
                // The label and the part number are two runs in one paragraph. Bold applies only
                // to the label run, while Alignment is a paragraph property and so also holds for
                // the appended value.
                t1.Rows[n].Cells[0].Paragraphs.First().Append("Учетный номер или обозначение части ").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.left;
                // The part number is underlined to look like a filled-in form field, as are the
                // coordinate system and zone below.
                t1.Rows[n].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(UnderlineStyle.singleLine);
                // Every full-width row, here and in the headings below, gets all four borders on
                // its single merged cell.
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Height=35.52756118774414D;
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                t1.Rows[n].MergeCellsEmpty(0, 16);
                // The 1. and 1.1. rows are fixed headings with no data from the part, and they
                // share the 0.94 cm height of the part number row.
                t1.Rows[n].Cells[0].Paragraphs.First().Append("1. Сведения о местоположении части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.left;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Height=35.52756118774414D;
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                t1.Rows[n].MergeCellsEmpty(0, 16);
                t1.Rows[n].Cells[0].Paragraphs.First().Append("1.1. Описание местоположения части объекта недвижимости в виде контура").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.left;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Height=35.52756118774414D;
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                // In a row that gets several horizontal merges, the rightmost span is merged
                // first. Merging removes cells, so the indexes of cells to the left stay valid
                // only in this order. The same right-to-left order is used in every multi-span row
                // below.
                t1.Rows[n].MergeCellsEmpty(8, 16);

                // The zone label is right-aligned in cell 8 and the coordinate system label below
                // is left-aligned in cell 0, so the two sit at the outer ends of the same line.
                t1.Rows[n].Cells[8].Paragraphs.First().Append("Зона № ").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.right;
                t1.Rows[n].Cells[8].Paragraphs.First().Append(PBP(aNewZuData.lstZU[i - 1].KN_ZON)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(UnderlineStyle.singleLine);
                // Cell 8 gets no left border and cell 0 below gets no right border, so the
                // coordinate system and the zone read as one box with no divider between them. The
                // top and bottom edges are drawn by both cells.
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(0, 7);
                t1.Rows[n].Cells[0].Paragraphs.First().Append("Система координат ").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
                // The coordinate system and zone values go through PBP, while every other data
                // value in the table goes through PB.
                t1.Rows[n].Cells[0].Paragraphs.First().Append(PBP(aNewZuData.lstZU[i - 1].KN_SK)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(UnderlineStyle.singleLine);
                // Cell 0 is now the 0 to 7 span, 8.5 cm wide, and cell 8 is the 8 to 16 span, 9.5
                // cm wide.
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The height is set once for the whole row after both merges are done.
                t1.Rows[n].Height=35.52756118774414D;

                // Row n is now the upper header row and n + 1 the lower one. Both are written in
                // this pass, and n moves past them only once the pair is complete.
                n = n + 1;
                // The two header rows are built as a pair. Each column group is merged
                // horizontally in both rows first and then merged vertically, so the cell index is
                // the same in both rows when MergeCellsInColumn runs.
                t1.MergeCellsInColumn(16, n, n + 1);
                t1.Rows[n].Cells[16].Paragraphs.First().Append("Примечание").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // The upper cell carries the text, the vertical centring and the top border of the
                // merged block.
                t1.Rows[n].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                // The lower half of a vertically merged cell keeps its own borders, so the right,
                // left and bottom sides are drawn there as well.
                t1.Rows[n + 1].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

               

                // After the horizontal merge each header row has one cell at index 14 for columns
                // 14 to 15. Column 16 was merged first, while its index was still 16.
                t1.Rows[n].MergeCellsEmpty(14, 15);
                t1.Rows[n + 1].MergeCellsEmpty(14, 15);
                // Joins cell 14 of both rows into one block two rows high. At this point that cell
                // is the 14 to 15 group in each row.
                t1.MergeCellsInColumn(14, n, n + 1);
                t1.Rows[n].Cells[14].Paragraphs.First().Append("Тип контура").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].VerticalAlignment = VerticalAlignment.Center;
                // As with column 16, the lower cell gets only its sides and bottom, so the merged
                // block is closed on all four sides.
                t1.Rows[n + 1].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));




                // Columns 11 to 13 form the 2.5 cm accuracy column, and the long bold heading
                // wraps inside it. The header pair has no fixed height, so the wrapped text sets
                // how tall the two rows are.
                t1.Rows[n].MergeCellsEmpty(11, 13);
                t1.Rows[n + 1].MergeCellsEmpty(11, 13);
                t1.MergeCellsInColumn(11, n, n + 1);
                t1.Rows[n].Cells[11].Paragraphs.First().Append("Средняя квадратическая погрешность определения координат характерных точек контура части объекта недвижимости (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                t1.Rows[n + 1].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));



                // Columns 8 to 10, at 3 cm, form the widest group in the contour block and hold
                // the heading on the formulas used for the accuracy value.
                t1.Rows[n].MergeCellsEmpty(8, 10);
                t1.Rows[n + 1].MergeCellsEmpty(8, 10);
                t1.MergeCellsInColumn(8, n, n + 1);
                t1.Rows[n].Cells[8].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности определения координат характерных точек контура (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].VerticalAlignment = VerticalAlignment.Center;
                t1.Rows[n + 1].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));



                // "Coordinates" spans only the upper row. The lower row is split into X (columns 3
                // to 4) and Y (columns 5 to 7), so this group is not merged vertically.
                t1.Rows[n].MergeCellsEmpty(3, 7);
                // Only the upper row's cell 3 now spans columns 3 to 7. In the lower row, cells 3
                // to 7 are still separate and are split into X and Y next.
                t1.Rows[n].Cells[3].Paragraphs.First().Append("Координаты, м").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].VerticalAlignment = VerticalAlignment.Center;



                // Y is merged before X for the same reason: the right span first.
                t1.Rows[n + 1].MergeCellsEmpty(5, 7);
                // After this merge the lower row has one cell at 5 covering columns 5 to 7. Cells
                // 3 and 4 are still separate and keep their indexes for the X merge.
                t1.Rows[n + 1].Cells[5].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                // X covers columns 3 to 4, 56.69 + 18.90 = 75.59 px, and Y covers 5 to 7, 37.80 +
                // 18.90 + 18.90 = 75.59 px, so both coordinate columns are 2 cm wide.
                t1.Rows[n + 1].MergeCellsEmpty(3, 4);
                t1.Rows[n + 1].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[3].VerticalAlignment = VerticalAlignment.Center;



                // Columns 1 to 2 get the same treatment as the other full-height groups: they are
                // merged across in both rows and then down. This is the last group that needs a
                // horizontal merge.
                t1.Rows[n].MergeCellsEmpty(1, 2);
                t1.Rows[n + 1].MergeCellsEmpty(1, 2);
                t1.MergeCellsInColumn(1, n, n + 1);
                t1.Rows[n].Cells[1].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                t1.Rows[n + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));



                // Column 0 is a single cell wide, so it needs only the vertical merge.
                t1.MergeCellsInColumn(0, n, n + 1);
                // Column 0 holds the point-number heading. Index 0 lies left of every merged span,
                // so the merges done before it leave it unchanged.
                t1.Rows[n].Cells[0].Paragraphs.First().Append("Номера характерных точек контура части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                t1.Rows[n + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Skips both header rows and moves to the row of column numbers 1 to 8.
                n = n + 1;
                n = n + 1;
                
                // The numbered row holds one bold digit per column group, from 1 at the left to 8
                // in column 16. It is written right to left, so each merge is done before the
                // cells to its left are addressed.
                t1.Rows[n].Cells[16].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[16].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(14, 15);
                t1.Rows[n].Cells[14].Paragraphs.First().Append("7").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].VerticalAlignment = VerticalAlignment.Center;


                // The spans in this row must match the header pair above and the point rows below,
                // or the vertical lines between the columns will not line up from row to row.
                t1.Rows[n].MergeCellsEmpty(11, 13);
                t1.Rows[n].Cells[11].Paragraphs.First().Append("6").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[11].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(8, 10);
                t1.Rows[n].Cells[8].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(5, 7);
                // Groups 5 to 7 and 3 to 4 carry numbers 4 and 3, so the numbered row splits X and
                // Y the way the lower header row does, not the way the upper one does.
                t1.Rows[n].Cells[5].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(3, 4);
                t1.Rows[n].Cells[3].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(1, 2);
                t1.Rows[n].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // Column 0 is a single cell in this row, as in the header pair, so it takes number
                // 1 with no merge.
                t1.Rows[n].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border( BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // Entries are printed in list order, one row per pass in either branch. An entry
                // that reaches the point-row branch must have at least eight values in Col,
                // indexes 0 to 7. A full-width entry is read only at Col[0] and Col[1].
                for (j=0; j < aNewZuData.lstZU[i-1].PartZuList8.Row.Count; j++)
                {

                    // An entry whose Col[1] is "$" and whose Col[0] is not empty gets a full-width
                    // row with only Col[0], centred. Every other entry gets an eight-cell point
                    // row.
                    if (!(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[0] != String.Empty))
                    {
                        // A "$" in Col[1] with an empty Col[0] is blanked before printing. This
                        // writes back into the caller's PartZuList8, so the marker is gone if the
                        // same data is printed again.
                        if (aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[1] == "$") aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[1] = "";

                        
                        // Here is how the test above sorts entries. Col[1] = "$" with Col[0] = "A"
                        // goes to the full-width branch. Col[1] = "$" with an empty Col[0] is
                        // blanked and arrives here as an empty method cell. Any other Col[1]
                        // arrives unchanged.
                        n = n + 1;                        
                        // Point cells use the same spans and the same right-to-left merge order as
                        // the numbered header row. Col[0] to Col[7] go to columns 1 to 8 of the
                        // form.
                        t1.Rows[n].Cells[16].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[7])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[16].VerticalAlignment = VerticalAlignment.Center;
                                               

                
                        t1.Rows[n].MergeCellsEmpty(14, 15);
                        // Data cells use italic, left-aligned text, while headings are bold and
                        // centred. The same split holds for every value written in the table.
                        t1.Rows[n].Cells[14].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[6])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[n].MergeCellsEmpty(11, 13);
                        t1.Rows[n].Cells[11].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[5])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[11].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[11].VerticalAlignment = VerticalAlignment.Center;
                        
                        t1.Rows[n].MergeCellsEmpty(8, 10);
                        // Col[4] lands under the formula heading and Col[5] under the accuracy
                        // heading, matching the order of the numbered row.
                        t1.Rows[n].Cells[8].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[8].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[n].MergeCellsEmpty(5, 7);
                        // Col[3] lands under the Y heading and Col[2], below, under X, so each
                        // entry holds X before Y.
                        t1.Rows[n].Cells[5].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[5].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[n].MergeCellsEmpty(3, 4);
                        t1.Rows[n].Cells[3].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[3].VerticalAlignment = VerticalAlignment.Center;

                        t1.Rows[n].MergeCellsEmpty(1, 2);
                        // Col[1] sits under the coordinate method heading, which is why a blanked
                        // marker prints as an empty method cell.
                        t1.Rows[n].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                        // Col[0], the point number, goes into the unmerged column 0.
                        t1.Rows[n].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border( BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                    else
                    {
                        // The full-width row uses the same single-cell merge as the section
                        // headings and still takes only one row, so the budget of one row per
                        // entry holds for both branches.
                        n = n + 1;
                        t1.Rows[n].MergeCellsEmpty(0, 16);
                        // The full-width row reuses the merge of columns 0 to 16, so Col[0] is
                        // centred across the whole table width.
                        t1.Rows[n].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].PartZuList8.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.center;
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    }
                }

                // The six rows from here to the end of the pass match the six increments after the
                // inner budget loop. They are the 1.2 heading, the other description, the 2.
                // heading, the header, the numbered row and the value row.
                n = n + 1;
                t1.Rows[n].MergeCellsEmpty(0, 16);
                t1.Rows[n].Cells[0].Paragraphs.First().Append("1.2. Иное описание местоположения части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.left;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Height=35.52756118774414D;
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                t1.Rows[n].MergeCellsEmpty(0, 16);
                // Other is printed as free italic text across the full width with no fixed height,
                // so long text makes the row taller.
                t1.Rows[n].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Other)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                t1.Rows[n].MergeCellsEmpty(0, 16);
                // This row heads the general information block and keeps the 0.94 cm height of the
                // other headings.
                t1.Rows[n].Cells[0].Paragraphs.First().Append("2. Общие сведения о части объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.left;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Height=35.52756118774414D;
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                // This block has four spans (0, 1 to 6, 7 to 13, 14 to 16), which differ from the
                // contour block. They are merged right to left as above.
                t1.Rows[n].MergeCellsEmpty(14, 16);
                // Group 14 to 16, at 4 cm, is merged first here. The spans 7 to 13 and 1 to 6 both
                // sit to its left, so this merge does not change their indexes.
                t1.Rows[n].Cells[14].Paragraphs.First().Append("Характеристика части").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].VerticalAlignment = VerticalAlignment.Center;


                // Columns 7 to 13 give 6 cm for area or length, the same width as the number span
                // 1 to 6.
                t1.Rows[n].MergeCellsEmpty(7, 13);
                t1.Rows[n].Cells[7].Paragraphs.First().Append("Площадь (P), м2/протяженность, м").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(1, 6);
                t1.Rows[n].Cells[1].Paragraphs.First().Append("Учетный номер и обозначение части").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // Column 0, at 2 cm, stays unmerged and carries the sequence-number heading.
                t1.Rows[n].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // This is the numbered row of the general block: digits 1 to 4 across its four
                // spans, again written right to left.
                n = n + 1;
                t1.Rows[n].MergeCellsEmpty(14, 16);
                t1.Rows[n].Cells[14].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Right, new Border( BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(7, 13);
                t1.Rows[n].Cells[7].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(1, 6);
                t1.Rows[n].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border( BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                n = n + 1;
                // The value row has the same four spans as the two rows above it, so its vertical
                // lines continue theirs.
                t1.Rows[n].MergeCellsEmpty(14, 16);
                // Kat goes under the part characteristic column, SQ under area or length, KN under
                // the number, and KN_IN under the sequence number.
                t1.Rows[n].Cells[14].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].Kat)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[14].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(7, 13);
                // SQ is printed as it comes back from PB; the method itself does no number
                // formatting or unit handling of the area.
                t1.Rows[n].Cells[7].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].SQ)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[7].VerticalAlignment = VerticalAlignment.Center;

                t1.Rows[n].MergeCellsEmpty(1, 6);
                // KN is printed a second time here; it already appears, underlined, in the part
                // number row at the top of this block.
                t1.Rows[n].Cells[1].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // KN_IN fills the sequence-number column as given. The loop counter i is never
                // printed as a number anywhere in the output.
                t1.Rows[n].Cells[0].Paragraphs.First().Append(PB(aNewZuData.lstZU[i - 1].KN_IN)).Font(new FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.left;
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                
            }

            // Closing row: only its outer left and right borders are set. The 1 pt space keeps the
            // row at the 0.1 cm height set earlier.
            n = n + 1;
            // The closing row was never merged, so its seventeen cells are still separate: cell 0
            // is the left edge and cell 16 the right edge of the table.
            t1.Rows[n].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(1.0D).Alignment = Alignment.left;
            // This left border continues the outer left edge of the table down through the closing
            // row; its top and bottom edges are not set.
            t1.Rows[n].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[n].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The same 1 pt space and a right border on cell 16 finish the right side. Cells 1 to
            // 15 of this row are left without borders or text.
            t1.Rows[n].Cells[16].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(1.0D).Alignment = Alignment.left;
            t1.Rows[n].Cells[16].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[n].Cells[16].VerticalAlignment = VerticalAlignment.Center;

            // A 1 pt paragraph with zero spacing after the table. It separates this table from any
            // content inserted next, so they are not joined into one table, and it adds almost no
            // height.
            Novacode.Paragraph paragraph30 = ((Container)document).InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1D).Spacing(0D).SpacingAfter(0D).SpacingBefore(0D);
            // Line spacing is zeroed both through the property and through SetLineSpacing with the
            // Line rule.
            paragraph30.LineSpacing = 0.0f;
            paragraph30.SetLineSpacing(LineSpacingType.Line, (float)0.0);
            return;

        }
    }
}
