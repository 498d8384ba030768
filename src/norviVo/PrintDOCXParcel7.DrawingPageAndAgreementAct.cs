/*
 * Builds printable sheets for land-plot documents in two output forms. The DOCX stamp method
 * inserts a four-row bordered table into a Novacode document: a title row, a row with the drawing
 * picture and scale, and a row with a nested 17-row legend table. It then closes the section with
 * a break whose flags follow papersize. The HTML stamp method fills placeholders in a template
 * file instead. The two generic act methods collect neighbour-boundary data into three ListTables
 * and can merge rows that share key columns. They then hand the tables to HTML_ActZuStateLine_NMP
 * or DOCX_ActZuStateLine_NMP depending on T, reading the instance fields _project and _basepath
 * along the way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using System.IO;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Блок штампа в формате DOCX для МЖП
        /// </summary>        
        public void DOCX_GeoBuildingPlan_NMP3(Novacode.DocX document, int papersize,
                                            String aPictureDirectoryName, String imagefilename, String n_page, String page,
                                            String scale, String dir, String fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            // Four rows: title, picture with scale, legend, and a fourth row that only gets a
            // fixed small height at the end, with no merge, borders or text.
            int rows = 4;
            // AddTable only builds the table; InsertTable places it in the document, and every
            // later edit goes through the returned table_s, not table1.
            Table table1 = document.AddTable(rows, 3);
            table1.Alignment = Alignment.right;
            table1.Design = TableDesign.TableNormal;
            table1.AutoFit = AutoFit.ColumnWidth;
            Table table_s = document.InsertTable(table1);
            // papersize 0 to 3 picks one of four width sets for the three columns, e.g. papersize
            // 1 gives 90.7, 491.3 and 491.3. Any other value leaves the widths at their defaults,
            // and then no section break is inserted at the end either.
            for (int i = 0; i < rows; i++)
            {
                // Keeps each stamp row whole on one page rather than letting Word split it.
                table_s.Rows[i].BreakAcrossPages = false;

                if (papersize == 0)
                {
                    table_s.Rows[i].Cells[0].Width = 75.590553283691406f;
                    table_s.Rows[i].Cells[1].Width = 302.36221313476608f;
                    table_s.Rows[i].Cells[2].Width = 321.25985717773432f;
                }
                if (papersize == 1)
                {
                    table_s.Rows[i].Cells[0].Width = 90.708663940429688f;
                    table_s.Rows[i].Cells[1].Width = 491.338592529297f;
                    table_s.Rows[i].Cells[2].Width = 491.338592529297f;
                }
                if (papersize == 2)
                {
                    table_s.Rows[i].Cells[0].Width = 94.48818969726562f;
                    table_s.Rows[i].Cells[1].Width = 453.54333496093801f;
                    table_s.Rows[i].Cells[2].Width = 453.54333496093801f;
                }
                if (papersize == 3)
                {
                    table_s.Rows[i].Cells[0].Width = 94.48818969726562f;
                    table_s.Rows[i].Cells[1].Width = 718.11022949218795f;
                    table_s.Rows[i].Cells[2].Width = 718.11022949218795f;
                }
            }
            table_s.Rows[rows - 1].Height = 3.7795276641845703f;
            //блок + текст
            table_s.Rows[0].MergeCellsEmpty(0, 2);
            // Row 0 was merged across columns 0 to 2, so Cells[0] is now the whole row; the title
            // goes there in Times New Roman 12 bold, and the chain ends by setting the paragraph
            // alignment.
            table_s.Rows[0].Cells[0].Paragraphs.First()
                 .Append("Чертеж земельных участков и их частей")
                 .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12)
                 .Bold()
                 .Alignment = Alignment.center;
            // Each of the three content rows gets the same four single black borders on its merged
            // cell; the fourth row is left without borders.
            table_s.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table_s.Rows[0].Cells[0]);
            //блок + текст
            table_s.Rows[1].MergeCellsEmpty(0, 2);
            table_s.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // добавим картинку
            Image image = document.AddImage(imagefilename);
            Picture picture1 = image.CreatePicture();
            // Добавить картинку и стили
            table_s.Rows[1].Cells[0].Paragraphs.First()
                 .Append("      ")
                 .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10)
                 .Bold()
                 .Alignment = Alignment.center;
            SetMargin(table_s.Rows[1].Cells[0]);
            // Order inside the one paragraph matters: the run of spaces comes first, then the
            // picture, then the scale caption, so with scale "500" the drawing is followed by
            // "Масштаб 1:500".
            table_s.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture1);
            // Добавить картинку и стили
            table_s.Rows[1].Cells[0].Paragraphs.First()
                 .Append("Масштаб 1:" + scale)
                 .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10)
                 .Bold()
                 .Alignment = Alignment.center;
            //блок + текст
            table_s.Rows[2].MergeCellsEmpty(0, 2);
            table_s.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            table_s.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table_s.Rows[2].Cells[0]);
            //условные обозначения
            Table table1_2 = document.AddTable(17, 2);
            // Legend table of 17 rows and 2 columns. It is not inserted at document level but
            // placed before the first paragraph of row 2's merged cell, so it nests inside the
            // stamp.
            table1_2.Alignment = Alignment.left;
            table1_2.Design = TableDesign.TableNormal;
            table1_2.AutoFit = AutoFit.ColumnWidth;
            Table table_s2 = table_s.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table1_2);
            // установка размеров для таблицы УО
            for (int i = 0; i < 17; i++)
            {
                // Legend widths and the row height are fixed and do not follow papersize, unlike
                // the outer table's widths.
                table_s2.Rows[i].BreakAcrossPages = false;
                table_s2.Rows[i].Cells[0].Width = 75.590553283691406f;
                table_s2.Rows[i].Cells[1].Width = 593.38586425781295f;
                table_s2.Rows[i].Height = 13.228346824645996f;
            }
            // The first legend row is merged to carry the heading across both columns.
            table_s2.Rows[0].MergeCellsEmpty(0, 1);
            // With prUO false the heading is written and UO fills the legend rows itself through
            // the table it receives. With prUO true only a reference line with a blank for the
            // sheet number is written, and the other 16 rows stay empty.
            if (prUO == false)
            {
                table_s2.Rows[0].Cells[0].Paragraphs.First()
                        .Append("Условные обозначения")
                        .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8)
                        .Bold()
                        .Alignment = Alignment.left;
                UO.GetTableUslOboz(table_s2);
            }
            else
            {
                table_s2.Rows[0].Cells[0].Paragraphs.First()
                    .Append("Условные обозначения представлены на листе _____")
                    .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8)
                    .Bold()
                    .Alignment = Alignment.left;
            }
            // Only when both last and lastall are true is the section ended with InsertSectionEnd;
            // otherwise a section break follows. The flag pair follows papersize: 0 gives (true,
            // true), 1 gives (true, false), 2 gives (false, true), 3 gives (false, false).
            if (lastall & last)
            {
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }

        /// <summary>
        /// Блок штампа в формате HTML для МЖП
        /// </summary>        
        public HTMLFile HTML_GeoBuildingPlan_NMP3(String aFileName, int papersize,
                                          String aPictureDirectoryName, String imagefilename, String n_page, String page,
                                          String scale, String dir, String fname, UslOboz UO, bool prStr, int count, bool prUO)
        {
            // A missing template stops the method with an error box and a null result, so callers
            // must check for null before using the file.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return null;
            }
            // New prepares the object and OpenHTML then loads the template text that the bookmark
            // replacements below work on.
            HTMLFile HTMLfile = new HTMLFile();
            HTMLfile.New();
            HTMLfile.OpenHTML(aFileName);
            // The drawing is copied to dir\fname.wmf only when fname is non-empty and the image
            // exists, overwriting any earlier copy. The [FILE] placeholder receives the same
            // fname.
            if (fname != string.Empty)
            {
                if (File.Exists(imagefilename))
                {
                    System.IO.File.Copy(imagefilename, dir + @"\" + fname + ".wmf", true);
                }
            }
            HTMLfile.ReplaceBookMark("[SCALE]", scale);
            // With prStr false the sheet label is just page; with prStr true the count is
            // appended, e.g. page "3" and count 5 give "3, 5".
            HTMLfile.ReplaceBookMark("[Лист]", prStr == false ? page : page + ", " + count);
            HTMLfile.ReplaceBookMark("[FILE]", fname);
            // With prUO false the legend HTML comes from UO; otherwise a fixed italic reference
            // text with a blank for the sheet number is inserted.
            HTMLfile.ReplaceBookMark("[UO]", (prUO == false ? UO.GetTableUslOboz() : "<i>условные обозначения представлены на листе ___________.<i>"));
            // The filled file is returned to the caller; nothing in this method writes it to disk.
            return HTMLfile;
        }

        #region Формирование актов согласования

        /// <summary>
        /// T selects the output. If its type name is "HTMLFile", the act is built from the HTML
        /// template and returned. Otherwise it is written into document and a boxed true is
        /// returned, so in that case T must be bool or object or the final cast throws
        /// InvalidCastException. Header data and point labels come from arrObjSel[Index], while the
        /// executor name and neighbour lists are read through arrObjSel[0].
        /// </summary>
        public T DOCX_PrintActDataMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, int Index, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, itUserItem exec)
        {
            String CadastrQuartal = string.Empty;
            string KvartalNum;
            string Izpolnitel;
            bool Row_Flag = false;
            bool Row_FlagN = false;
            bool Row_FlagV = false;

            // Data1 has 9 columns (boundary rows per neighbour), Data2 has 3 and Data3 has 4. The
            // *_node tables are only scratch space for the grouping step below.
            ListTable Data1 = new ListTable(9);
            ListTable Data1_node = new ListTable(9);
            ListTable Data2 = new ListTable(3);
            ListTable Data2_node = new ListTable(3);
            ListTable Data3 = new ListTable(4);
            ListTable Data3_node = new ListTable(4);

            //Инициализация исходных данных для верхней части акта
            CadastrQuartal = arrObjSel[Index].zuVellenixlNumber;
            // The adjusted value is used whenever it is not the empty string, including when it is
            // null; only an empty string falls back to the declared value.
            KvartalNum = arrObjSel[Index].zuAdjustSquareStr != string.Empty ? arrObjSel[Index].zuAdjustSquareStr : arrObjSel[Index].zuDeclaredSquareStr;
            Izpolnitel = arrObjSel[0].FileParent.GetKIPodpisShortName(exec.Id);

            //Инициализация параметров акта
            Row_Flag = false; //Таблица по смежкам
            Row_FlagN = false; //Таблица по вновь образованным
            Row_FlagV = false; //Таблица по образованным из исходного

            // Начало обработки
            double GeoLength = 0;
            // GeoLength is the sum of segHzProlozh over all segments, e.g. 12.5 + 30 + 7.5 gives
            // 50, which is written as "50" by ToString with the current culture's format.
            foreach (var item in arrObjSel[Index].Segments)
                GeoLength += item.segHzProlozh;

            //Блок смежных земельных участков
            ALLObjectSubject[] subjs = ALLObjectSubject.GetList(arrObjSel[Index]);
            // One Data1 row per subject of the object. Both point columns show the first point's
            // label, the length column holds the total GeoLength, the neighbour column is "-", and
            // the subject and document texts come from the subject record.
            foreach (var itemsu in subjs)
            {
                Data1.AddRow(RT(GetNumIsx(arrObjSel[Index].Points[0].pntNumView, arrObjSel[Index].Points[0].pntUtPointId, _project.File.Id)),
                RT(GetNumIsx(arrObjSel[Index].Points[0].pntNumView, arrObjSel[Index].Points[0].pntUtPointId, _project.File.Id)),
                RT(GeoLength.ToString()),
                RT(("-")),
                RT(itSubjectItem.GetSubject(itemsu.IdSubject).descActSub),
                RT(itSubjectItem.GetSubject(itemsu.IdSubject).descActDoc),
                RT(("-")),
                "",//по согласов
                RT(("-")));
                Row_Flag = true;
            }
            // Neighbour records are looked up per segment id with parent type ZU, always through
            // arrObjSel[0].FileParent.
            foreach (var item in arrObjSel[Index].Segments)
            {
                ALLSmegZUInfoItem[] Smegs = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, item.segId, ALLSmegZUParentType.ZU);
                foreach (var itemsmeg in Smegs)
                {
                    // Each neighbour record goes into exactly one table. A notice with text and a
                    // set end date goes to the objections table (Data3); notice text without a
                    // date goes to Data2; a record with no notice text goes to Data1. All three
                    // branches need a vellenixl number or extra owner and a segment whose
                    // agreement state is not None_Seg; records failing that are dropped.
                    if ((itemsmeg.smegKn != string.Empty || itemsmeg.dopOwner != string.Empty) & (item.segAgree != geomSegmentAgreeInfo.None_Seg) & (itemsmeg.smegVozrText != null & itemsmeg.smegVozrText != string.Empty & itemsmeg.smegVozrDateEnd != DateTime.MinValue))
                    {
                        // The first column joins the begin and end point labels with "-", e.g.
                        // "5-6". The third column joins the owner act text and the notice date
                        // with ", ".
                        Data3.AddRow(RT(GetNumSIsx(item.BegNum, arrObjSel[Index].Points, item.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(item.EndNum, arrObjSel[Index].Points, item.segEndPointId, _project.File.Id)),
                        RT(itemsmeg.smegKn),//по смеж зем участку
                        RT(itemsmeg.dopOwnerAct) + ", " + RT(itemsmeg.smegIzvDate.ToShortDateString()),
                        RT(itemsmeg.smegVozrText));
                        Row_FlagV = true;
                    }
                    else if ((itemsmeg.smegKn != string.Empty || itemsmeg.dopOwner != string.Empty) & (item.segAgree != geomSegmentAgreeInfo.None_Seg) & (itemsmeg.smegVozrText != null & itemsmeg.smegVozrText != string.Empty & itemsmeg.smegVozrDateEnd == DateTime.MinValue))
                    {
                        Data2.AddRow(RT(GetNumSIsx(item.BegNum, arrObjSel[Index].Points, item.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(item.EndNum, arrObjSel[Index].Points, item.segEndPointId, _project.File.Id)),
                        RT(itemsmeg.smegKn),//по смеж зем участку
                        RT(itemsmeg.smegVozrText));
                        Row_FlagN = true;
                    }
                    else
                    if ((itemsmeg.smegKn != string.Empty || itemsmeg.dopOwner != string.Empty) & (item.segAgree != geomSegmentAgreeInfo.None_Seg))
                    {
                        // Column 8 joins notice type and date with ", ", and the trim chain
                        // removes the comma when one part is empty: an empty type yields ",
                        // <date>", which becomes "<date>", and both empty yield "".
                        Data1.AddRow(RT(GetNumSIsx(item.BegNum, arrObjSel[Index].Points, item.segBegPointId, _project.File.Id)),
                        RT(GetNumSIsx(item.EndNum, arrObjSel[Index].Points, item.segEndPointId, _project.File.Id)),
                        RT(item.segHzProlozh.ToString()),
                        RT(itemsmeg.smegKn),//по смеж зем участку
                        RT(itemsmeg.dopOwnerActSub),
                        RT(itemsmeg.dopOwnerActDoc),
                        RT(itemsmeg.dopDoverennost),
                        "",//по согласов
                        RT((itemsmeg.smegIzvType + ", " + NullConvertorMS.DTtoSTR(itemsmeg.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')));
                        Row_Flag = true;
                    }
                }
            }


            // Grouping only runs when _mp.Group is set. Data1 rows with equal columns 3 and 4 are
            // folded into the first such row: point and length columns are appended on new lines,
            // and all other columns keep the first row's values.
            if (_mp.Group)
            {
                if (Row_Flag)
                {
                    for (int i = 0; i < Data1.Row.Count; ++i)
                    {
                        bool fl = false;
                        for (int j = 0; j < Data1_node.Row.Count; ++j)
                        {
                            if (Data1_node.Row[j].Col[3] == Data1.Row[i].Col[3] & Data1_node.Row[j].Col[4] == Data1.Row[i].Col[4])
                            {
                                Data1_node.Row[j].Col[0] = Data1_node.Row[j].Col[0] + Environment.NewLine + Data1.Row[i].Col[0];
                                Data1_node.Row[j].Col[1] = Data1_node.Row[j].Col[1] + Environment.NewLine + Data1.Row[i].Col[1];
                                Data1_node.Row[j].Col[2] = Data1_node.Row[j].Col[2] + Environment.NewLine + Data1.Row[i].Col[2];
                                fl = true;
                            }
                        }
                        if (fl == false)
                        { Data1_node.AddRow(Data1.Row[i].Col[0], Data1.Row[i].Col[1], Data1.Row[i].Col[2], Data1.Row[i].Col[3], Data1.Row[i].Col[4], Data1.Row[i].Col[5], Data1.Row[i].Col[6], Data1.Row[i].Col[7], Data1.Row[i].Col[8]); }
                    }
                    // Data1 is rebuilt from the grouped rows in first-seen order, so later code
                    // sees only the merged rows.
                    Data1.Row.Clear();
                    for (int i = 0; i < Data1_node.Row.Count; ++i)
                    { Data1.AddRow(Data1_node.Row[i].Col[0], Data1_node.Row[i].Col[1], Data1_node.Row[i].Col[2], Data1_node.Row[i].Col[3], Data1_node.Row[i].Col[4], Data1_node.Row[i].Col[5], Data1_node.Row[i].Col[6], Data1_node.Row[i].Col[7], Data1_node.Row[i].Col[8]); }
                }

                if (Row_FlagN)
                {
                    for (int i = 0; i < Data2.Row.Count; ++i)
                    {
                        bool fl = false;
                        for (int j = 0; j < Data2_node.Row.Count; ++j)
                        {
                            // Data2 rows with the same neighbour and objection text are merged by
                            // joining their point ranges, e.g. "1-2" and "2-3" become "1-2, 2-3".
                            if (Data2_node.Row[j].Col[1] == Data2.Row[i].Col[1] & Data2_node.Row[j].Col[2] == Data2.Row[i].Col[2])
                            {
                                Data2_node.Row[j].Col[0] = Data2_node.Row[j].Col[0] + ", " + Data2.Row[i].Col[0];
                                fl = true;
                            }
                        }
                        if (fl == false) { Data2_node.AddRow(Data2.Row[i].Col[0], Data2.Row[i].Col[1], Data2.Row[i].Col[2]); }
                    }
                    Data2.Row.Clear();
                    for (int i = 0; i < Data2_node.Row.Count; ++i) { Data2.AddRow(Data2_node.Row[i].Col[0], Data2_node.Row[i].Col[1], Data2_node.Row[i].Col[2]); }
                }

                if (Row_FlagV)
                {
                    for (int i = 0; i < Data3.Row.Count; ++i)
                    {
                        bool fl = false;
                        for (int j = 0; j < Data3_node.Row.Count; ++j)
                        {
                            // Data3 merges only when neighbour, owner/date text and objection text
                            // all match; the point ranges are joined with ", ".
                            if (Data3_node.Row[j].Col[1] == Data3.Row[i].Col[1] & Data3_node.Row[j].Col[3] == Data3.Row[i].Col[3] & Data3_node.Row[j].Col[2] == Data3.Row[i].Col[2])
                            {
                                Data3_node.Row[j].Col[0] = Data3_node.Row[j].Col[0] + ", " + Data3.Row[i].Col[0];
                                fl = true;
                            }
                        }
                        if (fl == false) { Data3_node.AddRow(Data3.Row[i].Col[0], Data3.Row[i].Col[1], Data3.Row[i].Col[2], Data3.Row[i].Col[3]); }
                    }
                    Data3.Row.Clear();
                    for (int i = 0; i < Data3_node.Row.Count; ++i) { Data3.AddRow(Data3_node.Row[i].Col[0], Data3_node.Row[i].Col[1], Data3_node.Row[i].Col[2], Data3_node.Row[i].Col[3]); }
                }
            }

            // A table that received no rows gets a single row of dashes, so each section of the
            // act still shows one line.
            if (Row_Flag == false) Data1.AddRow("-", "-", "-", "-", "-", "-", "-", "-", "-");
            if (Row_FlagN == false) Data2.AddRow("-", "-", "-");
            if (Row_FlagV == false) Data3.AddRow("-", "-", "-", "-");

            // The branch is chosen by comparing the type name as a string; the HTML act is built
            // from the template at _basepath\HTML\14. Акт согласования.html.
            if (typeof(T).Name == "HTMLFile")
            {
                object needReload = HTML_ActZuStateLine_NMP(_basepath + @"\HTML\14. Акт согласования.html",
                    CadastrQuartal, KvartalNum, Izpolnitel, Data1, Data2, Data3, FistPageNum);
                return (T)needReload;
            }
            else
            {
                // The DOCX branch writes straight into document; the returned true carries no
                // other information.
                DOCX_ActZuStateLine_NMP(document, CadastrQuartal, KvartalNum, Izpolnitel, Data1, Data2, Data3, FistPageNum);
                object needReload = true;
                return (T)needReload;
            }
        }

        /// <summary>
        /// Same result rules as DOCX_PrintActDataMP, with these differences. Segments are taken
        /// from the child objects of arrObjSel[0], and header data also comes from arrObjSel[0]
        /// rather than Index. Point labels are still resolved against arrObjSel[Index].Points. The
        /// neighbour fields Vozr, Date, OwnerAct, RekvizitAct, SposobIzv and DateIzv are read
        /// instead, and no subject rows are added.
        /// </summary>
        public T DOCX_PrintActDataMPEZP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, int Index, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, itUserItem exec)
        {
            String CadastrQuartal = string.Empty;
            string KvartalNum;
            string Izpolnitel;
            bool Row_Flag = false;
            bool Row_FlagN = false;
            bool Row_FlagV = false;

            ListTable Data1 = new ListTable(9);
            ListTable Data1_node = new ListTable(9);
            ListTable Data2 = new ListTable(3);
            ListTable Data2_node = new ListTable(3);
            ListTable Data3 = new ListTable(4);
            ListTable Data3_node = new ListTable(4);

            // The child list is fetched once and drives all the rows of the three tables.
            var childs = arrObjSel[0].GetChildList(true);

            //Инициализация исходных данных для верхней части акта
            CadastrQuartal = arrObjSel[0].zuVellenixlNumber;
            KvartalNum = arrObjSel[0].zuAdjustSquareStr != string.Empty ? arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr;
            Izpolnitel = arrObjSel[0].FileParent.GetKIPodpisShortName(exec.Id);

            //Инициализация параметров акта
            Row_Flag = false; //Таблица по смежкам
            Row_FlagN = false; //Таблица по вновь образованным
            Row_FlagV = false; //Таблица по образованным из исходного

            foreach (var item in childs)
            {
                foreach (var item1 in item.Segments)
                {
                    ALLSmegZUInfoItem[] Smegs = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, item1.segId, ALLSmegZUParentType.ZU);
                    foreach (var itemsmeg in Smegs)
                    {
                        // Same three-way split as in DOCX_PrintActDataMP: text with a set Date
                        // goes to Data3, text without a date to Data2, and everything else that
                        // passes the neighbour and agreement check to Data1.
                        if ((itemsmeg.smegKn != string.Empty || itemsmeg.dopOwner != string.Empty) & (item1.segAgree != geomSegmentAgreeInfo.None_Seg) & (itemsmeg.Vozr != null & itemsmeg.Vozr != string.Empty & itemsmeg.Date != DateTime.MinValue))
                        {
                            Data3.AddRow(RT(GetNumSIsx(item1.BegNum, arrObjSel[Index].Points, item1.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(item1.EndNum, arrObjSel[Index].Points, item1.segEndPointId, _project.File.Id)),
                            RT(itemsmeg.smegKn),//по смеж зем участку
                            RT(itemsmeg.OwnerAct) + ", " + RT(itemsmeg.Date.ToShortDateString()),
                            RT(itemsmeg.Vozr));
                            Row_FlagV = true;
                        }
                        else if ((itemsmeg.smegKn != string.Empty || itemsmeg.dopOwner != string.Empty) & (item1.segAgree != geomSegmentAgreeInfo.None_Seg) & (itemsmeg.Vozr != null & itemsmeg.Vozr != string.Empty & itemsmeg.Date == DateTime.MinValue))
                        {
                            Data2.AddRow(RT(GetNumSIsx(item1.BegNum, arrObjSel[Index].Points, item1.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(item1.EndNum, arrObjSel[Index].Points, item1.segEndPointId, _project.File.Id)),
                            RT(itemsmeg.smegKn),//по смеж зем участку
                            RT(itemsmeg.Vozr));
                            Row_FlagN = true;
                        }
                        else
                        if ((itemsmeg.smegKn != string.Empty || itemsmeg.dopOwner != string.Empty) & (item1.segAgree != geomSegmentAgreeInfo.None_Seg))
                        {
                            // The trim chain also strips trailing spaces and dots, e.g. type "X"
                            // with DateIzv "  .  ." becomes "X,  .  .", then "X," after the
                            // space/dot trim, then "X".
                            Data1.AddRow(RT(GetNumSIsx(item1.BegNum, arrObjSel[Index].Points, item1.segBegPointId, _project.File.Id)),
                            RT(GetNumSIsx(item1.EndNum, arrObjSel[Index].Points, item1.segEndPointId, _project.File.Id)),
                            RT(item1.segHzProlozh.ToString()),
                            RT(itemsmeg.smegKn),//по смеж зем участку
                            RT(itemsmeg.dopOwnerActSub),
                            RT(itemsmeg.dopOwnerActDoc),
                            RT(itemsmeg.RekvizitAct),
                            "",//по согласов
                            RT((itemsmeg.SposobIzv + ", " + itemsmeg.DateIzv).Trim().TrimStart(',').TrimEnd(',').TrimEnd("  .  .".ToCharArray()).Trim().TrimEnd(',').TrimStart(',')));
                            Row_Flag = true;
                        }
                    }
                }
            }

            // Only Data2 and Data3 are grouped here; Data1 rows stay one per neighbour segment
            // even when Group is set.
            if (_mp.Group)
            {
                if (Row_FlagN)
                {
                    for (int i = 0; i < Data2.Row.Count; ++i)
                    {
                        bool fl = false;
                        for (int j = 0; j < Data2_node.Row.Count; ++j)
                        {
                            if (Data2_node.Row[j].Col[1] == Data2.Row[i].Col[1] & Data2_node.Row[j].Col[2] == Data2.Row[i].Col[2])
                            {
                                Data2_node.Row[j].Col[0] = Data2_node.Row[j].Col[0] + ", " + Data2.Row[i].Col[0];
                                fl = true;
                            }
                        }
                        if (fl == false) { Data2_node.AddRow(Data2.Row[i].Col[0], Data2.Row[i].Col[1], Data2.Row[i].Col[2]); }
                    }
                    Data2.Row.Clear();
                    for (int i = 0; i < Data2_node.Row.Count; ++i) { Data2.AddRow(Data2_node.Row[i].Col[0], Data2_node.Row[i].Col[1], Data2_node.Row[i].Col[2]); }
                }

                if (Row_FlagV)
                {
                    for (int i = 0; i < Data3.Row.Count; ++i)
                    {
                        bool fl = false;
                        for (int j = 0; j < Data3_node.Row.Count; ++j)
                        {
                            if (Data3_node.Row[j].Col[1] == Data3.Row[i].Col[1] & Data3_node.Row[j].Col[3] == Data3.Row[i].Col[3] & Data3_node.Row[j].Col[2] == Data3.Row[i].Col[2])
                            {
                                Data3_node.Row[j].Col[0] = Data3_node.Row[j].Col[0] + ", " + Data3.Row[i].Col[0];
                                fl = true;
                            }
                        }
                        if (fl == false) { Data3_node.AddRow(Data3.Row[i].Col[0], Data3.Row[i].Col[1], Data3.Row[i].Col[2], Data3.Row[i].Col[3]); }
                    }
                    Data3.Row.Clear();
                    for (int i = 0; i < Data3_node.Row.Count; ++i) { Data3.AddRow(Data3_node.Row[i].Col[0], Data3_node.Row[i].Col[1], Data3_node.Row[i].Col[2], Data3_node.Row[i].Col[3]); }
                }
            }

            // A table that received no rows gets a single row of dashes, as in the other act
            // method.
            if (Row_Flag == false) Data1.AddRow("-", "-", "-", "-", "-", "-", "-", "-", "-");
            if (Row_FlagN == false) Data2.AddRow("-", "-", "-");
            if (Row_FlagV == false) Data3.AddRow("-", "-", "-", "-");

            // Same dispatch as in the other act method: a type name of "HTMLFile" builds from the
            // HTML template, otherwise the DOCX act is written and true is returned.
            if (typeof(T).Name == "HTMLFile")
            {
                object needReload = HTML_ActZuStateLine_NMP(_basepath + @"\HTML\14. Акт согласования.html",
                    CadastrQuartal, KvartalNum, Izpolnitel, Data1, Data2, Data3, FistPageNum);
                return (T)needReload;
            }
            else
            {
                DOCX_ActZuStateLine_NMP(document, CadastrQuartal, KvartalNum, Izpolnitel, Data1, Data2, Data3, FistPageNum);
                object needReload = true;
                return (T)needReload;
            }
        }

        #endregion
    }
}
