/*
 * Appends right-aligned three-column tables for a land-parcel survey project to a DocX document.
 * Each method first gathers its rows into a row list: included source documents in DocList, or
 * access pairs in ZuList. The row count sizes the table, and SetDataCell then fills the heading
 * rows, the column-number row and the data rows. Each method ends with a one-point empty
 * paragraph. The methods share no fields. PrintZapiskaDataPM, PrintInputDataPM and
 * PrintEnableDataPM read arrObjSel[0] before anything else, so they need a non-empty selection.
 * When no data row is produced, a single "-" row keeps the table body from being empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using alvaVel;
using kiCommonType;

namespace norviVo
{
    public partial class PrintDOCXPM
    {
        /// <summary>
        /// Печать Пояснительной записки МП
        /// </summary>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        public void PrintZapiskaDataPM(DocX document
                    , ALLObjectInfoItem[] arrObjSel , CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
        {
            Paragraph paragraph = null;

            // Four rows are created and widths are set on all of them, but SetDataCell writes only
            // rows 0 to 2, so row 3 prints with no text.
            Table table = document.AddTable(4, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            // AddTable builds the table and InsertTable appends it at the end of the document. All
            // widths and cell contents below are set on t, the table InsertTable returns.
            Table t = document.InsertTable(table);
            for (int i = 0; i < 4; i++)
            {
                // The widths add up to 75.59 + 529.13 + 75.59 = 680.31. The other tables in this
                // file split the same total differently, so all of them print at one overall
                // width.
                t.Rows[i].Cells[0].Width = 75.5905532836914D;
                t.Rows[i].Cells[1].Width = 529.1338500976562D;
                t.Rows[i].Cells[2].Width = 75.5905532836914D;
            }

            int iRow = 0;
            // The heading calls here and in the other methods pass the same formatting arguments,
            // so changing the heading style means editing every one of these calls.
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ",true);
            iRow++;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Пояснительная записка", true);
            iRow++;
            // When prjEndPM is null or empty, the argument before the vertical alignment is 10;
            // otherwise it is 0. The row is still written in both cases, and its text is prjEndPM
            // itself.
            SetDataCell(t, iRow, 0, 2, 0, true, true, true, true, string.IsNullOrEmpty(arrObjSel[0].Project.prjEndPM) ? 10 : 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, arrObjSel[0].Project.prjEndPM);
            // The tiny paragraph after the table keeps whatever is inserted next separate from the
            // table. Font size 1 and zero spacing keep its height as small as possible.
            paragraph = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            paragraph.LineSpacing = 0;
            paragraph.SetLineSpacing(LineSpacingType.Line, 0);
        }

        /// <summary>
        /// Печать Исходных данных МП.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        public void PrintInputDataPM( DocX document
                    , ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
        {
            //Образуем объект отчета.
            InputData_NMP idi = new InputData_NMP();

            LMObject[] arrLM = ConvertObject(arrObjSel);

            // The documents come from the FileParent of the first selected object only. Documents
            // of other selected objects with a different parent are not listed.
            ALLDocInfoItem[] ArrDoc = arrObjSel[0].FileParent.GetDocList();

            int idd = 0;
            foreach (ALLDocInfoItem di in ArrDoc)
            {
                //Проверяем на включение документа в исходные данные.
                if (di.doInclude)
                {
                    // idd counts only included documents, so the numbers have no gaps. For
                    // example, with documents A (included), B (excluded) and C (included), the
                    // rows are numbered 1 and 2.
                    idd++;
                    // All three cells go through RT, the running number included. Column order is
                    // number, document description, document details, matching the header row
                    // below.
                    string[] astr = { RT(idd.ToString()), RT(di.GetDocInfoMP()), RT(di.GetDocRec()) };
                    idi.DocList.AddRow(astr);
                }
            }
            // With no included document, one "-" row stands in, so the table has at least six
            // rows.
            if (idi.DocList.Row.Count == 0) idi.DocList.AddRow(new string[] { "-", "-", "-" });

            idi.N_Page = "";
            Paragraph paragraph = null;

            // Five fixed rows come before the data: title, subtitle, list caption, column headers
            // and the "1, 2, 3" row. For 3 documents the table has 8 rows, and the width loop
            // covers the same count.
            Table table = document.AddTable(idi.DocList.Row.Count + 5, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table t = document.InsertTable(table);
            for (int i = 0; i < idi.DocList.Row.Count + 5; i++)
            {
                t.Rows[i].Cells[0].Width = 75.5905532836914D;
                // The widths add up to 75.59 + 377.95 + 226.77 = 680.31, the same total as the
                // other tables.
                t.Rows[i].Cells[1].Width = 377.9527587890625D;
                t.Rows[i].Cells[2].Width = 226.77166748046875D;
            }

            int iRow = 0;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true);
            iRow++;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Исходные данные",true);
            iRow++;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Перечень документов, использованных при подготовке проекта межевания");
            iRow++;
            // From here on each cell covers a single column, unlike the full-width rows above.
            SetDataCell(t, iRow, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
            SetDataCell(t, iRow, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Наименование документа");
            SetDataCell(t, iRow, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Реквизиты документа");
            iRow++;
            SetDataCell(t, iRow, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
            SetDataCell(t, iRow, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
            SetDataCell(t, iRow, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
            // Before this loop iRow points at the column-number row, index 4. It is advanced
            // before each write, so data starts at row 5, which matches the Count + 5 sizing.
            foreach (ColTable ct in idi.DocList.Row)
            {
                iRow++;
                SetDataCell(t, iRow, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
                SetDataCell(t, iRow, 1, 1, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, ct.Col[1]);
                SetDataCell(t, iRow, 2, 2, 2, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, ct.Col[2]);
            }

            // Same separator paragraph as in PrintZapiskaDataPM.
            paragraph = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            paragraph.LineSpacing = 0;
            paragraph.SetLineSpacing(LineSpacingType.Line, 0);
        }

        /// <summary>
        /// Печать последней страницы МП.
        /// В таблице указывается связность всех земельных участков.
        /// Для всех Земельных участков.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        public void PrintEnableDataPM(DocX document
                    , ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
        {
            // arrList is the working set: the selected parcels plus related project objects, each
            // zuVellenixlNumber appearing once.
            List<ALLObjectInfoItem> arrList = new List<ALLObjectInfoItem>();

            // The candidate parents come from the project of the first selected object. Selected
            // objects from another project are still processed, but their parents are looked up
            // only in this list.
            ALLObjectInfoItem[] arrParObject = arrObjSel[0].Project.GetObjectList(true);

            foreach (ALLObjectInfoItem objZU in arrObjSel)
            {
                // A selected parcel is added only when no entry with the same zuVellenixlNumber is
                // in arrList yet. A number repeated in the selection therefore gives one entry.
                bool bYes = false;
                foreach (ALLObjectInfoItem objRT in arrList)
                {
                    if (objRT.zuVellenixlNumber == objZU.zuVellenixlNumber) bYes = true;
                }
                if (!bYes)
                    arrList.Add(objZU);

                foreach (ALLObjectInfoItem objZUPrev in arrParObject)
                {
                    // A parent parcel is added when its vellenixl number appears in the current
                    // parcel's zuPrevNumbersOnly. Any project object with operation Remove is also
                    // added, whether or not it is related to the current parcel.
                    if (objZU.zuPrevNumbersOnly.Contains(objZUPrev.zuVellenixlNumber) || objZUPrev.zuOperation == ALLZUOperation.Remove)
                    {
                        // Duplicates are matched on zuVellenixlNumber only. The first object seen
                        // with a given number is kept and later ones are dropped, so the selected
                        // parcels come before their parents in arrList.
                        bYes = false;
                        foreach (ALLObjectInfoItem objRT in arrList)
                        {
                            if (objRT.zuVellenixlNumber == objZUPrev.zuVellenixlNumber) bYes = true;
                        }
                        if (!bYes)
                            arrList.Add(objZUPrev);
                    }
                }
            }
            
            // Reassigning the parameter changes only the local reference; the caller's array stays
            // as it was. Everything below works on the combined, deduplicated list.
            arrObjSel = arrList.ToArray();
            // bZUOpt records whether any access row was added. izd numbers the rows consecutively
            // across all parcels, not per parcel.
            bool bZUOpt = false;
            EnableZuData_NMP ezdi = new EnableZuData_NMP();
            int izd = 0;

            /// Формируем таблицу под смежные с границами многоконтурных земельных участков.
            for (int iZU = 1; iZU <= arrObjSel.Length; iZU++)
            {

                // Contours are looked up by object Id and vellenixl number. Their count decides
                // whether the parcel is treated as multi-contour below.
                geomContourItem[] arrCount = geomContourItem.GetContourList(arrObjSel[iZU - 1].Id, geomContourTypeObject.ALLOBJECT, arrObjSel[iZU - 1].zuVellenixlNumber);

                // A parcel takes this branch when it is named Complex or has more than one
                // contour. A parcel that is not Complex and has zero or one contour goes to the
                // else branch.
                if (arrObjSel[iZU - 1].zuName == ALLZUName.Complex || arrCount.Length > 1)
                {
                    //Заполняем таблицу по границам.
                    string[] arrGrZu = arrObjSel[iZU - 1].GrZu;
                    // An empty GrZu adds no rows. The loop uses 1-based i and reads arrGrZu[i -
                    // 1].
                    if (arrGrZu.Length > 0)
                        for (int i = 1; i <= arrGrZu.Length; i++)
                        {
                            bool bYes = false;
                            for (int iList = 0; iList < ezdi.ZuList.Row.Count; iList++)
                            {
                                if (ezdi.ZuList.Row[iList].Col[1] == RT(arrObjSel[iZU - 1].zuVellenixlNumberParent) & ezdi.ZuList.Row[iList].Col[2] == RT(arrGrZu[i - 1]))
                                    bYes = true;
                            }
                            if (!bYes)
                            {
                                izd = izd + 1;
                                // Rows from the parcel's own GrZu are labelled with its
                                // zuVellenixlNumber.
                                ezdi.ZuList.AddRow(new string[] { izd.ToString(), RT(arrObjSel[iZU - 1].zuVellenixlNumber), RT(arrGrZu[i - 1]) });
                                bZUOpt = true;
                            }
                        }
                    // Each contour then adds rows for its own GrZu, labelled with
                    // cnNumberViewParcel. Parcel-level and contour-level neighbours therefore
                    // appear under different labels in column 2.
                    foreach (geomContourItem ctn in arrCount)
                    {
                        string[] arrGrZuCnt = ctn.GrZu;
                        if (arrGrZuCnt.Length > 0)
                            for (int i = 1; i <= arrGrZuCnt.Length; i++)
                            {
                                bool bYes = false;
                                for (int iList = 0; iList < ezdi.ZuList.Row.Count; iList++)
                                {
                                    // A row is skipped when a row with the same label and
                                    // neighbour already exists, so contours sharing a neighbour
                                    // list it once. & evaluates both comparisons but gives the
                                    // same result as &&.
                                    if (ezdi.ZuList.Row[iList].Col[1] == RT(ctn.cnNumberViewParcel) & ezdi.ZuList.Row[iList].Col[2] == RT(arrGrZuCnt[i - 1]))
                                        bYes = true;
                                }
                                if (!bYes)
                                {
                                    izd = izd + 1;
                                    // izd goes up only when a row is actually added, so the "№"
                                    // column stays consecutive even when duplicates are skipped.
                                    ezdi.ZuList.AddRow(new string[] { izd.ToString(), RT(ctn.cnNumberViewParcel), RT(arrGrZuCnt[i - 1]) });
                                    bZUOpt = true;
                                }
                            }
                    }
                }
                else
                {
                    //Заполняем таблицу по границам.
                    string[] arrGrZu = arrObjSel[iZU - 1].GrZu;
                    // Simple parcels contribute only their own GrZu; contours are not read in this
                    // branch.
                    if (arrGrZu.Length > 0)
                        for (int i = 1; i <= arrGrZu.Length; i++)
                        {
                            bool bYes = false;
                            for (int iList = 0; iList < ezdi.ZuList.Row.Count; iList++)
                            {
                                // For simple single-contour parcels, the row is labelled with
                                // zuVellenixlNumberParent rather than zuVellenixlNumber.
                                if (ezdi.ZuList.Row[iList].Col[1] == RT(arrObjSel[iZU - 1].zuVellenixlNumberParent) & ezdi.ZuList.Row[iList].Col[2] == RT(arrGrZu[i - 1]))
                                    bYes = true;
                            }
                            if (!bYes)
                            {
                                izd = izd + 1;
                                // For example, take two simple parcels with parent label P1 and
                                // GrZu [A, B] and [A]. The first adds rows "1 P1 A" and "2 P1 B".
                                // The second finds "P1 A" already present and adds nothing, so izd
                                // stays 2.
                                ezdi.ZuList.AddRow(new string[] { izd.ToString(), RT(arrObjSel[iZU - 1].zuVellenixlNumberParent), RT(arrGrZu[i - 1]) });
                                bZUOpt = true;
                            }
                        }
                }
            }

            // When no parcel produced a row, one "-" row fills the body.
            if (!bZUOpt) ezdi.ZuList.AddRow(new string[] { "-", "-", "-" });

            ezdi.N_Page = "";
            Paragraph paragraph = null;

            // Four fixed rows come before the data: title, subtitle, column headers and column
            // numbers. There is no caption row, so the offset is 4, not 5 as in PrintInputDataPM.
            Table table = document.AddTable(ezdi.ZuList.Row.Count + 4, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table t = document.InsertTable(table);
            for (int i = 0; i < ezdi.ZuList.Row.Count + 4; i++)
            {
                t.Rows[i].Cells[0].Width = 75.5905532836914D;
                // The widths add up to 75.59 + 302.36 + 302.36 = 680.31, the same total as the
                // other tables.
                t.Rows[i].Cells[1].Width = 302.3622131347656D;
                t.Rows[i].Cells[2].Width = 302.3622131347656D;
            }

            int iRow = 0;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true);
            iRow++;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Сведения об обеспечении доступа к образуемым или измененным земельным участкам", true);
            iRow++;
            SetDataCell(t, iRow, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
            SetDataCell(t, iRow, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Кадастровый номер или обозначение земельного участка, для которого обеспечивается доступ");
            SetDataCell(t, iRow, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Кадастровый номер или обозначение земельного участка, посредством которого обеспечивается доступ");
            iRow++;
            SetDataCell(t, iRow, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
            SetDataCell(t, iRow, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
            SetDataCell(t, iRow, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
            // iRow is 3 when this loop starts, so the first data row lands at index 4, matching
            // the Count + 4 sizing.
            foreach (ColTable ct in ezdi.ZuList.Row)
            {
                iRow++;
                SetDataCell(t, iRow, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
                SetDataCell(t, iRow, 1, 1, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, ct.Col[1]);
                SetDataCell(t, iRow, 2, 2, 2, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, ct.Col[2]);
            }
            // Same separator paragraph as at the end of the other methods.
            paragraph = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            paragraph.LineSpacing = 0;
            paragraph.SetLineSpacing(LineSpacingType.Line, 0);
        }

        /// <summary>
        /// Печать последней страницы МП.
        /// В таблице указывается связность всех земельных участков.
        /// 
        /// Общие границы с земельными участками, которые были образованы ЕЗП
        /// </summary>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        public void PrintEnableDataPMEZP(DocX document
                    , ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
        {
            LMObject[] arrLM = ConvertObject(arrObjSel);

            // This method does no parent lookup, contour handling or duplicate check. Every GrZu
            // entry of every object becomes its own row, so a neighbour shared by two objects
            // appears twice.
            bool bZUOpt = false;
            EnableZuData_NMP ezdi = new EnableZuData_NMP();
            int izd = 0;

            /// Формируем таблицу по границам земельных участков.
            for (int iZU = 1; iZU <= arrObjSel.Length; iZU++)
            {
                //Заполняем таблицу по границам.
                string[] arrGrZu = arrObjSel[iZU - 1].GrZu;
                // Objects with an empty GrZu add no rows. With an empty arrObjSel the loop does
                // not run, and only the "-" row is written.
                if (arrGrZu.Length > 0)
                    for (int i = 1; i <= arrGrZu.Length; i++)
                    {
                        // izd goes up once per neighbour across all objects. Two objects with 2
                        // and 3 neighbours give rows numbered 1 to 5.
                        izd = izd + 1;
                        ezdi.ZuList.AddRow(new string[] { izd.ToString(), RT(arrObjSel[0].zuVellenixlNumber), RT(arrGrZu[i - 1]) });
                        bZUOpt = true;
                    }
            }

            // The "-" row is added only when no object had any GrZu entry.
            if (!bZUOpt) ezdi.ZuList.AddRow(new string[] { "-", "-", "-" });

            ezdi.N_Page = "";
            Paragraph paragraph = null;

            // Same layout as PrintEnableDataPM: four fixed rows, then one row per ZuList entry.
            Table table = document.AddTable(ezdi.ZuList.Row.Count + 4, 3);
            table.Alignment = Alignment.right;
            table.Design = TableDesign.TableNormal;
            table.AutoFit = AutoFit.ColumnWidth;
            Table t = document.InsertTable(table);
            for (int i = 0; i < ezdi.ZuList.Row.Count + 4; i++)
            {
                t.Rows[i].Cells[0].Width = 75.5905532836914D;
                t.Rows[i].Cells[1].Width = 302.3622131347656D;
                // Same column split as PrintEnableDataPM, 680.31 in total.
                t.Rows[i].Cells[2].Width = 302.3622131347656D;
            }

            int iRow = 0;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true);
            iRow++;
            SetDataCell(t, iRow, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Сведения об обеспечении доступа к образуемым или измененным земельным участкам", true);
            iRow++;
            SetDataCell(t, iRow, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
            SetDataCell(t, iRow, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Кадастровый номер или обозначение земельного участка, для которого обеспечивается доступ");
            SetDataCell(t, iRow, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Кадастровый номер или обозначение земельного участка, посредством которого обеспечивается доступ");
            iRow++;
            SetDataCell(t, iRow, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
            SetDataCell(t, iRow, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
            SetDataCell(t, iRow, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
            // Data rows start at index 4, right after the column-number row. Column 1 is centred,
            // and columns 2 and 3 are left-aligned.
            foreach (ColTable ct in ezdi.ZuList.Row)
            {
                iRow++;
                SetDataCell(t, iRow, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
                SetDataCell(t, iRow, 1, 1, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, ct.Col[1]);
                SetDataCell(t, iRow, 2, 2, 2, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, ct.Col[2]);
            }
            // Same separator paragraph as at the end of the other methods.
            paragraph = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            paragraph.LineSpacing = 0;
            paragraph.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
