/*
 * Builds the calculation-data tables of a parcel report from the selected land objects and renders
 * them into a DocX document or into an HTML string. Each method fills one CalcData_NMP with five
 * row lists in a fixed order: coordinate methods, point accuracy, accuracy of parts, area and area
 * of parts. It then sets the page number and passes the data to HTML_CalcData or DOCX_CalcData.
 * Points are grouped by list lookups, where a key of label and text maps to one comma-joined
 * string of point numbers held at the same index in a parallel list. A table that gets no rows
 * receives one row of dashes.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using Novacode;
using System.IO;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        #region поиск и добавление данных о расчетах в DOCX в таблицы

        /// <summary>
        /// arrObjSel must hold at least one object, because arrObjSel[0] is read in the area and
        /// output steps. The result depends on the name of T: a type named HTMLFile gets the
        /// rendered HTML, and any other T gets true. The cast through object throws
        /// InvalidCastException unless the value's runtime type fits T.
        /// </summary>
        public T DOCX_PrintCalcData<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            //геометрия..........................................................
            string cO = string.Empty;
            // These lists run in parallel: entry k of ListNumbCada1 is a group key "label$text",
            // and entry k of ListNumbPoint1 holds that group's point numbers joined by ", ". Every
            // section reuses both lists and clears them before each object or part.
            List<string> ListNumbCada1 = new List<string>();
            List<string> ListNumbPoint1 = new List<string>();

            // Gathers all five tables; nothing reaches the document until DOCX_CalcData or
            // HTML_CalcData receives this object at the end.
            CalcData_NMP data = new CalcData_NMP();
            // One counter serves both parcel rows and part rows, so parts continue the table's
            // numbering instead of restarting at 1.
            int nStr = 0;

            // Set once any object or part yields a method row; it gates both the collapse step and
            // the dash row.
            bool fl_MyMetoda = false;

            //Способ определения координат
            foreach (ALLObjectInfoItem _i in arrObjSel)
            {
                var list = geomContourItem.GetContourList((long)_i.Id, geomContourTypeObject.tob_Base, _i.zuVellenixlNumber);
                cO = string.Empty;
                ListNumbCada1.Clear();
                ListNumbPoint1.Clear();
                // Points are visited contour by contour in list order, so groups, and the point
                // numbers inside them, keep their order of first appearance. For example, contour
                // "1" with points 5 and 6 by method A and point 7 by method B gives keys "1$A" and
                // "1$B" with point lists "5, 6" and "7".
                foreach (var s in list) foreach (var v in s.Points)
                    {
                        if (ListNumbCada1.Contains(s.cnNumberViewParcel + "$" + v.pntMethodText))
                        {
                            // IndexOf finds the slot that Contains just matched, so the point
                            // number is appended to that group's list; both calls scan the whole
                            // list.
                            ListNumbPoint1[ListNumbCada1.IndexOf(s.cnNumberViewParcel + "$" + v.pntMethodText)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                        }
                        else
                        {
                            // Both lists get an entry together so a key and its point list keep
                            // the same index.
                            ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                            ListNumbCada1.Add(s.cnNumberViewParcel + "$" + v.pntMethodText);
                        }
                    }

                // fl stays true only while every group carries the same text as the first group.
                bool fl = true; string methodNazv = "";
                if (ListNumbCada1.Count > 0)
                {
                    // Splitting at '$' gives the contour label at [0] and the method text at [1].
                    methodNazv = ListNumbCada1[0].Split(new char[] { '$' })[1];
                    string zat = string.Empty;
                    // The loop counts from 1, so every list access uses i - 1.
                    for (int i = 1; i <= ListNumbCada1.Count; i++)
                    {
                        // The contour label is prefixed only when the object has more than one
                        // contour. With a single contour the label would just repeat the vellenixl
                        // number already shown in the row.
                        if (list.Length > 1) cO += zat + ListNumbCada1[i - 1].Split(new char[] { '$' })[0] + ": " + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                        else cO += zat + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                        // From the second group on, each group starts on a new line of the cell.
                        zat = "\n";
                        // With groups "1$A" and "2$A", fl stays true and the cell shows only "A".
                        // With "1$A" and "1$B" it turns false and the cell shows the built text,
                        // "5, 6 - A\n7 - B" for a single contour.
                        if (methodNazv != ListNumbCada1[i - 1].Split(new char[] { '$' })[1])
                        {
                            fl = false;
                        }
                    }
                    nStr++;
                    // An object whose contours hold no points adds no row here.
                    data.MetodList.AddRow(new string[] { RT(nStr.ToString()), RT(_i.zuVellenixlNumber), RT(fl ? ListNumbCada1[0].Split(new char[] { '$' })[1] : cO) });
                    fl_MyMetoda = true;
                }

                //ЧАСТИ
                ALLObjPartInfoItem[] parts = _i.GetPartList();
                foreach (var part in parts)
                {
                    // This repeats the parcel grouping for each part, using the part's own
                    // contours. The row label is "vellenixl number/part record number".
                    var listPart = geomContourItem.GetContourList((long)part.Id, geomContourTypeObject.tob_Parts, part.partNumberRecord);
                    // The parcel's groups are cleared so that part groups start empty; fl and
                    // methodNazv are reset below for the same reason.
                    cO = string.Empty;
                    ListNumbCada1.Clear();
                    ListNumbPoint1.Clear();
                    foreach (var s in listPart) foreach (var v in s.Points)
                        {
                            if (ListNumbCada1.Contains(s.cnNumberViewParcel + "$" + v.pntMethodText))
                            {
                                ListNumbPoint1[ListNumbCada1.IndexOf(s.cnNumberViewParcel + "$" + v.pntMethodText)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                            }
                            else
                            {
                                ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                                ListNumbCada1.Add(s.cnNumberViewParcel + "$" + v.pntMethodText);
                            }
                        }

                    fl = true; methodNazv = "";
                    if (ListNumbCada1.Count > 0)
                    {
                        methodNazv = ListNumbCada1[0].Split(new char[] { '$' })[1];
                        string zat = string.Empty;
                        for (int i = 1; i <= ListNumbCada1.Count; i++)
                        {
                            // This applies the same labelling rule as for parcels, but counts the
                            // part's own contours in listPart.
                            if (listPart.Length > 1) cO += zat + ListNumbCada1[i - 1].Split(new char[] { '$' })[0] + ": " + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                            else cO += zat + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                            zat = "\n";
                            if (methodNazv != ListNumbCada1[i - 1].Split(new char[] { '$' })[1])
                            {
                                fl = false;
                            }
                        }
                        nStr++;
                        // Part rows draw on the same nStr counter, so they follow the parcel rows
                        // in one numbered sequence.
                        data.MetodList.AddRow(new string[] { RT(nStr.ToString()), RT(_i.zuVellenixlNumber + "/" + part.partNumberRecord), RT(fl ? ListNumbCada1[0].Split(new char[] { '$' })[1] : cO) });
                        fl_MyMetoda = true;
                    }
                }
            }

            //если все записи одни и те же в методах то удалить и оставить одну запись
            if (fl_MyMetoda)
            {
                int cnRow = data.MetodList.Row.Count;
                if (cnRow > 0)
                {
                    // If any row belongs to a Split1 or Split2 object and all rows carry identical
                    // text, the table collapses to a single row. That row is labelled with the
                    // vellenixl number of the object the split item refers to.
                    string nazv = string.Empty;
                    bool flTrue = false;
                    // Every row is checked against every selected object. nazv keeps the parent
                    // number of the last match, so when several split objects match, the last one
                    // in row and array order wins.
                    for (int i = 1; i <= cnRow; i++)
                    {
                        foreach (ALLObjectInfoItem _i in arrObjSel)
                        {
                            // Column 1 holds the label cell as RT returned it, and the comparison
                            // is made with that cell; part rows hold "number/record" labels there.
                            // With bool operands, & evaluates both sides and gives their logical
                            // AND.
                            if (_i.zuVellenixlNumber == data.MetodList.Row[i - 1].Col[1] &
                                (_i.zuName == ALLZUName.zuch_Split1 || _i.zuName == ALLZUName.zuch_Split2))
                            {
                                flTrue = true; nazv = _i.Object.zuVellenixlNumber;
                            }
                        }
                    }

                    bool s1 = true;
                    // Row[0] exists because cnRow > 0 was checked just above.
                    string cc = data.MetodList.Row[0].Col[2];
                    // s1 stays true only if the text column of every row equals that of the first
                    // row.
                    for (int i = 1; i <= cnRow; i++)
                    {
                        if (cc != data.MetodList.Row[i - 1].Col[2])
                        {
                            s1 = false;
                        }
                    }
                    if (flTrue & s1)
                    {
                        data.MetodList.Row.Clear();
                        // For example, rows "1 | 10 | A" and "2 | 11 | A", where 10 is a Split1
                        // object whose parent number is 9, become the single row "1 | 9 | A".
                        data.MetodList.AddRow(new string[] { "1", nazv, cc });
                    }
                }
            }

            // With no method rows at all, the table still gets one placeholder row so that it is
            // never empty.
            if (!fl_MyMetoda) data.MetodList.AddRow(new string[] { "-", "-", "-" });

            //Точность
            int nStr2 = 0;
            // The accuracy section repeats the grouping with the point formula in place of the
            // method text, and covers base contours only; parts get their own table below.
            bool fl_MyTochn = false;
            foreach (ALLObjectInfoItem _i in arrObjSel)
            {
                var list = geomContourItem.GetContourList((long)_i.Id, geomContourTypeObject.tob_Base, _i.zuVellenixlNumber);
                cO = string.Empty;
                ListNumbCada1.Clear();
                ListNumbPoint1.Clear();
                foreach (var s in list) foreach (var v in s.Points)
                    {
                        if (ListNumbCada1.Contains(s.cnNumberViewParcel + "$" + v.pntFormula))
                        {
                            ListNumbPoint1[ListNumbCada1.IndexOf(s.cnNumberViewParcel + "$" + v.pntFormula)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                        }
                        else
                        {
                            ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                            ListNumbCada1.Add(s.cnNumberViewParcel + "$" + v.pntFormula);
                        }
                    }

                bool fl = true; string methodNazv = "";
                if (ListNumbCada1.Count > 0)
                {
                    methodNazv = ListNumbCada1[0].Split(new char[] { '$' })[1];
                    string zat = string.Empty;
                    for (int i = 1; i <= ListNumbCada1.Count; i++)
                    {
                        if (list.Length > 1) cO += zat + ListNumbCada1[i - 1].Split(new char[] { '$' })[0] + ": " + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                        else cO += zat + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                        zat = "\n";
                        if (methodNazv != ListNumbCada1[i - 1].Split(new char[] { '$' })[1])
                        {
                            fl = false;
                        }
                    }

                    nStr2++;
                    // nStr2 numbers this table from 1, independently of the method table.
                    data.TochList.AddRow(new string[] { RT(nStr2.ToString()), RT(_i.zuVellenixlNumber), RT(fl ? ListNumbCada1[0].Split(new char[] { '$' })[1] : cO) });
                    fl_MyTochn = true;
                }
            }
            if (fl_MyTochn)
            {
                // Accuracy rows follow the same collapse rule as method rows: a split object
                // matched and all texts equal give a single row.
                int cnRow = data.TochList.Row.Count;
                if (cnRow > 0)
                {
                    string nazv = string.Empty;
                    bool flTrue = false;
                    for (int i = 1; i <= cnRow; i++)
                    {
                        foreach (ALLObjectInfoItem _i in arrObjSel)
                        {
                            if (_i.zuVellenixlNumber == data.TochList.Row[i - 1].Col[1] &
                                (_i.zuName == ALLZUName.zuch_Split1 || _i.zuName == ALLZUName.zuch_Split2))
                            {
                                flTrue = true; nazv = _i.Object.zuVellenixlNumber;
                            }
                        }
                    }

                    bool s1 = true;
                    string cc = data.TochList.Row[0].Col[2];
                    for (int i = 1; i <= cnRow; i++)
                    {
                        if (cc != data.TochList.Row[i - 1].Col[2])
                        {
                            s1 = false;
                        }
                    }
                    if (flTrue & s1)
                    {
                        data.TochList.Row.Clear();
                        data.TochList.AddRow(new string[] { "1", nazv, cc });
                    }
                }
            }
            if (!fl_MyTochn) data.TochList.AddRow(new string[] { "-", "-", "-" });

            //части по точности
            int nStr3 = 0;
            bool fl_MyTochnParts = false;
            foreach (ALLObjectInfoItem _i in arrObjSel)
            {
                ALLObjPartInfoItem[] parts = _i.GetPartList();
                foreach (var part in parts)
                {
                    cO = string.Empty;
                    ListNumbCada1.Clear();
                    ListNumbPoint1.Clear();
                    // Part points are fetched directly by part id rather than through contours, so
                    // the group key is the formula alone and no contour label appears in the cell.
                    geomPointItem[] list = geomPointItem.GetObjectPartPoints((long)part.Id, true);

                    foreach (var v in list)
                    {
                        if (ListNumbCada1.Contains(v.pntFormula))
                        {
                            ListNumbPoint1[ListNumbCada1.IndexOf(v.pntFormula)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                        }
                        else
                        {
                            ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                            ListNumbCada1.Add(v.pntFormula);
                        }
                    }

                    // A part with no points still gets a row below; the lists are then empty and
                    // its last cell is the empty cO string.
                    if (ListNumbCada1.Count > 0)
                    {
                        string zat = string.Empty;
                        for (int i = 1; i <= ListNumbCada1.Count; i++)
                        {
                            cO += zat + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1];
                            zat = "\n";
                        }
                    }

                    nStr3++;
                    // A single group shows only its formula, so the point list is dropped. For
                    // example, all points with formula F give "F", while two groups give "1, 2 -
                    // F\n3 - G".
                    data.TochPartList.AddRow(new string[] { RT(nStr3.ToString()), RT(_i.zuVellenixlNumber), RT(_i.zuVellenixlNumber + "/" + part.partNumberRecord), RT((ListNumbCada1.Count == 1) ? ListNumbCada1[0] : cO) });
                    fl_MyTochnParts = true;
                }
            }
            // The dash row needs four cells because this table has an extra column for the part
            // label.
            if (!fl_MyTochnParts) data.TochPartList.AddRow(new string[] { "-", "-", "-", "-" });

            //Расчет площади
            int nStr4 = 0;
            bool fl_MyPlosh = false;
            foreach (ALLObjectInfoItem _i in arrObjSel)
            {
                // Every selected object gets one area row, formatted by DTS from zuSquareStr.
                nStr4++;
                data.TochSQList.AddRow(new string[] { RT(nStr4.ToString()), RT(_i.zuVellenixlNumber), DTS(_i.zuSquareStr), RT(_i.zuFormula) });
                fl_MyPlosh = true;
            }

            // The area collapse runs only when the first selected object is of kind zuch_Split. It
            // compares column 3, the formula, rather than the area.
            if (arrObjSel[0].zuName == ALLZUName.zuch_Split)
            {
                if (fl_MyPlosh)
                {
                    int cnRow = data.TochSQList.Row.Count;
                    if (cnRow > 0)
                    {
                        string nazv = string.Empty;
                        bool flTrue = false;
                        for (int i = 1; i <= cnRow; i++)
                        {
                            foreach (ALLObjectInfoItem _i in arrObjSel)
                            {
                                if (_i.zuVellenixlNumber == data.TochSQList.Row[i - 1].Col[1] &
                                    (_i.zuName == ALLZUName.zuch_Split1 || _i.zuName == ALLZUName.zuch_Split2))
                                {
                                    flTrue = true; nazv = _i.Object.zuVellenixlNumber;
                                }
                            }
                        }

                        bool s1 = true;
                        string cc = data.TochSQList.Row[0].Col[3];
                        for (int i = 1; i <= cnRow; i++)
                        {
                            if (cc != data.TochSQList.Row[i - 1].Col[3])
                            {
                                s1 = false;
                            }
                        }
                        if (flTrue & s1)
                        {
                            data.TochSQList.Row.Clear();
                            // The collapsed row takes the first object's adjusted area if that
                            // string is non-empty and its declared area otherwise, not the
                            // zuSquareStr used in the per-object rows.
                            data.TochSQList.AddRow(new string[] { RT("1"), RT(arrObjSel[0].zuVellenixlNumber), DTS(arrObjSel[0].zuAdjustSquareStr != string.Empty ? arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr), RT(arrObjSel[0].zuFormula) });
                        }
                    }
                }
                fl_MyPlosh = true;
            }


            if (!fl_MyPlosh) data.TochSQList.AddRow(new string[] { "-", "-", "-", "-" });

            //Расчет площади ЧАСТЕЙ 
            int nStr5 = 0;

            bool fl_MyPloshParts = false;
            foreach (ALLObjectInfoItem _i in arrObjSel)
            {
                ALLObjPartInfoItem[] parts = _i.GetPartList();
                foreach (var part in parts)
                {
                    nStr5++;
                    // part.partSquare is turned into text before DTS formats it.
                    data.TochSQPartList.AddRow(new string[] { RT(nStr5.ToString()), RT(_i.zuVellenixlNumber), RT(_i.zuVellenixlNumber + "/" + part.partNumberRecord), DTS(part.partSquare.ToString()), RT(part.partFormula) });
                    fl_MyPloshParts = true;
                }
            }
            if (!fl_MyPloshParts) data.TochSQPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            // FistPageNum is stored as the page number of the section.
            data.N_Page = FistPageNum.ToString();
            // Only the simple type name is compared, not its namespace.
            if (typeof(T).Name == "HTMLFile")
            {
                // The template is a fixed file below _basepath. The last argument is the document
                // directory of the first selected object's parent file.
                var htmlString = HTML_CalcData(_basepath + "\\HTML\\4.Сведения о расчетах.html", data, arrObjSel[0].FileParent.GetDocDir(true));
                return (T)(Object)htmlString;
            }
            else
            {
                // markbeg and markend are passed on unchanged to DOCX_CalcData.
                DOCX_CalcData(document, data, arrObjSel[0].FileParent.GetDocDir(true), markbeg, markend);
                return (T)(Object)true;
            }
        }

        /// <summary>
        /// This is the variant for objects converted to LMObject. Method and accuracy points from
        /// all objects go into one row, labelled with the first selected object's vellenixl number.
        /// </summary>
        public T DOCX_PrintCalcDataEZP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // The LMObject copies supply points, parts and requisites. arrObjSel is still used for
            // row labels and the split checks.
            LMObject[] arrLMO = ConvertObject(arrObjSel);
            //геометрия.......................................................................
            string cO = string.Empty;
            List<string> ListNumbCada1 = new List<string>();
            List<string> ListNumbPoint1 = new List<string>();

            CalcData_NMP data = new CalcData_NMP();
            int nStr = 0;

            bool fl_MyMetoda = false;

            //Способ определения координат
            cO = string.Empty; ListNumbCada1.Clear(); ListNumbPoint1.Clear();
            // Grouping runs across all objects before a single row is built, and the key uses
            // CadNumStr where the first method uses a contour label.
            foreach (LMObject _i in arrLMO) foreach (var v in _i.Points)
                {
                    if (ListNumbCada1.Contains(_i.CadNumStr + "$" + v.pntMethodText))
                    {
                        ListNumbPoint1[ListNumbCada1.IndexOf(_i.CadNumStr + "$" + v.pntMethodText)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                    }
                    else
                    {
                        ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                        ListNumbCada1.Add(_i.CadNumStr + "$" + v.pntMethodText);
                    }
                }

            bool fl = true; string methodNazv = "";
            if (ListNumbCada1.Count > 0)
            {
                methodNazv = ListNumbCada1[0].Split(new char[] { '$' })[1];
                string zat = string.Empty;
                for (int i = 1; i <= ListNumbCada1.Count; i++)
                {
                    // The object label is always prefixed here, since no contour count is checked.
                    // For example, object X with points 1 and 2 by method A and object Y with
                    // point 3 by method B give "X: 1, 2 - A\nY: 3 - B"; if every group used method
                    // A, the cell shows just "A".
                    cO += zat + ListNumbCada1[i - 1].Split(new char[] { '$' })[0] + ": " + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                    zat = "\n";
                    if (methodNazv != ListNumbCada1[i - 1].Split(new char[] { '$' })[1])
                    {
                        fl = false;
                    }
                }
                nStr++;
                // At most one row can be added, so nStr is 1 whenever this row exists.
                data.MetodList.AddRow(new string[] { RT(nStr.ToString()), RT(arrObjSel[0].zuVellenixlNumber), RT(fl ? ListNumbCada1[0].Split(new char[] { '$' })[1] : cO) });
                fl_MyMetoda = true;
            }

            if (!fl_MyMetoda) data.MetodList.AddRow(new string[] { "-", "-", "-" });

            //Точность
            int nStr2 = 0;
            bool fl_MyTochn = false;
            // The lists are cleared so accuracy groups do not reuse the method groups built above.
            cO = string.Empty; ListNumbCada1.Clear(); ListNumbPoint1.Clear();
            foreach (LMObject _i in arrLMO) foreach (var v in _i.Points)
                {
                    if (ListNumbCada1.Contains(_i.CadNumStr + "$" + v.pntFormula))
                    {
                        ListNumbPoint1[ListNumbCada1.IndexOf(_i.CadNumStr + "$" + v.pntFormula)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                    }
                    else
                    {
                        ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                        ListNumbCada1.Add(_i.CadNumStr + "$" + v.pntFormula);
                    }
                }

            fl = true; methodNazv = "";
            if (ListNumbCada1.Count > 0)
            {
                methodNazv = ListNumbCada1[0].Split(new char[] { '$' })[1];
                string zat = string.Empty;
                for (int i = 1; i <= ListNumbCada1.Count; i++)
                {
                    cO += zat + ListNumbCada1[i - 1].Split(new char[] { '$' })[0] + ": " + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1].Split(new char[] { '$' })[1];
                    zat = "\n";
                    if (methodNazv != ListNumbCada1[i - 1].Split(new char[] { '$' })[1])
                    {
                        fl = false;
                    }
                }

                nStr2++;
                data.TochList.AddRow(new string[] { RT(nStr2.ToString()), RT(arrObjSel[0].zuVellenixlNumber), RT(fl ? ListNumbCada1[0].Split(new char[] { '$' })[1] : cO) });
                fl_MyTochn = true;
            }

            if (!fl_MyTochn) data.TochList.AddRow(new string[] { "-", "-", "-" });

            //части по точности
            int nStr3 = 0;
            bool fl_MyTochnParts = false;
            foreach (LMObject _i in arrLMO)
            {
                if (_i.Parts.Length > 0)
                {
                    foreach (var part in _i.Parts)
                    {
                        cO = string.Empty;
                        ListNumbCada1.Clear();
                        ListNumbPoint1.Clear();
                        // Part points come from part.Points and are grouped by formula alone, as
                        // in the first method's table of part accuracy.
                        foreach (var v in part.Points)
                        {
                            if (ListNumbCada1.Contains(v.pntFormula))
                            {
                                ListNumbPoint1[ListNumbCada1.IndexOf(v.pntFormula)] += ", " + GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id);
                            }
                            else
                            {
                                ListNumbPoint1.Add(GetNumIsx(v.pntNumView, v.pntUtPointId, _project.File.Id));
                                ListNumbCada1.Add(v.pntFormula);
                            }
                        }

                        if (ListNumbCada1.Count > 0)
                        {
                            string zat = string.Empty;
                            for (int i = 1; i <= ListNumbCada1.Count; i++)
                            {
                                cO += zat + ListNumbPoint1[i - 1].ToString() + " - " + ListNumbCada1[i - 1];
                                zat = "\n";
                            }
                        }

                        nStr3++;
                        // The part label is part.Num, not "vellenixl number/record".
                        data.TochPartList.AddRow(new string[] { RT(nStr3.ToString()), RT(_i.CadNumStr), RT(part.Num), RT((ListNumbCada1.Count == 1) ? ListNumbCada1[0] : cO) });
                        fl_MyTochnParts = true;
                    }
                }
            }
            if (!fl_MyTochnParts) data.TochPartList.AddRow(new string[] { "-", "-", "-", "-" });

            //Расчет площади
            int nStr4 = 0;
            bool fl_MyPlosh = false;
            foreach (LMObject _i in arrLMO)
            {
                nStr4++;
                // Area text is read from the requisites by key: the adjusted area when its text is
                // non-empty, otherwise the declared area. The formula comes from "cFormula".
                data.TochSQList.AddRow(new string[] { RT(nStr4.ToString()), RT(_i.CadNumStr), DTS(_i.Req["nAdjustSquare"].ToString() != string.Empty ? _i.Req["nAdjustSquare"].ToString() : _i.Req["nDeclaredSquare"].ToString()), RT(_i.Req["cFormula"].ToString()) });
                fl_MyPlosh = true;
            }

            // As in the first method, this collapse needs the first object to be zuch_Split and
            // compares the formula column.
            if (arrObjSel[0].zuName == ALLZUName.zuch_Split)
            {
                if (fl_MyPlosh)
                {
                    int cnRow = data.TochSQList.Row.Count;
                    if (cnRow > 0)
                    {
                        string nazv = string.Empty;
                        bool flTrue = false;
                        for (int i = 1; i <= cnRow; i++)
                        {
                            foreach (ALLObjectInfoItem _i in arrObjSel)
                            {
                                // Column 1 holds CadNumStr here, so a match needs a selected
                                // object's vellenixl number to equal an LMObject's CadNumStr.
                                if (_i.zuVellenixlNumber == data.TochSQList.Row[i - 1].Col[1] &
                                    (_i.zuName == ALLZUName.zuch_Split1 || _i.zuName == ALLZUName.zuch_Split2))
                                {
                                    flTrue = true; nazv = _i.Object.zuVellenixlNumber;
                                }
                            }
                        }

                        bool s1 = true;
                        string cc = data.TochSQList.Row[0].Col[3];
                        for (int i = 1; i <= cnRow; i++)
                        {
                            if (cc != data.TochSQList.Row[i - 1].Col[3])
                            {
                                s1 = false;
                            }
                        }
                        if (flTrue & s1)
                        {
                            data.TochSQList.Row.Clear();
                            data.TochSQList.AddRow(new string[] { RT("1"), RT(arrObjSel[0].zuVellenixlNumber), DTS(arrObjSel[0].zuAdjustSquareStr != string.Empty ? arrObjSel[0].zuAdjustSquareStr : arrObjSel[0].zuDeclaredSquareStr), RT(arrObjSel[0].zuFormula) });
                        }
                    }
                }
                fl_MyPlosh = true;
            }

            // With two or more rows, the first row moves to the end: a copy is appended, the
            // original is removed, and all rows are renumbered from 1. For example, rows 1 A, 2 B,
            // 3 C become 1 B, 2 C, 3 A. The copy reuses the first row's already formatted cells.
            // After a split collapse only one row is left, so this step changes nothing.
            if (fl_MyPlosh)
            {
                int cnRow = data.TochSQList.Row.Count;
                if (cnRow > 1)
                {
                    data.TochSQList.AddRow(new string[] { RT("1"), data.TochSQList.Row[0].Col[1], data.TochSQList.Row[0].Col[2], data.TochSQList.Row[0].Col[3] });
                    data.TochSQList.Row.RemoveAt(0);
                    // One row was added and one removed, so cnRow still equals the row count and
                    // the loop renumbers every row.
                    for (int i = 1; i <= cnRow; i++)
                    {
                        data.TochSQList.Row[i - 1].Col[0] = i.ToString();
                    }
                }

            }

            if (!fl_MyPlosh) data.TochSQList.AddRow(new string[] { "-", "-", "-", "-" });

            //Расчет площади ЧАСТЕЙ 
            int nStr5 = 0;

            bool fl_MyPloshParts = false;
            foreach (LMObject _i in arrLMO)
            {
                if (_i.Parts.Length > 0)
                {
                    foreach (var part in _i.Parts)
                    {
                        nStr5++;
                        // Part area and formula are read from the part's requisites "cSquare" and
                        // "cFormula"; part.Num labels the row.
                        data.TochSQPartList.AddRow(new string[] { RT(nStr5.ToString()), RT(_i.CadNumStr), RT(part.Num), DTS(part.Req["cSquare"].ToString()), RT(part.Req["cFormula"].ToString()) });
                        fl_MyPloshParts = true;
                    }
                }
            }
            if (!fl_MyPloshParts) data.TochSQPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            data.N_Page = FistPageNum.ToString();
            // Output follows the same rule as the first method: HTML text for a T named HTMLFile,
            // otherwise the tables go into the DocX and true is returned.
            if (typeof(T).Name == "HTMLFile")
            {
                var htmlString = HTML_CalcData(_basepath + "\\HTML\\4.Сведения о расчетах.html", data, arrObjSel[0].FileParent.GetDocDir(true));
                return (T)(Object)htmlString;
            }
            else
            {
                DOCX_CalcData(document, data, arrObjSel[0].FileParent.GetDocDir(true), markbeg, markend);
                return (T)(Object)true;
            }
        }
        #endregion
    }
}
