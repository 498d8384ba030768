/*
 * Builds one Word table in a DocX document that describes the object named by aCalcData.NAMEOBJ.
 * The table has a title block and a section heading, then a header row and a row of column
 * numbers. Three numbered rows follow for location, area with its error, and other
 * characteristics, and a thin spacer row closes the table. The single method reads fields of a
 * CalcData_NMP, passing most values through PB before appending them. Inside the characteristics
 * cell it inserts nested tables for the permitted-use list and for the minimum and maximum sizes,
 * and numbers each block with a running counter, so a skipped block leaves no gap. Optional
 * bookmarks at the start and end mark the table's span.
 */
using System;
using System.Linq;
using System.Security.Principal;

using kiCommonType;
using alvaVel;

using Novacode;
using System.Drawing;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Appends the table at the current end of the document and fills it in place. markbeg adds
        /// a bookmark to the title cell and markend adds one to the spacer row; each is written
        /// only when its flag is true. aCalcData and its RIList.Row list must be set, because
        /// Row.Count is read without a check.
        /// </summary>
        public void DOCX_CalcData(DocX document, CalcData_NMP aCalcData, Boolean markbeg, Boolean markend)
        {

            // Nine rows are created, and rows 0 to 7 are filled below. rownum moves from 2 up to 7
            // as each data row is finished.
            int tRowMax;

            tRowMax = 9;
            // document_t carries only the table-wide settings: right alignment, the TableNormal
            // design and column-width autofit. All later edits go through table1, the table that
            // InsertTable returns.
            Novacode.Table document_t = document.AddTable(tRowMax, 3);
            document_t.Alignment = Alignment.right;
            document_t.Design = TableDesign.TableNormal;
            document_t.AutoFit = Novacode.AutoFit.ColumnWidth;
            Novacode.Table table1 = document.InsertTable(document_t);

            // rownum is the row being filled, i indexes the permitted-use rows, j numbers the
            // blocks inside the characteristics cell, and s holds the area unit.
            int rownum, i, j;
            string s;

            for (int i_R = (0); i_R < tRowMax; i_R++)
                {

                    // BreakAcrossPages lets a tall row split over a page boundary instead of
                    // moving whole to the next page. The characteristics row with its nested
                    // tables is such a row.
                    table1.Rows[i_R].BreakAcrossPages = true;
                    // Every row gets the same three column widths, which add up to about 680.3
                    // (56.69 + 188.98 + 434.65). The description column therefore takes almost two
                    // thirds of the width, and the number column is the narrowest.
                    table1.Rows[i_R].Cells[0].Width = 56.69291687011719;
                    table1.Rows[i_R].Cells[1].Width = 188.97637939453125;
                    table1.Rows[i_R].Cells[2].Width = 434.64569091796875;
            }

            // [0] КАРТА (ПЛАН)
            //     НАИМЕНОВАНИЕ ОБЪЕКТА
            table1.Rows[0].MergeCellsEmpty(0, 2);

            // After the merge only Cells[0] of row 0 is written and bordered. The title, object
            // name and caption are three runs in the same first paragraph, separated by
            // Environment.NewLine rather than by new paragraphs. Font, size and Bold apply to the
            // run just appended, so only the title is bold.
            table1.Rows[0].Cells[0].Paragraphs.First().Append("КАРТА (ПЛАН)").Font(new FontFamily("Times New Roman")).FontSize(14).Bold()
                .Alignment = Novacode.Alignment.center;

            // NAMEOBJ is appended as it is, without PB, in 14-point type like the title.
            table1.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + aCalcData.NAMEOBJ).Font(new FontFamily("Times New Roman")).FontSize(14)
                .Alignment = Novacode.Alignment.center;

            // The caption run is smaller, at 11 points. The Alignment set after each run belongs
            // to the whole paragraph, and it is centred every time.
            table1.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + "(наименование объекта землеустройства)").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            // The begin bookmark sits at the end of the title paragraph, after the caption text.
            if (markbeg) table1.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00004");

            // Row 0 is framed with double lines on the left, right and top. It sets no bottom
            // border; row 1 sets a single top one instead.
            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            // The merged title cell centres its three lines vertically within the row's height.
            table1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // [1] Сведения об объекте землеустройства
            table1.Rows[1].MergeCellsEmpty(0, 2);

            table1.Rows[1].Cells[0].Paragraphs.First().Append("Сведения об объекте землеустройства").Font(new FontFamily("Times New Roman")).FontSize(14).Bold()
                .Alignment = Novacode.Alignment.center;

            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Row 1 is given a fixed height of about 26.46, and its heading is centred vertically
            // in that height.
            table1.Rows[1].Height = 26.456693649291992;
            table1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Marking rows 0 and 1 as header rows makes Word repeat the title block and the
            // section heading at the top of every page the table runs onto.
            table1.Rows[0].TableHeader = true;
            table1.Rows[1].TableHeader = true;


            // Row 2 holds the column headers. Throughout rows 2 to 6 the cells are filled right to
            // left, column 2 first, and each cell gets its four borders set one by one.
            rownum = 2;

            // Column 2 gets a double right border in each of rows 2 to 6. Column 0 gets a double
            // left border in the same rows, so the outer frame stays double on both sides.
            table1.Rows[rownum].Cells[2].Paragraphs.First().Append("Описание характеристик").Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[rownum].Cells[1].Paragraphs.First().Append("Характеристики объекта землеустройства").Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // "№п/п" heads the narrow number column, whose values 1 to 3 are written in rows 4 to
            // 6.
            table1.Rows[rownum].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 3 holds only the bold column numbers 1, 2 and 3, each written into its own
            // column.
            rownum++;

            // ---------
            table1.Rows[rownum].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Novacode.Alignment.center;

            // Borders in row 3 repeat the pattern of row 2: double on the outer edges, single
            // between the cells.
            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[rownum].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[rownum].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 4 holds the location.
            rownum++;

            // --------

            table1.Rows[rownum].Cells[2].Paragraphs.First().Append(PB(aCalcData.Adres))      // location
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;

            // The address above goes through PB. Every value taken from aCalcData except NAMEOBJ
            // and OTHER is passed through PB in the same way; the labels are literal text.
            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Column 1 holds the fixed label and column 0 holds item number 1. From this row on,
            // labels and numbers are not bold.
            table1.Rows[rownum].Cells[1].Paragraphs.First().Append("Местоположение объекта землеустройства").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item numbers in column 0 are literal strings, written once per row.
            table1.Rows[rownum].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 5 holds the area with its error margin.
            rownum++;

            // The unit defaults to square metres. It becomes hectares whenever ED is anything
            // other than the empty string, including null, because null != String.Empty is true.
            s = " м2 ";
            if (aCalcData.ED != String.Empty) s = " га ";
            // The whole line is built before PB receives it. For example, with P "12.5", D "0.3"
            // and ED non-empty, the text is "12.5 га +/-0.3 га ": the unit is padded with spaces
            // on both sides, and no space follows "+/-".
            table1.Rows[rownum].Cells[2].Paragraphs.First().Append(PB(aCalcData.P + s + "+/-" + aCalcData.D + s))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            table1.Rows[rownum].Cells[1].Paragraphs.First().Append("Площадь объекта землеустройства +/- величина погрешности определения площади (P +/- ΔP)").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 2 for the area row.
            table1.Rows[rownum].Cells[0].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 6 is the characteristics row. Its column 2 cell is built around the cell's
            // original paragraph, and the blocks below are inserted relative to that paragraph.
            rownum++;

            // j starts at 1 and grows by one after each optional block that is written. The
            // closing restrictions item therefore gets 3 when both the list and the limits appear,
            // 2 when only one appears, and 1 when neither does.
            j = 1;
            // The permitted-use block appears only when RIList has at least one row. With zero
            // rows, neither a heading nor an empty nested table is created.
            if (aCalcData.RIList.Row.Count > 0)
            {
                // The cell's original paragraph receives a space and then a line break, and it
                // stays as the bottom paragraph of the cell. The heading goes above it, and each
                // later table and paragraph is inserted before the cell's last paragraph.
                table1.Rows[rownum].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.left;
                table1.Rows[rownum].Cells[2].Paragraphs.First().Append(Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.left;

                // The heading is inserted before the first paragraph, so it lands above the
                // original one. Its number is the current j, which is always 1 here.
                table1.Rows[rownum].Cells[2].Paragraphs.First().InsertParagraphBeforeSelf(j.ToString() + ". Перечень видов разрешённого использования объектов капитального строительства и земельных участков:").Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.left;
                // After this increment, the next block is numbered 2.
                j = j + 1; 
                // The nested table has one row per RIList row and two columns. It is inserted
                // before the cell's last paragraph, which places it below the heading just added.
                Novacode.Table tableTemp = table1.Rows[rownum].Cells[2].Paragraphs.Last().InsertTableBeforeSelf(aCalcData.RIList.Row.Count, 2);
                tableTemp.AutoFit = Novacode.AutoFit.ColumnWidth;

                // Row i of RIList fills row i of the nested table, in the same order.
                for (i = 0; i < (aCalcData.RIList.Row.Count); i++)
                {
                    // The inner columns are about 132.28 and 264.57 wide; the second is exactly
                    // twice the first. Together they come to about 396.85, narrower than the
                    // roughly 434.65 of the cell that contains them.
                    tableTemp.Rows[i].Cells[0].Width = 132.28346252441406;
                    tableTemp.Rows[i].Cells[1].Width = 264.5669250488281;

                    // Each RIList row needs at least two entries in Col, because Col[0] and Col[1]
                    // are read directly. Any further entries are not shown.
                    tableTemp.Rows[i].Cells[0].Paragraphs.First().Append(PB(aCalcData.RIList.Row[i].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(11)
                        .Alignment = Novacode.Alignment.left;

                    // Inner cells get single borders on all four sides and are centred vertically,
                    // with left-aligned text.
                    tableTemp.Rows[i].Cells[0].SetBorder(TableCellBorderType.Right,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[0].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[0].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    // The second column takes Col[1] through PB, in the same way as the first.
                    tableTemp.Rows[i].Cells[1].Paragraphs.First().Append(PB(aCalcData.RIList.Row[i].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(11)
                        .Alignment = Novacode.Alignment.left;

                    tableTemp.Rows[i].Cells[1].SetBorder(TableCellBorderType.Right,
                       new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[1].SetBorder(TableCellBorderType.Left,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[1].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[1].SetBorder(TableCellBorderType.Bottom,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                    tableTemp.Rows[i].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            // Предельные размеры
            if (!((aCalcData.MIN == "-") & (aCalcData.MAX == "-")))
            {
                // The limits block is skipped only when MIN and MAX both equal "-" exactly. If
                // only one of them is "-", the table is still written and shows "-" in that cell.
                // The & evaluates both comparisons but gives the same result as && would.
                table1.Rows[rownum].Cells[2].Paragraphs.Last().InsertParagraphBeforeSelf(j.ToString() + ". Предельные размеры земельных участков").Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.left;
                // After the limits block, j tells the restrictions item which number to use.
                j = j + 1;

                // A fixed two-by-two table: row 0 carries the "Мин." and "Макс." captions, and row
                // 1 carries the two values, all centred. Like the list table, it goes before the
                // cell's last paragraph, so it follows the list block.
                Novacode.Table table2 = table1.Rows[rownum].Cells[2].Paragraphs.Last().InsertTableBeforeSelf(2, 2);      // min, max

                table2.Rows[0].Cells[0].Paragraphs.First().Append("Мин.").Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.center;

                table2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                table2.Rows[0].Cells[1].Paragraphs.First().Append("Макс.").Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.center;

                table2.Rows[0].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[0].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                // The minimum and maximum values go through PB like the other data fields.
                table2.Rows[1].Cells[0].Paragraphs.First().Append(PB(aCalcData.MIN)).Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.center;

                table2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                table2.Rows[1].Cells[1].Paragraphs.First().Append(PB(aCalcData.MAX)).Font(new FontFamily("Times New Roman")).FontSize(11)
                    .Alignment = Novacode.Alignment.center;

                table2.Rows[1].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[1].SetBorder(TableCellBorderType.Top,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                table2.Rows[1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            }

            // Другие характеристики
            table1.Rows[rownum].Cells[2].Paragraphs.Last().InsertParagraphBeforeSelf(j.ToString() + ". Ограничения использования земельных участков и объектов капитального строительства: " + Environment.NewLine + aCalcData.OTHER).Font(new FontFamily("Times New Roman")).FontSize(11)
                   .Alignment = Novacode.Alignment.left;

            // The restrictions item above is always written, with the current j. Its label and the
            // OTHER text share one paragraph split by Environment.NewLine, and OTHER is appended
            // as it is, without PB. The item is inserted before the last paragraph, so it follows
            // the list and limits blocks.
            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Row 6 is the last bordered row, so each of its three cells takes a double bottom
            // border. This closes the double frame that starts at the top of row 0.
            table1.Rows[rownum].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Column 1 label for the characteristics row.
            table1.Rows[rownum].Cells[1].Paragraphs.First().Append("Иные характеристики объекта землеустройства").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Item number 3 for the characteristics row, in the same narrow column as 1 and 2
            // above.
            table1.Rows[rownum].Cells[0].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Novacode.Alignment.center;

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));

            table1.Rows[rownum].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // rownum is now 7, the spacer row.
            rownum++;

            // The spacer row is used as one wide cell holding a single space in 14-point bold. It
            // sets no borders of its own.
            table1.Rows[rownum].MergeCellsEmpty(0, 2);

            table1.Rows[rownum].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(14).Bold()
                .Alignment = Alignment.center;
            // Its height is about 3.78, far below the roughly 26.46 of row 1, so it shows as a
            // thin strip under the framed rows.
            table1.Rows[rownum].Height = 3.7795276641845703;
            table1.Rows[rownum].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The end bookmark goes into the spacer's paragraph after the space. A range from the
            // begin bookmark to this one therefore covers every filled row.
            if (markend) table1.Rows[rownum].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00004");
        }

    }
}
