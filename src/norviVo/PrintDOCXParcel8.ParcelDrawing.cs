/*
 * Builds the parcel drawing page of a print document. It collects boundary segments and points for
 * the selected land objects and styles each one from setup parameters by its status. It places
 * them, with their labels, on a map form, lets the user confirm the layout in that form's dialog,
 * then writes each image the dialog returns into a DocX document or an HTML file. MI.CheckMapInfo
 * chooses between two form types, held in the class fields KDFormDocMapG (_formGeomMI) and
 * KDFormDocMapVG (_formGeom). The class-level _points, _segments and _dictSrcParcel are read only
 * after InitLinksParcel and InitPointsSegmentsParcel have run. The finally block always disposes
 * both forms and clears both fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using alvaVel;
using garveRo;
using kiCommonType;
using aldeLia;
using Novacode;

namespace norviVo
{
    /// <summary>
    /// Класс формирования документов печати (версия 8)
    /// </summary>
    public partial class PrintDOCXParcel8
    {
        //************************************************************************************
        /// <summary>
        /// 13. Чертеж земельного участка
        /// </summary>
        /// <param name="PageNum">Номер страницы с которой рисовать схем :16.04.2019</param>
        /// <param name="FistPageNum">Номер первый страницы</param>
        /// <param name="markbeg">Не добавлять разделитель в начале</param>
        /// <param name="markend">Не добавлять разделитель в конце</param>
        public bool DOCX_PrintPlanDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            ZUSostavMP _mp, int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // The AllSrc flag of the parcel set is read once here and passed to InitLinksParcel
            // below.
            bool _NMP3Pril2 = _mp.AllSrc;
            UslOboz8 _Kond = new UslOboz8();
            // Starts true only when the first selected object's operation is one of these three;
            // below it is reset to false for a source parcel that shares a vellenixl number
            // with a selected object or with any object of the project.
            bool _NaRaznCadPasp = ((arrObjSel[0].zuOperation == ALLZUOperation.zuActionExploited) ||
                (arrObjSel[0].zuOperation == ALLZUOperation.zuActionRecalculationArea) ||
                (arrObjSel[0].zuOperation == ALLZUOperation.zuActionRedividedArea));
            // The class-level point and segment lists are emptied before InitLinksParcel and
            // InitPointsSegmentsParcel run, so the drawing loops below do not iterate entries left
            // from an earlier call of this method.
            _points.Clear();
            _segments.Clear();
            // 1. Проверка есть ли МИ
            bool _useMapInfo = MI.CheckMapInfo();
            // _existForms stays true only when a form of the chosen kind is already held and
            // _mp.Tabl11 is set. In that case the held form is reused, and segment lines, length
            // labels, deleted-point marks and point objects are not added to it. The label calls
            // further down do not check this flag.
            bool _existForms = true;
            // Файл настройки надписей
            LabelSetup _lSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            // The LabelSetup read just above comes from an XML file named by the parent file's Id
            // inside its document folder. Only the _formGeom branch uses it, when the dialog is
            // prepared.
            if (_useMapInfo)
            {
                // A new _formGeomMI is built for the selected objects when no form is held or
                // _mp.Tabl11 is false. Its grid is hidden, MapSize is 4 and its server path is the
                // parent file's flDir. Otherwise the held form is marked Exist and reused.
                if (KDFormDocMapG == null || !_mp.Tabl11)
                {
                    _existForms = false;
                    KDFormDocMapG = new _formGeomMI(arrObjSel);
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapG.VisibleGrid = false;
                    KDFormDocMapG.MapSize = 4;
                }
                else
                    KDFormDocMapG.Exist = true;
            }
            else
            {
                // Same rule as the branch above, for the _formGeom type, whose map control is put
                // into preview mode when it is created.
                if (KDFormDocMapVG == null || !_mp.Tabl11)
                {
                    _existForms = false;
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                    KDFormDocMapVG.Exist = true;
            }
            // Every path from here, including the returns inside and any exception, ends in the
            // finally block that disposes and nulls both forms. The form creation above sits
            // outside this try block, so an exception there is not caught here.
            try
            {
                // Геометрия участка
                List<geomMeasureItem> _measures = new List<geomMeasureItem>();
                // InitLinksParcel runs before InitPointsSegmentsParcel, and both run before any
                // setup parameter is read or any object is drawn.
                InitLinksParcel(arrObjSel, _NMP3Pril2);

                InitPointsSegmentsParcel(true);

                // Цвета чертежа - Параметры
                Color _colorIsx_Z_TaxFill = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                // Each line style pairs a color key with prefix "p" and a type key with prefix
                // "cb". Keys containing "Isx" default to black and keys containing "Pro" default
                // to red. Type keys ending in "T" default to 1, the others to 2. For example, an
                // unset "cbProZu" gives type 2.
                int _wIsx_Z_TaxFill = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);
                Color _colorIsx_Z_NFill = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
                int _wIsx_Z_NFill = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2); ;
                Color _colorIsx_C_TaxFill = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                int _wIsx_C_TaxFill = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);
                Color _colorIsx_C_NFill = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
                int _wIsx_C_NFill = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);
                Color _colorPro_Z_TaxFill = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                int _wPro_Z_TaxFill = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);
                Color _colorPro_Z_NFill = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
                int _wPro_Z_NFill = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);
                Color _colorPro_C_TaxFill = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                int _wPro_C_TaxFill = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);
                Color _colorPro_C_NFill = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
                int _wPro_C_NFill = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);

                // Each point style reads three keys: "p" for the mark color, "t" for the label
                // color and "cb" for the point type. The point type defaults to 6 for keys ending
                // in "T" and to 9 for the others. Colors default to black for "Isx" keys and to
                // red for "Pro" keys.
                Color _colorIsx_Z_ObP_T = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                Color _colorIsx_Z_ObP_TText = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                int _wIsx_Z_ObP_T = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);
                Color _colorIsx_Z_ObP_N = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                Color _colorIsx_Z_ObP_NText = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                int _wIsx_Z_ObP_N = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);
                Color _colorIsx_C_ObP_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                Color _colorIsx_C_ObP_TText = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                int _wIsx_C_ObP_T = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                Color _colorIsx_C_ObP_N = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                Color _colorIsx_C_ObP_NText = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                int _wIsx_C_ObP_N = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);
                Color _colorPro_Z_ObP_T = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                Color _colorPro_Z_ObP_TText = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                int _wPro_Z_ObP_T = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                Color _colorPro_Z_ObP_N = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                Color _colorPro_Z_ObP_NText = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                int _wPro_Z_ObP_N = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);
                Color _colorPro_C_ObP_T = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                Color _colorPro_C_ObP_TText = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                int _wPro_C_ObP_T = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);
                Color _colorPro_C_ObP_N = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                Color _colorPro_C_ObP_NText = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                int _wPro_C_ObP_N = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);

                // все пункты ГГС найденные на МИ
                geomPointItem[] _pKFO_H = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
                // 1. ВВод линий
                foreach (geomSegmentItem vl in _segments)
                {
                    // Each segment becomes its own map object with one two-vertex contour. Its
                    // style is picked by three flags in order: the spfIsxBound bit of segStatus
                    // (source or project boundary), then CZU, then Enough. That gives eight style
                    // sets. Every chosen style is also registered in the _Kond legend.
                    DocMapObject docMapObjLine = new DocMapObject("", -1, 1);
                    Color _lineColor;
                    int _lineWidth;
                    // A segment whose status has the spfIsxBound bit plus other bits still counts
                    // as a source boundary, because only that bit is masked and compared.
                    if ((vl.segStatus & geomSegmentStatus.spfIsxBound) == geomSegmentStatus.spfIsxBound)// исходная граница
                    {
                        if (!vl.CZU) // не часть ЗУ
                        {
                            if (vl.Enough)// Обь. свед. внесены в ГКН
                            {
                                _lineColor = _colorIsx_Z_TaxFill;
                                _lineWidth = _wIsx_Z_TaxFill;
                                // The CZU and non-CZU branches register the same legend type
                                // (uoGrIsxT here, uoGrIsx below) and differ only in the color
                                // passed.
                                _Kond.SetUseAndColor(UslObozType.uoGrIsxT, _colorIsx_Z_TaxFill);
                            }
                            else// Обь. свед. не внесены в ГКН
                            {
                                _lineColor = _colorIsx_Z_NFill;
                                _lineWidth = _wIsx_Z_NFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrIsx, _colorIsx_Z_NFill);
                            }
                        }
                        else // часть ЗУ
                        {
                            if (vl.Enough)// Обь. свед. внесены в ГКН
                            {
                                _lineColor = _colorIsx_C_TaxFill;
                                _lineWidth = _wIsx_C_TaxFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrIsxT, _colorIsx_C_TaxFill);
                            }
                            else// Обь. свед. не внесены в ГКН
                            {
                                _lineColor = _colorIsx_C_NFill;
                                _lineWidth = _wIsx_C_NFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrIsx, _colorIsx_C_NFill);
                            }
                        }
                    }
                    else // проектная граница
                    {
                        // Segments without the spfIsxBound bit take the project styles, whose
                        // colors default to red. The legend types are uoGrProT when Enough is set
                        // and uoGrPro otherwise.
                        if (!vl.CZU) // не часть ЗУ
                        {
                            if (vl.Enough)// на границе есть постоянные связи
                            {
                                _lineColor = _colorPro_Z_TaxFill;
                                _lineWidth = _wPro_Z_TaxFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrProT, _colorPro_Z_TaxFill);
                            }
                            else// нет
                            {
                                _lineColor = _colorPro_Z_NFill;
                                _lineWidth = _wPro_Z_NFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrPro, _colorPro_Z_NFill);
                            }
                        }
                        else // часть ЗУ
                        {
                            if (vl.Enough)// на границе есть постоянные связи
                            {
                                _lineColor = _colorPro_C_TaxFill;
                                _lineWidth = _wPro_C_TaxFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrProT, _colorPro_C_TaxFill);
                            }
                            else// нет
                            {
                                _lineColor = _colorPro_C_NFill;
                                _lineWidth = _wPro_C_NFill;
                                _Kond.SetUseAndColor(UslObozType.uoGrPro, _colorPro_C_NFill);
                            }
                        }
                    }

                    // The second argument is the line type chosen above, so a configured type
                    // value decides how the contour is drawn.
                    ObjContur ocLine = new ObjContur(_lineColor, _lineWidth);
                    ocLine.X.Add(vl.BegX);
                    ocLine.Y.Add(vl.BegY);
                    ocLine.X.Add(vl.EndX);
                    ocLine.Y.Add(vl.EndY);
                    docMapObjLine.objContur.Add(ocLine);
                    if (_useMapInfo)
                    {
                        // Lines and length labels go only onto a newly built form.
                        if (!_existForms)
                        {
                            // The length label is the Euclidean distance formatted with "0.##" and
                            // placed at the segment midpoint. A segment from (0,0) to (3,4) gets
                            // "5" at (1.5,2). One from (0,0) to (1,1) gets "1.41".
                            string sMes = Math.Sqrt((vl.BegX - vl.EndX) * (vl.BegX - vl.EndX) + (vl.BegY - vl.EndY) * (vl.BegY - vl.EndY)).ToString("0.##");
                            KDFormDocMapG.objMapData.objRegion.Add(docMapObjLine);
                            KDFormDocMapG.SetLabelPromer(sMes, _lineColor, (vl.BegX + vl.EndX) / 2, (vl.BegY + vl.EndY) / 2, false);
                        }
                    }
                    else
                        if (!_existForms)
                        {
                            // Same length and midpoint rule as above, applied to the map control
                            // of the _formGeom form.
                            string sMes = Math.Sqrt((vl.BegX - vl.EndX) * (vl.BegX - vl.EndX) + (vl.BegY - vl.EndY) * (vl.BegY - vl.EndY)).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(docMapObjLine);
                            KDFormDocMapVG.mapControl.SetLabelPromer(sMes, _lineColor, (vl.BegX + vl.EndX) / 2, (vl.BegY + vl.EndY) / 2, false);
                        }
                }
                // 2. Ввод точек
                foreach (geomPointItem vp in _points)
                {
                    // Points follow the same three-way choice as segments: the spfIsx bit of
                    // pntStatus, then CZU, then pntEnough. Each case picks a mark color, a label
                    // color and a point type, and registers a legend entry.
                    Color _pointColor;
                    Color _pointRealColor;
                    int _pointType;
                    if ((vp.pntStatus & geomPointStatus.spfIsx) == geomPointStatus.spfIsx)// исходная граница
                    {
                        if (!vp.CZU) // не часть ЗУ
                        {
                            if (vp.pntEnough)// на точке есть постоянные связи
                            {
                                _pointColor = _colorIsx_Z_ObP_T;
                                _pointRealColor = _colorIsx_Z_ObP_TText;
                                _pointType = _wIsx_Z_ObP_T;
                                // As with segments, the CZU and non-CZU cases share one legend
                                // type per status (uoPointIsxT or uoPointIsx, uoPointProT or
                                // uoPointPro) and pass their own color.
                                _Kond.SetUseAndColor(UslObozType.uoPointIsxT, _colorIsx_Z_ObP_T);
                            }
                            else// нет
                            {
                                _pointColor = _colorIsx_Z_ObP_N;
                                _pointRealColor = _colorIsx_Z_ObP_NText;
                                _pointType = _wIsx_Z_ObP_N;
                                _Kond.SetUseAndColor(UslObozType.uoPointIsx, _colorIsx_Z_ObP_N);
                            }
                        }
                        else // часть ЗУ
                        {
                            if (vp.pntEnough)// на границе есть постоянные связи
                            {
                                _pointColor = _colorIsx_C_ObP_T;
                                _pointRealColor = _colorIsx_C_ObP_TText;
                                _pointType = _wIsx_C_ObP_T;
                                _Kond.SetUseAndColor(UslObozType.uoPointIsxT, _colorIsx_C_ObP_T);
                            }
                            else// нет
                            {
                                _pointColor = _colorIsx_C_ObP_N;
                                _pointRealColor = _colorIsx_C_ObP_NText;
                                _pointType = _wIsx_C_ObP_N;
                                _Kond.SetUseAndColor(UslObozType.uoPointIsx, _colorIsx_C_ObP_N);
                            }
                        }
                    }
                    else // проектная граница
                    {
                        if (!vp.CZU) // не часть ЗУ
                        {
                            if (vp.pntEnough)// на границе есть постоянные связи
                            {
                                _pointColor = _colorPro_Z_ObP_T;
                                _pointRealColor = _colorPro_Z_ObP_TText;
                                _pointType = _wPro_Z_ObP_T;
                                _Kond.SetUseAndColor(UslObozType.uoPointProT, _colorPro_Z_ObP_T);
                            }
                            else// нет
                            {
                                _pointColor = _colorPro_Z_ObP_N;
                                _pointRealColor = _colorPro_Z_ObP_NText;
                                _pointType = _wPro_Z_ObP_N;
                                _Kond.SetUseAndColor(UslObozType.uoPointPro, _colorPro_Z_ObP_N);
                            }
                        }
                        else // часть ЗУ
                        {
                            if (vp.pntEnough)// на границе есть постоянные связи
                            {
                                _pointColor = _colorPro_C_ObP_T;
                                _pointRealColor = _colorPro_C_ObP_TText;
                                _pointType = _wPro_C_ObP_T;
                                _Kond.SetUseAndColor(UslObozType.uoPointProT, _colorPro_C_ObP_T);
                            }
                            else// нет
                            {
                                _pointColor = _colorPro_C_ObP_N;
                                _pointRealColor = _colorPro_C_ObP_NText;
                                _pointType = _wPro_C_ObP_N;
                                _Kond.SetUseAndColor(UslObozType.uoPointPro, _colorPro_C_ObP_N);
                            }
                        }
                    }
                    // The map object's third argument is the point type chosen above. The contour
                    // gets width 2 and carries both colors and the point item itself.
                    DocMapObject docMapObjPoint = new DocMapObject(String.Empty, -1, _pointType);
                    ObjContur ocPoint = new ObjContur(_pointColor, 2, _pointRealColor, vp);
                    ocPoint.X.Add(vp.pntX);
                    ocPoint.Y.Add(vp.pntY);
                    docMapObjPoint.ID = -1;
                    // The label comes from GetNumIsxP, using the point's view number, its
                    // pntUtPointId, the source point list _pKFO_H fetched once before the loops,
                    // and the project file id.
                    string ObjLabel = GetNumIsxP(vp.pntNumView, vp.pntUtPointId, _pKFO_H, _project.File.Id);
                    // Only a point that is both flagged pntIsDel and a source point takes this
                    // branch. Its object keeps an empty name and ID -1, and a separate deleted
                    // mark carries the label. A deleted project point is labeled like any other
                    // point.
                    if (vp.pntIsDel && ((vp.pntStatus & geomPointStatus.spfIsx) == geomPointStatus.spfIsx))
                    {
                        // The deleted-point legend entry is registered even when the form is
                        // reused; only the mark itself depends on _existForms.
                        _Kond.SetUseAndColor(UslObozType.uoPointIsxDel, _pointColor);
                        if (_useMapInfo)
                        {
                            if (!_existForms)
                                KDFormDocMapG.SetDelPointMap(ObjLabel, _pointRealColor, vp.pntX, vp.pntY, true);
                        }
                        else
                            if (!_existForms)
                                KDFormDocMapVG.mapControl.SetDelPointMap((int)vp.Id, ObjLabel, _pointRealColor, vp.pntX, vp.pntY, true);
                    }
                    else
                    {
                        // Non-deleted points carry their label as the object's Name and their Id
                        // as the object's ID, in place of -1.
                        docMapObjPoint.Name = ObjLabel;
                        docMapObjPoint.ID = (int)vp.Id;
                    }
                    ocPoint.Color = _pointColor;
                    ocPoint.ColorLabel = _pointRealColor;
                    docMapObjPoint.objContur.Add(ocPoint);

                    // Deleted and non-deleted points alike are added to the point layer, again
                    // only on a newly built form.
                    if (_useMapInfo)
                    {
                        if (!_existForms)
                            KDFormDocMapG.objMapPoint.objRegion.Add(docMapObjPoint);
                    }
                    else
                        if (!_existForms)
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(docMapObjPoint);
                }
                // сведения об участках
                foreach (ALLObjectInfoItem itObj in arrObjSel)
                {
                    // When FindFromSource returns true, the selected object gets no center or
                    // contour label in this loop. Its parts and reallocation entries below are
                    // still processed. The out value region picks the style: true uses key "tKNZU"
                    // (default black) with the uoZuIsx legend, false uses "tKNZUP" (default red)
                    // with uoZuPro.
                    bool region = false;
                    if (!FindFromSource(itObj, _dictSrcParcel.Values, out region))
                    {
                        double oX = itObj.CenterX;
                        double oY = itObj.CenterY;
                        // A plot with no points gets no vellenixl-number label and no contour
                        // labels.
                        if (itObj.Points.Length != 0)
                        {
                            if (!region)
                            {
                                // The label is GetKN of the object's number, placed at the
                                // object's center. On the _formGeom control the label id is the
                                // negated object Id.
                                _Kond.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                if (_useMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(itObj.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), oX, oY, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-itObj.Id, GetKN(itObj.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), oX, oY, false);
                            }
                            else
                            {
                                _Kond.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                if (_useMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(itObj.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), oX, oY, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-itObj.Id, GetKN(itObj.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), oX, oY, false);
                            }
                            // Contour labels are placed only when the object has more than one
                            // contour, so an object with a single contour gets only its center
                            // label. On the _formGeom control each contour label uses
                            // Int32.MinValue as its id.
                            geomContourItem[] _contours = geomContourItem.GetContourList(itObj.Id, geomContourTypeObject.parcelObj, itObj.zuVellenixlNumber);
                            if (_contours.Length > 1)
                            {
                                foreach (geomContourItem vLab in _contours)
                                {
                                    if (!region)
                                    {
                                        _Kond.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                        if (_useMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(vLab.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), vLab.CenterX, vLab.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, vLab.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), vLab.CenterX, vLab.CenterY, false);
                                    }
                                    else
                                    {
                                        _Kond.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                        if (_useMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(vLab.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), vLab.CenterX, vLab.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, vLab.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), vLab.CenterX, vLab.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    // Parts are checked against the source parcels with FindPartFromSource,
                    // whatever FindFromSource returned for their object. A part with no points
                    // gets no label. For example, if GetKN returns K and partNumberRecord is 3,
                    // the label is "K/3". It is placed at the part center with id -itPart.Id on
                    // the _formGeom control.
                    foreach (ALLObjPartInfoItem itPart in itObj.Parts)
                    {
                        bool regionPart = false;
                        if (!FindPartFromSource(itPart, _dictSrcParcel.Values, out regionPart))
                        {
                            if (itPart.Points.Length != 0)
                            {
                                if (!regionPart)
                                {
                                    // regionPart false uses key "tKNCZUP" (default red) with
                                    // uoCZuPro, and true uses "tKNCZU" (default black) with
                                    // uoCZuIsx.
                                    _Kond.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red));
                                    if (_useMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(itObj.zuVellenixlNumber) + "/" + itPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), itPart.CenterX, itPart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-itPart.Id, GetKN(itObj.zuVellenixlNumber) + "/" + itPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), itPart.CenterX, itPart.CenterY, false);
                                }
                                else
                                {
                                    _Kond.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                    if (_useMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(itObj.zuVellenixlNumber) + "/" + itPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itPart.CenterX, itPart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-itPart.Id, GetKN(itObj.zuVellenixlNumber) + "/" + itPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itPart.CenterX, itPart.CenterY, false);
                                }
                            }
                        }
                    }
                    // Each reallocation record's Parts string is split on '|' into entries, and
                    // each non-empty entry on '$'. Only the first field is used as a label. For
                    // example, "5$a|7$b|" yields labels "5" and "7", and the trailing empty entry
                    // is skipped.
                    ALLReallocation[] reall = ALLReallocation.GetList(itObj);
                    foreach (ALLReallocation vs in reall)
                    {
                        string[] pars = vs.Parts.Split(new Char[] { '|' });
                        foreach (string s in pars)
                        {
                            if (s != string.Empty)
                            {
                                string[] spr = s.Split('$');
                                string nomP = spr[0];
                                // An entry whose first field is empty, such as "$a", produces no
                                // label.
                                if (nomP != string.Empty)
                                {
                                    double _x = vs.X;
                                    double _y = vs.Y;
                                    // Coordinates of exactly (0,0) mean no position is set, so the
                                    // label falls back to the object's center. All labels from one
                                    // record share one position.
                                    if ((vs.X == 0) && (vs.Y == 0))
                                    {
                                        _x = itObj.CenterX;
                                        _y = itObj.CenterY;
                                    }
                                    // Reallocation labels are always black. They do not read setup
                                    // parameters and add nothing to the _Kond legend.
                                    if (_useMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(nomP, Color.Black, _x, _y, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-vs.Id, nomP, Color.Black, _x, _y, false);
                                }
                            }
                        }
                    }
                }
                // участки-источники
                bool _NaRaznCadPaspBase = _NaRaznCadPasp;
                // Source parcels are always labeled in source style. The flag passed last to
                // SetLabelMap is restored from its starting value for each parcel, so one parcel's
                // match does not carry over to the next.
                foreach (ALLObjectInfoItem itObj in _dictSrcParcel.Values)
                {
                    _NaRaznCadPasp = _NaRaznCadPaspBase;
                    // если есть объект с таким КН
                    foreach (ALLObjectInfoItem vObj in arrObjSel)
                    {
                        if (itObj.zuVellenixlNumber == vObj.zuVellenixlNumber)
                            _NaRaznCadPasp = false;
                    }
                    // если есть объект с таким КН
                    ALLObjectInfoItem[] lstObj = arrObjSel[0].Project.GetObjectList(true);
                    foreach (ALLObjectInfoItem vObj in lstObj)
                    {
                        if (itObj.zuVellenixlNumber == vObj.zuVellenixlNumber)
                            _NaRaznCadPasp = false;
                    }
                    double oX = itObj.CenterX;
                    double oY = itObj.CenterY;
                    // A source parcel with no points gets no center or contour labels, but its
                    // parts are still checked below.
                    if (itObj.Points.Length != 0)
                    {
                        _Kond.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                        if (_useMapInfo)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN(itObj.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), oX, oY, _NaRaznCadPasp);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-itObj.Id, GetKN(itObj.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), oX, oY, _NaRaznCadPasp);
                        geomContourItem[] _contours = geomContourItem.GetContourList(itObj.Id, geomContourTypeObject.parcelObj, itObj.zuVellenixlNumber);
                        // Same rule as for selected objects: contour labels appear only when there
                        // is more than one contour, and each carries this parcel's flag.
                        if (_contours.Length > 1)
                        {
                            foreach (geomContourItem vLab in _contours)
                            {
                                _Kond.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                if (_useMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(vLab.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), vLab.CenterX, vLab.CenterY, _NaRaznCadPasp);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, vLab.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), vLab.CenterX, vLab.CenterY, _NaRaznCadPasp);
                            }
                        }
                    }
                    foreach (ALLObjPartInfoItem itPart in itObj.Parts)
                    {
                        if (itPart.Points.Length != 0)
                        {
                            // A part of a source parcel stays flagged when the selected object
                            // with the same vellenixl number has no part with that record number;
                            // when no selected object has that number, FindPart stays true.
                            bool FindPart = true;
                            // Example: a source parcel numbered N has parts 1 and 2, and the
                            // selected object numbered N has only part 1. Part 1 keeps FindPart
                            // true, and its flag is _NaRaznCadPasp, which is false after the
                            // number match. Part 2 ends with FindPart false, so its flag is true.
                            foreach (ALLObjectInfoItem vObj in arrObjSel)
                            {
                                if (vObj.zuVellenixlNumber == itObj.zuVellenixlNumber)
                                {
                                    FindPart = false;
                                    foreach (ALLObjPartInfoItem vPart in vObj.Parts)
                                    {
                                        if (vPart.partNumberRecord == itPart.partNumberRecord)
                                            FindPart = true;
                                    }
                                }
                            }
                            // The part label has the same "K/record" form as for selected objects
                            // and always uses the "tKNCZU" color with the uoCZuIsx legend.
                            _Kond.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                            if (_useMapInfo)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(itObj.zuVellenixlNumber) + "/" + itPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itPart.CenterX, itPart.CenterY, (_NaRaznCadPasp || !FindPart));
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-itPart.Id, GetKN(itObj.zuVellenixlNumber) + "/" + itPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itPart.CenterX, itPart.CenterY, (_NaRaznCadPasp || !FindPart));
                        }
                    }
                }

                // Вывод в файл
                string iumpka = "";
                // A first page number of 0 gives an empty string, so no first page number is
                // passed to the page writers. The PageNum text is followed by iumpka, which is
                // always empty here.
                string sNumF = FistPageNum == 0 ? ("") : (FistPageNum.ToString());
                if (_useMapInfo)
                {
                    // The _formGeomMI dialog is set up for editing the format, with the legend
                    // flag from _mp.UO. A new ImageMapFile is assigned before ShowDialog, so the
                    // files and scales read after OK are those the dialog produced.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж ЗУ";

                    KDFormDocMapG.PrintUO = _mp.UO;

                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        // The page format comes from the form's FormatSize. In the other branch it
                        // comes from ReturnMap.Format.
                        int formatMap = KDFormDocMapG.FormatSize;
                        int countForPart = 0;
                        //добавлено 16.04.2019
                        bool mb = markbeg;
                        // Image n of the returned list uses scale entry n-1 and the name
                        // "CHERTEJ{index}_{n}". For example, index 2 with three images gives
                        // CHERTEJ2_1, CHERTEJ2_2 and CHERTEJ2_3. The multi-sheet flag is set when
                        // more than one image came back.
                        foreach (string image in KDFormDocMapG.ReturnMap.File)
                        {
                            countForPart++;
                            // The DocX writer also gets the begin and end separator flags, the
                            // last flag, and whether this image is the last in the list. The HTML
                            // writer receives none of these.
                            if (!html)
                                DOCX_GeoBuildingPlan_NMP3(document, formatMap, KDFormDocMapG.KDMapInfo.PathMapLocal, image, sNumF, PageNum.ToString() + iumpka, KDFormDocMapG.ReturnMap.Scale[countForPart - 1], dir, "CHERTEJ" + index.ToString() + "_" + countForPart.ToString(), _Kond, (KDFormDocMapG.ReturnMap.File.Count > 1), countForPart, _mp.UO, mb, markend, last, KDFormDocMapG.ReturnMap.File.Count == countForPart);
                            else
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\13. Чертеж ЗУ.html", formatMap, KDFormDocMapG.KDMapInfo.PathMapLocal, image, sNumF, PageNum.ToString() + iumpka, KDFormDocMapG.ReturnMap.Scale[countForPart - 1],
                                dir, "CHERTEJ" + index.ToString() + "_" + countForPart.ToString(), _Kond, (KDFormDocMapG.ReturnMap.File.Count > 1), countForPart, _mp.UO), true);
                            // Only the first image can carry markbeg; every later image is written
                            // with it false. markend and last are passed unchanged for every
                            // image.
                            mb = false;
                        }

                        // Returns true after all images are written, and false when the dialog is
                        // closed without OK. In both cases the finally block still disposes the
                        // forms.
                        return true;
                    }
                    return false;
                }
                else
                {
                    // The _formGeom dialog also gets the LabelSetup read at the start. It receives
                    // an objectId only when exactly one object is selected.
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж ЗУ";
                    KDFormDocMapVG.mapControl.LSetup = _lSetup;
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // From here the output steps match the _formGeomMI branch, except that the
                        // map path comes from the form's PathMapLocal rather than KDMapInfo.
                        int formatMap = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int countForPart = 0;
                        //добавлено 16.04.2019
                        bool mb = markbeg;
                        foreach (string image in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            countForPart++;
                            if (!html)
                                DOCX_GeoBuildingPlan_NMP3(document, formatMap, KDFormDocMapVG.PathMapLocal, image, sNumF, PageNum.ToString() + iumpka, KDFormDocMapVG.mapControl.ReturnMap.Scale[countForPart - 1], dir, "CHERTEJ" + index.ToString() + "_" + countForPart.ToString(), _Kond, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), countForPart, _mp.UO, mb, markend, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == countForPart);
                            else
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\13. Чертеж ЗУ.html", formatMap, KDFormDocMapVG.PathMapLocal, image, sNumF, PageNum.ToString() + iumpka, KDFormDocMapVG.mapControl.ReturnMap.Scale[countForPart - 1],
                                dir, "CHERTEJ" + index.ToString() + "_" + countForPart.ToString(), _Kond, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), countForPart, _mp.UO), true);
                            mb = false;
                        }

                        return true;
                    }
                    return false;
                }


            }
            catch (System.Exception e)
            {
                // Any exception in drawing or writing is shown in a message box and reported as
                // false, and the forms are still disposed by the finally block.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Both fields are cleared after disposal, so the next call finds no held form
                // unless some other code assigns one, and it builds a new form.
                if (KDFormDocMapG != null)
                    KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null)
                    KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;
            }
        }
        //*************************************************************
    }
}
