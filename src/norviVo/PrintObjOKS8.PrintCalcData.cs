/*
 * Fills a CalcData_NMP with three tables of point-calculation data for the selected objects and
 * passes it to DOCX_CalcData to be written into the Word document. The first table groups each
 * object's contour points by contour number and method text. The second does the same for contours
 * fetched under the object's zuVellenixlNumber, grouped by formula. The third covers the contours
 * of each object's parts and adds the part's record number as an extra column. The parallel lists
 * metcont and metconp are shared and cleared before each object or part, and a table that gets no
 * rows receives a single row of dashes.
 */
using System;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using Novacode;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        #region Печать таблиц в документ Word с экрана ХП8 ДЕЛИМОСТЬ
        /// <summary>
        /// Печать из программы таблиц данных вычислений при делении на многоконтурные участки
        /// уподаются только документ для печати и раскладка данных таблиц по отдельным спискам CalcData_NMP
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        /// <param name="eonnum"></param>
        /// <param name="eonmain"></param>
        /// <returns></returns>
        public T DOCX_PrintCalcDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, string eonnum, bool eonmain)
        {
            String ms = string.Empty;
            // metcont holds grouping keys of the form "contourNumber$text", and metconp at the
            // same index holds the comma-joined point numbers for that key; the two lists must
            // stay the same length and order.
            List<string> metcont = new List<string>();
            List<string> metconp = new List<string>();
            CalcData_NMP clist = new CalcData_NMP();
            int firstpage = 0;
            bool isEnter = false;
            // Builds MetodList with one pass per selected object; rows follow object order, then
            // the order in which each key first appears.
            for (int jko = 0; jko < arrObjSel.Length; jko++)
            {
                geomContourItem[] gcPOKSarr = geomContourItem.GetContourList(arrObjSel[jko].Id, geomContourTypeObject.obj, arrObjSel[jko].oksVellenixlNumber);
                ms = String.Empty;
                // Clearing per object means grouping never crosses objects, so the same contour
                // and method in two objects yields two rows.
                metcont.Clear();
                metconp.Clear();
                foreach (geomContourItem item in gcPOKSarr)
                {
                    foreach (geomPointItem gpi in item.Points)
                    {
                        // Points sharing a contour number and method text are merged: contour "1"
                        // with points 5 and 6 by method A and point 7 by method B gives keys
                        // "1$A", "1$B" and point lists "5, 6", "7". The key lookup is a linear
                        // scan on each point.
                        if (metcont.Contains(item.cnNumberView2(eonmain) + "$" + gpi.pntMethodText))
                        {
                            metconp[metcont.IndexOf(item.cnNumberView2(eonmain) + "$" + gpi.pntMethodText)] = 
                                metconp[metcont.IndexOf(item.cnNumberView2(eonmain) + "$" + gpi.pntMethodText)] + ", " + gpi.pntNum;
                        }
                        else 
                        { 
                            // A new key is appended to both lists together, keeping metcont and
                            // metconp index-aligned.
                            metconp.Add(gpi.pntNum); 
                            metcont.Add(item.cnNumberView2(eonmain) + "$" + gpi.pntMethodText); 
                        }
                    }
                }

                string namefrmt = "", name, numcont, num, metpp;
                name = string.Empty;
                numcont = string.Empty;
                num = string.Empty;
                metpp = string.Empty;
                // An object with no contour points adds no rows here.
                if (metcont.Count > 0)
                {
                    namefrmt = metcont[0].Split(new char[] { '$' })[1];
                    string nft = string.Empty;
                    for (int jki = 1; jki <= metcont.Count; jki++)
                    {
                        // With several contours the first column shows each contour's number. With
                        // a single contour it shows the number only when eonmain is true,
                        // otherwise "-".
                        if (gcPOKSarr.Length > 1)
                        {
                            // Split('$') takes the piece before the first '$' as the contour
                            // number and the next piece as the text. A '$' inside either value
                            // would shift these pieces.
                            numcont = metcont[jki - 1].Split(new char[] { '$' })[0]; num = metconp[jki - 1].ToString(); metpp = metcont[jki - 1].Split(new char[] { '$' })[1];
                        }
                        else
                        {
                            if (eonmain) numcont = metcont[jki - 1].Split(new char[] { '$' })[0];
                            else numcont = "-";
                            num = metconp[jki - 1].ToString(); metpp = metcont[jki - 1].Split(new char[] { '$' })[1];
                        }
                        nft = "\r";
                        firstpage++;
                        // Each row has three cells: contour number, grouped point numbers and
                        // method text, each passed through RT.
                        clist.MetodList.AddRow(new string[] { RT(numcont),
                                                                  RT(num),
                                                                  RT(metpp)}
                                                              );
                        // isEnter records that at least one row was added to this table across all
                        // objects.
                        isEnter = true;
                    }
                }
            }
            // A table with no data still gets one placeholder row of three dashes.
            if (!isEnter) clist.MetodList.AddRow(new string[] { "-",
                                                                    "-",
                                                                    "-"}
                                                                );
            // Reset so the next table's placeholder decision depends only on its own rows.
            isEnter = false;
            foreach (ALLObjectInfoItem item in arrObjSel)
            {
                string numcont, num, metpp;
                numcont = string.Empty;
                num = string.Empty;
                metpp = string.Empty;
                // The same object Id and contour type are used as for the building, but keyed by
                // the plot vellenixl number, so these contours come from the land plot.
                geomContourItem[] gcPZUarr = geomContourItem.GetContourList(item.Id, geomContourTypeObject.obj, item.zuVellenixlNumber);
                ms = String.Empty;
                metcont.Clear();
                metconp.Clear();
                // When no contours come back, metcont stays empty and the object adds nothing to
                // TochList.
                if (gcPZUarr.Length > 0)
                {
                    foreach (geomContourItem gpz in gcPZUarr)
                    {
                        foreach (geomPointItem gpi in gpz.Points)
                        {
                            // Same grouping as the first table, but keyed by pntFormula instead of
                            // pntMethodText.
                            if (metcont.Contains(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula))
                            {
                                metconp[metcont.IndexOf(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula)] = metconp[metcont.IndexOf(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula)] + ", " + gpi.pntNum;
                            }
                            else
                            { metconp.Add(gpi.pntNum); metcont.Add(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula); }
                        }
                    }
                }

                string namefrmt = "";
                if (metcont.Count > 0)
                {
                    namefrmt = metcont[0].Split(new char[] { '$' })[1];
                    string nft = string.Empty;

                    for (int jki = 1; jki <= metcont.Count; jki++)
                    {
                        // The single-contour rule matches the first table: contour number only
                        // when eonmain is true.
                        if (gcPZUarr.Length > 1)
                        {
                            numcont = metcont[jki - 1].Split(new char[] { '$' })[0]; num = metconp[jki - 1].ToString(); metpp = metcont[jki - 1].Split(new char[] { '$' })[1];
                        }
                        else
                        {
                            if (eonmain) numcont = metcont[jki - 1].Split(new char[] { '$' })[0];
                            else numcont = "-";
                            num = metconp[jki - 1].ToString(); metpp = metcont[jki - 1].Split(new char[] { '$' })[1];
                        }
                        nft = "\r";
                        firstpage++;
                        // Three-cell row for TochList: contour number, grouped point numbers,
                        // formula.
                        clist.TochList.AddRow(new string[] { RT(numcont),
                                                                    RT(num),
                                                                    RT(metpp)}
                                                                );
                        isEnter = true;
                    }
                }
            }
            // Placeholder row for TochList when no object produced any point.
            if (!isEnter) clist.TochList.AddRow(new string[] { "-",
                                                                    "-",
                                                                    "-"}
                                                                );
            isEnter = false;
            // Builds TochPartList from the parts of every selected object, so one object may add
            // rows for several parts.
            foreach (ALLObjectInfoItem item in arrObjSel)
            {
                #region ОКСы внутри ЗУ
                ALLObjPartInfoItem[] pcoks = item.GetPartList();
                foreach (ALLObjPartInfoItem k in pcoks)
                {
                    string numcont, num, metpp;
                    numcont = string.Empty;
                    num = string.Empty;
                    metpp = string.Empty;
                    // Part contours are fetched with the lsObjIn contour type, keyed by the part's
                    // Id and oksNumberRecord.
                    geomContourItem[] gcIn = geomContourItem.GetContourList(k.Id, geomContourTypeObject.lsObjIn, k.oksNumberRecord);
                    ms = String.Empty;
                    metcont.Clear();
                    metconp.Clear();
                    // Grouping and metcont/metconp are reset per part, not per object.
                    if (gcIn.Length > 0)
                    {
                        foreach (geomContourItem gpz in gcIn)
                        {
                            foreach (geomPointItem gpi in gpz.Points)
                            {
                                if (metcont.Contains(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula))
                                {
                                    metconp[metcont.IndexOf(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula)] = metconp[metcont.IndexOf(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula)] + ", " + gpi.pntNum;
                                }
                                else
                                { metconp.Add(gpi.pntNum); metcont.Add(gpz.cnNumberView2(eonmain) + "$" + gpi.pntFormula); }
                            }
                        }
                    }

                    string namefrmt = "";
                    if (metcont.Count > 0)
                    {
                        namefrmt = metcont[0].Split(new char[] { '$' })[1];
                        string nft = string.Empty;

                        for (int jki = 1; jki <= metcont.Count; jki++)
                        {
                            // The single-contour check counts this part's contours only.
                            if (gcIn.Length > 1)
                            {
                                numcont = metcont[jki - 1].Split(new char[] { '$' })[0]; num = metconp[jki - 1].ToString(); metpp = metcont[jki - 1].Split(new char[] { '$' })[1];
                            }
                            else
                            {
                                if (eonmain) numcont = metcont[jki - 1].Split(new char[] { '$' })[0];
                                else numcont = "-";
                                num = metconp[jki - 1].ToString(); metpp = metcont[jki - 1].Split(new char[] { '$' })[1];
                            }
                            nft = "\r";
                            firstpage++;
                            // Four cells here: contour number, point numbers, the part's
                            // oksNumberRecord, and formula. This makes the table one column wider
                            // than the other two.
                            clist.TochPartList.AddRow(new string[] { RT(numcont),
                                                                        RT(num),
                                                                        RT(k.oksNumberRecord),
                                                                        RT(metpp)}
                                                                    );
                            isEnter = true;
                        }
                    }
                }
                #endregion
            }
            // The placeholder has four dashes to match the four-column rows of this table.
            if (!isEnter) clist.TochPartList.AddRow(new string[] { "-",
                                                                    "-",
                                                                    "-",
                                                                    "-"}
                                                                );
            clist.N_Page = "";
            // All three tables are passed in one call, together with eonnum and two true flags.
            this.DOCX_CalcData(document, clist, true, true, eonnum);
            // true is boxed to object and unboxed to T, so the call succeeds only when T is bool
            // or object. Any other T throws InvalidCastException after the document has already
            // been written.
            object ret = true;
            return (T)ret;
        }
        #endregion
    }
}
