/*
 * Turns the selected objects into the rows of a new land plot section and hands them to
 * DOCX_NewZuData_NMPEx, which writes them into the DocX document. The contours of each object are
 * read once and feed up to three tables. The first is the object's own point list, filled for
 * target codes 201, 203 and 501. The second holds one sub-list per contour, filled for codes 301
 * and 303. The third lists the boundary segments marked New. A table left empty by these rules
 * gets a row of dashes instead.
 */
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using Novacode;
using System.IO;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Returns true once DOCX_NewZuData_NMPEx has been called; the document is filled only by
        /// that call at the end.
        /// </summary>
        public bool DOCX_PrintNewZuDataMP(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.OKSSostavKP _mp, int FistPageNum, kiCommonType.allWaitNoBorder fw)
        {
            NewZuData_NMP vNewZuData = new NewZuData_NMP();
            bool isPoint = false;
            // Each selected object becomes one ZU_NMP entry in vNewZuData.lstZU, in selection
            // order.
            foreach (ALLObjectInfoItem obji in arrObjSel)
            {
                ZU_NMP vTmp = new ZU_NMP();
                vTmp.Kat = arrObjSel[0].kpSystemCoord;
                vTmp.KN = arrObjSel[0].kpDescription;
                isPoint = false;

                int intnn = 0;
                // strOrd keeps the row of the first point of the current ring, so it can be
                // appended again when the ring closes.
                string[] strOrd = new string[5];
                // While isHtrih is true, the next point starts a new ring and its row is captured
                // into strOrd; it starts true for each object.
                bool isHtrih = true;
                geomContourItem[] arrGeomContourItem = geomContourItem.GetContourList(obji.Id, geomContourTypeObject.ALLObjectInfo, obji.kpNumber);
                if (obji.FileParent.flTargetCode == "201" || obji.FileParent.flTargetCode == "203" || obji.FileParent.flTargetCode == "501")
                {
                    foreach (geomContourItem o1 in arrGeomContourItem)
                    {
                        // With more than one contour, each contour is introduced by a header row
                        // holding its view number and a "$" marker in the second column. A single
                        // contour gets no header.
                        if (arrGeomContourItem.Length > 1)
                            vTmp.PointList.AddRow(new string[] { o1.cnNumberViewParcel, "$", "", "", "" });
                        foreach (geomPointItem point in o1.Points)
                        {
                            if (isHtrih)
                            {
                                // _mp.XY sets the column order: false gives X then Y, true gives Y
                                // then X. Coordinates and error use two decimals, so 1234.5
                                // becomes "1234.50".
                                if (!_mp.XY) strOrd = new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
                                else strOrd = new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
                                isHtrih = false;
                            }
                            intnn++;
                            if (!_mp.XY)
                                vTmp.PointList.AddRow(new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
                            else
                                vTmp.PointList.AddRow(new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
                            isPoint = true;
                            // A point flagged Characteristic closes its ring: the saved first row
                            // is repeated after it, and the next point starts a new ring. For
                            // points A, B, C (flagged), D, E (flagged) the rows are A, B, C, A, D,
                            // E, D.
                            if ((point.pntStatus & geomPointStatus.Characteristic) == geomPointStatus.Characteristic)
                            {
                                vTmp.PointList.AddRow(strOrd);
                                isHtrih = true;
                            }
                        }
                    }
                    // For these codes the per-contour table holds a single placeholder sub-list of
                    // dashes.
                    CZU_NMP vCzu = new CZU_NMP();
                    vCzu.KN = "-";
                    vCzu.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    vTmp.lstCZU.Add(vCzu);
                }
                // Adds a dash row when no point was added above. This also covers objects whose
                // target code skips the block above.
                if (!isPoint) vTmp.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                isPoint = false;
                // For these codes each contour becomes its own sub-list, keyed by its record
                // number, and follows the same ring-closing rule as above.
                if (obji.FileParent.flTargetCode == "301" || obji.FileParent.flTargetCode == "303")
                {
                    foreach (geomContourItem ct in arrGeomContourItem)
                    {
                        CZU_NMP vCZU = new CZU_NMP();
                        vCZU.KN = ct.cnNumberRecord;
                        foreach (geomPointItem point in ct.Points)
                        {
                            if (isHtrih)
                            {
                                if (!_mp.XY) strOrd = new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
                                else strOrd = new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
                                isHtrih = false;
                            }
                            intnn++;
                            if (!_mp.XY)
                                vCZU.PointList.AddRow(new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
                            else
                                vCZU.PointList.AddRow(new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), RT(point.pntMethodText) + ", " + DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
                            isPoint = true;
                            if ((point.pntStatus & geomPointStatus.Characteristic) == geomPointStatus.Characteristic)
                            {
                                vCZU.PointList.AddRow(strOrd);
                                isHtrih = true;
                            }
                        }
                        if (!isPoint) vCZU.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                        vTmp.lstCZU.Add(vCZU);
                    }
                    if (!isPoint) vTmp.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                }
                isPoint = false;

                intnn = 0;
                // Only segments whose agreement state is New are listed, each as start point, end
                // point and description. Their point numbers are looked up among the object's own
                // points.
                foreach (geomContourItem ct in arrGeomContourItem)
                {
                    foreach (geomSegmentItem seg in ct.Segments)
                    {
                        if (seg.segAgree == geomSegmentAgreeInfo.New)
                        {
                            intnn++;
                            vTmp.GrList.AddRow(new string[] { GetNumSIsx(seg.BegNumOKS, obji.Points, seg.segBegPointId, _project.File.Id), 
                                                GetNumSIsx(seg.EndNumOKS, obji.Points, seg.segEndPointId, _project.File.Id), 
                                                RT(seg.segDescr) });
                            isPoint = true;
                        }
                    }
                }
                // Adds a dash row when no segment was marked New.
                if (!isPoint) vTmp.GrList.AddRow(new string[] { "-", "-", "-" });
                // Makes sure each entry carries at least one sub-list, which is a dash placeholder
                // when neither code branch added one.
                if (vTmp.lstCZU.Count == 0)
                {
                    CZU_NMP vCzu = new CZU_NMP();
                    vCzu.KN = "-";
                    vCzu.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    vTmp.lstCZU.Add(vCzu);
                }
                vNewZuData.lstZU.Add(vTmp);
            }
            // N_Page is cleared before the collected data is passed on with both flags set to
            // true.
            vNewZuData.N_Page = "";

            this.DOCX_NewZuData_NMPEx(document, vNewZuData, true, true);
            return true;
        }



    }
}
