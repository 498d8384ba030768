/*
 * Builds the table of access information for new or changed land parcels, either as a Word table
 * through the Novacode DocX library or as rows filled into an HTML template.
 * DOCX_PrintEnableDataMP first widens the selection with predecessor and closed parcels from the
 * project and drops repeated numbers. It then turns each parcel's GrZu entries, and those of its
 * contours, into numbered rows of an EnableZuData_NMP, skipping repeated pairs. The generic type
 * argument decides the output. An HTMLFile argument sends the rows to HTML_EnableZuData_NMP. Any
 * other type sends them to DOCX_EnableZuData_NMP, which writes them into the given document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Novacode;
using System.Drawing;
using BorderStyle = Novacode.BorderStyle;

using kiCommonType;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        #region Сведения об обеспечении доступа к образуемым земельным участкам

        /// <summary>
        /// arrObjSel needs at least one element, because its first item supplies the project whose
        /// object list is scanned. When T is HTMLFile the result is the filled template, or null if
        /// the template file is missing. Otherwise the table goes into document and a boxed true is
        /// cast to T, so T must be bool or object or the cast throws at run time.
        /// </summary>
        public T DOCX_PrintEnableDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // This is the working list of parcels, with no repeated vellenixl numbers. It holds
            // the selection plus every existing parcel that is a predecessor of a selected one or
            // is closed.
            List<ALLObjectInfoItem> _parsel = new List<ALLObjectInfoItem>();

            //Добавим границы существующих участков
            ALLObjectInfoItem[] objexistlist = arrObjSel[0].Project.GetObjectList(true);
            // Each selected item is added unless its number is already present. Then every project
            // object is checked and added if it is a predecessor of that item or is closed.
            // Example: selection {A}, where A's previous numbers hold "B", and the project holds B
            // and a closed C, gives the list A, B, C.
            foreach (ALLObjectInfoItem item in arrObjSel)
            {
                // flds is a found flag, set when any existing entry has the same number; the inner
                // loop does not stop early.
                bool flds = false;
                foreach (ALLObjectInfoItem itempsel in _parsel)
                {
                    // Deduplication compares vellenixl numbers, not object references. Two
                    // different objects with the same number count as one.
                    if (itempsel.zuVellenixlNumber == item.zuVellenixlNumber) flds = true;
                }
                if (!flds) _parsel.Add(item);
                foreach (ALLObjectInfoItem itemplist in objexistlist)
                {
                    // The closed test does not depend on item, so every closed object in the
                    // project joins the list on the first pass, and later passes find it already
                    // present.
                    if (item.zuPrevNumbersOnly.Contains(itemplist.zuVellenixlNumber) || itemplist.zuOperation == ALLZUOperation.Закрыт)
                    {
                        // The flag is reset here because it still holds the result of the check on
                        // the selected item itself.
                        flds = false;
                        foreach (ALLObjectInfoItem itempsel in _parsel)
                        {
                            if (itempsel.zuVellenixlNumber == itemplist.zuVellenixlNumber) flds = true;
                        }
                        if (!flds) _parsel.Add(itemplist);
                    }
                }
            }
            // Everything below walks the widened list, so predecessor and closed parcels also
            // produce rows.
            arrObjSel = _parsel.ToArray();

            // Stays false when no parcel or contour has any GrZu entry, and that state triggers
            // the placeholder row below.
            bool _hsDescript = false;

            // Each row holds three strings: the sequence number, the designation of the parcel
            // being served, and the access parcel from GrZu.
            EnableZuData_NMP aEnableZuData = new EnableZuData_NMP();

            // Ncnt grows only when a row is actually added, so numbering has no gaps: if three
            // candidate rows arrive and the second is a repeat, they are numbered 1 and 2.
            int Ncnt = 0;
            for (int i = 1; i <= arrObjSel.Length; i++)
            {
                // Contours are looked up by object id, the Parcel contour type and the parcel's
                // number, and the count decides the branch below.
                kiCommonType.geomContourItem[] _cntitem = kiCommonType.geomContourItem.GetContourList(arrObjSel[i - 1].Id, kiCommonType.geomContourTypeObject.Parcel, arrObjSel[i - 1].zuVellenixlNumber);

                // Taken for a single-use parcel or any parcel with more than one contour. Rows
                // come both from the parcel's own GrZu and from each contour's GrZu, and contour
                // rows put the contour's cnNumberViewParcel in column 1.
                if (arrObjSel[i - 1].zuName == ALLZUName.Единое_землепользование || _cntitem.Length>1) // единый аряд
                {
                    //основной аряд
                    string[] remZu = arrObjSel[i - 1].GrZu;

                    if (remZu.Length != 0)
                    {
                        for (int h = 1; h <= remZu.Length; h++) // Веберем по одной строчки ЗУ
                        {
                                bool flds = false;
                                // Repeats are found by a linear scan of all rows added so far,
                                // matching column 1 and column 2 together, so the total cost grows
                                // with the square of the row count.
                                for (int rowind = 0; rowind < aEnableZuData.ZuList.Row.Count; rowind++)
                                {
                                    if (aEnableZuData.ZuList.Row[rowind].Col[1] == RT(arrObjSel[i - 1].zuVellenixlNumberParent) & aEnableZuData.ZuList.Row[rowind].Col[2] == RT(remZu[h - 1])) flds = true;
                                }
                                if (flds == false)
                                {
                                    Ncnt = Ncnt + 1;
                                    aEnableZuData.ZuList.AddRow(new string[] { Ncnt.ToString(), RT(arrObjSel[i - 1].zuVellenixlNumber), RT(remZu[h - 1]) });
                                    _hsDescript = true;
                                }
                        }
                    }

                    foreach (geomContourItem cnt in _cntitem)
                    {
                        // remZu is reused here, so from now on it holds the current contour's
                        // entries instead of the parcel's own.
                        remZu = cnt.GrZu;

                        if (remZu.Length != 0)
                        {
                            for (int h = 1; h <= remZu.Length; h++) // Веберем по одной строчки ЗУ
                            {
                                bool flds = false;
                                for (int rowind = 0; rowind < aEnableZuData.ZuList.Row.Count; rowind++)
                                {
                                    // A contour row counts as a repeat only if both the contour
                                    // designation and the access parcel match an earlier row.
                                    if (aEnableZuData.ZuList.Row[rowind].Col[1] == RT(cnt.cnNumberViewParcel) & aEnableZuData.ZuList.Row[rowind].Col[2] == RT(remZu[h - 1])) flds = true;
                                }
                                if (flds == false)
                                {
                                    Ncnt = Ncnt + 1;
                                    aEnableZuData.ZuList.AddRow(new string[] { Ncnt.ToString(), RT(cnt.cnNumberViewParcel), RT(remZu[h - 1]) });
                                    _hsDescript = true;
                                }
                            }
                        }
                    } // foreach (geomContourItem cnt in _cntitem)
                }
                else
                {
                    // For a parcel with one contour that is not single-use, column 1 is built from
                    // zuVellenixlNumberParent, both in the repeat check and in the added row.
                    string[] remZu = arrObjSel[i - 1].GrZu;

                    if (remZu.Length != 0)
                    {
                        for (int h = 1; h <= remZu.Length; h++) // Веберем по одной строчки ЗУ
                        {
                            bool flds = false;
                            for (int rowind = 0; rowind < aEnableZuData.ZuList.Row.Count; rowind++)
                            {
                                if (aEnableZuData.ZuList.Row[rowind].Col[1] == RT(arrObjSel[i - 1].zuVellenixlNumberParent) & aEnableZuData.ZuList.Row[rowind].Col[2] == RT(remZu[h - 1])) flds = true;
                            }
                            if (flds == false)
                            {
                                Ncnt = Ncnt + 1;
                                aEnableZuData.ZuList.AddRow(new string[] { Ncnt.ToString(), RT(arrObjSel[i - 1].zuVellenixlNumberParent), RT(remZu[h - 1]) });
                                _hsDescript = true;
                            }
                        }
                    }
                }
            }
            // A row of dashes keeps the table body from being empty, both in the Word table and in
            // the HTML bookmark.
            if (_hsDescript == false) aEnableZuData.ZuList.AddRow(new string[] { "-", "-", "-" });

            // N_Page is read only by the HTML path, where it fills the page bookmark.
            aEnableZuData.N_Page = FistPageNum.ToString();

            // The branch compares only the simple type name, so any type called HTMLFile in any
            // namespace takes the HTML path.
            if (typeof(T).Name == "HTMLFile")
            {
                // The template path is built from _basepath; if that file is missing, the call
                // shows a message and returns null, and null is what this method returns.
                HTMLFile destfile = HTML_EnableZuData_NMP(_basepath + "\\HTML\\7.Сведения об участках доступа.html",aEnableZuData);
                return (T)(object)destfile;
            }
            else
            {
                DOCX_EnableZuData_NMP(document, aEnableZuData, markbeg, markend);
                return (T)(object)true;
            }
        }

        /// <summary>
        /// Добавление таблиц 
        /// </summary>
        public void DOCX_EnableZuData_NMP(DocX document, EnableZuData_NMP aEnableZuData, bool markbeg, bool markend)
        {
            // кол-во строк таблицы
            int fcol = 4 + aEnableZuData.ZuList.Row.Count;
            // Rows are the title, the header, the column-number row, one row per data row and a
            // closing spacer, which gives 4 + n rows. Example: two data rows give six rows,
            // indexes 0 to 5.
            Novacode.Table t2 = document.AddTable(fcol, 3);

            t2.Alignment = Alignment.right;
            t2.Design = TableDesign.TableNormal;
            t2.AutoFit = Novacode.AutoFit.ColumnWidth;
            // All later formatting and text go to the returned table t, not to the template t2.
            Novacode.Table t = document.InsertTable(t2);

            for (int i = 0; i < fcol; i++)
            {
                // Keeping each row on one page stops a vellenixl number from being split across a
                // page break.
                t.Rows[i].BreakAcrossPages = false;
                // Column 0 is narrow, and columns 1 and 2 are equal and four times as wide (302.36
                // / 75.59 = 4).
                t.Rows[i].Cells[0].Width = 75.5905532836914;
                t.Rows[i].Cells[1].Width = 302.3622131347656;
                t.Rows[i].Cells[2].Width = 302.3622131347656;
            }

            // All three title cells are merged into one, so only cell 0 of row 0 gets text and
            // borders.
            t.Rows[0].MergeCellsEmpty(0, 2);
            t.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об обеспечении доступа (прохода или проезда от земель общего пользования, земельных участков общего пользования, территории общего пользования) к образуемым или измененным земельным участкам").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // rw is advanced before each row is filled, so after the loop it points at the last
            // row, 3 + n.
            int rw=0;

            rw++;
            t.Rows[rw].Cells[2].Paragraphs.First().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[rw].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка, для которого обеспечивается доступ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[rw].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            rw++;
            // This row numbers the columns 1, 2 and 3; cells are filled right to left, but each
            // one gets its own number.
            t.Rows[rw].Cells[2].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[rw].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[rw].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // Data row j goes into table row 3 + j, and ZuList columns 0, 1 and 2 map to table
            // cells 0, 1 and 2.
            for (int j = 0; j < aEnableZuData.ZuList.Row.Count; j++)
            {
                rw++;
                t.Rows[rw].Cells[2].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[j].Col[2])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (j == aEnableZuData.ZuList.Row.Count - 1)
                    {
                        t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                        // The end bookmark goes only on the last data row, in the access-parcel
                        // cell, and only when markend is set.
                        if (markend) t.Rows[rw].Cells[2].Paragraphs.First().AppendBookmark("_TOREF$END$00007");
                    }
                else t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                
                t.Rows[rw].Cells[1].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[j].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (j == aEnableZuData.ZuList.Row.Count - 1) t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[rw].Cells[1].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                t.Rows[rw].Cells[0].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[j].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (j == aEnableZuData.ZuList.Row.Count - 1) t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t.Rows[rw].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }

            // The spacer row has only a left border on cell 0 and a right border on cell 2, and
            // its height is set very small just after.
            rw++;
            t.Rows[rw].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t.Rows[rw].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[rw].Cells[2].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t.Rows[rw].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[rw].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t.Rows[rw].Height = 3.7795276641845703;
            // A paragraph one point high with zero spacing and line spacing is added after the
            // table, which keeps the gap it adds as small as possible.
            Paragraph p1 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p1.LineSpacing = 0;
            p1.SetLineSpacing(LineSpacingType.Line, 0);
        }

        #endregion Сведения об обеспечении доступа к образуемым земельным участкам

        #region Сведения об обеспечении доступа к образуемым земельным участкам HTML

        /// <summary>
        /// Shows a modal message and returns null when the template file does not exist. Otherwise
        /// it opens the template and replaces its bookmarks with the table rows and the page
        /// number.
        /// </summary>
        public HTMLFile HTML_EnableZuData_NMP(string aFileName, EnableZuData_NMP aEnableZuData)
        {
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                HTMLFile Fl = new HTMLFile();
                Fl.New();
                Fl.OpenHTML(aFileName);

                // With null data, the returned file is the opened template with its bookmarks
                // untouched.
                if (aEnableZuData != null)
                {
                    string strText1 = string.Empty;
                    for (int i = 0; i < aEnableZuData.ZuList.Row.Count; i++)
                    {
                        string _border = "none";
                        // Only the last row gets a bottom border, while every row has a top
                        // border, so the lines between rows come from the top borders. Example:
                        // with three rows, rows 0 and 1 get "none" and row 2 gets a solid line.
                        if (i == aEnableZuData.ZuList.Row.Count - 1) _border = "solid windowtext 1pt";
                        strText1 += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + _border + ";border-right:solid windowtext 1pt; text-align: center'>";
                        strText1 += aEnableZuData.ZuList.Row[i].Col[0];
                        // The colspans 1, 2 and 3 make each generated row six grid columns wide.
                        strText1 += "</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + _border + ";border-right:solid windowtext 1pt; text-align: center'>";
                        strText1 += aEnableZuData.ZuList.Row[i].Col[1];
                        strText1 += "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + _border + ";border-right:solid windowtext 1pt; text-align: center'>";
                        strText1 += aEnableZuData.ZuList.Row[i].Col[2];
                        strText1 += "</td> </tr>";
                    }
                    // The whole block of generated rows replaces the "[1]" bookmark at once, and
                    // the page number replaces "[Лист]".
                    Fl.ReplaceBookMark("[1]", strText1);
                    Fl.ReplaceBookMark("[Лист]", aEnableZuData.N_Page);
                }

                return Fl;
            }
        }

        #endregion Сведения об обеспечении доступа к образуемым земельным участкам HTML
    }
}
