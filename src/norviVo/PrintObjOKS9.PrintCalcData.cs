/*
 * Collects point lists for forms 7 and 9 into a CalcData_NMP object, then hands it to
 * DOCX_CalcData to write into the DocX document. Three tables are filled in turn. The first uses
 * each selected object's contours, grouped by point method text. The second uses contours fetched
 * through the land-plot number, grouped by formula. The third is built per object part, also
 * grouped by formula. In each table, points are grouped by a key made of the contour number view
 * and a text joined with '$'. A table that gets no row across all objects receives a single row of
 * dashes.
 */
using Novacode;
using System;
using System.Collections.Generic;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using System.Windows.Forms;
using System.Linq;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Подготовка данных для форм 7 и 9 (новые МП)
        /// </summary>
        public T DOCX_PrintCalcDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, Int32 FistPageNum, string eonnum, bool eonmain)
        {
            string strCountour = string.Empty;

            // listDupl holds the grouping keys, and listCnt holds the comma-joined point numbers
            // for the key at the same index. Both lists are shared by all three tables and cleared
            // before each object or part.
            List<string> listDupl = new List<string>();
            List<string> listCnt = new List<string>();

            // nmp_1 gathers the rows of all three tables and is passed to DOCX_CalcData only after
            // all of them are filled.
            CalcData_NMP nmp_1 = new CalcData_NMP();
            int Page = 0;


            #region Таблица "Список узловых точек"
            // ok turns true once any object adds a row. It is not reset per object, so the dash
            // row is added only when every selected object yields nothing.
            Boolean ok = false;

            foreach (ALLObjectInfoItem oks in arrObjSel)
            {
                // Contours are fetched by the object's Id with its oksVellenixlNumber.
                geomContourItem[] List = geomContourItem.GetContourList(oks.Id, geomContourTypeObject.OKS, oks.oksVellenixlNumber);
                strCountour = string.Empty;
                // Clearing here keeps grouping per object, so the same key met in two objects
                // gives two separate rows.
                listDupl.Clear();
                listCnt.Clear();

                foreach (geomContourItem item in List)
                {
                    foreach (geomPointItem pnt in item.Points)
                    {
                        // Example: in a contour shown as "1", points 1 and 2 with method text "A"
                        // and point 3 with "B" give keys "1$A" and "1$B". Their point lists are
                        // "1, 2" and "3", and the keys keep first-seen order.
                        if (listDupl.Contains(item.cnNumberView2(eonmain) + "$" + pnt.pntMethodText))
                        {
                            listCnt[listDupl.IndexOf(item.cnNumberView2(eonmain) + "$" + pnt.pntMethodText)] += ", " + pnt.pntNum;
                        }
                        else
                        {
                            listCnt.Add(pnt.pntNum);
                            listDupl.Add(item.cnNumberView2(eonmain) + "$" + pnt.pntMethodText);
                        }
                    }
                }
                string cnText = "";
                string cnText0 = string.Empty;
                string cnText1 = string.Empty;
                string cnText2 = string.Empty;

                if (listDupl.Count > 0)
                {
                    // The key is split at '$'. Index 0 is the contour number view and index 1 is
                    // the grouped text.
                    cnText = listDupl[0].Split('$')[1];

                    string lastPage = string.Empty;

                    for (int i = 1; i <= listDupl.Count; i++)
                    {
                        // With more than one contour, the first column shows the contour number.
                        // With a single contour, it shows the number only when eonmain is set and
                        // a dash otherwise.
                        if (List.Length > 1)
                        {
                            cnText0 = listDupl[i - 1].Split('$')[0];
                            cnText1 = listCnt[i - 1].ToString();
                            cnText2 = listDupl[i - 1].Split('$')[1];
                        }
                        else
                        {
                            if (eonmain)
                                cnText0 = listDupl[i - 1].Split('$')[0];
                            else
                                cnText0 = "-";
                            cnText1 = listCnt[i - 1].ToString();
                            cnText2 = listDupl[i - 1].Split('$')[1];
                        }

                        lastPage = "\r";

                        Page += 1;

                        // The row columns are contour number, joined point numbers and method
                        // text.
                        nmp_1.MetodList.AddRow(RT(cnText0), RT(cnText1), RT(cnText2));
                        ok = true;
                    }
                }
            }
            // The placeholder row keeps the table from being empty when no object had points.
            if (!ok)
                nmp_1.MetodList.AddRow("-", "-", "-");
            #endregion

            #region Таблица "Список ЗУ"
            // ok is reset, so this table decides its own placeholder row independently of the
            // first table.
            ok = false;
            foreach (ALLObjectInfoItem oks in arrObjSel)
            {
                string parcel0 = string.Empty;
                string parcel1 = string.Empty;
                string parcel2 = string.Empty;

                // This table takes contours through the land plot vellenixl number and groups by
                // pntFormula rather than pntMethodText.
                geomContourItem[] List = geomContourItem.GetContourList(oks.Id, geomContourTypeObject.OKS, oks.zuVellenixlNumber);

                strCountour = string.Empty;
                listDupl.Clear();
                listCnt.Clear();
                // A zero-length contour list leaves both lists empty, so the object adds no row
                // here.
                if (List.Length > 0)
                {
                    foreach (geomContourItem item in List)
                    {
                        foreach (geomPointItem pnt in item.Points)
                        {
                            if (listDupl.Contains(item.cnNumberView2(eonmain) + "$" + pnt.pntFormula))
                            {
                                listCnt[listDupl.IndexOf(item.cnNumberView2(eonmain) + "$" + pnt.pntFormula)] += ", " + pnt.pntNum;
                            }
                            else
                            {
                                listCnt.Add(pnt.pntNum);
                                listDupl.Add(item.cnNumberView2(eonmain) + "$" + pnt.pntFormula);
                            }
                        }
                    }
                }
                string cnText = "";
                if (listDupl.Count > 0)
                {
                    cnText = listDupl[0].Split('$')[1];

                    string lastPage = string.Empty;

                    // The loop runs from 1 to Count and reads index i - 1, so it visits every key
                    // once in first-seen order.
                    for (int i = 1; i <= listDupl.Count; i++)
                    {
                        if (List.Length > 1)
                        {
                            parcel0 = listDupl[i - 1].Split('$')[0];
                            parcel1 = listCnt[i - 1].ToString();
                            parcel2 = listDupl[i - 1].Split('$')[1];

                        }
                        else
                        {
                            if (eonmain)
                                parcel0 = listDupl[i - 1].Split('$')[0];
                            else
                                parcel0 = "-";
                            parcel1 = listCnt[i - 1].ToString();
                            parcel2 = listDupl[i - 1].Split('$')[1];
                        }

                        lastPage = "\r";

                        Page += 1;

                        // The row columns are contour number, joined point numbers and formula
                        // text.
                        nmp_1.TochList.AddRow(RT(parcel0), RT(parcel1), RT(parcel2));
                        ok = true;
                    }
                }
            }
            // This dash row is added only if no object produced a row for this table.
            if (!ok)
                nmp_1.TochList.AddRow("-", "-", "-");
            #endregion

            #region Таблица "Список пом."
            ok = false;
            foreach (ALLObjectInfoItem oks in arrObjSel)
            {
                // Each object's parts are processed one by one, and the lists are cleared per part
                // below, so grouping never spans two parts.
                ALLObjPartInfoItem[] objPart = oks.GetPartList();
                foreach (ALLObjPartInfoItem part in objPart)
                {
                    string parcel0 = string.Empty;
                    string parcel1 = string.Empty;
                    string parcel2 = string.Empty;

                    // Contours are fetched by the part's Id with the Part type and the part's
                    // oksNumberRecord, and the same record number fills the third column of each
                    // row.
                    geomContourItem[] List = geomContourItem.GetContourList(part.Id, geomContourTypeObject.Part, part.oksNumberRecord);

                    strCountour = string.Empty;
                    listDupl.Clear();
                    listCnt.Clear();
                    if (List.Length > 0)
                    {
                        foreach (geomContourItem item in List)
                        {
                            foreach (geomPointItem pnt in item.Points)
                            {
                                if (listDupl.Contains(item.cnNumberView2(eonmain) + "$" + pnt.pntFormula))
                                {
                                    listCnt[listDupl.IndexOf(item.cnNumberView2(eonmain) + "$" + pnt.pntFormula)] += ", " + pnt.pntNum;
                                }
                                else
                                {
                                    listCnt.Add(pnt.pntNum);
                                    listDupl.Add(item.cnNumberView2(eonmain) + "$" + pnt.pntFormula);
                                }
                            }
                        }
                    }
                    // From here on, the rule for the first column matches the earlier tables: the
                    // contour number shows when there are several contours, or when eonmain is
                    // set.
                    string cnText = "";
                    if (listDupl.Count > 0)
                    {
                        cnText = listDupl[0].Split('$')[1];

                        string lastPage = string.Empty;

                        for (int i = 1; i <= listDupl.Count; i++)
                        {
                            if (List.Length > 1)
                            {
                                parcel0 = listDupl[i - 1].Split('$')[0];
                                parcel1 = listCnt[i - 1].ToString();
                                parcel2 = listDupl[i - 1].Split('$')[1];

                            }
                            else
                            {
                                if (eonmain)
                                    parcel0 = listDupl[i - 1].Split('$')[0];
                                else
                                    parcel0 = "-";
                                parcel1 = listCnt[i - 1].ToString();
                                parcel2 = listDupl[i - 1].Split('$')[1];
                            }

                            lastPage = "\r";

                            Page += 1;

                            // This table has four columns: contour number, joined point numbers,
                            // part record number and formula text.
                            nmp_1.TochPartList.AddRow(RT(parcel0), RT(parcel1), RT(part.oksNumberRecord), RT(parcel2));
                            ok = true;
                        }
                    }
                }
            }
            // Four dashes match the four columns of this table.
            if (!ok)
                nmp_1.TochPartList.AddRow("-", "-", "-", "-");
            #endregion

            // N_Page is set to an empty string before the data is handed off.
            nmp_1.N_Page = "";

            // The filled nmp_1 is written into the document here. The two true flags and eonnum
            // are passed through unchanged.
            DOCX_CalcData(document, nmp_1, true, true, eonnum);


            // Boxing true and casting it back to T succeeds only when T is bool or object. Any
            // other T throws InvalidCastException at runtime.
            return (T)(object)true;
        }


    }
}
