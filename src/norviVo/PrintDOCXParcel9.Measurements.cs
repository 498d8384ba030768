/*
 * Builds the calculation-information tables of a report for a set of selected objects, then either
 * fills an HTML template or writes them into a DocX document. Both methods fill one CalcData_NMP
 * with five tables: point methods, point formulas, formulas per part, object areas and part areas.
 * When a table receives no row, it gets a single row of "-" cells. Point labels are grouped by a
 * text key held in two parallel lists, and the groups are joined into one multi-line cell.
 * DOCX_PrintCalcData reads contours per object. DOCX_PrintCalcDataEZP reads LMObject views and
 * merges every object into one method row and one formula row.
 */
using System;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        #region Sved Formulas

        /// <summary>
        /// Reads arrObjSel[0] for the area collapse and for the output folder, so the selection
        /// must hold at least one object. Rows are numbered in visiting order: each object first,
        /// then its parts. When every row names an EntryParcel or NewParcel object and all rows
        /// share one text, the rows are folded into a single row. The _cb and _mp arguments are not
        /// read here. The result type T picks the output path at the end.
        /// </summary>
        public T DOCX_PrintCalcData<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel,
            System.Windows.Forms.CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Holds the running text of one row. It is reset before each object and each part, so
            // groups never carry over between rows.
            string strMetod = string.Empty;
            // Each entry is a key of the form "contour number$method text". The same index in
            // MetodTupiList holds that key's point labels, so both lists must be cleared and added
            // to together.
            System.Collections.Generic.List<string> MetodList = new System.Collections.Generic.List<string>();
            // Holds point labels joined by ", ", in the order points are met. It is always
            // appended to in step with MetodList.
            System.Collections.Generic.List<string> MetodTupiList = new System.Collections.Generic.List<string>();
            CalcData_NMP calcData = new CalcData_NMP();

            // One running row number for the method table. Whole objects and parts share it, so a
            // part row takes the next number after its object.
            int n = 0;
            // Stays false when no object or part had any point. That case then gets the "-" row
            // instead of the collapse step.
            bool bMetod = false;

            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                // Contours of the object's own structure. A contour's points are grouped under
                // that contour's view number, so equal methods on different contours form separate
                // groups.
                kiCommonType.geomContourItem[] contArr = kiCommonType.geomContourItem.GetContourList(item.Id, kiCommonType.geomContourTypeObject.ALLVellenixlStructure, item.zuVellenixlNumber);
                strMetod = string.Empty;
                MetodList.Clear();
                MetodTupiList.Clear();
                foreach (kiCommonType.geomContourItem iCont in contArr)
                {
                    foreach (aldeLia.geomPointItem iPoint in iCont.Points)
                    {
                        // Example: points p1 and p2 on contour 1 with method A, then p3 with
                        // method B. This gives keys "1$A" and "1$B", with labels "p1, p2" and
                        // "p3".
                        if (MetodList.Contains(iCont.cnNumberViewParcel + "$" + iPoint.pntMethodText))
                        {
                            // IndexOf returns the first matching key. Keys are added only when
                            // absent, so each key appears once and the index matches its label
                            // entry.
                            MetodTupiList[MetodList.IndexOf(iCont.cnNumberViewParcel + "$" + iPoint.pntMethodText)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                        }
                        else
                        {
                            MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                            MetodList.Add(iCont.cnNumberViewParcel + "$" + iPoint.pntMethodText);
                        }
                    }
                }
                // eq stays true only while every group's method text equals the first group's. The
                // contour part of the key is ignored here.
                bool eq = true;
                string strBeg = "";
                if (MetodList.Count > 0)
                {
                    // The method text is read back as the piece between the first and second '$'
                    // of the key.
                    strBeg = MetodList[0].Split('$')[1];
                    string Divider = string.Empty;
                    // Joins the groups with "\n". The contour number is put in front of a group
                    // only when the object has more than one contour. With the example above and
                    // one contour this gives "p1, p2 - A\np3 - B".
                    for (int j = 1; j <= MetodList.Count; j++)
                    {
                        if (contArr.Length > 1)
                            strMetod += Divider + MetodList[j - 1].Split('$')[0] + ": " + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                        else
                            strMetod += Divider + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                        Divider = "\n";
                        if (strBeg != MetodList[j - 1].Split('$')[1])
                        {
                            eq = false;
                        }
                    }

                    // The number grows only when a row is really added. An object without points
                    // takes no number, so the numbering has no gaps.
                    n++;
                    // When all groups share one method, the cell holds just that method text
                    // without point labels. Otherwise it holds the joined text built above.
                    calcData.MetodList.AddRow(new string[]{RT(n.ToString()), RT(item.zuVellenixlNumber),
                        RT(eq?MetodList[0].Split('$')[1]:strMetod)});
                    bMetod = true;
                }
                // Parts repeat the same grouping over their own contours and add rows labelled
                // "vellenixl number/part number", sharing the numbering n with the whole objects.
                kiCommonType.ALLObjPartInfoItem[] Parts = item.GetPartList();
                // Each part's contours are read with the part's own record number. The row label
                // joins the object's number and the part number with "/".
                foreach (kiCommonType.ALLObjPartInfoItem iPart in Parts)
                {
                    kiCommonType.geomContourItem[] contArrPart = kiCommonType.geomContourItem.GetContourList(iPart.Id, kiCommonType.geomContourTypeObject.ObjectPart, iPart.partNumberRecord);
                    strMetod = string.Empty;
                    MetodList.Clear();
                    MetodTupiList.Clear();
                    foreach (kiCommonType.geomContourItem iCont in contArrPart)
                    {
                        foreach (aldeLia.geomPointItem iPoint in iCont.Points)
                        {
                            if (MetodList.Contains(iCont.cnNumberViewParcel + "$" + iPoint.pntMethodText))
                            {
                                MetodTupiList[MetodList.IndexOf(iCont.cnNumberViewParcel + "$" + iPoint.pntMethodText)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                            }
                            else
                            {
                                MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                                MetodList.Add(iCont.cnNumberViewParcel + "$" + iPoint.pntMethodText);
                            }
                        }
                    }
                    eq = true;
                    strBeg = "";
                    if (MetodList.Count > 0)
                    {
                        strBeg = MetodList[0].Split('$')[1];
                        string Divider = string.Empty;
                        for (int j = 1; j <= MetodList.Count; j++)
                        {
                            // The contour prefix depends on how many contours the part has, not
                            // the whole object.
                            if (contArrPart.Length > 1)
                                strMetod += Divider + MetodList[j - 1].Split('$')[0] + ": " + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                            else
                                strMetod += Divider + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                            Divider = "\n";
                            if (strBeg != MetodList[j - 1].Split('$')[1])
                            {
                                eq = false;
                            }
                        }
                        n++;
                        calcData.MetodList.AddRow(new string[]{RT(n.ToString()), RT(item.zuVellenixlNumber + "/" + iPart.partNumberRecord),
                        RT(eq?MetodList[0].Split('$')[1]:strMetod)});
                        bMetod = true;
                    }
                }
            }
            if (bMetod)
            {
                // Collapse step: it needs at least one row whose column 1 names an EntryParcel or
                // NewParcel object, and the same column 2 text in every row.
                int ms = calcData.MetodList.Row.Count;
                if (ms > 0)
                {
                    string caddelparcel = string.Empty;
                    bool kk = false;
                    // Checks every row against every object. kk becomes true on the first match
                    // and then stays true.
                    for (int i = 1; i <= ms; i++)
                    {
                        foreach (kiCommonType.ALLObjectInfoItem iobject in arrObjSel)
                        {
                            // Column 1 holds the vellenixl number as passed through RT, so the
                            // match depends on RT returning it in a form equal to
                            // zuVellenixlNumber. When several rows match, the last match sets
                            // caddelparcel.
                            if (iobject.zuVellenixlNumber == calcData.MetodList.Row[i - 1].Col[1] && ((iobject.zuName == kiCommonType.ALLZUName.EntryParcel) || (iobject.zuName == kiCommonType.ALLZUName.NewParcel)))
                            {
                                kk = true;
                                // The number comes from the matched item's Object property, not
                                // from the item itself. This is the number the single folded row
                                // will show.
                                caddelparcel = iobject.Object.zuVellenixlNumber;
                            }
                        }
                    }
                    // Starts from row 0 and compares it again with itself. Only a difference in
                    // some later row clears eq.
                    bool eq = true;
                    string str = calcData.MetodList.Row[0].Col[2];
                    for (int j = 1; j <= ms; j++)
                    {
                        if (str != calcData.MetodList.Row[j - 1].Col[2])
                        {
                            eq = false;
                        }
                    }
                    // Every row is dropped and one row numbered "1" takes their place. The folded
                    // cells are written as they are, without going through RT.
                    if (kk && eq)
                    {
                        calcData.MetodList.Row.Clear();
                        calcData.MetodList.AddRow(new string[]{"1", caddelparcel,
                        str});
                    }
                }
            }
            // Gives the method table one placeholder row when no object had any point.
            if (!bMetod)
                calcData.MetodList.AddRow(new string[]{"-", "-", "-"});

            // Second pass over whole objects only, keyed on each point's formula instead of its
            // method. It has its own numbering and its own fold step, and parts are left out.
            int nTochPoint = 0;
            bool bTochPoint = false;
            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                // The contour list is read again here. Nothing from the method pass is reused,
                // since its lists are cleared below.
                kiCommonType.geomContourItem[] contArr = kiCommonType.geomContourItem.GetContourList(item.Id, kiCommonType.geomContourTypeObject.ALLVellenixlStructure, item.zuVellenixlNumber);
                strMetod = string.Empty;
                MetodList.Clear();
                MetodTupiList.Clear();
                foreach (kiCommonType.geomContourItem iCont in contArr)
                {
                    foreach (aldeLia.geomPointItem iPoint in iCont.Points)
                    {
                        if (MetodList.Contains(iCont.cnNumberViewParcel + "$" + iPoint.pntFormula))
                        {
                            MetodTupiList[MetodList.IndexOf(iCont.cnNumberViewParcel + "$" + iPoint.pntFormula)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                        }
                        else
                        {
                            MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                            MetodList.Add(iCont.cnNumberViewParcel + "$" + iPoint.pntFormula);
                        }
                    }
                }
                bool eq = true;
                string strBeg = "";
                if (MetodList.Count > 0)
                {
                    strBeg = MetodList[0].Split('$')[1];
                    string Divider = string.Empty;
                    for (int j = 1; j <= MetodList.Count; j++)
                    {
                        if (contArr.Length > 1)
                            strMetod += Divider + MetodList[j - 1].Split('$')[0] + ": " + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                        else
                            strMetod += Divider + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                        Divider = "\n";
                        if (strBeg != MetodList[j - 1].Split('$')[1])
                        {
                            eq = false;
                        }
                    }
                    nTochPoint++;
                    calcData.TochList.AddRow(new string[]{RT(nTochPoint.ToString()), RT(item.zuVellenixlNumber),
                        RT(eq?MetodList[0].Split('$')[1]:strMetod)});
                    bTochPoint = true;
                }
            }
            // Same fold as for the method table, but on TochList. A single EntryParcel or
            // NewParcel match plus one shared formula text makes one row.
            if (bTochPoint)
            {
                int ms = calcData.TochList.Row.Count;
                if (ms > 0)
                {
                    string caddelparcel = string.Empty;
                    bool kk = false;
                    for (int i = 1; i <= ms; i++)
                    {
                        foreach (kiCommonType.ALLObjectInfoItem iobject in arrObjSel)
                        {
                            if (iobject.zuVellenixlNumber == calcData.TochList.Row[i - 1].Col[1] && ((iobject.zuName == kiCommonType.ALLZUName.EntryParcel) || (iobject.zuName == kiCommonType.ALLZUName.NewParcel)))
                            {
                                kk = true;
                                caddelparcel = iobject.Object.zuVellenixlNumber;
                            }
                        }
                    }
                    bool eq = true;
                    string str = calcData.TochList.Row[0].Col[2];
                    for (int j = 1; j <= ms; j++)
                    {
                        if (str != calcData.TochList.Row[j - 1].Col[2])
                        {
                            eq = false;
                        }
                    }
                    if (kk && eq)
                    {
                        calcData.TochList.Row.Clear();
                        calcData.TochList.AddRow(new string[]{"1", caddelparcel,
                        str});
                    }
                }
            }
            if (!bTochPoint)
                calcData.TochList.AddRow(new string[]{"-", "-", "-"});

            #region Tochn_Parcel

            #region OzN

            // n2 numbers the part formula rows. The area sections below reset and reuse it.
            int n2 = 0;
            bool bTochPartPoint = false;
            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                kiCommonType.ALLObjPartInfoItem[] Parts = item.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem iPart in Parts)
                {
                    strMetod = string.Empty;
                    MetodList.Clear();
                    MetodTupiList.Clear();
                    // The part's points are read as one flat list, so the grouping key is the
                    // formula alone, without a contour number.
                    aldeLia.geomPointItem[] PointArrPart = aldeLia.geomPointItem.GetObjectPartPoints(iPart.Id, true);
                    foreach (aldeLia.geomPointItem iPoint in PointArrPart)
                    {
                        if (MetodList.Contains(iPoint.pntFormula))
                        {
                            MetodTupiList[MetodList.IndexOf(iPoint.pntFormula)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                        }
                        else
                        {
                            MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                            MetodList.Add(iPoint.pntFormula);
                        }

                    }
                    // Example: points p1 and p3 with formula F1 and p2 with F2 give "p1, p3 -
                    // F1\np2 - F2".
                    if (MetodList.Count > 0)
                    {
                        string Divider = string.Empty;
                        for (int j = 1; j <= MetodList.Count; j++)
                        {
                            strMetod += Divider + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1];
                            Divider = "\n";
                        }
                    }

                    // A row is added for every part, even one without points. In that case the
                    // last cell gets an empty string.
                    n2++;
                    // Exactly one distinct formula is shown alone. Two or more are shown as the
                    // joined text with point labels. Column 1 holds the object's number and column
                    // 2 holds "object/part".
                    calcData.TochPartList.AddRow(new string[]{RT(n2.ToString()), RT(item.zuVellenixlNumber),RT(item.zuVellenixlNumber + "/" +iPart.partNumberRecord),
                        RT(MetodList.Count==1?MetodList[0]:strMetod)});
                    bTochPartPoint = true;
                }

            }
            // A placeholder row of four cells appears only when no selected object has any part.
            if (!bTochPartPoint)
                calcData.TochPartList.AddRow(new string[] { "-", "-", "-", "-" });

            #endregion OzN

            #region OKS

            // One area row per object, each with the area string through DTS and the object's
            // formula. The row is added whether or not those values are empty.
            n2 = 0;
            bool bTochSq = false;
            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                n2++;
                calcData.TochSQList.AddRow(new string[]{RT(n2.ToString()), RT(item.zuVellenixlNumber), DTS(item.zuSquareStr),
                        RT(item.zuFormula)});
                bTochSq = true;
            }
            // Only the first object's kind decides whether the area rows may be folded. The whole
            // selection is treated by the type of arrObjSel[0].
            if (arrObjSel[0].zuName == kiCommonType.ALLZUName.ObjectRealty)
            {
                if (bTochSq)
                {
                    int ms = calcData.TochSQList.Row.Count;
                    if (ms > 0)
                    {
                        string caddelparcel = string.Empty;
                        bool kk = false;
                        for (int i = 1; i <= ms; i++)
                        {
                            foreach (kiCommonType.ALLObjectInfoItem iobject in arrObjSel)
                            {
                                if (iobject.zuVellenixlNumber == calcData.TochSQList.Row[i - 1].Col[1] && ((iobject.zuName == kiCommonType.ALLZUName.EntryParcel) || (iobject.zuName == kiCommonType.ALLZUName.NewParcel)))
                                {
                                    kk = true;
                                    caddelparcel = iobject.Object.zuVellenixlNumber;
                                }
                            }
                        }
                        bool eq = true;
                        // The fold compares column 3, the formula, across all rows. Area values
                        // are not compared.
                        string str = calcData.TochSQList.Row[0].Col[3];
                        for (int j = 1; j <= ms; j++)
                        {
                            if (str != calcData.TochSQList.Row[j - 1].Col[3])
                            {
                                eq = false;
                            }
                        }
                        if (kk && eq)
                        {
                            calcData.TochSQList.Row.Clear();
                            // The folded row uses the first object's adjusted area when its string
                            // is non-empty, otherwise the declared area. The method and formula
                            // folds take the matched Object number, but this row takes the first
                            // object's number.
                            calcData.TochSQList.AddRow(new string[]{RT("1"), RT(arrObjSel[0].zuVellenixlNumber), DTS(arrObjSel[0].zuAdjustSquareStr!=string.Empty?arrObjSel[0].zuAdjustSquareStr:arrObjSel[0].zuDeclaredSquareStr),
                        RT(arrObjSel[0].zuFormula)});
                        }
                    }

                }
                bTochSq = true;
            }

            if (!bTochSq)
                calcData.TochSQList.AddRow(new string[] { "-", "-", "-", "-" });

            // One area row per part across all objects, numbered from 1 with n2. Each part's area
            // is turned into a string before DTS.
            n2 = 0;
            bool bTochSqPart = false;
            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                kiCommonType.ALLObjPartInfoItem[] Parts = item.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem iPart in Parts)
                {
                    n2++;
                    calcData.TochSQPartList.AddRow(new string[]{RT(n2.ToString()), RT(item.zuVellenixlNumber),RT(item.zuVellenixlNumber + "/" +iPart.partNumberRecord),
                        DTS(iPart.partSquare.ToString()),RT(iPart.partFormula)});
                    bTochSqPart = true;
                }
            }
            if (!bTochSqPart)
                calcData.TochSQPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            #endregion OKS

            #endregion Tochn_Parcel

            // The first page number is stored as text for the output step.
            calcData.N_Page = FistPageNum.ToString();

            // The output path is chosen by the simple name of T. The HTML path fills the fixed
            // template under _basepath with the tables and returns that call's result cast to T.
            if (typeof(T).Name == "HTMLFile")
            {
                object res = HTML_CalcData(_basepath + @"\HTML\4.Сведения о расчетах.html", calcData, arrObjSel[0].FileParent.GetDocDir(true));
                return (T)res;
            }
            else
            {
                // Writes the tables into the given DocX, passing markbeg and markend through. A
                // boxed true is then cast to T, so on this path T must be bool or object, or the
                // cast throws InvalidCastException.
                DOCX_CalcData(document, calcData, arrObjSel[0].FileParent.GetDocDir(true), markbeg, markend);
                object res = true;
                return (T)res;
            }
        }
        #endregion

        #region Sved Formulas

        /// <summary>
        /// Variant that works on LMObject views of the selection: method and formula rows are
        /// merged across all objects into one row under the first object's vellenixl number, with
        /// each group prefixed by the object's vellenixl number.
        /// </summary>
        public T DOCX_PrintCalcDataEZP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel,
            System.Windows.Forms.CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Every later pass reads the converted LMObject views. arrObjSel is still used for
            // zuName, for the first object's number and for the output folder.
            LMObject[] arrObjSelectedList = ConvertObject(arrObjSel);

            string strMetod = string.Empty;
            System.Collections.Generic.List<string> MetodList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> MetodTupiList = new System.Collections.Generic.List<string>();
            CalcData_NMP calcData = new CalcData_NMP();

            int n = 0;
            bool bMetod = false;
            strMetod = string.Empty;
            MetodList.Clear();
            MetodTupiList.Clear();
            // One grouping over all objects, keyed on "CadNumStr$method". The same method in two
            // objects therefore makes two groups, while all the points of one object with one
            // method share a group.
            foreach (LMObject objItem in arrObjSelectedList)
            {
                foreach (aldeLia.geomPointItem iPoint in objItem.Points)
                {
                    if (MetodList.Contains(objItem.CadNumStr + "$" + iPoint.pntMethodText))
                    {
                        MetodTupiList[MetodList.IndexOf(objItem.CadNumStr + "$" + iPoint.pntMethodText)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                    }
                    else
                    {
                        MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                        MetodList.Add(objItem.CadNumStr + "$" + iPoint.pntMethodText);
                    }
                }
            }
            bool eq = true;
            string strBeg = "";
            if (MetodList.Count > 0)
            {
                strBeg = MetodList[0].Split('$')[1];
                string Divider = string.Empty;
                for (int j = 1; j <= MetodList.Count; j++)
                {
                    // The object's CadNumStr is always put in front of each group, whatever the
                    // contour count. Example: "X: p1, p2 - A\nY: p3 - A".
                    strMetod += Divider + MetodList[j - 1].Split('$')[0] + ": " + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                    Divider = "\n";
                    if (strBeg != MetodList[j - 1].Split('$')[1])
                    {
                        eq = false;
                    }
                }

                n++;
                // At most one method row is made, labelled with the first object's vellenixl
                // number. The method text stands alone when every group, across all objects, has
                // the same method.
                calcData.MetodList.AddRow(new string[]{RT(n.ToString()), RT(arrObjSel[0].zuVellenixlNumber),
                        RT(eq?MetodList[0].Split('$')[1]:strMetod)});
                bMetod = true;
            }
            if (!bMetod)
                calcData.MetodList.AddRow(new string[] { "-", "-", "-" });
            // Same merged grouping as above, keyed on each point's formula. It gives at most one
            // formula row.
            int nTochPoint = 0;
            bool bTochPoint = false;
            strMetod = string.Empty;
            MetodList.Clear();
            MetodTupiList.Clear();
            foreach (LMObject objItem in arrObjSelectedList)
            {
                foreach (aldeLia.geomPointItem iPoint in objItem.Points)
                {
                    if (MetodList.Contains(objItem.CadNumStr + "$" + iPoint.pntFormula))
                    {
                        MetodTupiList[MetodList.IndexOf(objItem.CadNumStr + "$" + iPoint.pntFormula)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                    }
                    else
                    {
                        MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                        MetodList.Add(objItem.CadNumStr + "$" + iPoint.pntFormula);
                    }
                }
            }
            eq = true;
            strBeg = "";
            if (MetodList.Count > 0)
            {
                strBeg = MetodList[0].Split('$')[1];
                string Divider = string.Empty;
                for (int j = 1; j <= MetodList.Count; j++)
                {
                    strMetod += Divider + MetodList[j - 1].Split('$')[0] + ": " + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1].Split('$')[1];
                    Divider = "\n";
                    if (strBeg != MetodList[j - 1].Split('$')[1])
                    {
                        eq = false;
                    }
                }
                nTochPoint++;
                calcData.TochList.AddRow(new string[]{RT(nTochPoint.ToString()), RT(arrObjSel[0].zuVellenixlNumber),
                        RT(eq?MetodList[0].Split('$')[1]:strMetod)});
                bTochPoint = true;
            }
            if (!bTochPoint)
                calcData.TochList.AddRow(new string[] { "-", "-", "-" });

            #region OzN

            int n2 = 0;
            bool bTochPartPoint = false;
            foreach (LMObject item in arrObjSelectedList)
            {
                // Parts are only visited for objects that have them; the part label is iPart.Num
                // as given, not "vellenixl number/part".
                if (item.Parts.Length!=0)
                {
                // Formulas are grouped per part, with no object prefix. The row takes the object's
                // CadNumStr and the part's Num.
                foreach (LMObjPart iPart in item.Parts)
                {
                    strMetod = string.Empty;
                    MetodList.Clear();
                    MetodTupiList.Clear();
                    foreach (aldeLia.geomPointItem iPoint in iPart.Points)
                    {
                        if (MetodList.Contains(iPoint.pntFormula))
                        {
                            MetodTupiList[MetodList.IndexOf(iPoint.pntFormula)] += (", " + GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                        }
                        else
                        {
                            MetodTupiList.Add(GetNumIsx(iPoint.pntNumView, iPoint.pntUtPointId, _project.File.Id));
                            MetodList.Add(iPoint.pntFormula);
                        }

                    }
                    // Joins groups as "labels - formula" lines. A part with no points leaves
                    // strMetod empty, yet a row is still added below.
                    if (MetodList.Count > 0)
                    {
                        string Divider = string.Empty;
                        for (int j = 1; j <= MetodList.Count; j++)
                        {
                            strMetod += Divider + MetodTupiList[j - 1].ToString() + " - " + MetodList[j - 1];
                            Divider = "\n";
                        }
                    }

                    n2++;
                    calcData.TochPartList.AddRow(new string[]{RT(n2.ToString()), RT(item.CadNumStr),RT(iPart.Num),
                        RT(MetodList.Count==1?MetodList[0]:strMetod)});
                    bTochPartPoint = true;
                }
                }
            }
            if (!bTochPartPoint)
                calcData.TochPartList.AddRow(new string[] { "-", "-", "-", "-" });

            #endregion OzN

            #region OKS

            n2 = 0;
            bool bTochSq = false;
            foreach (LMObject item in arrObjSelectedList)
            {
                n2++;
                // The area cell takes the object's Req "nAdjustSquare" text when it is non-empty,
                // otherwise "nDeclaredSquare". The formula comes from "cFormula".
                calcData.TochSQList.AddRow(new string[]{RT(n2.ToString()), RT(item.CadNumStr), DTS(item.Req["nAdjustSquare"].ToString()!=string.Empty?item.Req["nAdjustSquare"].ToString():item.Req["nDeclaredSquare"].ToString()),
                        RT(item.Req["cFormula"].ToString())});
                bTochSq = true;
            }
            // Rows here carry CadNumStr in column 1. The fold only matches an EntryParcel or
            // NewParcel item whose zuVellenixlNumber equals that cell.
            if (arrObjSel[0].zuName == kiCommonType.ALLZUName.ObjectRealty)
            {
                if (bTochSq)
                {
                    int ms = calcData.TochSQList.Row.Count;
                    if (ms > 0)
                    {
                        string caddelparcel = string.Empty;
                        bool kk = false;
                        for (int i = 1; i <= ms; i++)
                        {
                            foreach (kiCommonType.ALLObjectInfoItem iobject in arrObjSel)
                            {
                                if (iobject.zuVellenixlNumber == calcData.TochSQList.Row[i - 1].Col[1] && ((iobject.zuName == kiCommonType.ALLZUName.EntryParcel) || (iobject.zuName == kiCommonType.ALLZUName.NewParcel)))
                                {
                                    kk = true;
                                    caddelparcel = iobject.Object.zuVellenixlNumber;
                                }
                            }
                        }
                        eq = true;
                        string str = calcData.TochSQList.Row[0].Col[3];
                        for (int j = 1; j <= ms; j++)
                        {
                            if (str != calcData.TochSQList.Row[j - 1].Col[3])
                            {
                                eq = false;
                            }
                        }
                        if (kk && eq)
                        {
                            calcData.TochSQList.Row.Clear();
                            calcData.TochSQList.AddRow(new string[]{RT("1"), RT(arrObjSel[0].zuVellenixlNumber), DTS(arrObjSel[0].zuAdjustSquareStr!=string.Empty?arrObjSel[0].zuAdjustSquareStr:arrObjSel[0].zuDeclaredSquareStr),
                        RT(arrObjSel[0].zuFormula)});
                        }
                    }

                }
                bTochSq = true;
            }
            if (bTochSq)// Новый кусок -нумерация строк согласуется с количеством записей;
            {
                int ms = calcData.TochSQList.Row.Count;
                // Runs only with two or more rows, so a folded single row keeps its "1".
                if (ms > 1)
                {
                    // The first row is copied to the end and the original is removed, so it moves
                    // from first to last. Example: rows A, B, C numbered 1, 2, 3 become B, C, A,
                    // and the loop below numbers them 1, 2, 3.
                    calcData.TochSQList.AddRow(new string[]{RT("1"), calcData.TochSQList.Row[0].Col[1], calcData.TochSQList.Row[0].Col[2],
                        calcData.TochSQList.Row[0].Col[3]});
                    calcData.TochSQList.Row.RemoveAt(0);
                    for (int j = 1; j <= ms; j++)
                    {
                        // The row count is still ms after the add and the remove. These numbers
                        // are written as plain text, not through RT.
                        calcData.TochSQList.Row[j - 1].Col[0] = j.ToString();
                    }
                }
            }      
            if (!bTochSq)
                calcData.TochSQList.AddRow(new string[] { "-", "-", "-", "-" });

            n2 = 0;
            bool bTochSqPart = false;
            // Part area rows read "cSquare" and "cFormula" from each part's Req. Objects with an
            // empty part list are skipped.
            foreach (LMObject item in arrObjSelectedList)
            {
                if (item.Parts.Length != 0)
                {
                foreach (LMObjPart iPart in item.Parts)
                {
                    n2++;
                    calcData.TochSQPartList.AddRow(new string[]{RT(n2.ToString()), RT(item.CadNumStr),RT(iPart.Num),
                        DTS(iPart.Req["cSquare"].ToString()),RT(iPart.Req["cFormula"].ToString())});
                    bTochSqPart = true;
                }
                }
            }
            if (!bTochSqPart)
                calcData.TochSQPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            #endregion OKS

            calcData.N_Page = FistPageNum.ToString();

            // Same output choice as in DOCX_PrintCalcData. The non-HTML path needs T to be bool or
            // object for the final cast.
            if (typeof(T).Name == "HTMLFile")
            {
                object res = HTML_CalcData(_basepath + @"\HTML\4.Сведения о расчетах.html", calcData, arrObjSel[0].FileParent.GetDocDir(true));
                return (T)res;
            }
            else
            {
                DOCX_CalcData(document, calcData, arrObjSel[0].FileParent.GetDocDir(true), markbeg, markend);
                object res = true;
                return (T)res;
            }
        }

        #endregion Sved Formulas

    }
}
