/*
 * Builds one nine-column Word table in a DocX document that lists geodetic network points and the
 * measuring instruments used, then adds a tiny paragraph after it. The table is sized once from
 * the two input lists, inserted, given fixed cell widths, and filled top to bottom through one
 * running row index j. The rows go in this order: a title, a section 1 heading, three header rows,
 * a numbering row, one row per point, a section 2 heading, an instrument header, a numbering row,
 * one row per instrument and a thin closing row. The rows written must match the count computed at
 * the start exactly.
 */
using System;
using System.Linq;
using System.Drawing;
using kiCommonType;
using alvaVel;
using garveRo;
using norviVo;
using Novacode;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        //Сведения о пунктах геодезической сети и средствах измерений
        public void DOCX_InputData2(DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {
            // The ten counts the fixed rows: title, section 1 heading, three header rows, point
            // numbering row, section 2 heading, instrument header, instrument numbering row and
            // closing row. Each point and each instrument adds one more row. For 3 points and 2
            // instruments this gives 15 rows: the point rows land at indexes 6 to 8, the
            // instruments at 12 and 13, and the closing row at 14, which is iRowcount - 1. With
            // both lists empty the table still has its 10 fixed rows, both loops do nothing, and
            // every row is still used.
            int iRowcount = 10 + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count;
            // Nine columns is the most any row uses. Rows that show fewer fields get them by
            // merging neighbouring cells, not by changing the column count. Right alignment, the
            // TableNormal design and column-width fitting are set on the table before it is
            // inserted.
            Table ta = document.AddTable(iRowcount, 9);
            ta.Alignment = Alignment.right;
            ta.Design = TableDesign.TableNormal;
            ta.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table in the document and returns ta2. Every later width,
            // height, merge, border and text call in this method goes through ta2, not ta.
            Table ta2 = document.InsertTable(ta);
            //раставлям высоту и ширину строки
            int j; //Индекс строки
            // para holds whichever cell paragraph is being filled at the moment. It is reassigned
            // before each Append and carries nothing from one cell to the next.
            Paragraph para;            



            // The loop covers every index from 0 to iRowcount - 1, including the point and
            // instrument rows that are filled much later. That way every row has the same column
            // grid before any horizontal or vertical merge changes its cells.
            for (int k = 0; k < iRowcount; k++)
            {
                // With BreakAcrossPages off, a row whose text wraps to several lines moves to the
                // next page as a whole instead of being split across the page break.
                ta2.Rows[k].BreakAcrossPages = false;
                // Column 0 is half as wide as the six middle-width columns, and column 2 is three
                // times column 0. The nine widths add up to about 680.3 in the units these width
                // values use, the same on every row, so merged and unmerged rows line up.
                ta2.Rows[k].Cells[0].Width = 37.7952766418457;//1-2
                ta2.Rows[k].Cells[1].Width = 75.5905532836914;//3
                ta2.Rows[k].Cells[2].Width = 113.38583374023438;//4
                ta2.Rows[k].Cells[3].Width = 75.5905532836914;//5
                ta2.Rows[k].Cells[4].Width = 75.5905532836914;//6 7
                ta2.Rows[k].Cells[5].Width = 75.5905532836914;//8 9
                ta2.Rows[k].Cells[6].Width = 75.5905532836914;//10
                ta2.Rows[k].Cells[7].Width = 75.5905532836914;//11
                ta2.Rows[k].Cells[8].Width = 75.5905532836914;//12

            }

            // The last row is the thin closing row written at the very end. Its height is one
            // tenth of the column 0 width value, and the same height is set again when that row is
            // filled. Both places refer to the same row only while the fixed-row count of ten in
            // iRowcount stays correct.
            ta2.Rows[iRowcount - 1].Height = 3.7795276641845703;//последняя 13-0 высота строки

            //Шапка
            {
               



                //Шапка                                                       13-1 1-8
                ta2.Rows[0].MergeCellsEmpty(0, 8);
                // After the merge of columns 0 to 8 on the line above, the title goes into
                // Cells[0], the left end of the merged range. First() needs the cell to hold at
                // least one paragraph and throws on an empty sequence.
                para = ta2.Rows[0].Cells[0].Paragraphs.First();
                 // Append returns the paragraph, and Font, FontSize and Bold format the text just
                 // appended. The chain ends by assigning Alignment, which centres the whole
                 // paragraph. The title is size 11; every other caption in the table is size 10.
                 para.Append("Сведения о пунктах геодезической сети и средствах измерений")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(11)
               .Bold()
               .Alignment = Alignment.center;



                // Borders are set one side at a time. Each call builds a new single black line of
                // size one with zero spacing, the same border used everywhere in this table, so
                // the title box matches the grid below it.
                ta2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                // The section 2 heading row later gets this same height, so the two section-level
                // headings have matching extra vertical room.
                ta2.Rows[0].Height = 35.52756118774414;
                // Vertical centring keeps the title in the middle of the taller row instead of at
                // its top edge.
                ta2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            
                //Сведения о пунктах геодезической сети                     13-2 1-8 илм
                j = 0;
                // j goes from 0 to 1, so the section 1 heading takes the row directly under the
                // title. From here on, each block advances j before it writes, which means j
                // always points at the last row already written when a block begins.
                j = j + 1;
                // Like the title, the section 1 heading spans all nine columns. Its text is
                // numbered "1." in the string itself, and section 2 below is numbered the same
                // way.
                ta2.Rows[j].MergeCellsEmpty(0, 8);
                para = ta2.Rows[j].Cells[0].Paragraphs.First();
                 para.Append("1. Сведения о пунктах геодезической сети")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
                // The merged heading cell gets a full box, so it closes off the title above and
                // the column header below.
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;





            //Шапка геодезической сети                                      13-3 1-8
            {
            // j becomes 2, the first of the three header rows (2, 3 and 4). The loop below borders
            // all of them, and the merges below combine their cells into captions of different
            // heights.
            j = j + 1;
            //Гравница 
            for (int k = 0; k < 3; k++)
            {
                for (int n = 0; n < 9; n++)
                {
                    ta2.Rows[j + k].Cells[n].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j + k].Cells[n].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j + k].Cells[n].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j + k].Cells[n].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j + k].Cells[n].VerticalAlignment = VerticalAlignment.Center;//выравнивание по высоте
                }
            }
            // Columns 0 to 3 are merged vertically over all three header rows, rows j to j + 2.
            // Their captions, written into row j further down, fill the full header height.
            ta2.MergeCellsInColumn(0, j, j + 2);
            ta2.MergeCellsInColumn(1, j, j + 2);
            ta2.MergeCellsInColumn(2, j, j + 2);
            ta2.MergeCellsInColumn(3, j, j + 2);
            // Columns 4 and 5 are merged only over the first two header rows, so the third row
            // keeps them separate for the X and Y captions. Together with the horizontal merge of
            // cells 4 and 5 on row j below, the coordinates caption fills a block two rows high
            // and two columns wide.
            ta2.MergeCellsInColumn(4, j, j + 1);
            ta2.MergeCellsInColumn(5, j, j + 1);
            // Cells 6 to 8 of the first header row become one caption cell. It is merged before
            // cells 4 and 5 on the same row, working from the right end leftwards, so the lower
            // indexes used afterwards still point at their own columns.
            ta2.Rows[j].MergeCellsEmpty(6, 8);
            para = ta2.Rows[j].Cells[6].Paragraphs.First();
            // The date text comes from NullConvertorMS.DTtoSTR applied to aInputData.GeoDate and
            // is appended right after the label in the same bold run settings. Nothing in this
            // method checks the date first, so whatever that call returns is printed.
            para.Append("Дата обследования " + kiCommonType.NullConvertorMS.DTtoSTR(aInputData.GeoDate))
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            // The merged caption cell gets its four borders again after merging, the same single
            // black line the loop gave each separate cell before.
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            // The second header row repeats the 6-to-8 merge for the condition caption. Columns 6
            // to 8 therefore carry two stacked full-width captions above three separate
            // sub-captions in the third row.
            ta2.Rows[j + 1].MergeCellsEmpty(6, 8);
            para = ta2.Rows[j + 1].Cells[6].Paragraphs.First();
            para.Append("Сведения о состоянии")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j + 1].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j + 1].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j + 1].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j + 1].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j + 1].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            // Merging cells 4 and 5 on row j comes after the 6-to-8 merge on that row. Cells 3
            // down to 0 are then written without any horizontal merge, because they were already
            // merged vertically above.
            ta2.Rows[j].MergeCellsEmpty(4, 5);
            // This caption lands in the top cell of the 4-and-5 block, which also spans the next
            // row through the vertical merges, so it sits above the X and Y captions two rows
            // down.
            para = ta2.Rows[j].Cells[4].Paragraphs.First();
            para.Append("Координаты, м")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // The column 3 caption, the coordinate system of the point, goes into the top cell of
            // its three-row vertical merge. Each point row later puts Col[3] under it.
            para = ta2.Rows[j].Cells[3].Paragraphs.First();
            para.Append("Система координат пункта геодезической сети")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            // The column 2 caption, the name of the network point and the type of its mark, sits
            // over the widest column, three times the width of column 0.
            para = ta2.Rows[j].Cells[2].Paragraphs.First();
            para.Append("Название пункта геодезической сети и тип знака ")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            // The column 1 caption names the kind of geodetic network. Each point row puts Col[1]
            // under it.
            para = ta2.Rows[j].Cells[1].Paragraphs.First();
            para.Append("Вид геодезической сети")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            // The column 0 caption is the running-number heading. The point rows fill this column
            // from Col[0] of the input, not from a counter.
            para = ta2.Rows[j].Cells[0].Paragraphs.First();
            para.Append("№ п/п")
           .Font(new FontFamily("Times New Roman"))
           .FontSize(10)
           .Bold()
           .Alignment = Alignment.center;
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // j jumps by two to 4, the third header row. Row 3, whose only content is the
            // condition caption, was already written through j + 1.
            j = j + 2;
            // The third row's captions are written from column 8 down to column 4. Columns 8, 7
            // and 6 name the mark, the point centre and the outer sign under the condition
            // caption. Columns 5 and 4 hold Y and X, so X ends up in column 4 and Y in column 5,
            // and the point rows fill them from Col[4] and Col[5].
            para = ta2.Rows[j].Cells[8].Paragraphs.First();
            para.Append("марки")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[7].Paragraphs.First();
            para.Append("центра пункта")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[6].Paragraphs.First();
            para.Append("наружного знака пункта")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[5].Paragraphs.First();
            para.Append("Y")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[4].Paragraphs.First();
            para.Append("X")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].VerticalAlignment = VerticalAlignment.Center;
           
            //Нециклик границ ячеяк  для строки j
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // j becomes 5, the numbering row. It puts a plain digit under each column so the data
            // rows can be matched to the captions above.
            j = j + 1;
            //ШапК нумерации
            para = ta2.Rows[j].Cells[8].Paragraphs.First();
            para.Append("9")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[8].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[7].Paragraphs.First();
            para.Append("8")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[7].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[6].Paragraphs.First();
            para.Append("7")
               .Font(new FontFamily("Times New Roman"))
               .FontSize(10)
               .Bold()
               .Alignment = Alignment.center;
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[6].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[5].Paragraphs.First();
            para.Append("6")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[5].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[4].Paragraphs.First();
            para.Append("5")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[3].Paragraphs.First();
            para.Append("4")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[3].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[2].Paragraphs.First();
            para.Append("3")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[1].Paragraphs.First();
            para.Append("2")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            para = ta2.Rows[j].Cells[0].Paragraphs.First();
            para.Append("1")
              .Font(new FontFamily("Times New Roman"))
              .FontSize(10)
              .Bold()
              .Alignment = Alignment.center;
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            //Вывод сведений о точках геодезической сети                    //14-1/6-0  / Деленный
            {
                // Each point p takes the next row, j = 6 + p. For 3 points, rows 6, 7 and 8 are
                // filled, and j is left at 8 for the section 2 heading after the loop. With an
                // empty GeoList the loop does nothing and j stays at 5.
                for (int p = 0; p < aInputData.GeoList.Row.Count; p++)
                {
                    {
                        j = j + 1; //14-1                                  //7 8               
                        {
                            // Table column i gets Col[i] of the point's input row, passed through
                            // PB, for i from 8 down to 0. So nine values, Col[0] to Col[8], are
                            // read from every GeoList row, one per column of the table.
                            for (int i = 8; i >= 0; i--)
                            {
                                // The branches split the indexes into 6 to 8, then 5 and 4, then
                                // 3, 2, 1 and 0, so each of the nine indexes matches exactly one
                                // branch. Every branch writes the same way: italic, size 10,
                                // left-aligned, four borders and vertical centring. They differ
                                // only in the order of those calls, which does not change the
                                // result.
                                if (i >= 6)
                                { para = ta2.Rows[j].Cells[i].Paragraphs.First(); para.Append(PB(aInputData.GeoList.Row[p].Col[i]))
                                        .Font(new FontFamily("Times New Roman"))
                                        .FontSize(10)
                                        .Italic()
                                        .Alignment = Alignment.left;                                
                                // Data cells get a full box like the header cells, so each point
                                // row is closed off from the next one without a separate border
                                // pass.
                                ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                ta2.Rows[j].Cells[i].VerticalAlignment = VerticalAlignment.Center;//выравнивание по высоте
                                ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                }
                                // Col[4] goes under the X caption and Col[5] under Y. The values
                                // are printed as PB returns them, with no number formatting
                                // applied here.
                                if (i == 5 || i == 4)
                                {
                                    para = ta2.Rows[j].Cells[i].Paragraphs.First(); para.Append(PB(aInputData.GeoList.Row[p].Col[i]))
                                       .Font(new FontFamily("Times New Roman"))
                                       .FontSize(10)
                                       .Italic()
                                       .Alignment = Alignment.left;
                                    
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].VerticalAlignment = VerticalAlignment.Center;
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                }
                                // Col[3] goes under the coordinate-system caption.
                                if (i == 3)
                                {
                                    para = ta2.Rows[j].Cells[i].Paragraphs.First(); para.Append(PB(aInputData.GeoList.Row[p].Col[i]))
                                   .Font(new FontFamily("Times New Roman"))
                                   .FontSize(10)
                                   .Italic()
                                   .Alignment = Alignment.left;
                                    
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].VerticalAlignment = VerticalAlignment.Center;
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                }
                                // Col[2] goes under the point name and mark type caption, in the
                                // widest column.
                                if (i == 2)
                                {
                                    para = ta2.Rows[j].Cells[i].Paragraphs.First(); para.Append(PB(aInputData.GeoList.Row[p].Col[i]))
                                      .Font(new FontFamily("Times New Roman"))
                                      .FontSize(10)
                                      .Italic()
                                      .Alignment = Alignment.left;
                                    
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].VerticalAlignment = VerticalAlignment.Center;
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                }
                                // Col[1] goes under the network type caption.
                                if (i == 1)
                                {
                                    para = ta2.Rows[j].Cells[i].Paragraphs.First(); para.Append(PB(aInputData.GeoList.Row[p].Col[i]))
                                      .Font(new FontFamily("Times New Roman"))
                                      .FontSize(10)
                                      .Italic()
                                      .Alignment = Alignment.left;
                                    
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].VerticalAlignment = VerticalAlignment.Center;
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                    ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                }
                                // Col[0] fills the number column. The number shown is whatever the
                                // input row holds, so the order and numbering of points come from
                                // GeoList, not from p.
                                if (i == 0)
                               {
                                   para = ta2.Rows[j].Cells[i].Paragraphs.First(); para.Append(PB(aInputData.GeoList.Row[p].Col[i]))
                                     .Font(new FontFamily("Times New Roman"))
                                     .FontSize(10)
                                     .Italic()
                                     .Alignment = Alignment.left;
                                    
                                   ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                   ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                   ta2.Rows[j].Cells[i].VerticalAlignment = VerticalAlignment.Center;
                                   ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                                   ta2.Rows[j].Cells[i].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                               }

                             
                            }
                        }

                    }
                }
                // After the point loop, j is the last point row, or 5 when GeoList is empty. So
                // this row is 6 + G, where G is the point count: the section 2 heading, merged
                // across all nine columns.
                j = j + 1;  
                ta2.Rows[j].MergeCellsEmpty(0, 8);
                para = ta2.Rows[j].Cells[0].Paragraphs.First(); para.Append("2. Сведения об использованных средствах измерений:")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                // The section 2 heading gets the same full box as the section 1 heading, closing
                // the last point row off from the instrument block.
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // This height matches the title row, so both section-level headings have the same
                // extra vertical room.
                ta2.Rows[j].Height = 35.52756118774414;


                                                                        //Следующая 21-1 5-8
                j = j + 1;
                // j is now 7 + G, the instrument caption row. Its four fields are made by merging
                // cells 5 to 8, then 3 and 4, then 1 and 2, and leaving cell 0 alone. The merges
                // run from the right end leftwards, so the indexes 3 and 1 still name the intended
                // columns after the wider merge on their right.
                ta2.Rows[j].MergeCellsEmpty(5, 8);
                // The widest block, four columns, holds the caption for the instrument's
                // verification certificate details and/or how long the verification is valid.
                para = ta2.Rows[j].Cells[5].Paragraphs.First(); para.Append("Реквизиты свидетельства о поверке прибора (инструмента, аппаратуры) (при наличии) и (или) срок действия поверки")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                //21-2
                ta2.Rows[j].MergeCellsEmpty(3, 4);
                // Merged cells 3 and 4 hold the caption for the factory or serial number of the
                // instrument.
                para = ta2.Rows[j].Cells[3].Paragraphs.First(); para.Append("Заводской или серийный номер средства измерений")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                //21-3
                ta2.Rows[j].MergeCellsEmpty(1, 2);
                // Merged cells 1 and 2 hold the caption for the instrument type name and
                // designation.
                para = ta2.Rows[j].Cells[1].Paragraphs.First(); para.Append("Наименование и обозначение типа средства измерений - прибора (инструмента, аппаратуры)")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;

                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                 // Cell 0 keeps its single-column width for the running-number caption, the same
                 // as in the point header.
                 para = ta2.Rows[j].Cells[0].Paragraphs.First(); para.Append("№ п/п")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;


                //22-1 Следующая 2-й 5-8
                j = j + 1;
                // The instrument numbering row at j = 8 + G repeats the same four merges and
                // labels the blocks 1 to 4 from left to right, with column 0 as 1 and the 5-to-8
                // block as 4.
                ta2.Rows[j].MergeCellsEmpty(5, 8);
                para = ta2.Rows[j].Cells[5].Paragraphs.First(); para.Append("4")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                //22-2
                ta2.Rows[j].MergeCellsEmpty(3, 4);
                para = ta2.Rows[j].Cells[3].Paragraphs.First(); para.Append("3")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                //22-3
                ta2.Rows[j].MergeCellsEmpty(1, 2);
                para = ta2.Rows[j].Cells[1].Paragraphs.First(); para.Append("2")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;

                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                para = ta2.Rows[j].Cells[0].Paragraphs.First(); para.Append("1")
                       .Font(new FontFamily("Times New Roman"))
                       .FontSize(10)
                       .Bold()
                       .Alignment = Alignment.center;
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;



                // Each instrument p fills row 9 + G + p; for 3 points and 2 instruments that is
                // rows 12 and 13. Only Col[0] to Col[3] of each IzmList row are read. Col[0] goes
                // to cell 0, Col[1] to merged 1-2, Col[2] to merged 3-4 and Col[3] to merged 5-8,
                // each passed through PB and set italic, left-aligned, with four borders.
                for (int p = 0; p < aInputData.IzmList.Row.Count; p++)
                {
                    j = j + 1;
                    // The merges are repeated on every instrument row, because each row of the
                    // table started as nine separate cells. They follow the same right-to-left
                    // order as the caption row, so the indexes used afterwards line up with the
                    // caption blocks above.
                    ta2.Rows[j].MergeCellsEmpty(5, 8);
                    // The value in the widest block is Col[3], matched to the verification
                    // caption. The order of Col indexes follows the caption blocks from left to
                    // right.
                    para = ta2.Rows[j].Cells[5].Paragraphs.First(); para.Append(PB(aInputData.IzmList.Row[p].Col[3]))
                      .Font(new FontFamily("Times New Roman"))
                           .FontSize(10)
                           .Italic()
                           .Alignment = Alignment.left;
                    ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                    ta2.Rows[j].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].MergeCellsEmpty(3, 4);
                    para = ta2.Rows[j].Cells[3].Paragraphs.First(); para.Append(PB(aInputData.IzmList.Row[p].Col[2]))
                      .Font(new FontFamily("Times New Roman"))
                           .FontSize(10)
                           .Italic()
                           .Alignment = Alignment.left;
                    ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                    ta2.Rows[j].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].MergeCellsEmpty(1, 2);
                    para = ta2.Rows[j].Cells[1].Paragraphs.First(); para.Append(PB(aInputData.IzmList.Row[p].Col[1]))
                      .Font(new FontFamily("Times New Roman"))
                           .FontSize(10)
                           .Italic()
                           .Alignment = Alignment.left;
                    ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                    ta2.Rows[j].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                     // Col[0] fills the number cell, so instrument numbering also comes from the
                     // input rows and not from p.
                     para = ta2.Rows[j].Cells[0].Paragraphs.First(); para.Append(PB(aInputData.IzmList.Row[p].Col[0]))
                      .Font(new FontFamily("Times New Roman"))
                            .FontSize(10)
                            .Italic()
                            .Alignment = Alignment.left;
                    ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                    ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                }


                //Именение 14-0
                j = j + 1;
                ta2.Rows[j].MergeCellsEmpty(0, 8);
                para = ta2.Rows[j].Cells[0].Paragraphs.First(); para.Append(" ")
                        .Font(new FontFamily("Times New Roman"))
                        .FontSize(10)
                        .Alignment = Alignment.left;
                // Only the left and right sides are set on the closing row. Its top edge comes
                // from the bottom border of the row above, and no bottom border is set here.
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
                ta2.Rows[j].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The height set at the start is set again here, one tenth of the column 0 width
                // value, so the closing row stays a thin strip at the bottom of the table.
                ta2.Rows[j].Height = 3.7795276641845703;
               

                // After the table, InsertParagraph adds a separate paragraph holding one space, at
                // font size 1, with spacing before and after set to zero, so the text after the
                // table starts with as little gap as these settings allow.
                para = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman"))
                 .FontSize(1)
                 .Spacing(0)
                 .SpacingAfter(0)
                 .SpacingBefore(0);
                // Line spacing is set to zero twice: directly through LineSpacing, then through
                // SetLineSpacing with the Line type. Both calls use the same value of zero.
                para.LineSpacing= 0;                
                para.SetLineSpacing(Novacode.LineSpacingType.Line, 0);
            }
        }

    }
}
