/*
 * Builds the data for the calculations section of a printed report ("4. Сведения о расчетах") and
 * writes it either to a DOCX document or to an HTML template. Each of the two generic methods
 * fills one CalcData_NMP with five tables in a fixed order: coordinate-determination methods,
 * point calculations, part-point calculations, calculated areas and part areas. It then sets the
 * page number and passes the data to HTML_CalcData or DOCX_CalcData, depending on the type
 * argument. DOCX_PrintCalcData reads contours and parts for each selected object.
 * DOCX_PrintCalcDataEZP first converts the selection to LMObject items and reports the selection
 * as one EZP. Both methods depend on the partial class's GetNumIsx, RT and DTS helpers and on its
 * _project and _basepath members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Novacode;

using System.IO;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    /* Печать */

    public partial class PrintDOCXParcel7
    {

        /* -------------- Раздел расчетов ------------------- */
        public T DOCX_PrintCalcData<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Builds the five tables for an ordinary selection. arrObjSel must hold at least one
            // object, because arrObjSel[0] is read unconditionally for the area table and the
            // output folder; an empty array throws IndexOutOfRangeException. ss, methC and methN
            // are scratch buffers shared by every table below, and they are cleared before each
            // grouping.
            string ss = string.Empty;
            // methC holds grouping keys of the form contour number + "$" + text. methN holds, at
            // the same index, the comma-joined numbers of the points that share that key. The text
            // part is read back with Split('$')[1].
            List<string> methC = new List<string>();
            List<string> methN = new List<string>();
            CalcData_NMP data = new CalcData_NMP();

            // Сведения о методах определения координат
            #region Сведения о методах определения координат
            int rowcnt = 0;
            // Becomes true once any parcel or part row is added to MetodList. It decides between
            // trying the collapse and adding the dash placeholder row.
            bool empty = false;
            foreach (var v in arrObjSel)
            {
                // These are the parcel's own contours. plist1.Length later decides whether each
                // description line is prefixed with its contour number.
                var plist1 = geomContourItem.GetContourList(v.Id, geomContourTypeObject.Parcel, v.zuVellenixlNumber);
                ss = string.Empty;
                methC.Clear();
                methN.Clear();
                foreach (var part in plist1)
                {
                    foreach (var pnt in part.Points)
                    {
                        // Groups points by contour and method. Example: contour 1 with points n1
                        // and n2 measured by method A and point n3 by method B gives methC = [1$A,
                        // 1$B] and methN = ["n1, n2", "n3"], with each number produced by
                        // GetNumIsx.
                        if (methC.Contains(part.cnNumberViewParcel + "$" + pnt.pntMethodText))
                        {
                            methN[methC.IndexOf(part.cnNumberViewParcel + "$" + pnt.pntMethodText)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                        }
                        else
                        {
                            // When a key appears for the first time, its number and the key are
                            // appended together, so methC and methN stay aligned by index.
                            methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                            methC.Add(part.cnNumberViewParcel + "$" + pnt.pntMethodText);
                        }
                    }
                }

                // single stays true while every key carries the same method text as the first key.
                // Contour numbers are ignored in this test, so one method used over two contours
                // still counts as single.
                bool single = true;
                string sop = "";
                if (methC.Count > 0)
                {
                    sop = methC[0].Split('$')[1];
                    string dot = string.Empty;
                    // Builds the multi-method description as one line per key joined by "\n". With
                    // the example above and one contour, ss is "n1, n2 - A\nn3 - B". With several
                    // contours, each line starts with its contour number, as in "1: n1, n2 - A".
                    for (int i = 1; i <= methC.Count; i++)
                    {
                        if (plist1.Length > 1) ss += dot + methC[i - 1].Split('$')[0] + ": " + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                        else ss += dot + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                        dot = "\n";
                        if (sop != methC[i - 1].Split('$')[1])
                        {
                            single = false;
                        }
                    }
                    // A parcel with no points adds no row and does not advance rowcnt.
                    rowcnt++;
                    
                    // When single is true, the description is the method text alone, without any
                    // point numbers.
                    data.MetodList.AddRow(new string[] 
                    { 
                         RT(rowcnt.ToString()),                                   // N
                         RT(v.zuVellenixlNumber),                                 // VellenixlNumber
                         RT(single ? methC[0].Split('$')[1] : ss)                 // Description
                    }); 
                    empty = true;
                }

                // Parts get their own rows after the parcel's row, numbered on the same rowcnt
                // counter. Their vellenixl number column takes the form "parcel/part".
                var olist1 = v.GetPartList();
                foreach (var _ob in olist1)
                {
                    // Part contours are fetched by the part's Id and record number, then grouped
                    // exactly like the parcel's contours above.
                    var plist2 = geomContourItem.GetContourList(_ob.Id, geomContourTypeObject.Parcel_Part, _ob.partNumberRecord);
                    ss = string.Empty;
                    methC.Clear();
                    methN.Clear();
                    foreach (var part in plist2)
                    {
                        foreach (var pnt in part.Points)
                        {
                            if (methC.Contains(part.cnNumberViewParcel + "$" + pnt.pntMethodText))
                            {
                                methN[methC.IndexOf(part.cnNumberViewParcel + "$" + pnt.pntMethodText)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                            }
                            else
                            {
                                methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                                methC.Add(part.cnNumberViewParcel + "$" + pnt.pntMethodText);
                            }
                        }
                    }

                    // single and sop are reset here because they still hold the values from the
                    // parcel or from the previous part.
                    single = true;
                    sop = "";
                    if (methC.Count > 0)
                    {
                        sop = methC[0].Split('$')[1];
                        string dot = string.Empty;
                        for (int i = 1; i <= methC.Count; i++)
                        {
                            if (plist2.Length > 1) ss += dot + methC[i - 1].Split('$')[0] + ": " + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                            else ss += dot + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                            dot = "\n";
                            if (sop != methC[i - 1].Split('$')[1])
                            {
                                single = false;
                            }
                        }
                        rowcnt++;
                        data.MetodList.AddRow(new string[] 
                        { 
                             RT(rowcnt.ToString()),                                      // N
                             RT(v.zuVellenixlNumber + "/" + _ob.partNumberRecord),       // VellenixlNumber
                             RT(single ? methC[0].Split('$')[1] : ss)                    // Description
                        }); 
                        empty = true;
                    }

                }

            }

            if (empty)
            {
                // Collapse check. If some row's number column equals the vellenixl number of a
                // selected Block or Multi object, and every row has the same description, the
                // table is replaced by one row. cadnm takes v.Object.zuVellenixlNumber from the
                // last matching object in row order.
                int rw = data.MetodList.Row.Count;
                if (rw > 0)
                {
                    string cadnm = string.Empty;
                    bool zu = false;
                    for (int i = 1; i <= rw; i++)
                    {
                        foreach (var v in arrObjSel)
                        {
                            // The stored column has already passed through RT, and it is compared
                            // here with the object's raw number.
                            if (v.zuVellenixlNumber == data.MetodList.Row[i - 1].Col[1] && (v.zuName == ALLZUName.Block || v.zuName == ALLZUName.Multi))
                            {
                                zu = true;
                                cadnm = v.Object.zuVellenixlNumber;
                            }
                        }
                    }

                    bool single = true;
                    // Row 0 is sure to exist here because rw > 0. Its description is the value
                    // that every other row must equal for the collapse to happen.
                    string desp = data.MetodList.Row[0].Col[2];
                    for (int i = 1; i <= rw; i++)
                    {
                        if (desp != data.MetodList.Row[i - 1].Col[2])
                        {
                            single = false;
                        }
                    }
                    if (zu && single)
                    {
                        // The collapsed single row carries the parent object's vellenixl number
                        // and the shared description. This row is not passed through RT, unlike
                        // the rows it replaces.
                        data.MetodList.Row.Clear();
                        data.MetodList.AddRow(new string[]
                        {
                            "1",
                            cadnm,
                            desp
                        });

                    }
                }

            }
            // When no row was built, the table still gets one row of dashes, one per column.
            if (!empty) data.MetodList.AddRow(new string[] { "-", "-", "-" }); 
            #endregion

            // Таблица точек
            #region Таблица точек
            int npoints = 0;
            // The point table follows the same pattern as the method table, but it groups by
            // pntFormula instead of pntMethodText. It covers only the parcels' own contours, not
            // their parts.
            bool ndata = false;
            foreach (var v in arrObjSel)
            {
                var plist1 = geomContourItem.GetContourList(v.Id, geomContourTypeObject.Parcel, v.zuVellenixlNumber);
                ss = string.Empty;
                methC.Clear();
                methN.Clear();
                foreach (var part in plist1)
                {
                    foreach (var pnt in part.Points)
                    {
                        if (methC.Contains(part.cnNumberViewParcel + "$" + pnt.pntFormula))
                        {
                            methN[methC.IndexOf(part.cnNumberViewParcel + "$" + pnt.pntFormula)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                        }
                        else
                        {
                            methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                            methC.Add(part.cnNumberViewParcel + "$" + pnt.pntFormula);
                        }
                    }
                }

                bool single = true;
                string sop = "";
                if (methC.Count > 0)
                {
                    sop = methC[0].Split('$')[1];
                    string dot = string.Empty;
                    for (int i = 1; i <= methC.Count; i++)
                    {
                        if (plist1.Length > 1) ss += dot + methC[i - 1].Split('$')[0] + ": " + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                        else ss += dot + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                        dot = "\n";
                        if (sop != methC[i - 1].Split('$')[1])
                        {
                            single = false;
                        }
                    }
                    // npoints counts parcels that have points, not individual points.
                    npoints++;
                    
                    data.TochList.AddRow(new string[] 
                    { 
                         RT(npoints.ToString()),                                 // N
                         RT(v.zuVellenixlNumber),                                 // VellenixlNumber
                         RT(single ? methC[0].Split('$')[1] : ss)                   // Description
                    }); 
                    ndata = true;
                }
            }
            // Applies the same collapse rule as for MetodList, here to TochList.
            if (ndata)
            {
                int rw = data.TochList.Row.Count;
                if (rw > 0)
                {
                    string cadnm = string.Empty;
                    bool zu = false;
                    for (int i = 1; i <= rw; i++)
                    {
                        foreach (var v in arrObjSel)
                        {
                            if (v.zuVellenixlNumber == data.TochList.Row[i - 1].Col[1] && (v.zuName == ALLZUName.Block || v.zuName == ALLZUName.Multi))
                            {
                                zu = true;
                                cadnm = v.Object.zuVellenixlNumber;
                            }
                        }
                    }

                    bool single = true;
                    string desp = data.TochList.Row[0].Col[2];
                    for (int i = 1; i <= rw; i++)
                    {
                        if (desp != data.TochList.Row[i - 1].Col[2])
                        {
                            single = false;
                        }
                    }
                    if (zu && single)
                    {
                        data.TochList.Row.Clear();
                        data.TochList.AddRow(new string[]
                        {
                            "1",
                            cadnm,
                            desp
                        });

                    }
                }

            }

            if (!ndata) data.TochList.AddRow(new string[] { "-", "-", "-" }); 
            #endregion

            // Вычисления чвстей
            #region Вычисления частей
            int npoints2 = 0;
            // Part calculations: every part of every selected object gets a row, numbered from 1
            // across all objects.
            bool ndata2 = false;
            foreach (var v in arrObjSel)
            {
                var olist1 = v.GetPartList();
                foreach (var _ob in olist1)
                {
                    ss = string.Empty;
                    methC.Clear();
                    methN.Clear();
                    // Points come from GetObjectPartPoints rather than from contours, so the keys
                    // are the formula alone, with no contour prefix.
                    var plist1 = geomPointItem.GetObjectPartPoints(_ob.Id, true);
                    foreach (var pnt in plist1)
                    {
                        if (methC.Contains(pnt.pntFormula))
                        {
                            methN[methC.IndexOf(pnt.pntFormula)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                        }
                        else
                        {
                            methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                            methC.Add(pnt.pntFormula);
                        }
                    }

                    if (methC.Count > 0)
                    {
                        string dot = string.Empty;
                        for (int i = 1; i <= methC.Count; i++)
                        {
                            // Each line reads "numbers - formula". When there is only one distinct
                            // formula, the row shows that formula alone instead of ss.
                            ss += dot + methN[i - 1].ToString() + " - " + methC[i - 1];
                            dot = "\n";
                        }
                    }
                    // The row is added even for a part with no points. In that case methC is
                    // empty, so the description is RT applied to an empty ss.
                    npoints2++;
                    
                    data.TochPartList.AddRow(new string[] 
                    { 
                        RT(npoints2.ToString()),                                 // N
                        RT(v.zuVellenixlNumber),                                 // VellenixlNumber
                        RT(v.zuVellenixlNumber + "/" + _ob.partNumberRecord),   // VellenixlNumberPart
                        RT(methC.Count == 1 ? methC[0] : ss)                     // Description
                    }); 
                    ndata2 = true;
                }
            }
            // The part table has four columns, so its placeholder has four dashes.
            if (!ndata2) data.TochPartList.AddRow(new string[] { "-", "-", "-", "-" }); 
            #endregion

            // Расчетна площадь
            #region Расчетна площадь
            int nsquare = 0;
            // Areas: one row per selected object, in selection order. Each row holds the area
            // string formatted by DTS and the object's formula.
            bool ndata3 = false;
            foreach (var v in arrObjSel)
            {
                nsquare++;
                data.TochSQList.AddRow(new string[] 
                { 
                    RT(nsquare.ToString()),                                 // N
                    RT(v.zuVellenixlNumber),                                 // VellenixlNumber
                    DTS(v.zuSquareStr),                           // SQREA
                    RT(v.zuFormula)                               // SQ
                }); 
                ndata3 = true;
            }
            // The area table is collapsed only when the first selected object is an EZP. The
            // replacement row takes arrObjSel[0]'s number, its adjusted area when that string is
            // non-empty and its declared area otherwise, and its formula.
            if (arrObjSel[0].zuName == ALLZUName.EZP)
            {
                if (ndata3)
                {
                    int rw = data.TochSQList.Row.Count;
                    if (rw > 0)
                    {
                        string cadnm = string.Empty;
                        bool zu = false;
                        for (int i = 1; i <= rw; i++)
                        {
                            foreach (var v in arrObjSel)
                            {
                                if (v.zuVellenixlNumber == data.TochSQList.Row[i - 1].Col[1] && (v.zuName == ALLZUName.Block || v.zuName == ALLZUName.Multi))
                                {
                                    zu = true;
                                    cadnm = v.Object.zuVellenixlNumber;
                                }
                            }
                        }

                        bool single = true;
                        // Equality is checked on the formula column, not the area column. Rows
                        // with different areas but one shared formula therefore still collapse.
                        string desp = data.TochSQList.Row[0].Col[3];
                        for (int i = 1; i <= rw; i++)
                        {
                            if (desp != data.TochSQList.Row[i - 1].Col[3])
                            {
                                single = false;
                            }
                        }
                        if (zu && single)
                        {
                            data.TochSQList.Row.Clear();
                            data.TochSQList.AddRow(new string[]
                            {
                                RT("1"),
                                RT(arrObjSel[0].zuVellenixlNumber),
                                DTS(arrObjSel[0].zuAdjustSquareStr != string.Empty ?  arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr),
                                RT(arrObjSel[0].zuFormula)
                            });

                        }
                    }

                }
                // Forced to true for an EZP, so in that case the dash row below is not added, even
                // if no row was built.
                ndata3 = true;
            }

            if (!ndata3) data.TochSQList.AddRow(new string[]{ "-", "-", "-", "-"  }); 
            #endregion

            // Расчетна площадь частей
            #region Расчетна площадь частей
            int nsquare2 = 0;
            // Part areas: one row per part with five columns. partSquare is turned into text with
            // ToString before DTS formats it.
            bool ndata4 = false;
            foreach (var v in arrObjSel)
            {
                var olist1 = v.GetPartList();
                foreach (var _ob in olist1)
                {
                    nsquare2++;
                    data.TochSQPartList.AddRow(new string[] 
                    { 
                        RT(nsquare2.ToString()),                                 // N
                        RT(v.zuVellenixlNumber),                                 // VellenixlNumber
                        RT(v.zuVellenixlNumber + "/" + _ob.partNumberRecord),    // VellenixlNumberPart
                        DTS(_ob.partSquare.ToString()),                              // SQTCH
                        RT(_ob.partFormula)                            // SQ
                    }); 
                    ndata4 = true;
                }
            }
            if (!ndata4) data.TochSQPartList.AddRow(new string[] { "-", "-", "-", "-", "-"   }); 
            #endregion

            // N_Page takes the caller's first page number unchanged.
            data.N_Page = FistPageNum.ToString();
            // The output kind is chosen by the simple name of T. "HTMLFile" fills the HTML
            // template found under _basepath; any other type writes into document through
            // DOCX_CalcData, passing markbeg and markend through.
            if (typeof(T).Name == "HTMLFile")
            {
                object ret = HTML_CalcData(_basepath + "\\HTML\\4.Сведения о расчетах.html", data, arrObjSel[0].FileParent.GetDocDir(true));
                // HTML_CalcData's result is cast to T, so T must match the type that HTML_CalcData
                // returns.
                return (T)ret;
            }
            else
            {
                DOCX_CalcData(document, data, arrObjSel[0].FileParent.GetDocDir(true),markbeg,markend);
                // true is boxed and then cast to T, so for DOCX output T must be bool or object;
                // any other T throws InvalidCastException.
                object ret = true;
                return (T)ret;
            }

        } // 4. Сведения о расчетах

        /* -------------- Раздел расчетов ЕЗП ---------------------*/
        public T DOCX_PrintCalcDataEZP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            #region Собираем объекты
            // The EZP variant works on LMObject items converted from the selection. All of its
            // tables are built from these items, apart from the vellenixl number of the first
            // selected object.
            LMObject[] lmObjects = ConvertObject(arrObjSel);
            #endregion

            // Раздел расчетов
            #region Раздел расчетов
            string ss = string.Empty;
            // Uses the same kind of scratch lists and table holder as the parcel variant. Here the
            // first two tables are each filled from all objects in a single pass, so the buffers
            // are cleared once before each of those tables.
            List<string> methC = new List<string>();
            List<string> methN = new List<string>();
            CalcData_NMP data = new CalcData_NMP();

            // Сведения о методах определения координат
            #region Сведения о методах определения координат
            int rowcnt = 0;
            bool empty = false;
            ss = string.Empty;
            methC.Clear();
            methN.Clear();
            // Points of all LMObject items go into one grouping keyed by CadNumStr + "$" + method
            // text. The same method in two different objects therefore yields two separate keys.
            foreach (var v in lmObjects)
            {
                foreach (var pnt in v.Points)
                {
                    if (methC.Contains(v.CadNumStr + "$" + pnt.pntMethodText))
                    {
                        methN[methC.IndexOf(v.CadNumStr + "$" + pnt.pntMethodText)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                    }
                    else
                    {
                        methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                        methC.Add(v.CadNumStr + "$" + pnt.pntMethodText);
                    }
                }
            }

            // single again ignores the number prefix. If every key has the same method text, the
            // row shows that text alone, even when the keys span several objects.
            bool single = true;
            string sop = "";
            if (methC.Count > 0)
            {
                sop = methC[0].Split('$')[1];
                string dot = string.Empty;
                for (int i = 1; i <= methC.Count; i++)
                {
                    // Unlike the parcel variant, the vellenixl-number prefix is always written
                    // here, because the keys come from several objects.
                    ss += dot + methC[i - 1].Split('$')[0] + ": " + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                    dot = "\n";
                    if (sop != methC[i - 1].Split('$')[1])
                    {
                        single = false;
                    }
                }
                rowcnt++;

                // The whole EZP is reported on one row under the first selected object's vellenixl
                // number.
                data.MetodList.AddRow(new string[] 
                { 
                    RT(rowcnt.ToString()),                                      // N
                    RT(arrObjSel[0].zuVellenixlNumber),                         // VellenixlNumber
                    RT(single ? methC[0].Split('$')[1] : ss)                    // Description
                });
                empty = true;
            }
                      
            // When no object has points, a three-dash row stands in for the table.
            if (!empty) data.MetodList.AddRow(new string[] { "-", "-", "-" }); 
            #endregion

            // Таблица точек
            #region Таблица точек
            int npoints = 0;
            bool ndata = false;
            ss = string.Empty;
            methC.Clear();
            methN.Clear();
            // The point table is built the same way as the method row above, keyed by formula
            // instead of method, and also ends in at most one row.
            foreach (var v in lmObjects)
            {
                foreach (var pnt in v.Points)
                {
                    if (methC.Contains(v.CadNumStr + "$" + pnt.pntFormula))
                    {
                        methN[methC.IndexOf(v.CadNumStr + "$" + pnt.pntFormula)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                    }
                    else
                    {
                        methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                        methC.Add(v.CadNumStr + "$" + pnt.pntFormula);
                    }
                }
            }

            single = true;
            sop = "";
            if (methC.Count > 0)
            {
                sop = methC[0].Split('$')[1];
                string dot = string.Empty;
                for (int i = 1; i <= methC.Count; i++)
                {
                    ss += dot + methC[i - 1].Split('$')[0] + ": " + methN[i - 1].ToString() + " - " + methC[i - 1].Split('$')[1];
                    dot = "\n";
                    if (sop != methC[i - 1].Split('$')[1])
                    {
                        single = false;
                    }
                }
                npoints++;

                data.TochList.AddRow(new string[] 
                { 
                    RT(npoints.ToString()),                                 // N
                    RT(arrObjSel[0].zuVellenixlNumber),                     // VellenixlNumber
                    RT(single ? methC[0].Split('$')[1] : ss)                   // Description
                });
                ndata = true;
            }
            if (!ndata) data.TochList.AddRow(new string[] { "-", "-", "-" }); 
            #endregion

            // Вычисления частей
            #region Вычисления частей
            int npoints2 = 0;
            bool ndata2 = false;
                  
            // Each part of each LMObject gets a row. The part column uses the part's own Num
            // value, not a composed "parcel/part" string.
            foreach (var v in lmObjects)
            {
                if (v.Parts.Length != 0)
                {
                    foreach (var _ob in v.Parts)
                    {
                        ss = string.Empty;
                        methC.Clear();
                        methN.Clear();
                        foreach (var pnt in _ob.Points)
                        {
                            if (methC.Contains(pnt.pntFormula))
                            {
                                methN[methC.IndexOf(pnt.pntFormula)] += ", " + GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id);
                            }
                            else
                            {
                                methN.Add(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id));
                                methC.Add(pnt.pntFormula);
                            }
                        }

                        if (methC.Count > 0)
                        {
                            string dot = string.Empty;
                            for (int i = 1; i <= methC.Count; i++)
                            {
                                ss += dot + methN[i - 1].ToString() + " - " + methC[i - 1];
                                dot = "\n";
                            }
                        }
                        // Parts without points still get a row, with an empty description.
                        npoints2++;

                        data.TochPartList.AddRow(new string[] 
                        { 
                            RT(npoints2.ToString()),                                 // N
                            RT(v.CadNumStr),                                 // VellenixlNumber
                            RT(_ob.Num),   // VellenixlNumberPart
                            RT(methC.Count == 1 ? methC[0] : ss)                     // Description
                        });
                        ndata2 = true;
                    }
                }
            }

            if (!ndata2) data.TochPartList.AddRow(new string[] { "-", "-", "-", "-" }); 
            #endregion

            // Расчетна площадь
            #region Расчетна площадь
            int nsquare = 0;
            bool ndata3 = false;
            // Each LMObject's area comes from its Req values: nAdjustSquare when its text is
            // non-empty, otherwise nDeclaredSquare. The formula comes from cFormula.
            foreach (var v in lmObjects)
            {
                nsquare++;
                data.TochSQList.AddRow(new string[] 
                { 
                    RT(nsquare.ToString()),                                 // N
                    RT(v.CadNumStr),                                 // VellenixlNumber
                    DTS(v.Req["nAdjustSquare"].ToString() != string.Empty ? v.Req["nAdjustSquare"].ToString() : v.Req["nDeclaredSquare"].ToString()),                           // SQREA
                    RT(v.Req["cFormula"].ToString())                               // SQ
                }); 
                ndata3 = true;
            }
            // Applies the same EZP collapse as in the parcel variant. Row numbers are matched
            // against arrObjSel rather than lmObjects, and the replacement row is built from
            // arrObjSel[0].
            if (arrObjSel[0].zuName == ALLZUName.EZP)
            {
                if (ndata3)
                {
                    int rw = data.TochSQList.Row.Count;
                    if (rw > 0)
                    {
                        string cadnm = string.Empty;
                        bool zu = false;
                        for (int i = 1; i <= rw; i++)
                        {
                            foreach (var v in arrObjSel)
                            {
                                if (v.zuVellenixlNumber == data.TochSQList.Row[i - 1].Col[1] && (v.zuName == ALLZUName.Block || v.zuName == ALLZUName.Multi))
                                {
                                    zu = true;
                                    cadnm = v.Object.zuVellenixlNumber;
                                }
                            }
                        }

                        single = true;
                        string desp = data.TochSQList.Row[0].Col[3];
                        for (int i = 1; i <= rw; i++)
                        {
                            if (desp != data.TochSQList.Row[i - 1].Col[3])
                            {
                                single = false;
                            }
                        }
                        if (zu && single)
                        {
                            data.TochSQList.Row.Clear();
                            data.TochSQList.AddRow(new string[]
                            {
                                RT("1"),
                                RT(arrObjSel[0].zuVellenixlNumber),
                                DTS(arrObjSel[0].zuAdjustSquareStr != string.Empty ?  arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr),
                                RT(arrObjSel[0].zuFormula)
                            });

                        }
                    }

                }
                ndata3 = true;
            }            	

        
            if (ndata3)
            {
                // When more than one area row remains, the first row is moved to the end and all
                // rows are renumbered. Example: rows 1:A, 2:B, 3:C become 2:B, 3:C, 1:A after the
                // append and RemoveAt(0), then 1:B, 2:C, 3:A. rw still equals the row count,
                // because one row is added and one removed.
                int rw = data.TochSQList.Row.Count;
                if (rw > 1)
                {
                    data.TochSQList.AddRow(new string[]
                    {
                        RT("1"),
                        data.TochSQList.Row[0].Col[1],
                        data.TochSQList.Row[0].Col[2],
                        data.TochSQList.Row[0].Col[3],
                    });

                    data.TochSQList.Row.RemoveAt(0);

                    for (int i = 1; i <= rw; i++)
                    {
                        // The new numbers are written without passing through RT, unlike the
                        // numbers they replace.
                        data.TochSQList.Row[i - 1].Col[0] = i.ToString();
                    }
                }
            }

            // ndata3 is already true when lmObjects has any item or the first object is an EZP, so
            // the dash row appears only outside those cases.
            if (!ndata3) data.TochSQList.AddRow(new string[] { "-", "-", "-", "-" }); 
            #endregion

            // Расчетна площадь частей
            #region Расчетна площадь частей
            int nsquare2 = 0;
            bool ndata4 = false;
            // Part areas read the part's Req["cSquare"] and Req["cFormula"], with rows numbered
            // from 1 across all LMObject items.
            foreach (var v in lmObjects)
            {
                if (v.Parts.Length != 0)
                {
                    foreach (var _ob in v.Parts)
                    {
                        nsquare2++;
                        data.TochSQPartList.AddRow(new string[] 
                        { 
                            RT(nsquare2.ToString()),                                 // N
                            RT(v.CadNumStr),                                 // VellenixlNumber
                            RT(_ob.Num),    // VellenixlNumberPart
                            DTS(_ob.Req["cSquare"].ToString()),                              // SQTCH
                            RT(_ob.Req["cFormula"].ToString())                            // SQ
                        });
                        ndata4 = true;
                    }
                }
            }
            if (!ndata4) data.TochSQPartList.AddRow(new string[] { "-", "-", "-", "-", "-" }); 
            #endregion

            data.N_Page = FistPageNum.ToString();
            // Output choice and the casting rules for T are the same as in DOCX_PrintCalcData.
            if (typeof(T).Name == "HTMLFile")
            {
                object ret = HTML_CalcData(_basepath + "\\HTML\\4.Сведения о расчетах.html", data, arrObjSel[0].FileParent.GetDocDir(true));
                return (T)ret;
            }
            else
            {
                DOCX_CalcData(document, data, arrObjSel[0].FileParent.GetDocDir(true),markbeg,markend);
                object ret = true;
                return (T)ret;
            }
            #endregion

        } // 4. Сведения о расчетах 

    }
}
