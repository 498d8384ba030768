/*
 * Produces Word (DocX) and HTML output for a land-plot drawing sheet and for a boundary approval
 * act. The drawing sheet is a four-row bordered table. It holds a title, the drawing image with
 * its scale, and a nested legend table, and it ends with a section break or section end whose
 * flags depend on the paper size. Its HTML counterpart fills bookmarks in an existing template
 * instead. The two act methods gather neighbour records per boundary segment into three row
 * tables, put each record into one of them by its smegVozrText and smegVozrDateEnd, and can merge
 * rows that share key columns. They then pass the tables to HTML_ActZuStateLine_NMP or
 * DOCX_ActZuStateLine_NMP, chosen by the generic type argument.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Novacode;
using kiCommonType;


namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        #region .: Вставка страницы на лист ПЗ :.
        /// <summary>
        /// Appends one drawing sheet to document, followed by a section terminator. The outer table
        /// is built and inserted first, then filled through the inserted instance: row 0 holds the
        /// title, row 1 the picture and scale caption, row 2 the legend table, and row 3 is a thin
        /// strip. The section break or end is inserted only after the table is complete. papersize
        /// is expected in 0..3, and imagefilename must name an image file that AddImage can read.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP3(Novacode.DocX document, int papersize, 
             String aPictureDirectoryName, String imagefilename, 
            String n_page, String page, String scale, String dir, String fname, UslOboz8 UO, Boolean prStr, int count, Boolean prUO,
            Boolean markbeg, Boolean markend, Boolean last, Boolean lastall)
        {
            // Four outer rows: title, picture, legend, and a final spacer whose height is set in
            // the loop below.
            int n_w = 4;

            // Создание первой таблицы
            // сначала создем таблицу а потом вставим ее! необходимо для сохранения верстки листа
            Table table01 = document.AddTable(n_w, 3);
            table01.Alignment = Alignment.right;
            table01.Design = TableDesign.TableNormal;

            table01.AutoFit = AutoFit.ColumnWidth;
            // Вставили страницу в документ 
            Table z = document.InsertTable(table01);

            // Each row is kept from splitting across pages and gets the column widths for the
            // paper size.
            for (int index = 0; index < n_w; index++)
            {
                // ширину столбцов вывели
                z.Rows[index].BreakAcrossPages = false;



                {

                    // Cases 0 to 3 follow the paper-size notes. Any other value matches no case
                    // and leaves the widths as AddTable created them. From A3 upward the last two
                    // columns are equal, while A4 uses different widths for them.
                    switch (papersize)
                    {
                        case 0: // А4
                             z.Rows[index].Cells[0].Width = 75.59055328369141;
                            z.Rows[index].Cells[1].Width = 302.362213134765625;
                            z.Rows[index].Cells[2].Width = 321.2598571777344;
                            break;
                        case 1: // А3
                            z.Rows[index].Cells[0].Width = 90.70866394042969;
                            z.Rows[index].Cells[1].Width = 491.3385925292969;
                            z.Rows[index].Cells[2].Width = 491.3385925292969;
                            break;
                        case 2: // А2
                            z.Rows[index].Cells[0].Width = 94.48818969726562;
                            z.Rows[index].Cells[1].Width = 453.5433349609375;
                            z.Rows[index].Cells[2].Width = 453.5433349609375;
                            break;
                        case 3: // А1
                            z.Rows[index].Cells[0].Width = 94.48818969726562;
                            z.Rows[index].Cells[1].Width = 718.1102294921875;
                            z.Rows[index].Cells[2].Width = 718.1102294921875;
                            break;
                    }
                }



                    // The index is n_w - 1 rather than index, so every pass sets the same last
                    // row. After the loop only row 3 has this small fixed height.
                    z.Rows[n_w - 1].Height = 3.77952766418457031;
            } //index

            
            // Merging columns 0 to 2 makes Cells[0] span the full width, which is why the text,
            // borders and alignment that follow all target Cells[0].
            z.Rows[0].MergeCellsEmpty(0, 2);
            // Append returns the paragraph, so Font, FontSize and Bold style the appended title,
            // and the trailing Alignment assignment centres the whole paragraph.
            z.Rows[0].Cells[0].Paragraphs.First().Append("Чертеж земельных участков и их частей").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // All four sides get a single black line. Rows 1 and 2 repeat this pattern, while row
            // 3 gets no borders in this method.
            z.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            SetMargin(z.Rows[0].Cells[0]);


            // объединение ячеек во второй строке
            z.Rows[1].MergeCellsEmpty(0, 2);
            z.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is added to the document and turned into a picture, which is placed in row
            // 1's merged cell below.
            var image = document.AddImage(imagefilename);
            var picture = image.CreatePicture();
            // Выравнивание текста 2 ячейкм по центру   
            z.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            SetMargin(z.Rows[1].Cells[0]);

            z.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture);
            // The caption is the fixed prefix followed by the scale text, so scale "500" yields
            // "Масштаб 1:500". The value is used as given, without parsing.
            z.Rows[1].Cells[0].Paragraphs.First().Append("Масштаб 1:" + scale).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Объединение ячеек в 3 строке
            z.Rows[2].MergeCellsEmpty(0, 2);
            z.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            z.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            SetMargin(z.Rows[2].Cells[0]);
            //Создание внутрй таблицы с условными обозначениями
            int rowunslob = 17;
            // сначала создем таблицу
            Table table02 = document.AddTable(rowunslob, 2);
            // The legend table has 17 rows of 2 columns and is placed inside row 2 rather than
            // directly in the document body.
            table02.Alignment = Alignment.left;
            table02.Design = TableDesign.TableNormal;


            table02.AutoFit = AutoFit.ColumnWidth;
            // InsertTableBeforeSelf puts the legend ahead of the cell's first paragraph, so it
            // sits inside the bordered cell. z2 is the inserted instance and receives every later
            // change.
            Table z2 = z.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table02);

            for (int index0 = 0; index0 < rowunslob; index0++)
            {
                // ширину столбцов вывели
                z2.Rows[index0].BreakAcrossPages = false;
                // These two widths are the same for every paper size, unlike the outer table's
                // widths.
                z2.Rows[index0].Cells[0].Width = 75.59055328369141;
                z2.Rows[index0].Cells[1].Width = 593.3858642578125;
            }

            // Row 0 of the legend is merged across both columns to hold the heading text.
            z2.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the heading is written and z2 is passed to UO.GetTableUslOboz88.
            // When prUO is true, the heading instead refers to another sheet with a blank number,
            // and nothing else is written into the legend rows here.
            if (!prUO)
            {
                z2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz88(z2);
            }
            else
            {
                z2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }

            // The single & evaluates both flags. A section end is written only when lastall and
            // last are both true; otherwise a section break is written. Both switches use the same
            // flag pair per size: A4 true/true, A3 true/false, A2 false/true, A1 false/false. An
            // unknown papersize inserts no terminator at all.
            if (lastall & last)
            {
                switch (papersize)
                {
                    case 0: // А4
                        document.InsertSectionEnd(true, true); break;
                    case 1: // А3
                        document.InsertSectionEnd(true, false); break;
                    case 2: // А2
                        document.InsertSectionEnd(false, true); break;
                    case 3: // А1
                        document.InsertSectionEnd(false, false); break;
                }

            }
            else
            {
                switch (papersize)
                {
                    case 0: // А4
                        document.InsertSectionBreak(true, true);break;
                    case 1: // А3
                        document.InsertSectionBreak(true, false);break;
                    case 2: // А2
                        document.InsertSectionBreak(false, true);break;
                    case 3: // А1
                        document.InsertSectionBreak(false, false);break;
                }
            }
        }
        /// <summary>
        /// Builds the HTML version of the drawing sheet from the template at aFileName. It shows an
        /// error box and returns null when the template is missing. Otherwise it returns the opened
        /// HTMLFile with four bookmarks replaced, and the caller takes over that object. [FILE]
        /// receives the same fname that names the copied image.
        /// </summary>
        public HTMLFile HTML_GeoBuildingPlan_NMP3(String aFileName, int papersize, 
            String aPictureDirectoryName, String imagefilename, 
            String n_page, String page, String scale, String dir, String fname, UslOboz8 UO, Boolean prStr, int count, Boolean prUO)
        {
            // The check runs before any HTMLFile is created, so a missing template produces no
            // HTMLFile at all.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            HTMLFile file = new HTMLFile();
            file.New();
            file.OpenHTML(aFileName);

            //imagefilename - дл проверки существования для отображения плана с переносом
            if (fname != string.Empty)
            {
                // The copy happens only when fname differs from string.Empty and the source image
                // exists; otherwise nothing is copied and the method continues. The target is dir,
                // a backslash, fname and ".wmf", overwritten if present, so dir "out" and fname
                // "plan1" give out\plan1.wmf.
                if (File.Exists(imagefilename))
                {

                      File.Copy(imagefilename, dir + @"\" + fname + ".wmf", true);
                }
            }
            // Выводим распечатку в документ.  
            file.ReplaceBookMark("[SCALE]", scale);
            // With prStr false only page is written. With prStr true the count is appended, so
            // page "3" and count 5 give "3, 5".
            file.ReplaceBookMark("[Лист]", !prStr ? page : page + ", " + count.ToString());
            // fname goes in as is, without the .wmf extension that the copied file gets.
            file.ReplaceBookMark("[FILE]", fname);
            // prUO true replaces the generated legend with a fixed italic reference to another
            // sheet.
            file.ReplaceBookMark("[UO]", !prUO ? UO.GetTableUslOboz() : "<i>условные обозначения представлены на листе ___________.</i>");
            return file;
        }
        #endregion

        #region .: ALL :.
        // лист согласования

        public T DOCX_PrintActDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, int Index, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, itUserItem exec)
        {
            #region .: Загрузка данных :.
            // Collects the approval-act data for the object at arrObjSel[Index] and prints it
            // through the HTML or DOCX act writer chosen by T. Table 1 (9 columns) gets one row
            // per linked subject plus neighbour records without smegVozrText. Table 2 (5 columns)
            // gets records with smegVozrText but no end date, and table 3 (8 columns) gets records
            // with both. Records on disputed segments, or with empty smegKn and dopOwner, are left
            // out. Each empty table gets one placeholder row. With _mp.Group set, only table 1 can
            // be merged.
            string stCadNum, stArea, stKI;

            bool bSogl = false;
            bool bDogovor = false;
            bool bNeSogl = false;

            string strsAgentActDoc = "";
            string strsAgentDoverennostEx = "";
            string strsVozrText = "";

            // Every AddRow call below passes exactly as many strings as the width given here: 9, 5
            // and 8. The Group tables serve only as scratch space while merging.
            ListTable tb1Rows = new ListTable(9);
            ListTable tb1RowsGroup = new ListTable(9);
            ListTable tb2Rows = new ListTable(5);
            ListTable tb2RowsGroup = new ListTable(5);
            ListTable tb3Rows = new ListTable(8);
            ListTable tb3RowsGroup = new ListTable(8);
            
            // Number and area come from the object at Index. The area prefers the adjusted value
            // and falls back to the declared one when the adjusted string equals string.Empty.
            stCadNum = arrObjSel[Index].zuVellenixlNumber;
            stArea = arrObjSel[Index].zuAdjustSquareStr != string.Empty ? arrObjSel[Index].zuAdjustSquareStr : arrObjSel[Index].zuDeclaredSquareStr;
            // The signer short name is looked up in the parent file of arrObjSel[0], not of
            // arrObjSel[Index], using the executor's Id.
            stKI = arrObjSel[0].FileParent.GetKIPodpisShortName(exec.Id);
            #endregion

            #region .: смежества :.
            bSogl = false;
            bDogovor = false;
            bNeSogl = false;
            strsAgentActDoc = "";
            strsAgentDoverennostEx = "";
            strsVozrText = "";

            double dbGraunLength = 0;

            // segHzProlozh of all segments is summed once, and this total fills the length column
            // of every subject row. For example, segments of 12.5 and 7.5 give 20, written as
            // "20".
            foreach (geomSegmentItem segment in arrObjSel[Index].Segments)
            {
                dbGraunLength += segment.segHzProlozh;
            }
            // Согласующие
            kiCommonType.ALLObjectSubject[] logInfo = ALLObjectSubject.GetList(arrObjSel[Index]);
            // Each subject linked to the object yields exactly one table-1 row, whatever the
            // segments' neighbour records contain.
            foreach (kiCommonType.ALLObjectSubject logItem in logInfo)
            {
                // Name and document text come from the subject itself unless IdPred is positive.
                // In that case both are taken from the IdPred subject instead.
                string strsAgentActSubShort = itSubjectItem.GetSubject(logItem.IdSubject).fdescActSubShort(_mp.SmallName);
                string strsAgentActDocEx = itSubjectItem.GetSubject(logItem.IdSubject).descActDoc;
                string strsAgentDoverennostExPred = string.Empty;
                // Для представителя
                if (logItem.IdPred > 0)
                {
                    strsAgentActSubShort = itSubjectItem.GetSubject(logItem.IdPred).fdescActSubShort(_mp.SmallName);
                    strsAgentActDocEx = itSubjectItem.GetSubject(logItem.IdPred).descActDoc;
                    // The power-of-attorney text is built only when IdDov is positive and GetDoc
                    // finds the document. The " от " date part is added only when GetDocFullDate
                    // returns a non-empty string; otherwise the text ends with doIssueOrgName.
                    if (logItem.IdDov > 0)
                    {
                        kiCommonType.ALLDocInfoItem myDoc = kiCommonType.ALLDocInfoItem.GetDoc(arrObjSel[Index].FileParent, logItem.IdDov);
                        if (myDoc != null) {
                            string docDate = myDoc.GetDocFullDate();
                            strsAgentDoverennostExPred = "по доверенности " + myDoc.doIssueOrgName + (string.IsNullOrEmpty(docDate) ? "" : " от " + docDate);
                        }
                    }
                }

                // для каждого сущуствующего ЗУ получаем согласующих
                tb1Rows.AddRow(new string[] { RT(GetNumIsx(arrObjSel[Index].Points[0].pntNumView, arrObjSel[Index].Points[0].pntUtPointId, _project.File.Id)), 
                                                    RT(GetNumIsx(arrObjSel[Index].Points[0].pntNumView, arrObjSel[Index].Points[0].pntUtPointId, _project.File.Id)), 
                                                    RT(dbGraunLength.ToString()), 
                                                    RT("-"),
                                                    RT(strsAgentActSubShort),
                                                    RT(strsAgentActDocEx),
                                                    RT(strsAgentDoverennostExPred),
                                                    RT("Согласование в индивидуальном порядке"),
                                                    RT("Согласовано")+Environment.NewLine+ Environment.NewLine + Environment.NewLine
                                                    });

                // The row added above uses the number of Points[0] for both point columns, so the
                // object needs at least one point. It puts the summed length in column 2 and "-"
                // in column 3, and ends the last cell with three line breaks. Setting bSogl here
                // keeps the dash placeholder out of table 1.
                bSogl = true;
                
            }
            // Second pass: every neighbour record of every segment goes into exactly one of the
            // three tables, or is skipped.
            foreach (geomSegmentItem segment in arrObjSel[Index].Segments)
            {
                strsAgentActDoc = "";
                strsAgentDoverennostEx = "";
                strsVozrText = "";

                // Records are fetched by segment id with the StateLine parent type, always from
                // the parent file of arrObjSel[0].
                foreach (ALLSmegZUInfoItem item in ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)segment.segId, ALLSmegZUParentType.StateLine))
                {
                    // Each branch needs smegKn or dopOwner to differ from string.Empty and
                    // segAgree not to be withDispute. Among those records, non-empty smegVozrText
                    // with a set smegVozrDateEnd goes to table 3. Non-empty text with
                    // DateTime.MinValue as end date goes to table 2. Anything else, including
                    // empty text, goes to table 1.
                    if (
                        (item.smegKn != string.Empty || item.dopOwner != string.Empty) && !(segment.segAgree == geomSegmentAgreeInfo.withDispute) &&
                        item.smegVozrText != null && item.smegVozrText != "" && item.smegVozrDateEnd != DateTime.MinValue
                        )
                    {
                        // A positive smegIdAgent switches the name, document and power-of-attorney
                        // columns to the agent. The owner variant prints "-" for the power of
                        // attorney. Column 7 is the empty string in both.
                        if (item.smegIdAgent > 0)
                        {
                            tb3Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, arrObjSel[Index].Points, segment.segBegPointId, _project.File.Id)), 
                                                    RT(GetNumSIsx(segment.EndNum, arrObjSel[Index].Points, segment.segEndPointId, _project.File.Id)), 
                                                    RT(item.smegKn),
                                                    RT(item.fdopAgentActSubShort(_mp.SmallName)),
                                                    RT(item.dopAgentActDocEx()),
                                                    RT(item.dopDoverennostEx()),
                                                    RT(item.smegVozrSposob),
                                                    ""});
                        }
                        else
                        {
                            tb3Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, arrObjSel[Index].Points, segment.segBegPointId, _project.File.Id)), 
                                                    RT(GetNumSIsx(segment.EndNum, arrObjSel[Index].Points, segment.segEndPointId, _project.File.Id)), 
                                                    RT(item.smegKn), 
                                                    RT(item.fdopOwnerActSubShort(_mp.SmallName)),
                                                    RT(item.dopOwnerActDoc),
                                                    RT("-"), 
                                                    RT(item.smegVozrSposob), 
                                                    ""});
                        }
                        bNeSogl = true;
                    }
                    else if ((item.smegKn != string.Empty || item.dopOwner != string.Empty) && !(segment.segAgree == geomSegmentAgreeInfo.withDispute) &&
                        item.smegVozrText != null && item.smegVozrText != "" && item.smegVozrDateEnd == DateTime.MinValue
                        )
                    {
                        // Table 2 shows the agent name when smegIdAgent is positive, else the
                        // owner name, followed by smegVozrText itself.
                        tb2Rows.AddRow(new string[] { 
                                                    RT(GetNumSIsx(segment.BegNum, arrObjSel[Index].Points, segment.segBegPointId, _project.File.Id)), 
                                                    RT(GetNumSIsx(segment.EndNum, arrObjSel[Index].Points, segment.segEndPointId, _project.File.Id)), 
                                                    RT(item.smegKn),
                                                    RT(item.smegIdAgent > 0 ? item.fdopAgentActSubShort(_mp.SmallName) : item.fdopOwnerActSubShort(_mp.SmallName)), 
                                                    RT(item.smegVozrText)
                                    });
                        bDogovor = true;
                    }
                    else if ((item.smegKn != string.Empty || item.dopOwner != string.Empty) && !(segment.segAgree == geomSegmentAgreeInfo.withDispute))
                    {
                        if (item.smegIdAgent > 0)
                        {
                            // Point numbers come from GetNumSIsx on the segment ends, and column 2
                            // is this segment's own length, not the total used for subject rows.
                            // Column 7 joins smegIzvType, the DivString result and the converted
                            // smegIzvDate. It then strips whitespace and commas from both ends
                            // twice, so a joined value of ", " collapses to an empty string.
                            tb1Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, arrObjSel[Index].Points, segment.segBegPointId, _project.File.Id)), 
                                                    RT(GetNumSIsx(segment.EndNum, arrObjSel[Index].Points, segment.segEndPointId, _project.File.Id)), 
                                                    RT(segment.segHzProlozh.ToString()),
                                                    RT(item.smegKn), 
                                                    RT(item.fdopAgentActSubShort(_mp.SmallName)),
                                                    RT(item.dopAgentActDoc9),
                                                    RT(item.dopDoverennostEx()),
                                                    RT((item.smegIzvType + NullConvertorMS.DivString(", ", item.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(item.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), 
                                                    RT(item.smegRezSoglas9)});
                        }
                        else
                        {
                            // The owner variant uses the owner name and dopOwnerActDoc, and prints
                            // "-" for the power of attorney.
                            tb1Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, arrObjSel[Index].Points, segment.segBegPointId, _project.File.Id)), 
                                                    RT(GetNumSIsx(segment.EndNum, arrObjSel[Index].Points, segment.segEndPointId, _project.File.Id)), 
                                                    RT(segment.segHzProlozh.ToString()),
                                                    RT(item.smegKn), 
                                                    RT(item.fdopOwnerActSubShort(_mp.SmallName)),
                                                    RT(item.dopOwnerActDoc),
                                                    RT("-"),
                                                    RT((item.smegIzvType + NullConvertorMS.DivString(", ", item.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(item.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), 
                                                    RT(item.smegRezSoglas9)});
                        }
                        // Any table-1 record, like any subject row, prevents the table-1
                        // placeholder.
                        bSogl = true;
                    }
                    
                }
            }
            // Each table that received no row gets one placeholder row with exactly its column
            // count, so the writers always get at least one row per table.
            if (!bSogl) tb1Rows.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            if (!bDogovor) tb2Rows.AddRow(new string[] { "___", "___", "$", "___________________________________________________________________________", "___________________________________________________________________________" });
            if (!bNeSogl) tb3Rows.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

            // These two flags are cleared after the placeholders, so the table 2 and table 3 merge
            // blocks below do not run in this method. Only table 1 can be merged, and bSogl stays
            // as set above.
            bDogovor = false;
            bNeSogl = false;

            // индивидуальное
            if (_mp.Group)
            {
                // bSogl is true whenever table 1 got real rows, including subject rows.
                if (bSogl)
                {
                    for (int j = 0; j < tb1Rows.Row.Count; j++)
                    {
                        int m=0;
                        bool finded = false;
                        for (; m < tb1RowsGroup.Row.Count;m++)
                        {
                            // Rows match when columns 3, 4 and 5 are equal as strings. The first
                            // row with a new key becomes the group row, and later matches are
                            // folded into it.
                            if ((tb1RowsGroup.Row[m].Col[3] == tb1Rows.Row[j].Col[3]) &&
                                (tb1RowsGroup.Row[m].Col[4] == tb1Rows.Row[j].Col[4]) &&
                                (tb1RowsGroup.Row[m].Col[5] == tb1Rows.Row[j].Col[5])
                                )
                            {
                                // Matching rows append their columns 0, 1 and 2 on new lines. Two
                                // rows for one neighbour with lengths 10 and 4 therefore leave a
                                // single row whose length cell holds both values on separate
                                // lines. Columns 6 to 8 keep the first row's values.
                                tb1RowsGroup.Row[m].Col[0] += Environment.NewLine + tb1Rows.Row[j].Col[0];
                                tb1RowsGroup.Row[m].Col[1] += Environment.NewLine + tb1Rows.Row[j].Col[1];
                                tb1RowsGroup.Row[m].Col[2] += Environment.NewLine + tb1Rows.Row[j].Col[2];
                                finded = true;
                            }
                        }
                        // A key is added to the group table only once, so the inner loop finds at
                        // most one match for each source row.
                        if (!finded)
                        {
                            tb1RowsGroup.AddRow(new string[] { 
                            tb1Rows.Row[j].Col[0],
                            tb1Rows.Row[j].Col[1],
                            tb1Rows.Row[j].Col[2],
                            tb1Rows.Row[j].Col[3],
                            tb1Rows.Row[j].Col[4],
                            tb1Rows.Row[j].Col[5],
                            tb1Rows.Row[j].Col[6],
                            tb1Rows.Row[j].Col[7],
                            tb1Rows.Row[j].Col[8]
                        });
                        }
                    }
                    // tb1Rows is emptied and refilled from the group table because tb1Rows is the
                    // object handed to the writers below.
                    tb1Rows.Row.Clear();
                    for (int j = 0; j < tb1RowsGroup.Row.Count; j++)
                    {
                        tb1Rows.AddRow(new string[] { 
                            tb1RowsGroup.Row[j].Col[0],
                            tb1RowsGroup.Row[j].Col[1],
                            tb1RowsGroup.Row[j].Col[2],
                            tb1RowsGroup.Row[j].Col[3],
                            tb1RowsGroup.Row[j].Col[4],
                            tb1RowsGroup.Row[j].Col[5],
                            tb1RowsGroup.Row[j].Col[6],
                            tb1RowsGroup.Row[j].Col[7],
                            tb1RowsGroup.Row[j].Col[8]
                        });
                    }
                }

                if (bDogovor)
                {
                    // Table 2 groups by columns 1 and 2 and joins column 0 with ", ".
                    for (int j = 0; j < tb2Rows.Row.Count; j++)
                    {
                        bool finded = false;
                        for (int m = 0; m < tb2RowsGroup.Row.Count; m++)
                        {
                            if (
                                (tb2RowsGroup.Row[m].Col[1] == tb2Rows.Row[j].Col[1]) &&
                                (tb2RowsGroup.Row[m].Col[2] == tb2Rows.Row[j].Col[2])
                                )
                            {
                                // For example, column-0 values 1 and 3 with equal columns 1 and 2
                                // leave one row reading "1, 3", and every other column keeps the
                                // first row's value.
                                tb2RowsGroup.Row[m].Col[0] += ", " + tb2Rows.Row[j].Col[0];
                                finded = true;
                            }
                        }
                        if (!finded)
                        {
                            tb2RowsGroup.AddRow(new string[] { 
                            tb2Rows.Row[j].Col[0],
                            tb2Rows.Row[j].Col[1],
                            tb2Rows.Row[j].Col[2],
                            tb2Rows.Row[j].Col[3],
                            tb2Rows.Row[j].Col[4]
                        });
                        }
                    }
                    tb2Rows.Row.Clear();
                    for (int j = 0; j < tb2RowsGroup.Row.Count; j++)
                    {
                        tb2Rows.AddRow(new string[] { 
                            tb2RowsGroup.Row[j].Col[0],
                            tb2RowsGroup.Row[j].Col[1],
                            tb2RowsGroup.Row[j].Col[2],
                            tb2RowsGroup.Row[j].Col[3],
                            tb2RowsGroup.Row[j].Col[4]
                        });
                    }
                }

                if (bNeSogl)
                {
                    // Table 3 groups by columns 1, 2 and 3 and joins column 0 with ", ".
                    for (int j = 0; j < tb3Rows.Row.Count; j++)
                    {
                        bool finded = false;
                        for (int m = 0; m < tb3RowsGroup.Row.Count; m++)
                        {
                            if (
                                (tb3RowsGroup.Row[m].Col[1] == tb3Rows.Row[j].Col[1]) &&
                                (tb3RowsGroup.Row[m].Col[3] == tb3Rows.Row[j].Col[3]) &&
                                (tb3RowsGroup.Row[m].Col[2] == tb3Rows.Row[j].Col[2])
                                )
                            {
                                // Columns 4 to 7 are not part of the key, so rows that differ only
                                // there are merged and show only the first row's values.
                                tb3RowsGroup.Row[m].Col[0] += ", " + tb3Rows.Row[j].Col[0];
                                finded = true;
                            }
                        }
                        if (!finded)
                        {
                            tb3RowsGroup.AddRow(new string[] { 
                            tb3Rows.Row[j].Col[0],
                            tb3Rows.Row[j].Col[1],
                            tb3Rows.Row[j].Col[2],
                            tb3Rows.Row[j].Col[3],
                            tb3Rows.Row[j].Col[4],
                            tb3Rows.Row[j].Col[5],
                            tb3Rows.Row[j].Col[6],
                            tb3Rows.Row[j].Col[7]
                        });
                        }
                    }
                    tb3Rows.Row.Clear();
                    for (int j = 0; j < tb3RowsGroup.Row.Count; j++)
                    {
                        tb3Rows.AddRow(new string[] { 
                            tb3RowsGroup.Row[j].Col[0],
                            tb3RowsGroup.Row[j].Col[1],
                            tb3RowsGroup.Row[j].Col[2],
                            tb3RowsGroup.Row[j].Col[3],
                            tb3RowsGroup.Row[j].Col[4],
                            tb3RowsGroup.Row[j].Col[5],
                            tb3RowsGroup.Row[j].Col[6],
                            tb3RowsGroup.Row[j].Col[7]
                        });
                    }
                }

            }
            #endregion
            #region .: вставка таблицы :.
            // The writer is chosen by comparing the simple type name of T with "HTMLFile", so the
            // namespace is ignored and any other T takes the DOCX path.
            if (typeof(T).Name == "HTMLFile")
            {
                // The HTML act is built from a fixed template under _basepath and returned as the
                // result. document is not touched on this path.
                object obj1 = HTML_ActZuStateLine_NMP(_basepath + @"\HTML\14. Акт согласования.html",
                                       stCadNum,
                                       stArea,
                                       stKI,
                                       tb1Rows,
                                       tb2Rows,
                                       tb3Rows,
                                       FistPageNum
                                       );
                // The cast succeeds only if T can hold what HTML_ActZuStateLine_NMP returned;
                // otherwise it throws InvalidCastException.
                return (T)obj1;
            }
            else
            {
                // The DOCX act is written into the caller's document, with FistPageNum passed
                // along as given.
                DOCX_ActZuStateLine_NMP(document,
                    stCadNum,
                    stArea,
                    stKI,
                    tb1Rows,
                    tb2Rows,
                    tb3Rows,
                    FistPageNum
                    );
                // A boxed true is returned, so on this path T must be a type the boxed bool can be
                // cast to, such as bool or object. Any other T throws InvalidCastException.
                object obj1 = true;
                return (T)obj1;
            }
            #endregion
        }

        #endregion

        #region .: EZP :.
        // лист согласования

        public T DOCX_PrintActDataMPEZP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, int Index, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, itUserItem exec)
        {
            #region .: Загрузка данных :.
            // Builds the same act from the child objects of arrObjSel[0] instead of a single
            // selected object, collecting neighbour records from every child's segments and adding
            // no per-subject rows. Table 1 rows end with an empty column instead of
            // smegRezSoglas9. When _mp.Group is set, only tables 2 and 3 are merged, and the
            // placeholders are added after merging rather than before.
            string stCadNum, stArea, stKI;

            bool bSogl = false;
            bool bDogovor = false;
            bool bNeSogl = false;

            ListTable tb1Rows = new ListTable(9);
            ListTable tb1RowsGroup = new ListTable(9);
            ListTable tb2Rows = new ListTable(5);
            ListTable tb2RowsGroup = new ListTable(5);
            ListTable tb3Rows = new ListTable(8);
            ListTable tb3RowsGroup = new ListTable(8);
            // GetChildList(true) supplies the objects whose segments are scanned below.
            // arrObjSel[0] itself supplies the number, area, signer and the file used for record
            // lookup.
            ALLObjectInfoItem[] RezList = arrObjSel[0].GetChildList(true);

            stCadNum = arrObjSel[0].zuVellenixlNumber;
            stArea = arrObjSel[0].zuAdjustSquareStr != string.Empty ? arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr;
            stKI = arrObjSel[0].FileParent.GetKIPodpisShortName(exec.Id);
            #endregion

            #region .: смежества :.
            bSogl = false;
            bDogovor = false;
            bNeSogl = false;

            // Records are classified per child segment with the same tests as in
            // DOCX_PrintActDataMP, so a record never lands in two tables.
            foreach (ALLObjectInfoItem obj in RezList)
            {
                foreach (geomSegmentItem segment in obj.Segments)
                {
                    foreach (ALLSmegZUInfoItem item in ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)segment.segId, ALLSmegZUParentType.StateLine))
                    {
                        // This is the same classification as in the first method. The table-3 rows
                        // print smegVozrSposob, as in the first method.
                        if (
                            (item.smegKn != string.Empty || item.dopOwner != string.Empty) && !(segment.segAgree == geomSegmentAgreeInfo.withDispute) &&
                            item.smegVozrText != null && item.smegVozrText != "" && item.smegVozrDateEnd != DateTime.MinValue
                            )
                        {
                            if (item.smegIdAgent > 0)
                            {
                                // Point numbers are resolved against the points of the child
                                // object that owns the segment, not against arrObjSel[0].
                                tb3Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, obj.Points, segment.segBegPointId, _project.File.Id)), 
                                                        RT(GetNumSIsx(segment.EndNum, obj.Points, segment.segEndPointId, _project.File.Id)), 
                                                        RT(item.smegKn),
                                                        RT(item.fdopAgentActSubShort(_mp.SmallName)),
                                                        RT(item.dopAgentActDocEx()),
                                                        RT(item.dopDoverennostEx()),
                                                        RT(item.smegVozrSposob),
                                                        ""});
                            }
                            else
                            {
                                tb3Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, obj.Points, segment.segBegPointId, _project.File.Id)), 
                                                        RT(GetNumSIsx(segment.EndNum, obj.Points, segment.segEndPointId, _project.File.Id)), 
                                                        RT(item.smegKn), 
                                                        RT(item.fdopOwnerActSubShort(_mp.SmallName)),
                                                        RT(item.dopOwnerActDoc),
                                                        RT("-"), 
                                                        RT(item.smegVozrSposob), 
                                                        ""});
                            }
                            bNeSogl = true;
                        }
                        else if ((item.smegKn != string.Empty || item.dopOwner != string.Empty) && !(segment.segAgree == geomSegmentAgreeInfo.withDispute) && 
                            item.smegVozrText != null && item.smegVozrText != "" && item.smegVozrDateEnd == DateTime.MinValue
                            )
                        {
                            tb2Rows.AddRow(new string[] { 
                                                        RT(GetNumSIsx(segment.BegNum, obj.Points, segment.segBegPointId, _project.File.Id)), 
                                                        RT(GetNumSIsx(segment.EndNum, obj.Points, segment.segEndPointId, _project.File.Id)), 
                                                        RT(item.smegKn),
                                                        RT(item.smegIdAgent > 0 ? item.fdopAgentActSubShort(_mp.SmallName) : item.fdopOwnerActSubShort(_mp.SmallName)), 
                                                        RT(item.smegVozrText)
                                        });
                            bDogovor = true;
                        }
                        else if ((item.smegKn != string.Empty || item.dopOwner != string.Empty) && !(segment.segAgree == geomSegmentAgreeInfo.withDispute))
                        {
                            if (item.smegIdAgent > 0)
                            {
                                // Here the agent document column uses dopAgentActDocEx(), and
                                // column 8 is the empty string in both variants.
                                tb1Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, obj.Points, segment.segBegPointId, _project.File.Id)), 
                                                        RT(GetNumSIsx(segment.EndNum, obj.Points, segment.segEndPointId, _project.File.Id)), 
                                                        RT(segment.segHzProlozh.ToString()),
                                                        RT(item.smegKn), 
                                                        RT(item.fdopAgentActSubShort(_mp.SmallName)),
                                                        RT(item.dopAgentActDocEx()), 
                                                        RT(item.dopDoverennostEx()),
                                                        RT((item.smegIzvType + NullConvertorMS.DivString(", ", item.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(item.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), 
                                                        ""});
                            }
                            else
                            {
                                tb1Rows.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, obj.Points, segment.segBegPointId, _project.File.Id)), 
                                                        RT(GetNumSIsx(segment.EndNum, obj.Points, segment.segEndPointId, _project.File.Id)), 
                                                        RT(segment.segHzProlozh.ToString()),
                                                        RT(item.smegKn), 
                                                        RT(item.fdopOwnerActSubShort(_mp.SmallName)),
                                                        RT(item.dopOwnerActDoc),
                                                        RT("-"),
                                                        RT((item.smegIzvType + NullConvertorMS.DivString(", ", item.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(item.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), 
                                                        ""});
                            }
                            bSogl = true;
                        }
                    }
                }
            }
            // индивидуальное
            if (_mp.Group)
            {
                // Table 1 is never merged in this method, so each record keeps its own row.
                // bDogovor and bNeSogl still hold the values set while collecting, so these blocks
                // run whenever tables 2 or 3 got real rows.
                if (bDogovor)
                {
                    for (int j = 0; j < tb2Rows.Row.Count; j++)
                    {
                        bool finded = false;
                        for (int m = 0; m < tb2RowsGroup.Row.Count; m++)
                        {
                            // The key is the same as in DOCX_PrintActDataMP: columns 1 and 2 must
                            // match, and column 0 values are joined with ", ".
                            if (
                                 (tb2RowsGroup.Row[m].Col[1] == tb2Rows.Row[j].Col[1]) &&
                                (tb2RowsGroup.Row[m].Col[2] == tb2Rows.Row[j].Col[2])
                                )
                            {
                                tb2RowsGroup.Row[m].Col[0] += ", " + tb2Rows.Row[j].Col[0];
                                finded = true;
                            }
                        }
                        if (!finded)
                        {
                            tb2RowsGroup.AddRow(new string[] { 
                            tb2Rows.Row[j].Col[0],
                            tb2Rows.Row[j].Col[1],
                            tb2Rows.Row[j].Col[2],
                            tb2Rows.Row[j].Col[3],
                            tb2Rows.Row[j].Col[4]
                        });
                        }
                    }
                    tb2Rows.Row.Clear();
                    for (int j = 0; j < tb2RowsGroup.Row.Count; j++)
                    {
                        tb2Rows.AddRow(new string[] { 
                            tb2RowsGroup.Row[j].Col[0],
                            tb2RowsGroup.Row[j].Col[1],
                            tb2RowsGroup.Row[j].Col[2],
                            tb2RowsGroup.Row[j].Col[3],
                            tb2RowsGroup.Row[j].Col[4]
                        });
                    }
                }

                // Table 3 rows merge when columns 1, 2 and 3 match. Columns 4 to 7 are taken from
                // the first row of each group.
                if (bNeSogl)
                {
                    for (int j = 0; j < tb3Rows.Row.Count; j++)
                    {
                        bool finded = false;
                        for (int m = 0; m < tb3RowsGroup.Row.Count; m++)
                        {
                            if ((tb3RowsGroup.Row[m].Col[1] == tb3Rows.Row[j].Col[1]) &&
                                (tb3RowsGroup.Row[m].Col[3] == tb3Rows.Row[j].Col[3]) &&
                                (tb3RowsGroup.Row[m].Col[2] == tb3Rows.Row[j].Col[2]))
                            {
                                tb3RowsGroup.Row[m].Col[0] += ", " + tb3Rows.Row[j].Col[0];
                                finded = true;
                            }
                        }
                        if (!finded)
                        {
                            tb3RowsGroup.AddRow(new string[] { 
                            tb3Rows.Row[j].Col[0],
                            tb3Rows.Row[j].Col[1],
                            tb3Rows.Row[j].Col[2],
                            tb3Rows.Row[j].Col[3],
                            tb3Rows.Row[j].Col[4],
                            tb3Rows.Row[j].Col[5],
                            tb3Rows.Row[j].Col[6],
                            tb3Rows.Row[j].Col[7]
                        });
                        }
                    }
                    tb3Rows.Row.Clear();
                    for (int j = 0; j < tb3RowsGroup.Row.Count; j++)
                    {
                        tb3Rows.AddRow(new string[] { 
                            tb3RowsGroup.Row[j].Col[0],
                            tb3RowsGroup.Row[j].Col[1],
                            tb3RowsGroup.Row[j].Col[2],
                            tb3RowsGroup.Row[j].Col[3],
                            tb3RowsGroup.Row[j].Col[4],
                            tb3RowsGroup.Row[j].Col[5],
                            tb3RowsGroup.Row[j].Col[6],
                            tb3RowsGroup.Row[j].Col[7]
                        });
                    }
                }
            }

            // Placeholders come after merging here, so a placeholder row is never merged. Its flag
            // was false, which also skipped that table's merge block.
            if (!bSogl) tb1Rows.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            if (!bDogovor) tb2Rows.AddRow(new string[] { "___", "___", "$", "___________________________________________________________________________", "___________________________________________________________________________" });
            if (!bNeSogl) tb3Rows.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
            #endregion

            #region .: вставка таблицы :.
            // Output dispatch and the casting rules for T match those in DOCX_PrintActDataMP.
            if (typeof(T).Name == "HTMLFile")
            {
                object obj1 = HTML_ActZuStateLine_NMP(_basepath + @"\HTML\14. Акт согласования.html",
                                       stCadNum,
                                       stArea,
                                       stKI,
                                       tb1Rows,
                                       tb2Rows,
                                       tb3Rows,
                                       FistPageNum
                                       );
                return (T)obj1;
            }
            else
            {
                DOCX_ActZuStateLine_NMP(document,
                    stCadNum,
                    stArea,
                    stKI,
                    tb1Rows,
                    tb2Rows,
                    tb3Rows,
                    FistPageNum
                    );
                object obj1 = true;
                return (T)obj1;
            }
            #endregion
        }

        #endregion

    }
}
