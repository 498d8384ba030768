/*
 * Builds printable pages for a land-plot survey: a framed drawing page with its legend, in Word
 * (DOCX) form or filled into an HTML template, and the boundary agreement act. The act methods
 * gather rows into three ListTables: regular signing rows, consent entries and objections. They
 * optionally merge rows that share a key, then hand the three tables to DOCX_ActZuStateLine_NMP or
 * HTML_ActZuStateLine_NMP. The generic type argument chooses the output: HTMLFile gives the HTML
 * result, any other type writes into the DocX and returns true. The drawing method ends by
 * inserting a section end or section break, so calls for several drawings build the document in
 * order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Novacode;
using kiCommonType;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    /// <summary>
    /// Представляет объект для печати.
    /// </summary>
    public partial class PrintDOCXParcel8
    {

        /// <summary>
        /// Чертеж 10см
        /// </summary>
        /// <param name="UO">Условные обозначения</param>
        public void DOCX_GeoBuildingPlan_NMP3(Novacode.DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz8 UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            // The frame has 4 rows of 3 columns. Rows 0–2 each merge into one full-width cell
            // (title, picture, legend), and row 3 stays empty with a small fixed height.
            int rows = 4;
            Table tb = document.AddTable(rows, 3);
            tb.Alignment = Alignment.right;
            tb.Design = TableDesign.TableNormal;
            tb.AutoFit = AutoFit.ColumnWidth;

            // AddTable only creates the table. InsertTable places it at the end of the document
            // and returns the inserted instance, so all later edits go through newTable.
            Table newTable = document.InsertTable(tb);

            // Column widths depend on papersize. Only the values 0 to 3 are handled, and any other
            // value leaves the default widths. BreakAcrossPages = false keeps each row whole on
            // one page.
            for (int i = 0; i < rows; i++)
            {
                newTable.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    newTable.Rows[i].Cells[0].Width = 75.5905532836914;
                    newTable.Rows[i].Cells[1].Width = 302.3622131347656;
                    newTable.Rows[i].Cells[2].Width = 321.2598571777344;
                }

                if (papersize == 1)
                {
                    newTable.Rows[i].Cells[0].Width = 90.70866394042969;
                    newTable.Rows[i].Cells[1].Width = 491.3385925292969;
                    newTable.Rows[i].Cells[2].Width = 491.3385925292969;
                }

                if (papersize == 2)
                {
                    newTable.Rows[i].Cells[0].Width = 94.48818969726562;
                    newTable.Rows[i].Cells[1].Width = 453.5433349609375;
                    newTable.Rows[i].Cells[2].Width = 453.5433349609375;
                }

                if (papersize == 3)
                {
                    newTable.Rows[i].Cells[0].Width = 94.48818969726562;
                    newTable.Rows[i].Cells[1].Width = 718.1102294921875;
                    newTable.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            newTable.Rows[rows - 1].Height = 3.7795276641845703;
            // After the merge, Cells[0] stands for the whole row. This holds for rows 1 and 2
            // below as well.
            newTable.Rows[0].MergeCellsEmpty(0, 2);
            newTable.Rows[0].Cells[0].Paragraphs.First().Append("Чертеж земельных участков и их частей").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Novacode.Alignment.center;
            // Each of the four sides gets its own single black border, which draws a closed box
            // around the merged cell. Rows 1 and 2 repeat the same four calls.
            newTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(newTable.Rows[0].Cells[0]);

            newTable.Rows[1].MergeCellsEmpty(0, 2);
            newTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pic = img.CreatePicture();
            // All three pieces go into the same first paragraph, in call order: leading spaces,
            // then the picture, then the scale caption. Reordering these calls moves the picture
            // relative to the caption.
            newTable.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;
            SetMargin(newTable.Rows[1].Cells[0]);
            newTable.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pic);
            // With scale "500", the caption reads "Масштаб 1:500".
            newTable.Rows[1].Cells[0].Paragraphs.First().Append("Масштаб 1:" + scale).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.center;

            newTable.Rows[2].MergeCellsEmpty(0, 2);
            newTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, 0, 0, System.Drawing.Color.Black));
            newTable.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(newTable.Rows[2].Cells[0]);

            // The legend is a separate 17×2 table. It is inserted before the first paragraph of
            // row 2's merged cell, which nests it inside the frame. The returned newTable2 is the
            // instance that gets edited.
            Novacode.Table newTable1 = document.AddTable(17, 2);
            newTable1.Alignment = Alignment.left;
            newTable1.Design = TableDesign.TableNormal;
            newTable1.AutoFit = AutoFit.ColumnWidth;
            Novacode.Table newTable2 = ((InsertBeforeOrAfter)newTable.Rows[2].Cells[0].Paragraphs.First()).InsertTableBeforeSelf(newTable1);

            // Legend column widths are fixed and do not depend on papersize.
            for (int i = 0; i < 17; i++)
            {
                newTable2.Rows[i].BreakAcrossPages = false;
                newTable2.Rows[i].Cells[0].Width = 75.5905532836914;
                newTable2.Rows[i].Cells[1].Width = 593.3858642578125;
            }
            newTable2.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, a header goes in the merged row 0 and UO fills the nested table.
            // Otherwise only a reference to another sheet, with a blank for its number, is
            // written, and rows 1–16 stay empty.
            if (!prUO)
            {
                newTable2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
                UO.GetTableUslOboz88(newTable2);
            }
            else
            {
                newTable2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
            }

            // Only when both last and lastall are true does the document get a section end. In
            // every other case a section break follows, so the next page starts a new section.
            // Each papersize maps to a flag pair: 0 gives (true, true), 1 gives (true, false), 2
            // gives (false, true) and 3 gives (false, false). Any other papersize inserts nothing.
            // The non-short-circuit & gives the same result as && here.
            if (lastall & last)
            {
                if (papersize == 0)
                    document.InsertSectionEnd(true, true);

                if (papersize == 1)
                    document.InsertSectionEnd(true, false);

                if (papersize == 2)
                    document.InsertSectionEnd(false, true);

                if (papersize == 3)
                    document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == 0)
                    document.InsertSectionBreak(true, true);

                if (papersize == 1)
                    document.InsertSectionBreak(true, false);

                if (papersize == 2)
                    document.InsertSectionBreak(false, true);

                if (papersize == 3)
                    document.InsertSectionBreak(false, false);
            }
        }

        /// <summary>
        /// Чертеж 10см
        /// </summary>
        public HTMLFile HTML_GeoBuildingPlan_NMP3(string aFileName, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz8 UO, bool prStr, int count, bool prUO)
        {
            // A missing template shows an error box and returns null, so callers must handle a
            // null HTMLFile.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            HTMLFile HTML = new HTMLFile();
            HTML.New();
            HTML.OpenHTML(aFileName);

            // The image is copied only when fname is non-empty and the source file exists. The
            // target is always dir\fname.wmf, overwriting any existing file. For example, dir
            // "C:\out" and fname "p1" give "C:\out\p1.wmf". The [FILE] bookmark below receives the
            // same fname.
            if (fname != string.Empty)
            {
                if (File.Exists(imagefilename))
                {
                    File.Copy(imagefilename, dir + "\\" + fname + ".wmf", true);
                }
            }

            HTML.ReplaceBookMark("[SCALE]", scale);
            // When prStr is true, the count is appended to the sheet label: page "3" with count 5
            // gives "3, 5".
            HTML.ReplaceBookMark("[Лист]", !prStr ? page : page + ", " + count.ToString());
            HTML.ReplaceBookMark("[FILE]", fname);
            // The legend is either the HTML table from UO or italic reference text with a blank
            // for the sheet number.
            HTML.ReplaceBookMark("[UO]", !prUO ? UO.GetTableUslOboz() : "<i>условные обозначения представлены на листе ___________.<i>");

            return HTML;
        }

        /// <summary>
        /// Заполение АКТ
        /// </summary>
        public T DOCX_PrintActDataMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, int Index, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, itUserItem exec)
        {
            // ktn holds the vellenixl number, ps the area string and f the signer's short name.
            // All three pass unchanged to the act builder at the end.
            string ktn, ps, f;
            // Each flag records whether its table got at least one real row. The flags decide
            // whether a placeholder row is added and whether grouping runs.
            bool prsos = false;
            bool prsogl = false;
            bool prvozr = false;

            string Predstavitel = string.Empty;
            string Doverennost = string.Empty;
            string Vozrazh = string.Empty;

            // Column counts are 9 for signing rows, 5 for consent entries and 8 for objections.
            // Each "1" table is an empty buffer used only while merging rows.
            ListTable TableOst = new ListTable(9);
            ListTable TableOst1 = new ListTable(9);

            ListTable TableSogl = new ListTable(5);
            ListTable TableSogl1 = new ListTable(5);

            ListTable TableVozr = new ListTable(8);
            ListTable TableVozr1 = new ListTable(8);

            ktn = arrObjSel[Index].zuVellenixlNumber;
            // The adjusted area string wins when it is non-empty. Otherwise the declared area is
            // used.
            ps = arrObjSel[Index].zuAdjustSquareStr != string.Empty ? arrObjSel[Index].zuAdjustSquareStr : arrObjSel[Index].zuDeclaredSquareStr;
            // The signer name comes from the file of the first selected object, whatever Index is.
            f = arrObjSel[0].FileParent.GetKIPodpisShortName(exec.Id);

            prsos = false;
            prsogl = false;
            prvozr = false;
            Predstavitel = string.Empty;
            Doverennost = string.Empty;
            Vozrazh = string.Empty;

            // Len is the total of all segment lengths. For example, segments of 12.5 and 7.5 give
            // 20, which appears in each subject row.
            double Len = 0;
            foreach (geomSegmentItem segItem in arrObjSel[Index].Segments)
            {
                Len += segItem.segHzProlozh;
            }
            // Each subject of the selected object adds one signing row before any neighbour rows.
            ALLObjectSubject[] arrSub = ALLObjectSubject.GetList(arrObjSel[Index]);
            foreach (ALLObjectSubject t_Sub in arrSub)
            {
                string Subj = itSubjectItem.GetSubject(t_Sub.IdSubject).fdescActSubShort(_mp.SmallName);
                string DocSubj = itSubjectItem.GetSubject(t_Sub.IdSubject).descActDoc;
                string docDoverSubj = string.Empty;
                // When a representative is set, its name and document replace the subject's own. A
                // power-of-attorney note is added only when IdDov > 0 and the document is found.
                // The note omits " от …" when the date string is empty, giving for example "по
                // доверенности <org>".
                if (t_Sub.IdPred > 0)
                {
                    Subj = itSubjectItem.GetSubject(t_Sub.IdPred).fdescActSubShort(_mp.SmallName);
                    DocSubj = itSubjectItem.GetSubject(t_Sub.IdPred).descActDoc;

                    if (t_Sub.IdDov > 0)
                    {
                        ALLDocInfoItem allDovItem = ALLDocInfoItem.GetDoc(arrObjSel[Index].FileParent, t_Sub.IdDov);
                        if (allDovItem != null)
                        {
                            string date = allDovItem.GetDocFullDate();
                            docDoverSubj = "по доверенности " + allDovItem.doIssueOrgName + (string.IsNullOrEmpty(date) ? "" : " от " + date);
                        }
                    }
                }

                // The first point's number fills both the start and end cells, Len fills the
                // length cell, and "-" fills the vellenixl-number cell. The fixed approval texts
                // fill the last two cells. Three line breaks follow the result text.
                TableOst.AddRow(new string[] { RT(GetNumIsx(arrObjSel[Index].Points[0].pntNumView, arrObjSel[Index].Points[0].pntUtPointId, _project.File.Id)), RT(GetNumIsx(arrObjSel[Index].Points[0].pntNumView, arrObjSel[Index].Points[0].pntUtPointId, _project.File.Id)), RT(Len.ToString()), RT("-"), RT(Subj), RT(DocSubj), RT(docDoverSubj), RT("Согласование в индивидуальном порядке"), RT("Согласовано") + Environment.NewLine + Environment.NewLine + Environment.NewLine });
                prsos = true;
            }


            foreach (geomSegmentItem segItem in arrObjSel[Index].Segments)
            {
                Vozrazh = string.Empty;
                Predstavitel = string.Empty;
                Doverennost = string.Empty;
                // Neighbour records for each segment are read with the CONTOUR parent type from
                // the file of the first selected object.
                ALLSmegZUInfoItem[] arrSm = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (int)segItem.segId, ALLSmegZUParentType.CONTOUR);
                foreach (ALLSmegZUInfoItem t_Sm in arrSm)
                {
                    // The branches sort each neighbour of a non-straight segment into one of three
                    // tables. Text plus a set end date makes it an objection. Text with no end
                    // date makes it a consent entry. No text makes it a regular signing row.
                    // Neighbours with both an empty vellenixl number and an empty owner are
                    // skipped.
                    if ((t_Sm.smegKn != string.Empty || t_Sm.dopOwner != string.Empty) && segItem.segAgree != geomSegmentAgreeInfo.sagSTRAIGHT && t_Sm.smegVozrText != null && t_Sm.smegVozrText != "" && t_Sm.smegVozrDateEnd != DateTime.MinValue)
                    {
                        // With an agent, the row shows the agent's name, document and power of
                        // attorney. Without one, it shows the owner's name and document and "-".
                        // The last cell is left empty and not passed through RT.
                        if (t_Sm.smegIdAgent > 0)
                        {
                            TableVozr.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, arrObjSel[Index].Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, arrObjSel[Index].Points, segItem.segEndPointId, _project.File.Id)), RT(t_Sm.smegKn), RT(t_Sm.fdopAgentActSubShort(_mp.SmallName)), RT(t_Sm.dopAgentActDocEx()), RT(t_Sm.dopDoverennostEx()), RT(t_Sm.smegVozrSposob), "" });
                        }
                        else
                        {
                            TableVozr.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, arrObjSel[Index].Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, arrObjSel[Index].Points, segItem.segEndPointId, _project.File.Id)), RT(t_Sm.smegKn), RT(t_Sm.fdopOwnerActSubShort(_mp.SmallName)), RT(t_Sm.dopOwnerActDoc), RT("-"), RT(t_Sm.smegVozrSposob), "" });
                        }
                        prvozr = true;
                    }
                    else if ((t_Sm.smegKn != string.Empty || t_Sm.dopOwner != string.Empty) && segItem.segAgree != geomSegmentAgreeInfo.sagSTRAIGHT && t_Sm.smegVozrText != null && t_Sm.smegVozrText != "" && t_Sm.smegVozrDateEnd == DateTime.MinValue)
                    {
                        // The name cell uses the agent when smegIdAgent > 0, otherwise the owner.
                        // The consent text itself goes in the last cell.
                        TableSogl.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, arrObjSel[Index].Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, arrObjSel[Index].Points, segItem.segEndPointId, _project.File.Id)), RT(t_Sm.smegKn), RT(t_Sm.smegIdAgent > 0 ? t_Sm.fdopAgentActSubShort(_mp.SmallName) : t_Sm.fdopOwnerActSubShort(_mp.SmallName)), RT(t_Sm.smegVozrText) });
                        prsogl = true;
                    }
                    else if ((t_Sm.smegKn != string.Empty || t_Sm.dopOwner != string.Empty) && segItem.segAgree != geomSegmentAgreeInfo.sagSTRAIGHT)
                    {
                        if (t_Sm.smegIdAgent > 0)
                        {
                            // The notice cell joins type, source and date, then strips commas and
                            // spaces from both ends, so missing parts leave no stray separator.
                            // For example, a type "A" with nothing after it gives "A, ", which
                            // trims to "A". The document and result cells use the "9" variants of
                            // the neighbour's fields.
                            TableOst.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, arrObjSel[Index].Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, arrObjSel[Index].Points, segItem.segEndPointId, _project.File.Id)), RT(segItem.segHzProlozh.ToString()), RT(t_Sm.smegKn), RT(t_Sm.fdopAgentActSubShort(_mp.SmallName)), RT(t_Sm.dopAgentActDoc9), RT(t_Sm.dopDoverennostEx()), RT((t_Sm.smegIzvType + NullConvertorMS.DivString(", ", t_Sm.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(t_Sm.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), RT(t_Sm.smegRezSoglas9) });
                        }
                        else
                        {
                            TableOst.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, arrObjSel[Index].Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, arrObjSel[Index].Points, segItem.segEndPointId, _project.File.Id)), RT(segItem.segHzProlozh.ToString()), RT(t_Sm.smegKn), RT(t_Sm.fdopOwnerActSubShort(_mp.SmallName)), RT(t_Sm.dopOwnerActDoc), RT("-"), RT((t_Sm.smegIzvType + NullConvertorMS.DivString(", ", t_Sm.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(t_Sm.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), RT(t_Sm.smegRezSoglas9) });
                        }
                        prsos = true;
                    }
                }
            }
            // Each table that got no real row receives one placeholder row, so the act never shows
            // an empty table. Here this happens before grouping, and with prsos false the
            // signing-row grouping below does not run.
            if (!prsos)
                TableOst.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            // The blank consent row keeps underscores for handwritten entry, and "$" stands in the
            // vellenixl-number cell.
            if (!prsogl)
                TableSogl.AddRow(new string[] { "___", "___", "$", "___________________________________________________________________________", "___________________________________________________________________________" });
            if (!prvozr)
                TableVozr.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

            prsogl = false;
            prvozr = false;

            // When the group option is on, rows with the same key are folded into one.
            if (_mp.Group)
            {
                if (prsos)
                {
                    // A row is copied into TableOst1 only when no buffered row matches its key, so
                    // buffered keys stay unique and each source row merges into at most one of
                    // them.
                    for (int i = 0; i < TableOst.Row.Count; i++)
                    {
                        bool vv = false;
                        for (int j = 0; j < TableOst1.Row.Count; j++)
                        {
                            // Rows with the same vellenixl number, name and document (columns 3 to
                            // 5) are merged. Their start point, end point and length cells are
                            // joined with line breaks. The merged row keeps columns 6 to 8 from
                            // the first row met. For example, segments 1-2 of 10.5 and 2-3 of 4.2
                            // for the same owner become one row with "1\n2", "2\n3" and
                            // "10.5\n4.2".
                            if (TableOst1.Row[j].Col[3] == TableOst.Row[i].Col[3] && TableOst1.Row[j].Col[4] == TableOst.Row[i].Col[4] && TableOst1.Row[j].Col[5] == TableOst.Row[i].Col[5])
                            {
                                List<string> l1;
                                // l1 refers to the buffered row's own column list, so these
                                // assignments change that row in place.
                                l1 = TableOst1.Row[j].Col; l1[0] = l1[0] + Environment.NewLine + TableOst.Row[i].Col[0];
                                l1 = TableOst1.Row[j].Col; l1[1] = l1[1] + Environment.NewLine + TableOst.Row[i].Col[1];
                                l1 = TableOst1.Row[j].Col; l1[2] = l1[2] + Environment.NewLine + TableOst.Row[i].Col[2];
                                vv = true;
                            }
                        }
                        if (!vv)
                        {
                            TableOst1.AddRow(new string[] { TableOst.Row[i].Col[0], TableOst.Row[i].Col[1], TableOst.Row[i].Col[2], TableOst.Row[i].Col[3], TableOst.Row[i].Col[4], TableOst.Row[i].Col[5], TableOst.Row[i].Col[6], TableOst.Row[i].Col[7], TableOst.Row[i].Col[8] });
                        }
                    }
                    // The merged rows replace the originals, so the act builder always reads
                    // TableOst.
                    TableOst.Row.Clear();
                    for (int i = 0; i < TableOst1.Row.Count; i++)
                    {
                        TableOst.AddRow(new string[] { TableOst1.Row[i].Col[0], TableOst1.Row[i].Col[1], TableOst1.Row[i].Col[2], TableOst1.Row[i].Col[3], TableOst1.Row[i].Col[4], TableOst1.Row[i].Col[5], TableOst1.Row[i].Col[6], TableOst1.Row[i].Col[7], TableOst1.Row[i].Col[8] });
                    }

                }

                if (prsogl)
                {
                    for (int i = 0; i < TableSogl.Row.Count; i++)
                    {
                        bool vv = false;
                        for (int j = 0; j < TableSogl1.Row.Count; j++)
                        {
                            // Consent rows are keyed on the end point and the vellenixl number.
                            // Start points of matching rows are joined with ", ".
                            if (TableSogl1.Row[j].Col[1] == TableSogl.Row[i].Col[1] && TableSogl1.Row[j].Col[2] == TableSogl.Row[i].Col[2])
                            {
                                List<string> l1;
                                // Rows 1–2 and 3–2 for the same vellenixl number become a single
                                // row whose start cell reads "1, 3".
                                l1 = TableSogl1.Row[j].Col; l1[0] = l1[0] + ", " + TableSogl.Row[i].Col[0];
                                vv = true;
                                continue;
                            }
                        }
                        if (!vv)
                        {
                            TableSogl1.AddRow(new string[] { TableSogl.Row[i].Col[0], TableSogl.Row[i].Col[1], TableSogl.Row[i].Col[2], TableSogl.Row[i].Col[3], TableSogl.Row[i].Col[4] });
                        }
                    }
                    TableSogl.Row.Clear();
                    for (int i = 0; i < TableSogl1.Row.Count; i++)
                    {
                        TableSogl.AddRow(new string[] { TableSogl1.Row[i].Col[0], TableSogl1.Row[i].Col[1], TableSogl1.Row[i].Col[2], TableSogl1.Row[i].Col[3], TableSogl1.Row[i].Col[4] });
                    }

                }

                if (prvozr)
                {
                    for (int i = 0; i < TableVozr.Row.Count; i++)
                    {
                        bool vv = false;
                        for (int j = 0; j < TableVozr1.Row.Count; j++)
                        {
                            // Objection rows are keyed on the end point, vellenixl number and
                            // name.
                            if (TableVozr1.Row[j].Col[1] == TableVozr.Row[i].Col[1] && TableVozr1.Row[j].Col[3] == TableVozr.Row[i].Col[3] && TableVozr1.Row[j].Col[2] == TableVozr.Row[i].Col[2])
                            {
                                List<string> l1;
                                // Rows 1–2 and 3–2 for the same vellenixl number and name fold
                                // into one row with start cell "1, 3". The other cells come from
                                // the first row met.
                                l1 = TableVozr1.Row[j].Col; l1[0] = l1[0] + ", " + TableVozr.Row[i].Col[0];
                                vv = true;
                                continue;
                            }
                        }
                        if (!vv)
                        {
                            TableVozr1.AddRow(new string[] { TableVozr.Row[i].Col[0], TableVozr.Row[i].Col[1], TableVozr.Row[i].Col[2], TableVozr.Row[i].Col[3], TableVozr.Row[i].Col[4], TableVozr.Row[i].Col[5], TableVozr.Row[i].Col[6], TableVozr.Row[i].Col[7] });
                        }
                    }
                    TableVozr.Row.Clear();
                    for (int i = 0; i < TableVozr1.Row.Count; i++)
                    {
                        TableVozr.AddRow(new string[] { TableVozr1.Row[i].Col[0], TableVozr1.Row[i].Col[1], TableVozr1.Row[i].Col[2], TableVozr1.Row[i].Col[3], TableVozr1.Row[i].Col[4], TableVozr1.Row[i].Col[5], TableVozr1.Row[i].Col[6], TableVozr1.Row[i].Col[7] });
                    }

                }
            }

            // The type argument chooses the output. HTMLFile returns the filled template from the
            // HTML builder. Any other T writes into document and returns true through a dynamic
            // conversion, so T must accept a bool, such as bool or object, or the cast throws at
            // run time.
            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(dynamic)HTML_ActZuStateLine_NMP(_basepath + @"\HTML\14. Акт согласования.html", ktn, ps, f, TableOst, TableSogl, TableVozr, FistPageNum);
            }
            else
            {
                DOCX_ActZuStateLine_NMP(document, ktn, ps, f, TableOst, TableSogl, TableVozr, FistPageNum);
                return (T)(dynamic)true;
            }
        }
        /// <summary>
        /// Builds the same three act tables for the first selected object, walking the segments of
        /// its child objects instead of its own. No subject rows are added, the signing rows are
        /// never grouped, and placeholder rows are added only after grouping.
        /// </summary>
        public T DOCX_PrintActDataMPEZP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, int Index, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, itUserItem exec)
        {
            string ktn, ps, f;
            bool prsos = false;
            bool prsogl = false;
            bool prvozr = false;

            ListTable TableOst = new ListTable(9);
            ListTable TableOst1 = new ListTable(9);

            ListTable TableSogl = new ListTable(5);
            ListTable TableSogl1 = new ListTable(5);

            ListTable TableVozr = new ListTable(8);
            ListTable TableVozr1 = new ListTable(8);


            // Rows come from the child objects of the first selected object, and point numbers are
            // looked up in each child's own points.
            ALLObjectInfoItem[] arrObjSel1 = arrObjSel[0].GetChildList(true);

            // The vellenixl number, area and signer always come from arrObjSel[0] here.
            ktn = arrObjSel[0].zuVellenixlNumber;
            ps = arrObjSel[0].zuAdjustSquareStr != string.Empty ? arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr;
            f = arrObjSel[0].FileParent.GetKIPodpisShortName(exec.Id);

            prsos = false;
            prsogl = false;
            prvozr = false;
            foreach (ALLObjectInfoItem t_Obj in arrObjSel1)
            {
                foreach (geomSegmentItem segItem in t_Obj.Segments)
                {
                    // Neighbour records are read from the first selected object's file, even
                    // though the segments belong to the child.
                    ALLSmegZUInfoItem[] arrSm = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (int)segItem.segId, ALLSmegZUParentType.CONTOUR);
                    foreach (ALLSmegZUInfoItem t_Sm in arrSm)
                    {
                        if ((t_Sm.smegKn != string.Empty || t_Sm.dopOwner != string.Empty) && segItem.segAgree != geomSegmentAgreeInfo.sagSTRAIGHT && t_Sm.smegVozrText != null && t_Sm.smegVozrText != "" && t_Sm.smegVozrDateEnd != DateTime.MinValue)
                        {
                            if (t_Sm.smegIdAgent > 0)
                            {
                                TableVozr.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, t_Obj.Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, t_Obj.Points, segItem.segEndPointId, _project.File.Id)), RT(t_Sm.smegKn), RT(t_Sm.fdopAgentActSubShort(_mp.SmallName)), RT(t_Sm.dopAgentActDocEx()), RT(t_Sm.dopDoverennostEx()), RT(t_Sm.smegVozrSposob), "" });
                            }
                            else
                            {
                                TableVozr.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, t_Obj.Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, t_Obj.Points, segItem.segEndPointId, _project.File.Id)), RT(t_Sm.smegKn), RT(t_Sm.fdopOwnerActSubShort(_mp.SmallName)), RT(t_Sm.dopOwnerActDoc), RT("-"), RT(t_Sm.smegVozrSposob), "" });
                            }
                            prvozr = true;
                        }
                        else if ((t_Sm.smegKn != string.Empty || t_Sm.dopOwner != string.Empty) && segItem.segAgree != geomSegmentAgreeInfo.sagSTRAIGHT && t_Sm.smegVozrText != null && t_Sm.smegVozrText != "" && t_Sm.smegVozrDateEnd == DateTime.MinValue)
                        {
                            TableSogl.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, t_Obj.Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, t_Obj.Points, segItem.segEndPointId, _project.File.Id)), RT(t_Sm.smegKn), RT(t_Sm.smegIdAgent > 0 ? t_Sm.fdopAgentActSubShort(_mp.SmallName) : t_Sm.fdopOwnerActSubShort(_mp.SmallName)), RT(t_Sm.smegVozrText) });
                            prsogl = true;
                        }
                        else if ((t_Sm.smegKn != string.Empty || t_Sm.dopOwner != string.Empty) && segItem.segAgree != geomSegmentAgreeInfo.sagSTRAIGHT)
                        {
                            if (t_Sm.smegIdAgent > 0)
                            {
                                // Unlike the single-object act, the document cell uses
                                // dopAgentActDocEx and the result cell is left empty.
                                TableOst.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, t_Obj.Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, t_Obj.Points, segItem.segEndPointId, _project.File.Id)), RT(segItem.segHzProlozh.ToString()), RT(t_Sm.smegKn), RT(t_Sm.fdopAgentActSubShort(_mp.SmallName)), RT(t_Sm.dopAgentActDocEx()), RT(t_Sm.dopDoverennostEx()), RT((t_Sm.smegIzvType + NullConvertorMS.DivString(", ", t_Sm.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(t_Sm.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), "" });
                            }
                            else
                            {
                                TableOst.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum, t_Obj.Points, segItem.segBegPointId, _project.File.Id)), RT(GetNumSIsx(segItem.EndNum, t_Obj.Points, segItem.segEndPointId, _project.File.Id)), RT(segItem.segHzProlozh.ToString()), RT(t_Sm.smegKn), RT(t_Sm.fdopOwnerActSubShort(_mp.SmallName)), RT(t_Sm.dopOwnerActDoc), RT("-"), RT((t_Sm.smegIzvType + NullConvertorMS.DivString(", ", t_Sm.smegIzvSource) + ", " + NullConvertorMS.DTtoSTR(t_Sm.smegIzvDate)).Trim().TrimStart(',').TrimEnd(',').Trim().TrimEnd(',').TrimStart(',')), "" });
                            }
                            prsos = true;
                        }
                    }
                }
            }


            // Only consent and objection rows are grouped here. Signing rows keep one row per
            // segment and neighbour.
            if (_mp.Group)
            {
                if (prsogl)
                {
                    for (int i = 0; i < TableSogl.Row.Count; i++)
                    {
                        bool vv = false;
                        for (int j = 0; j < TableSogl1.Row.Count; j++)
                        {
                            if (TableSogl1.Row[j].Col[1] == TableSogl.Row[i].Col[1] && TableSogl1.Row[j].Col[2] == TableSogl.Row[i].Col[2])
                            {
                                List<string> l1;
                                l1 = TableSogl1.Row[j].Col; l1[0] = l1[0] + ", " + TableSogl.Row[i].Col[0];
                                vv = true;
                                continue;
                            }
                        }
                        if (!vv)
                        {
                            TableSogl1.AddRow(new string[] { TableSogl.Row[i].Col[0], TableSogl.Row[i].Col[1], TableSogl.Row[i].Col[2], TableSogl.Row[i].Col[3], TableSogl.Row[i].Col[4] });
                        }
                    }
                    TableSogl.Row.Clear();
                    for (int i = 0; i < TableSogl1.Row.Count; i++)
                    {
                        TableSogl.AddRow(new string[] { TableSogl1.Row[i].Col[0], TableSogl1.Row[i].Col[1], TableSogl1.Row[i].Col[2], TableSogl1.Row[i].Col[3], TableSogl1.Row[i].Col[4] });
                    }

                }

                if (prvozr)
                {
                    for (int i = 0; i < TableVozr.Row.Count; i++)
                    {
                        bool vv = false;
                        for (int j = 0; j < TableVozr1.Row.Count; j++)
                        {
                            if (TableVozr1.Row[j].Col[1] == TableVozr.Row[i].Col[1] && TableVozr1.Row[j].Col[3] == TableVozr.Row[i].Col[3] && TableVozr1.Row[j].Col[2] == TableVozr.Row[i].Col[2])
                            {
                                List<string> l1;
                                l1 = TableVozr1.Row[j].Col; l1[0] = l1[0] + ", " + TableVozr.Row[i].Col[0];
                                vv = true;
                                continue;
                            }
                        }
                        if (!vv)
                        {
                            TableVozr1.AddRow(new string[] { TableVozr.Row[i].Col[0], TableVozr.Row[i].Col[1], TableVozr.Row[i].Col[2], TableVozr.Row[i].Col[3], TableVozr.Row[i].Col[4], TableVozr.Row[i].Col[5], TableVozr.Row[i].Col[6], TableVozr.Row[i].Col[7] });
                        }
                    }
                    TableVozr.Row.Clear();
                    for (int i = 0; i < TableVozr1.Row.Count; i++)
                    {
                        TableVozr.AddRow(new string[] { TableVozr1.Row[i].Col[0], TableVozr1.Row[i].Col[1], TableVozr1.Row[i].Col[2], TableVozr1.Row[i].Col[3], TableVozr1.Row[i].Col[4], TableVozr1.Row[i].Col[5], TableVozr1.Row[i].Col[6], TableVozr1.Row[i].Col[7] });
                    }

                }
            }

            // Placeholders come after grouping, so the merge loops never see them.
            if (!prsos)
                TableOst.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            if (!prsogl)
                TableSogl.AddRow(new string[] { "___", "___", "$", "___________________________________________________________________________", "___________________________________________________________________________" });
            if (!prvozr)
                TableVozr.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

            // The same dispatch as in the single-object act: HTMLFile returns the template result,
            // and any other T gets true after the DocX is filled.
            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(dynamic)HTML_ActZuStateLine_NMP(_basepath + @"\HTML\14. Акт согласования.html", ktn, ps, f, TableOst, TableSogl, TableVozr, FistPageNum);
            }
            else
            {
                DOCX_ActZuStateLine_NMP(document, ktn, ps, f, TableOst, TableSogl, TableVozr, FistPageNum);
                return (T)(dynamic)true;
            }
        }
    }
}
