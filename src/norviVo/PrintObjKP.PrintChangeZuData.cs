/*
 * Builds the changed land-parcel data for each selected object and writes it into a DocX document.
 * For each object it loads that object's parcel contours and turns their points into seven-column
 * rows. Target codes 202/204/502 put the rows in the main point list; codes 302/304 give each
 * contour its own sub-list. Agreed-boundary segments become four-column boundary rows, and empty
 * sections get dash rows. The collected data is then passed to DOCX_ChangeZuData_NMP for
 * rendering.
 */
using System.Windows.Forms;
using Novacode;
using System.IO;
using kiCommonType;
using aldeLia;


using Table = Novacode.Table;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Редактируется Здание
        /// </summary>
        public bool DOCX_PrintChangeZuDataMP(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, OKSSostavKP _mp, int FistPageNum, allWaitNoBorder fw)
        {
            // Collects one ZU_NMP per selected object, and is rendered once after the loop.
            NewZuData_NMP _ch = new NewZuData_NMP();
            bool _ok = false;

            foreach (ALLObjectInfoItem _ob in arrObjSel)
            {
                ZU_NMP _zu = new ZU_NMP();

                // Category and number are read from the first selected object, so every entry gets
                // the same values whatever object is being processed.
                _zu.Kat = arrObjSel[0].kpSystemCoord;
                _zu.KN = arrObjSel[0].kpDescription;

                _ok = false;
                int _index = 0;
                // Holds the row of the first point after the last control point, so the ring can
                // be closed by repeating that row.
                string[] _mas = new string[5];
                // While true, the next point's row is saved into _mas. It resets to true for each
                // object, but carries over between contours within one object.
                bool _ox = true;

                //геометрия
                geomContourItem[] _lstC = geomContourItem.GetContourList(_ob.Id, geomContourTypeObject.VellenixlParcel, _ob.kpNumber);



                if (_ob.FileParent.flTargetCode == "202" ||
                    _ob.FileParent.flTargetCode == "204" ||
                    _ob.FileParent.flTargetCode == "502")
                {
                    foreach (geomContourItem _ite in _lstC)
                    { //контур
                        // With several contours, each one's points are preceded by a header row
                        // holding the contour number and a "$" marker.
                        if (_lstC.Length > 1) _zu.PointListU.AddRow(new string[] { _ite.cnNumberViewParcel, "$", "", "", "", "", "" });

                        foreach (geomPointItem _tek in _ite.Points)
                        {//точки
                            string sss3 = "-";
                            string sss4 = "-";

                            // The first pair of coordinates stays "-" unless the point has all the
                            // fixed-coordinate status bits. A linked point found by pntUtPointId
                            // then replaces it.
                            if ((_tek.pntStatus & geomPointStatus.FixedCoordMask) == geomPointStatus.FixedCoordMask)
                            {
                                sss3 = _tek.pntX.ToString("0.00");
                                sss4 = _tek.pntY.ToString("0.00");
                            }

                            if (_tek.pntUtPointId > 0)
                            {
                                geomPointEasy _point = geomPointItem.GetPoint(_tek.pntUtPointId, true);
                                if (_point != null)
                                {
                                    sss3 = _point.X.ToString("0.00");
                                    sss4 = _point.Y.ToString("0.00");
                                }
                            }

                            // For points A, B and C where C has the Control bit, the rows are A,
                            // B, C, A. The next point D starts a new saved row.
                            if (_ox == true)
                            {
                                if (_mp.XY == false)
                                { _mas = new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss3, sss4, _tek.pntX.ToString("0.00"), _tek.pntY.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }; }
                                else { _mas = new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss4, sss3, _tek.pntY.ToString("0.00"), _tek.pntX.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }; }
                                _ox = false;
                            }

                            _index++;

                            // When _mp.XY is set, Y is written before X in both coordinate pairs.
                            // The number, method/error and kind columns stay in place.
                            if (_mp.XY == false)
                            { _zu.PointListU.AddRow(new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss3, sss4, _tek.pntX.ToString("0.00"), _tek.pntY.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }); }
                            else { _zu.PointListU.AddRow(new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss4, sss3, _tek.pntY.ToString("0.00"), _tek.pntX.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }); }

                            _ok = true;
                            if ((_tek.pntStatus & geomPointStatus.Control) == geomPointStatus.Control)
                            {
                                _zu.PointListU.AddRow(_mas);
                                _ox = true;
                            }
                        }//точки
                    }

                    // A dash-only sub-list is added so the output still has an entry for these
                    // codes.
                    CZU_NMP _cx = new CZU_NMP();
                    _cx.KN = "-";
                    _cx.PointListU.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });
                    _zu.lstCZU.Add(_cx);
                }

                // A dash row is added when no point row was written in the section above.
                if (_ok == false)
                    _zu.PointListU.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });
                _ok = false;

                //черезполосица

                if (_ob.FileParent.flTargetCode == "302" ||
                    _ob.FileParent.flTargetCode == "304")
                {
                    // Each contour becomes a separate CZU_NMP, numbered by its record number, with
                    // the same point, ring-closing and XY rules as above.
                    foreach (geomContourItem _ite in _lstC)
                    { //контур
                        CZU_NMP _cc = new CZU_NMP();
                        _cc.KN = _ite.cnNumberRecord;

                        foreach (geomPointItem _tek in _ite.Points)
                        {//точки
                            string sss3 = "-";
                            string sss4 = "-";

                            if ((_tek.pntStatus & geomPointStatus.FixedCoordMask) == geomPointStatus.FixedCoordMask)
                            {
                                sss3 = _tek.pntX.ToString("0.00");
                                sss4 = _tek.pntY.ToString("0.00");
                            }

                            if (_tek.pntUtPointId > 0)
                            {
                                geomPointEasy _point = geomPointItem.GetPoint(_tek.pntUtPointId, true);
                                if (_point != null)
                                {
                                    sss3 = _point.X.ToString("0.00");
                                    sss4 = _point.Y.ToString("0.00");
                                }
                            }

                            if (_ox == true)
                            {
                                if (_mp.XY == false)
                                { _mas = new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss3, sss4, _tek.pntX.ToString("0.00"), _tek.pntY.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }; }
                                else { _mas = new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss4, sss3, _tek.pntY.ToString("0.00"), _tek.pntX.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }; }
                                _ox = false;
                            }

                            _index++;

                            if (_mp.XY == false)
                            { _cc.PointListU.AddRow(new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss3, sss4, _tek.pntX.ToString("0.00"), _tek.pntY.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }); }
                            else { _cc.PointListU.AddRow(new string[] { GetNumIsx(_tek.pntNumViewOKS, _tek.pntUtPointId, _project.File.Id), sss4, sss3, _tek.pntY.ToString("0.00"), _tek.pntX.ToString("0.00"), RT(_tek.pntMethodText) + ", " + DTN(_tek.pntError.ToString("0.00")), RT(_tek.pntKindText) }); }

                            _ok = true;
                            if ((_tek.pntStatus & geomPointStatus.Control) == geomPointStatus.Control)
                            {
                                _cc.PointListU.AddRow(_mas);
                                _ox = true;
                            }
                        }//точки
                        // _ok is not cleared per contour. A dash row is added here only while no
                        // contour of this object has produced a point yet.
                        if (_ok == false) _cc.PointListU.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });
                        _zu.lstCZU.Add(_cc);
                    }

                    // For these codes the main list has no rows yet, so a dash row is added
                    // whenever no contour produced a point.
                    if (_ok == false)
                        _zu.PointListU.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });
                }

                //границы частей зданий объектов комплексной недвижимости

                _ok = false;
                _index = 0;

                // Every segment of every contour is checked, and only NonDefault segments become
                // boundary rows. The begin and end numbers are resolved through the object's point
                // list. The third column is RT applied to an empty string.
                foreach (geomContourItem _ite in _lstC)
                {//контур
                    foreach (geomSegmentItem _sit in _ite.Segments)
                    {//границы
                        if (_sit.segAgree == geomSegmentAgreeInfo.NonDefault)
                        {
                            _index++;
                            _zu.GrListU.AddRow(new string[] { GetNumSIsx(_sit.BegNumOKS, _ob.Points, _sit.segBegPointId, _project.File.Id), GetNumSIsx(_sit.EndNumOKS, _ob.Points, _sit.segEndPointId, _project.File.Id), RT(""), RT(_sit.segDescr) });
                            _ok = true;
                        }
                    }
                }

                // A dash row is added when no segment qualified.
                if (_ok == false)
                    _zu.GrListU.AddRow(new string[] { "-", "-", "-", "-" });

                // Any object without a sub-list still gets one. This placeholder's row has five
                // dash cells rather than seven.
                if (_zu.lstCZU.Count == 0)
                {
                    CZU_NMP _cx = new CZU_NMP();
                    _cx.KN = "-";
                    _cx.PointListU.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    _zu.lstCZU.Add(_cx);
                }

                _ch.lstZU.Add(_zu);
            }

            _ch.N_Page = "";
            // Rendering runs once, after all objects are collected. The method returns true
            // whatever the data contained.
            DOCX_ChangeZuData_NMP(document, _ch, true, true);

            return true;
        }

       
    }//класс
}//неймспейс
