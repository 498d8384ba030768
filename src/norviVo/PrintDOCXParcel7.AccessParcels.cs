/*
 * Builds the table of access information for parcels: which parcel reaches which other parcel or
 * land. DOCX_PrintEnableDataMP expands the selected objects into a row list of type
 * EnableZuData_NMP. It then passes that list either to HTML_EnableZuData_NMP, which fills an HTML
 * template, or to DOCX_EnableZuData_NMP, which inserts a bordered Word table through the Novacode
 * DocX library. Every row holds three text columns: a running number, the parcel designation, and
 * the designation through which access is given. The output kind is chosen from the name of the
 * generic type argument, and the DOCX path writes into the document passed in rather than
 * returning it.
 */
using Novacode;
using System;
using System.IO;
using System.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Returns the filled HTMLFile on the HTML path and true on the DOCX path. arrObjSel must
        /// hold at least one item, and T must be HTMLFile or a type a boxed bool converts to (bool
        /// or object), or the final cast throws.
        /// </summary>
        public T DOCX_PrintEnableDataMP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Parcels are collected here with no repeated vellenixl number, so the selection keeps
            // its order and only the first object with a given number is kept.
            System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem> __z = new System.Collections.Generic.List<kiCommonType.ALLObjectInfoItem>();

            // The project's whole object list is read once, from the first selected object's
            // project, and is scanned again for every selected object below.
            kiCommonType.ALLObjectInfoItem[] _z1 = arrObjSel[0].Project.GetObjectList(true);
            foreach (kiCommonType.ALLObjectInfoItem __spz in arrObjSel)
            {
                bool __f = false;
                // Linear scan of the objects kept so far; when the number is already present, the
                // earlier object stays and this one is dropped.
                foreach (kiCommonType.ALLObjectInfoItem __spz2 in __z) if (__spz2.zuVellenixlNumber == __spz.zuVellenixlNumber) __f = true;
                if (!__f) __z.Add(__spz);

                // Besides the selected object, project objects are added when their number is in
                // this object's zuPrevNumbersOnly list, or when their operation is Change whatever
                // the selection. Change objects are therefore added on the first pass and only
                // skipped as duplicates afterwards.
                foreach (kiCommonType.ALLObjectInfoItem __spz1 in _z1)
                {
                    if (__spz.zuPrevNumbersOnly.Contains(__spz1.zuVellenixlNumber) || __spz1.zuOperation == kiCommonType.ALLZUOperation.Change)
                    {
                        __f = false;
                        foreach (kiCommonType.ALLObjectInfoItem __spz2 in __z) if (__spz2.zuVellenixlNumber == __spz1.zuVellenixlNumber) __f = true;
                        if (!__f) __z.Add(__spz1);
                    }
                }
            }

            // From here on arrObjSel is the expanded, de-duplicated list, not the caller's
            // selection.
            arrObjSel = __z.ToArray();

            // _f records whether any data row was added at all; it decides whether the placeholder
            // row is written below.
            bool _f = false;
            
            // таблица Сведения об участках доступа (стр.1)
            EnableZuData_NMP _data_TableEnableZu = new EnableZuData_NMP();
            // k is the running number written into column 0. It counts only rows actually added,
            // so skipped duplicates leave no gaps: three access entries with one duplicate are
            // numbered 1 and 2.
            int k = 0;
            // The loop index is one-based, so every access to the array uses i - 1.
            for (int i = 1; i <= arrObjSel.Length; i++)
            {
                // The ZU contours of this object, filtered by its number; their count picks the
                // branch below.
                kiCommonType.geomContourItem[] cArr = kiCommonType.geomContourItem.GetContourList(arrObjSel[i-1].Id, kiCommonType.geomContourTypeObject.ZU, arrObjSel[i - 1].zuVellenixlNumber);

                // An EZP object, or one with more than one contour, contributes rows from its own
                // GrZu list and then from the GrZu list of each contour. Any other object
                // contributes only its own list.
                if (arrObjSel[i - 1].zuName == kiCommonType.ALLZUName.EZP || cArr.Length > 1)
                {
                    string[] _zu = arrObjSel[i - 1].GrZu;

                    if (_zu.Length != 0)
                    {
                        for (int j = 1; j <= _zu.Length; j++)
                        {
                            bool _isns = false;
                            // Compares columns 1 and 2 of every row added so far with the values
                            // built here; the non-short-circuit & evaluates both sides but gives
                            // the same result as &&.
                            for (int s = 0; s < _data_TableEnableZu.ZuList.Row.Count; s++)
                            {
                                if (_data_TableEnableZu.ZuList.Row[s].Col[1] == RT(arrObjSel[i - 1].zuVellenixlNumberParent) & _data_TableEnableZu.ZuList.Row[s].Col[2] == RT(_zu[j - 1])) _isns = true;
                            }
                            if (!_isns)
                            {
                                k += 1;
                                // Row layout read by both writers: column 0 the running number,
                                // column 1 the parcel designation, column 2 the access entry, the
                                // last two passed through RT first.
                                _data_TableEnableZu.ZuList.AddRow(new string[] { k.ToString(), RT(arrObjSel[i - 1].zuVellenixlNumber), RT(_zu[j - 1]) });
                                _f = true;
                            }
                        }
                    }

                    // Each contour is listed under its own cnNumberViewParcel, so a multi-contour
                    // parcel can yield rows for several designations.
                    foreach (kiCommonType.geomContourItem cItem in cArr)
                    {
                        string[] _zu2 = cItem.GrZu;
                        if (_zu2.Length != 0)
                        {
                            for (int j = 1; j <= _zu2.Length; j++)
                            {
                                bool _isns = false;
                                for (int s = 0; s < _data_TableEnableZu.ZuList.Row.Count; s++)
                                {
                                    // Here the duplicate check uses the same contour designation
                                    // that the new row stores in column 1.
                                    if (_data_TableEnableZu.ZuList.Row[s].Col[1] == RT(cItem.cnNumberViewParcel) & _data_TableEnableZu.ZuList.Row[s].Col[2] == RT(_zu2[j - 1])) _isns = true;
                                }
                                if (!_isns)
                                {
                                    k += 1;
                                    _data_TableEnableZu.ZuList.AddRow(new string[] { k.ToString(), RT(cItem.cnNumberViewParcel), RT(_zu2[j - 1]) });
                                    _f = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Участок
                    string[] _zu = arrObjSel[i - 1].GrZu;
                    // For an ordinary parcel, the rows are keyed by the parent vellenixl number in
                    // both the duplicate check and the stored row.
                    if (_zu.Length != 0)
                    {
                        for (int j = 1; j <= _zu.Length; j++)
                        {
                            bool _isns = false;
                            for (int s = 0; s < _data_TableEnableZu.ZuList.Row.Count; s++)
                            {
                                if (_data_TableEnableZu.ZuList.Row[s].Col[1] == RT(arrObjSel[i - 1].zuVellenixlNumberParent) & _data_TableEnableZu.ZuList.Row[s].Col[2] == RT(_zu[j - 1])) _isns = true;
                            }
                            if (!_isns)
                            {
                                k += 1;
                                _data_TableEnableZu.ZuList.AddRow(new string[] { k.ToString(), RT(arrObjSel[i - 1].zuVellenixlNumberParent), RT(_zu[j - 1]) });
                                _f = true;
                            }
                        }
                    }
                } 
            }

            // With no rows at all, a single dash row is added so both writers always get at least
            // one data row; the Word table then has five rows.
            if (!_f) _data_TableEnableZu.ZuList.AddRow(new string[]{"-", "-", "-"});
            // Only the HTML writer reads N_Page, to fill the sheet-number marker of the template.
            _data_TableEnableZu.N_Page = FistPageNum.ToString();

            // The check uses the simple type name, so a type named HTMLFile in any namespace takes
            // this branch.
            if (typeof(T).Name == "HTMLFile")
            {
                //HTML
                object o = HTML_EnableZuData_NMP(_basepath + @"\HTML\7.Сведения об участках доступа.html", _data_TableEnableZu);

                // When the template file is missing, o is null and the cast yields a null
                // HTMLFile.
                return (T)o;

            }
            else
            {
                //DOCX
                DOCX_EnableZuData_NMP(document, _data_TableEnableZu, markbeg, markend);
                // Boxing through object lets the bool be cast to T; for any T other than bool or
                // object this throws InvalidCastException.
                return (T)(object)true;
            }
        }

        /// <summary>
        /// Inserts a three-column table with a merged title row, a header row, a row of column
        /// numbers 1 to 3, one row per ZuList entry, and a thin closing row. It then adds a tiny
        /// paragraph after the table.
        /// </summary>
        public void DOCX_EnableZuData_NMP(DocX document, EnableZuData_NMP aEnableZuData, bool markbeg, bool markend)
        {
            // The 4 covers the title, header, column-number and closing rows. With 3 data rows the
            // table has 7 rows: 0 title, 1 header, 2 numbers, 3 to 5 data, 6 closing.
            int __rc = 4 + aEnableZuData.ZuList.Row.Count;// кол-во строк в таблице

            var t = document.AddTable(__rc, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            // All formatting below goes through _headT, the table InsertTable returns.
            Table _headT = document.InsertTable(t);

            // No row may break across pages. The widths are 20, 80 and 80 times the row height
            // marked 0,1 at the end, which gives a 1:4:4 split.
            for (int i = 0; i < __rc; i++)
            {
                _headT.Rows[i].BreakAcrossPages = false;
                _headT.Rows[i].Cells[0].Width = 75.5905532836914;
                _headT.Rows[i].Cells[1].Width = 302.3622131347656;
                _headT.Rows[i].Cells[2].Width = 302.3622131347656;
            }

            // The title row's three cells are merged into cell 0, so only cell 0 is written and
            // bordered.
            _headT.Rows[0].MergeCellsEmpty(0, 2);
            _headT.Rows[0].Cells[0].Paragraphs.First().Append("Сведения об обеспечении доступа (прохода или проезда от земель общего пользования, земельных участков общего пользования, территории общего пользования) к образуемым или измененным земельным участкам").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            _headT.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            // __vp is the current row index. It advances before each row is written, so after the
            // data loop it points at the closing row, __rc - 1.
            int __vp = 0;
            __vp += 1;

            // Header cells are written from the rightmost column to the left; each cell is
            // addressed by index, so the order has no effect on the result.
            _headT.Rows[__vp].Cells[2].Paragraphs.First().Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));    
            _headT.Rows[__vp].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            _headT.Rows[__vp].Cells[1].Paragraphs.First().Append("Кадастровый номер или обозначение земельного участка, для которого обеспечивается доступ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            _headT.Rows[__vp].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            __vp += 1;

            // Column-number row: 1, 2 and 3 under the header cells of the same index, bold and
            // centred like the header.
            _headT.Rows[__vp].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));    
            _headT.Rows[__vp].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            _headT.Rows[__vp].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            _headT.Rows[__vp].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Data rows start at index 3, in ZuList order; their text is italic and left-aligned,
            // unlike the bold, centred header rows.
            for (int i = 0; i < aEnableZuData.ZuList.Row.Count; i++)
            {
                __vp += 1;

                _headT.Rows[__vp].Cells[2].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                // When markend is true, the last data row gets the bookmark _TOREF$END$00007 in
                // column 2.
                if (i == aEnableZuData.ZuList.Row.Count - 1)
                {
                    _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                    if (markend) _headT.Rows[__vp].Cells[2].Paragraphs.First().AppendBookmark("_TOREF$END$00007");
                }
                else _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                
                _headT.Rows[__vp].Cells[1].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                if (i == aEnableZuData.ZuList.Row.Count - 1) _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                else _headT.Rows[__vp].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[1].VerticalAlignment = VerticalAlignment.Center;

                _headT.Rows[__vp].Cells[0].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
                _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                if (i == aEnableZuData.ZuList.Row.Count - 1) _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                else _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
                _headT.Rows[__vp].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }

            // Closing row: cell 0 gets only a left border and cell 2 only a right border, with no
            // top or bottom lines, so the side lines continue for a strip of 0,1 height below the
            // last data row.
            __vp += 1;

            // The cells of the closing row hold a single space.
            _headT.Rows[__vp].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            _headT.Rows[__vp].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            _headT.Rows[__vp].Cells[2].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            _headT.Rows[__vp].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            _headT.Rows[__vp].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            _headT.Rows[__vp].Height = 3.77952766418457;/* 0,1 */

            // A paragraph in 1 pt font with zero spacing follows the table, so the next inserted
            // content starts after a nearly invisible separator rather than right after the table.
            Paragraph __p1 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            __p1.LineSpacing = 0f;
            // The line spacing is set to zero both through the LineSpacing property and through
            // SetLineSpacing.
            __p1.SetLineSpacing(LineSpacingType.Line, 0f);
        }

        /// <summary>
        /// Заполнение HTML-шаблона сведениями об участках доступа
        /// </summary>
        /// <param name="aFileName">Путь к файлу</param>
        /// <param name="aEnableZuData">Данные</param>
        /// <returns>HTMLFile</returns>
        public HTMLFile HTML_EnableZuData_NMP(string aFileName, EnableZuData_NMP aEnableZuData)
        {
            // A missing template is reported in a modal error box and the method returns null,
            // which DOCX_PrintEnableDataMP passes on to its caller.
            if (!File.Exists(aFileName))
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return null;
            }

            HTMLFile _html = new HTMLFile();
            // New is called on the fresh object before the template is loaded with OpenHTML.
            _html.New();
            _html.OpenHTML(aFileName);

            // With null data, the template is returned with its markers unchanged.
            if (aEnableZuData != null)
            {
                string _s = string.Empty;
                for (int i = 0; i < aEnableZuData.ZuList.Row.Count; i++)
                {
                    // Only the last row gets a bottom border; the other rows rely on the next
                    // row's top border, so each line between rows is drawn once.
                    string _b = "none";
                    if (i == aEnableZuData.ZuList.Row.Count - 1) _b = "solid windowtext 1pt";

                    // All rows are concatenated into one string, which replaces a single marker at
                    // the end.
                    _s = _s + "<tr><td style='border-top:solid windowtext 1pt;" +
                        "border-left:solid windowtext 1pt;" +
                        "border-bottom:" + _b + ";" +
                        "border-right:solid windowtext 1pt; text-align: center'>";
                    // Cell values are written into the markup exactly as the row list holds them.
                    _s = _s + aEnableZuData.ZuList.Row[i].Col[0];

                    // The three cells span 1, 2 and 3 columns, so every generated row covers six
                    // columns of the template's grid.
                    _s = _s + "</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;" +
                        "border-left:solid windowtext 1pt;" +
                        "border-bottom:" + _b + ";" +
                        "border-right:solid windowtext 1pt; text-align: center'>";
                    _s = _s + aEnableZuData.ZuList.Row[i].Col[1];

                    _s = _s + "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;" +
                        "border-left:solid windowtext 1pt;" +
                        "border-bottom:" + _b + ";" +
                        "border-right:solid windowtext 1pt; text-align: center'>";
                    _s = _s + aEnableZuData.ZuList.Row[i].Col[2];

                    _s = _s + "</td> </tr>";
                }
                
                // [1] receives all generated rows at once and [Лист] the page number; the text
                // appears only where these markers exist in the template.
                _html.ReplaceBookMark("[1]", _s);
                _html.ReplaceBookMark("[Лист]", aEnableZuData.N_Page);
            }

            return _html;
        }
    }
}
