/*
 * Builds the data for the form on refined parcels from the first selected parcel and renders it as
 * either HTML or a Word document. A single generic method reads the parcel's contours, points,
 * segments, parts and adjacency records. It fills the tables and text fields of one
 * RenewZuData_NMP object and passes that object to HTML_RenewZuData_NMP or DOCX_RenewZuData_NMP.
 * The same parcel is also looked up by its number in the parent file, and that second object
 * supplies deleted points and the area used for the difference. Each table that stays empty gets
 * one row of dashes, so every table has at least one row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// T picks the output. If T's type name is HTMLFile, the HTML builder's result is cast to T
        /// and returned. Otherwise the document is filled and a boxed true is cast to T, so T must
        /// then be bool or object or the cast throws. markbeg and markend are passed only to the
        /// DOCX writer.
        /// </summary>
        public T DOCX_PrintRenewZuDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Tdef collects every table and text field of the form and is handed whole to the
            // renderer at the end.
            RenewZuData_NMP Tdef = new RenewZuData_NMP();
            bool isDataFound = false;

            // The warning is informational only: processing continues with element 0. An empty
            // selection makes the indexing below throw.
            if (arrObjSel.Length > 1)
                MessageBox.Show("Выбрано несколько участков. Формирование формы " + Environment.NewLine + "\"Сведения об уточняемых участках\"." + Environment.NewLine + "будет выполнено для первого участка ", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            ALLObjectInfoItem objInfo = arrObjSel[0];


            // These point and segment lists are used to resolve segment end numbers through
            // GetNumSIsx and to look up adjacency records per point and per segment.
            geomPointItem[] arrObjPoints = geomPointItem.GetObjectPoints(objInfo.Id, true);
            geomSegmentItem[] arrObjSegments = geomSegmentItem.GetObjectSegments(objInfo.Id, true);

            ALLObjPartInfoItem[] arrObjParts = objInfo.GetPartList();


          
            string y = string.Empty;
            string x = string.Empty;
            string y1 = string.Empty;
            string x1 = string.Empty;
            string nn = string.Empty;

            int countPoints = 0;

            isDataFound = false;

            //point list

            geomPointItem[] utpoints = mpfile;

            // lst holds a copy of the first row of the current run of points. It is appended again
            // after a point flagged ToGetUtPoints, so the run ends with its starting point
            // repeated.
            string[] lst = new string[8] ;
            
            bool bid = true;

            // listzu and listmain come from the same query. listmain drives the point table, and
            // listzu drives the segment table and the per-contour areas.
            geomContourItem[] listzu = geomContourItem.GetContourList(objInfo.Id, geomContourTypeObject.Parcel, objInfo.zuVellenixlNumber);

            geomContourItem[] listmain = geomContourItem.GetContourList(objInfo.Id, geomContourTypeObject.Parcel, objInfo.zuVellenixlNumber);

            // gki is the object with the same number in the parent file. Its contours supply the
            // deleted points listed after each contour's current points.
            ALLObjectInfoItem gki = null;
            if (objInfo != null)
                gki = objInfo.FileParent.GetObjectByCadNum(objInfo.zuVellenixlNumber, true);
            geomContourItem[] listgki = new geomContourItem[0];
            if (gki != null)
                listgki = geomContourItem.GetContourList(gki.Id, geomContourTypeObject.Parcel, gki.zuVellenixlNumber);


            #region Пункты
            // Zone and coordinate system are overwritten on each pass, so the last contour's
            // values end up in Tdef.
            foreach (geomContourItem cn in listmain)
            {
                Tdef.Zu_Zone = cn.cnNumZone;
                Tdef.Zu_Sk = cn.cnSystemCoordinat;
                // With more than one contour, each contour's points are preceded by a header row
                // carrying its view number and a "$" in the second column.
                if (listmain.Length > 1)
                    Tdef.PointList.AddRow(new string[8] { cn.cnNumberViewParcel, "$", "", "", "", "", "", "" });
                foreach (geomPointItem pnt in cn.Points)
                {
                    countPoints += 1;
                    nn = pnt.pntNumView;

                    // A point without a link (id ≤ 0) gets its own coordinates in both the
                    // existing pair (x, y) and the new pair (x1, y1).
                    if (pnt.pntUtPointId <= 0)
                    {
                        x1 = pnt.pntX.ToString("0.00");
                        y1 = pnt.pntY.ToString("0.00");
                        x = pnt.pntX.ToString("0.00");
                        y = pnt.pntY.ToString("0.00");
                    }
                    else
                    {

                        // Existing coordinates and the displayed number come from the linked point
                        // in utpoints. If several match, the last one wins. If none matches, the
                        // existing pair stays empty and the point's own number is kept.
                        x = string.Empty;
                        y = string.Empty;
                        foreach (geomPointItem utp in utpoints)
                        {
                            if (utp.Id == pnt.pntUtPointId)
                            {
                                x = utp.pntX.ToString("0.00");
                                y = utp.pntY.ToString("0.00");
                                nn = utp.pntNumView;
                            }
                        }
                        x1 = pnt.pntX.ToString("0.00");
                        y1 = pnt.pntY.ToString("0.00");
                    }


                    // This check refines the unlinked case: only a point carrying the isOutsider
                    // flag keeps its coordinates in the existing pair. Any other unlinked point
                    // has that pair blanked and shows only new coordinates.
                    if (pnt.pntUtPointId <= 0 & (!((pnt.pntStatus & geomPointStatus.isOutsider) == geomPointStatus.isOutsider)))
                    {
                        x = string.Empty;
                        y = string.Empty;
                        x1 = pnt.pntX.ToString("0.00");
                        y1 = pnt.pntY.ToString("0.00");

                    }

                    // The first point after a run starts or restarts is captured into lst, with
                    // the same column order that its own row gets below.
                    if (bid == true)
                    {
                        // _mp.XY swaps each coordinate pair, giving column order Y,X instead of
                        // X,Y. The swap is applied consistently to the existing and new pairs.
                        if (_mp.XY == false)
                        {
                            lst = new string[] { nn, RT(x), RT(y), RT(x1), RT(y1), RT(pnt.pntMethodText), RT(pnt.pntFormula), RT(pnt.pntKindText) };
                        }
                        else
                        {
                            lst = new string[] { nn, RT(y), RT(x), RT(y1), RT(x1), RT(pnt.pntMethodText), RT(pnt.pntFormula), RT(pnt.pntKindText) };
                        }
                        bid = false;
                    }

                    if (_mp.XY == false)
                    {
                        Tdef.PointList.AddRow(new string[8] { nn, RT(x), RT(y), RT(x1), RT(y1), RT(pnt.pntMethodText), RT(pnt.pntFormula), RT(pnt.pntKindText) });
                    }
                    else
                    {
                        Tdef.PointList.AddRow(new string[8] { nn, RT(y), RT(x), RT(y1), RT(x1), RT(pnt.pntMethodText), RT(pnt.pntFormula), RT(pnt.pntKindText) });
                    }


                    isDataFound = true;
                    // Example: points 1, 2 and 3, with 3 flagged, produce rows 1, 2, 3, 1. bid is
                    // then reset, so point 4 starts a new run.
                    if ((pnt.pntStatus & geomPointStatus.ToGetUtPoints) == geomPointStatus.ToGetUtPoints)
                    {
                        Tdef.PointList.AddRow(lst);
                        bid = true;
                    }

                }


                // Contours of the looked-up object are matched to the current contour by
                // cnNumberRecord, and only points marked pntIsDel are listed. Their old
                // coordinates fill the existing pair, and every other column shows "-".
                foreach (geomContourItem cn1 in listgki)
                {
                    if (cn1.cnNumberRecord == cn.cnNumberRecord)
                    {


                        foreach (geomPointItem pnt in cn1.Points)
                        {
                            if (pnt.pntIsDel == true)
                            {
                                countPoints += 1;
                                nn = pnt.pntNumView;

                                if (_mp.XY == false)
                                {
                                    Tdef.PointList.AddRow(new string[] { nn, RT(pnt.pntX.ToString("0.00")), RT(pnt.pntY.ToString("0.00")), RT("-"), RT("-"), RT("-"), DTN("-"), RT("-") });
                                }
                                else
                                {
                                    Tdef.PointList.AddRow(new string[] { nn, RT(pnt.pntY.ToString("0.00")), RT(pnt.pntX .ToString("0.00")), RT("-"), RT("-"), RT("-"), DTN("-"), RT("-") });
                                }
                                isDataFound = true;
                            }
                        }
                    }
                }
            }

            // No point rows at all, neither current nor deleted, gives a single row of dashes.
            if (!isDataFound) Tdef.PointList.AddRow(new string[8] { "-", "-", "-", "-", "-", "-", "-", "-" });
            #endregion

            // countPoints is reset here but only incremented afterwards.
            isDataFound = false;
            countPoints = 0;


            #region Отрезки
            // Each segment row has begin and end numbers resolved through GetNumSIsx against the
            // parcel's points, the horizontal length to two decimals, and the description.
            foreach (geomContourItem cn in listzu)
            {
                if (listzu.Length > 1)
                    Tdef.GrList.AddRow(new string[4] { cn.cnNumberViewParcel, "$", "", "" });
                foreach (geomSegmentItem sg in cn.Segments)
                {
                    countPoints += 1;
                    Tdef.GrList.AddRow(new string[4] { GetNumSIsx(sg.BegNum, arrObjPoints, sg.segBegPointId, _project.File.Id), GetNumSIsx(sg.EndNum, arrObjPoints, sg.segEndPointId, _project.File.Id), RT(sg.segHzProlozh.ToString("0.00")), RT(sg.segDescr) });
                    isDataFound = true;
                }
            }
            if (!isDataFound) Tdef.GrList.AddRow(new string[4] { "-", "-", "-", "-" });
            #endregion

            isDataFound = false;
            #region Части участка


            // Each part gets its own CZU_NMP, keyed as parcel number "/" part record. Its point
            // table repeats the run-closing logic of the main point table, with five columns:
            // number, coordinates, error and partkind.
            if (arrObjParts.Length != 0)
            {
                CZU_NMP czTdef;

                foreach (ALLObjPartInfoItem pt in arrObjParts)
                {
                    isDataFound = false;
                    czTdef = new CZU_NMP();
                    czTdef.KN = objInfo.zuVellenixlNumber + "/" + pt.partNumberRecord;
                    // lst and bid are reset per part so a run cannot carry over from the previous
                    // part.
                    lst = new string[5];
                    bid = true;
                    geomContourItem[] listpart = geomContourItem.GetContourList(pt.Id, geomContourTypeObject.part, pt.partNumberRecord);
                    foreach (geomContourItem cn in listpart)
                    {
                        if (listpart.Length > 1)
                            czTdef.GrPartList.AddRow(new string[5] { cn.cnNumberViewParcel, "$", "", "", "" });
                        foreach (geomPointItem pnt in cn.Points)
                        {
                            if (bid == true)
                            {
                                if (_mp.XY == false)
                                {
                                    // Point numbers in parts go through GetNumIsx with the link
                                    // id, unlike the main table, which uses the linked point's
                                    // pntNumView directly.
                                    lst = new string[] { GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntX.ToString("0.00"), pnt.pntY.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind };
                                }
                                else
                                {
                                    lst = new string[] { GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntY.ToString("0.00"), pnt.pntX.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind };
                                }

                                bid = false;
                            }

                            if (_mp.XY == false)
                            {
                                czTdef.GrPartList.AddRow(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntX.ToString("0.00"), pnt.pntY.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind);
                            }
                            else
                            {
                                czTdef.GrPartList.AddRow(GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntY.ToString("0.00"), pnt.pntX.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind);
                            }


                            isDataFound = true;
                            if ((pnt.pntStatus & geomPointStatus.ToGetUtPoints) == geomPointStatus.ToGetUtPoints)
                            {
                                czTdef.GrPartList.AddRow(lst);
                                bid = true;
                            }
                        }
                    }
                    // A part with no points still gets a dash row, so its table is never empty.
                    if (!isDataFound) czTdef.GrPartList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                    Tdef.lstCZU.Add(czTdef);
                }
            }
            else
            {
                // Without parts, lstCZU still gets one entry of dashes so the renderer always has
                // a part section.
                CZU_NMP czTdef = new CZU_NMP();
                czTdef.KN = "-";
                czTdef.GrPartList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                Tdef.lstCZU.Add(czTdef);
            }
            #endregion

            Tdef.Zu = objInfo.zuVellenixlNumber;

            // Area is shown as area±error. With several contours each contour adds a line such as
            // "(1)1200±12" below the total.
            Tdef.SQ = DTS(objInfo.zuSquareStr) + "±" + DTS(NI(objInfo.zuErrorSquareStr));
            if (listzu.Length > 1)
            {
                foreach (geomContourItem cn in listzu)
                {
                    Tdef.SQ += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(DTS(cn.cnArea.ToString("0.00"))) + "±" + DTS(NI(cn.cnInaccuracy.ToString("0.00")));
                }
            }


            // The area compared against comes from the same lookup as gki. Without a match, both
            // it and the difference show "-".
            ALLObjectInfoItem objInfogki = arrObjSel[0].FileParent.GetObjectByCadNum(objInfo.zuVellenixlNumber, true);
            if (objInfogki != null)
            {
                geomContourItem[] listzugki = geomContourItem.GetContourList(objInfogki.Id, geomContourTypeObject.Parcel, objInfogki.zuVellenixlNumber);
                Tdef.SQ_GKU = DTS(objInfogki.zuSquareStr);
                if (listzugki.Length > 1)
                {
                    foreach (geomContourItem cn in listzugki)
                    {
                        Tdef.SQ_GKU += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(DTS(cn.cnArea.ToString("0.00")));
                    }
                }
                string st = objInfo.zuSquareStr;
                string stgku = objInfogki.zuSquareStr;
                double s = Convert.ToDouble(st != string.Empty ? st : "0");
                double sgku = Convert.ToDouble(stgku != string.Empty ? stgku : "0");
                double d = s - sgku;

                Tdef.Delta =RT(d.ToString("0.##"));
            }
            else
            {
                Tdef.SQ_GKU = "-";
                Tdef.Delta = "-";
            }


           

            // A negative minimum or maximum size is left out. The newline between the two parts is
            // always inserted, even when one or both are blank.
            Tdef.Size = RT((objInfo.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(objInfo.zuMinSize.ToString())) + Environment.NewLine + (objInfo.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(objInfo.zuMaxSize.ToString())));

            string s_n_on = string.Empty;

            // objInfo is arrObjSel[0], so this compares the object's number with itself.
            if (arrObjSel[0].zuVellenixlNumber == objInfo.zuVellenixlNumber)
            {
                s_n_on = arrObjSel[0].OKSZuSTR(Environment.NewLine);
            }
            Tdef.N_ON = RT(s_n_on);


            Tdef.Other = RT(objInfo.zuNoteTXT);


            #region SMEG
            Tdef.SMEG = "";
            List<string> SmList = new List<string>();
            geomContourItem[] list = geomContourItem.GetContourList(objInfo.Id, geomContourTypeObject.Parcel, objInfo.zuVellenixlNumber);
            // For a parcel named opredZU or one with several contours, adjacency names from each
            // contour are merged with the parcel's own. Otherwise only the parcel's own list is
            // used.
            if (objInfo.zuName == ALLZUName.opredZU || list.Length > 1)
            {
                string[] SMEG = objInfo.GrZu;
                if (SMEG.Length != 0)
                {
                    // Duplicates are dropped and first-seen order is kept. Example: A, B, A yields
                    // A then B.
                    for (int i = 1; i <= SMEG.Length; i++)
                    {
                        if (!SmList.Contains(SMEG[i - 1])) SmList.Add(SMEG[i - 1]);
                    }
                }

                foreach (geomContourItem cn in list)
                {
                    string[] SMEG1 = cn.GrZu;
                    if (SMEG1.Length != 0)
                    {
                        for (int i = 1; i <= SMEG1.Length; i++)
                        {
                            if (!SmList.Contains(SMEG1[i - 1])) SmList.Add(SMEG1[i - 1]);
                        }
                    }
                }
            }
            else
            {
                string[] SMEG = objInfo.GrZu;
                if (SMEG.Length != 0)
                {
                    for (int i = 1; i <= SMEG.Length; i++)
                    {
                        if (!SmList.Contains(SMEG[i - 1])) SmList.Add(SMEG[i - 1]);
                    }
                }
            }

            foreach (string smeg in SmList)
            {
                Tdef.SMEG += smeg + ", ";
            }

            // Trimming removes the last ", " separator. It would also strip trailing spaces or
            // commas that belong to the last value itself.
            Tdef.SMEG = Tdef.SMEG.TrimEnd(' ').TrimEnd(',');
            #endregion


            Tdef.FORMULA = objInfo.zuFormula;


            #region Части участка
            isDataFound = false;
            // index numbers the part rows from 1 in the order GetPartList returned the parts.
            int index = 0;
            foreach (ALLObjPartInfoItem pt in arrObjParts)
            {
                index += 1;
                geomContourItem[] partContours = geomContourItem.GetContourList(pt.Id, geomContourTypeObject.part, pt.partNumberRecord);
                string sq = DTS(pt.dopSquareStr);
                string er = DTS(pt.dopInaccuracyStr);

                // With several contours, the error column becomes "area±error", then a blank line,
                // then one "(n)area±error" line per contour. The area column is set to "-".
                if (partContours.Length > 1)
                {
                    er = sq + "±" + er;
                    er += Environment.NewLine;
                    foreach (geomContourItem cn in partContours)
                    {
                        er += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(DTS(cn.cnArea.ToString("0.00"))) + "±" + DTS(NI(cn.cnInaccuracy.ToString("0.00")));
                    }
                    sq = "-";
                }

                // The characteristic column comes from GetCharCZU for the part.
                Tdef.PartZuList.AddRow(new string[5] { index.ToString(), RT(objInfo.zuVellenixlNumber + "/" + pt.partNumberRecord), sq, er, RT(GetCharCZU(pt)) });
                isDataFound = true;
            }
            if (!isDataFound) Tdef.PartZuList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
            #endregion


            isDataFound = false;

            #region Смежные земельные участки
            string kn = string.Empty;
            string adr = string.Empty;
            string autor = string.Empty;
            bool slovo = false;


            // Each parcel point with usable neighbour entries yields a combined number text kn and
            // a combined owner text adr, one neighbour per line.
            foreach (geomPointItem pnt in arrObjPoints)
            {
                kn = string.Empty;
                adr = string.Empty;
                autor = string.Empty;

                ALLSmegZUInfoItem[] arrsm = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)(int)pnt.Id, ALLSmegZUParentType.Point);
                slovo = false;
                foreach (ALLSmegZUInfoItem sm in arrsm)
                {
                    // A neighbour entry is used if it has either a vellenixl number or an owner.
                    // autor is empty for the first entry and a newline after that, which puts each
                    // neighbour on its own line.
                    if (sm.smegKn != string.Empty | sm.dopOwner != string.Empty)
                    {
                        kn += autor + RT(sm.smegKn);
                        adr += (autor + RT(sm.OwnerName) + RTP(sm.smegRigth) + RTPD(sm.Doc) + ", " + sm.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                        autor = Environment.NewLine;
                        slovo = true;
                    }
                }
                // A row with identical kn and adr is reused by appending this point's number.
                // Example: points 5 and 6 bordering the same neighbour give one row "5, 6".
                if (slovo == true)
                {
                    bool bid1 = false;
                    for (int j = 0; j < Tdef.SmegZuList.Row.Count; j++)
                    {
                        // Both sides are RT-formatted the same way, so a row written by this loop
                        // matches later lookups.
                        if (Tdef.SmegZuList.Row[j].Col[1] == RT(kn) & Tdef.SmegZuList.Row[j].Col[2] == RT(adr))
                        {
                            Tdef.SmegZuList.Row[j].Col[0] += ", " + RT(pnt.pntNumView);
                            bid1 = true;
                        }
                    }
                    if (bid1 == false) Tdef.SmegZuList.AddRow(new string[3] { RT(pnt.pntNumView), RT(kn), RT(adr) });
                    isDataFound = true;
                }
            }


            // Segments follow the same merge rule as points, but are identified as "begin-end"
            // numbers resolved through GetNumSIsx. They can be appended to rows first created by
            // points.
            foreach (geomSegmentItem sg in arrObjSegments)
            {
                kn = string.Empty;
                adr = string.Empty;
                autor = string.Empty;

                ALLSmegZUInfoItem[] arrsm = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)(int)sg.segId, ALLSmegZUParentType.Segment);

                slovo = false;
                foreach (ALLSmegZUInfoItem sm in arrsm)
                {
                    if (sm.smegKn != string.Empty | sm.dopOwner != string.Empty)
                    {
                        kn += autor + RT(sm.smegKn);
                        adr += (autor + RT(sm.OwnerName) + RTP(sm.smegRigth) + RTPD(sm.Doc) + ", " + sm.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                        autor = Environment.NewLine;
                        slovo = true;
                    }
                }
                if (slovo == true)
                {
                    bool bid1 = false;
                    for (int j = 0; j < Tdef.SmegZuList.Row.Count; j++)
                    {
                        if (Tdef.SmegZuList.Row[j].Col[1] == RT(kn) & Tdef.SmegZuList.Row[j].Col[2] == RT(adr))
                        {
                            Tdef.SmegZuList.Row[j].Col[0] += ", " + RT(GetNumSIsx(sg.BegNum, arrObjPoints, sg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(sg.EndNum, arrObjPoints, sg.segEndPointId, _project.File.Id));
                            bid1 = true;
                        }
                    }
                    if (bid1 == false) Tdef.SmegZuList.AddRow(new string[3] { RT(GetNumSIsx(sg.BegNum, arrObjPoints, sg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(sg.EndNum, arrObjPoints, sg.segEndPointId, _project.File.Id)), RT(kn), RT(adr) });
                    isDataFound = true;
                }
            }


            // The dash row appears only when neither points nor segments produced any neighbour
            // row.
            if (!isDataFound) Tdef.SmegZuList.AddRow(new string[3] { "-", "-", "-" });
            #endregion


            Tdef.N_Page = FistPageNum.ToString();

            // The type is chosen by simple name only, so any type named HTMLFile takes the HTML
            // path. The template is read from the HTML folder under _basepath.
            if (typeof(T).Name == "HTMLFile")
            {
                object def = HTML_RenewZuData_NMP(_basepath + @"\HTML\8.Сведения об уточняемых участках.html", Tdef);
                return (T)def;
            }
            else
            {
                DOCX_RenewZuData_NMP(document, Tdef, markbeg, markend);
                object def = true;
                return (T)def;
            }
        }


    }
}
