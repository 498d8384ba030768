/*
 * Builds the report data for the first selected object and renders it either as HTML or into a
 * DOCX document, chosen by the name of the generic type argument. For an object whose zuName is
 * ALLZUName.ZU, one ZU_NMP record is filled from several passes over its children and parts: point
 * coordinates, boundary segments, part point lists, area and size text, realty numbers, the part
 * table and the table of neighbouring (smeg) records. The locals start, first, isx and arr are
 * reused from one pass to the next, so each pass resets the ones it needs before it runs. The
 * filled NewZuData_NMP is then passed to HTML_NewZuData_NMP or DOCX_NewZuData_NMP.
 */
using DocX = Novacode.DocX;
using Paragraph = Novacode.Paragraph;
using Formatting = Novacode.Formatting;
using Image = Novacode.Image;
using Novacode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using alvaVel;
using garveRo;


namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Only arrObjSel[0] is read, so the array must hold at least one item. T decides the
        /// output: a type named "HTMLFile" gets the HTML result, and any other T gets a boxed true,
        /// which only unboxes to bool or object. markbeg and markend are passed unchanged to the
        /// DOCX writer.
        /// </summary>
        public T DOCX_PrintNewZuDataMPEZP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, kiCommonType.ZUSostavMP _mp,String FistPageNum,bool markbeg,bool markend)
        {
            // tData collects the ZU records in lstZU and the page number in N_Page, and both
            // renderers receive it at the end.
            NewZuData_NMP tData = new NewZuData_NMP();
            bool start = false;
            kiCommonType.ALLObjectInfoItem zu = arrObjSel[0];
            kiCommonType.ALLObjectInfoItem[] ZUchild = zu.GetChildList(true);
            kiCommonType.ALLObjPartInfoItem[] ZUpartchild = zu.GetPartList();
            // If the object is not a ZU, lstZU stays empty, but N_Page is still set and the
            // renderer still runs.
            if (zu.zuName == ALLZUName.ZU)
            {
                ZU_NMP ZUinfo = new ZU_NMP();
                ZUinfo.KN_ZON = string.Empty;
                ZUinfo.KN_SK = string.Empty;
                start = false;
                // arr keeps the first row of the current ring so that it can be repeated when the
                // ring closes.
                string[] arr = new string[6];
                bool first = true;
                int isx = 0;
                int childCounter = 0;
                ZUinfo.ZU_DOP = "-";
                ZUinfo.ZU_SMEG = "";
                bool noUtilizationByDoc;
                int contourIndex;
                String realtyNumbers;
                int partIndex;
                String owners;
                String smegNumbers;
                // lst drops repeated GrZu entries and keeps the order in which each value first
                // appears.
                System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();
                if (zu.zuName == ALLZUName.ZU)
                {
                    string[] grZu = zu.GrZu;
                    if (grZu.Length > 0)
                    {
                        for (int i = 1; i <= grZu.Length; i++)
                        {
                            if (!lst.Contains(grZu[i - 1])) lst.Add(grZu[i - 1]);
                        }
                    }
                }
                foreach (string grZuItem in lst)
                {
                    ZUinfo.ZU_SMEG += grZuItem + ", ";
                }
                // Both trims remove the last ", ". For example, lst {"A","B"} builds "A, B, ",
                // trimming spaces gives "A, B,", and trimming commas gives "A, B". An empty lst
                // leaves "".
                ZUinfo.ZU_SMEG = ZUinfo.ZU_SMEG.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
                ZUinfo.ZU_FORMULA = zu.zuFormula;
                ZUinfo.ZU_ISX = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(zu.Id, ALLICFileType.InTab));
                // The first pass over the children fills PointListM6 with one header row for each
                // child, followed by its point rows.
                for (int childIndex = 0; childIndex < ZUchild.Length; childIndex++)
                {
                    kiCommonType.ALLObjectInfoItem vellenixlBlock = ZUchild[childIndex];
                    aldeLia.geomPointItem[] node = aldeLia.geomPointItem.GetObjectPoints(vellenixlBlock.Id, true);
                    first = true;
                    isx = 0;
                    childCounter++;
                    foreach (geomPointItem node_coord in node)
                    {
                        // KN_ZON and KN_SK are overwritten for every point, so they end up holding
                        // the values from the last point of the last child.
                        geomContourItem cont = geomContourItem.GetContourByPoint(node_coord.Id, "-");
                        ZUinfo.KN_ZON = cont.cnNumZone;
                        ZUinfo.KN_SK = cont.cnSystemCoordinat;
                        if (first)
                        {
                            // _mp.XY only swaps the coordinate columns: false gives X then Y, and
                            // true gives Y then X. The same rule is used for every coordinate row
                            // below.
                            if (_mp.XY == false)
                            {
                                arr = new string[] {
                                    GetNumIsx(node_coord.pntNumView,node_coord.pntUtPointId,_project.File.Id), node_coord.pntX.ToString("0.00"), node_coord.pntY.ToString("0.00"),
                                    RT(node_coord.pntMethodText), RT(node_coord.pntFormula), RT(node_coord.pntKindText)
                                };
                            }
                            else
                            {
                                arr = new string[] {
                                    GetNumIsx(node_coord.pntNumView,node_coord.pntUtPointId,_project.File.Id), 
                                    node_coord.pntY.ToString("0.00"), node_coord.pntX.ToString("0.00"),
                                    RT(node_coord.pntMethodText), RT(node_coord.pntFormula), RT(node_coord.pntKindText)
                                };
                            }
                            first = false;
                            // isx is still zero only on the first point of the child. The header
                            // row with the vellenixl number and the "$" marker is therefore added
                            // once per child.
                            if (isx == 0) ZUinfo.PointListM6.AddRow(new string[] { vellenixlBlock.zuVellenixlNumber, "$", "", "", "", "" });
                        }
                        // isx counts the points already written for this child and is compared
                        // with node.Length to find the last point.
                        isx++;
                        if (_mp.XY == false)
                        {
                            ZUinfo.PointListM6.AddRow(new string[] {
                                GetNumIsx(node_coord.pntNumView,node_coord.pntUtPointId,_project.File.Id), node_coord.pntX.ToString("0.00"), node_coord.pntY.ToString("0.00"),
                                RT(node_coord.pntMethodText), RT(node_coord.pntFormula), RT(node_coord.pntKindText)
                            });
                        }
                        else
                        {
                            ZUinfo.PointListM6.AddRow(new string[] {
                                GetNumIsx(node_coord.pntNumView,node_coord.pntUtPointId,_project.File.Id), 
                                                        node_coord.pntY.ToString("0.00"), node_coord.pntX.ToString("0.00"),
                                                        RT(node_coord.pntMethodText), RT(node_coord.pntFormula), RT(node_coord.pntKindText)
                            });
                        }
                        start = true;
                        // Bit 1 of pntStatus marks the end of a ring. The saved first row is
                        // appended to close it, and first is reset so that the next point starts a
                        // new ring.
                        if (((int)node_coord.pntStatus & 1) == 1)
                        {
                            ZUinfo.PointListM6.AddRow(arr);
                            first = true;
                        }
                        // For example, a child with eight points whose points 4 and 8 have bit 1
                        // set gives: header, p1 to p4, a copy of p1, a blank row, p5 to p8, a copy
                        // of p5. No blank row follows p8, because there isx equals node.Length.
                        if ((((int)node_coord.pntStatus & 1) == 1) & (isx != node.Length)) ZUinfo.PointListM6.AddRow(new string[] { "", "", "", "", "", "" });
                    }
                }
                // If no child had any points, the table gets a single row of dashes in place of
                // rows.
                if (!start) ZUinfo.PointListM6.AddRow(new string[] { "-", "-", "-", "-", "-", "" });
                /// граница сформированного земельного участка
                start = false;
                childCounter = 0;
                // The second pass walks each child's segments to fill GrList. Point numbers are
                // resolved with GetNumSIsx against that child's own point list.
                for (int childIndex = 0; childIndex < ZUchild.Length; childIndex++)
                {
                    kiCommonType.ALLObjectInfoItem vellenixlBlock = ZUchild[childIndex];
                    kiCommonType.geomSegmentItem[] seg = geomSegmentItem.GetObjectSegments(vellenixlBlock.Id, true);
                    geomPointItem[] allpoints = aldeLia.geomPointItem.GetObjectPoints(vellenixlBlock.Id, true);
                    isx = 0;
                    childCounter++;
                    if (isx == 0) ZUinfo.GrList.AddRow(new string[] { vellenixlBlock.zuVellenixlNumber, "$", "", "" });
                    foreach (geomSegmentItem node_line in seg)
                    {
                        isx++;
                        ZUinfo.GrList.AddRow(new string[] {
                                GetNumSIsx(node_line.BegNum,allpoints,node_line.segBegPointId,_project.File.Id), 
                                GetNumSIsx(node_line.EndNum,allpoints,node_line.segEndPointId,_project.File.Id),
                                node_line.segHzProlozh.ToString("0.00"),
                                RT(node_line.segDescr)
                        });
                        start = true;
                        // A blank separator follows a segment whose begin point has bit 1 set,
                        // unless the segment count so far equals the child's point count.
                        if (((int)node_line.BegStatus & 1) == 1 & isx != allpoints.Length) ZUinfo.GrList.AddRow(new string[] { "", "", "", "" });
                    }
                }
                if (!start) ZUinfo.GrList.AddRow(new string[] { "-", "-", "-", "-" });
                // The part passes use five columns with no header rows and no blank separators.
                if (ZUpartchild.Length != 0)
                {
                    foreach (ALLObjPartInfoItem part in ZUpartchild)
                    {
                        start = false;
                        CZU_NMP czu = new CZU_NMP();
                        czu.KN = part.partNumberRecord;
                        // arr is reset to five entries because part rows carry pntError and
                        // partkind in place of the three text columns.
                        arr = new string[5];
                        first = true;
                        geomPointItem[] pointpart = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
                        foreach (geomPointItem nodecoord in pointpart)
                        {
                            if (first)
                            {
                                if (_mp.XY == false)
                                {
                                    arr = new string[] {
                                        GetNumIsx(nodecoord.pntNumView,nodecoord.pntUtPointId,_project.File.Id), nodecoord.pntX.ToString("0.00"), nodecoord.pntY.ToString("0.00"),DTN(nodecoord.pntError.ToString("0.00")), 
                                        partkind
                                    };
                                }
                                else
                                {
                                    arr = new string[] {
                                        GetNumIsx(nodecoord.pntNumView,nodecoord.pntUtPointId,_project.File.Id), 
                                          nodecoord.pntY.ToString("0.00"), nodecoord.pntX.ToString("0.00"),DTN(nodecoord.pntError.ToString("0.00")), 
                                        partkind
                                    };
                                }
                                first = false;
                            }
                            if (_mp.XY == false)
                            {
                                czu.GrPartList.AddRow(new string[] {
                                    GetNumIsx(nodecoord.pntNumView,nodecoord.pntUtPointId,_project.File.Id), nodecoord.pntX.ToString("0.00"), nodecoord.pntY.ToString("0.00"),DTN(nodecoord.pntError.ToString("0.00")), 
                                    partkind
                                });
                            }
                            else
                            {
                                czu.GrPartList.AddRow(new string[] {
                                    GetNumIsx(nodecoord.pntNumView,nodecoord.pntUtPointId,_project.File.Id), 
                                          nodecoord.pntY.ToString("0.00"), nodecoord.pntX.ToString("0.00"),DTN(nodecoord.pntError.ToString("0.00")), 
                                    partkind
                                });
                            }
                            start = true;
                            // This closes a ring the same way the first pass does: the first row
                            // of the ring is repeated when a point has bit 1 set.
                            if (((int)nodecoord.pntStatus & 1) == 1)
                            {
                                czu.GrPartList.AddRow(arr);
                                first = true;
                            }
                        }
                        // A part without points still gets a dash row, so every CZU_NMP holds at
                        // least one row.
                        if (!start) czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                        ZUinfo.lstCZU.Add(czu);
                    }
                }
                else
                {
                    // With no parts, one placeholder CZU_NMP with KN "-" and a dash row is added,
                    // so lstCZU is never empty.
                    CZU_NMP czu = new CZU_NMP();
                    czu.KN = "-";
                    czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    ZUinfo.lstCZU.Add(czu);
                }
                // RealList always holds exactly one row of dashes.
                ZUinfo.RealList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                ZUinfo.KN = RT(zu.zuVellenixlNumber);
                ZUinfo.Adres = RT(zu.zuAddressView);
                ZUinfo.Kat = RT(new dictCategoryCodeFull().GetValueByCode(zu.zuCategoryCode));
                noUtilizationByDoc = false;
                // When zuUtilizationByDoc is null or empty, RI combines zuPermisUse and the text
                // looked up for zuUtilizationCode, separated by a line break. Otherwise RI uses
                // zuUtilizationByDoc alone.
                if (string.IsNullOrEmpty(zu.zuUtilizationByDoc)) noUtilizationByDoc = true;
                if (noUtilizationByDoc)
                {
                    string utilization = new dictUtilizationCode(zu.zuUtilizationCode).GetValueByCode(zu.zuUtilizationCode);
                    ZUinfo.RI = RT(zu.zuPermisUse + Environment.NewLine + utilization);
                }
                else ZUinfo.RI = RT(zu.zuUtilizationByDoc);
                // An empty adjusted area falls back to the declared area with no error part.
                // Otherwise the text is "adjusted±error".
                ZUinfo.SQ = RT(zu.zuAdjustSquareStr == string.Empty ? DTS(zu.zuDeclaredSquareStr) : DTS(zu.zuAdjustSquareStr) + "±" + DTS(NI(zu.zuErrorSquareStr)));
                contourIndex = 1;
                // Each child adds a numbered line below the total. With two children, SQ reads
                // total, "(1) area1", "(2) area2", because contourIndex is incremented after each
                // use.
                foreach (ALLObjectInfoItem child in ZUchild)
                {
                    ZUinfo.SQ = ZUinfo.SQ + Environment.NewLine + "(" + contourIndex++ + ") " + RT(child.zuAdjustSquareStr == string.Empty ? DTS(child.zuDeclaredSquareStr) : DTS(child.zuAdjustSquareStr) + "±" + DTS(NI(child.zuErrorSquareStr)));
                }
                // A negative zuMinSize or zuMaxSize leaves out its line. The "\r" between the two
                // lines is always inserted, even when both are left out.
                ZUinfo.Size = RT((zu.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(zu.zuMinSize.ToString())) + "\r" + (zu.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(zu.zuMaxSize.ToString())));
                realtyNumbers = string.Empty;
                if (ZUpartchild.Length != 0)
                {
                    string separator = string.Empty;
                    // separator becomes a line break after the first part is seen, whether or not
                    // that part had a number, so every later number is written on its own line.
                    foreach (ALLObjPartInfoItem partItem in ZUpartchild)
                    {
                        if (partItem.partObjectRealtyNumber != string.Empty) realtyNumbers += separator + partItem.partObjectRealtyNumber;
                        separator = Environment.NewLine;
                    }
                }
                ZUinfo.N_ON = RT(realtyNumbers);
                ZUinfo.Other = RT(zu.zuNoteTXT);
                start = false;
                partIndex = 0;
                // partIndex numbers the part rows from 1, in the order the parts are listed.
                foreach (ALLObjPartInfoItem part in ZUpartchild)
                {
                    partIndex++;
                    geomContourItem[] cnt = geomContourItem.GetContourList(part.Id, kiCommonType.geomContourTypeObject.CNPart, part.partNumberRecord);
                    string sq = DTS(part.dopSquareStr);
                    string err = DTS(part.dopInaccuracyStr);
                    // For a part with more than one contour, the area column becomes "-". The
                    // error column holds "total±error", a blank line, and then one
                    // "(n)area±inaccuracy" line for each contour, so with two contours it has four
                    // lines in all.
                    if (cnt.Length > 1)
                    {
                        err = sq +"±"+err;
                        err += Environment.NewLine;

                        foreach (geomContourItem cn in cnt)
                        {
                            err += Environment.NewLine+"(" + cn.cnNumberRecord.ToString() + ")" + RT(DTS(cn.cnArea.ToString("0.00"))) + "±" + DTS(NI(cn.cnInaccuracy.ToString("0.00")));
                            
                        }
                        sq = "-";

                    }
                    ZUinfo.PartZuList.AddRow(new string[] { partIndex.ToString(), RT(part.partNumberRecord), sq, err, RT(GetCharCZU(part)) });
                    start = true;
                }
                if (!start) ZUinfo.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                start = false;
                owners = string.Empty;
                smegNumbers = string.Empty;
                string _name_author = string.Empty;
                bool mprestricted = false;
                // For every child, points and then segments are checked for neighbouring records.
                // Identical neighbour text is merged into one row whose first column lists every
                // point or segment that shares it.
                foreach (ALLObjectInfoItem child in ZUchild)
                {
                    geomPointItem[] nodecoord = aldeLia.geomPointItem.GetObjectPoints(child.Id, true);
                    foreach (geomPointItem point in nodecoord)
                    {
                        // owners, smegNumbers and _name_author are cleared for each point, so each
                        // point builds its own neighbour text.
                        owners = string.Empty;
                        smegNumbers = string.Empty;
                        _name_author = string.Empty;
                        ALLSmegZUInfoItem[] nlist = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, point.Id, ALLSmegZUParentType.Point);
                        mprestricted = false;
                        foreach (ALLSmegZUInfoItem smegItem in nlist)
                        {
                            // A record counts only if it has a vellenixl number or an owner.
                            // Several records for one point are joined with "\r", which is set
                            // after the first one.
                            if (smegItem.smegKn != string.Empty || smegItem.dopOwner != string.Empty)
                            {
                                smegNumbers = smegNumbers + _name_author + RT(smegItem.smegKn);
                                owners += (_name_author + RT(smegItem.OwnerName) + RTP(smegItem.smegRigth) + RTPD(smegItem.Doc) + ", " + smegItem.OwnerAdres).TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
                                _name_author = "\r";
                                mprestricted = true;
                            }
                        }
                        // If a row already has the same numbers and owners text, this point's
                        // number is appended to its first column, so points 3 and 4 with the same
                        // neighbour give "3, 4". Otherwise a new row is started.
                        if (mprestricted)
                        {
                            bool found;
                            found = false;
                            for (int rowIndex = 0; rowIndex < ZUinfo.SmegZuList.Row.Count; rowIndex++)
                            {
                                if (ZUinfo.SmegZuList.Row[rowIndex].Col[1] == RT(smegNumbers) & ZUinfo.SmegZuList.Row[rowIndex].Col[2] == RT(owners))
                                {
                                    ZUinfo.SmegZuList.Row[rowIndex].Col[0] = ZUinfo.SmegZuList.Row[rowIndex].Col[0] + ", " + RT(point.pntNumView);
                                    found = true;
                                }
                            }
                            if (!found) ZUinfo.SmegZuList.AddRow(new string[] { RT(point.pntNumView), RT(smegNumbers), RT(owners) });
                            start = true;
                        }
                    }
                    // Segments reuse the same merging rules as points. A segment is labelled
                    // "begin-end" using the numbers of its two end points.
                    kiCommonType.geomSegmentItem[] seg = kiCommonType.geomSegmentItem.GetObjectSegments(child.Id, true);
                    foreach (geomSegmentItem segItem in seg)
                    {
                        smegNumbers = string.Empty;
                        owners = string.Empty;
                        _name_author = string.Empty;
                        ALLSmegZUInfoItem[] jk = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, segItem.segId, ALLSmegZUParentType.Segment);
                        mprestricted = false;
                        foreach (ALLSmegZUInfoItem smegItem in jk)
                        {
                            if (smegItem.smegKn != string.Empty || smegItem.dopOwner != string.Empty)
                            {
                                smegNumbers = smegNumbers + _name_author + RT(smegItem.smegKn);
                                owners += (_name_author + RT(smegItem.OwnerName)  + RTP(smegItem.smegRigth) + RTPD(smegItem.Doc) + ", " + smegItem.OwnerAdres).TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
                                _name_author = "\r";
                                mprestricted = true;
                            }
                        }
                        if (mprestricted)
                        {
                            bool found; found = false;
                            for (int rowIndex = 0; rowIndex < ZUinfo.SmegZuList.Row.Count; rowIndex++)
                            {
                                if (ZUinfo.SmegZuList.Row[rowIndex].Col[1] == RT(smegNumbers) & ZUinfo.SmegZuList.Row[rowIndex].Col[2] == RT(owners))
                                {
                                    // nodecoord is still the point list of the current child, so
                                    // the segment's end numbers are looked up among that child's
                                    // points.
                                    ZUinfo.SmegZuList.Row[rowIndex].Col[0] = ZUinfo.SmegZuList.Row[rowIndex].Col[0] + ", " + RT(GetNumSIsx(segItem.BegNum,nodecoord,segItem.segBegPointId,_project.File.Id) + "-" + GetNumSIsx(segItem.EndNum, nodecoord, segItem.segEndPointId, _project.File.Id));
                                    found = true;
                                }
                            }
                            if (!found) ZUinfo.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(segItem.BegNum,nodecoord,segItem.segBegPointId,_project.File.Id) + "-" + GetNumSIsx(segItem.EndNum, nodecoord, segItem.segEndPointId, _project.File.Id)), RT(smegNumbers), RT(owners) });
                            start = true;
                        }
                    }
                }
                // If no point or segment had a neighbour record, the table gets one row of dashes.
                if (!start) ZUinfo.SmegZuList.AddRow(new string[] { "-", "-", "-" });
                tData.lstZU.Add(ZUinfo);
            }
            // N_Page is set even when no ZU record was added.
            tData.N_Page = FistPageNum.ToString();
            // Only the simple type name is compared, so any type named HTMLFile in any namespace
            // takes the HTML path.
            if (typeof(T).Name == "HTMLFile")
            {
                // The HTML template file is read from the HTML folder under _basepath, and its
                // result is returned through object because T is not known at compile time.
                object htmlResult = HTML_NewZuData_NMP(  _basepath + "\\HTML\\5.Сведения об образуемых участках.html", tData);
                return (T)htmlResult;
            }
            else
            {
                // DOCX_NewZuData_NMP writes into the document passed in. The boxed true returned
                // afterwards causes an InvalidCastException for any T other than bool or object.
                DOCX_NewZuData_NMP( document, tData,markbeg, markend);  
                object result = true;
                return (T)result;
            }
        }
    }
}
