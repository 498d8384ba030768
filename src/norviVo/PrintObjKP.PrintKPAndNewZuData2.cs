/*
 * Builds the map-plan Word document from the sections chosen in the dialog, and gathers point and
 * border data for the boundary-location section. _PrintKPDOCX checks the input and resets the
 * shared _project, mpfile, _points and _segments fields. It then creates the document in the
 * project's document folder, calls one DOCX_Print routine for each enabled section flag of _mp,
 * and finally saves and opens the file. DOCX_PrintNewZuData2 reads each object's contours, points
 * and new segments into a NewZuData_NMP and hands it to DOCX_NewZuData2; it reads _project, so
 * that field must be set first.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Печать карты-плана по разделам, отмеченным в диалоге (PrintKPDlg): титульный лист,
        /// содержание, исходные данные, сведения об объекте, о местоположении границ, об измененных
        /// границах и план границ. Порядок и проверки - как в _PrintKP2DOCX.
        /// </summary>
        public void _PrintKPDOCX(ALLObjectInfoItem[] arrObj, OKSSostavKP _mp, CheckedListBox _cb, itUserItem exec, DateTime dateend)
        {
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");
            // Only the first object's project is checked, because the project, its file and the
            // document folder all come from arrObj[0]. The Length test in front keeps arrObj[0]
            // from being read on an empty array.
            if (arrObj.Length > 0 && arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
            // An empty array returns here, before any shared field is reset and before any file or
            // wait window is created.
            if (arrObj.Length == 0)
                return;

            // _project is a shared field that later helpers read. For example, GetNumIsx in
            // DOCX_PrintNewZuData2 is given _project.File.Id, so _project has to be set before any
            // section is printed.
            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
            // _points and _segments are shared collections. They are emptied so that the section
            // printers start without data left over from an earlier print.
            _points.Clear();
            _segments.Clear();
            allWaitNoBorder wfrm = new allWaitNoBorder();
            try
            {
                string prPath = arrObj[0].Project.File.GetDocDir(false);
                ALLDocInfoItem.CheckDirectory(prPath);
                DocX document = DocX.Create(prPath + @"\Карта-план.docx");
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                // Раздел начинается с новой страницы, кроме первого
                bool razdel = false;
                // Each enabled section shows its title in the wait window, prints, hides the
                // window and sets razdel. As a result every later section is preceded by a section
                // break, and the first printed section is not.
                if (_mp.Tabl1)
                {
                    wfrm.ShowText("Титульный лист");
                    DOCX_PrintTitulMPDOP(document, arrObj, _mp, _cb.CheckedIndices.Count, exec, dateend);
                    wfrm.Hide();
                    razdel = true;
                }
                if (_mp.Tabl2)
                {
                    if (razdel) document.InsertSectionBreak(true, true);
                    wfrm.ShowText("Содержание");
                    DOCX_PrintOglMP(document, arrObj, _cb, _mp);
                    wfrm.Hide();
                    razdel = true;
                }
                if (_mp.Tabl3)
                {
                    if (razdel) document.InsertSectionBreak(true, true);
                    wfrm.ShowText("Исходные данные");
                    DOCX_PrintInputDataMP(document, arrObj, _cb, _mp, 1);
                    wfrm.Hide();
                    razdel = true;
                }
                if (_mp.Tabl4)
                {
                    if (razdel) document.InsertSectionBreak(true, true);
                    wfrm.ShowText("Сведения об объекте землеустройства");
                    DOCX_PrintCalcDataMP(document, arrObj, _cb, _mp, 1);
                    wfrm.Hide();
                    razdel = true;
                }
                if (_mp.Tabl5)
                {
                    if (razdel) document.InsertSectionBreak(true, true);
                    wfrm.ShowText("Сведения о местоположении границ объекта землеустройства");
                    DOCX_PrintNewZuDataMP(document, arrObj, _cb, _mp, 1, wfrm);
                    wfrm.Hide();
                    razdel = true;
                }
                if (_mp.Tabl6)
                {
                    if (razdel) document.InsertSectionBreak(true, true);
                    wfrm.ShowText("Сведения о местоположении измененных (уточненных) границ объекта землеустройства");
                    DOCX_PrintChangeZuDataMP(document, arrObj, _cb, _mp, 1, wfrm);
                    wfrm.Hide();
                    razdel = true;
                }
                if (_mp.Tabl7)
                {
                    if (razdel) document.InsertSectionBreak(true, true);
                    wfrm.ShowText("План границ объекта землеустройства");
                    // The plan is the last section, so razdel is not updated after it. The
                    // checked-item count and _mp.AllSrc are passed on to the drawing routine.
                    DOCX_PrintGeoBuildingDataMP(document, arrObj, _cb, _mp, 1, _cb.CheckedIndices.Count, false, _mp.AllSrc, true, true, true);
                    wfrm.Hide();
                }
                // The document is saved and opened only after every chosen section has returned.
                // An exception in any section jumps to the catch block, which shows the error, so
                // nothing is saved.
                document.Save();
                Process.Start(prPath + @"\Карта-план.docx");
                wfrm.Close();
            }
            catch (Exception ex) { wfrm.Hide(); MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { wfrm.Close(); }
        }

        /// <summary>
        /// Сведения о местоположении границ объекта землеустройства (раздел 2): точки контуров и
        /// части, как в DOCX_PrintNewZuDataMP, в шесть граф; собранные данные отдаются в aNewZuData_NMP.
        /// </summary>
        public bool DOCX_PrintNewZuData2(DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKP _mp, allWaitNoBorder fw, out NewZuData_NMP aNewZuData_NMP)
        {
            // The out value is created before the loop. The caller therefore gets a structure even
            // when arrObjSel is empty, and DOCX_NewZuData2 is then called with an empty list.
            aNewZuData_NMP = new NewZuData_NMP();
            foreach (ALLObjectInfoItem obji in arrObjSel)
            {
                ZU_NMP vTmp = new ZU_NMP();
                // For every entry, Kat and KN come from the first selected object, not from obji.
                vTmp.Kat = arrObjSel[0].kpSystemCoord;
                vTmp.KN = arrObjSel[0].kpDescription;
                geomContourItem[] arrGeomContourItem = geomContourItem.GetContourList(obji.Id, geomContourTypeObject.ALLObjectInfo, obji.kpNumber);
                // Parent target codes 301 and 303 switch to parts mode, where each contour becomes
                // a CZU_NMP with its own point list, named by its record number. Otherwise all
                // contours share the object's PointList6. When there is more than one contour,
                // each contour's points are preceded by a row holding its view number and a "$"
                // marker.
                bool parts = obji.FileParent.flTargetCode == "301" || obji.FileParent.flTargetCode == "303";
                foreach (geomContourItem ct in arrGeomContourItem)
                {
                    ListTable list = vTmp.PointList6;
                    if (parts)
                    {
                        CZU_NMP vCZU = new CZU_NMP();
                        vCZU.KN = ct.cnNumberRecord;
                        vTmp.lstCZU.Add(vCZU);
                        list = vCZU.PointList6;
                    }
                    else if (arrGeomContourItem.Length > 1)
                        list.AddRow(new string[] { ct.cnNumberViewParcel, "$", "", "", "", "" });
                    foreach (geomPointItem point in ct.Points)
                    {
                        // Coordinates are written with two decimals. When _mp.XY is set, the
                        // second and third columns are swapped, so pntX 100.5 and pntY 200 give
                        // "200.00" and then "100.50".
                        string x = point.pntX.ToString("0.00"), y = point.pntY.ToString("0.00");
                        list.AddRow(new string[] { GetNumIsx(point.pntNumViewOKS, point.pntUtPointId, _project.File.Id), _mp.XY ? y : x, _mp.XY ? x : y,
                            RT(point.pntMethodText), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
                    }
                    // Only segments marked New are listed, and they go to the object's GrList even
                    // in parts mode.
                    foreach (geomSegmentItem seg in ct.Segments)
                        if (seg.segAgree == geomSegmentAgreeInfo.New)
                            vTmp.GrList.AddRow(new string[] { GetNumSIsx(seg.BegNumOKS, obji.Points, seg.segBegPointId, _project.File.Id),
                                GetNumSIsx(seg.EndNumOKS, obji.Points, seg.segEndPointId, _project.File.Id), RT(seg.segDescr) });
                }
                // An empty table gets one row of dashes. In parts mode the object's own PointList6
                // receives no points, so it ends up holding the dash row.
                if (vTmp.PointList6.Row.Count == 0) vTmp.PointList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
                if (vTmp.GrList.Row.Count == 0) vTmp.GrList.AddRow(new string[] { "-", "-", "-" });
                aNewZuData_NMP.lstZU.Add(vTmp);
            }
            aNewZuData_NMP.N_Page = "";
            DOCX_NewZuData2(document, aNewZuData_NMP, true, true);
            return true;
        }

        /// <summary>
        /// Сведения об объекте землеустройства: таблица расчетных данных, собранных по объекту obj
        /// </summary>
        public void DOCX_CalcData2(DocX document, CalcData_NMP aCalcData, ALLObjectInfoItem obj, bool markbeg, bool markend)
        {
            DOCX_CalcData(document, aCalcData, markbeg, markend);
        }
    }
}
