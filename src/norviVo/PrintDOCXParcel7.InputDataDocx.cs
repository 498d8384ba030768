/*
 * Builds the input-data part of a DOCX report: one bordered eight-column table appended to the
 * given DocX document, followed by a tiny spacer paragraph. The row count is fixed up front from
 * the sizes of five row lists in InputData_NMP. A running row index k then walks through five
 * numbered sections in a set order: documents, geodetic base, measuring instruments, real-estate
 * objects, and land-plot parts. Each section writes a full-width title row, column-header rows and
 * a row of column numbers, then one italic data row per list entry. Each entry's text is passed
 * through PB before it is appended. Begin and end bookmarks are added to the first title cell and
 * the last part row when markbeg and markend ask for them.
 */
using System.Windows;
using System;
using Novacode;
using System.Drawing;
using System.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Writes the whole table in one pass, top to bottom, at the end of document. The Row.Count
        /// of DocList, GeoList, IzmList, BuildList and PartList is read before any cell is written,
        /// so all five lists must be non-null. Each entry's Col must hold as many values as its
        /// section reads: three for documents, eight for geodetic points, four for instruments, and
        /// three each for objects and parts. markbeg and markend only decide whether the two
        /// bookmarks are appended.
        /// </summary>
        public void DOCX_InputData(DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {

            // Every section is laid out on the same eight base columns. Sections with fewer
            // logical columns get them by merging adjacent base columns row by row, not by
            // changing this count.
            int colcount = 8;
            // Row budget is 18 fixed rows plus one per list entry. The 18 are: 4 for the table
            // title, section 1 title, header and numbers; 4 for section 2 (title, two header rows,
            // numbers); 3 each for sections 3, 4 and 5; and 1 closing spacer. Example: 2
            // documents, 3 points, 1 instrument, no objects or parts gives 24 rows, and the spacer
            // lands on index 23. Adding or removing a fixed row below without changing 18 makes
            // Rows[k] run past the end or leaves a stray row.
            int rowcount = 18 + aInputData.DocList.Row.Count + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count +
                aInputData.BuildList.Row.Count + aInputData.PartList.Row.Count;
            // AddTable only builds the table object with rowcount by colcount cells; it becomes
            // part of the document body at InsertTable below.
            Table table2 = document.AddTable(rowcount, colcount);

            // The table-level settings go on the detached table before insertion, so they are in
            // place when it is inserted: right alignment, the plain TableNormal design, and
            // autofit by column width.
            table2.Alignment = Alignment.right;
            table2.Design = TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table at the end of the document body and returns the
            // inserted Table. Every later row, cell, merge and border call goes through t, not
            // table2.
            Table t = document.InsertTable(table2);

            // Widths are set cell by cell across every row, and before any merge, while each row
            // still has all eight cells at indices 0 to 7. Moving this loop after the merges would
            // address cells that no longer exist at those indices.
            for (int i = 0; i < rowcount; i++)
            {
                // Keeps each row whole on one page instead of letting a row split across a page
                // break.
                t.Rows[i].BreakAcrossPages = false;
                // The eight widths add up to about 680.3 in the units Width takes: a narrow
                // numbering column, a wide name column, three equal columns, then three slightly
                // narrower equal ones. Merged spans in later rows cover runs of these; for
                // example, columns 1 to 4 together take 120.9 + 3 × 86.9 ≈ 381.7.
                t.Rows[i].Cells[0].Width = (49.13385772705078);
                t.Rows[i].Cells[1].Width = (120.94488525390625);
                t.Rows[i].Cells[2].Width = (86.92913818359375);
                t.Rows[i].Cells[3].Width = (86.92913818359375);
                t.Rows[i].Cells[4].Width = (86.92913818359375);
                t.Rows[i].Cells[5].Width = (83.14961242675781);
                t.Rows[i].Cells[6].Width = (83.14961242675781);
                t.Rows[i].Cells[7].Width = (83.14961242675781);
            }

            // Row 0 is the table title. MergeCellsEmpty(0, 7) makes the row one full-width span,
            // which is then addressed as Cells[0].
            t.Rows[0].MergeCellsEmpty(0, 7);
            // Append returns the paragraph, and the Font, FontSize and Bold calls that follow
            // style only the text just appended. The final Alignment assignment sets the whole
            // paragraph. The same chain is used for every cell in the table: bold and centered for
            // headings, italic and left-aligned for data.
            t.Rows[0].Cells[0].Paragraphs.First().Append("Исходные данные").
                Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // When markbeg is set, a bookmark with this fixed name is appended to the title
            // paragraph, at the very top of the table. Its END counterpart is added only in the
            // last PartList row, near the bottom.
            if (markbeg) t.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00003");
            // Every written cell gets single, size-one black borders on the sides it needs. These
            // four calls box the full-width title cell.
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The table title, the section 1 title and the section 3 and 4 titles share this fixed
            // height. Rows without a Height assignment keep the default height.
            t.Rows[0].Height = 35.52756118774414;
            // Centers the short title text vertically inside the taller fixed-height row.
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Row 1 is the full-width title of section 1, the list of documents, styled one size
            // smaller than the table title.
            t.Rows[1].MergeCellsEmpty(0, 7);
            t.Rows[1].Cells[0].Paragraphs.First().Append("1. Перечень документов, использованных при подготовке межевого плана").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[1].Height = 35.52756118774414;
            t.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 2 holds the section 1 column headers. Spans are merged from right to left, and
            // each is filled right after its merge, so the lower indices used afterwards keep
            // pointing at the same base columns. Requisites span columns 5 to 7, the name spans 1
            // to 4, and the running number stays in column 0.
            t.Rows[2].MergeCellsEmpty(5, 7);
            t.Rows[2].Cells[5].Paragraphs.First().Append("Реквизиты документа").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[2].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            // The name span is merged only after the 5–7 span has been filled, which keeps the
            // right-hand requisites cell settled before this row is changed again.
            t.Rows[2].MergeCellsEmpty(1, 4);
            t.Rows[2].Cells[1].Paragraphs.First().Append("Наименование документа").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            // Column 0 stays a single base column in this row, so it needs no merge.
            t.Rows[2].Cells[0].Paragraphs.First().Append("№п/п").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 3 numbers the three logical columns 1, 2 and 3 with the same 5–7 and 1–4 spans
            // as the header row above, so the data rows below line up with both.
            t.Rows[3].MergeCellsEmpty(5, 7);
            t.Rows[3].Cells[5].Paragraphs.First().Append("3").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[3].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[3].MergeCellsEmpty(1, 4);
            t.Rows[3].Cells[1].Paragraphs.First().Append("2").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[3].Cells[0].Paragraphs.First().Append("1").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // k holds the index of the last row written. It starts at 3, the section 1 numbering
            // row, and every later block first increments it and then writes Rows[k].
            int k = 3;
            // One row per document. The loop writes Rows[3 + i + 1], which equals k right after
            // its increment, so with two documents rows 4 and 5 are filled and k ends at 5. An
            // empty DocList writes nothing and leaves k at 3, so the section 2 title goes straight
            // to row 4.
            for (int i = 0; i < aInputData.DocList.Row.Count; i++)
            {
                k++;
                // Same right-to-left merge order as the header row: the 5–7 span is merged and
                // filled before the 1–4 span is merged.
                t.Rows[3 + i + 1].MergeCellsEmpty(5, 7);
                // Col[2] goes to the requisites span, Col[1] to the name span and Col[0] to the
                // number column. Each value is passed through PB before appending.
                t.Rows[3 + i + 1].Cells[5].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[2])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[3 + i + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (i == aInputData.DocList.Row.Count - 1) t.Rows[3 + i + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[3 + i + 1].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[5].VerticalAlignment = VerticalAlignment.Center;


                t.Rows[3 + i + 1].MergeCellsEmpty(1, 4);
                t.Rows[3 + i + 1].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[1])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.DocList.Row.Count - 1) t.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, 
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[3 + i + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                // Column 0 receives Col[0], the value under the №п/п heading. It is italic and
                // left-aligned like the rest of the data row.
                t.Rows[3 + i + 1].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[0])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[3 + i + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[3 + i + 1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.DocList.Row.Count - 1) t.Rows[3 + i + 1].Cells[0].SetBorder
                        (TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    t.Rows[3 + i + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, 
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }
            // The section 2 title row comes directly after the last document row, or after row 3
            // when there are no documents.
            k++;
            t.Rows[k].MergeCellsEmpty(0, 7);
            t.Rows[k].Cells[0].Paragraphs.First().Append("2. Сведения о геодезической основе, использованной при подготовке межевого плана").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // The second and third Append calls add to the same paragraph as the title, so the
            // coordinate-system label and its value share one cell. Each call's formatting applies
            // only to its own text, and the label text begins with a newline character.
            t.Rows[k].Cells[0].Paragraphs.First().Append("\n Система координат ").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // The value of Sys_Coor, passed through PB, follows the bold label in italic with a
            // single underline. Alignment is reassigned here, but the paragraph stays centered.
            t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aInputData.Sys_Coor)).
                Font(new FontFamily("Times New Roman")).FontSize(10).Italic().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // First of two header rows for section 2. Columns 0, 1 and 2 are merged vertically
            // over rows k and k + 1, so the labels written into row k stand over both header rows.
            // The vertical merge comes before the horizontal merges in row k, which touch only
            // columns 3 to 7 and leave columns 0 to 2 where they are.
            k++;
            t.MergeCellsInColumn(0, k, k + 1);
            t.MergeCellsInColumn(1, k, k + 1);
            t.MergeCellsInColumn(2, k, k + 1);
            t.Rows[k].MergeCellsEmpty(5, 7);
            // The 5–7 span carries a label followed by GeoDate converted to text by
            // kiCommonType.NullConvertorMS.DTtoSTR. The three separate cells under it in the next
            // row name its sub-columns.
            t.Rows[k].Cells[5].Paragraphs.First().Append("Сведения о состоянии на " +
                kiCommonType.NullConvertorMS.DTtoSTR(aInputData.GeoDate)).
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;


            // Columns 3 and 4 are merged only in this row, to head both coordinates. The next row
            // splits them back into X in column 3 and Y in column 4.
            t.Rows[k].MergeCellsEmpty(3, 4);
            t.Rows[k].Cells[3].Paragraphs.First().Append("Координаты, м").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;


            // Columns 2, 1 and 0 get their labels here. The vertical merge set up above carries
            // these labels down over the second header row.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Класс геодезической сети").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            // The wide column 1 holds the point-name heading, matching the widest base width set
            // at the start.
            t.Rows[k].Cells[1].Paragraphs.First().Append("Название пункта и тип знака геодезической сети").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            // Column 0 repeats the №п/п heading used in every section, so the running number
            // always sits in the narrow first column.
            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Second header row of section 2, where all eight base columns are separate. Columns 5
            // to 7 are sub-headings under the date span, and columns 3 and 4 are sub-headings
            // under the coordinates span.
            k++;
            t.Rows[k].Cells[7].Paragraphs.First().Append("марки").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].VerticalAlignment = VerticalAlignment.Center;


            // Column 6 is the middle of the three sub-headings under the date span; column 7 to
            // its right and column 5 to its left are written around it.
            t.Rows[k].Cells[6].Paragraphs.First().Append("центра знака").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[5].Paragraphs.First().Append("наружного знака пункта").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;


            // Y goes in column 4 and X in column 3. Because the data rows copy Col[j] into base
            // column j, Col[3] ends up under X and Col[4] under Y.
            t.Rows[k].Cells[4].Paragraphs.First().Append("Y").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[3].Paragraphs.First().Append("X").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;


            // Columns 0 to 2 in this row are the lower halves of the vertical merges, so they get
            // no text and only side borders. Their top and bottom borders were set on row k above.
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            k++;
            // Numbering row 1 to 8, one number per base column. It matches the unmerged layout
            // used by the geodetic data rows below.
            t.Rows[k].Cells[7].Paragraphs.First().Append("8").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[7].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[6].Paragraphs.First().Append("7").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[5].Paragraphs.First().Append("6").
            Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[4].Paragraphs.First().Append("5").
            Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[3].Paragraphs.First().Append("4").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;


            // Column 3 of the numbering row sits under the class heading in column 2's neighbour
            // span; every number here is placed in the base column of the same index minus one, so
            // "3" lands in column 2.
            t.Rows[k].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // One row per geodetic point, with no merges: Col[j] goes straight into base column j
            // for j from 7 down to 0, so each GeoList entry must provide eight values. With two
            // documents the numbering row is 9, and three points fill rows 10, 11 and 12.
            for (int i = 0; i < aInputData.GeoList.Row.Count; i++)
            {
                k++;
                t.Rows[k].Cells[7].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[7])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[7].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[7].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[6].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[6])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[6].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[6].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[5].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[5])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[5].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[5].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[4].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[4])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[3].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[3])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[2])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[1])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Column 0, the last one filled in each point row, receives Col[0] under the №п/п
                // heading.
                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aInputData.GeoList.Row[i].Col[0])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.GeoList.Row.Count - 1) t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Section 3 title, full width and with the same fixed height as the table title.
            k++;
            t.Rows[k].MergeCellsEmpty(0, 7);
            t.Rows[k].Cells[0].Paragraphs.First().Append("3. Сведения о средствах измерений").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Height = 35.52756118774414;

            // Section 3 headers use four logical columns: a 4–7 span, a 2–3 span, then single
            // columns 1 and 0. The 4–7 span is merged and filled before 2–3 is merged, so index 4
            // and then index 2 point at the intended spans.
            k++;
            t.Rows[k].MergeCellsEmpty(4, 7);
            // The widest span, base columns 4 to 7, holds the verification-certificate heading.
            t.Rows[k].Cells[4].Paragraphs.First().Append("Реквизиты свидетельства о поверке прибора (инструмента, аппаратуры)").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[k].MergeCellsEmpty(2, 3);
            // Base columns 2 and 3 together hold the type-approval heading.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Сведения об утверждении типа измерений").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[1].Paragraphs.First().Append("Наименование прибора (инструмента, аппаратуры)").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Numbering row 1 to 4 over the same spans as the header row above.
            k++;
            t.Rows[k].MergeCellsEmpty(4, 7);
            t.Rows[k].Cells[4].Paragraphs.First().Append("4").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].MergeCellsEmpty(2, 3);
            t.Rows[k].Cells[2].Paragraphs.First().Append("3").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[1].Paragraphs.First().Append("2").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("1").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // One row per instrument. Col[3] goes to the 4–7 span, Col[2] to the 2–3 span, and
            // Col[1] and Col[0] to single columns 1 and 0, so each IzmList entry needs four
            // values. An empty IzmList leaves k on the numbering row.
            for (int i = 0; i < aInputData.IzmList.Row.Count; i++)
            {
                k++;
                t.Rows[k].MergeCellsEmpty(4, 7);
                // The 4–7 span is filled straight after its own merge and before the 2–3 merge
                // below, in the same order as the header row, so the value lands under the
                // certificate heading.
                t.Rows[k].Cells[4].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[3])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.IzmList.Row.Count - 1) t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].MergeCellsEmpty(2, 3);
                // Col[2] is written only after the 2–3 merge, so it lands in the combined cell
                // under the type-approval heading.
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[2])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.IzmList.Row.Count - 1) t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[1])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.IzmList.Row.Count - 1) t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aInputData.IzmList.Row[i].Col[0])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.IzmList.Row.Count - 1) t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Section 4 title, again with the fixed title height, placed right after the last
            // instrument row or the section 3 numbering row.
            k++;
            t.Rows[k].MergeCellsEmpty(0, 7);
            t.Rows[k].Cells[0].Paragraphs.First().Append("4. Сведения о наличии объектов недвижимости на исходных земельных участках").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[k].Height = 35.52756118774414;

            // Section 4 uses three logical columns: the running number, a single land-plot column,
            // and a wide 2–7 span for the object numbers.
            k++;
            t.Rows[k].MergeCellsEmpty(2, 7);
            // One merge of columns 2 to 7 covers the rest of the row, so only Cells[2], Cells[1]
            // and Cells[0] are addressed afterwards.
            t.Rows[k].Cells[2].Paragraphs.First().Append("Кадастровые или иные номера объектов недвижимости, расположенных на земельном участке").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            // Column 1 holds the land-plot number heading, the same text reused in section 5.
            t.Rows[k].Cells[1].Paragraphs.First().Append("Кадастровый номер земельного участка").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Numbering row 1 to 3 matching those three spans.
            k++;
            t.Rows[k].MergeCellsEmpty(2, 7);
            t.Rows[k].Cells[2].Paragraphs.First().Append("3").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[1].Paragraphs.First().Append("2").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("1").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // One row per object entry: Col[2] into the 2–7 span, and Col[1] and Col[0] into
            // columns 1 and 0. An empty BuildList leaves k on the numbering row, so the section 5
            // title follows it directly.
            for (int i = 0; i < aInputData.BuildList.Row.Count; i++)
            {
                k++;
                t.Rows[k].MergeCellsEmpty(2, 7);
                // The merge is repeated in each data row, because merges apply to a single row and
                // each row starts with all eight base cells.
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aInputData.BuildList.Row[i].Col[2])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.BuildList.Row.Count - 1) t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aInputData.BuildList.Row[i].Col[1])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.BuildList.Row.Count - 1) t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));


                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aInputData.BuildList.Row[i].Col[0])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.BuildList.Row.Count - 1) t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom,new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Section 5 title. Unlike the titles of sections 1, 3 and 4, it gets no Height
            // assignment and keeps the default row height.
            k++;
            t.Rows[k].MergeCellsEmpty(0, 7);
            t.Rows[k].Cells[0].Paragraphs.First().Append("5. Сведения о частях исходных или уточняемых земельных участков").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Same three-column layout as section 4: number, land-plot number, and a 2–7 span for
            // the part numbers.
            k++;
            t.Rows[k].MergeCellsEmpty(2, 7);
            t.Rows[k].Cells[2].Paragraphs.First().Append("Учетные номера частей земельного участка").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[1].Paragraphs.First().Append("Кадастровый номер земельного участка").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("№п/п").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Numbering row 1 to 3 over the same spans as the header row above.
            k++;
            t.Rows[k].MergeCellsEmpty(2, 7);
            t.Rows[k].Cells[2].Paragraphs.First().Append("3").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[1].Paragraphs.First().Append("2").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            t.Rows[k].Cells[0].Paragraphs.First().Append("1").
                Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // One row per part, mapped like the section 4 rows. The last iteration also carries
            // the end bookmark, because PartList is the final data block of the table.
            for (int i = 0; i < aInputData.PartList.Row.Count; i++)
            {
                k++;
                t.Rows[k].MergeCellsEmpty(2, 7);
                // Col[2] fills the wide 2–7 span right after its merge, before the bottom border
                // and the optional bookmark are added to it.
                t.Rows[k].Cells[2].Paragraphs.First().Append(PB(aInputData.PartList.Row[i].Col[2])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (i == aInputData.PartList.Row.Count - 1)
                {
                    t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    // When markend is set, the END bookmark is appended after the text of the last
                    // part's 2–7 span. It is written only inside this loop, so an empty PartList
                    // produces no end bookmark even when markend is true. The BEG bookmark in row
                    // 0 depends only on markbeg.
                    if (markend)
                        t.Rows[k].Cells[2].Paragraphs.First().AppendBookmark("_TOREF$END$00003");
                }
                else t.Rows[k].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[2].VerticalAlignment = VerticalAlignment.Center;


                // Column 1 gets Col[1] under the land-plot number heading.
                t.Rows[k].Cells[1].Paragraphs.First().Append(PB(aInputData.PartList.Row[i].Col[1])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (i == aInputData.PartList.Row.Count - 1) t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[1].VerticalAlignment = VerticalAlignment.Center;


                // Column 0 gets Col[0] under the №п/п heading, closing the part row.
                t.Rows[k].Cells[0].Paragraphs.First().Append(PB(aInputData.PartList.Row[i].Col[0])).
                    Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (i == aInputData.PartList.Row.Count - 1) t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            // Closing spacer row, the last of the 18 fixed rows. With every list empty it is row
            // 17, the last index of an 18-row table, which shows that k ends exactly on rowcount -
            // 1.
            k++;
            t.Rows[k].MergeCellsEmpty(0, 7);
            // A single space at size 11 gives the merged spacer cell its only text. The fixed
            // Height below sets how tall the row is drawn.
            t.Rows[k].Cells[0].Paragraphs.First().Append(" ").
                Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            // Only left and right borders are set on the spacer cell; no top or bottom border is
            // assigned here.
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[k].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This height is roughly a tenth of the 35.5 used for the title rows, leaving a thin
            // strip at the foot of the table.
            t.Rows[k].Height = 3.7795276641845703;
            // InsertParagraph appends a paragraph after the table at the end of the document body,
            // so later content is not joined to the table.
            Paragraph p1 = document.InsertParagraph(" ");
            // Font size 1 and zero character spacing, space before and space after keep this
            // paragraph as small as these settings allow.
            p1.Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            // Line spacing is zeroed both through the LineSpacing property and through
            // SetLineSpacing with LineSpacingType.Line.
            p1.LineSpacing = 0;
            p1.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
