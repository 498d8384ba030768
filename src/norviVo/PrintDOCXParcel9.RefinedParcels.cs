/*
 * Builds the data for the form on parcels being refined for the first selected parcel, then passes
 * it to an HTML template or writes it into a DocX document. The parcel's contours, points and
 * segments become coordinate rows and boundary-segment rows. Its parts become CZU_NMP entries and
 * part rows. Its areas are compared with the parcel found by the same vellenixl number, and
 * neighbour records attached to its points and segments become merged neighbour rows. Each table
 * gets a single row of dashes when nothing was added to it. The method also reads instance state
 * of the partial class: mpfile, _project, _basepath and partkind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using KIR = kiCommonType;
using garveRo;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// T selects the output: when its type name is HTMLFile the HTML result is returned,
        /// otherwise the data goes into document and a boxed true is returned. FistPageNum becomes
        /// the page number, and markbeg and markend are passed to the DocX writer unchanged.
        /// </summary>
        public T DOCX_PrintRenewZuDataMP<T>(Novacode.DocX document, KIR.ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, KIR.ZUSostavMP _mp,string FistPageNum, bool markbeg, bool markend)
        {
            // All tables and fields are collected in this one record and output only at the end,
            // so nothing is written if an earlier step throws.
            RenewZuData_NMP renewzuDATAMP = new RenewZuData_NMP();
            // This flag is reused by each table in turn to decide whether it needs a placeholder
            // row, which is why it is reset before every section.
            bool rowAdded = false; 
            
            // With several parcels selected the user is warned and only the first is processed. An
            // empty selection throws at the indexing below.
            if (arrObjSel.Length > 1)
                System.Windows.Forms.MessageBox.Show("Выбрано несколько участков. Формирование формы " + Environment.NewLine +
                        "\"Сведения об уточняемых участках\"." + Environment.NewLine + "будет выполнено для первого участка " ,
                        "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            KIR.ALLObjectInfoItem mp = arrObjSel[0];

            // These whole-parcel points and segments are used later to number segment ends and to
            // look up neighbour records. The part list drives both part sections.
            aldeLia.geomPointItem[] arrObjPoints = aldeLia.geomPointItem.GetObjectPoints(mp.Id, true);
            KIR.geomSegmentItem[] arrObjSegs = KIR.geomSegmentItem.GetObjectSegments(mp.Id, true);
            kiCommonType.ALLObjPartInfoItem[] arrOKSObjInfo = mp.GetPartList();


            string msX = "";
            string msY = "";
            string msPx = "";
            string msPy = "";
            string msNum = "";

            // M holds a copy of the first row of the current ring so that row can be repeated to
            // close the ring.
            string[] M = new string[8];

            int ncount = 0;

            rowAdded = false;

            //Масив для поиска связей
            aldeLia.geomPointItem[] mf = mpfile;

            // While one1 is true, the next point row written is also captured into M.
            bool one1 = true;
            //Формирование сведений об образуемых из основного ЗУ участках
            kiCommonType.geomContourItem[] arrContour = kiCommonType.geomContourItem.GetContourList(mp.Id, KIR.geomContourTypeObject.ZU, mp.zuVellenixlNumber);
            // arrContourGP drives the coordinate table, and arrContour drives the segment table
            // and the per-contour areas. Both are read with the same arguments.
            kiCommonType.geomContourItem[] arrContourGP = kiCommonType.geomContourItem.GetContourList(mp.Id, KIR.geomContourTypeObject.ZU, mp.zuVellenixlNumber);
            KIR.ALLObjectInfoItem mpBazaInfo = null;
            if (mp != null)
                mpBazaInfo = mp.FileParent.GetObjectByCadNum(mp.zuVellenixlNumber, true);

            // Starting from an empty array makes the deleted-point loop do nothing when no base
            // parcel is found.
            kiCommonType.geomContourItem[] arrContourBaza = new kiCommonType.geomContourItem[0];
            if (mpBazaInfo != null)
                arrContourBaza = kiCommonType.geomContourItem.GetContourList(mpBazaInfo.Id, KIR.geomContourTypeObject.ZU, mpBazaInfo.zuVellenixlNumber);
            
            foreach (kiCommonType.geomContourItem item in arrContourGP)
            {
                // Zone and coordinate system are overwritten for every contour, so the values of
                // the last contour remain.
                renewzuDATAMP.Zu_Zone = item.cnNumZone;
                renewzuDATAMP.Zu_Sk = item.cnSystemCoordinat;


                // Parcels with more than one contour get a header row per contour: its label, a
                // "$" marker, then blanks. Single-contour parcels get no header.
                if (arrContourGP.Length > 1)
                    renewzuDATAMP.PointList.AddRow(new string[] { item.cnNumberViewParcel, "$", "", "", "", "", "", "" });


                foreach (aldeLia.geomPointItem point in item.Points)
                {
                    ncount += 1;
                    msNum = point.pntNumView;

                    // An unlinked point uses its own coordinates for both the existing and the new
                    // column pairs. A linked point takes its existing coordinates and number from
                    // the matching mf point and its new coordinates from itself.
                    if (point.pntUtPointId <= 0)
                    {
                        msPx = point.pntX.ToString("0.00");
                        msPy = point.pntY.ToString("0.00");
                        msX = point.pntX.ToString("0.00");
                        msY = point.pntY.ToString("0.00");
                    }
                    else
                    {
                        msX = "";
                        msY = "";
                        // The whole array is scanned, so the last match wins. With no match the
                        // existing columns stay empty and the point keeps its own number.
                        foreach (aldeLia.geomPointItem p in mf)
                        {
                            if (p.Id == point.pntUtPointId)
                            {
                                msX = p.pntX.ToString("0.00");
                                msY = p.pntY.ToString("0.00");
                                msNum = p.pntNumView;
                            }
                        }

                        msPx = point.pntX.ToString("0.00");
                        msPy = point.pntY.ToString("0.00");
                    }
                    

                    // An unlinked point without the inUtochRec flag counts as newly set: its
                    // existing columns are cleared and only the new ones are filled.
                    if (point.pntUtPointId <= 0 && (point.pntStatus & KIR.geomPointStatus.inUtochRec) != KIR.geomPointStatus.inUtochRec)
                    {
                        msX = string.Empty;
                        msY = string.Empty;
                        msPx = point.pntX.ToString("0.00");
                        msPy = point.pntY.ToString("0.00");
                    }

                    // For example, with points 1, 2 and 3 where only 3 has notForAll, row 1 is
                    // captured here. The rows come out as 1, 2, 3, 1, and the next point starts a
                    // new capture.
                    if (one1)
                    {
                        if (_mp.XY == false)
                        {
                            M = new string[] { msNum, RT(msX), RT(msY), RT(msPx), RT(msPy), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) };
                        }
                        else
                        {
                            M = new string[] { msNum, RT(msY), RT(msX), RT(msPy), RT(msPx), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) };
                        }
                        one1 = false;
                    }

                    // When _mp.XY is true, each coordinate pair is written Y first, for both the
                    // existing and the new columns.
                    if (_mp.XY == false)
                    {
                        renewzuDATAMP.PointList.AddRow(new string[] { msNum, RT(msX), RT(msY), RT(msPx), RT(msPy), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) });
                    }
                    else
                    {
                        renewzuDATAMP.PointList.AddRow(new string[] { msNum, RT(msY), RT(msX), RT(msPy), RT(msPx), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) });
                    }
                    rowAdded = true;

                    // A notForAll point ends the ring, so the captured first row is repeated after
                    // it and capture restarts.
                    if ( (point.pntStatus & KIR.geomPointStatus.notForAll) == KIR.geomPointStatus.notForAll )
                    {
                        renewzuDATAMP.PointList.AddRow(M);
                        one1 = true;
                    }
                }


                // Deleted points of the base contour with the same cnNumberRecord follow the
                // contour's own points. Only their existing coordinates are filled; the other
                // columns show "-".
                foreach (kiCommonType.geomContourItem item1 in arrContourBaza)
                {
                    if (item1.cnNumberRecord == item.cnNumberRecord)
                    {
                        foreach (aldeLia.geomPointItem point in item1.Points)
                        {
                            if (point.pntIsDel == true)
                            {
                                ncount += 1;
                                msNum = point.pntNumView;
                                if (_mp.XY == false)
                                {
                                    renewzuDATAMP.PointList.AddRow(new string[] { msNum, RT(point.pntX.ToString("0.00")), RT(point.pntY.ToString("0.00")), RT("-"), RT("-"), RT("-"), DTN("-"), RT("-") });
                                }
                                else
                                {
                                    renewzuDATAMP.PointList.AddRow(new string[] { msNum, RT(point.pntY.ToString("0.00")), RT(point.pntX.ToString("0.00")), RT("-"), RT("-"), RT("-"), DTN("-"), RT("-") });
                                }
                                rowAdded = true;
                            }
                        }
                    }
                }
            }




            // A single dash row keeps the coordinate table from being empty when no contour
            // produced any point.
            if (!rowAdded) renewzuDATAMP.PointList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
            rowAdded = false;
            // The counter and flag are reset so the segment table is judged on its own rows.
            ncount = 0;
            //******************************* Список отрезков*******************
            foreach (kiCommonType.geomContourItem item in arrContour)
            {
                // The same multi-contour header convention is used here, with four columns.
                if (arrContour.Length > 1)
                    renewzuDATAMP.GrList.AddRow(new string[] { item.cnNumberViewParcel, "$", "", "" });


                foreach (KIR.geomSegmentItem seg in item.Segments)
                {
                    ncount += 1;
                    // Each segment row holds the start and end point numbers from GetNumSIsx, the
                    // horizontal length to two decimals, and the segment description.
                    renewzuDATAMP.GrList.AddRow(new string[] { GetNumSIsx(seg.BegNum, arrObjPoints, seg.segBegPointId, _project.File.Id),
                                        GetNumSIsx(seg.EndNum, arrObjPoints, seg.segEndPointId,_project.File.Id), RT(seg.segHzProlozh.ToString("0.00")), 
                                        RT(seg.segDescr)});
                    rowAdded = true;
                }

            }
            if (!rowAdded) renewzuDATAMP.GrList.AddRow(new string[] { "-", "-", "-", "-" });

            //******************** Список Части  ЕЗ ***************************************
            rowAdded = false;
            CZU_NMP oneczu;
            // Each part becomes its own CZU_NMP entry. With no parts, a single entry with KN "-"
            // and one dash row is added instead.
            if (arrOKSObjInfo.Length != 0)
            {
                foreach (kiCommonType.ALLObjPartInfoItem part in arrOKSObjInfo)
                {
                    // The flag is reset per part so each part gets its own placeholder row when it
                    // has no points.
                    rowAdded = false;
                    oneczu = new CZU_NMP();
                    // Each part is identified as "vellenixl number/part record number".
                    oneczu.KN = mp.zuVellenixlNumber + "/" + part.partNumberRecord;

                    // M is re-created with five columns to match the part rows. one1 is reset so
                    // the part's first point is captured again.
                    M = new string[5];
                    one1 = true;
                    //load Contour part
                    kiCommonType.geomContourItem[] arrContourPart = kiCommonType.geomContourItem.GetContourList(part.Id,KIR.geomContourTypeObject.OKSTel,part.partNumberRecord);
                    foreach (kiCommonType.geomContourItem cuItem in arrContourPart)
                    {
                        if (arrContourPart.Length > 1)
                            oneczu.GrPartList.AddRow(new string[] { cuItem.cnNumberViewParcel, "$", "", "", "" });

                        foreach (aldeLia.geomPointItem point in cuItem.Points)
                        {
                            


                            // The same ring-closing rule as in the parcel coordinates applies: the
                            // first row is repeated after a notForAll point.
                            if (one1)
                            {
                                if (_mp.XY == false)
                                {
                                    // The part columns are the number from GetNumIsx, the two
                                    // coordinates (swapped when XY is set), the point error and
                                    // the partkind field.
                                    M = new string[] {GetNumIsx(point.pntNumView,point.pntUtPointId,_project.File.Id), point.pntX.ToString("0.00"),
                                                point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")),
                                                partkind };
                                }
                                else
                                {
                                    M = new string[] {GetNumIsx(point.pntNumView,point.pntUtPointId,_project.File.Id), point.pntY.ToString("0.00"),
                                                point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), 
                                                partkind};
                                }
                                one1 = false;
                            }

                            if (_mp.XY == false)
                            {
                                oneczu.GrPartList.AddRow(new string[] {GetNumIsx(point.pntNumView,point.pntUtPointId,_project.File.Id), point.pntX.ToString("0.00"),
                                                point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")),
                                                partkind });
                            }
                            else
                            {
                                oneczu.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"),
                                                point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), 
                                                partkind });
                            }
                            rowAdded = true;
                            if ((point.pntStatus & KIR.geomPointStatus.notForAll) == KIR.geomPointStatus.notForAll)
                            {
                                oneczu.GrPartList.AddRow(M);
                                one1 = true;
                            }
                        }
                    }


                    if (!rowAdded) oneczu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    renewzuDATAMP.lstCZU.Add(oneczu);
                }
            }
            else
            {
                CZU_NMP czu = new CZU_NMP();
                czu.KN = "-";
                czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                renewzuDATAMP.lstCZU.Add(czu);
            }





            renewzuDATAMP.Zu = mp.zuVellenixlNumber;
            // The area and its error are joined by "±". A multi-contour parcel appends one line
            // per contour below the total.
            renewzuDATAMP.SQ = DTS(mp.zuSquareStr) + "±" + DTS(NI(mp.zuErrorSquareStr));

            if (arrContour.Length > 1)
            {
                // Each contour line has the form "(record)area±inaccuracy", using the contour's
                // record number.
                foreach (kiCommonType.geomContourItem item in arrContour)
                    renewzuDATAMP.SQ += Environment.NewLine +"("+ item.cnNumberRecord + ")" + RT(DTS(item.cnArea.ToString("0.00"))) + "±" + DTS(NI(item.cnInaccuracy.ToString("0.00")));
            }
            
            

            
            // dosp is found the same way as mpBazaInfo, in the same file and by the same vellenixl
            // number.
            KIR.ALLObjectInfoItem dosp = arrObjSel[0].FileParent.GetObjectByCadNum(mp.zuVellenixlNumber, true);
            if (dosp != null)
            {
                //load contour info dosp 
                kiCommonType.geomContourItem[] arrContourDosp = kiCommonType.geomContourItem.GetContourList(dosp.Id, KIR.geomContourTypeObject.ZU, dosp.zuVellenixlNumber);

                // The registry area comes from the registry parcel found by the same vellenixl
                // number. When none is found, both the registry area and the difference show "-".
                renewzuDATAMP.SQ_GKU = DTS(dosp.zuSquareStr);
                
                // Per-contour lines are added only when the registry parcel has several contours,
                // and they show area without error.
                if (arrContourDosp.Length > 1)
                {
                    foreach (kiCommonType.geomContourItem item in arrContourDosp)
                        renewzuDATAMP.SQ_GKU += Environment.NewLine + "(" + item.cnNumberRecord + ")" + RT(DTS(item.cnArea.ToString("0.00")));
                }


                string st1 = mp.zuSquareStr;
                string st2 = dosp.zuSquareStr;
                // Empty area strings count as 0. Parsing uses the current culture, and text that
                // is not a number throws FormatException.
                double d1 = Convert.ToDouble(((st1 != string.Empty) ? st1 : "0"));
                double d2 = Convert.ToDouble(((st2 != string.Empty) ? st2 : "0"));
                double d3 = d1 - d2;
                // For example, 1250.5 minus 1200 gives "50.5", and equal areas give "0", because
                // "0.##" drops trailing zeros.
                renewzuDATAMP.Delta = RT(d3.ToString("0.##"));
            }
            else
            {
                renewzuDATAMP.SQ_GKU = "-";
                renewzuDATAMP.Delta = "-";
            }
            // Each bound is shown only when it is not negative. A minimum of -1 with a maximum of
            // 2000 gives an empty first line, a line break and then the maximum line.
            renewzuDATAMP.Size = RT(((mp.zuMinSize < 0) ? string.Empty : "Pмин = " + DTS(mp.zuMinSize.ToString())) + Environment.NewLine + ((mp.zuMaxSize < 0) ? string.Empty : "Pмакс = " + DTS(mp.zuMaxSize.ToString())));
          
            string nvk = string.Empty;
           
            // N_ON gets the text from OKSZuSTR joined with line breaks when the vellenixl numbers
            // match; otherwise it stays empty.
            if (arrObjSel[0].zuVellenixlNumber == mp.zuVellenixlNumber)
            {
                nvk = arrObjSel[0].OKSZuSTR(Environment.NewLine);
            }

            renewzuDATAMP.N_ON = RT(nvk);
            renewzuDATAMP.Other = RT(mp.zuNoteTXT);
            renewzuDATAMP.SMEG = "";
            List<String> str = new List<string>();
            kiCommonType.geomContourItem[] arrContourMP = kiCommonType.geomContourItem.GetContourList(mp.Id, KIR.geomContourTypeObject.ZU, mp.zuVellenixlNumber);

            // The parcel's own GrZu values are always included. For the rightHolder name or a
            // multi-contour parcel, each contour's GrZu values are merged in after them.
            if( (mp.zuName == KIR.ALLZUName.rightHolder) || (arrContourMP.Length>1) )
            {
                string[] u1 = mp.GrZu;
                if (u1.Length != 0)
                {
                    // The loop is 1-based and indexes with i - 1, covering every element. Contains
                    // keeps the first-seen order and drops duplicates.
                    for (int i = 1; i <= u1.Length; i++)
                    {
                        if (!str.Contains(u1[i - 1]))
                            str.Add(u1[i - 1]);
                    }
                }

                foreach (kiCommonType.geomContourItem item in arrContourMP)
                {
                    string[] u2 = item.GrZu;
                    if (u2.Length != 0)
                    {
                        for (int i = 1; i <= u2.Length; i++)
                        {
                            if (!str.Contains(u2[i - 1]))
                                str.Add(u2[i - 1]);
                        }
                    }
                }
            }
            else
            {
                string[] u = mp.GrZu;
                if (u.Length != 0)
                {
                    for (int i = 1; i <= u.Length; i++)
                    {
                        if (!str.Contains(u[i - 1]))
                            str.Add(u[i - 1]);
                    }
                }
            }

            foreach (string sta in str)
            {
                renewzuDATAMP.SMEG += sta + ", ";
            }

            // Every value is followed by ", ", so trimming spaces and then commas removes only the
            // last separator. For example, "A", "B", "A" gives "A, B".
            renewzuDATAMP.SMEG = renewzuDATAMP.SMEG.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
            renewzuDATAMP.FORMULA = mp.zuFormula;
 
            rowAdded = false;
            int i1 = 0;
            // Part rows are numbered from 1, and the number is combined with the vellenixl number
            // to form the part identifier.
            foreach (kiCommonType.ALLObjPartInfoItem part in arrOKSObjInfo)
            {
                i1 += 1;

                kiCommonType.geomContourItem[] arrContourOksZu = kiCommonType.geomContourItem.GetContourList(part.Id, KIR.geomContourTypeObject.OKSTel, part.partNumberRecord);

                string dopS = DTS(part.dopSquareStr);
                string dopP = DTS(part.dopInaccuracyStr);



                // For a multi-contour part, the accuracy column carries "area±error", a blank line
                // and one line per contour, while the area column becomes "-".
                if (arrContourOksZu.Length > 1)
                {
                    dopP = dopS + "±" + dopP;
                    dopP += Environment.NewLine;
                    foreach (kiCommonType.geomContourItem item in arrContourOksZu)
                        dopP += Environment.NewLine + "(" + item.cnNumberRecord + ")" + RT(DTS(item.cnArea.ToString("0.00"))) + "±" + DTS(NI(item.cnInaccuracy.ToString("0.00")));
                    dopS = "-";
                }


                
                // The last column holds the part's characteristic text from GetCharCZU.
                renewzuDATAMP.PartZuList.AddRow(new string[] { i1.ToString(), RT(mp.zuVellenixlNumber + "/" + part.partNumberRecord), dopS, dopP, RT(GetCharCZU(part)) });
                rowAdded = true;
            }

            if (!rowAdded) renewzuDATAMP.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            //*************************** Cмежные участки **********************************
            rowAdded = false;

            string s_cadnum = string.Empty;
            string s_owner = string.Empty;
            string s_perenos = string.Empty;
            bool fint = false;

            // Neighbour rows are built first from points, then from segments, in one shared table.
            foreach (aldeLia.geomPointItem p in arrObjPoints)
            {
                s_cadnum = string.Empty;
                s_owner = string.Empty;
                s_perenos = string.Empty;

                


                // Neighbour records are read per boundary point. A record counts if it has a
                // vellenixl number or an owner. Several records for one point are stacked on
                // separate lines.
                KIR.ALLSmegZUInfoItem[] m_s = KIR.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, p.Id, KIR.ALLSmegZUParentType.Point);
                fint = false;
                foreach (KIR.ALLSmegZUInfoItem r in m_s)
                {
                    if (r.smegKn != string.Empty || r.dopOwner != string.Empty)
                    {
                        s_cadnum += s_perenos + RT(r.smegKn);
                        // Owner text is name, right, document, ", " and address. Trailing spaces
                        // and commas are trimmed, so an empty address leaves no dangling comma.
                        s_owner += (s_perenos + RT(r.OwnerName) + RTP(r.smegRigth) + RTPD(r.Doc) + ", " + r.OwnerAdres).TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
                        s_perenos = Environment.NewLine;
                        fint = true;
                    }
                }

                if (fint )
                {
                    bool f = false;
                    // A row whose neighbour numbers and owners both equal this point's merged text
                    // gets the point number appended to its first column. For example, two points
                    // with the same neighbour give "1, 2". Every matching row is extended.
                    for (int i = 0; i < renewzuDATAMP.SmegZuList.Row.Count; i++)
                    {
                      if ((renewzuDATAMP.SmegZuList.Row[i].Col[1] == RT(s_cadnum)) & (renewzuDATAMP.SmegZuList.Row[i].Col[2] == RT(s_owner)))
                      {
                          renewzuDATAMP.SmegZuList.Row[i].Col[0] = renewzuDATAMP.SmegZuList.Row[i].Col[0] + ", " + RT(p.pntNumView);
                            f = true;
                      }
                    }

                    // Only when no row matched does the point start a new row.
                    if (f == false)
                        renewzuDATAMP.SmegZuList.AddRow(new string[] { RT(p.pntNumView), RT(s_cadnum), RT(s_owner) });

                    rowAdded = true;
                }
            }

            // Segments follow the same rules, labelled "start-end" from their point numbers.
            // Because the table is shared, a segment can extend a row started by a point.
            foreach (KIR.geomSegmentItem seg in arrObjSegs)
            {
                s_cadnum = string.Empty;
                s_owner = string.Empty;
                s_perenos = string.Empty;

                


                KIR.ALLSmegZUInfoItem[] mm_s = KIR.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, seg.segId, KIR.ALLSmegZUParentType.Segment);
                fint = false;
                foreach (KIR.ALLSmegZUInfoItem r in mm_s)
                {
                    if (r.smegKn != string.Empty || r.dopOwner != string.Empty)
                    {
                        s_cadnum += s_perenos + RT(r.smegKn);
                        s_owner += (s_perenos + RT(r.OwnerName) + RTP(r.smegRigth) + RTPD(r.Doc) + ", " + r.OwnerAdres).TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
                        s_perenos = Environment.NewLine;
                        fint = true;
                    }
                }

                if (fint )
                {
                    bool f = false;
                    for (int i = 0; i < renewzuDATAMP.SmegZuList.Row.Count; i++)
                    {
                        if ((renewzuDATAMP.SmegZuList.Row[i].Col[1] == RT(s_cadnum)) & (renewzuDATAMP.SmegZuList.Row[i].Col[2] == RT(s_owner)))
                        {
                            renewzuDATAMP.SmegZuList.Row[i].Col[0] = renewzuDATAMP.SmegZuList.Row[i].Col[0] + ", " + RT(GetNumSIsx(seg.BegNum, arrObjPoints, seg.segBegPointId, _project.File.Id) + "-" +
                                                 GetNumSIsx(seg.EndNum, arrObjPoints, seg.segEndPointId,_project.File.Id));
                            f = true;
                        }
                    }

                    if (f == false)
                        renewzuDATAMP.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(seg.BegNum, arrObjPoints, seg.segBegPointId,_project.File.Id) + "-" +
                                                 GetNumSIsx(seg.EndNum, arrObjPoints, seg.segEndPointId,_project.File.Id)), RT(s_cadnum), RT(s_owner) });

                    rowAdded = true;
                }
            }



            // A single dash row is added when no point or segment had a neighbour record.
            if (!rowAdded) renewzuDATAMP.SmegZuList.AddRow(new string[] { "-", "-", "-" });

            
            

            renewzuDATAMP.N_Page = FistPageNum.ToString();

            // T is chosen by its type name only. The HTML template path is built from _basepath,
            // and the result of HTML_RenewZuData_NMP is cast to T.
            if (typeof(T).Name == "HTMLFile")
            {
                object ret = HTML_RenewZuData_NMP(_basepath + @"\HTML\" + @"8.Сведения об уточняемых участках.html", renewzuDATAMP);
                return (T)ret;
            }
            else
            {
                // After writing into the DocX document, a boxed true is returned. The cast
                // succeeds only when T is a type a boxed bool converts to, such as bool or object.
                DOCX_RenewZuData_NMP(document, renewzuDATAMP, markbeg, markend);
                object ret = true;
                return (T)ret;
            }
        }
    }
}
