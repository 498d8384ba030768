/*
 * Gathers the data for the printed section on refined land plots and renders it into a DocX
 * document or through an HTML template, depending on the requested result type. Both methods fill
 * one RenewZuData_NMP in the same order: a point table with linked and own coordinates, a segment
 * table, per-part point tables, area and size texts, a parts summary and a table of neighbouring
 * holders keyed by point or segment. The first method works on the contours of the first selected
 * object and finds linked coordinates in mpfile. The second works on the child objects of the
 * first selection and finds them in the project file's source points. Each table that ends with no
 * data rows gets one row of dashes instead.
 */
using System;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        #region RenewZuData_NMP - Сведения об уточняемых участках МП
        /// <summary>
        /// When T is named HTMLFile this returns what HTML_RenewZuData_NMP produces; otherwise it
        /// writes into document and returns a boxed true, so T must be bool or object there or the
        /// final cast throws InvalidCastException. markbeg and markend are only passed on to
        /// DOCX_RenewZuData_NMP. Only the first selected object is processed, and an empty
        /// arrObjSel makes the index access throw IndexOutOfRangeException.
        /// </summary>
        public T DOCX_PrintRenewZuDataMP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            RenewZuData_NMP data = new RenewZuData_NMP();
            var IsSmeg = false;
            // The message is only informational: processing goes on with arrObjSel[0] and the
            // other selections are ignored.
            if (arrObjSel.Length > 1)
                System.Windows.Forms.MessageBox.Show("Выбрано несколько участков. Формирование формы " + Environment.NewLine + "\"Сведения об уточняемых участках\"." + Environment.NewLine + "будет выполнено для первого участка ", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            var objectinfo = arrObjSel[0];
            // pntsource is used to resolve segment end numbers through GetNumSIsx, and segsource
            // feeds only the neighbour table near the end.
            var pntsource = aldeLia.geomPointItem.GetObjectPoints(objectinfo.Id, true);
            var segsource = kiCommonType.geomSegmentItem.GetObjectSegments(objectinfo.Id, true);
            // The parts are used twice: for the per-part point tables in lstCZU and for the
            // PartZuList summary rows.
            var partobj = objectinfo.GetPartList();

            var pointsP = string.Empty;
            var pointsP2 = string.Empty;
            var pointsN = string.Empty;
            var pointsN2 = string.Empty;
            var nomnom = string.Empty;
            var IndexRow = 0;

            // mpsource is scanned in full for every linked point, so n points against m entries
            // cost n·m comparisons.
            var mpsource = mpfile;
            // Resmp keeps the first row of the ring being written so it can be repeated when the
            // ring closes; firstptmp says that the next point opens a new ring.
            string[] Resmp = new string[7];
            var firstptmp = true;

            //Список всех контуров заголовка объекта
            var coord_list = kiCommonType.geomContourItem.GetContourList(objectinfo.Id, kiCommonType.geomContourTypeObject.Parcel, objectinfo.zuVellenixlNumber);
            // coord_sourcelist drives the point table and coord_list drives the segment table and
            // the area texts; both come from the same call with the same arguments.
            var coord_sourcelist = kiCommonType.geomContourItem.GetContourList(objectinfo.Id, kiCommonType.geomContourTypeObject.Parcel, objectinfo.zuVellenixlNumber);
            //Все контуры ЗУ из источника
            kiCommonType.ALLObjectInfoItem cobjectsource = null;
            // cobjectsource is the object of the same vellenixl number found through the file
            // parent; its contours supply the deleted points. If none is found, cobjects stays
            // empty and no deleted-point rows appear.
            if (objectinfo != null)
                cobjectsource = objectinfo.FileParent.GetObjectByCadNum(objectinfo.zuVellenixlNumber, true);
            //Список всех UPD контуров ИСХУПа
            var cobjects = new kiCommonType.geomContourItem[0];
            if (cobjectsource != null)
                cobjects = kiCommonType.geomContourItem.GetContourList(cobjectsource.Id, kiCommonType.geomContourTypeObject.Parcel, cobjectsource.zuVellenixlNumber);

            // When the parcel has several contours, each contour's rows are introduced by a row
            // with its view number, "$" and five empty cells; with one contour there is no such
            // row.
            foreach (var curcontour in coord_sourcelist)
            {
                // если есть контуры за отдельным $ контуром
                if (coord_sourcelist.Length > 1)
                    data.PointList.AddRow(new string[] { curcontour.cnNumberViewParcel, "$", "", "", "", "", "" });
                foreach (var point in curcontour.Points)
                {
                    IndexRow++;
                    nomnom = point.pntNumView;
                    // Columns are number, linked X/Y, own X/Y, error and kind. An unlinked point
                    // (pntUtPointId <= 0) starts with its own coordinates in both pairs. A linked
                    // point takes the first pair and its shown number from the mpfile entry whose
                    // Id matches; with no match the first pair stays empty and the point's own
                    // number remains, with several matches the last one wins.
                    if (point.pntUtPointId <= 0)
                    {
                        // "0.00" rounds to two places with the current culture's decimal
                        // separator, e.g. 1234.567 becomes "1234.57".
                        pointsN = point.pntX.ToString("0.00");
                        pointsN2 = point.pntY.ToString("0.00");
                        pointsP = point.pntX.ToString("0.00");
                        pointsP2 = point.pntY.ToString("0.00");
                    }
                    else
                    {
                        pointsP = string.Empty;
                        pointsP2 = string.Empty;
                        foreach (var ppp in mpsource)
                        {
                            if (ppp.Id == point.pntUtPointId)
                            {
                                pointsP = ppp.pntX.ToString("0.00");
                                pointsP2 = ppp.pntY.ToString("0.00");
                                nomnom = ppp.pntNumView;
                            }
                        }

                        pointsN = point.pntX.ToString("0.00");
                        pointsN2 = point.pntY.ToString("0.00");
                    }

                    // An unlinked point without the BUTT2 flag has its first pair cleared, so only
                    // its own coordinates print; an unlinked point with BUTT2 keeps them in both
                    // pairs. The single & evaluates both operands, with the same result as &&.
                    if ((point.pntUtPointId <= 0) & ((point.pntStatus & kiCommonType.geomPointStatus.BUTT2) != kiCommonType.geomPointStatus.BUTT2))
                    {
                        pointsP = string.Empty;
                        pointsP2 = string.Empty;
                        pointsN = point.pntX.ToString("0.00");
                        pointsN2 = point.pntY.ToString("0.00");
                    }

                    // firstptmp turns true again only after a BUTT1 point, not at a contour
                    // boundary, so the remembered row belongs to the first point after the last
                    // BUTT1 point.
                    if (firstptmp)
                    {
                        // With _mp.XY true, X and Y swap inside each pair, giving Y before X in
                        // both the linked and the own columns.
                        if (_mp.XY == false)
                            Resmp = new string[] { nomnom, RT(pointsP), RT(pointsP2), RT(pointsN), RT(pointsN2), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
                        else
                            Resmp = new string[] { nomnom, RT(pointsP2), RT(pointsP), RT(pointsN2), RT(pointsN), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };

                        firstptmp = false;
                    }

                    if (_mp.XY == false)
                        data.PointList.AddRow(new string[] { nomnom, RT(pointsP), RT(pointsP2), RT(pointsN), RT(pointsN2), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
                    else
                        data.PointList.AddRow(new string[] { nomnom, RT(pointsP2), RT(pointsP), RT(pointsN2), RT(pointsN), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });

                    IsSmeg = true;
                    // A BUTT1 point closes a ring and the remembered first row is repeated after
                    // it: points 1, 2, 3 with 3 flagged give rows 1, 2, 3, 1. Resmp is reassigned
                    // to a new array rather than changed, so rows already added keep their values.
                    if ((point.pntStatus & kiCommonType.geomPointStatus.BUTT1) == kiCommonType.geomPointStatus.BUTT1)
                    {
                        data.PointList.AddRow(Resmp);
                        firstptmp = true;
                    }
                }

                // After a contour's own points come the deleted points (pntIsDel) of the cobjects
                // contour with the same cnNumberRecord. Their coordinates fill the first pair and
                // "-" fills the rest; they take no part in ring closing.
                foreach (var curcontour2 in cobjects)
                {
                    if (curcontour2.cnNumberRecord == curcontour.cnNumberRecord)
                    {
                        foreach (var point in curcontour2.Points)
                        {
                            if (point.pntIsDel)
                            {
                                IndexRow++;
                                nomnom = point.pntNumView;
                                if (_mp.XY == false)
                                {
                                    data.PointList.AddRow(new string[] { nomnom, RT(point.pntX.ToString("0.00")), RT(point.pntY.ToString("0.00")), RT("-"), RT("-"), DTN("-"), RT("-") });
                                }
                                else
                                {
                                    data.PointList.AddRow(new string[] { nomnom, RT(point.pntY.ToString("0.00")), RT(point.pntX.ToString("0.00")), RT("-"), RT("-"), DTN("-"), RT("-") });
                                }
                                IsSmeg = true;
                            }
                        }
                    }
                }
            }


            // Contour header rows do not set IsSmeg, so contours without points still get the dash
            // row after their headers.
            if (!IsSmeg)
                data.PointList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });

            // IsSmeg is reset because the same flag tracks emptiness for each following table.
            IsSmeg = false;
            IndexRow = 0;

            foreach (var curcontour in coord_list)
            {
                // если есть контуры за отдельным $ контуром
                if (coord_list.Length > 1)
                    data.GrList.AddRow(new string[] { curcontour.cnNumberViewParcel, "$", "", "" });
                // Each segment row holds the begin and end numbers from GetNumSIsx (object points
                // and project file Id), the horizontal length in "0.00" and the description.
                foreach (var seg in curcontour.Segments)
                {
                    IndexRow++;
                    data.GrList.AddRow(new string[] { GetNumSIsx(seg.BegNum, pntsource, seg.segBegPointId, _project.File.Id), GetNumSIsx(seg.EndNum, pntsource, seg.segEndPointId, _project.File.Id), RT(seg.segHzProlozh.ToString("0.00")), RT(seg.segDescr) });
                    IsSmeg = true;
                }
            }

            if (!IsSmeg)
                data.GrList.AddRow(new string[] { "-", "-", "-", "-" });

            IsSmeg = false;


            //Загружаем части ЗУ
            if (partobj.Length > 0)
            {
                // Each part gets its own CZU_NMP, whose KN is the parcel number, "/" and the part
                // record, e.g. parcel "A" with record "2" gives "A/2". Its rows use the same ring
                // closing, with Res remembering the ring's first row.
                foreach (var curpart in partobj)
                {
                    IsSmeg = false;
                    var data2 = new CZU_NMP();
                    data2.KN = objectinfo.zuVellenixlNumber + "/" + curpart.partNumberRecord;
                    string[] Res = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                    firstptmp = true;

                    //Список контуров частей, находящихся записью в контуре ЗУ
                    var coord_list2 = kiCommonType.geomContourItem.GetContourList(curpart.Id, kiCommonType.geomContourTypeObject.Part, curpart.partNumberRecord);

                    foreach (var curcontour in coord_list2)
                    {
                        // если есть контуры за отдельным $ контуром
                        if (coord_list2.Length > 1)
                            data2.GrPartList.AddRow(new string[] { curcontour.cnNumberViewParcel, "$", "", "", "" });
                        foreach (var point in curcontour.Points)
                        {
                            if (firstptmp)
                            {
                                if (_mp.XY == false)
                                {
                                    // Part rows hold the GetNumIsx number, X and Y (swapped when
                                    // _mp.XY), the error through DTN and the partkind field.
                                    Res = new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind };
                                }
                                else
                                {
                                    Res = new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind };
                                }
                                firstptmp = false;
                            }
                            if (_mp.XY == false)
                            {
                                data2.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                            }
                            else
                            {
                                data2.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                            }
                            IsSmeg = true;
                            if ((point.pntStatus & kiCommonType.geomPointStatus.BUTT1) == kiCommonType.geomPointStatus.BUTT1)
                            {
                                data2.GrPartList.AddRow(Res);
                                firstptmp = true;
                            }
                        }
                    }

                    // A part without points gets one dash row; every part is added to lstCZU
                    // either way.
                    if (!IsSmeg)
                        data2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                    data.lstCZU.Add(data2);
                }
            }
            else
            {
                // With no parts, lstCZU still receives one entry with KN "-" and a dash row, so it
                // always holds at least one element.
                var data2 = new CZU_NMP();
                data2.KN = "-";
                data2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                data.lstCZU.Add(data2);
            }
            data.Zu = objectinfo.zuVellenixlNumber;
            data.Zu_Zone = RT(objectinfo.zuNoteZON);

            // SQ is the total area with its error; for a multi-contour parcel each contour follows
            // on its own line as "(record)area±inaccuracy".
            data.SQ = DTS(objectinfo.zuSquareStr) + "±" + DTS(NI(objectinfo.zuErrorSquareStr));
            if (coord_list.Length > 1)
                foreach (var xx in coord_list)
                    data.SQ += Environment.NewLine + "(" + xx.cnNumberRecord + ")" + RT(DTS(xx.cnArea.ToString("0.00"))) + "±" + DTS(NI(xx.cnInaccuracy.ToString("0.00")));

            // sourceobj comes from the same lookup as cobjectsource; when it exists the GKU area
            // text and the difference come from it, otherwise both are "-".
            var sourceobj = arrObjSel[0].FileParent.GetObjectByCadNum(objectinfo.zuVellenixlNumber, true);
            if (sourceobj != null)
            {
                var sourcecoord_list = kiCommonType.geomContourItem.GetContourList(sourceobj.Id, kiCommonType.geomContourTypeObject.Parcel, sourceobj.zuVellenixlNumber);

                data.SQ_GKU = DTS(sourceobj.zuSquareStr);
                if (sourcecoord_list.Length > 1)
                    foreach (var xx in sourcecoord_list)
                        data.SQ_GKU += Environment.NewLine + "(" + xx.cnNumberRecord + ")" + RT(DTS(xx.cnArea.ToString("0.00")));

                string ss1 = objectinfo.zuSquareStr;
                string ss2 = sourceobj.zuSquareStr;
                double s1 = Convert.ToDouble(ss1 != string.Empty ? ss1 : "0");
                double s2 = Convert.ToDouble(ss2 != string.Empty ? ss2 : "0");
                double t = s1 - s2;
                data.Delta = RT((t).ToString("0.##"));
            }
            else
            {
                data.SQ_GKU = "-";
                data.Delta = "-";
            }

            // Each bound is left out when negative, but the line break between them stays, so with
            // both negative only Environment.NewLine reaches RT.
            data.Size = RT((objectinfo.zuMinSize < 0d ? string.Empty : "Pмин = " + DTS(objectinfo.zuMinSize.ToString())) + Environment.NewLine + (objectinfo.zuMaxSize < 0d ? string.Empty : "Pмакс = " + DTS(objectinfo.zuMaxSize.ToString())));

            var occuptogether = string.Empty;

            if (arrObjSel[0].zuVellenixlNumber == objectinfo.zuVellenixlNumber)
            {
                // N_ON takes OKSZuSTR of the selected object, with items separated by
                // Environment.NewLine.
                occuptogether = arrObjSel[0].OKSZuSTR(Environment.NewLine);
            }

            data.N_ON = RT(occuptogether);
            data.Other = RT(objectinfo.zuNoteTXT);

            // Обработка реквизитов раздела по частям
            IsSmeg = false;

            IndexRow = 0;
            // Row index starts at 1. A part with one contour shows its area and inaccuracy in
            // their own columns. With several contours the area column becomes "-" and the
            // inaccuracy column holds "area±inaccuracy", a blank line and one
            // "(record)area±inaccuracy" line per contour.
            foreach (var curpartobj in partobj)
            {
                IndexRow++;
                var sq1 = string.Empty;
                var sq2 = string.Empty;

                //Список контуров частей, находящихся записью в контуре ЗУ
                var coord_list2 = kiCommonType.geomContourItem.GetContourList(curpartobj.Id, kiCommonType.geomContourTypeObject.Part, curpartobj.partNumberRecord);

                sq1 = DTS(curpartobj.dopSquareStr);
                sq2 = DTS(curpartobj.dopInaccuracyStr);

                if (coord_list2.Length > 1)
                {
                    sq2 = sq1 + "±" + sq2;
                    sq2 += Environment.NewLine;
                    foreach (var xx in coord_list2)
                        sq2 += Environment.NewLine + "(" + xx.cnNumberRecord + ")" + RT(DTS(xx.cnArea.ToString("0.00"))) + "±" + DTS(NI(xx.cnInaccuracy.ToString("0.00")));
                    sq1 = "-";
                }

                data.PartZuList.AddRow(new string[] { IndexRow.ToString(), RT(objectinfo.zuVellenixlNumber + "/" + curpartobj.partNumberRecord), sq1, sq2, RT(GetCharCZU(curpartobj)) });
                IsSmeg = true;
            }

            if (!IsSmeg)
                data.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });



            IsSmeg = false;
            pointsP = string.Empty;
            pointsP2 = string.Empty;
            pointsN = string.Empty;
            var isfirst = false;

            // For each point, the ALLSmegZUInfoItem entries of type ZoneGrPoint for its Id (cast
            // to int) are joined into one text of numbers (pointsP) and one of owner, right,
            // document and address (pointsN).
            foreach (var point in pntsource)
            {
                // SMEG ИС
                pointsP = string.Empty;
                pointsP2 = string.Empty;
                pointsN = string.Empty;
                var smegpoints = kiCommonType.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (int)point.Id, kiCommonType.ALLSmegZUParentType.ZoneGrPoint);
                isfirst = false;
                foreach (var currsmeg in smegpoints)
                {
                    // An entry counts only if it has a vellenixl number or an owner. Later entries
                    // are separated by a line break, because pointsP2 becomes NewLine after the
                    // first one.
                    if ((currsmeg.smegKn != string.Empty) || (currsmeg.dopOwner != string.Empty))
                    {
                        pointsP = pointsP + pointsP2 + (RT(currsmeg.smegKn));
                        // Trailing spaces and then trailing commas are cut from each entry's text,
                        // so an entry with an empty address loses the ", " added before it; the
                        // trim acts on each entry on its own.
                        pointsN += (pointsP2 + RT(currsmeg.OwnerName) + RTP(currsmeg.smegRigth) + RTPD(currsmeg.Doc) + ", " + currsmeg.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                        pointsP2 = Environment.NewLine;
                        isfirst = true;
                    }
                }
                // A point whose number text and holder text equal those of an existing row joins
                // that row: its number is appended to column 0 after ", ", so points 3 and 4 with
                // the same neighbours give one row "3, 4". The search does not stop at a match, so
                // each matching row is extended.
                if (isfirst)
                {
                    var bfff = false;
                    for (int i = 0; i < data.SmegZuList.Row.Count; i++)
                    {
                        if ((data.SmegZuList.Row[i].Col[1] == RT(pointsP)) & (data.SmegZuList.Row[i].Col[2] == RT(pointsN)))
                        {
                            data.SmegZuList.Row[i].Col[0] = data.SmegZuList.Row[i].Col[0] + ", " + RT(point.pntNumView);
                            bfff = true;
                        }
                    }
                    if (bfff == false)
                        data.SmegZuList.AddRow(new string[] { RT(point.pntNumView), RT(pointsP), RT(pointsN) });
                    IsSmeg = true;
                }
            }

            // Segments go the same way with type ZoneGrSeg and the segment Id, keyed as
            // "begin-end" from GetNumSIsx, e.g. "1-2". Points and segments share SmegZuList, so a
            // segment with the same neighbours as point 3 joins its row as "3, 1-2".
            foreach (var seg in segsource)
            {
                // SMEG ИС
                pointsP = string.Empty;
                pointsP2 = string.Empty;
                pointsN = string.Empty;
                var smegpoints2 = kiCommonType.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (int)seg.segId, kiCommonType.ALLSmegZUParentType.ZoneGrSeg);
                isfirst = false;
                foreach (var currsmeg in smegpoints2)
                {
                    if ((currsmeg.smegKn != string.Empty) || (currsmeg.dopOwner != string.Empty))
                    {
                        pointsP = pointsP + pointsP2 + (RT(currsmeg.smegKn));
                        pointsN += (pointsP2 + RT(currsmeg.OwnerName) + RTP(currsmeg.smegRigth) + RTPD(currsmeg.Doc) + ", " + currsmeg.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                        pointsP2 = Environment.NewLine;
                        isfirst = true;
                    }
                }
                if (isfirst)
                {
                    var bfff = false;
                    for (int i = 0; i < data.SmegZuList.Row.Count; i++)
                    {
                        if ((data.SmegZuList.Row[i].Col[1] == RT(pointsP)) & (data.SmegZuList.Row[i].Col[2] == RT(pointsN)))
                        {
                            data.SmegZuList.Row[i].Col[0] = data.SmegZuList.Row[i].Col[0] + ", " + RT(GetNumSIsx(seg.BegNum, pntsource, seg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(seg.EndNum, pntsource, seg.segEndPointId, _project.File.Id));
                            bfff = true;
                        }
                    }
                    if (bfff == false)
                        data.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(seg.BegNum, pntsource, seg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(seg.EndNum, pntsource, seg.segEndPointId, _project.File.Id)), RT(pointsP), RT(pointsN) });

                    IsSmeg = true;
                }
            }

            if (!IsSmeg) data.SmegZuList.AddRow(new string[] { "-", "-", "-" });




            // FistPageNum is already a string; a null value throws NullReferenceException here.
            data.N_Page = FistPageNum.ToString();

            // The branch is chosen by the simple name of T, so any type named HTMLFile takes the
            // HTML path. The template path is _basepath joined with a backslash-separated relative
            // path.
            if (typeof(T).Name == "HTMLFile")
            {
                object obj = HTML_RenewZuData_NMP(_basepath + @"\HTML\8.Сведения об уточняемых участках.html", data);
                return (T)obj;
            }

            else
            {
                // The boxed true can be unboxed only when T is bool or object.
                DOCX_RenewZuData_NMP(document, data, markbeg, markend);
                object obj = true;
                return (T)obj;
            }
        }


        /// <summary>
        /// Variant for a composite plot: tables are built for every child object of the first
        /// selection, and each child is introduced by a row holding its vellenixl number and a "$"
        /// marker.
        /// </summary>
        public T DOCX_PrintRenewZuDataMPEZP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            RenewZuData_NMP data = new RenewZuData_NMP();
            var IsSmeg = false;

            // Point, segment and neighbour rows come from the children in subset, while parts,
            // area totals, size and notes still come from the first selection itself.
            var subset = arrObjSel[0].GetChildList(true);
            var objectinfo = arrObjSel[0];
            var partobj = objectinfo.GetPartList();

            var pointsP = string.Empty;
            var pointsP2 = string.Empty;
            var pointsN = string.Empty;
            var pointsN2 = string.Empty;
            var nomnom = string.Empty;

            var IndexRow = 0;
            IsSmeg = false;

            // indexpage counts the current child's points and is reset per child; it places the
            // child header row and suppresses the blank separator after the child's last point.
            var indexpage = 0;

            var Resmp = new string[7];
            var firstptmp = true;

            foreach (var curobject in subset)
            {
                indexpage = 0;
                IndexRow++;

                // Linked coordinates come from the project file's source points for the child's
                // vellenixl number, own coordinates from the child's points.
                var pntsource = kiCommonType.ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, curobject.zuVellenixlNumber);
                var pntsource2 = aldeLia.geomPointItem.GetObjectPoints(curobject.Id, true);
                
                 // Resmp is reset per child to an array of seven nulls.
                 Resmp = new string[7];

                foreach (var pnt in pntsource2)
                {
                    nomnom = pnt.pntNumView;
                    // Here pointsN holds the linked pair and pointsP the own pair, the reverse of
                    // the first method's variables, yet the column order is the same: linked pair
                    // first, own pair second. A linked point takes coordinates and number from the
                    // last matching source point; with no match the linked pair stays empty.
                    if (pnt.pntUtPointId <= 0)
                    {
                        pointsP = pnt.pntX.ToString("0.00");
                        pointsP2 = pnt.pntY.ToString("0.00");
                        pointsN = pnt.pntX.ToString("0.00");
                        pointsN2 = pnt.pntY.ToString("0.00");
                    }
                    else
                    {
                        pointsN = string.Empty;
                        pointsN2 = string.Empty;
                        foreach (var ppp in pntsource)
                        {
                            if (ppp.Id == pnt.pntUtPointId)
                            {                                
                                pointsN = ppp.pntX.ToString("0.00");
                                pointsN2 = ppp.pntY.ToString("0.00");
                                nomnom = ppp.pntNumView;
                            }
                        }

                        pointsP = pnt.pntX.ToString("0.00");
                        pointsP2 = pnt.pntY.ToString("0.00");
                    }

                    // Same rule as in the first method: an unlinked point without BUTT2 prints
                    // only its own pair.
                    if ((pnt.pntUtPointId <= 0) & ((pnt.pntStatus & kiCommonType.geomPointStatus.BUTT2) != kiCommonType.geomPointStatus.BUTT2))
                    {
                        pointsN = string.Empty;
                        pointsN2 = string.Empty;
                        pointsP = pnt.pntX.ToString("0.00");
                        pointsP2 = pnt.pntY.ToString("0.00");
                    }

                    if (firstptmp)
                    {
                        if (_mp.XY == false)
                            Resmp = new string[] { nomnom, RT(pointsN), RT(pointsN2), RT(pointsP), RT(pointsP2), DTN(pnt.pntError.ToString("0.00")), RT(pnt.pntKindText) };
                        else
                            Resmp = new string[] { nomnom, RT(pointsN2), RT(pointsN), RT(pointsP2), RT(pointsP), DTN(pnt.pntError.ToString("0.00")), RT(pnt.pntKindText) };

                        firstptmp = false;
                        
                        // The child header row (vellenixl number, "$", five empty cells) is
                        // written only when the child's first point also opens a ring; firstptmp
                        // is not reset between children.
                        if (indexpage == 0)
                            data.PointList.AddRow(new string[] { curobject.zuVellenixlNumber, "$", "", "", "", "", "" });
                    }

                    indexpage++;

                    if (_mp.XY == false)
                        data.PointList.AddRow(new string[] {nomnom, RT(pointsN), RT(pointsN2), RT(pointsP), RT(pointsP2), DTN(pnt.pntError.ToString("0.00")), RT(pnt.pntKindText) });
                    else
                        data.PointList.AddRow(new string[] { nomnom, RT(pointsN2), RT(pointsN), RT(pointsP2), RT(pointsP), DTN(pnt.pntError.ToString("0.00")), RT(pnt.pntKindText)});

                    IsSmeg = true;

                    if ((pnt.pntStatus & kiCommonType.geomPointStatus.BUTT1) == kiCommonType.geomPointStatus.BUTT1)
                    {
                        data.PointList.AddRow(Resmp);
                        firstptmp = true;
                    }
                    // After a closing BUTT1 point a blank row follows, except after the child's
                    // last point. A child of 8 points closing at points 4 and 8 gives rows 1–4, 1,
                    // blank, 5–8, 5.
                    if (((pnt.pntStatus & kiCommonType.geomPointStatus.BUTT1) == kiCommonType.geomPointStatus.BUTT1) & !(indexpage == pntsource2.Length))
                        data.PointList.AddRow(new string[] { "", "", "", "", "", "", "" });

                }
            }

            if (!IsSmeg)
                data.PointList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });

            IsSmeg = false;
            IndexRow = 0;
            // Each child always gets a header row in the segment table, even without segments;
            // only segment rows set IsSmeg. Segment end numbers resolve against the child's own
            // points.
            foreach (var curobject in subset)
            {
                var segsource = kiCommonType.geomSegmentItem.GetObjectSegments(curobject.Id, true);
                var pntsource = aldeLia.geomPointItem.GetObjectPoints(curobject.Id, true);
                indexpage = 0;
                IndexRow++;
                data.GrList.AddRow(new string[] { curobject.zuVellenixlNumber, "$", "", "" });
                foreach (var seg in segsource)
                {
                    indexpage++;
                    data.GrList.AddRow(new string[] { GetNumSIsx(seg.BegNum, pntsource, seg.segBegPointId, _project.File.Id), GetNumSIsx(seg.EndNum, pntsource, seg.segEndPointId, _project.File.Id), RT(seg.segHzProlozh.ToString("0.00")), RT(seg.segDescr) });
                    IsSmeg = true;

                    // A segment whose begin point carries BUTT1 is followed by a blank row unless
                    // it is the child's last segment.
                    if (((seg.BegStatus & kiCommonType.geomPointStatus.BUTT1) == kiCommonType.geomPointStatus.BUTT1) & !(indexpage == segsource.Length))
                        data.GrList.AddRow(new string[] { "", "", "", "" });
                }
            }
            if (!IsSmeg)
                data.GrList.AddRow(new string[] { "-", "-", "-", "-" });

            IsSmeg = false;


            //Загружаем части ЗУ для ЕЗП
            if (partobj.Length > 0)
            {
                foreach (var curpart in partobj)
                {
                    // Part points come from GetObjectPartPoints. KN is the part record alone, and
                    // point numbers are pntNumView without GetNumIsx.
                    var pntsource = aldeLia.geomPointItem.GetObjectPartPoints(curpart.Id, true);                    
                    
                    IsSmeg = false;
                    var data2 = new CZU_NMP();
                    data2.KN = curpart.partNumberRecord;
                    string[] Res = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                    firstptmp = true;
                    foreach (var point in pntsource)
                    {
                        if (firstptmp)
                        {
                            if (_mp.XY == false)
                            {
                                Res = new string[] { point.pntNumView, point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind };
                            }
                            else
                            {
                                Res = new string[] { point.pntNumView, point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind };
                            }
                            firstptmp = false;
                        }
                        if (_mp.XY == false)
                        {
                            data2.GrPartList.AddRow(new string[] { point.pntNumView, point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                        }
                        else
                        {
                            data2.GrPartList.AddRow(new string[] { point.pntNumView, point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), partkind });
                        }
                        IsSmeg = true;
                        if ((point.pntStatus & kiCommonType.geomPointStatus.BUTT1) == kiCommonType.geomPointStatus.BUTT1)
                        {
                            data2.GrPartList.AddRow(Res);
                            firstptmp = true;
                        }
                    }

                    if (!IsSmeg)
                        data2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                    data.lstCZU.Add(data2);
                }
            }
            else
            {
                var data2 = new CZU_NMP();
                data2.KN = "-";
                data2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                data.lstCZU.Add(data2);
            }
            data.Zu = objectinfo.zuVellenixlNumber;
            data.Zu_Zone = RT(objectinfo.zuNoteZON);

            data.SQ = DTS(objectinfo.zuSquareStr) + "±" + DTS(NI(objectinfo.zuErrorSquareStr));


            // Each child adds a line numbered from 1 in subset order. The conditional binds looser
            // than +, so when the adjusted area text is empty only the declared area is shown;
            // otherwise the adjusted area appears with "±" and the error.
            int ndoc = 1;
            foreach (var obj in subset)
            {
                data.SQ +=
                    "" + Environment.NewLine
                    + "(" + (ndoc++) + ") "
                    + RT(obj.zuAdjustSquareStr == string.Empty ? DTS(obj.zuDeclaredSquareStr) : DTS(obj.zuAdjustSquareStr) + "±" + DTS(NI(obj.zuErrorSquareStr)));
            }


            // The GKU area comes from the first object of the file's object list, so an empty list
            // makes the [0] access throw. Delta is computed as in the first method: empty text
            // counts as 0, own area minus that area in "0.##".
            data.SQ_GKU = DTS(arrObjSel[0].FileParent.GetObjectList(true)[0].zuSquareStr);
            string ss1 = objectinfo.zuSquareStr;
            string ss2 = arrObjSel[0].FileParent.GetObjectList(true)[0].zuSquareStr;
            double s1 = Convert.ToDouble(ss1 != string.Empty ? ss1 : "0");
            double s2 = Convert.ToDouble(ss2 != string.Empty ? ss2 : "0");
            double t = s1 - s2;
            data.Delta = RT((t).ToString("0.##"));


            // Here the two bounds are separated by "\r" instead of Environment.NewLine.
            data.Size = RT((objectinfo.zuMinSize < 0d ? string.Empty : "Pмин = " + DTS(objectinfo.zuMinSize.ToString())) + "\r" + (objectinfo.zuMaxSize < 0d ? string.Empty : "Pмакс = " + DTS(objectinfo.zuMaxSize.ToString())));
            var occuptogether = string.Empty;
            // Part realty numbers are joined with "\r". The separator is set after the first part
            // whether or not it had a number, so parts "", "B", "", "C" give "\rB\rC".
            if (partobj.Length > 0)
            {
                var np = string.Empty;
                foreach (var pawrt in partobj)
                {
                    if (pawrt.partObjectRealtyNumber != string.Empty)
                        occuptogether = occuptogether + np + pawrt.partObjectRealtyNumber;
                    np = "\r";
                }
            }
            data.N_ON = RT(occuptogether);
            data.Other = RT(objectinfo.zuNoteTXT);

            // Обработка реквизитов раздела по частям
            IsSmeg = false;

            IndexRow = 0;
            foreach (var curpartobj in partobj)
            {
                IndexRow++;
                var sq1 = string.Empty;
                var sq2 = string.Empty;

                //Список контуров частей, находящихся записью в контуре ЗУ
                var coord_list2 = kiCommonType.geomContourItem.GetContourList(curpartobj.Id, kiCommonType.geomContourTypeObject.Part, curpartobj.partNumberRecord);

                sq1 = DTS(curpartobj.dopSquareStr);
                sq2 = DTS(curpartobj.dopInaccuracyStr);

                if (coord_list2.Length > 1)
                {
                    sq2 = sq1 + "±" + sq2;
                    sq2 += Environment.NewLine;
                    foreach (var xx in coord_list2)
                        sq2 += Environment.NewLine + "(" + xx.cnNumberRecord + ")" + RT(DTS(xx.cnArea.ToString("0.00"))) + "±" + DTS(NI(xx.cnInaccuracy.ToString("0.00")));
                    sq1 = "-";
                }

                // Column 1 holds the part record alone, not prefixed with the parcel number.
                data.PartZuList.AddRow(new string[] { IndexRow.ToString(), RT(curpartobj.partNumberRecord), sq1, sq2, RT(GetCharCZU(curpartobj)) });
                IsSmeg = true;
            }

            if (!IsSmeg)
                data.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });



            IsSmeg = false;
            pointsP = string.Empty;
            pointsP2 = string.Empty;
            pointsN = string.Empty;
            var isfirst = false;

            // Each child adds its points and then its segments to one shared SmegZuList, so rows
            // with identical texts merge across children too.
            foreach (var curobject in subset)
            {
                var pntsource = aldeLia.geomPointItem.GetObjectPoints(curobject.Id, true);

                foreach (var point in pntsource)
                {
                    // SMEG ИС
                    pointsP = string.Empty;
                    pointsP2 = string.Empty;
                    pointsN = string.Empty;
                    var smegpoints = kiCommonType.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (int)point.Id, kiCommonType.ALLSmegZUParentType.ZoneGrPoint);
                    isfirst = false;
                    foreach (var currsmeg in smegpoints)
                    {
                        if ((currsmeg.smegKn != string.Empty) || (currsmeg.dopOwner != string.Empty))
                        {
                            pointsP = pointsP + pointsP2 + (RT(currsmeg.smegKn));
                            pointsN += (pointsP2 + RT(currsmeg.OwnerName) + RTP(currsmeg.smegRigth) + RTPD(currsmeg.Doc) + ", " + currsmeg.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            pointsP2 = Environment.NewLine;
                            isfirst = true;
                        }
                    }
                    if (isfirst)
                    {
                        var bfff = false;
                        for (int i = 0; i < data.SmegZuList.Row.Count; i++)
                        {
                            if ((data.SmegZuList.Row[i].Col[1] == RT(pointsP)) & (data.SmegZuList.Row[i].Col[2] == RT(pointsN)))
                            {
                                data.SmegZuList.Row[i].Col[0] = data.SmegZuList.Row[i].Col[0] + ", " + RT(point.pntNumView);
                                bfff = true;
                            }
                        }
                        if (bfff == false)
                            data.SmegZuList.AddRow(new string[] { RT(point.pntNumView), RT(pointsP), RT(pointsN) });
                        IsSmeg = true;
                    }
                }
                // Segment end numbers here resolve against the current child's points in
                // pntsource.
                var segsource = kiCommonType.geomSegmentItem.GetObjectSegments(curobject.Id, true);
                foreach (var seg in segsource)
                {
                    // SMEG ИС
                    pointsP = string.Empty;
                    pointsP2 = string.Empty;
                    pointsN = string.Empty;
                    var smegpoints2 = kiCommonType.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, (int)seg.segId, kiCommonType.ALLSmegZUParentType.ZoneGrSeg);
                    isfirst = false;
                    foreach (var currsmeg in smegpoints2)
                    {
                        if ((currsmeg.smegKn != string.Empty) || (currsmeg.dopOwner != string.Empty))
                        {
                            pointsP = pointsP + pointsP2 + (RT(currsmeg.smegKn));
                            pointsN += (pointsP2 + RT(currsmeg.OwnerName) + RTP(currsmeg.smegRigth) + RTPD(currsmeg.Doc) + ", " + currsmeg.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            pointsP2 = Environment.NewLine;
                            isfirst = true;
                        }
                    }
                    if (isfirst)
                    {
                        var bfff = false;
                        for (int i = 0; i < data.SmegZuList.Row.Count; i++)
                        {
                            if ((data.SmegZuList.Row[i].Col[1] == RT(pointsP)) & (data.SmegZuList.Row[i].Col[2] == RT(pointsN)))
                            {
                                data.SmegZuList.Row[i].Col[0] = data.SmegZuList.Row[i].Col[0] + ", " + RT(GetNumSIsx(seg.BegNum, pntsource, seg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(seg.EndNum, pntsource, seg.segEndPointId, _project.File.Id));
                                bfff = true;
                            }
                        }
                        if (bfff == false)
                            data.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(seg.BegNum, pntsource, seg.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(seg.EndNum, pntsource, seg.segEndPointId, _project.File.Id)), RT(pointsP), RT(pointsN) });

                        IsSmeg = true;
                    }
                }
            }
            if (!IsSmeg) data.SmegZuList.AddRow(new string[] { "-", "-", "-" });




            data.N_Page = FistPageNum.ToString();

            // Same dispatch as in the first method: the HTML template when T is named HTMLFile,
            // otherwise DocX output and a boxed true.
            if (typeof(T).Name == "HTMLFile")
            {
                object obj = HTML_RenewZuData_NMP(_basepath + @"\HTML\8.Сведения об уточняемых участках.html", data);
                return (T)obj;
            }

            else
            {
                DOCX_RenewZuData_NMP(document, data, markbeg, markend);
                object obj = true;
                return (T)obj;
            }
        }

        #endregion
    }
}
