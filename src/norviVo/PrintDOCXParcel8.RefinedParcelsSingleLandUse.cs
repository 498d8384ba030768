/*
 * Builds one RenewZuData_NMP record for a refined land plot and hands it either to an HTML
 * renderer or to a DOCX writer. Everything comes from the first selected object: its children
 * supply the point, segment and neighbour tables, and its parts supply the part-boundary tables
 * and the parts summary. Every table that ends up with no data rows gets a single row of dashes.
 * Scalar fields such as the area text, area delta, size limits and zone list are filled between
 * the tables, and the page number is set last, just before the output branch.
 */
using norviVo;
using kiCommonType;
using aldeLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Novacode;
using System.Windows.Forms;

namespace norviVo
{
    //КПТ10 Раздел 8 Сведения об уточняемых участках
    //Печать части таблицы
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Only arrObjSel[0] is read, so the array must hold at least one item. When _mp.XY is set,
        /// each coordinate pair in the point and part tables is written Y first. On the DOCX path
        /// the boxed true is cast to T, so T must be bool or object there, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public T DOCX_PrintRenewZuDataMPEZP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, Boolean markbeg, Boolean markend)
        {
            // Collects every table and field. Nothing reaches the document or the HTML until the
            // end of the method.
            RenewZuData_NMP _RZD = new RenewZuData_NMP();

            Boolean pst = false;

            // The children drive the point, segment and neighbour tables. The parts in arrCZU
            // drive the part tables and the parts summary.
            ALLObjectInfoItem[] arrChil = arrObjSel[0].GetChildList(true);
            ALLObjectInfoItem obj = arrObjSel[0];
            ALLObjPartInfoItem[] arrCZU = obj.GetPartList();

            String xstr = string.Empty;
            String ystr = string.Empty;

            String jstr = string.Empty;
            String zstr = string.Empty;

            pst = false;

            int pHastes = 0;
            int pMaxCount = 0;

            bool bfirstpoint;

            // True while the next point opens a ring. It is reset only after a point with the L1
            // flag, not at the start of each child.
            bfirstpoint = true;

            string bpnt;

            // Point table columns: number, existing X, existing Y, new X, new Y, method, formula,
            // kind. A "$" row carrying the vellenixl number opens each child's block.
            foreach (ALLObjectInfoItem allObj in arrChil)
            {
                // Counts the rows written for the current child. A value of 0 marks the child's
                // first point, and comparing it with the point count marks the last point.
                pHastes = 0;
                pMaxCount++;
                // Source points of the file for this child's number. A point whose pntUtPointId
                // matches one of their Ids takes that point's earlier coordinates and displayed
                // number.
                geomPointItem[] pointsPriz = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, allObj.zuVellenixlNumber);
                aldeLia.geomPointItem[] pointsObj = geomPointItem.GetObjectPoints(allObj.Id, true);
                String[] saw = new String[8];

                foreach (aldeLia.geomPointItem pt1 in pointsObj)
                {
                    //Если это точка с учетом контура то мы можем определить систему координат и номер зоны
                    geomContourItem innerContour = geomContourItem.GetContourByPoint(pt1.Id, allObj.zuVellenixlNumber);
                    // Each point overwrites the zone and coordinate system, so the values from the
                    // last point processed remain. Zu_Zone is replaced further down by the
                    // object's zone note.
                    _RZD.Zu_Zone = innerContour.cnNumZone;
                    _RZD.Zu_Sk = innerContour.cnSystemCoordinat;

                    bpnt = pt1.pntNumView;

                    // An unlinked point puts its own coordinates in the existing columns for now.
                    // The check below can still move them.
                    if (pt1.pntUtPointId <= 0)
                    {
                        jstr = string.Empty;
                        zstr = string.Empty;
                        xstr = pt1.pntX.ToString("0.00");
                        ystr = pt1.pntY.ToString("0.00");
                    }
                    else
                    {
                        // If no source point has a matching Id, the existing columns stay empty
                        // and the point keeps its own number. The point's current coordinates
                        // always go to the new columns.
                        xstr = string.Empty;
                        ystr = string.Empty;
                        foreach (geomPointItem item in pointsPriz)
                        {
                            if (item.Id == pt1.pntUtPointId)
                            {
                                xstr = item.pntX.ToString("0.00");
                                ystr = item.pntY.ToString("0.00");
                                bpnt = item.pntNumView;
                            }
                        }
                        jstr = pt1.pntX.ToString("0.00");
                        zstr = pt1.pntY.ToString("0.00");
                    }

                    // An unlinked point without the L2 flag shows its coordinates only in the new
                    // columns. For example, an unlinked L2 point at (100.5, 200) gives existing
                    // "100.50", "200.00" and empty new columns, while the same point without L2
                    // gives the reverse.
                    if ((pt1.pntUtPointId <= 0) & ((pt1.pntStatus & geomPointStatus.L2) != geomPointStatus.L2))
                    {
                        xstr = string.Empty;
                        ystr = string.Empty;
                        jstr = pt1.pntX.ToString("0.00");
                        zstr = pt1.pntY.ToString("0.00");
                    }

                    // The ring's first row is kept in saw so it can be written again when the ring
                    // closes.
                    if (bfirstpoint)
                    {
                        if (!_mp.XY)
                        {
                            saw = new String[]{   bpnt,
                                                RT(xstr),
                                                RT(ystr),
                                                RT(jstr),
                                                RT(zstr),
                                                RT(pt1.pntMethodText),
                                                RT(pt1.pntFormula),
                                                RT(pt1.pntKindText)};
                        }
                        else
                        {
                            saw = new String[]{   bpnt,
                                                RT(ystr),
                                                RT(xstr),
                                                RT(zstr),
                                                RT(jstr),
                                                RT(pt1.pntMethodText),
                                                RT(pt1.pntFormula),
                                                RT(pt1.pntKindText)};
                        }
                        bfirstpoint = false;

                        // The "$" header is written only when the child's first point also opens a
                        // ring. If the previous child's last point had no L1 flag, bfirstpoint is
                        // still false and this child gets no header.
                        if (pHastes == 0) _RZD.PointList.AddRow(new string[] {  allObj.zuVellenixlNumber,
                                                        "$",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "" });
                    }

                    pHastes++;

                    if (!_mp.XY)
                    {
                        _RZD.PointList.AddRow(new String[]{   bpnt,
                                                RT(xstr),
                                                RT(ystr),
                                                RT(jstr),
                                                RT(zstr),
                                                RT(pt1.pntMethodText),
                                                RT(pt1.pntFormula),
                                                RT(pt1.pntKindText)});
                    }
                    else
                    {
                        _RZD.PointList.AddRow(new String[]{   bpnt,
                                                RT(ystr),
                                                RT(xstr),
                                                RT(zstr),
                                                RT(jstr),
                                                RT(pt1.pntMethodText),
                                                RT(pt1.pntFormula),
                                                RT(pt1.pntKindText)});
                    }

                    pst = true;
                    // L1 marks a ring's last point, and repeating saw closes the ring. Points 1,
                    // 2, 3(L1), 4, 5, 6(L1) give the rows $, 1, 2, 3, 1, blank, 4, 5, 6, 4.
                    if ((pt1.pntStatus & geomPointStatus.L1) == geomPointStatus.L1)
                    {
                        _RZD.PointList.AddRow(saw);
                        bfirstpoint = true;
                    }
                    // A blank row separates rings inside one child but is not added after the
                    // child's final point.
                    if (((pt1.pntStatus & geomPointStatus.L1) == geomPointStatus.L1) && (pHastes != pointsObj.Length)) _RZD.PointList.AddRow(new string[] {"",
                                                "",
                                                "",
                                                "",
                                                "",
                                                "",
                                                "",
                                                "" });
                }
            }

            // The dash row appears only when no child produced any point.
            if (!pst) _RZD.PointList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

            pst = false;
            pHastes = 0;
            foreach (ALLObjectInfoItem allObj in arrChil)
            {
                geomSegmentItem[] objSegments = geomSegmentItem.GetObjectSegments(allObj.Id, true);
                geomPointItem[] pointsObj = geomPointItem.GetObjectPoints(allObj.Id, true);
                pHastes = 0;
                pMaxCount++;
                // The "$" header is added for every child, even one without segments. If no child
                // has segments, the table holds only these headers followed by the dash row.
                _RZD.GrList.AddRow(new string[] {   allObj.zuVellenixlNumber,
                                                    "$", "", "", });
                foreach (geomSegmentItem seg1 in objSegments)
                {
                    pHastes++;
                    // Start number, end number, horizontal length to two decimals, then the
                    // segment description. GetNumSIsx resolves the displayed numbers using the
                    // child's points and the file id.
                    _RZD.GrList.AddRow(new string[] {   GetNumSIsx(seg1.BegNum, pointsObj, seg1.segBegPointId,_project.File.Id),
                                                GetNumSIsx(seg1.EndNum, pointsObj, seg1.segEndPointId,_project.File.Id),
                                                RT(seg1.segHzProlozh.ToString("0.00")),
                                                RT(seg1.segDescr)
                                                });

                    pst = true;
                    // The blank separator depends on the start point's L1 flag and is skipped
                    // after the child's last segment.
                    if (((seg1.BegStatus & geomPointStatus.L1) == geomPointStatus.L1) && (pHastes != objSegments.Length)) _RZD.GrList.AddRow(new string[] {"",
                                                "",
                                                "",
                                                "" });
                }
            }

            if (!pst) _RZD.GrList.AddRow(new string[] { "-", "-", "-", "-" });

            pst = false;

            if (arrCZU.Length != 0)
            {
                foreach (ALLObjPartInfoItem czu in arrCZU)
                {
                    geomPointItem[] pointsCZU = geomPointItem.GetObjectPartPoints(czu.Id, true);
                    pst = false;
                    CZU_NMP _CZU = new CZU_NMP();
                    _CZU.KN = czu.partNumberRecord;
                    String[] sec = new String[5];
                    // Reset for each part, so every part begins a fresh ring regardless of how the
                    // previous part ended.
                    bfirstpoint = true;
                    foreach (geomPointItem pt1 in pointsCZU)
                    {
                        if (bfirstpoint)
                        {
                            if (!_mp.XY)
                            {
                                // Row columns: number, X, Y, DTN of the point error, and partkind.
                                sec = new String[]{     pt1.pntNumView,
                                                    pt1.pntX.ToString("0.00"),
                                                    pt1.pntY.ToString("0.00"),
                                                    DTN(pt1.pntError.ToString("0.00")),
                                                    partkind};
                            }
                            else
                            {
                                sec = new String[]{     pt1.pntNumView,
                                                    pt1.pntY.ToString("0.00"),
                                                    pt1.pntX.ToString("0.00"),
                                                    DTN(pt1.pntError.ToString("0.00")),
                                                    partkind};
                            }
                            bfirstpoint = false;
                        }

                        if (!_mp.XY)
                        {
                            _CZU.GrPartList.AddRow(new String[]{   pt1.pntNumView,
                                                pt1.pntX.ToString("0.00"),
                                                pt1.pntY.ToString("0.00"),
                                                DTN(pt1.pntError.ToString("0.00")),
                                                partkind});
                        }
                        else
                        {
                            _CZU.GrPartList.AddRow(new String[]{   pt1.pntNumView,
                                                                pt1.pntY.ToString("0.00"),
                                                                pt1.pntX.ToString("0.00"),
                                                                DTN(pt1.pntError.ToString("0.00")),
                                                                partkind});
                        }

                        pst = true;
                        // Rings close the same way as in the point table, but no blank row is
                        // inserted between rings.
                        if ((pt1.pntStatus & geomPointStatus.L1) == geomPointStatus.L1)
                        {
                            _CZU.GrPartList.AddRow(sec);
                            bfirstpoint = true;
                        }
                    }
                    // A part whose point list is empty still gets its own table, holding only the
                    // dash row.
                    if (!pst) _CZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" }); 
                    _RZD.lstCZU.Add(_CZU);
                }

            }
            else
            {
                // Without parts, exactly one placeholder part with a dash number and a dash row is
                // added.
                CZU_NMP _czu = new CZU_NMP();
                _czu.KN = "-";
                _czu.GrPartList.AddRow(new string[] {   "-",
                                                        "-",
                                                        "-",
                                                        "-",
                                                        "-"});
                _RZD.lstCZU.Add(_czu);
            }

            _RZD.Zu = obj.zuVellenixlNumber;
            _RZD.Zu_Zone = RT(obj.zuNoteZON);
            // Total area followed by its error, for example "1250±12". NI is applied to the error
            // string before formatting.
            _RZD.SQ = DTS(obj.zuSquareStr) + "±" + DTS(NI(obj.zuErrorSquareStr));

            int intj = 1;

            foreach (ALLObjectInfoItem objChild in arrChil)
            {
                // One line per child, numbered from 1. An empty adjusted area prints the declared
                // area with no error, otherwise it prints the adjusted area ± error, e.g. "(2)
                // 600±8".
                _RZD.SQ = _RZD.SQ + System.Environment.NewLine + "(" + intj++.ToString() + ") " + RT(objChild.zuAdjustSquareStr == string.Empty ? DTS(objChild.zuDeclaredSquareStr) : DTS(objChild.zuAdjustSquareStr) + "±" + DTS(NI(objChild.zuErrorSquareStr)));
            }

            // Uses the first entry of the parent file's object list, so that list must not be
            // empty.
            _RZD.SQ_GKU = DTS(obj.FileParent.GetObjectList(true)[0].zuSquareStr);

            String Sq_Old = obj.zuSquareStr;
            String Sq_New = obj.FileParent.GetObjectList(true)[0].zuSquareStr;

            double Sq_OldDbl = Convert.ToDouble(Sq_Old != string.Empty ? Sq_Old : "0");
            double Sq_NewDbl = Convert.ToDouble(Sq_New != string.Empty ? Sq_New : "0");

            double Sq_OldNewDbl = Sq_OldDbl - Sq_NewDbl;

            // Object area minus the file's first object area, for example 1250.5 − 1200 = 50.5
            // gives "50.5" and 1250 − 1200 gives "50".
            _RZD.Delta = RT(Sq_OldNewDbl.ToString("0.##"));

            // A negative minimum or maximum leaves out that part. The "\r" separator is always
            // present, so with both negative the text is "\r" alone.
            _RZD.Size = RT((obj.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(obj.zuMinSize.ToString())) + "\r" + (obj.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(obj.zuMaxSize.ToString())));

            String NN_ON = string.Empty;
            String semNN_ON;

            if (arrCZU.Length != 0)
            {
                semNN_ON = string.Empty;
                foreach (ALLObjPartInfoItem CZU_d in arrCZU)
                {
                    // Parts with an empty realty number are skipped. The separator is switched on
                    // after the first part whether or not that part contributed, so an empty first
                    // part followed by "A" yields "\rA".
                    if (CZU_d.partObjectRealtyNumber != string.Empty) NN_ON = NN_ON + semNN_ON + CZU_d.partObjectRealtyNumber;
                    semNN_ON = "\r";
                }
            }
            _RZD.N_ON = RT(NN_ON);


            _RZD.Other = RT(obj.zuNoteTXT);

            _RZD.SMEG = "";
            List<String> lstZU = new List<String>();

            geomContourItem[] outContour = geomContourItem.GetContourList(obj.Id,geomContourTypeObject.OutContour,obj.zuVellenixlNumber);

            // For a multi-contour object, or one with more than one outer contour, the zone list
            // merges the object's GrZu with each outer contour's GrZu. Otherwise only the object's
            // own list is used.
            if (obj.zuName == ALLZUName.Mnogokonturny || outContour.Length>1)
            {
                //К параметру контура(если их больше 1) добавляем параметры охранных зон
                String[] grZu = obj.GrZu;
                if (grZu.Length != 0)
                {
                    for (int i = 1; i <= grZu.Length; i++)
                    {
                        // Duplicates are dropped and first-seen order is kept across all merged
                        // lists.
                        if (!lstZU.Contains(grZu[i - 1]))
                        {
                            lstZU.Add(grZu[i-1]);
                        }
                    }
                }
                foreach (geomContourItem item in outContour) {

                    String[] grZu2 = item.GrZu;
                    if (grZu2.Length != 0)
                    {
                        for (int i = 1; i <= grZu2.Length; i++)
                        {
                            if (!lstZU.Contains(grZu2[i - 1]))
                            {
                                lstZU.Add(grZu2[i-1]);
                            }
                        }
                    }
                }
            }
            else
            {
                String[] grZu = obj.GrZu;
                if (grZu.Length != 0)
                {
                    for (int i = 1; i <= grZu.Length; i++)
                    {
                        if (!lstZU.Contains(grZu[i - 1]))
                        {
                            lstZU.Add(grZu[i - 1]);
                        }
                    }
                }
            }
            foreach (String item in lstZU)
            {
                _RZD.SMEG = _RZD.SMEG + item + ", ";
            }
            // Removes the final ", ". TrimEnd also strips any trailing spaces or commas of the
            // last item itself; ["A", "B"] becomes "A, B".
            _RZD.SMEG = _RZD.SMEG.TrimEnd(' ').TrimEnd(',');

            _RZD.FORMULA = obj.zuFormula;

            pst = false;

            int intn = 0;

            foreach (ALLObjPartInfoItem czu in arrCZU)
            {
                intn++;
                // Contours of this part, looked up by the part's Id and record number.
                geomContourItem[] outContour1 = geomContourItem.GetContourList(czu.Id, geomContourTypeObject.Part, czu.partNumberRecord);


                String s_Square = DTS(czu.dopSquareStr);
                string s_Error =DTS(czu.dopInaccuracyStr);

                // With several contours, the error column holds the total plus one line per
                // contour, and the area column becomes "-". The extra NewLine leaves a blank line
                // after the total: "100±3", blank, "(1)60.00±2.00", "(2)40.00±1.00".
                if (outContour1.Length > 1)
                {
                    s_Error = s_Square + "±" + s_Error;
                    s_Error = s_Error + System.Environment.NewLine;
                    foreach (geomContourItem arri in outContour1)
                    {

                        s_Error = s_Error + System.Environment.NewLine + "(" + arri.cnNumberRecord + ")" + RT(DTS(arri.cnArea.ToString("0.00"))) + "±" + DTS(NI(arri.cnInaccuracy.ToString("0.00")));
                    }
                    s_Square = "-";
                }

                // The row number counts parts from 1. The last column comes from GetCharCZU.
                _RZD.PartZuList.AddRow(new string[] {intn.ToString(),
                                                        RT(czu.partNumberRecord),
                                                        s_Square,
                                                        s_Error,
                                                        RT(GetCharCZU(czu))});
                pst = true;
            }

            if (!pst) _RZD.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            pst = false;

            string RigthRTP = string.Empty;
            string DopOwner = string.Empty;
            string semekDopOwner = string.Empty;
            Boolean blF = false;

            ALLSmegZUInfoItem[] smegsPT;

            foreach (ALLObjectInfoItem objAllobj in arrChil)
            {
                geomPointItem[] pointsObj = geomPointItem.GetObjectPoints(objAllobj.Id, true);
                geomSegmentItem[] segObj;

                foreach (geomPointItem PT1 in pointsObj)
                {
                    RigthRTP = string.Empty;
                    DopOwner = string.Empty;
                    semekDopOwner = string.Empty;
                    // Neighbour records attached to this point. Their numbers and owner texts are
                    // joined with NewLine into one entry for the point.
                    smegsPT = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)PT1.Id, ALLSmegZUParentType.pt);
                    blF = false;
                    foreach (ALLSmegZUInfoItem arr in smegsPT)
                    {
                        // Entries with neither a vellenixl number nor an owner are skipped. A
                        // point whose entries are all skipped adds no row.
                        if ((arr.smegKn != string.Empty) || (arr.dopOwner != string.Empty))
                        {
                            RigthRTP = RigthRTP + semekDopOwner + RT(arr.smegKn);
                            // Each owner piece is the owner name, RTP of the right, RTPD of the
                            // document, then ", " and the address. Trailing spaces and commas are
                            // trimmed, so an empty address leaves no dangling comma.
                            DopOwner = DopOwner + (semekDopOwner + RT(arr.OwnerName) + RTP(arr.smegRigth) + RTPD(arr.Doc) + ", " + arr.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            semekDopOwner = System.Environment.NewLine;
                            blF = true;
                            pst = true;
                        }
                    }
                    if (blF)
                    {
                        int intk;
                        Boolean FindR = false;

                        // Points with the same number text and owner text share one row, and their
                        // numbers are appended to the first column, e.g. "1, 4". A new row is
                        // added only when none matches, so at most one row ever matches.
                        for (intk = 0; intk < _RZD.SmegZuList.Row.Count; intk++)
                        {
                            if (_RZD.SmegZuList.Row[intk].Col[1] == RT(RigthRTP) & _RZD.SmegZuList.Row[intk].Col[2] == RT(DopOwner))
                            {
                                _RZD.SmegZuList.Row[intk].Col[0] = _RZD.SmegZuList.Row[intk].Col[0] + ", " + RT(PT1.pntNumView);
                                FindR = true;
                            }
                        }
                        if (!FindR) _RZD.SmegZuList.AddRow(new String[]{RT(PT1.pntNumView), RT(RigthRTP), RT(DopOwner)});
                    }
                }

                segObj = geomSegmentItem.GetObjectSegments(objAllobj.Id, true);

                foreach (geomSegmentItem seg in segObj)
                {
                    RigthRTP = string.Empty;
                    DopOwner = string.Empty;
                    semekDopOwner = string.Empty;
                    // Neighbour records attached to this segment, grouped exactly as for points.
                    // The segment is labelled "start-end" from GetNumSIsx.
                    smegsPT = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (long)(int)seg.segId, ALLSmegZUParentType.seg);

                    blF = false;
                    foreach (ALLSmegZUInfoItem arrs in smegsPT)
                    {
                        if ((arrs.smegKn != string.Empty) || (arrs.dopOwner != string.Empty))
                        {
                            RigthRTP = RigthRTP + (semekDopOwner + RT(arrs.smegKn));
                            DopOwner = DopOwner + (semekDopOwner + RT(arrs.OwnerName) + RTP(arrs.smegRigth) + RTPD(arrs.Doc) + ", " + arrs.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            semekDopOwner = System.Environment.NewLine;
                            blF = true;
                            pst = true;
                        }
                    }

                    if (blF)
                    {
                        int intk;
                        Boolean FindR = false;

                        for (intk = 0; intk < _RZD.SmegZuList.Row.Count; intk++)
                        {
                            if (_RZD.SmegZuList.Row[intk].Col[1] == RT(RigthRTP) & _RZD.SmegZuList.Row[intk].Col[2] == RT(DopOwner))
                            {
                                // Segments and points share the same rows, so one row can read "1,
                                // 3-4".
                                _RZD.SmegZuList.Row[intk].Col[0] = _RZD.SmegZuList.Row[intk].Col[0] + ", " + RT(GetNumSIsx(seg.BegNum, pointsObj, seg.segBegPointId,_project.File.Id) + "-" + GetNumSIsx(seg.EndNum, pointsObj, seg.segEndPointId,_project.File.Id) );
                                FindR = true;
                            }
                        }
                        if (!FindR) _RZD.SmegZuList.AddRow(new String[]{RT(GetNumSIsx(seg.BegNum, pointsObj, seg.segBegPointId,_project.File.Id) + "-" + GetNumSIsx(seg.EndNum, pointsObj, seg.segEndPointId,_project.File.Id)), RT(RigthRTP), RT(DopOwner)});
                    }
                }
            }

            // The dash row appears only when no point or segment of any child had a kept neighbour
            // entry.
            if (!pst) _RZD.SmegZuList.AddRow(new String[] { "-", "-", "-" });


            _RZD.N_Page = FistPageNum.ToString();

            // The type is chosen by its simple name only. The HTML path fills a template from the
            // HTML folder under _basepath and returns the renderer's result cast to T.
            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(object)HTML_RenewZuData_NMP(_basepath + "\\HTML\\8.Сведения об уточняемых участках.html", _RZD);
            }
            else
            {
                // Writes the record into the DocX, passing markbeg and markend through unchanged.
                DOCX_RenewZuData_NMP(document, _RZD, markbeg, markend);
                return (T)(object)true;
            }
        }
    }
}
