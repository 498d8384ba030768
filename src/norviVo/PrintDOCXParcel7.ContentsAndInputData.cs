/*
 * Builds two sections of a DOCX plan document with the Novacode DocX library: the contents table
 * and the input data section. DOCX_PrintOgl turns the ticked entries of a CheckedListBox, plus the
 * file's documents, into Header_NMP rows and passes them to DOCX_Header. DOCX_Header draws a
 * five-column table whose page cells hold page-number fields pointing at bookmarks named from each
 * section's five-digit code. DOCX_PrintInputData gathers documents, geodetic points, coordinate
 * systems, measuring instruments, related objects and parts into InputData_NMP tables. It puts a
 * row of dashes into each table that would otherwise be empty, then renders the result to HTML or
 * DOCX depending on the type argument.
 */
using System;
using System.Linq;
using System.IO;
using Novacode;
using kiCommonType;
using System.Drawing;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Builds the contents rows, draws them through DOCX_Header and always returns true. Each
        /// row holds a running number, a label and a code in column 2 that DOCX_Header uses to
        /// choose what goes in the page cell. arrObjSel must hold at least one item, because
        /// arrObjSel[0] is read unconditionally; an empty array throws IndexOutOfRangeException.
        /// </summary>
        public bool DOCX_PrintOgl(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp)
        {
            Header_NMP Header = new Header_NMP();
            // num is the visible row number. The section rows and the appended documents share it,
            // so the documents continue the sections' numbering.
            int num = 0;
            string ss = string.Empty;

            // The loop runs 1-based, so i - 1 indexes CheckedIndices, and each value there is an
            // index into _cb.Items. With nothing ticked, only the separator and the documents are
            // listed.
            for (int i = 1; i <= _cb.CheckedIndices.Count; i++)
            {
                num++;
                if (GetMenuType() == false)
                {
                    // Column 2 is the item's 1-based position padded to five digits, so index 12
                    // gives "00013". DOCX_Header treats any code longer than four characters as a
                    // section with page bookmarks.
                    string[] s = { num.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(), (_cb.CheckedIndices[i - 1] + 1).ToString().PadLeft(5, '0') };
                    Header.HeaderList.AddRow(s);
                }
                else
                {
                    // In the other menu mode the first two list entries get no row, and num is
                    // decremented to take back the number just given. Example: ticked indices 0, 1
                    // and 4 give a single row {"1", item 4, "00005"}.
                    if (_cb.CheckedIndices[i - 1] == 0)
                    {//исходные данные
                        num--;
                    }
                    else if (_cb.CheckedIndices[i - 1] == 1)
                    {//текстовая часть
                        num--;
                    }

                    if (_cb.CheckedIndices[i - 1] != 0 && _cb.CheckedIndices[i - 1] != 1)
                    {
                        string[] s = { num.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(), (_cb.CheckedIndices[i - 1] + 1).ToString().PadLeft(5, '0') };
                        Header.HeaderList.AddRow(s);
                    }
                }
            }

            //Применение
            ALLDocInfoItem[] arrFileDoc = arrObjSel[0].FileParent.GetDocList();
            // Separator row. Its single-space code is shorter than five characters, so its page
            // cell stays blank.
            Header.HeaderList.AddRow(new string[] { " ", "Приложения:", " " });
            // A document is added only when _mp.Other is set and the document has doInMPlan. Each
            // one continues the numbering and gets "-" as its code, which also leaves its page
            // cell blank.
            foreach (ALLDocInfoItem DocObj in arrFileDoc)
            {
                if (_mp.Other)
                {
                    if (DocObj.doInMPlan)
                    {
                        num++;
                        Header.HeaderList.AddRow(new string[] { num.ToString(), DocObj.GetDocInfoOgl().ToString(), "-" });
                    }
                }
            }




            Header.N_Page = "2";

            DOCX_Header(document, Header);

            return true;

        }

        /// <summary>
        /// Draws the contents table at the document's insertion point. The table has two merged
        /// title rows, a column heading row, a row numbering the columns 1 to 3, and then one row
        /// per HeaderList entry. Column 0 holds the number, cells 1 to 3 are merged for the label,
        /// and column 4 holds the page reference.
        /// </summary>
        public void DOCX_Header(Novacode.DocX document, Header_NMP aHeader)
        {
            // Four fixed rows come before the data, so there is exactly one further row per entry.
            // For example, 5 entries give 9 rows, with the data in rows 4 to 8.
            int cmax = 4 + aHeader.HeaderList.Row.Count;

            // AddTable only builds the table. InsertTable places it into the document, and all
            // later formatting goes through the table it returns, tin.
            Novacode.Table t = document.AddTable(cmax,5);
            t.Alignment = Novacode.Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Novacode.Table tin = document.InsertTable(t);

            for (int i = 0; i < cmax; i++)
            {
                // No row may break across a page, so each entry stays whole on one page.
                tin.Rows[i].BreakAcrossPages = false;
            }

            //ЗАГОЛОВОК
            tin.Rows[0].MergeCellsEmpty(0, 4);
            // The title row, and the "Содержание" row below it, merge all five cells into one.
            tin.Rows[0].Cells[0].Paragraphs.First().Append("МЕЖЕВОЙ ПЛАН").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // Start bookmark for this contents section. Its pair, _TOREF$END$00002, is placed in
            // the last data row, so code "00002" can be listed with a page range in the same way
            // as the other sections.
            tin.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00002");
            tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[0].Height = 35.52756f;
            tin.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            //СОДЕРЖАНИЕ
            tin.Rows[1].MergeCellsEmpty(0, 4);
            tin.Rows[1].Cells[0].Paragraphs.First().Append("Содержание").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[1].Height = 35.52756f;
            tin.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // r is the current table row; row 2 holds the column headings.
            int r = 2;
            // Column 4 is filled and sized before cells 1 to 3 are merged, while the row still has
            // its five separate cells. Cells 1 and 0 are set after the merge. The same order is
            // repeated in every later row.
            tin.Rows[r].Cells[4].Paragraphs.First().Append("Номера листов").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            tin.Rows[r].Cells[4].Width = 113.38583f;
            tin.Rows[r].MergeCellsEmpty(1, 3);
            tin.Rows[r].Cells[1].Paragraphs.First().Append("Разделы межевого плана").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tin.Rows[r].Cells[1].Width = 491.3386f;
            tin.Rows[r].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tin.Rows[r].Cells[0].Width = 75.59055f;
            r++;
            // Row 3 numbers the three visible columns 1, 2 and 3 from left to right.
            tin.Rows[r].Cells[4].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            tin.Rows[r].Cells[4].Width = 113.38583f;
            tin.Rows[r].MergeCellsEmpty(1, 3);
            tin.Rows[r].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tin.Rows[r].Cells[1].Width = 491.3386f;
            tin.Rows[r].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;

            tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tin.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tin.Rows[r].Cells[0].Width = 75.59055f;

            // page3 records whether a "00013" row has already been drawn, so that a later "00014"
            // row can refer to that section's first page.
            bool page3 = false;
            //ДАННЫЕ
            for (int i = 0; i < aHeader.HeaderList.Row.Count; i++)
            {
                r++;
                // Only the five-character codes from DOCX_PrintOgl pass this test. The separator's
                // " " and the documents' "-" fall through to the blank branch.
                if (aHeader.HeaderList.Row[i].Col[2].Length > 4)
                {
                    // Code "00001" prints a fixed page "1" instead of a bookmark reference.
                    if (aHeader.HeaderList.Row[i].Col[2] == "00001")
                    {
                        tin.Rows[r].Cells[4].Paragraphs.First().Append("1");
                    }
                    else
                    {
                        if (aHeader.HeaderList.Row[i].Col[2] == "00013")
                        {
                            page3 = true;
                            // Writes a page range: a page-number field for the code's _TOREF$BEG$
                            // bookmark, a dash, and a field for its _TOREF$END$ bookmark. For
                            // example, "00005" refers to _TOREF$BEG$00005 and _TOREF$END$00005.
                            tin.Rows[r].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + aHeader.HeaderList.Row[i].Col[2]);
                            tin.Rows[r].Cells[4].Paragraphs.First().Append("-");
                            tin.Rows[r].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + aHeader.HeaderList.Row[i].Col[2]);
                        }
                        else if (aHeader.HeaderList.Row[i].Col[2] == "00014")
                        {
                            // The "00014" entry has no range of its own. It shows the first page
                            // of the "00013" section followed by ", стр.2", or only the suffix if
                            // no "00013" row came earlier in the list.
                            if (page3)
                            {
                                tin.Rows[r].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$00013");
                                tin.Rows[r].Cells[4].Paragraphs.First().Append(", стр.2");
                            }
                            else
                            {
                                tin.Rows[r].Cells[4].Paragraphs.First().Append(", стр.2");
                            }
                        }
                        else
                        {
                            tin.Rows[r].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + aHeader.HeaderList.Row[i].Col[2]);
                            tin.Rows[r].Cells[4].Paragraphs.First().Append("-");
                            tin.Rows[r].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + aHeader.HeaderList.Row[i].Col[2]);
                        }
                    }

                }
                else
                {
                    tin.Rows[r].Cells[4].Paragraphs.First().Append(" ");
                }

                tin.Rows[r].Cells[4].Paragraphs.First().Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // The last data row also receives _TOREF$END$00002, closing the range opened in
                // the title row. If HeaderList is empty, the loop never runs and this end bookmark
                // is not written.
                if (i == aHeader.HeaderList.Row.Count - 1)
                {
                    tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    tin.Rows[r].Cells[4].Paragraphs.First().AppendBookmark("_TOREF$END$00002");
                }
                else tin.Rows[r].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                tin.Rows[r].Cells[4].Width = 113.38583f;
                // Same order as in the heading rows: column 4 is set before cells 1 to 3 are
                // merged.
                tin.Rows[r].MergeCellsEmpty(1, 3);
                tin.Rows[r].Cells[1].Paragraphs.First().Append(PB(aHeader.HeaderList.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                if (i == aHeader.HeaderList.Row.Count - 1) tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                else tin.Rows[r].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tin.Rows[r].Cells[1].Width = 491.3386f;
                tin.Rows[r].Cells[0].Paragraphs.First().Append(PB(aHeader.HeaderList.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                if (i == aHeader.HeaderList.Row.Count - 1) tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                else tin.Rows[r].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                tin.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                tin.Rows[r].Cells[0].Width = 75.59055f;
            }

        }


        /// <summary>
        /// Collects the input data tables and renders them, with T selecting the output form.
        /// markbeg, markend and dateend are passed only to the DOCX path, and FistPageNum is only
        /// stored as N_Page. arrObjSel must be non-empty, because arrObjSel[0] is read for the
        /// document, instrument and object lists.
        /// </summary>
        public T DOCX_PrintInputData<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend, DateTime dateend)
        {
            InputData_NMP InpData = new InputData_NMP();

            //ЗАГОЛОВОК
            ALLDocInfoItem[] arrFileDoc = arrObjSel[0].FileParent.GetDocList();
            // Documents with doInclude are numbered 1, 2, 3 and so on, in the order GetDocList
            // returns them.
            int countdoc = 0;
            foreach (ALLDocInfoItem DocObj in arrFileDoc)
            {
                if (DocObj.doInclude)
                {
                    countdoc++;
                    string[] ss = new string[] { RT(countdoc.ToString()), RT(DocObj.GetDocInfoMP()), RT(DocObj.GetDocRec()) };
                    InpData.DocList.AddRow(ss);
                }
            }
            // With no included document, the table gets a single dash row.
            if (InpData.DocList.Row.Count == 0) InpData.DocList.AddRow(new string[] { "-", "-", "-" });

            //ИД
            bool isGeo = false;
            // OMS is the list the geodetic points are matched against. If it is null, every point
            // takes the unmatched branch.
            itOMSItem[] OMS = itOMSItem.GetList(false);
            kiCommonType.geomOMSSimple[] geom = arrObjSel[0].Project.GetOMSSimple(arrObjSel);
            int geomnum = 0;
            string objname = string.Empty;

            // GeoDate is taken from all points before any duplicate or UseAnalitik filtering, so
            // it is set even when the point list later shrinks to dashes.
            InpData.GeoDate = kiCommonType.geomOMSSimple.GetDate(geom);
            foreach (kiCommonType.geomOMSSimple geo in geom)
            {
                objname = string.Empty;
                string typeobj = string.Empty;
                string categoryobj = string.Empty;
                string dopobj = string.Empty;
                bool isOMS = false;

                isOMS = false;
                if (OMS != null)
                {
                    foreach (itOMSItem oms in OMS)
                    {
                        // A point matches an entry when the name and both coordinates are equal.
                        // The loop does not stop at the first match, so with several matches the
                        // last one supplies class and description.
                        if (oms.Num == geo.Name && geo.X == oms.X && oms.Y == geo.Y)
                        {
                            typeobj = oms.Num + (oms.Type != string.Empty ? ", тип: " + oms.Type : string.Empty);
                            dopobj = oms.Class;
                            categoryobj = oms.Descr;
                            isOMS = true;
                        }
                    }
                }

                // A matched point is listed under its entry's description, with the class in
                // column 2. An unmatched point is listed under its own name, with "-" in column 2.
                if (isOMS)
                {
                    bool isRow = false;
                    // Before adding a row, the existing rows are scanned for the same label in
                    // column 1 and the same coordinates in columns 3 and 4. The columns are read
                    // in the same order _mp.XY chose when the rows were written.
                    for (int i = 0; i < InpData.GeoList.Row.Count; i++)
                    {
                        if (!_mp.XY)
                        {
                            if (InpData.GeoList.Row[i].Col[1] == RT(categoryobj) && InpData.GeoList.Row[i].Col[3] == RT(geo.X.ToString("0.##")) && InpData.GeoList.Row[i].Col[4] == RT(geo.Y.ToString("0.##")))
                                isRow = true;
                        }
                        else
                        {
                            if (InpData.GeoList.Row[i].Col[1] == RT(categoryobj) && InpData.GeoList.Row[i].Col[4] == RT(geo.X.ToString("0.##")) && InpData.GeoList.Row[i].Col[3] == RT(geo.Y.ToString("0.##")))
                                isRow = true;
                        }
                    }
                    if (!isRow)
                    {
                        // geomnum grows only when a row is actually added, so numbering stays
                        // consecutive after skipped repeats.
                        geomnum++;
                        // With _mp.XY set, Y goes to column 3 and X to column 4. The "0.##" format
                        // gives at most two decimals with no trailing zeros and uses the current
                        // culture's separator: 100.0 becomes "100" and 100.25 becomes "100.25".
                        if (!_mp.XY)
                        {
                            InpData.GeoList.AddRow(new string[] { RT(geomnum.ToString()), RT(categoryobj), RT(dopobj), DT(geo.X.ToString("0.##")), DT(geo.Y.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        else
                        {
                            InpData.GeoList.AddRow(new string[] { RT(geomnum.ToString()), RT(categoryobj), RT(dopobj), DT(geo.Y.ToString("0.##")), DT(geo.X.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        isGeo = true;
                    }
                }
                else
                {
                    bool isRow = false;
                    for (int i = 0; i < InpData.GeoList.Row.Count; i++)
                    {
                        if (!_mp.XY)
                        {
                            if (InpData.GeoList.Row[i].Col[1] == RT(geo.Name) && InpData.GeoList.Row[i].Col[3] == RT(geo.X.ToString("0.##")) && InpData.GeoList.Row[i].Col[4] == RT(geo.Y.ToString("0.##")))
                                isRow = true;
                        }
                        else
                        {
                            if (InpData.GeoList.Row[i].Col[1] == RT(geo.Name) && InpData.GeoList.Row[i].Col[4] == RT(geo.X.ToString("0.##")) && InpData.GeoList.Row[i].Col[3] == RT(geo.Y.ToString("0.##")))
                                isRow = true;
                        }
                    }
                    if (!isRow)
                    {
                        geomnum++;
                        if (!_mp.XY)
                        {
                            InpData.GeoList.AddRow(new string[] { RT(geomnum.ToString()), RT(geo.Name), RT("-"), DT(geo.X.ToString("0.##")), DT(geo.Y.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        else
                        {
                            InpData.GeoList.AddRow(new string[] { RT(geomnum.ToString()), RT(geo.Name), RT("-"), DT(geo.Y.ToString("0.##")), DT(geo.X.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        isGeo = true;
                    }
                }
            }
            // Every added row in either branch sets isGeo, so the dash row appears only when no
            // point was added at all.
            if (!isGeo) InpData.GeoList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
            // objname is reused here as the separator: it is empty before the first system and ",
            // " after it.
            string listSysCo = string.Empty;
            objname = string.Empty;
            foreach (ALLObjectInfoItem ObjInfoSel in arrObjSel)
            {
                if (ObjInfoSel.zuSystemCoord != null)
                {
                    // Null systems are skipped, and so is any system whose text already occurs
                    // anywhere in the list built so far. For example, the systems "A", "B", "A"
                    // give "A, B".
                    if (!listSysCo.Contains(ObjInfoSel.zuSystemCoord))
                    {
                        listSysCo = listSysCo + objname + ObjInfoSel.zuSystemCoord;
                        objname = ", ";
                    }
                }
            }
            InpData.Sys_Coor = listSysCo;

            // When UseAnalitik holds for the selection, all collected points are dropped and only
            // the dash row remains. GeoDate and Sys_Coor are kept.
            if (UseAnalitik(arrObjSel))
            {
                InpData.GeoList.Row.Clear();
                InpData.GeoList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
            }


            //Списое средств измерения
            int izm = 0;
            // Instruments are read for the project file of the first selected object and numbered
            // in the order they are returned.
            itSredIzmItem[] arrSI = itSredIzmItem.GetSredIzmFileList(arrObjSel[0].Project.File.Id);
            if (arrSI.Length > 0)
            {
                foreach (itSredIzmItem SI in arrSI)
                {
                    izm++;
                    InpData.IzmList.AddRow(new string[] { RT(izm.ToString()), RT(SI.Name), RT(SI.SertificateText), RT(SI.Svidetelstvo) });
                }
            }
            else
            {
                InpData.IzmList.AddRow(new string[] { "-", "-", "-", "-" });
            }

            //Сведения об объектах недвижимости, расположенных в пределах территории выполнения кадастровых работ и необходимых для подготовки межевого плана
            int countBuild = 0;
            bool isBuilBd = false;
            // ObjInfoitems comes from the first selected object's file and is reused in the parts
            // section below.
            ALLObjectInfoItem[] ObjInfoitems = arrObjSel[0].FileParent.GetObjectList(true);
            foreach (ALLObjectInfoItem ObjInfo in ObjInfoitems)
            {
                bool isObj = false;
                // The lookup below runs once per selected object for every file object. isObj is
                // reset only per file object, so a single match with any selected object is
                // enough.
                foreach (ALLObjectInfoItem ObjInfoSel in arrObjSel)
                {
                    // A file object goes into the buildings list only when its vellenixl number
                    // appears among the previous vellenixl numbers of any selected object. Each
                    // OKSZu entry then gives its own numbered row.
                    AllPrevVellenixlNumber[] PrevCadNum = AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjInfoSel.Id, ALLICFileType.itNotDefined);
                    foreach (AllPrevVellenixlNumber item2 in PrevCadNum)
                    {
                        if (item2.VellenixlNumber == ObjInfo.zuVellenixlNumber)
                            isObj = true;
                    }
                }
                if (isObj)
                {
                    // A matched object adds one row per OKSZu string, so a matched object with no
                    // entries adds nothing. If no row is added anywhere, the dash row follows.
                    foreach (string ss in ObjInfo.OKSZu)
                    {
                        countBuild++;
                        string[] s = new string[] { RT(countBuild.ToString()), RT(ObjInfo.zuVellenixlNumber), RT(ss) };
                        InpData.BuildList.AddRow(s);
                        isBuilBd = true;
                    }
                }
            }
            if (!isBuilBd) InpData.BuildList.AddRow(new string[] { "-", "-", "-" });

            //Сведения об образуемых и измененных ЗУ
            int countPart = 0;
            bool isPart = false;
            foreach (ALLObjectInfoItem ObjInfo in ObjInfoitems)
            {
                // Only file objects for which IsParentObj holds for the selection add parts. Each
                // part gives a row with the object's number and the part's record number, numbered
                // across all objects.
                if (IsParentObj(ObjInfo.zuVellenixlNumber, arrObjSel))
                {
                    ALLObjPartInfoItem[] ObjParts = ObjInfo.GetPartList();
                    foreach (ALLObjPartInfoItem ObjParItem in ObjParts)
                    {
                        countPart++;
                        string[] s = new string[] { RT(countPart.ToString()), RT(ObjInfo.zuVellenixlNumber), RT(ObjParItem.partNumberRecord) };
                        InpData.PartList.AddRow(s);
                        isPart = true;
                    }
                }
            }
            // With no part rows, the table gets a single dash row.
            if (!isPart) InpData.PartList.AddRow(new string[] { "-", "-", "-" });

            InpData.N_Page = FistPageNum.ToString();

            // The output is chosen by T's simple type name. For "HTMLFile", the section is built
            // from the HTML template under _basepath and returned, and document is not touched.
            if (typeof(T).Name == "HTMLFile")
            {
                HTMLFile pHTMLFile = HTML_InputData(_basepath + @"\HTML\3.Исходные данные.html", InpData);
                return (T)(Object)pHTMLFile;
            }
            else
            {
                // Otherwise the data are written into document, and true is returned by way of
                // object. T must therefore be bool or object; any other T makes the cast throw
                // InvalidCastException.
                DOCX_InputData(document, InpData, markbeg, markend, dateend);
                return (T)(Object)(true);
            }

        }




    }
}
