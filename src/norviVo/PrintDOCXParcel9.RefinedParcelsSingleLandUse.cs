/*
 * Collects the data for the first selected object into a RenewZuData_NMP record. Depending on the
 * type argument T, it then either renders that record with an HTML template or writes it into the
 * given DOCX document. The single method fills the record in fixed stages: coordinate rows for
 * every child object, segment rows, point tables for each part, area and size text, a deduplicated
 * label list, a summary row per part, and neighbour rows keyed by point or segment. Each table
 * gets a row of dashes when its stage produced nothing. The flag write is reused across stages and
 * reset between them, while cnt and PntArr carry the first point of the current contour until a
 * point flagged ptHead closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using garveRo;
using alvaVel;
using kiCommonType;
using aldeLia;
using Novacode;
using System.Drawing;
using Microsoft.VisualBasic;

namespace norviVo
{
    partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Печать сведений об уточняемом участке (ЗУ МП или ЕЗП)
        /// </summary>
        public T DOCX_PrintRenewZuDataMPEZP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Every stage below appends to this one record, and nothing reaches the output until
            // the final branch.
            RenewZuData_NMP rManyZU = new RenewZuData_NMP();

            bool write = false;
            // Only the first selected object is used, and an empty arrObjSel throws
            // IndexOutOfRangeException here. Its children supply the contours whose points and
            // segments fill the tables.
            ALLObjectInfoItem[] arrObjChild = arrObjSel[0].GetChildList(true);
            ALLObjectInfoItem zu = arrObjSel[0];
            ALLObjPartInfoItem[] arrObjPart = zu.GetPartList();
            
            string X = String.Empty;
            string Y = String.Empty;
            string XDr = String.Empty;
            string YDr = String.Empty;
            string NUM = String.Empty;
            write = false;

            // count restarts for each child and is compared with that child's point count so no
            // separator follows its last point. cnt is true whenever the next point opens a new
            // contour.
            int  count=0;
            bool cnt = true;
            int head = 0;
            cnt = true;
            //Заполнение координат
            foreach (ALLObjectInfoItem child in arrObjChild)
            {
                count = 0;
                head++;
                // The file's source points are fetched once per child, so a point that references
                // one through pntUtPointId can borrow its number and coordinates.
                var arrUtPoints = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, child.zuVellenixlNumber);
                var arrPoints = geomPointItem.GetObjectPoints(child.Id, true);
                string[] PntArr = new string[8];
                foreach (geomPointItem point in arrPoints)
                {
                    // Zone and coordinate system are overwritten for every point, so the values
                    // from the last point processed remain. Zu_Zone is replaced again further
                    // down.
                    var cnt1 = geomContourItem.GetContourByPoint(point.Id, child.zuVellenixlNumber);
                    rManyZU.Zu_Zone = cnt1.cnNumZone;
                    rManyZU.Zu_Sk = cnt1.cnSystemCoordinat;

                    NUM = point.pntNumView;
                    // An unlinked point prints its own coordinates in the first pair of columns
                    // and leaves the second pair empty.
                    if (point.pntUtPointId <= 0)
                    {
                        YDr = string.Empty;
                        XDr = string.Empty;
                        X = point.pntX.ToString("0.00");
                        Y = point.pntY.ToString("0.00");
                    }
                    else
                    {
                        // A linked point shows the referenced source point's coordinates and
                        // number in the first pair. If several source points share that Id the
                        // last match wins, and if none matches, X and Y stay empty. The point's
                        // own coordinates go to the second pair with the axes exchanged, YDr
                        // taking pntX.
                        X = string.Empty;
                        Y = string.Empty;
                        foreach (geomPointItem upoint in arrUtPoints)
                        {
                            if (upoint.Id == point.pntUtPointId)
                            {
                                X = upoint.pntX.ToString("0.00");
                                Y = upoint.pntY.ToString("0.00");
                                NUM = upoint.pntNumView;
                            }
                        }
                        YDr = point.pntX.ToString("0.00");
                        XDr = point.pntY.ToString("0.00");
                    }

                    // An unlinked point without the ptInside flag overrides the branch above: the
                    // first pair is blanked and its coordinates move to the second pair.
                    if (point.pntUtPointId <= 0 & (point.pntStatus & geomPointStatus.ptInside) != geomPointStatus.ptInside)
                    {
                        X = string.Empty;
                        Y = string.Empty;
                        YDr = point.pntX.ToString("0.00");
                        XDr = point.pntY.ToString("0.00");
                    }
                    // At the first point of a contour its row is kept in PntArr so it can be
                    // repeated when the contour closes. _mp.XY swaps both coordinate pairs in
                    // every row built here.
                    if (cnt)
                    {
                        if (!_mp.XY)
                        {
                            PntArr = new string[]{NUM, RT(X), RT(Y),RT(YDr),RT( XDr),RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText)};
                        }
                        else
                        {
                            PntArr = new string[]{NUM, RT(Y), RT(X), RT(XDr), RT(YDr), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText)};
                        }
                        cnt = false;

                        // The child's number followed by "$" forms a heading row, added only
                        // before the child's first point.
                        if (count == 0) rManyZU.PointList.AddRow(new string[] { child.zuVellenixlNumber, "$", "", "", "", "", "", "" });

                    }
                    count++;
                    if (!_mp.XY)
                    {
                        rManyZU.PointList.AddRow(new string[]{NUM, RT(X), RT(Y), RT(YDr),RT( XDr),RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText)});
                    }
                    else
                    {
                        rManyZU.PointList.AddRow(new string[]{NUM, RT(Y), RT(X), RT(XDr), RT(YDr), RT(point.pntMethodText), RT(point.pntFormula), RT(point.pntKindText) });
                    }
                    write = true;
                    // A ptHead point ends a contour: the stored first row is appended again and
                    // the next point starts a new snapshot. Example: points 1, 2, 3 with 3 flagged
                    // give the rows heading, 1, 2, 3, 1.
                    if ((point.pntStatus & geomPointStatus.ptHead) == geomPointStatus.ptHead)
                    {
                        rManyZU.PointList.AddRow(PntArr);
                        cnt = true;
                    }
                    // A blank separator follows a closed contour unless it ended on the child's
                    // last point. With points 1 to 6 and ptHead on 3 and 6, one blank row appears,
                    // right after the repeat of 1.
                    if ((point.pntStatus & geomPointStatus.ptHead) == geomPointStatus.ptHead & count != arrPoints.Length)
                        rManyZU.PointList.AddRow(new string[] { "", "", "", "", "", "", "", "" });
                }
            }
            // If no child had any points, the table gets a single row of dashes.
            if (!write) rManyZU.PointList.AddRow(new string[] { "-","-","-","-","-","-","-","-" });
            write = false;

            //Заполнение грани
            head = 0;
            foreach (ALLObjectInfoItem child in arrObjChild)
            {
                // Segments are listed per child under the same kind of heading row. Endpoint
                // labels come from GetNumSIsx, using this child's points and the file Id.
                geomSegmentItem[] arrSegment = geomSegmentItem.GetObjectSegments(child.Id, true);
                geomPointItem[] arrPoints = geomPointItem.GetObjectPoints(child.Id, true);
                count = 0;
                head++;
                rManyZU.GrList.AddRow(new String[] { child.zuVellenixlNumber, "$", "", "" });

                foreach (geomSegmentItem segment in arrSegment)
                {
                    count++;
                    rManyZU.GrList.AddRow(new String[] { GetNumSIsx(segment.BegNum, arrPoints, segment.segBegPointId, _project.File.Id), GetNumSIsx(segment.EndNum, arrPoints, segment.segEndPointId, _project.File.Id), RT(segment.segHzProlozh.ToString("0.00")), RT(segment.segDescr) });
                    write = true;

                    // A segment whose start point is flagged ptHead is followed by a blank row,
                    // except for the child's last segment.
                    if (((segment.BegStatus & geomPointStatus.ptHead) == geomPointStatus.ptHead) & count != arrSegment.Length)
                        rManyZU.GrList.AddRow(new string[] { "", "", "", "" });
                }
            }
            if (!write) rManyZU.GrList.AddRow(new string[] { "-", "-", "-", "-"  });
            write = false;
            //Заполнение ЧЗУ
            if (arrObjPart.Length != 0)
            {
                foreach (ALLObjPartInfoItem arrObjPart1 in arrObjPart)
                {
                    // Each part gets its own CZU_NMP with a five-column point table, and cnt is
                    // reset per part so the closing-repeat logic starts fresh.
                    var arrPointsCZU = geomPointItem.GetObjectPartPoints(arrObjPart1.Id, true);

                    write = false;
                    CZU_NMP rCZU = new CZU_NMP();
                    rCZU.KN = arrObjPart1.partNumberRecord;
                    string[] PntArr = new string[5];
                    cnt = true;
                    foreach (geomPointItem point in arrPointsCZU)
                    {
                        if (cnt)
                        {
                            if (!_mp.XY)
                            {
                                PntArr = new String[] { point.pntNumView, point.pntX.ToString("0.00"), point.pntY.ToString("0.00"),DTN(point.pntError.ToString("0.00")), partkind};
                            }
                            else
                            {
                                PntArr = new String[] { point.pntNumView, point.pntY.ToString("0.00"), point.pntX.ToString("0.00"),DTN(point.pntError.ToString("0.00")), partkind};
                            }
                            cnt = false;
                        }
                        if (!_mp.XY)
                        {
                            rCZU.GrPartList.AddRow(new String[] { point.pntNumView, point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                        }
                        else
                        {
                            rCZU.GrPartList.AddRow(new String[] {point.pntNumView, point.pntY.ToString("0.00"), point.pntX.ToString("0.00"),DTN(point.pntError.ToString("0.00")), partkind});
                        }
                        write = true;

                        // As with the contours above, a ptHead point repeats the part's first row
                        // to close its outline.
                        if ((point.pntStatus & geomPointStatus.ptHead) == geomPointStatus.ptHead)
                        {
                            rCZU.GrPartList.AddRow(PntArr);
                            cnt = true;
                        }
                    }
                    // A part without points still gets a dash row, so every part appears in
                    // lstCZU.
                    if (!write) rCZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    rManyZU.lstCZU.Add(rCZU);
                }
            }
            else
            {
                // Without parts, lstCZU still holds one entry marked "-".
                CZU_NMP rCZU = new CZU_NMP();
                rCZU.KN = "-";

                rCZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                rManyZU.lstCZU.Add(rCZU);
            }
            // The Zu_Zone set here replaces the value left by the coordinate loop.
            rManyZU.Zu = zu.zuVellenixlNumber;
            rManyZU.Zu_Zone = RT(zu.zuNoteZON);
            // SQ starts with the object's area and its error, then gains one numbered line per
            // child. Each line holds the adjusted area with its error, or the declared area alone
            // when no adjusted value exists. Example: area 1200, error 12 and one child adjusted
            // to 600 with error 9 give "1200±12", a newline, then "(1) 600±9".
            rManyZU.SQ = DTS(zu.zuSquareStr) + "±" + DTS(NI(zu.zuErrorSquareStr));
            int NumObj = 1;
            foreach (ALLObjectInfoItem child in arrObjChild)
                rManyZU.SQ += Environment.NewLine + "(" + NumObj++ + ") " + RT(child.zuAdjustSquareStr == string.Empty?DTS(child.zuDeclaredSquareStr): DTS(child.zuAdjustSquareStr) + "±" + DTS(NI(child.zuErrorSquareStr)));
            // The comparison area comes from the first object in the parent file's list, so that
            // list must not be empty.
            rManyZU.SQ_GKU = DTS(zu.FileParent.GetObjectList(true)[0].zuSquareStr);
            string SQ = zu.zuSquareStr;
            string SQ_GKU = zu.FileParent.GetObjectList(true)[0].zuSquareStr;
            double sq = Convert.ToDouble(SQ != string.Empty ? SQ : "0");
            double sq_gku = Convert.ToDouble(SQ_GKU != string.Empty ? SQ_GKU : "0");
            double delta = sq - sq_gku;
            rManyZU.Delta = RT(delta.ToString("0.##"));
            // A negative minimum or maximum is left out, but the "\r" between them is always kept,
            // so two negatives leave only "\r".
            rManyZU.Size = RT((zu.zuMinSize< 0 ? String.Empty: "Pмин = " + DTS(zu.zuMinSize.ToString())) + "\r" + (zu.zuMaxSize<0 ? String.Empty: "Pмакс = " + DTS(zu.zuMaxSize.ToString())));
            string ON = string.Empty;
            if (arrObjPart.Length != 0)
            {
                string nl = string.Empty;
                // Realty numbers of the parts are joined with "\r". The separator takes effect
                // after the first part whether or not that part had a number, so an empty first
                // number leaves a leading "\r".
                foreach (ALLObjPartInfoItem partRow in arrObjPart)
                {
                    if (partRow.partObjectRealtyNumber != string.Empty) ON = ON + nl + partRow.partObjectRealtyNumber;
                    nl = '\r'.ToString();
                }
            }
            rManyZU.N_ON = RT(ON);
            rManyZU.Other = RT(zu.zuNoteTXT);
            rManyZU.SMEG = "";
            List<string> lst = new List<string>();
            geomContourItem[] cntr = geomContourItem.GetContourList(zu.Id, geomContourTypeObject.ctUse, zu.zuVellenixlNumber);
            // Labels come from the object itself and, when it has the AllZU_ZU name or more than
            // one use contour, from every use contour too. Duplicates are dropped and first-seen
            // order is kept, so ["A","B"] plus a contour's ["B","C"] give A, B, C.
            if (zu.zuName == ALLZUName.AllZU_ZU || cntr.Length > 1)
            {
                string[] parselabel=zu.GrZu;
                if (parselabel.Length != 0)
                {
                    for (int i = 1; i <= parselabel.Length; i++)
                        if (!lst.Contains(parselabel[i-1])) lst.Add(parselabel[i-1]);
                }
                foreach (geomContourItem c in cntr)
                {
                    string[] parselabel1=c.GrZu ;
                    if (parselabel1.Length != 0)
                    { for (int i = 1; i <= parselabel1.Length; i++)
                        if (!lst.Contains(parselabel1[i-1])) lst.Add(parselabel1[i-1]);
                    }
                }
            }
            else
            {
                string[] parselabel1=zu.GrZu;
                if (parselabel1.Length != 0)
                {
                    for (int i = 1; i <= parselabel1.Length; i++)
                        if (!lst.Contains(parselabel1[i-1])) lst.Add(parselabel1[i-1]);
                }
            }

            foreach (string C in lst)
            {
                rManyZU.SMEG += C + ", ";
            }
            // Each label was followed by ", ", so trimming spaces and then commas removes only the
            // final separator.
            rManyZU.SMEG = rManyZU.SMEG.TrimEnd(' ').TrimEnd(',');

            rManyZU.FORMULA = zu.zuFormula;
            write = false;
            int NumObjPart = 0;
            foreach (ALLObjPartInfoItem arrObjPart1 in arrObjPart)
            {
                NumObjPart++;
                geomContourItem[] cnArr = geomContourItem.GetContourList(arrObjPart1.Id, geomContourTypeObject.ctPart, arrObjPart1.partNumberRecord);
                string SQ1 = DTS(arrObjPart1.dopSquareStr);
                string SQ2 = DTS(arrObjPart1.dopInaccuracyStr);
                // For a multi-contour part, the fourth column gets the total area with its
                // inaccuracy, a blank line, then one "(record)area±inaccuracy" line per contour,
                // and the area column shows "-". Otherwise area and inaccuracy stay in their own
                // columns.
                if (cnArr.Length > 1)
                {
                    SQ2 = SQ1 + "±" + SQ2;
                    SQ2 += Environment.NewLine;
                    foreach (geomContourItem cn in cnArr)
                    {
                        SQ2 += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(DTS(cn.cnArea.ToString("0.00"))) + "±" + DTS(NI(cn.cnInaccuracy.ToString("0.00")));
                    }
                    SQ1 = "-";
                }
                // Rows are numbered from 1 in part order.
                rManyZU.PartZuList.AddRow(new string[]{NumObjPart.ToString(),RT( arrObjPart1.partNumberRecord),SQ1,SQ2,RT(GetCharCZU(arrObjPart1))});
                write = true;
            }
            if (!write) rManyZU.PartZuList.AddRow(new string[] { "-", "-", "-", "-","-" });
            write = false;
            //Заполнение смеж зу
            string KN_Smeg = string.Empty, Doc_Smeg = string.Empty, STR_SMEG = string.Empty;
            bool writedop = false;
            foreach (ALLObjectInfoItem child in arrObjChild)
            {
                geomPointItem[] arrPoints = geomPointItem.GetObjectPoints(child.Id, true);

                foreach (geomPointItem point in arrPoints)
                {
                    KN_Smeg = string.Empty;
                    Doc_Smeg = string.Empty;
                    STR_SMEG = string.Empty;
                    // Neighbour records attached to this point are merged into two multi-line
                    // texts. One holds the numbers, the other holds owner, right, document and
                    // address, with each record's trailing comma and spaces trimmed.
                    var arrSmeg = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)point.Id, ALLSmegZUParentType.Point);
                    writedop = false;
                    foreach (ALLSmegZUInfoItem row in arrSmeg)
                    {
                        // Records with neither a vellenixl number nor an owner are skipped.
                        if (row.smegKn != string.Empty || row.dopOwner != string.Empty)
                        {
                            KN_Smeg = KN_Smeg +STR_SMEG+ RT(row.smegKn);
                            Doc_Smeg += (STR_SMEG + RT(row.OwnerName) + RTP(row.smegRigth) + RTPD(row.Doc) + ", " + row.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            STR_SMEG = Environment.NewLine;
                            writedop = true;
                        }
                    }
                    if (writedop)
                    {
                        bool wrote = false;
                        // The new texts are compared with every existing row after RT, and each
                        // matching row gets this point's number appended instead of a new row.
                        // Example: a neighbour recorded on points 1, 2 and 5 ends as one row
                        // reading "1, 2, 5".
                        for(int i=0;i< rManyZU.SmegZuList.Row.Count;i++)
                        {
                            if(rManyZU.SmegZuList.Row[i].Col[1] == RT(KN_Smeg) & rManyZU.SmegZuList.Row[i].Col[2] == RT(Doc_Smeg))
                            {
                                rManyZU.SmegZuList.Row[i].Col[0] = rManyZU.SmegZuList.Row[i].Col[0] + ", " + RT(point.pntNumView);
                                wrote = true;
                            }
                        }
                        if (!wrote) rManyZU.SmegZuList.AddRow(new string[] { RT(point.pntNumView), RT(KN_Smeg), RT(Doc_Smeg) });
                        write = true;
                    }
                }

                // Segments repeat the point logic, labelling entries as begin-end numbers resolved
                // against this child's points. Because points are handled first, a neighbour at
                // point 5 and along 1-2 shares one row, "5, 1-2".
                geomSegmentItem[] segmArr = geomSegmentItem.GetObjectSegments(child.Id, true);
                foreach (geomSegmentItem segment in segmArr)
                { 
                    KN_Smeg = string.Empty;
                    Doc_Smeg = string.Empty;
                    STR_SMEG = string.Empty;
                    var arrSmeg = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)segment.segId, ALLSmegZUParentType.Segment);
                    writedop = false;
                    foreach (ALLSmegZUInfoItem row in arrSmeg)
                    {
                        if (row.smegKn != string.Empty || row.dopOwner != string.Empty)
                        {
                            KN_Smeg = KN_Smeg + STR_SMEG + RT(row.smegKn);
                            Doc_Smeg += (STR_SMEG + RT(row.OwnerName) + RTP(row.smegRigth) + RTPD(row.Doc) + ", " + row.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            STR_SMEG = Environment.NewLine;
                            writedop = true;
                        }
                    }
                    if (writedop)
                    {
                        bool wrote = false;
                        for(int i=0;i< rManyZU.SmegZuList.Row.Count;i++)
                        {
                            if(rManyZU.SmegZuList.Row[i].Col[1] == RT(KN_Smeg) & rManyZU.SmegZuList.Row[i].Col[2] == RT(Doc_Smeg))
                            {
                                rManyZU.SmegZuList.Row[i].Col[0] = rManyZU.SmegZuList.Row[i].Col[0] + ", " + RT(GetNumSIsx(segment.BegNum, arrPoints, segment.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(segment.EndNum, arrPoints, segment.segEndPointId, _project.File.Id));
                                wrote = true;
                            }
                        }
                        if (!wrote) rManyZU.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(segment.BegNum, arrPoints, segment.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(segment.EndNum, arrPoints, segment.segEndPointId, _project.File.Id)), RT(KN_Smeg), RT(Doc_Smeg) });
                        write = true;
                    }
                }

            }
            // The table gets a dash row only when no point or segment produced neighbour text.
            if (!write) rManyZU.SmegZuList.AddRow(new string[] { "-", "-", "-" });


            rManyZU.N_Page = FistPageNum.ToString();
            // The output is chosen by the type argument's simple name: HTMLFile renders the fixed
            // template under _basepath and returns that result cast to T.
            if (typeof(T).Name == "HTMLFile")
            {
                object res = HTML_RenewZuData_NMP(_basepath + "\\HTML\\8.Сведения об уточняемых участках.html", rManyZU);
                return (T)res;
            }
            else
            {
                // Otherwise the record is written into document and a boxed true is returned, so T
                // must be bool or object here. Any other T makes the cast throw
                // InvalidCastException.
                DOCX_RenewZuData_NMP(document, rManyZU, markbeg, markend);
                object res= true;
                return (T)res;
            }
        }

    }
}
