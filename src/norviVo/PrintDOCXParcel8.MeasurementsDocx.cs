/*
 * Lays out, in a DocX document, a table of coordinate methods and accuracy figures for land
 * parcels and their parts, followed by a near-invisible paragraph. DOCX_CalcData sizes the table
 * from the five lists in aCalcData, inserts it, and fills it top to bottom through one row cursor,
 * cnt. Each fixed row and each list loop advances cnt in turn, so every section starts where the
 * previous one stopped. Section 2 cells may receive bitmaps read from a DOT folder beside the
 * executable instead of text. Optional begin and end bookmarks bracket the filled content.
 */
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.IO;
using Novacode;
using System.Drawing;
using System.Drawing.Imaging;


namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        // Сведения о выполненных измерениях и расчетах
        public void DOCX_CalcData(DocX document, CalcData_NMP aCalcData, string docdir, bool markbeg, bool markend)
        {
            // Writes the measurements-and-calculations part as one five-column table, followed by
            // a near-empty paragraph. The sections always appear in this order: 1 coordinate
            // methods, 2 point accuracy for parcels, 3 point accuracy for parts, 4 area accuracy
            // for parcels, 5 area accuracy for parts. aCalcData and its five lists must be
            // non-null. Any list may be empty; that section then shows only its heading, column
            // titles and column numbers.
            FileInfo otmp;
            // The table is created with its final row count, so this sum must equal the number of
            // rows written below. The 17 fixed rows are the title, then three rows for each of the
            // five sections (heading, column titles and column numbers), then the closing spacer.
            // On top of that comes one row per entry in each list. Example: 2 methods, 1 parcel
            // point row, 0 part point rows, 1 parcel area row and 1 part area row give crow = 17 +
            // 5 = 22. The spacer then lands on index 21, the last row. If a fixed row is added or
            // removed below without changing 17, p.Rows is indexed past its end, or blank rows are
            // left under the spacer.
            int crow = 17 + aCalcData.MetodList.Row.Count + aCalcData.TochList.Row.Count + aCalcData.TochPartList.Row.Count + aCalcData.TochSQList.Row.Count + aCalcData.TochSQPartList.Row.Count;
            // Every row has five physical cells. Sections that show fewer columns merge the
            // rightmost cells, and the code then reaches the merged span through its first index,
            // which is why Cells[2] or Cells[3] get the wider widths.
            Novacode.Table tInputOwnerInfo = document.AddTable(crow, 5);
            // Alignment here places the table as a whole against the right side of the text area.
            // Text inside the cells is aligned separately on each paragraph below, so changing
            // this value moves the table but does not move any cell text within its cell.
            tInputOwnerInfo.Alignment = Alignment.right;
            // Lines in this table are drawn by the SetBorder calls made on each cell afterwards. A
            // side that gets no SetBorder call, such as the top and bottom of the closing spacer
            // row, shows no line of its own.
            tInputOwnerInfo.Design = Novacode.TableDesign.TableNormal;            
            // Column widths are fixed rather than fitted to content, so the per-cell widths set
            // below decide the layout.
            tInputOwnerInfo.AutoFit = Novacode.AutoFit.ColumnWidth;
            // The table properties above are set before insertion. All later changes go through p,
            // the table returned by InsertTable.
            Novacode.Table p = document.InsertTable(tInputOwnerInfo);
            
            // Widths belong to cells in this table, so every cell of every row gets one. Rows that
            // merge columns later set the merged cell's width again, to the sum of the columns it
            // covers. The five widths add up to about 680.31. A change here must be carried into
            // 468.66 (columns 2 to 4) and 321.26 (columns 3 and 4), which are used further down.
            for (int cntRow = 0; cntRow < crow; cntRow++)
            {
                // Each row is kept whole on one page. A tall row, such as one holding a formula
                // image, moves to the next page instead of splitting.
                p.Rows[cntRow].BreakAcrossPages = false;
                // Column 0 carries the running number in all five sections and is never folded
                // into a wider cell in header, numbering or data rows. Only the title, the section
                // headings and the spacer, which merge all five columns, cover it.
                p.Rows[cntRow].Cells[0].Width = 60.472442626953125D;
                // Column 1 carries the cadastral number or designation of a parcel in every
                // section. Like column 0, it stays a single cell in all header, numbering and data
                // rows, so this width is the one later rows set again.
                p.Rows[cntRow].Cells[1].Width = 151.1811065673828D;
                // Column 2 changes role by section. In sections 1 and 2 it opens the merged method
                // or formula cell, in sections 3 and 5 it holds the part designation, and in
                // section 4 it holds the area.
                p.Rows[cntRow].Cells[2].Width = 147.40158081054688D;
                // Column 3 opens the two-column formula cell in sections 3 and 4. In section 5 it
                // stands alone and holds the area.
                p.Rows[cntRow].Cells[3].Width = 86.92913818359375D;
                // Column 4 is the widest column. It has content of its own only in section 5,
                // where it holds the formula; in every other row it is folded into a merged cell.
                p.Rows[cntRow].Cells[4].Width = 234.33070373535156D;
            }
            
            // The title spans all five columns. The four borders are set on the merged cell.
            p.Rows[0].MergeCellsEmpty(0, 4);
            // Paragraphs.First() relies on each newly created cell already holding one paragraph;
            // Linq's First throws on an empty sequence. Font, size and bold apply to the appended
            // run, while Alignment is set on the whole paragraph.
            p.Rows[0].Cells[0].Paragraphs.First().Append("Сведения о выполненных измерениях и расчетах").Font(new FontFamily("Times New Roman")).FontSize(12d).Bold().Alignment = Alignment.center;
            // The begin bookmark is appended to the title paragraph after its text, so it sits at
            // the very top of the table's content. Its name shares its suffix with the end
            // bookmark added in the last part-area row. The two flags are checked separately, so a
            // call can mark only the start, only the end, both or neither.
            if (markbeg) p.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00004");
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // The title and several section headings use this same height.
            p.Rows[0].Height = 35.52756118774414D;
            // Vertical centering keeps the title in the middle of the row whatever height the row
            // ends up with after the fixed height above is applied.
            p.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            int cnt = 1;
            // Метод определения координат характерных точек границ земельных участков и их частей
            p.Rows[1].MergeCellsEmpty(0, 4);
            // Section headings use 10-point bold, smaller than the 12-point title, and span all
            // five columns. This heading's row index is a literal because nothing of variable
            // length comes before it; every later heading must use cnt instead.
            p.Rows[1].Cells[0].Paragraphs.First().Append("1. Метод определения координат характерных точек границ земельных участков и их частей").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The same height is set again on the section 3, 4 and 5 headings. The section 2
            // heading is written without a height, so its row takes the height its content gives
            // it.
            p.Rows[1].Height = 35.52756118774414D;
            p.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Метод определения координат характерных точек границ земельных участков
            p.Rows[2].MergeCellsEmpty(2, 4);
            // Section 1 shows three columns: number, parcel or part designation, and method.
            // Columns 2 to 4 are merged so the method text gets the widest cell.
            p.Rows[2].Cells[2].Paragraphs.First().Append("Метод определения координат").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            // Every header cell in this row gets all four borders, so the column titles form a
            // closed grid between the heading above and the numbering row below.
            p.Rows[2].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // 468.66 is 147.40 + 86.93 + 234.33, the widths set for columns 2, 3 and 4 in the
            // first loop.
            p.Rows[2].Cells[2].Width = 468.6614074707031D;

            // The title of column 1 here names both a parcel and its parts, because the method
            // list in this section covers points of both. Sections 2 and 4 name only the parcel,
            // and sections 3 and 5 give parts a column of their own.
            p.Rows[2].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка, частей земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[2].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // Cells 0 and 1 lie left of the merged span, so they keep their indices and simply get
            // their first-loop widths again. The header cells are written from right to left,
            // merged cell first; each is addressed by index, so that order is not required.
            p.Rows[2].Cells[1].Width = 151.1811065673828D;

            // The number column's title is the same text in every section, so a change to it has
            // to be made in five places.
            p.Rows[2].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[2].Cells[0].Width = 60.472442626953125D;

            // нумеруем
            p.Rows[3].MergeCellsEmpty(2, 4);
            // The column numbers match the visible columns of each section. Here there are three
            // (1 to 3); sections 3 and 4 count to 4, and section 5 counts to 5.
            p.Rows[3].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[3].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[3].Cells[2].Width = 468.6614074707031D;

            // Column numbers follow the same right-to-left order as the titles above them. With
            // the merged cell counted once, this row shows 1, 2 and 3, matching the three visible
            // columns of section 1.
            p.Rows[3].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[3].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[3].Cells[1].Width = 151.1811065673828D;

            p.Rows[3].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[3].Cells[0].Width = 60.472442626953125D;
            // cnt now holds the index of the numbering row, 3. From here on, each step increments
            // cnt before writing, so cnt always names the row that was last written.
            cnt = 3;

            // список методов определения координат характерных точек границ земельных участков и их частей  
            for (int rowidx = 0; rowidx < aCalcData.MetodList.Row.Count; rowidx++)
            {
                // cnt moves only here inside the loop, so the loop consumes exactly
                // MetodList.Row.Count rows, the amount crow reserved for this list. With two
                // methods, cnt goes to 4 and then 5; with none, the body never runs and cnt stays
                // at 3.
                cnt++;
                // (3 + rowidx) + 1 is the same row as cnt after its increment, that is 4 + rowidx.
                // The two must stay in step because every later section continues from cnt. With
                // three methods, rows 4, 5 and 6 are filled and cnt ends at 6.
                p.Rows[(3 + rowidx) + 1].MergeCellsEmpty(2, 4);
                // Each MetodList row needs at least three Col entries. Col[0] goes to the number
                // column, Col[1] to the designation and Col[2] to the merged method cell. Every
                // value is passed through PB before it is appended.
                p.Rows[(3 + rowidx) + 1].Cells[2].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[rowidx].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                // Data cells use 10-point italic with left alignment, while headers and column
                // numbers use bold, centered text. This keeps the values visibly apart from the
                // column titles in every section.
                p.Rows[(3 + rowidx) + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Left and right borders are set on every data cell, so columns stay divided on
                // each row whatever happens to the top and bottom borders below.
                p.Rows[(3 + rowidx) + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // The merged cell's width is set again on every data row to match the header's
                // merged width. The first loop gave cell 2 only its single-column width, which
                // would otherwise remain on this span.
                p.Rows[(3 + rowidx) + 1].Cells[2].Width = 468.6614074707031D;
                // In this section only the last data row gets a bottom border. The line between
                // data rows comes from each row's top border.
                if (rowidx == aCalcData.MetodList.Row.Count - 1) 
                    p.Rows[(3 + rowidx) + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[(3 + rowidx) + 1].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                p.Rows[(3 + rowidx) + 1].Cells[1].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[rowidx].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[(3 + rowidx) + 1].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[(3 + rowidx) + 1].Cells[1].Width = 151.1811065673828D;
                // For a one-method list, rowidx 0 is also the last index, so that single row gets
                // the bottom border. With two methods, row 4 takes the else branch, which sets its
                // top border again, and row 5 receives the bottom border that closes the section.
                if (rowidx == aCalcData.MetodList.Row.Count - 1) 
                    p.Rows[(3 + rowidx) + 1].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[(3 + rowidx) + 1].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                p.Rows[(3 + rowidx) + 1].Cells[0].Paragraphs.First().Append(PB(aCalcData.MetodList.Row[rowidx].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[(3 + rowidx) + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[(3 + rowidx) + 1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[(3 + rowidx) + 1].Cells[0].Width = 60.472442626953125D;
                if (rowidx == aCalcData.MetodList.Row.Count - 1) 
                    p.Rows[(3 + rowidx) + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[(3 + rowidx) + 1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            };
            // This moves past the last method row, or past the numbering row when MetodList is
            // empty, to the section 2 heading at index 4 + MetodList count.
            cnt++;

            // Точность определения положения характерных точек границ земельных участков
            p.Rows[cnt].MergeCellsEmpty(0, 4);
            // This heading is written at cnt rather than at a fixed index because its place
            // depends on the method count: it sits at 4 plus that count. With two methods it lands
            // at row 6; with an empty MetodList it lands at row 4, directly under the section 1
            // numbering row.
            p.Rows[cnt].Cells[0].Paragraphs.First().Append("2. Точность определения положения характерных точек границ земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The section 2 column titles always sit one row below the heading, so this step never
            // depends on any list.
            cnt++;

            // Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м
            p.Rows[cnt].MergeCellsEmpty(2, 4);
            // Section 2 has the same three-column shape as section 1. The merged cell holds either
            // a formula image or formula text.
            p.Rows[cnt].Cells[2].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 468.6614074707031D;

            // This column names parcels only. Points of parts are reported separately in section
            // 3, which adds a part column between this one and the formula.
            p.Rows[cnt].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
            // Advances to the column-number row of section 2. With two methods that is row 8, and
            // the first TochList row then goes to row 9.
            cnt++;

            // The numbering row repeats the three-column shape of the header above it, merging
            // cells 2 to 4 so that the number 3 sits over the formula column.
            p.Rows[cnt].MergeCellsEmpty(2, 4);
            p.Rows[cnt].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 468.6614074707031D;

            p.Rows[cnt].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
 
            // формулы и рисуночки
            for (int rowidx = 0; rowidx < aCalcData.TochList.Row.Count; rowidx++)
            {
                // With two methods, the section 2 numbering row is at index 8, so three TochList
                // rows fill rows 9, 10 and 11 and leave cnt at 11. The next step after the loop
                // then puts the section 3 heading at row 12.
                cnt++;
                // The merge comes before the switch, so whichever branch runs, its image or text
                // goes into the already merged cell reached through index 2.
                p.Rows[cnt].MergeCellsEmpty(2, 4);
                // The formula column is compared as exact text against five fixed expressions. A
                // match puts a bitmap in the cell instead of text. Any other value, even one that
                // differs only in spacing or in the root sign, goes to the default branch and is
                // written as italic text. Nothing here evaluates the expression; the string is
                // only a lookup key, so it must stay identical to what fills TochList Col[2].
                switch (aCalcData.TochList.Row[rowidx].Col[2])
                {
                    // Each case label is a distinct literal, so at most one case can match a given
                    // value and the order of the cases does not change which bitmap is chosen.
                    case "Mt =√m0^2+m1^2=√1.4^2+4.8^2": // formula 5
                        // The DOT folder is found from the running executable's directory, not
                        // from docdir. The bitmap must therefore sit beside the program, and it
                        // must exist whenever a row matches one of these cases. The same lookup is
                        // repeated in each case with only the file number changing.
                        otmp = new FileInfo(Application.ExecutablePath);
                        string tfile5 = otmp.Directory.ToString() + @"\DOT\Формула5.bmp";
                        // All sections of a C# switch share one scope, so these local names carry
                        // the case's number to stay distinct from the same variables declared in
                        // the other cases.
                        Novacode.Image img5;
                        Picture pic5;
                        // The picture is appended to the cell's first paragraph with no font or
                        // alignment set, unlike the text branch below.
                        img5 = document.AddImage(tfile5);
                        // AddImage adds the bitmap file to the document, and CreatePicture then
                        // makes a picture from it that can be placed inline in a paragraph. Each
                        // matching row adds the file again, so rows sharing one formula each carry
                        // their own copy.
                        pic5 = img5.CreatePicture();
                        // Appending the picture to the cell's first paragraph puts it where the
                        // text would otherwise go, so an image row shows the bitmap alone in the
                        // merged cell.
                        p.Rows[cnt].Cells[2].Paragraphs.First().AppendPicture(pic5);
                        break;
                    // The remaining cases repeat the same steps, differing only in their key and
                    // in the number in the bitmap file name. A new formula needs both a new case
                    // here and a matching bitmap in the DOT folder next to the executable.
                    case "Mt =√m0^2+m1^2=√0.88^2+2.34^2": // formula 4
                        otmp = new FileInfo(Application.ExecutablePath);
                        string tfile4 = otmp.Directory.ToString() + @"\DOT\Формула4.bmp";
                        Novacode.Image img4;
                        Picture pic4;
                        img4 = document.AddImage(tfile4);
                        pic4 = img4.CreatePicture();
                        p.Rows[cnt].Cells[2].Paragraphs.First().AppendPicture(pic4);
                        break;
                    case "Mt =√m0^2+m1^2=√0.14^2+0.48^2": // formula 3
                        otmp = new FileInfo(Application.ExecutablePath);
                        string tfile3 = otmp.Directory.ToString() + @"\DOT\Формула3.bmp";
                        Novacode.Image img3;
                        Picture pic3;
                        img3 = document.AddImage(tfile3);
                        pic3 = img3.CreatePicture();
                        p.Rows[cnt].Cells[2].Paragraphs.First().AppendPicture(pic3);
                        break;
                    case "Mt =√m0^2+m1^2=√0.12^2+0.16^2": // formula 2
                        otmp = new FileInfo(Application.ExecutablePath);
                        string tfile2 = otmp.Directory.ToString() + @"\DOT\Формула2.bmp";
                        Novacode.Image img2;
                        Picture pic2;
                        img2 = document.AddImage(tfile2);
                        pic2 = img2.CreatePicture();
                        p.Rows[cnt].Cells[2].Paragraphs.First().AppendPicture(pic2);
                        break;
                    case "Mt =√m0^2+m1^2=√0.06^2+0.08^2": // formula 1
                        otmp = new FileInfo(Application.ExecutablePath);
                        string tfile1 = otmp.Directory.ToString() + @"\DOT\Формула1.bmp";
                        Novacode.Image img1;
                        Picture pic1;
                        img1 = document.AddImage(tfile1);
                        pic1 = img1.CreatePicture();
                        p.Rows[cnt].Cells[2].Paragraphs.First().AppendPicture(pic1);
                        break;
                    default:
                        // Any value that does not equal one of the five keys is printed as it
                        // stands, after passing through PB.
                        p.Rows[cnt].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochList.Row[rowidx].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                        break;
                }
                // Borders are set after the switch so they apply in the same way to image rows and
                // text rows.
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            
                p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[2].Width = 468.6614074707031D;
                // In this section both branches set a bottom border, so every TochList row is
                // closed underneath as well as on top. Section 1, by contrast, sets a bottom
                // border only on its last row.
                if (rowidx == aCalcData.TochList.Row.Count - 1) 
                    p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            
                // TochList rows also need at least three Col entries. Only Col[2] is checked
                // against the formula keys; Col[0] and Col[1] are always text.
                p.Rows[cnt].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochList.Row[rowidx].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                // Col[1], the parcel designation, goes into cell 1 at its single-column width, the
                // same cell as in the column-title row above.
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[1].Width = 151.1811065673828D;
                if (rowidx == aCalcData.TochList.Row.Count - 1)
                    p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0], the running number, goes into cell 0. It is printed as given, so the
                // numbering is whatever the list supplies.
                p.Rows[cnt].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochList.Row[rowidx].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
                if (rowidx == aCalcData.TochList.Row.Count - 1)
                    p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            };
            // cnt still points at the last TochList row, or at the section 2 numbering row when
            // the list is empty. The increment moves to the section 3 heading.
            cnt++;
            // Точность определения положения характерных точек границ частей земельных участков
            p.Rows[cnt].MergeCellsEmpty(0, 4);
            p.Rows[cnt].Cells[0].Paragraphs.First().Append("3. Точность определения положения характерных точек границ частей земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The section 3 heading gets the tall heading height that the section 2 heading did
            // not receive.
            p.Rows[cnt].Height = 35.52756118774414D;

            // Moves to the section 3 column-title row. With two methods and three parcel point
            // rows the heading was at row 12, so the titles go to row 13.
            cnt++;
            // Section 3 shows four columns: number, parcel, part designation and formula. Columns
            // 3 and 4 are merged into the formula cell.
            p.Rows[cnt].MergeCellsEmpty(3, 4);
            // The formula title repeats the text used in section 2. Only its cell changes, from
            // the three-column span there to the two-column span here.
            p.Rows[cnt].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета средней квадратической погрешности положения характерных точек границ (Mt), м").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // 321.26 is 86.93 + 234.33, the widths of columns 3 and 4, which are merged here.
            p.Rows[cnt].Cells[3].Width = 321.2598571777344D;

            // Column 2 stands alone in this section and takes the part designation, a column that
            // sections 1 and 2 do not have.
            p.Rows[cnt].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // Cell 2 is outside this section's merge, so it gets the plain column-2 width from the
            // first loop rather than a summed width.
            p.Rows[cnt].Cells[2].Width = 147.40158081054688D;

            p.Rows[cnt].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
            // Advances to the section 3 column-number row, row 14 in the example of two methods
            // and three parcel point rows.
            cnt++;

            // The numbering row uses the same merge of cells 3 and 4 as the header above, so the
            // number 4 lands over the formula cell.
            p.Rows[cnt].MergeCellsEmpty(3, 4);
            // Four numbers, one for each visible column after columns 3 and 4 are merged.
            p.Rows[cnt].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[3].Width = 321.2598571777344D;

            p.Rows[cnt].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 147.40158081054688D;

            p.Rows[cnt].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;

            // список точностных характеристик
            for (int rowidx = 0; rowidx < aCalcData.TochPartList.Row.Count; rowidx++)
            {
                // With the numbering row at 14, one part point row goes to row 15 and cnt ends
                // there. With an empty TochPartList, cnt stays at 14 and the section 4 heading
                // goes to row 15.
                cnt++;
                // Merging cells 3 and 4 here, as in the header, keeps Col[3] under the formula
                // title and at the same combined width.
                p.Rows[cnt].MergeCellsEmpty(3, 4);
                // Each TochPartList row needs at least four Col entries. Col[3] is always written
                // as text; this section does no image lookup, unlike section 2.
                p.Rows[cnt].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[rowidx].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[3].Width = 321.2598571777344D;
                // As in section 2, both branches set a bottom border, so every part point row is
                // closed underneath, not only the last.
                if (rowidx == aCalcData.TochPartList.Row.Count - 1) 
                    p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2], the part designation, goes into the unmerged cell 2 at its single-column
                // width.
                p.Rows[cnt].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[rowidx].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[2].Width = 147.40158081054688D;
                if (rowidx == aCalcData.TochPartList.Row.Count - 1)
                    p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1], the parcel designation, goes into cell 1, so a part row shows its parcel
                // and its own designation side by side.
                p.Rows[cnt].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[rowidx].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[1].Width = 151.1811065673828D;
                if (rowidx == aCalcData.TochPartList.Row.Count - 1)
                    p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0], the running number, goes into cell 0.
                p.Rows[cnt].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochPartList.Row[rowidx].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
                if (rowidx == aCalcData.TochPartList.Row.Count - 1)
                    p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            };
            // This step leaves the last part point row, or the section 3 numbering row, for the
            // section 4 heading.
            cnt++;

            // Точность определения площади земельных участков
            p.Rows[cnt].MergeCellsEmpty(0, 4);
            // The section 4 heading sits at 10 plus the method, parcel point and part point
            // counts. With counts of 2, 3 and 1 it lands at row 16; with all three lists empty, at
            // row 10.
            p.Rows[cnt].Cells[0].Paragraphs.First().Append("4. Точность определения площади земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The same tall heading height is used for the section 1, 3 and 5 headings.
            p.Rows[cnt].Height = 35.52756118774414D;
            // Moves to the section 4 column-title row, row 17 in the example with counts 2, 3 and
            // 1.
            cnt++;

            // Формулы, примененные для расчета предельной допустимой погрешности определения площади земельного участка (ΔР), м2
            p.Rows[cnt].MergeCellsEmpty(3, 4);
            // Section 4 has the same four-column shape as section 3: number, parcel, area and
            // formula for ΔР. Columns 3 and 4 are merged into the formula cell.
            p.Rows[cnt].Cells[3].Paragraphs.First().Append("Формулы, примененные для расчета предельной допустимой погрешности определения площади земельного участка (ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[3].Width = 321.2598571777344D;

            // In this section column 2 holds the area, where section 3 held the part designation.
            // Its width is the unchanged single-column width.
            p.Rows[cnt].Cells[2].Paragraphs.First().Append("Площадь (Р), м2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 147.40158081054688D;

            // Only the parcel is named, since section 4 reports whole parcels and has no part
            // column.
            p.Rows[cnt].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
            // Advances to the section 4 column-number row, row 18 in the same example.
            cnt++;

            // The numbering row repeats the header's merge of cells 3 and 4, so the number 4 sits
            // over the formula cell.
            p.Rows[cnt].MergeCellsEmpty(3, 4);
            // As in section 3, four numbers match the four visible columns.
            p.Rows[cnt].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[3].Width = 321.2598571777344D;

            p.Rows[cnt].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 147.40158081054688D;

            p.Rows[cnt].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;

            // список точностных характеристик
            for (int rowidx = 0; rowidx < aCalcData.TochSQList.Row.Count; rowidx++)
            {
                // With the numbering row at 18, two parcel area rows fill rows 19 and 20 and leave
                // cnt at 20. With an empty TochSQList, cnt stays at 18.
                cnt++;
                p.Rows[cnt].MergeCellsEmpty(3, 4);
                // Each TochSQList row needs at least four Col entries, filled in the same way as
                // the section 3 rows.
                p.Rows[cnt].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[rowidx].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[3].Width = 321.2598571777344D;
                // Both branches set a bottom border here too, so all parcel area rows are closed
                // underneath.
                if (rowidx == aCalcData.TochSQList.Row.Count - 1) 
                    p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2], the area, goes into cell 2, while Col[3] above went into the merged
                // formula cell; the order of values in each list row therefore differs from their
                // left-to-right order only in being written right to left.
                p.Rows[cnt].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[rowidx].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[2].Width = 147.40158081054688D;
                if (rowidx == aCalcData.TochSQList.Row.Count - 1) 
                    p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1], the parcel designation, goes into cell 1.
                p.Rows[cnt].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[rowidx].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[1].Width = 151.1811065673828D;
                if (rowidx == aCalcData.TochSQList.Row.Count - 1) 
                    p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0], the running number, goes into cell 0.
                p.Rows[cnt].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochSQList.Row[rowidx].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
                if (rowidx == aCalcData.TochSQList.Row.Count - 1) 
                    p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            };
            // This step leaves the last parcel area row, or the section 4 numbering row, for the
            // section 5 heading.
            cnt++;

            // Точность определения площади частей земельных участков
            p.Rows[cnt].MergeCellsEmpty(0, 4);
            // The section 5 heading sits at 13 plus the first four list counts. With counts of 2,
            // 3, 1 and 2 it lands at row 21.
            p.Rows[cnt].Cells[0].Paragraphs.First().Append("5. Точность определения площади частей земельных участков").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The same tall heading height as the headings of sections 1, 3 and 4.
            p.Rows[cnt].Height = 35.52756118774414D;
            // Moves to the section 5 column-title row, row 22 in that example.
            cnt++;

            // Формулы, примененные для расчета предельной допустимой погрешности определения площади части земельного участка (ΔР), м2  
            p.Rows[cnt].Cells[4].Paragraphs.First().Append("Формулы, примененные для расчета предельной допустимой погрешности определения площади части земельного участка (ΔР), м2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            // The formula title differs from section 4 only in naming a part of a parcel. It is
            // written into cell 4 alone, since this row makes no merge.
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // Section 5 merges nothing. All five columns show: number, parcel, part designation,
            // area and formula. Each width here is the plain column width from the first loop.
            p.Rows[cnt].Cells[4].Width = 234.33070373535156D;

            // Cell 3 holds the area on its own here. In section 4 the area sat in cell 2, because
            // that section had no part column to push it right.
            p.Rows[cnt].Cells[3].Paragraphs.First().Append("Площадь (Р), м2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[3].Width = 86.92913818359375D;

            // The part designation takes cell 2, the same cell it uses in section 3.
            p.Rows[cnt].Cells[2].Paragraphs.First().Append("Учетный номер или обозначение части").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 147.40158081054688D;

            // The parcel designation stays in cell 1, as in every section.
            p.Rows[cnt].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
            // Advances to the section 5 column-number row, row 23 in the example.
            cnt++;

            // Five numbers, because section 5 merges no columns.
            p.Rows[cnt].Cells[4].Paragraphs.First().Append("5").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[4].Width = 234.33070373535156D;

            p.Rows[cnt].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[3].Width = 86.92913818359375D;

            p.Rows[cnt].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[2].Width = 147.40158081054688D;

            p.Rows[cnt].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[1].Width = 151.1811065673828D;

            p.Rows[cnt].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            p.Rows[cnt].Cells[0].Width = 60.472442626953125D;

            // список точностных характеристик
            for (int rowidx = 0; rowidx < aCalcData.TochSQPartList.Row.Count; rowidx++)
            {
                // With the numbering row at 23, one part area row goes to row 24. The spacer then
                // takes row 25, the last of the 26 rows that crow reserved for list counts of 2,
                // 3, 1, 2 and 1.
                cnt++;
                // Each TochSQPartList row needs at least five Col entries, one per unmerged
                // column.
                p.Rows[cnt].Cells[4].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[rowidx].Col[4])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                // Borders and widths follow the same pattern as in the earlier data sections. The
                // only added step in this loop is the end bookmark on the last row.
                p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[4].Width = 234.33070373535156D;
                // On the last row the bottom border and the optional end bookmark are handled in
                // one block, so both depend on the same last-row test.
                if (rowidx == aCalcData.TochSQPartList.Row.Count - 1) 
                {
                    p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // The end bookmark goes into the formula cell of the last part-area row. It is
                    // therefore added only when TochSQPartList has at least one row; with an empty
                    // list, markend has no effect. The bookmark name is used as a literal, and
                    // whatever looks it up needs exactly this text.
                    if (markend)
                        p.Rows[cnt].Cells[4].Paragraphs.First().AppendBookmark("_TOREF$END$00004");
                }
                else p.Rows[cnt].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[3], the area, goes into the unmerged cell 3 at its single-column width.
                p.Rows[cnt].Cells[3].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[rowidx].Col[3])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[3].Width = 86.92913818359375D;
                if (rowidx == aCalcData.TochSQPartList.Row.Count - 1) 
                    p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[2], the part designation, goes into cell 2.
                p.Rows[cnt].Cells[2].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[rowidx].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[2].Width = 147.40158081054688D;
                if (rowidx == aCalcData.TochSQPartList.Row.Count - 1) 
                    p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[1], the parcel designation, goes into cell 1.
                p.Rows[cnt].Cells[1].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[rowidx].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[1].Width = 151.1811065673828D;
                if (rowidx == aCalcData.TochSQPartList.Row.Count - 1) 
                    p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Col[0], the running number, goes into cell 0.
                p.Rows[cnt].Cells[0].Paragraphs.First().Append(PB(aCalcData.TochSQPartList.Row[rowidx].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                p.Rows[cnt].Cells[0].Width = 60.472442626953125D;
                // As in sections 2 to 4, both branches set the bottom border, so every part area
                // row is closed underneath.
                if (rowidx == aCalcData.TochSQPartList.Row.Count - 1) 
                    p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            };
            // This is the spacer row. Its index is 16 plus the five list counts, which is crow -
            // 1, so the table is filled exactly.
            cnt++;

            // The spacer merges all five cells, like the title and the section headings, and is
            // reached through index 0 afterwards.
            p.Rows[cnt].MergeCellsEmpty(0, 4);
            // The closing row spans the whole table and has side borders only. The single space
            // gives the cell some content.
            p.Rows[cnt].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11d).Alignment = Alignment.left;
            // With no top border of its own, the line between the last data row and this strip
            // comes from the bottom border already set on that row.
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            p.Rows[cnt].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This height keeps the closing row to a thin strip under the last section.
            p.Rows[cnt].Height = 3.7795276641845703D;
            
            // After the table comes a 1-point paragraph with zero spacing. Word joins tables that
            // sit back to back with nothing between them, so this keeps the next inserted content
            // from attaching to this table while taking almost no height.
            Novacode.Paragraph titlehead2 = document.InsertParagraph(" ");
            // InsertParagraph places this paragraph after the table inserted above, so it has to
            // be called after InsertTable. The chained calls then format that inserted paragraph.
            titlehead2.Font(new FontFamily("Times New Roman")).FontSize(1d).Spacing(0f).SpacingAfter(0f).SpacingBefore(0f);
            // Line spacing is set both through the property and through SetLineSpacing so the
            // trailing paragraph takes up as little height as possible.
            titlehead2.LineSpacing = 0f;
            titlehead2.SetLineSpacing(Novacode.LineSpacingType.Line, 0f);
        }

    }
}
