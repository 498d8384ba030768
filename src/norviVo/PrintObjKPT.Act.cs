/*
 * Writes the boundary-agreement act as a six-column table in a DocX document, with a fixed header,
 * a row pair for each boundary segment that has neighbouring plots, and a signature footer. Rows
 * are appended with InsertRow6 and addressed by the running index i, which is raised once for each
 * appended row so it always names the last row added. Data moves from each selected plot through
 * its contours and segments to the neighbour records of each segment. Those records are
 * deduplicated and joined into cell text, gathered as ActKPTItem entries, and written to the table
 * only after the whole walk has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Novacode;
using kiCommonType;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        /// <summary>
        /// Builds the act table: a width row, six merged title rows, a sheet-count row, column
        /// headers and column numbers, then two rows per segment that has neighbouring plots, then
        /// the chairman's signature rows. Requires a non-empty arrObjSel, since the vellenixl block
        /// text is read from its first element. The returned paragraph stays null.
        /// </summary>
        Paragraph DOCX_Act(DocX document, ALLObjectInfoItem[] arrObjSel)
        {                        
            Paragraph p2 = null;

            // Add new table
            Novacode.Table t = document.AddTable(1, 6);
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableGrid;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table t0 = document.InsertTable(t);

            int i = 0;

            // The loop body runs exactly once, with xcol 0, and sets the six widths on row 0.
            for (int xcol = 0; xcol < 1; xcol++)
            {
                t0.Rows[i].Cells[0].Width = 43.464569091796875;
                t0.Rows[i].Cells[1].Width = 88.81889343261719;
                t0.Rows[i].Cells[2].Width = 92.59842681884766;
                t0.Rows[i].Cells[3].Width = 130.39370727539062;
                t0.Rows[i].Cells[4].Width = 151.1811065673828;
                t0.Rows[i].Cells[5].Width = 173.8582763671875;
            }

            // Each header row follows the same pattern: append a row, merge all six cells into
            // one, then write centred 11-point Times New Roman text.
            i = 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            t0.Rows[i].Cells[0].Paragraphs.First().Append("АКТ").Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(11).Alignment = Novacode.Alignment.center;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            t0.Rows[i].Cells[0].Paragraphs.First().Append("СОГЛАСОВАНИЯ МЕСТОПОЛОЖЕНИЯ ГРАНИЦ ЗЕМЕЛЬНЫХ УЧАСТКОВ").Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.center;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            t0.Rows[i].Cells[0].Paragraphs.First().Append("ПРИ ВЫПОЛНЕНИИ КОМПЛЕКСНЫХ КАДАСТРОВЫХ РАБОТ").Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.center;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            // Only the first selected plot is read here, so an empty arrObjSel throws
            // IndexOutOfRangeException at this line.
            t0.Rows[i].Cells[0].Paragraphs.First().Append(arrObjSel[0].zuVellenixlBlock).Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.center;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            t0.Rows[i].Cells[0].Paragraphs.First().Append("(номер кадастрового квартала (номера смежных кадастровых кварталов), являющегося(являющихся) территорией, на которой выполняются комплексные кадастровые работы)").Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.center;
            // The top border of this caption row draws the line under the block text written in
            // the row above, as on a printed form.
            t0.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            // A single space gives the merged spacer row some content so it keeps the same font
            // and height as the rows around it.
            t0.Rows[i].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.center;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i += 1;
            InsertRow6(t0);
            AddActSectionP(t0, i, "Всего листов ___", "Лист 1", Novacode.Alignment.center);
            i += 1;
            InsertRow6(t0);
            AddActSection(t0, i, "№ п/п", "Обозначение характерной точки или части границы", "Отметка о согласовании (согласовано/спорное)", "Кадастровые номера или обозначения смежных земельных участков", "Сведения о лице, представившем возражения", "Реквизиты вступившего в законную силу судебного акта", Novacode.Alignment.center);
            i += 1;
            InsertRow6(t0);
            AddActSection(t0, i, "1", "2", "3", "4", "5", "6", Novacode.Alignment.center);

            // nAct numbers the act rows from 1 in walk order across all plots, contours and
            // segments; segments skipped below do not use up a number.
            int nAct = 0;
            List<ActKPTItem> lstAcrKPT = new List<ActKPTItem>();

            foreach (ALLObjectInfoItem objZu in arrObjSel)
            {
                // Contours are looked up as ZU-type objects by plot id and vellenixl number, and
                // each contour's segments are candidates for act rows.
                geomContourItem[] cItemList = geomContourItem.GetContourList(objZu.Id, geomContourTypeObject.geomObjZU, objZu.zuVellenixlNumber);

                foreach (geomContourItem cItem in cItemList)
                {
                    geomSegmentItem[] sItemList = cItem.Segments;

                    foreach (geomSegmentItem sItem in sItemList)
                    {
                        // Neighbour records are fetched for each segment from the plot's parent
                        // file, using the KPTSmeg parent type.
                        ALLSmegZUInfoItem[] smegList = ALLSmegZUInfoItem.GetList(objZu.FileParent, sItem.segId, ALLSmegZUParentType.KPTSmeg);

                        string kn = string.Empty;
                        string dovd = string.Empty;
                        string doc = string.Empty;

                        // Each list keeps the first occurrence of each distinct string in input
                        // order, so a neighbour that appears on several records is listed once.
                        List<string> uniqKnList = new List<string>();
                        List<string> uniqOwnList = new List<string>();
                        List<string> uniqSudList = new List<string>();

                        foreach (ALLSmegZUInfoItem smegZU in smegList)
                        {
                            string sudDocText = smegZU.smegSudDoc;
                            if (!string.IsNullOrEmpty(sudDocText)) if (!uniqSudList.Contains(sudDocText)) uniqSudList.Add(sudDocText);

                            // The owner text joins the extra owner, the right, and the objection
                            // document followed by the address, with a semicolon and a newline
                            // after each of the first two; only exact duplicates of the whole
                            // string are dropped.
                            string zuOwnText = smegZU.dopOwner + ";" + Environment.NewLine + smegZU.smegRigth + ";" + Environment.NewLine + smegZU.smegDocVozr + smegZU.OwnerAdresActKPT;
                            if (!string.IsNullOrEmpty(zuOwnText)) if (!uniqOwnList.Contains(zuOwnText)) uniqOwnList.Add(zuOwnText);

                            string shortKn = smegZU.smegKn;

                            if (!string.IsNullOrEmpty(shortKn)) if (!uniqKnList.Contains(shortKn)) uniqKnList.Add(shortKn);
                        }

                        // Entries are joined with '$', which is then turned into line breaks: the
                        // cadastral numbers A and B give "A$B$", trimmed to "A$B" and then printed
                        // on two lines. Owners and court acts get a blank line between entries,
                        // and an empty list gives an empty string.
                        foreach (string str in uniqKnList) kn += str + "$";
                        foreach (string str in uniqOwnList) doc += str + "$";
                        foreach (string str in uniqSudList) dovd += str + "$";

                        dovd = dovd.TrimEnd('$').Replace("$", Environment.NewLine + Environment.NewLine);
                        doc = doc.TrimEnd('$').Replace("$", Environment.NewLine + Environment.NewLine);
                        kn = kn.TrimEnd('$').Replace("$", Environment.NewLine);

                        // Owner details are kept only for segments not marked as agreed; the agreed
                        // mark clears them before the row is built.
                        if (sItem.segAgree == geomSegmentAgreeInfo.saAgreed)
                        {
                            doc = string.Empty;
                        }

                        // A segment with no neighbour cadastral number gets no row at all, even
                        // when it has owner or court data.
                        if (!string.IsNullOrEmpty(kn))
                        {
                            nAct += 1;
                            // The agreement flag passed here is true only when segAgree equals
                            // geomSegmentAgreeInfoYes.
                            ActKPTItem actItem = new ActKPTItem(nAct.ToString(), sItem.BegNumKKR_ZU, sItem.EndNumKKR_ZU,
                                                                sItem.segAgree == geomSegmentAgreeInfo.geomSegmentAgreeInfoYes, kn,
                                                                objZu.zuVellenixlNumber, doc, string.Empty, dovd, string.Empty);

                            lstAcrKPT.Add(actItem);
                        }
                    }
                }
            }

            // Each item takes two rows. i first names the upper row passed to AddAct2Section and
            // is then raised to the lower one, so it stays in step with the two InsertRow6 calls.
            foreach (ActKPTItem acrPT in lstAcrKPT)
            {
                i += 1;
                InsertRow6(t0);
                InsertRow6(t0);
                // The point column shows Name1 and Name2 joined by a hyphen.
                AddAct2Section(t0, i, acrPT.Num, acrPT.Name1 + "-" + acrPT.Name2, acrPT.Metka, acrPT.KN1,
                                acrPT.KN2, acrPT.Vozr1, acrPT.Vozr2, acrPT.Sud1, acrPT.Sud2, Novacode.Alignment.left);
                i += 1;
            }

            // When no segment qualifies, the footer follows the column-number row directly.
            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            t0.Rows[i].Cells[0].Paragraphs.First().Append("Председатель согласительной комиссии:                         _________           _____________________").Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.left;
            t0.Rows[i].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // The tall row and the bottom alignment place the chairman line at the foot of a blank
            // space, and the top border closes off the rows above.
            t0.Rows[i].Height = 75.5905532836914;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            i += 1;
            InsertRow6(t0);
            t0.Rows[i].MergeCellsEmpty(0, 5);
            // Leading spaces push the captions under the seal, signature and name blanks in the
            // row above, so changing the font or the column widths shifts that alignment.
            t0.Rows[i].Cells[0].Paragraphs.First().Append("                                                                              м.п.           (подпись)              (фамилия, инициалы)").Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11).Alignment = Novacode.Alignment.left;
            t0.Rows[i].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            return p2;
        }
    }
}
