/*
 * Builds a data model for new land parcels and prints it as a DocX section or an HTML file. For
 * each selected object it fills one ZU_NMP record with its tables: contour point coordinates,
 * segment horizontal distances, part points, reallocation rows, a parts list and neighbour rows,
 * plus its text fields. These fields are area, address, category, use, old numbers and the real
 * estate list. Tables that end up empty get a single row of dashes. Rows whose second cell is "$"
 * are inserted as contour headers and separators. The finished NewZuData_NMP goes to
 * HTML_NewZuData_NMP when T's type name is "HTMLFile", and to DOCX_NewZuData_NMP otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Novacode;
using System.Drawing;
using System.IO;
using System.Linq;
using alvaVel;
using kiCommonType;
using aldeLia;
using System.Drawing.Imaging;


namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// When _mp.XY is set, every coordinate row puts Y before X. The returned value is produced
        /// by casting a boxed object to T. The DocX branch boxes true, so that cast succeeds only
        /// when T is bool or object.
        /// </summary>
        public T DOCX_PrintNewZuDataMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum,bool markbeg,bool markend)
        {
            NewZuData_NMP NewMP = new NewZuData_NMP();
            bool IsAdd = false;
            foreach (ALLObjectInfoItem obj in arrObjSel)
            {
                // Points and segments are loaded once per object. They are used later for segment
                // numbering and for the neighbour tables, which cover the whole object rather than
                // one contour.
                geomPointItem[] arrPoints = geomPointItem.GetObjectPoints(obj.Id, true);
                geomSegmentItem[] arrSegments = geomSegmentItem.GetObjectSegments(obj.Id, true);
                ALLObjPartInfoItem[] arrPart = obj.GetPartList();
                ZU_NMP ZU = new ZU_NMP();
                ZU.KN_ZON = string.Empty;
                ZU.KN_SK = string.Empty;
                //Контуры
                IsAdd = false;
                int iDet = 0;
                // Holds the first point row of the current ring so that it can be repeated when
                // the ring closes.
                string[] ar = new string[6] { "", "", "", "", "", "" };
                // True means the next point starts a ring. It is set once per object, not per
                // contour, so a ring left open carries over into the next contour.
                bool bt = true;
                geomContourItem[] cns = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);

                foreach (geomContourItem cn in cns)
                {
                    ZU.KN_ZON = cn.cnNumZone;
                    ZU.KN_SK = cn.cnSystemCoordinat;
                    // A header row naming the contour is added only when the parcel has more than
                    // one contour.
                    if (cns.Length > 1)
                        ZU.PointListM6.AddRow(new string[6] { cn.cnNumberViewParcel, "$", "", "", "", "" });
                    iDet = 0;
                    foreach (geomPointItem pt in cn.Points)
                    {
                        // Captures the ring's opening point before the row for that point is
                        // added.
                        if (bt)
                        {
                            if (!_mp.XY)
                                ar = new string[6] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntX.ToString("0.00"), pt.pntY.ToString("0.00"), RT(pt.pntMethodText), RT(pt.pntFormula), RT(pt.pntKindText) };
                            else
                                ar = new string[6] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntY.ToString("0.00"), pt.pntX.ToString("0.00"), RT(pt.pntMethodText), RT(pt.pntFormula), RT(pt.pntKindText) };
                            bt = false;
                        }
                        iDet++;
                        if (!_mp.XY)
                            ZU.PointListM6.AddRow(new string[6] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntX.ToString("0.00"), pt.pntY.ToString("0.00"), RT(pt.pntMethodText), RT(pt.pntFormula), RT(pt.pntKindText) });
                        else
                            ZU.PointListM6.AddRow(new string[6] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntY.ToString("0.00"), pt.pntX.ToString("0.00"), RT(pt.pntMethodText), RT(pt.pntFormula), RT(pt.pntKindText) });
                        IsAdd = true;
                        // A point flagged Added ends a ring. The stored opening row is appended
                        // again to close it, and bt is reset so the next point opens a new ring.
                        // Example: points 1, 2, 3 with 3 flagged give rows 1, 2, 3, 1.
                        if ((pt.pntStatus & geomPointStatus.Added) == geomPointStatus.Added)
                        {
                            ZU.PointListM6.AddRow(ar);
                            // The "$" separator row is added only if more points follow in this
                            // contour, so no separator trails the last ring.
                            if (iDet < cn.Points.Length)
                                ZU.PointListM6.AddRow(new string[6] { "", "$", "", "", "", "" });
                            bt = true;
                        }
                    }
                }
                if (!IsAdd)
                    ZU.PointListM6.AddRow(new string[6] { "-", "-", "-", "-", "-", "-" });

                //Горизонтальное проложение
                IsAdd = false;
                foreach (geomContourItem cn in cns)
                {
                    if (cns.Length > 1)
                        ZU.GrList.AddRow(new string[4] { cn.cnNumberViewParcel, "$", "", "" });
                    iDet = 0;
                    foreach (geomSegmentItem sg in cn.Segments)
                    {
                        iDet++;
                        // Segment ends are labelled through GetNumSIsx using the object's full
                        // point array, and the horizontal distance is formatted to two decimals.
                        ZU.GrList.AddRow(new string[4] { GetNumSIsx(sg.BegNum, arrPoints, sg.segBegPointId, _project.File.Id), GetNumSIsx(sg.EndNum, arrPoints, sg.segEndPointId, _project.File.Id), sg.segHzProlozh.ToString("0.00"), RT(sg.segDescr) });
                        IsAdd = true;
                        // A segment whose start point is flagged Added gets a separator after it,
                        // unless it is the contour's last segment.
                        if ((sg.BegStatus & geomPointStatus.Added) == geomPointStatus.Added)
                        {
                            if (iDet < cn.Segments.Length)
                                ZU.GrList.AddRow(new string[4] { "", "$", "", "" });
                        }
                    }
                }
                if (!IsAdd)
                    ZU.GrList.AddRow(new string[4] { "-", "-", "-", "-" });

                //Части
                CZU_NMP cz;
                string[] ar2;
                bool Cl;
                if (arrPart.Length > 0)
                {
                    foreach (ALLObjPartInfoItem obPart in arrPart)
                    {
                        IsAdd = false;
                        cz = new CZU_NMP();
                        // The part number is the parcel number, "/" and the part record number.
                        // For example, parcel X with part 2 gives "X/2".
                        cz.KN = obj.zuVellenixlNumber + "/" + obPart.partNumberRecord;
                        ar2 = new string[5] { "", "", "", "", "" };
                        // Cl plays the same role as bt but for part points, and it is likewise not
                        // reset between the part's contours. Unlike the parcel table, closing a
                        // ring here adds no "$" separator.
                        Cl = true;
                        iDet = 0;


                        geomContourItem[] partconts = geomContourItem.GetContourList(obPart.Id, geomContourTypeObject.Part, obPart.partNumberRecord);
                        foreach (geomContourItem ptc in partconts)
                        {
                            if (partconts.Length > 1)
                                cz.GrPartList.AddRow(new string[5] { ptc.cnNumberViewParcel, "$", "", "", "" });

                            foreach (geomPointItem pt in ptc.Points)
                            {
                                if (Cl)
                                {
                                    if (!_mp.XY)
                                        ar2 = new string[5] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntX.ToString("0.00"), pt.pntY.ToString("0.00"), DTN(pt.pntError.ToString("0.00")), partkind };
                                    else
                                        ar2 = new string[5] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntY.ToString("0.00"), pt.pntX.ToString("0.00"), DTN(pt.pntError.ToString("0.00")), partkind };
                                    Cl = false;
                                }
                                if (!_mp.XY)
                                    cz.GrPartList.AddRow(new string[5] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntX.ToString("0.00"), pt.pntY.ToString("0.00"), DTN(pt.pntError.ToString("0.00")), partkind });
                                else
                                    cz.GrPartList.AddRow(new string[5] { GetNumIsx(pt.pntNumView, pt.pntUtPointId, _project.File.Id), pt.pntY.ToString("0.00"), pt.pntX.ToString("0.00"), DTN(pt.pntError.ToString("0.00")), partkind });
                                IsAdd = true;
                                // An Added point closes the part ring by repeating its first row,
                                // captured in ar2.
                                if ((pt.pntStatus & geomPointStatus.Added) == geomPointStatus.Added)
                                {
                                    cz.GrPartList.AddRow(ar2);
                                    Cl = true;
                                }
                            }
                        }                        
                        if (!IsAdd)
                            cz.GrPartList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                        ZU.lstCZU.Add(cz);
                    }
                }
                else
                {
                    // An object without parts still gets one placeholder part whose number and
                    // only row are dashes.
                    cz = new CZU_NMP();
                    cz.KN = "-";
                    cz.GrPartList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                    ZU.lstCZU.Add(cz);
                }

                // Redistribution and the KNREAL number are taken from the current object obj.
                // Every parcel therefore gets its own redistribution rows.
                ALLReallocation[] arrRealiz = ALLReallocation.GetList(obj);
                // KNREAL is filled only for the target codes "12" and "60". Otherwise it keeps
                // whatever value ZU_NMP starts with.
                if (obj.FileParent.flTargetCode == "12" | obj.FileParent.flTargetCode == "60") ZU.KNREAL = obj.zuVellenixlNumber;
                // This running row number continues across all reallocations of the object rather
                // than restarting for each one.
                int iDetRealiz = 0;
                if (arrRealiz != null)
                {
                    bool t;
                    string Number;
                    string SQ;
                    string[] arrR;
                    bool Lst;
                    string[] temp;
                    string or1;
                    string or2;
                    t = false;
                    foreach (ALLReallocation rz in arrRealiz)
                    {
                        t = true;
                        Number = rz.Number;
                        SQ = rz.SQ.ToString();
                        // Parts is a "|"-separated list and each item is "a$b". For example,
                        // "A$B|C" gives rows (1, Number, SQ, A, B) and (2, Number, SQ, C, ""), and
                        // empty items are skipped.
                        arrR = rz.Parts.Split('|');
                        Lst = false;
                        foreach (string p in arrR)
                        {
                            if (p != string.Empty)
                            {
                                Lst = true;
                                temp = p.Split('$');
                                or1 = temp[0];
                                or2 = string.Empty;
                                if (temp.Length > 1) or2 = temp[1];
                                iDetRealiz++;
                                ZU.RealList.AddRow(new string[5] { iDetRealiz.ToString(), Number, SQ, or1, or2 });
                            }
                        }
                        // A reallocation with no non-empty items still gets one numbered row with
                        // dashes in the two detail cells.
                        if (!Lst)
                        {
                            iDetRealiz++;
                            ZU.RealList.AddRow(new string[5] { iDetRealiz.ToString(), Number, SQ, "-", "-" });
                        }
                    }
                    // An empty, non-null array gives the same dash row as a null one.
                    if (!t)
                        ZU.RealList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                }
                else
                    ZU.RealList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                AllOldNumber[] arrOld = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.kiCO);
                // The three old-number fields default to "-" and are overwritten below from
                // records of types "51" to "53".
                ZU.KNUS1 = "-";
                ZU.KNUS2 = "-";
                ZU.KNUS3 = "-";
                ZU.ZU_DOP = obj.zuNoteDop;
                ZU.ZU_SMEG = "";

                // Collects distinct GrZu values in first-seen order. These come from the object
                // and, for Multy objects or several contours, also from every contour.
                List<string> dop = new List<string>();
                geomContourItem[] cts = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Parcel, obj.zuVellenixlNumber);
                if (obj.zuName == ALLZUName.Multy || cts.Length > 1)
                {
                    string[] arrZu = obj.GrZu;
                    if (arrZu.Length > 0)
                        for (int i = 1; i <= arrZu.Length; i++)
                            if (!dop.Contains(arrZu[i - 1])) dop.Add(arrZu[i - 1]);
                    foreach (geomContourItem ctr in cts)
                    {
                        string[] arrZu2 = ctr.GrZu;
                        if (arrZu2.Length > 0)
                            for (int i = 1; i <= arrZu2.Length; i++)
                                if (!dop.Contains(arrZu2[i - 1])) dop.Add(arrZu2[i - 1]);
                    }
                }
                else
                {
                    string[] arrZu2 = obj.GrZu;
                    if (arrZu2.Length > 0)
                        for (int i = 1; i <= arrZu2.Length; i++)
                            if (!dop.Contains(arrZu2[i - 1])) dop.Add(arrZu2[i - 1]);
                }

                foreach (string s in dop)
                {
                    ZU.ZU_SMEG = ZU.ZU_SMEG + s + ", ";
                }
                // The values are joined with ", " and the trailing separator is trimmed. For
                // example, ["a", "b"] becomes "a, b, " and then "a, b".
                ZU.ZU_SMEG = ZU.ZU_SMEG.TrimEnd(' ').TrimEnd(',');
                ZU.ZU_FORMULA = obj.zuFormula;
                // The source parcel numbers are read for the kiCO file type and turned into one
                // string.
                ZU.ZU_ISX = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.kiCO));

                string kn54 = "-";
                // If several records share a type, the last one wins.
                foreach (AllOldNumber ln in arrOld)
                {
                    if (ln.Type_Number == "51") ZU.KNUS1 = ln.Number;
                    if (ln.Type_Number == "52") ZU.KNUS2 = ln.Number;
                    if (ln.Type_Number == "53") ZU.KNUS3 = ln.Number;
                    if (ln.Type_Number == "54") kn54 = ln.Number;
                }
                // A type "54" number is used for KNUS3 only when no type "53" number was found.
                if (ZU.KNUS3 == "-") ZU.KNUS3 = kn54;
                ZU.KN = RT(obj.zuVellenixlNumber);
                ZU.Adres = RT(obj.zuAddressViewOnly);
                ZU.Place = RT(obj.zuPlaceViewOnly);
                ZU.OtherPlace =RT (obj.zuAddressViewOther);
                // Only one of address and place is printed. zuOrient keeps the place and blanks
                // the address, and false does the reverse.
                if (obj.zuOrient) ZU.Adres = "-"; else ZU.Place = "-";
                ZU.Kat = RT(new dictCategoryCodeFull().GetValueByCode(obj.zuCategoryCode));
                bool bol = false;
                // When the object has no use text taken from a document, the use is built from the
                // permitted use, a line break and the dictionary text for the utilization code.
                if (string.IsNullOrEmpty(obj.zuUtilizationByDoc))
                    bol = true;
                if (bol)
                {
                    string UtilByCode = new dictUtilizationCode(obj.zuUtilizationCode).GetValueByCode(obj.zuUtilizationCode);
                    ZU.RI = RT(obj.zuPermisUse + Environment.NewLine + UtilByCode);
                }
                else
                {
                    ZU.RI = RT(obj.zuUtilizationByDoc);
                }
                
                // With no adjusted area, the declared area is printed alone. Otherwise it is
                // printed as adjusted area "±" error.
                ZU.SQ = RT(obj.zuAdjustSquareStr == string.Empty ? DTS(obj.zuDeclaredSquareStr) : DTS(obj.zuAdjustSquareStr) + "±" + DTS(NI(obj.zuErrorSquareStr)));
                // For several contours, each contour's area with its inaccuracy and its formula
                // are added on new lines, prefixed by the contour record number in brackets.
                if (cns.Length > 1)
                {
                    foreach (geomContourItem cn in cns)
                    {
                        ZU.SQ += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(DTS(cn.cnArea.ToString("0.00"))) + "±" + DTS(NI(cn.cnInaccuracy.ToString("0.00")));
                        ZU.ZU_FORMULA += Environment.NewLine + "(" + cn.cnNumberRecord + ")" + RT(cn.cnFormula);
                    }

                }
                // A negative min or max size suppresses that line. The line break between them is
                // always kept.
                ZU.Size = RT((obj.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(obj.zuMinSize.ToString())) + Environment.NewLine + (obj.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(obj.zuMaxSize.ToString())));
                string strOK = string.Empty;
                //Выделение образуемого объекта недвижимости
                foreach (ALLObjectInfoItem o in arrObjSel)
                {
                    // Only the last selected object with the same vellenixl number supplies the
                    // real estate list.
                    if (o.zuVellenixlNumber == obj.zuVellenixlNumber)
                    {
                        strOK = o.OKSZuSTR(",");
                    }
                }
                // OKSZuSTR output is comma-joined, so a trailing comma is trimmed before the value
                // is stored.
                ZU.N_ON = RT(strOK.TrimEnd(','));
                ZU.Other = RT(obj.zuNoteTXT);
                IsAdd = false;
                // A running number for the parts table, starting at 1.
                int ic = 0;
                foreach (ALLObjPartInfoItem sr in arrPart)
                {
                    ic++;
                    geomContourItem[] partconts = geomContourItem.GetContourList(sr.Id, geomContourTypeObject.Part, sr.partNumberRecord);
                    string Square = DTS(sr.dopSquareStr);
                    string Error = DTS(sr.dopInaccuracyStr);
                    // For multi-contour parts, the total area, its error and the per-contour areas
                    // all go into the error column, and the area column shows "-".
                    if (partconts.Length > 1)
                    {
                        Error = Square + "±" + Error;
                        Error += Environment.NewLine;
                        foreach (geomContourItem ptc in partconts)
                        {
                            Error += Environment.NewLine + "(" + ptc.cnNumberRecord + ")" + RT(DTS(ptc.cnArea.ToString("0.00"))) + "±" + DTS(NI(ptc.cnInaccuracy.ToString("0.00")));
                        }
                        Square = "-";
                    }
                    // The last column is GetCharCZU's text for the part.
                    ZU.PartZuList.AddRow(new string[5] { ic.ToString(), RT(obj.zuVellenixlNumber + "/" + sr.partNumberRecord), Square, Error, RT(GetCharCZU(sr)) });
                    IsAdd = true;
                }
                if (!IsAdd)
                    ZU.PartZuList.AddRow(new string[5] { "-", "-", "-", "-", "-" });
                IsAdd = false;

                string snum = string.Empty;//Номер сосед
                string smesto = string.Empty;//Место положение
                string speredano = string.Empty;//Переданы
                bool bl = false;
                foreach (geomPointItem pt in arrPoints)
                {
                    snum = string.Empty;
                    smesto = string.Empty;
                    speredano = string.Empty;
                    // Neighbour records are read from the file of the first selected object, keyed
                    // by the point's Id.
                    ALLSmegZUInfoItem[] arrSmeg = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, pt.Id, ALLSmegZUParentType.Point);
                    bl = false;
                    foreach (ALLSmegZUInfoItem sm in arrSmeg)
                    {
                        // Only records with a non-blank neighbour number or owner contribute.
                        // Their lines are joined by line breaks, because speredano is empty for
                        // the first record and a line break afterwards.
                        if (sm.smegKn.Trim() != string.Empty || sm.dopOwner.Trim() != string.Empty)
                        {
                            snum += speredano + RT(sm.smegKn);
                            // Each place line is the owner name, the RTP and RTPD text and ", "
                            // followed by the owner address. A trailing comma or space is trimmed
                            // when the address is empty.
                            smesto += (speredano + RT(sm.OwnerName) + RTP(sm.smegRigth) + RTPD(sm.Doc) + ", " + sm.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            speredano = Environment.NewLine;
                            bl = true;
                        }
                    }
                    if (bl)
                    {
                        bool bln = false;
                        // If a row already has the same neighbour number and place text, this
                        // point's number is appended to its first cell with ", ". Points sharing
                        // the same neighbours therefore share one row.
                        for (int z = 0; z < ZU.SmegZuList.Row.Count; z++)
                        {
                            if (ZU.SmegZuList.Row[z].Col[1] == RT(snum) & ZU.SmegZuList.Row[z].Col[2] == RT(smesto))
                            {
                                ZU.SmegZuList.Row[z].Col[0] = ZU.SmegZuList.Row[z].Col[0] + ", " + RT(pt.pntNumView);
                                bln = true;
                            }
                        }
                        if (!bln) ZU.SmegZuList.AddRow(new string[3] { RT(pt.pntNumView), RT(snum), RT(smesto) });
                        IsAdd = true;
                    }
                }
                // Segments repeat the neighbour step with a "begin-end" label. They write to the
                // same SmegZuList, so a segment can merge into a row created by a point and vice
                // versa.
                foreach (geomSegmentItem sg in arrSegments)
                {
                    snum = string.Empty;
                    smesto = string.Empty;
                    speredano = string.Empty;
                    ALLSmegZUInfoItem[] arrSmeg = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, sg.segId, ALLSmegZUParentType.Segment);
                    bl = false;
                    foreach (ALLSmegZUInfoItem sm in arrSmeg)
                    {
                        if (sm.smegKn.Trim() != string.Empty || sm.dopOwner.Trim() != string.Empty)
                        {
                            snum += speredano + RT(sm.smegKn);
                            smesto += (speredano + RT(sm.OwnerName) + RTP(sm.smegRigth) + RTPD(sm.Doc) + ", " + sm.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            speredano = Environment.NewLine;
                            bl = true;
                        }
                    }
                    if (bl)
                    {
                        bool bln = false;
                        for (int z = 0; z < ZU.SmegZuList.Row.Count; z++)
                        {
                            if (ZU.SmegZuList.Row[z].Col[1] == RT(snum) & ZU.SmegZuList.Row[z].Col[2] == RT(smesto))
                            {
                                ZU.SmegZuList.Row[z].Col[0] = ZU.SmegZuList.Row[z].Col[0] + ", " + RT(GetNumSIsx(sg.BegNum, arrPoints, sg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(sg.EndNum, arrPoints, sg.segEndPointId, _project.File.Id));
                                bln = true;
                            }
                        }
                        if (!bln) ZU.SmegZuList.AddRow(new string[3] { RT(GetNumSIsx(sg.BegNum, arrPoints, sg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(sg.EndNum, arrPoints, sg.segEndPointId, _project.File.Id)), RT(snum), RT(smesto) });
                        IsAdd = true;
                    }
                }
                // IsAdd is true here only if some point or segment produced a neighbour row.
                // Otherwise a single dash row is added.
                if (!IsAdd)
                    ZU.SmegZuList.AddRow(new string[3] { "-", "-", "-" });
                // Each object's record is added in selection order, and the renderer receives them
                // in that order.
                NewMP.lstZU.Add(ZU);
            }
            NewMP.N_Page = FistPageNum.ToString();

            // The output kind is chosen by T's simple type name, not by its full type.
            if (typeof(T).Name == "HTMLFile")
            {
                // The HTML template path is built under _basepath in its "HTML" subfolder.
                string htmlPath = _basepath + @"\HTML\5.Сведения об образуемых участках.html";
                object ret = HTML_NewZuData_NMP(htmlPath, NewMP);
                return (T)ret;
            }
            else
            {
                // The DocX branch writes into the given document, and markbeg and markend are
                // passed on unchanged.
                DOCX_NewZuData_NMP(document, NewMP,markbeg,markend);
                object ret = true;
                return (T)ret;
            }
        }
    }
}
