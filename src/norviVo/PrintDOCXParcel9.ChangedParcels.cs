/*
 * Builds the changed-parcels section of a document. It finds the earlier parcels that the selected
 * objects list among their previous numbers. It then compares each such parcel from the project
 * with the same-numbered object from the parent file and fills a NewZuData_NMP with one ZU_NMP per
 * parcel. For each parcel it collects the child numbers and contours that differ between the two
 * sides, the distinct GrZu entries, a table of new parts and child parcels, and a coordinate
 * section for each new part and each child. The project and file object lists are read once and
 * shared by every parcel pass, and the finished model is rendered as HTML or into the DocX,
 * depending on the type argument T.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        public T DOCX_PrintChangeZuDataMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Holds the earlier parcels whose numbers appear among the selected objects' previous
            // numbers. Each vellenixl number appears once, and the first match wins.
            var lst = new List<ALLObjectInfoItem>();
            // Project-side objects, the only source of candidates for lst; objsf below supplies
            // the file-side counterpart that every comparison uses.
            var objs = arrObjSel[0].Project.GetObjectList(true);
            var objsf = arrObjSel[0].FileParent.GetObjectList(true);
            // For each selected object and each project object, a match on previous numbers adds
            // the project object unless its number is already in lst, so lst is ordered by the
            // first selected object that names it and then by project order.
            foreach (var o in arrObjSel)
            {
                foreach (var oi in objs)
                {
                    if (o.zuPrevNumbersOnly.Contains(oi.zuVellenixlNumber))
                    {
                        var f = false;
                        foreach (var l in lst)
                        {
                            if (l.zuVellenixlNumber == oi.zuVellenixlNumber) f = true;
                        }
                        if (!f)
                            lst.Add(oi);
                    }
                }
            }
            // newZuMP collects one ZU_NMP per entry of lst, in lst order, and goes to the renderer
            // only after every parcel is built.
            var newZuMP = new NewZuData_NMP();
            var first = false;
            foreach (var l in lst)
            {
                ALLObjectInfoItem objf = null;
                // The loop has no break, so when several file objects share the number the last
                // one wins. objf stays null when none matches, and the part filters below then
                // treat every part of l as new.
                foreach (var oi in objsf)
                {
                    if (oi.zuVellenixlNumber == l.zuVellenixlNumber)
                    {
                        objf = oi;
                    }
                }
                var objParts = l.GetPartList();
                // chids are the project-side children of l; unlike parts, they are never compared
                // with the file side.
                var chids = l.GetChildList(true);
                var ZUZU = new ZU_NMP();
                ZUZU.KN = l.zuVellenixlNumber;
                ZUZU.Adres = "-";
                // Adres lists the children found on the file side whose numbers are missing on the
                // project side. It stays "-" unless l is a preliminary contour with a file
                // counterpart, and it becomes an empty string when every file child is matched.
                if (l.zuName == ALLZUName.ПредварительныйКонтур)
                {
                    // childs comes from the selection's parent and childf from the same number
                    // found through GetObjectByCadNum in FileParent; objf is not reused here.
                    var childs = ALLObjectInfoItem.GetChildList(arrObjSel[0].Parent, l.Id, true);
                    var fobjl = arrObjSel[0].FileParent.GetObjectByCadNum(l.zuVellenixlNumber, true);
                    if (fobjl != null)
                    {
                        var childf = ALLObjectInfoItem.GetChildList(fobjl.Parent, fobjl.Id, true);
                        var adr = String.Empty;
                        foreach (var ch in childf)
                        {
                            var f = false;
                            foreach (var c in childs)
                            {
                                if (c.zuVellenixlNumber == ch.zuVellenixlNumber) f = true;
                            }
                            if (!f) adr += ch.zuVellenixlNumber + ", ";
                        }
                        // Trimming spaces and then commas removes the trailing separator: "12, 15,
                        // " becomes "12, 15," and then "12, 15".
                        adr = adr.TrimEnd(' ');
                        adr = adr.TrimEnd(',');
                        ZUZU.Adres = adr;
                    }
                }
                // KN_IN runs the check in the other direction: it lists project-side children that
                // have no file child with the same number and the same square. A child whose area
                // changed therefore counts even though its number is kept.
                ZUZU.KN_IN = "-";
                if (l.zuName == ALLZUName.ПредварительныйКонтур)
                {
                    var childs = ALLObjectInfoItem.GetChildList(arrObjSel[0].Parent, l.Id, true);
                    var fobjl = arrObjSel[0].FileParent.GetObjectByCadNum(l.zuVellenixlNumber, true);
                    if (fobjl != null)
                    {
                        var childf = ALLObjectInfoItem.GetChildList(fobjl.Parent, fobjl.Id, true);
                        var adr = String.Empty;
                        foreach (var ch in childs)
                        {
                            var f = false;
                            foreach (var c in childf)
                            {
                                if (c.zuVellenixlNumber == ch.zuVellenixlNumber && c.zuSquare == ch.zuSquare) f = true;
                            }
                            if (!f) adr += ch.zuVellenixlNumber + ", ";
                        }
                        adr = adr.TrimEnd(' ');
                        adr = adr.TrimEnd(',');
                        ZUZU.KN_IN = adr;
                    }
                }
                else
                {
                    // For an ordinary parcel, KN_IN is filled only when the project version has
                    // more than one contour; a single-contour parcel keeps "-".
                    var conts = geomContourItem.GetContourList(l.Id, geomContourTypeObject.Участок, l.zuVellenixlNumber);
                    if (conts.Length > 1)
                    {
                        var fobjl = arrObjSel[0].FileParent.GetObjectByCadNum(l.zuVellenixlNumber, true);
                        if (fobjl != null)
                        {
                            var contsf = geomContourItem.GetContourList(fobjl.Id, geomContourTypeObject.Участок, fobjl.zuVellenixlNumber);
                            var adr = String.Empty;
                            // Walks the file-side contours and lists, by cnNumberRecord, each one
                            // for which no project contour matches both view number and area.
                            foreach (var c in contsf)
                            {
                                var f = false;
                                foreach (var c1 in conts)
                                {
                                    if (c1.cnNumberViewParcel == c.cnNumberViewParcel)
                                    {
                                        if (c1.cnArea == c.cnArea)
                                        {
                                            f = true;
                                        }
                                    }
                                }
                                if (!f) adr += c.cnNumberRecord + ", ";
                            }
                            adr = adr.TrimEnd(' ');
                            adr = adr.TrimEnd(',');
                            ZUZU.KN_IN = adr;
                        }
                    }
                }
                // lst holds each vellenixl number once, so this resolves to l's own text.
                var selpr = String.Empty;
                foreach (var ou in lst)
                {
                    if (ou.zuVellenixlNumber == l.zuVellenixlNumber)
                    {
                        selpr = ou.OKSZuSTR(Environment.NewLine);
                    }
                }
                ZUZU.N_ON = RT(selpr);
                ZUZU.Other = RT(l.zuNoteTXT);
                ZUZU.ZU_SMEG = "";
                // grs gathers distinct GrZu entries in first-seen order, with the parcel's own
                // entries first. For preliminary or multi-contour parcels each contour's entries
                // follow. Example: parcel {"A","B"} with contours {"B"} and {"C","A"} gives "A, B,
                // C".
                var grs = new List<string>();
                var conts2 = geomContourItem.GetContourList(l.Id, geomContourTypeObject.Участок, l.zuVellenixlNumber);
                if (l.zuName == ALLZUName.ПредварительныйКонтур || conts2.Length > 1)
                {
                    var gr = l.GrZu;
                    if (gr.Length > 0)
                    {
                        // Reads gr[i - 1] for i from 1 to Length, which visits each element once
                        // in order.
                        for (var i = 1; i <= gr.Length; i++)
                        {
                            if (!grs.Contains(gr[i - 1])) grs.Add(gr[i - 1]);
                        }
                    }
                    foreach (var c in conts2)
                    {
                        var g2 = c.GrZu;
                        if (g2.Length > 0)
                        {
                            for (var i = 1; i <= g2.Length; i++)
                            {
                                if (!grs.Contains(g2[i - 1])) grs.Add(g2[i - 1]);
                            }
                        }
                    }
                }
                else
                {
                    var gr = l.GrZu;
                    if (gr.Length > 0)
                    {
                        for (var i = 1; i <= gr.Length; i++)
                        {
                            if (!grs.Contains(gr[i - 1])) grs.Add(gr[i - 1]);
                        }
                    }
                }
                foreach (var s in grs)
                {
                    ZUZU.ZU_SMEG += s + ", ";
                }
                ZUZU.ZU_SMEG = ZUZU.ZU_SMEG.TrimEnd(' ').TrimEnd(',');
                // Для участка
                first = false;
                // n numbers rows across the new-part loop and the child loop that follows, so
                // child rows continue the sequence: two new parts and one child give 1, 2, 3.
                var n = 0;
                foreach (var p in objParts)
                {
                    var eq = false;
                    // A part counts as new only when no file-side part has the same
                    // partNumberRecord; parts already on file get no row and use no number.
                    var op = objf != null ? objf.GetPartList() : new ALLObjPartInfoItem[0];
                    foreach (var i in op)
                    {
                        if (i.partNumberRecord == p.partNumberRecord) eq = true;
                    }
                    if (!eq)
                    {
                        n++;
                        var conts = geomContourItem.GetContourList(p.Id, geomContourTypeObject.ЧастьУчастка, p.partNumberRecord);
                        var sqr = DTS(p.dopSquareStr);
                        var inac = DTS(p.dopInaccuracyStr);
                        // For a part with several contours, the area moves into the inaccuracy
                        // cell as "area±inaccuracy", then a blank line and one
                        // "(record)area±inaccuracy" line per contour at two decimals. The area
                        // cell then becomes "-".
                        if (conts.Length > 1)
                        {
                            inac = sqr + "±" + inac;
                            inac += Environment.NewLine;
                            foreach (var c in conts)
                            {
                                inac += Environment.NewLine + "(" + c.cnNumberRecord + ")" + RT(DTS(c.cnArea.ToString("0.00"))) + "±" + DTS(NI(c.cnInaccuracy.ToString("0.00")));
                            }
                            sqr = "-";
                        }
                        ZUZU.PartZuList.AddRow(new[] { n.ToString(), RT(l.zuVellenixlNumber + "/" + p.partNumberRecord), sqr, inac, RT(GetCharCZU(p)) });
                        first = true;
                    }
                }
                //Для обособленных
                foreach (var ch in chids)
                {
                    n++;
                    var visch = "";
                    // visch stays empty for a child that is neither conditional nor detached, and
                    // such a child still gets a row.
                    if (ch.zuName == ALLZUName.onConditional) visch = "Условный участок";
                    if (ch.zuName == ALLZUName.onDetached) visch = "Обособленный участок";
                    ZUZU.PartZuList.AddRow(new[] { n.ToString(), RT(ch.zuVellenixlNumber), DTS(ch.zuSquareStr), DTS(ch.zuErrorSquareStr), RT(visch) });
                    first = true;
                }
                // first is true once any part or child row is written; otherwise a single dash row
                // keeps the table from being empty.
                if (!first) ZUZU.PartZuList.AddRow(new[] { "-", "-", "-", "-", "-" });
                // flgsch records whether any coordinate section was added for this parcel. A new
                // part or any child sets it, and if neither occurs a dash-only section is added at
                // the end.
                var flgsch = false;
                if (objParts.Length > 0)
                {
                    // Applies the same new-part filter as the table above, so the coordinate
                    // sections match the numbered part rows one for one.
                    foreach (var p in objParts)
                    {
                        var opar = objf != null ? objf.GetPartList() : new ALLObjPartInfoItem[0];
                        first = false;
                        var fih = false;
                        foreach (var opr in opar)
                        {
                            if (opr.partNumberRecord == p.partNumberRecord) fih = true;
                        }
                        if (!fih)
                        {
                            flgsch = true;
                            first = false;
                            var CZUZU = new CZU_NMP();
                            CZUZU.KN = l.zuVellenixlNumber + "/" + p.partNumberRecord;
                            var prbp = new string[5];
                            var flgprb = true;
                            var conts = geomContourItem.GetContourList(p.Id, geomContourTypeObject.ЧастьУчастка, p.partNumberRecord);
                            foreach (var c in conts)
                            {
                                // With several contours, each contour starts with a header row
                                // holding its view number and "$" before its points.
                                if (conts.Length > 1) CZUZU.GrPartList.AddRow(new[] { c.cnNumberViewParcel, "$", "", "", "" });
                                foreach (var cp in c.Points)
                                {
                                    // prbp holds the first point of the current ring, and flgprb
                                    // stays true until that point is seen.
                                    if (flgprb)
                                    {
                                        // _mp.XY controls column order: false puts X before Y,
                                        // true puts Y before X. The stored first point uses the
                                        // same order as the rows it will close.
                                        if (!_mp.XY)
                                            prbp = new[] { GetNumIsx(cp.pntNumView, cp.pntUtPointId, _project.File.Id), cp.pntX.ToString("0.00"), cp.pntY.ToString("0.00"), DTN(cp.pntError.ToString("0.00")), partkind };
                                        else
                                            prbp = new[] { GetNumIsx(cp.pntNumView, cp.pntUtPointId, _project.File.Id), cp.pntY.ToString("0.00"), cp.pntX.ToString("0.00"), DTN(cp.pntError.ToString("0.00")), partkind };
                                        flgprb = false;
                                    }
                                    if (!_mp.XY)
                                        CZUZU.GrPartList.AddRow(new[] { GetNumIsx(cp.pntNumView, cp.pntUtPointId, _project.File.Id), cp.pntX.ToString("0.00"), cp.pntY.ToString("0.00"), DTN(cp.pntError.ToString("0.00")), partkind });
                                    else
                                        CZUZU.GrPartList.AddRow(new[] { GetNumIsx(cp.pntNumView, cp.pntUtPointId, _project.File.Id), cp.pntY.ToString("0.00"), cp.pntX.ToString("0.00"), DTN(cp.pntError.ToString("0.00")), partkind });
                                    first = true;
                                    // A point flagged NODE ends a ring. The stored first point is
                                    // appended again to close the ring, and flgprb resets so the
                                    // next point starts a new one. Example: points 1, 2, 3 with 3
                                    // flagged give rows 1, 2, 3, 1.
                                    if ((cp.pntStatus & geomPointStatus.NODE) == geomPointStatus.NODE)
                                    {
                                        CZUZU.GrPartList.AddRow(prbp);
                                        flgprb = true;
                                    }
                                }
                            }
                            // Here first marks that this part had at least one contour point; a
                            // part without points still gets a section with a dash row.
                            if (!first)
                                CZUZU.GrPartList.AddRow(new[] { "-", "-", "-", "-", "-" });
                            ZUZU.lstCZU.Add(CZUZU);
                        }
                    }
                }
                // Every child gets its own coordinate section from geomPointItem.GetObjectPoints,
                // using the same ring-closing rule as parts, whether or not it exists on file.
                if (chids.Length > 0)
                {
                    flgsch = true;
                    foreach (var ch in chids)
                    {
                        first = false;
                        var CZUZU = new CZU_NMP();
                        CZUZU.KN = ch.zuVellenixlNumber;
                        var prbp = new string[5];
                        var flgprb = true;
                        var pnts = geomPointItem.GetObjectPoints(ch.Id, true);
                        foreach (var pnt in pnts)
                        {
                            if (flgprb)
                            {
                                if (!_mp.XY)
                                    prbp = new[] { GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntX.ToString("0.00"), pnt.pntY.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind };
                                else
                                    prbp = new[] { GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntY.ToString("0.00"), pnt.pntX.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind };
                                flgprb = false;
                            }
                            if (!_mp.XY)
                                CZUZU.GrPartList.AddRow(new[] { GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntX.ToString("0.00"), pnt.pntY.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind });
                            else
                                CZUZU.GrPartList.AddRow(new[] { GetNumIsx(pnt.pntNumView, pnt.pntUtPointId, _project.File.Id), pnt.pntY.ToString("0.00"), pnt.pntX.ToString("0.00"), DTN(pnt.pntError.ToString("0.00")), partkind });
                            first = true;
                            // NODE closes the ring exactly as for parts, re-adding the child's
                            // first ring point.
                            if ((pnt.pntStatus & geomPointStatus.NODE) == geomPointStatus.NODE)
                            {
                                CZUZU.GrPartList.AddRow(prbp);
                                flgprb = true;
                            }
                        }
                        if (!first)
                            CZUZU.GrPartList.AddRow(new[] { "-", "-", "-", "-", "-" });
                        ZUZU.lstCZU.Add(CZUZU);
                    }
                }
                // Reached only when l has no new parts and no children, so every parcel passes at
                // least one coordinate section to the renderer.
                if (!flgsch)
                {
                    var CZUZU = new CZU_NMP();
                    CZUZU.KN = "-";
                    CZUZU.GrPartList.AddRow(new[] { "-", "-", "-", "-", "-" });
                    ZUZU.lstCZU.Add(CZUZU);
                }
                newZuMP.lstZU.Add(ZUZU);
            }
            // FistPageNum is already a string, so ToString returns the same text.
            newZuMP.N_Page = FistPageNum.ToString();
            // The output is chosen by the simple name of T: exactly "HTMLFile" renders the filled
            // model through the HTML template under _basepath, and any other T writes into
            // document.
            if (typeof(T).Name == "HTMLFile")
            {
                object res = HTML_ChangeZuData_NMP(_basepath + "\\HTML\\6.Сведения об изменяемых участках.html", newZuMP);
                // The cast succeeds only when the object returned by HTML_ChangeZuData_NMP is of
                // type T.
                return (T)res;
            }
            else
            {
                // markbeg and markend are passed through unchanged with the filled model.
                DOCX_ChangeZuData_NMP(document, newZuMP,markbeg,markend);
                // This branch returns a boxed true cast to T, so it succeeds only for a T that a
                // boxed bool converts to, such as bool or object; any other T throws
                // InvalidCastException.
                return (T)(object)true;
            }
        }
    }
}
