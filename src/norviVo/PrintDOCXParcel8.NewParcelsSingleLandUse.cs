/*
 * Builds a printable summary of one selected plot whose zuName is ЕЗП and renders it as HTML or
 * into a DocX document. It reads only the first selected item, then fetches its child plots and
 * its parts once. Several passes over those lists each fill one table on a single ZU_NMP: point
 * coordinates, boundary segments, parts with their points, area and size text, and neighbour
 * entries. That ZU_NMP is added to a NewZuData_NMP. The type argument T then decides whether the
 * HTML or the DocX writer receives it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Novacode;
using System.Data.SqlClient;
using System.IO;

using Microsoft.VisualBasic;

using kiCommonType;
using aldeLia;
using alvaVel;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// The result depends on T. If T's type name is "HTMLFile", the value from
        /// HTML_NewZuData_NMP is cast to T. Otherwise the document is filled and a boxed true is
        /// cast to T, so T must then be bool or object or the cast throws.
        /// </summary>
        public T DOCX_PrintNewZuDataMPEZP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            NewZuData_NMP objInfo = new NewZuData_NMP();
            bool isPrint = false;
            // Only the first selected item is used, and an empty array throws here before anything
            // is built.
            ALLObjectInfoItem objSel = arrObjSel[0];

            // The child list and part list are fetched once and reused by every pass below, so all
            // tables describe the same set of plots and parts.
            ALLObjectInfoItem[] objChildSel = objSel.GetChildList(true);
            ALLObjPartInfoItem[] objParentSel = objSel.GetPartList();

            // For any other zuName, objInfo.lstZU stays empty but the page number is still set and
            // the output is still rendered.
            if (objSel.zuName == ALLZUName.ЕЗП)
            {
                ZU_NMP zu1 = new ZU_NMP();
                zu1.KN_ZON = String.Empty;
                zu1.KN_SK = String.Empty;

                isPrint = false;
                // tmpStr keeps the first point row of the current contour, so it can be written
                // again at the end to close the ring.
                string[] tmpStr = new string[6];
                bool isFirstLimit = true;   
                int numstr = 0;
                int numZU = 0;
                zu1.ZU_DOP = "-";
                zu1.ZU_SMEG = "";

                List<string> objGrY = new List<string>();
                if (objSel.zuName == ALLZUName.ЕЗП)
                {
                    string[] lstGroupZU = objSel.GrZu;
                    if (lstGroupZU.Length > 0)
                        for (int f = 1; f <= lstGroupZU.Length; f++)
                            if (!objGrY.Contains(lstGroupZU[f - 1]))
                                objGrY.Add(lstGroupZU[f - 1]);
                }
                foreach (var lst in objGrY)
                    zu1.ZU_SMEG += lst + ", ";
                zu1.ZU_SMEG = zu1.ZU_SMEG.TrimEnd(' ').TrimEnd(',');
                zu1.ZU_FORMULA = objSel.zuFormula;
                zu1.ZU_ISX = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(objSel.Id, ALLICFileType.ЗУ));
                // First pass: the coordinate table. Each child plot gets a header row, then one
                // row per point, and each contour is closed by repeating its first point.
                foreach (ALLObjectInfoItem zu in objChildSel)
                {
                    geomPointItem[] pnt = geomPointItem.GetObjectPoints(zu.Id, true);
                    isFirstLimit = true;
                    numstr = 0;
                    numZU++;
                    foreach (geomPointItem point in pnt)
                    {
                        geomContourItem contour = geomContourItem.GetContourByPoint(point.Id, "-");
                        // Zone and coordinate system are overwritten for every point, so they end
                        // with the contour of the last point processed, or stay empty when there
                        // are no points.
                        zu1.KN_ZON = contour.cnNumZone;
                        zu1.KN_SK = contour.cnSystemCoordinat;
                        if (isFirstLimit)
                        {
                            // _mp.XY swaps the order of the X and Y columns, and the same swap is
                            // applied to every coordinate row built in this method.
                            if (!_mp.XY)
                                tmpStr = new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) };
                            else
                                tmpStr = new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) };
                            isFirstLimit = false;
                            // numstr is reset per plot and is still 0 only at the plot's first
                            // point. So the header row with the vellenixl number and the "$"
                            // marker appears once per plot, not once per contour.
                            if (numstr == 0)
                                zu1.PointListM6.AddRow(new string[] { zu.zuVellenixlNumber, "$", "", "", "", "" });
                        }
                        numstr++;
                        if (!_mp.XY)
                            zu1.PointListM6.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) });
                        else
                            zu1.PointListM6.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) });
                        isPrint = true;
                        // A point flagged Conturn ends a contour. Its saved first row is appended,
                        // and the next point starts a new contour. Points 1, 2, 3 with 3 flagged
                        // give rows 1, 2, 3, 1.
                        if ((point.pntStatus & geomPointStatus.Conturn) == geomPointStatus.Conturn)
                        {
                            zu1.PointListM6.AddRow(tmpStr);
                            isFirstLimit = true;
                        }
                        // A blank row separates contours inside a plot, but is skipped after the
                        // plot's last point. For a plot with two 4-point contours, a blank row
                        // follows point 4 (4≠8) but not point 8.
                        if ((point.pntStatus & geomPointStatus.Conturn) == geomPointStatus.Conturn && numstr != pnt.Length)
                            zu1.PointListM6.AddRow(new string[] { "", "", "", "", "", "" });
                    }
                }
                // A dash row stands in when no child plot has any point, which includes having no
                // children at all.
                if (!isPrint)
                    zu1.PointListM6.AddRow(new string[] { "-", "-", "-", "-", "-", "" });

                isPrint = false;
                numZU = 0;
                // Second pass: the segment table, with a header row per plot followed by one row
                // per segment.
                foreach (ALLObjectInfoItem zu in objChildSel)
                {
                    geomSegmentItem[] objSEGM = geomSegmentItem.GetObjectSegments(zu.Id, true);
                    geomPointItem[] pnt = geomPointItem.GetObjectPoints(zu.Id, true);
                    numstr = 0;
                    numZU++;
                    // numstr was just reset, so the header row is always added, even for a plot
                    // with no segments.
                    if (numstr == 0)
                        zu1.GrList.AddRow(new string[] { zu.zuVellenixlNumber, "$", "", "" });
                    foreach (geomSegmentItem segm in objSEGM)
                    {
                        numstr++;
                        zu1.GrList.AddRow(new string[] { GetNumSIsx(segm.BegNum, pnt, segm.segBegPointId, _project.File.Id), GetNumSIsx(segm.EndNum, pnt, segm.segEndPointId, _project.File.Id), segm.segHzProlozh.ToString("0.00"), RT(segm.segDescr) });
                        isPrint = true;
                        // The separator after a contour-ending segment is decided by comparing the
                        // segment count so far with the plot's point count.
                        if ((segm.BegStatus & geomPointStatus.Conturn) == geomPointStatus.Conturn && numstr != pnt.Length)
                            zu1.GrList.AddRow(new string[] { "", "", "", "" });
                    }
                }
                if (!isPrint)
                    zu1.GrList.AddRow(new string[] { "-", "-", "-", "-" });

                #region plrt2
                // Third pass: each part gets its own CZU_NMP. Its point list is built like the
                // coordinate table, but with five columns, partkind last, and no header or
                // separator rows.
                if (objParentSel.Length != 0)
                {
                    foreach (ALLObjPartInfoItem part in objParentSel)
                    {
                        isPrint = false;
                        CZU_NMP czu12 = new CZU_NMP();
                        czu12.KN = part.partNumberRecord;

                        tmpStr = new string[5];
                        isFirstLimit = true;


                        geomPointItem[] pnt = geomPointItem.GetObjectPartPoints(part.Id, true);
                        foreach (geomPointItem point in pnt)
                        {
                            if (isFirstLimit)
                            {
                                if (!_mp.XY)
                                    tmpStr = new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind };
                                else
                                    tmpStr = new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind };
                                isFirstLimit = false;
                            }
                            if (!_mp.XY)
                                czu12.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                            else
                                czu12.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                            isPrint = true;
                            if ((point.pntStatus & geomPointStatus.Conturn) == geomPointStatus.Conturn)
                            {
                                czu12.GrPartList.AddRow(tmpStr);
                                isFirstLimit = true;
                            }
                        }
                        if (!isPrint)
                            czu12.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                        zu1.lstCZU.Add(czu12);
                    }
                }
                else
                {
                    // With no parts, a single placeholder part with KN "-" and a dash row is
                    // added, so the output always has at least one part entry.
                    CZU_NMP czuv = new CZU_NMP();
                    czuv.KN = "-";
                    czuv.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    zu1.lstCZU.Add(czuv);
                }
                #endregion plrt2



                #region 22

                // The RealList table always holds just this one dash row.
                zu1.RealList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                zu1.KN = RT(objSel.zuVellenixlNumber);
                zu1.Adres = RT(objSel.zuAddressView);

                zu1.Kat = RT(new dictCategoryCodeFull().GetValueByCode(objSel.zuCategoryCode));

                bool isNot = false;

                // Null or empty zuUtilizationByDoc switches RI to the permitted use plus the
                // dictionary text for the utilization code, on two lines. Otherwise the document
                // text is used alone.
                if (String.IsNullOrEmpty(objSel.zuUtilizationByDoc))
                    isNot = true;
                if (isNot)
                {
                    string untext = new dictUtilizationCode(objSel.zuUtilizationCode).GetValueByCode(objSel.zuUtilizationCode);
                    zu1.RI = RT(objSel.zuPermisUse + Environment.NewLine + untext);
                }
                else
                    zu1.RI = RT(objSel.zuUtilizationByDoc);


                // If the adjusted area string is empty, SQ is the declared area alone; otherwise
                // it is adjusted area ± error. Each child's area is then appended on its own line,
                // numbered from 1, as "(1) …", "(2) …".
                zu1.SQ = RT(objSel.zuAdjustSquareStr == String.Empty ? DTS(objSel.zuDeclaredSquareStr) : DTS(objSel.zuAdjustSquareStr) + "±" + DTS(NI(objSel.zuErrorSquareStr)));
                numZU = 1;
                foreach (ALLObjectInfoItem zu in objChildSel)
                {
                    zu1.SQ += Environment.NewLine + "(" + (numZU++) + ") " + RT(zu.zuAdjustSquareStr == String.Empty ? DTS(zu.zuDeclaredSquareStr) : DTS(zu.zuAdjustSquareStr) + "±" + DTS(NI(zu.zuErrorSquareStr)));
                }


                // A negative minimum or maximum is left out. The "\r" separator is always written,
                // even when one or both parts are empty.
                zu1.Size = RT((objSel.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(objSel.zuMinSize.ToString())) + "\r"
                    + (objSel.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(objSel.zuMaxSize.ToString())));



                string obRight = string.Empty;
                // Non-empty realty numbers of the parts are joined with newlines into N_ON.
                if (objParentSel.Length > 0)
                {
                    string NLine = string.Empty;
                    foreach (ALLObjPartInfoItem part in objParentSel)
                    {
                        if (part.partObjectRealtyNumber != String.Empty)
                        {
                            obRight += NLine + part.partObjectRealtyNumber;
                        }
                        NLine = Environment.NewLine;
                    }
                }
                zu1.N_ON = RT(obRight);
                zu1.Other = RT(objSel.zuNoteTXT);
                isPrint = false;
                int num = 0;
                // PartZuList gets one row per part, numbered from 1 in part order.
                foreach (ALLObjPartInfoItem part in objParentSel)
                {
                    num++;
                    geomContourItem[] cnt = geomContourItem.GetContourList(part.Id, geomContourTypeObject.Part, part.partNumberRecord);
                    string sq1 = DTS(part.dopSquareStr);
                    string pl1 = DTS(part.dopInaccuracyStr);

                    // For a part with more than one contour, the area column becomes "-". The
                    // accuracy column then holds total area ± inaccuracy, a blank line, and each
                    // contour as "(n)area±inaccuracy". With one contour or none, area and
                    // inaccuracy stay in separate columns.
                    if (cnt.Length > 1)
                    {
                        pl1 = sq1 + "±" + pl1;
                        pl1 += Environment.NewLine;
                        foreach (geomContourItem contour in cnt)
                            pl1 += Environment.NewLine + "(" + contour.cnNumberRecord.ToString() + ")" + RT(DTS(contour.cnArea.ToString("0.00"))) + "±" + DTS(NI(contour.cnInaccuracy.ToString("0.00")));
                        sq1 = "-";
                    }
                    zu1.PartZuList.AddRow(new string[] { num.ToString(), RT(part.partNumberRecord), sq1, pl1, RT(GetCharCZU(part)) });
                    isPrint = true;
                }
                if (!isPrint)
                    zu1.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                #endregion 22


                isPrint = false;
                string storSend = string.Empty;
                string objOwner = string.Empty;
                string objSMEG = string.Empty;
                bool isBord;
                // Fourth pass: the neighbour table, built from entries attached to every point and
                // then every segment of each child plot. Lookups use the first selected item's
                // FileParent.
                foreach (ALLObjectInfoItem newZU in objChildSel)
                {
                    #region --  igrekpryam
                    geomPointItem[] pnt = geomPointItem.GetObjectPoints(newZU.Id, true);
                    foreach (geomPointItem point in pnt)
                    {
                        storSend = string.Empty;
                        objOwner = string.Empty;
                        objSMEG = string.Empty;
                        ALLSmegZUInfoItem[] objSMEG_ = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, point.Id, ALLSmegZUParentType.Point);
                        isBord = false;
                        foreach (ALLSmegZUInfoItem sm in objSMEG_)
                        {
                            // A neighbour entry counts only if it has a vellenixl number or an
                            // owner. Entries with both empty are ignored, and if all are empty the
                            // point adds no row.
                            if (sm.smegKn != String.Empty || sm.dopOwner != String.Empty)
                            {
                                // objSMEG is empty for the first qualifying entry and "\r" after
                                // it, so several neighbours are joined by "\r" in both columns.
                                // The trim removes the trailing ", " left when the address is
                                // empty.
                                storSend += objSMEG + RT(sm.smegKn);
                                objOwner += (objSMEG + RT(sm.OwnerName) + RTP(sm.smegRigth) + RTPD(sm.Doc) + ", " + sm.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                                objSMEG = "\r";
                                isBord = true;
                            }
                        }
                        if (isBord)
                        {
                            bool isv = false;
                            // Rows are merged by content. If a row already has the same neighbour
                            // and owner text, this point's number is appended to its first column
                            // instead of adding a row. Points 5 and 6 with the same neighbour give
                            // one row "5, 6".
                            for (int loop = 0; loop < zu1.SmegZuList.Row.Count; loop++)
                            {
                                if (zu1.SmegZuList.Row[loop].Col[1] == RT(storSend) & zu1.SmegZuList.Row[loop].Col[2] == RT(objOwner))
                                {
                                    zu1.SmegZuList.Row[loop].Col[0] += ", " + RT(point.pntNumView);
                                    isv = true;
                                }
                            }
                            if (!isv)
                                zu1.SmegZuList.AddRow(new string[] { RT(point.pntNumView), RT(storSend), RT(objOwner) });
                            isPrint = true;
                        }
                    }
                    #endregion
                    #region --  igrekpryam
                    // Segments go through the same gathering and merging as points, so one row can
                    // mix point numbers and segment labels.
                    geomSegmentItem[] objSEGM = geomSegmentItem.GetObjectSegments(newZU.Id, true);
                    foreach (geomSegmentItem segm in objSEGM)
                    {
                        storSend = string.Empty;
                        objOwner = string.Empty;
                        objSMEG = string.Empty;
                        ALLSmegZUInfoItem[] objSMEG_ = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, segm.segId, ALLSmegZUParentType.Segment);
                        isBord = false;
                        foreach (ALLSmegZUInfoItem sm in objSMEG_)
                        {
                            if (sm.smegKn != String.Empty || sm.dopOwner != String.Empty)
                            {
                                storSend += objSMEG + RT(sm.smegKn);
                                objOwner += (objSMEG + RT(sm.OwnerName) + RTP(sm.smegRigth) + RTPD(sm.Doc) + ", " + sm.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                                objSMEG = "\r";
                                isBord = true;
                            }
                        }
                        if (isBord)
                        {

                            bool isv = false;
                            for (int loop = 0; loop < zu1.SmegZuList.Row.Count; loop++)
                            {
                                if (zu1.SmegZuList.Row[loop].Col[1] == RT(storSend) & zu1.SmegZuList.Row[loop].Col[2] == RT(objOwner))
                                {
                                    // A segment is labelled "begin-end", using GetNumSIsx for both
                                    // end points against this plot's point array.
                                    zu1.SmegZuList.Row[loop].Col[0] += ", " + RT(GetNumSIsx(segm.BegNum, pnt, segm.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(segm.EndNum, pnt, segm.segEndPointId, _project.File.Id));
                                    isv = true;
                                }
                            }
                            if (!isv)
                                zu1.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(segm.BegNum, pnt, segm.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(segm.EndNum, pnt, segm.segEndPointId, _project.File.Id)), RT(storSend), RT(objOwner) });
                            isPrint = true;
                        }
                    }
                    #endregion
                }
                // A dash row stands in when no point or segment has a qualifying neighbour entry.
                if (!isPrint)
                    zu1.SmegZuList.AddRow(new string[] { "-", "-", "-" });
                #region plrt1
                // The one built ZU_NMP becomes the only entry in lstZU.
                objInfo.lstZU.Add(zu1);
                #endregion plrt1
            }

            objInfo.N_Page = FistPageNum.ToString();
            // The output format is chosen by comparing T's runtime name with "HTMLFile". The HTML
            // path reads its template from the HTML folder under _basepath and does not touch
            // document.
            if (typeof(T).Name == "HTMLFile")
            {
                object returnValue = HTML_NewZuData_NMP(_basepath + @"\HTML\5.Сведения об образуемых участках.html", objInfo);
                return (T)returnValue;
            }
            else
            {
                // The DocX path writes into the given document, passing markbeg and markend
                // through, then reports success as true.
                DOCX_NewZuData_NMP(document, objInfo, markbeg, markend);
                object returnValue = true;
                return (T)returnValue;
            }
        }
    }
}
