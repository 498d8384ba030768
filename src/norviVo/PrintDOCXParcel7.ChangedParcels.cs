/*
 * Builds the data for the report section on changed land plots and writes it either into a Word
 * document or into an HTML page. It first gathers every project plot whose vellenixl number
 * appears in the previous-plot numbers of at least one selected building. Each such plot is then
 * compared with the plot of the same number in the parent file to fill one ZU_NMP record: lists of
 * dropped and added entries or contours, a parts table, and per-part coordinate lists. Parts are
 * reported only when their record number does not appear in the parent plot's part list. The
 * records are collected in one NewZuData_NMP and handed to the HTML or DOCX writer chosen by T.
 */
using System;
using System.Collections.Generic;
using Novacode;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// The project, the parent file and the entry parent are all taken from arrObjSel[0], so
        /// the array must hold at least one element. T picks the output: a type named "HTMLFile"
        /// gets the HTML writer's result cast to T, and any other T gets a boxed true. That
        /// unboxing throws InvalidCastException unless T is bool or object. _cb is not read here.
        /// </summary>
        public T DOCX_PrintChangeZuDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Holds the distinct plots to report, kept in the order they are first found.
            List<ALLObjectInfoItem> newlstObj = new List<ALLObjectInfoItem>();

            // Plots of the current project, which are the candidates for the report.
            ALLObjectInfoItem[] ProjObjectList = arrObjSel[0].Project.GetObjectList(true);
            // Plots of the parent file. Later steps take the "before" state of each plot from
            // here.
            ALLObjectInfoItem[] ParentObjectList = arrObjSel[0].FileParent.GetObjectList(true);
            //Заполняем список всех ЗУ которые в прошлом были у одного из выбраных ОКС
            foreach (ALLObjectInfoItem oks in arrObjSel)
            {
                foreach (ALLObjectInfoItem zu in ProjObjectList)
	            {
                    // Each plot is added once even if several selected buildings list it;
                    // duplicates are matched by vellenixl number, not by reference.
                    if (oks.zuPrevNumbersOnly.Contains(zu.zuVellenixlNumber))
                    {
                        bool isAdd = false;
                        foreach (ALLObjectInfoItem item in newlstObj)
                        {
                            if (item.zuVellenixlNumber == zu.zuVellenixlNumber) isAdd = true;
                        }
                        if (!isAdd) newlstObj.Add(zu);
                    }                
	            }
            }
            // Holds one ZU_NMP per reported plot, plus the first page number.
            NewZuData_NMP ZuNw = new NewZuData_NMP();
            // Tracks whether the current table got at least one real row. It is reset before each
            // table, and a dash row is added when it stays false.
            bool isIsx = false;
            foreach (ALLObjectInfoItem obj in newlstObj)
            {
                // ps ends up as the last parent-file plot with the same vellenixl number. If none
                // matches it stays null, and the part loops below then treat every part as new.
                ALLObjectInfoItem ps = null;
                foreach (ALLObjectInfoItem itm in ParentObjectList)
                {
                    if (itm.zuVellenixlNumber == obj.zuVellenixlNumber)
                    {
                        ps = itm;
                    }
                }

                // Parts and child objects of the project plot. They feed both the parts table and
                // the coordinate lists below.
                ALLObjPartInfoItem[] partList = obj.GetPartList();
                ALLObjectInfoItem[] childList = obj.GetChildList(true);

                ZU_NMP nwZu = new ZU_NMP();
                nwZu.KN = obj.zuVellenixlNumber;
                // Keeps "-" only when the plot is not an EntryParcel or has no same-numbered plot
                // in the parent file. Otherwise it is overwritten, possibly with an empty string.
                nwZu.Adres = "-";
                //Выпутываем адрес из доп. кварт
                if (obj.zuName == ALLZUName.EntryParcel)
                {
                    // Current children of the entry plot, looked up under the entry's parent by
                    // the plot's Id.
                    ALLObjectInfoItem[] optArrObjEnSel = ALLObjectInfoItem.GetChildList(arrObjSel[0].Parent, obj.Id, true);
                    // Finds the same plot in the parent file by number. Both EntryParcel branches
                    // repeat this lookup and the child lookups.
                    ALLObjectInfoItem optZuOld = arrObjSel[0].FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    if (optZuOld != null)
                    {
                        ALLObjectInfoItem[] optArrObjEnOld = ALLObjectInfoItem.GetChildList(optZuOld.Parent, optZuOld.Id, true);
                        string adrStr = string.Empty;
                        foreach (ALLObjectInfoItem optZuChild in optArrObjEnOld)
                        {
                            bool iaChild = false;
                            foreach (ALLObjectInfoItem optZuChildNew in optArrObjEnSel)
                            {
                                if (optZuChildNew.zuVellenixlNumber == optZuChild.zuVellenixlNumber) iaChild = true;
                            }
                            // Collects old children whose number no longer occurs among the
                            // current children, so Adres lists the entries that were dropped.
                            if (!iaChild) adrStr += (optZuChild.zuVellenixlNumber + ", ");
                        }
                        // Removes the trailing ", " left by the loop. For example, "12, 15, "
                        // becomes "12, 15,", then "12, 15". Spaces are trimmed first because the
                        // comma sits before the final space.
                        adrStr = adrStr.TrimEnd(' ');
                        adrStr = adrStr.TrimEnd(',');
                        nwZu.Adres = adrStr;
                    }
                }
                // Like Adres, this stays "-" unless one of the branches below finds the old plot.
                // A branch that finds it but no differences leaves an empty string.
                nwZu.KN_IN = "-";
                //Дополняем доп КВ
                if (obj.zuName == ALLZUName.EntryParcel)
                {
                    ALLObjectInfoItem[] optArrObjEnSel = ALLObjectInfoItem.GetChildList(arrObjSel[0].Parent, obj.Id, true);
                    ALLObjectInfoItem optZuOld = arrObjSel[0].FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    if (optZuOld != null)
                    {
                        ALLObjectInfoItem[] optArrObjEnOld = ALLObjectInfoItem.GetChildList(optZuOld.Parent, optZuOld.Id, true);
                        string adrStr = string.Empty;
                        foreach (ALLObjectInfoItem optZuChild in optArrObjEnSel)
                        {
                            bool iaChild = false;
                            foreach (ALLObjectInfoItem optZuChildOld in optArrObjEnOld)
                            {
                                // A current child counts as unchanged only when both its number
                                // and its square equal those of an old child. A child whose area
                                // changed is therefore listed as added.
                                if (optZuChildOld.zuVellenixlNumber == optZuChild.zuVellenixlNumber && optZuChildOld.zuSquare == optZuChild.zuSquare) iaChild = true;
                            }
                            if (!iaChild) adrStr += (optZuChild.zuVellenixlNumber + ", ");
                        }
                        adrStr = adrStr.TrimEnd(' ');
                        adrStr = adrStr.TrimEnd(',');
                        nwZu.KN_IN = adrStr;
                    }
                }
                //Дополняем контуры для входящего
                else
                {
                    // For plots other than EntryParcel, contours are compared only when the
                    // current plot has more than one. A single-contour plot keeps KN_IN at "-".
                    geomContourItem[] cntArrSel = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjectZU, obj.zuVellenixlNumber);
                    if (cntArrSel.Length > 1)//Если был многоконтурным
                    {
                        ALLObjectInfoItem optZuOld = arrObjSel[0].FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                        if (optZuOld != null)
                        {
                            geomContourItem[] cntArrOld = geomContourItem.GetContourList(optZuOld.Id, geomContourTypeObject.ObjectZU, optZuOld.zuVellenixlNumber);
                            string adrStr = string.Empty;
                            foreach
                                (geomContourItem cntChild in cntArrOld)
                            {
                                bool Addcnt = false;
                                foreach (geomContourItem cntChildNew in cntArrSel)
                                {
                                    // An old contour counts as kept when some current contour has
                                    // both the same view number and the same area. Otherwise its
                                    // record number goes into KN_IN.
                                    if (cntChildNew.cnNumberViewParcel == cntChild.cnNumberViewParcel)
                                    {
                                        if (cntChildNew.cnArea == cntChild.cnArea)
                                        {
                                            Addcnt = true;
                                        }
                                    }
                                }
                                if (!Addcnt) adrStr += (cntChild.cnNumberRecord + ", ");
                            }
                            adrStr = adrStr.TrimEnd(' ');
                            adrStr = adrStr.TrimEnd(',');
                            nwZu.KN_IN = adrStr;
                        }
                    }
                }


                // The plot is matched against its own list, so oldnumon is the OKSZuSTR of the
                // last item with this vellenixl number. Because the list holds no duplicates, that
                // is the plot itself.
                string oldnumon = string.Empty;
                foreach (ALLObjectInfoItem objSel in newlstObj)
                {
                    if (objSel.zuVellenixlNumber == obj.zuVellenixlNumber)
                    {
                        oldnumon = objSel.OKSZuSTR(Environment.NewLine);
                    }
                }
                // N_ON receives the OKSZuSTR text, with its parts separated by line breaks, after
                // passing through RT. The note text is passed through RT the same way.
                nwZu.N_ON = RT(oldnumon);
                nwZu.Other = RT(obj.zuNoteTXT);

                // PartCount numbers the rows of the parts table. Part rows come first and child
                // rows continue the same count.
                isIsx = false;
                int PartCount = 0;
                //Заполняем часть 1 входящие
                foreach (ALLObjPartInfoItem inpart in partList)
                {
                    bool isNew = false;
                    // With no matching parent plot, the previous list is empty, so every part is
                    // reported.
                    ALLObjPartInfoItem[] prevpartsArr = ps != null ? ps.GetPartList() : new ALLObjPartInfoItem[0];
                    foreach (ALLObjPartInfoItem outpart in prevpartsArr)
                    {
                        if (outpart.partNumberRecord == inpart.partNumberRecord) isNew = true;//Определяем нвоая или нет
                    }

                    // isNew is true when the parent plot already has a part with this record
                    // number. Only parts without such a match are counted and written.
                    if (!isNew)
                    {
                        PartCount++;
                        geomContourItem[] cntArr = geomContourItem.GetContourList(inpart.Id, geomContourTypeObject.ObjectPart, inpart.partNumberRecord);
                        string dopsquase = DTS(inpart.dopSquareStr);
                        string dopInacur = DTS(inpart.dopInaccuracyStr);
                        // For a multi-contour part, the inaccuracy cell holds "area±inaccuracy", a
                        // blank line, then one "(record)area±inaccuracy" line per contour, and the
                        // area cell becomes "-". Example: two contours give three lines after the
                        // total.
                        if (cntArr.Length > 1)
                        {
                            dopInacur = dopsquase + "±" + dopInacur;
                            dopInacur += Environment.NewLine;
                            foreach (geomContourItem cn in cntArr)
                            {
                                dopInacur += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(DTS(cn.cnArea.ToString("0.00"))) + "±" + DTS(NI(cn.cnInaccuracy.ToString("0.00")));
                            }
                            dopsquase = "-";
                        }
                        // Row columns: sequence number, "plot number/part record", area,
                        // inaccuracy, part characteristic.
                        nwZu.PartZuList.AddRow(new string[] { PartCount.ToString(), RT(obj.zuVellenixlNumber + "/" + inpart.partNumberRecord), dopsquase, dopInacur, RT(GetCharCZU(inpart)) });
                        isIsx = true;
                    }
                }
                // Every child object is listed, with no comparison against the parent file.
                foreach (ALLObjectInfoItem inchild in childList)
                {
                    PartCount++;
                    string char_obj = "";
                    // Children that are neither conditional nor detached get an empty
                    // characteristic cell.
                    if (inchild.zuName == ALLZUName.onConditional) char_obj = "Условный участок";
                    if (inchild.zuName == ALLZUName.onDetached) char_obj = "Обособленный участок";
                    nwZu.PartZuList.AddRow(new string[] { PartCount.ToString(), RT(inchild.zuVellenixlNumber), DTS(inchild.zuSquareStr), DTS(inchild.zuErrorSquareStr), RT(char_obj) });
                    isIsx = true;
                }
                // Adds a single row of five dashes when neither new parts nor children produced a
                // row.
                if (!isIsx) nwZu.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                // Set once any coordinate list is added for this plot. If it stays false, a dash
                // placeholder list is added instead.
                bool isCZU = false;
                if (partList.Length != 0)
                {
                    foreach (ALLObjPartInfoItem czupart in partList)
                    {
                        //Определяем новые
                        ALLObjPartInfoItem[] prevpartsArr = ps != null ? ps.GetPartList() : new ALLObjPartInfoItem[0];
                        // Reset for each part so the dash row below reflects only this part's
                        // points.
                        isIsx = false;
                        bool isNew = false;
                        foreach (ALLObjPartInfoItem outpart in prevpartsArr)
                        {
                            if (outpart.partNumberRecord == czupart.partNumberRecord) isNew = true;//Определяем нвоая или нет
                        }

                        if (!isNew)
                        {
                            isCZU = true;
                            isIsx = false;
                            CZU_NMP Partt = new CZU_NMP();
                            // Coordinate lists are keyed by "plot number/part record", the same
                            // form as the parts table.
                            Partt.KN = obj.zuVellenixlNumber + "/" + czupart.partNumberRecord;
                            //Заполняем Координаты
                            string[] point_details = new string[5];//перехват деталей и меток
                            bool is_point = true;
                            geomContourItem[] cntArr = geomContourItem.GetContourList(czupart.Id, geomContourTypeObject.ObjectPart, czupart.partNumberRecord);
                            foreach (geomContourItem cn in cntArr)
                            {
                                //Многоконтурный
                                if (cntArr.Length > 1) Partt.GrPartList.AddRow(new string[] { cn.cnNumberViewParcel, "$", "", "", "" });
                                // is_point is not reset between contours, so each contour's ring
                                // start comes only from the Starter flag on the previous point.
                                // Multi-contour parts also get a header row of view number and "$"
                                // before each contour.
                                foreach (geomPointItem czupnt in cn.Points)
                                {
                                    // Captures the ring's first point in the same column order
                                    // used for the point rows below.
                                    if (is_point)
                                    {
                                        if (!_mp.XY)
                                        {
                                            point_details = new string[] { GetNumIsx(czupnt.pntNumView, czupnt.pntUtPointId, _project.File.Id), czupnt.pntX.ToString("0.00"), czupnt.pntY.ToString("0.00"), DTN(czupnt.pntError.ToString("0.00")), this.partkind };
                                        }
                                        else
                                        {
                                            point_details = new string[] { GetNumIsx(czupnt.pntNumView, czupnt.pntUtPointId, _project.File.Id), czupnt.pntY.ToString("0.00"), czupnt.pntX.ToString("0.00"), DTN(czupnt.pntError.ToString("0.00")), this.partkind };
                                        }
                                        is_point = false;
                                    }
                                    // When _mp.XY is set, the Y coordinate goes into the second
                                    // column and X into the third.
                                    if (!_mp.XY)
                                    {
                                        Partt.GrPartList.AddRow(new string[] { GetNumIsx(czupnt.pntNumView, czupnt.pntUtPointId, _project.File.Id), czupnt.pntX.ToString("0.00"), czupnt.pntY.ToString("0.00"), DTN(czupnt.pntError.ToString("0.00")), this.partkind });
                                    }
                                    else
                                    {
                                        Partt.GrPartList.AddRow(new string[] { GetNumIsx(czupnt.pntNumView, czupnt.pntUtPointId, _project.File.Id), czupnt.pntY.ToString("0.00"), czupnt.pntX.ToString("0.00"), DTN(czupnt.pntError.ToString("0.00")), this.partkind });
                                    }
                                    //Заполняем координаты здесь
                                    isIsx = true;

                                    // A point with the Starter flag ends a ring. The captured
                                    // first point is repeated to close it, and the next point
                                    // opens a new ring. Example: A, B, C with C flagged gives the
                                    // rows A, B, C, A.
                                    if ((czupnt.pntStatus & geomPointStatus.Starter) == geomPointStatus.Starter)
                                    {
                                        Partt.GrPartList.AddRow(point_details);
                                        is_point = true;
                                    }
                                }
                            }
                            // Adds a part with no points as a single dash row, so its list is
                            // never empty.
                            if (!isIsx) Partt.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                            nwZu.lstCZU.Add(Partt);
                        }
                    }

                }

                // Children always produce coordinate lists, keyed by the child's own number.
                if (childList.Length != 0)
                {
                    isCZU = true;
                    foreach (ALLObjectInfoItem zuinchild in childList)
                    {
                        isIsx = false;
                        CZU_NMP ChildINZU = new CZU_NMP();
                        ChildINZU.KN = zuinchild.zuVellenixlNumber;
                        //Заполняем Координаты
                        string[] point_details = new string[5];//перехват деталей и меток
                        bool is_point = true;
                        // Points come from the child object itself, not from contours, so no
                        // contour header rows appear here.
                        geomPointItem[] points = geomPointItem.GetObjectPoints(zuinchild.Id, true);
                        foreach (geomPointItem par in points)
                        {
                            if (is_point)
                            {
                                if (!_mp.XY)
                                {
                                    point_details = new string[] { GetNumIsx(par.pntNumView, par.pntUtPointId, _project.File.Id), par.pntX.ToString("0.00"), par.pntY.ToString("0.00"), DTN(par.pntError.ToString("0.00")), this.partkind };
                                }
                                else
                                {
                                    point_details = new string[] { GetNumIsx(par.pntNumView, par.pntUtPointId, _project.File.Id), par.pntY.ToString("0.00"), par.pntX.ToString("0.00"), DTN(par.pntError.ToString("0.00")), this.partkind };
                                }
                                is_point = false;
                            }
                            if (!_mp.XY)
                            {
                                ChildINZU.GrPartList.AddRow(new string[] { GetNumIsx(par.pntNumView, par.pntUtPointId, _project.File.Id), par.pntX.ToString("0.00"), par.pntY.ToString("0.00"), DTN(par.pntError.ToString("0.00")), this.partkind });
                            }
                            else
                            {
                                ChildINZU.GrPartList.AddRow(new string[] { GetNumIsx(par.pntNumView, par.pntUtPointId, _project.File.Id), par.pntY.ToString("0.00"), par.pntX.ToString("0.00"), DTN(par.pntError.ToString("0.00")), this.partkind });
                            }
                            //Заполняем координаты здесь
                            isIsx = true;

                            // Uses the same ring-closing rule as the part coordinates: the first
                            // point is repeated after a Starter-flagged point.
                            if ((par.pntStatus & geomPointStatus.Starter) == geomPointStatus.Starter)
                            {
                                ChildINZU.GrPartList.AddRow(point_details);
                                is_point = true;
                            }
                        }
                        if (!isIsx) ChildINZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });


                        nwZu.lstCZU.Add(ChildINZU);
                    }
                }
                // Adds one placeholder list with KN "-" so the plot's coordinate section is never
                // empty.
                if (!isCZU)
                {
                    CZU_NMP chINZU = new CZU_NMP();
                    chINZU.KN = "-";
                    chINZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    nwZu.lstCZU.Add(chINZU);
                }

                ZuNw.lstZU.Add(nwZu);
            }

            // N_Page is set once for the whole section, after all plots are collected.
            ZuNw.N_Page = FistPageNum.ToString();
            // The output kind is chosen by the name of the type argument alone. The HTML writer
            // fills its data into a template file under _basepath.
            if (typeof(T).Name == "HTMLFile")
            {
                object nw = HTML_ChangeZuData_NMP(_basepath + "\\HTML\\6.Сведения об изменяемых участках.html", ZuNw);
                return (T)nw;
            }
            else
            {
                // Writes into the given DocX and passes markbeg and markend on to the writer.
                DOCX_ChangeZuData_NMP(document, ZuNw, markbeg, markend);
                object nw = true;
                return (T)nw;
            }
        }
    }
}
