/*
 * Draws the diagram of geodetic constructions for the selected land objects on one map back end,
 * and inserts every image the user accepts into the Word document. The single method fills the
 * shared _points and _segments through InitLinksParcel and InitPointsSegmentsMP, and reads
 * colours, line types and point signs from SetupParams. It then adds map objects in layers:
 * measurement lines and points per series, boundary segments, boundary points, and finally number
 * labels for selected parcels, their contours and parts, and for source parcels in _dictSrcParcel.
 * Along the way _uo collects the legend symbols in use and is passed with each image to
 * DOCX_GeoBuildingPlan_NMPConstruction. KDFormDocMapG and KDFormDocMapVG are fields shared with
 * other code; the finally block disposes the MapInfo form and, depending on _mp.Tabl11 and index,
 * the vector form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Novacode;
using System.Windows.Forms;
using garveRo;
using kiCommonType;
using aldeLia;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintObjKPT8 : PrintObjKPT7
    {
        /// <summary>
        /// Builds the geodetic construction diagram on one of three map back ends and writes each
        /// image the user accepts into the document. The back end is chosen in a fixed order:
        /// object-land first, then MapInfo, then the built-in vector map. Returns false if the user
        /// cancels the dialog or if any step throws. arrObjSel must hold at least one item, because
        /// its first element supplies the document directory and the map server path.
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMPConstruction(bool html, HTMLFile htmlfile, DocX document, String template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavKTP _mp, Int32 FistPageNum, Int32 PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            // Dash-style codes for lines on a contour marked down, on a contour marked up, and on
            // a contour with no such mark. Point objects that carry one of these three codes get a
            // radius and an extra selection marker, so these values must not collide with any
            // point sign returned by GetTypePointFromParam.
            const int lineStyleDown = 84;
            const int lineStyleUp = 85;
            const int lineStyleNone = 86;

            bool AllSrc = _mp.AllSrc;
            // Each SetUseAndColor call below records a legend symbol type together with a colour,
            // and the measurement-point calls also pass the point type.
            UslObozKPT _uo = new UslObozKPT();

            // Both flags are read once per call. When MapInfo is available and the object-land
            // setting is also on, the object-land map is used, because UseMapOL is tested first in
            // every branch.
            bool UseMapInfo = MI.CheckMapInfo();
            bool UseMapOL = MI.GetUseObjectLand();
            bool deleted = false;

            // These shared collections are cleared before InitPointsSegmentsMP refills them.
            // Without the clear, points and segments left over from an earlier section would be
            // drawn again and would block the duplicate checks below.
            _points.Clear();
            _segments.Clear();

            // style holds the FT_ style names. Only the object-land branch fills it through
            // SetObjectStyleFromBase. The names are read on every back end, but only the objects
            // and calls that reach the object-land map carry them.
            ObjectStyle style = new ObjectStyle();

            // dlgOL stays null unless the object-land map is chosen, and every use of it sits
            // inside a UseMapOL branch.
            _formGeomOL dlgOL = null;

            LabelSetup _labelSetup = null;

            // The label layout file is named after the parent file Id and lives in that file's
            // document directory. Only the built-in vector map uses it, when the dialog is set up
            // further down.
            _labelSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id + ".xml", true);

            // Only one back end is created. Every later drawing step tests UseMapOL first and
            // UseMapInfo second in the same order, so the object that gets touched is always the
            // one created here.
            if (UseMapOL)
            {
                // The style is filled before the form is built, because the form's constructor
                // receives it.
                SetObjectStyleFromBase(style);
                dlgOL = new _formGeomOL(arrObjSel[0].FileParent.flDir, style);
                dlgOL.Preview = true;
            }
            else if (UseMapInfo)
            {
                // KDFormDocMapG is a field rather than a local, so it outlives the drawing steps;
                // the finally block disposes it and sets it to null.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // KDFormDocMapVG is also a field. Depending on _mp.Tabl11 and index, the finally
                // block may leave it alive after this call returns.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }

            // These four variables are given new instances each time an object is built, so every
            // map object added below is a separate instance.
            DocMapObject KDDocMapObject;
            ObjContur KDDocMapObjCont;
            actDocMapObject KDActDocMapObject;
            actObjContur KDActDocMapObjCont;

            var deletedParcel = false;

            try
            {
                // горизонтальные угловые измерения
                List<geomMeasureItem> _mis = new List<geomMeasureItem>();

                // The parcel links must be in place before points and segments are collected,
                // since the collection below depends on which parcels are linked.
                this.InitLinksParcel(arrObjSel, false);

                #region для отображения угл изм, длин линий по точкам зу

                //уг изм

                // материал для отображения углов, длин линий и тд
                InitPointsSegmentsMP(false, arrObjSel, false);

                // цвета и стили
                System.Drawing.Color col_preu_b_isx = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"));
                // Each colour and type pair covers one boundary class: existing (Isx) or projected
                // (Pro), ZU or ZU part (CZU), plus a T-key variant that the segment loop picks
                // when Enough is set.
                int type_preu_b_isx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"));

                System.Drawing.Color col_preu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxZu"));
                int type_preu_isx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"));

                System.Drawing.Color col_preu_b_czu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"));
                int type_preu_b_czu_isx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"));

                System.Drawing.Color col_preu_czu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"));
                int type_preu_czu_isx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"));

                // The projected variants pass Color.Red as the second argument of
                // GetColorFromParam, while the existing variants above use the one-argument form.
                System.Drawing.Color col_preu_b_pro = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
                int type_preu_b_pro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"));

                System.Drawing.Color col_preu_pro = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
                int type_preu_pro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"));

                System.Drawing.Color col_preu_b_czu_pro = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
                int type_preu_b_czu_pro = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"));

                System.Drawing.Color col_preu_czu_pro = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
                int type_preu_czu_pro = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"));

                #endregion

                #region for setting segments and points

                #region Исходные параметры точек

                // These fixed colours serve down and up contours only. Existing boundaries use
                // black and blue, projected ones use red, and line and label share the same
                // colour.
                System.Drawing.Color col_pt0_zu_isx = System.Drawing.Color.Black;
                System.Drawing.Color col_tpt0_zu_isx = System.Drawing.Color.Black;
                System.Drawing.Color col_pt0_zu_pro = System.Drawing.Color.Red;
                System.Drawing.Color col_tpt0_zu_pro = System.Drawing.Color.Red;
                System.Drawing.Color col_pt0_zu_isx_north = System.Drawing.Color.Blue;
                System.Drawing.Color col_tpt0_zu_isx_north = System.Drawing.Color.Blue;
                System.Drawing.Color col_pt0_zu_pro_north = System.Drawing.Color.Red;
                System.Drawing.Color col_tpt0_zu_pro_north = System.Drawing.Color.Red;

                #endregion

                #region Точки

                // Point styles use the same four-way split as segments. Each case reads a point
                // colour (oksp key), a label colour (okst key) and a point sign from
                // GetTypePointFromParam. The PT keys apply when pntEnough is set, and the P keys
                // otherwise.
                System.Drawing.Color col_pt_zu_b_isx = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT"));
                System.Drawing.Color col_t_pt_zu_b_isx = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT"));
                int type_pt_zu_b_isx = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT"));

                System.Drawing.Color col_pt_zu_isx_num = GetColorFromParam(SetupParams.GetValue("okspIsxZuP"));
                System.Drawing.Color col_t_pt_zu_isx_num = GetColorFromParam(SetupParams.GetValue("okstIsxZuP"));
                int type_pt_zu_isx_num = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP"));

                System.Drawing.Color col_pt_czu_b_isx = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT"));
                System.Drawing.Color col_t_pt_czu_b_isx = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT"));
                int type_pt_czu_b_isx = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT"));

                System.Drawing.Color col_pt_czu_isx_num = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP"));
                System.Drawing.Color col_t_pt_czu_isx_num = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP"));
                int type_pt_czu_isx_num = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP"));

                System.Drawing.Color col_pt_zu_b_pro = GetColorFromParam(SetupParams.GetValue("okspProZuPT"));
                System.Drawing.Color col_t_pt_zu_b_pro = GetColorFromParam(SetupParams.GetValue("okstProZuPT"));
                int type_pt_zu_b_pro = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT"));

                System.Drawing.Color col_pt_zu_pro_num = GetColorFromParam(SetupParams.GetValue("okspProZuP"));
                System.Drawing.Color col_t_pt_zu_pro_num = GetColorFromParam(SetupParams.GetValue("okstProZuP"));
                int type_pt_zu_pro_num = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP"));

                System.Drawing.Color col_pt_czu_b_pro = GetColorFromParam(SetupParams.GetValue("okspProCZuPT"));
                System.Drawing.Color col_t_pt_czu_b_pro = GetColorFromParam(SetupParams.GetValue("okstProCZuPT"));
                int type_pt_czu_b_pro = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT"));

                System.Drawing.Color col_pt_czu_pro_num = GetColorFromParam(SetupParams.GetValue("okspProCZuP"));
                System.Drawing.Color col_t_pt_czu_pro_num = GetColorFromParam(SetupParams.GetValue("okstProCZuP"));
                int type_pt_czu_pro_num = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP"));

                #endregion

                #endregion

                // doc_points and doc_segments hold only what this call adds. FindPointOMS and
                // FindLineOMS therefore compare each new object only with the measurement objects
                // of this diagram.
                List<DocMapObject> doc_points = new List<DocMapObject>();
                doc_points.Clear();
                // Чтобы избежать дублирования угловых измерений и линий, кот. есть и у ЗУ, и у ЧЗУ
                List<DocMapObject> doc_segments = new List<DocMapObject>();
                doc_segments.Clear();

                // For every selected object, each named measurement series is drawn as consecutive
                // line pieces: one between items i and i+1, so a series of n items gives n-1
                // pieces, and a series of a single item gives none.
                foreach (ALLObjectInfoItem _obj in arrObjSel)
                {
                    // GetMeasuresDict returns the object's measurements grouped by series name,
                    // and as a SortedDictionary it yields the series in key order. The project
                    // comes from the shared _project field, not from arrObjSel.
                    SortedDictionary<string, List<geomMeasureItem>> _d = geomMeasureItem.GetMeasuresDict(_project.Id, _obj.Id);

                    foreach (KeyValuePair<string, List<geomMeasureItem>> _mia in _d)
                    {
                        // The loop stops at Count - 1 so that _mia.Value[i + 1] always stays in
                        // range.
                        for (int i = 0; i < _mia.Value.Count - 1; i++)
                        {
                            // _mi and _mit are neighbours in the series list, so the lines follow
                            // the list order. For example, items A, B, C give the lines A-B and
                            // B-C.
                            geomMeasureItem _mi = _mia.Value[i];
                            geomMeasureItem _mit = _mia.Value[i + 1];

                            // This is the planar length rounded to at most two decimals. For
                            // example, a step from (0,0) to (3,4) is labelled "5", and a step of
                            // 1.005 is labelled "1" or "1.01" depending on binary rounding.
                            string _len = Math.Sqrt((_mi.measX - _mit.measX) * (_mi.measX - _mit.measX) + (_mi.measY - _mit.measY) * (_mi.measY - _mit.measY)).ToString("0.##");

                            // Each line is built twice: as a DocMapObject for MapInfo and the
                            // vector map, and as an actDocMapObject for the object-land map. Both
                            // are named with the length text and get ID Int32.MinValue and sign 1.
                            KDDocMapObject = new DocMapObject(_len, Int32.MinValue, 1);
                            KDActDocMapObject = new actDocMapObject(_len, Int32.MinValue, 1);

                            string os = string.Empty;
                            // os_t is FT_TEXT_STEP for every measurement line; only os, the line
                            // symbol, differs between the two branches below.
                            string os_t = style.FT_TEXT_STEP;

                            // A line whose two ends are both OMS points is drawn with style 4 and
                            // the two-line step symbol. Every other measurement line uses style 1
                            // and the single-line symbol.
                            if (_mi.measTypePoint == geomMeasurePointType.MeasurePointOMS
                                    && _mit.measTypePoint == geomMeasurePointType.MeasurePointOMS)
                            {
                                // The legend records uoBase for lines between two OMS points and
                                // uookspromer for all others, both in the okspPromer colour.
                                _uo.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                KDDocMapObjCont = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                KDActDocMapObjCont = new actObjContur();
                                os = style.FT_STEP_LINE_TWO;
                            }
                            else
                            {
                                _uo.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                KDDocMapObjCont = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 1, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                KDActDocMapObjCont = new actObjContur();
                                os = style.FT_STEP_LINE_ONE;
                            }
                            // The colours are set again here so that both branches end with the
                            // same line and label colour, whatever the constructor did with them.
                            KDDocMapObjCont.Color = GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue);
                            KDDocMapObjCont.ColorLabel = GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue);
                            // The plain contour gets the two ends in order, first _mi and then
                            // _mit. The act contour repeats the same coordinates after its style
                            // names.
                            KDDocMapObjCont.X.Add(_mi.measX);
                            KDDocMapObjCont.Y.Add(_mi.measY);
                            KDDocMapObjCont.X.Add(_mit.measX);
                            KDDocMapObjCont.Y.Add(_mit.measY);
                            // The act copy lists three Num entries: the line symbol, the text
                            // style and an empty third entry. Measurement points further down also
                            // use three entries, with the sign code in third place.
                            KDActDocMapObjCont.Num.Add(os);
                            KDActDocMapObjCont.Num.Add(os_t);
                            KDActDocMapObjCont.Num.Add("");
                            KDActDocMapObjCont.X.Add(_mi.measX);
                            KDActDocMapObjCont.Y.Add(_mi.measY);
                            KDActDocMapObjCont.X.Add(_mit.measX);
                            KDActDocMapObjCont.Y.Add(_mit.measY);
                            KDActDocMapObject.objContur.Add(KDActDocMapObjCont);
                            KDDocMapObject.objContur.Add(KDDocMapObjCont);
                            // A ZU and its ZU parts can share a measurement line. FindLineOMS
                            // checks the lines already added, so each line reaches the map only
                            // once, and only lines that were actually added are recorded.
                            if (!FindLineOMS(doc_segments, KDDocMapObject))
                            {
                                // Only the object-land map takes the act copy. MapInfo and the
                                // vector map take the plain object, and all three put it into
                                // their objMapProl layer.
                                if (UseMapOL)
                                    dlgOL.ObjectLand.objMapProl.objRegion.Add(KDActDocMapObject);
                                else if (UseMapInfo)
                                    KDFormDocMapG.objMapProl.objRegion.Add(KDDocMapObject);
                                else
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(KDDocMapObject);


                                doc_segments.Add(KDDocMapObject);
                            }
                        }

                        // Points are processed after all lines of the series. Every item of the
                        // series is visited here, so a one-item series that drew no line still
                        // gets its point.
                        foreach (geomMeasureItem _mi in _mia.Value)
                        {
                            int signOMS;
                            Color cPt;
                            string tPt;
                            UslObozType UO;

                            // GetTypePointMeasure fills signOMS, cPt, tPt and UO from the point
                            // type and the point name. Below they serve as the map sign, the point
                            // and label colour, the object name and the legend type.
                            GetTypePointMeasure(_mi.measTypePoint, _uo, _mi.measPointNameOKS, out signOMS, out cPt, out tPt, out UO);

                            bool addPt = true;
                            // A measurement point is skipped when a boundary point with the same
                            // number and exactly the same coordinates already exists. That
                            // boundary point is drawn later by the _points loop. The coordinates
                            // are compared for exact equality, so even tiny rounding differences
                            // count as distinct points.
                            foreach (geomPointItem pt in _points)
                            {
                                // The scan does not stop at the first match. The result is the
                                // same, because addPt can only change from true to false.
                                if (_mi.measPointNameOKS == pt.pntNum
                                && _mi.measX == pt.pntX && _mi.measY == pt.pntY)
                                {
                                    addPt = false;
                                }
                            }

                            if (addPt)
                            {
                                // The legend entry is recorded before the duplicate test. A point
                                // that FindPointOMS rejects therefore still leaves its symbol
                                // marked in _uo.
                                _uo.SetUseAndColor(UO, cPt, _mi.measTypePoint);

                                // A measurement point is named with tPt and gets the sign signOMS
                                // and ID Int32.MinValue, like the measurement lines.
                                KDDocMapObject = new DocMapObject(tPt, Int32.MinValue, signOMS);
                                // The point contour holds one coordinate pair and uses cPt for
                                // both line and label, with width 1.
                                KDDocMapObjCont = new ObjContur(cPt, 1, cPt);
                                KDDocMapObjCont.X.Add(_mi.measX);
                                KDDocMapObjCont.Y.Add(_mi.measY);

                                KDDocMapObject.objContur.Add(KDDocMapObjCont);

                                KDActDocMapObject = new actDocMapObject(tPt, Int32.MinValue, signOMS);
                                KDActDocMapObjCont = new actObjContur();
                                KDActDocMapObjCont.X.Add(_mi.measX);
                                KDActDocMapObjCont.Y.Add(_mi.measY);

                                // Only the built-in vector map draws the angle arc. Its radius is
                                // one tenth of the measured distance, so a 25 m measurement gets
                                // an arc of radius 2.5.
                                if (!UseMapOL && !UseMapInfo)
                                    KDFormDocMapVG.mapControl.SetAngleArc(_mi.measX, _mi.measY, _mi.measDistance / 10.0, _mi.measDirAngle, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));

                                // Measurement points are deduplicated across all objects and
                                // series, just as lines are.
                                if (!FindPointOMS(doc_points, KDDocMapObject))
                                {
                                    if (UseMapOL)
                                    {
                                        string etpt = string.Empty;
                                        string elpt = style.FT_TEXT_STEP;
                                        // For the object-land map, signOMS selects the point
                                        // symbol and a default label style. The switch on the
                                        // point type that follows then overrides the label style.
                                        // Signs not listed here keep an empty symbol and the plain
                                        // step text.
                                        switch (signOMS)
                                        {
                                            case 12: etpt = style.FT_PT_STEP_GPS; elpt = style.FT_TEXT_PT_STEP_GPS; break;
                                            case 11: etpt = style.FT_PT_STEP_MZ; elpt = style.FT_TEXT_PT_STEP_MZ; break;
                                            case 4: etpt = style.FT_PT_STEP_OMS; elpt = style.FT_TEXT_PT_STEP_OMS; break;
                                            case 13: etpt = style.FT_PT_STEP_SO; elpt = style.FT_TEXT_PT_STEP_SO; break;
                                            case 14: etpt = style.FT_PT_STEP_TS; elpt = style.FT_TEXT_PT_STEP_TS; break;
                                            case 15: etpt = string.Empty; elpt = style.FT_TEXT_STEP; break;
                                        }

                                        // Point types not listed here keep the label style chosen
                                        // from signOMS.
                                        switch (_mi.measTypePoint)
                                        {
                                            case geomMeasurePointType.MeasurePointOther: elpt = style.FT_TEXT_PT_STEP_GPS; break;
                                            case geomMeasurePointType.MeasurePointSoor: elpt = style.FT_TEXT_PT_STEP_MZ; break;
                                            case geomMeasurePointType.MeasurePointOMS: elpt = style.FT_TEXT_PT_STEP_OMS; break;
                                            case geomMeasurePointType.MeasurePointSoork: elpt = style.FT_TEXT_PT_STEP_SO; break;
                                            case geomMeasurePointType.MeasurePointTPoligon: elpt = style.FT_TEXT_PT_STEP_TS; break;
                                            case geomMeasurePointType.MeasurePointGeopunkt: elpt = style.FT_TEXT_STEP; break;
                                        }

                                        KDActDocMapObjCont.Num.Add(etpt);
                                        KDActDocMapObjCont.Num.Add(elpt);
                                        // The third Num entry carries the sign code as text, next
                                        // to the symbol and label style names.
                                        KDActDocMapObjCont.Num.Add(signOMS.ToString());
                                        KDActDocMapObject.objContur.Add(KDActDocMapObjCont);

                                        // On the object-land map points go to objMapOMS; the other
                                        // back ends use objMapOMC.
                                        dlgOL.ObjectLand.objMapOMS.objRegion.Add(KDActDocMapObject);
                                    }
                                    else if (UseMapInfo)
                                        KDFormDocMapG.objMapOMC.objRegion.Add(KDDocMapObject);
                                    else
                                        KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(KDDocMapObject);

                                    // doc_points records the plain object on every back end,
                                    // including the object-land map where the act copy was drawn.
                                    // The duplicate test therefore works the same way for all
                                    // three back ends.
                                    doc_points.Add(KDDocMapObject);
                                }
                            }
                        }
                    }
                }

                // Each boundary segment is classified in two steps. It is existing (ISX) when all
                // the existing/new status bits are set, and new otherwise. Within that, the type
                // of the contour that holds its start point decides the style. Down and up
                // contours use the fixed colours and styles. Any other contour, or a missing
                // contour, falls back to the configured style for a ZU or ZU-part segment, with
                // Enough choosing between the two variants.
                foreach (geomSegmentItem _seg in _segments)
                {
                    string os = string.Empty;
                    string os_t = string.Empty;

                    // A segment object has an empty name, ID -1 and sign 1; its dash style is set
                    // on its contour instead.
                    KDDocMapObject = new DocMapObject("", -1, 1);

                    // os_t is FT_TEXT_ZU_ISX for every segment. os, the object-land line style, is
                    // set only in the ZU and ZU-part cases and stays empty for segments on down
                    // and up contours.
                    os_t = style.FT_TEXT_ZU_ISX;

                    Color colLine, colTLine;

                    int intDashStyle;
                    // Every bit of GeomStatusIsxProisx must be set. A segment with only some of
                    // those bits set is treated as new.
                    if ((_seg.segStatus & geomSegmentStatus.GeomStatusIsxProisx) == geomSegmentStatus.GeomStatusIsxProisx)
                    {
                        // The same contour lookup appears in both status branches. A null result
                        // leaves contType as GeomConturNone and so leads to the ZU or ZU-part
                        // styles.
                        geomContourItem _cont = geomContourItem.GetContourByPoint(_seg.segBegPointId);

                        geomContourType contType = geomContourType.GeomConturNone;
                        if (_cont != null)
                            contType = _cont.cnTypeContour;

                        if (contType == geomContourType.GeomConturDown)
                        {
                            // Down and up contours skip the CZU and Enough split, and record only
                            // uoGrDownIsx or uoGrUpIsx in the legend.
                            intDashStyle = lineStyleDown;
                            colLine = col_pt0_zu_isx;
                            colTLine = col_tpt0_zu_isx;

                            _uo.SetUseAndColor(UslObozType.uoGrDownIsx, colLine);
                        }
                        else if (contType == geomContourType.GeomConturUp)
                        {
                            intDashStyle = lineStyleUp;
                            colLine = col_pt0_zu_isx_north;
                            colTLine = col_tpt0_zu_isx_north;

                            _uo.SetUseAndColor(UslObozType.uoGrUpIsx, colLine);
                        }
                        else
                        {
                            // An existing ZU segment with Enough set uses okspIsxZuT, okscbIsxZuT,
                            // the legend symbol uoGrIsxT and the style FT_GR_ZU_ISX_T. Without
                            // Enough it uses okspIsxZu, okscbIsxZu, uoGrIsx and FT_GR_ZU_ISX_N. In
                            // both cases the label colour equals the line colour.
                            if (!_seg.CZU)
                            {
                                if (_seg.Enough)
                                {
                                    colLine = col_preu_b_isx;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_b_isx;

                                    _uo.SetUseAndColor(UslObozType.uoGrIsxT, colLine);
                                    os = style.FT_GR_ZU_ISX_T;
                                }
                                else
                                {
                                    colLine = col_preu_isx;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_isx;

                                    _uo.SetUseAndColor(UslObozType.uoGrIsx, colLine);
                                    os = style.FT_GR_ZU_ISX_N;
                                }
                            }
                            else
                            {
                                // ZU-part segments share the legend symbols uoGrIsxT and uoGrIsx
                                // with ZU segments, but have their own colours, dash types and
                                // style names.
                                if (_seg.Enough)
                                {
                                    colLine = col_preu_b_czu_isx;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_b_czu_isx;

                                    _uo.SetUseAndColor(UslObozType.uoGrIsxT, colLine);
                                    os = style.FT_GR_CZU_ISX_T;
                                }
                                else
                                {
                                    colLine = col_preu_czu_isx;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_czu_isx;

                                    _uo.SetUseAndColor(UslObozType.uoGrIsx, colLine);
                                    os = style.FT_GR_CZU_ISX_N;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The projected branch mirrors the existing one, using the Pro settings
                        // and legend symbols; its down and up contours both use red.
                        geomContourItem _cont = geomContourItem.GetContourByPoint(_seg.segBegPointId);

                        geomContourType contType = geomContourType.GeomConturNone;
                        if (_cont != null)
                            contType = _cont.cnTypeContour;

                        // вниз
                        if (contType == geomContourType.GeomConturDown)
                        {
                            intDashStyle = lineStyleDown;
                            colLine = col_pt0_zu_pro;
                            colTLine = col_tpt0_zu_pro;

                            _uo.SetUseAndColor(UslObozType.uoGrDownPro, colLine);
                        }
                        else if (contType == geomContourType.GeomConturUp)
                        {
                            intDashStyle = lineStyleUp;
                            colLine = col_pt0_zu_pro_north;
                            colTLine = col_tpt0_zu_pro_north;

                            _uo.SetUseAndColor(UslObozType.uoGrUpPro, colLine);
                        }
                        else
                        {
                            if (!_seg.CZU)
                            {
                                if (_seg.Enough)
                                {
                                    colLine = col_preu_b_pro;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_b_pro;

                                    _uo.SetUseAndColor(UslObozType.uoGrProT, colLine);
                                    os = style.FT_GR_ZU_PRO_T;
                                }
                                else
                                {
                                    colLine = col_preu_pro;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_pro;

                                    _uo.SetUseAndColor(UslObozType.uoGrPro, colLine);
                                    os = style.FT_GR_ZU_PRO_N;
                                }
                            }
                            else
                            {
                                if (_seg.Enough)
                                {
                                    colLine = col_preu_b_czu_pro;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_b_czu_pro;

                                    _uo.SetUseAndColor(UslObozType.uoGrProT, colLine);
                                    os = style.FT_GR_CZU_PRO_T;
                                }
                                else
                                {
                                    colLine = col_preu_czu_pro;
                                    colTLine = colLine;
                                    intDashStyle = type_preu_czu_pro;

                                    _uo.SetUseAndColor(UslObozType.uoGrPro, colLine);
                                    os = style.FT_GR_CZU_PRO_N;
                                }
                            }
                        }
                    }

                    // The line is drawn with the segment colour. colTLine is used only for the
                    // length label, which is placed at the segment midpoint.
                    KDDocMapObjCont = new ObjContur(colLine, intDashStyle);
                    KDDocMapObjCont.X.Add(_seg.BegX);
                    KDDocMapObjCont.Y.Add(_seg.BegY);
                    KDDocMapObjCont.X.Add(_seg.EndX);
                    KDDocMapObjCont.Y.Add(_seg.EndY);

                    // The contour holds the start point and then the end point. On the object-land
                    // map the object itself is not added, because AddLineObject takes the
                    // coordinates directly.
                    KDDocMapObject.objContur.Add(KDDocMapObjCont);

                    // The object-land map adds the line by style names and places no length label
                    // here.
                    if (UseMapOL)
                    {
                        dlgOL.ObjectLand.AddLineObject(os, os_t, string.Empty, _seg.BegX, _seg.BegY, _seg.EndX, _seg.EndY);
                    }
                    else if (UseMapInfo)
                    {
                        // The length label uses the same rounding as the measurement lines. For
                        // example, a segment from (10,10) to (13,14) gets the label "5", placed at
                        // (11.5, 12).
                        string _len = Math.Sqrt((_seg.BegX - _seg.EndX) * (_seg.BegX - _seg.EndX) + (_seg.BegY - _seg.EndY) * (_seg.BegY - _seg.EndY)).ToString("0.##");

                        // Segments go to the objMapData layer. Measurement lines sit in objMapProl
                        // and points in objMapPoint.
                        KDFormDocMapG.objMapData.objRegion.Add(KDDocMapObject);
                        KDFormDocMapG.SetLabelPromer(_len, colTLine, (_seg.BegX + _seg.EndX) / 2.0, (_seg.BegY + _seg.EndY) / 2.0, false);
                    }
                    else
                    {
                        string _len = Math.Sqrt((_seg.BegX - _seg.EndX) * (_seg.BegX - _seg.EndX) + (_seg.BegY - _seg.EndY) * (_seg.BegY - _seg.EndY)).ToString("0.##");

                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(KDDocMapObject);
                        KDFormDocMapVG.mapControl.SetLabelPromer(_len, colTLine, (_seg.BegX + _seg.EndX) / 2.0, (_seg.BegY + _seg.EndY) / 2.0, false);
                    }
                }

                // Each boundary point is styled by existing/new status, by whether it belongs to a
                // ZU part (CZU) and by Enough. When the point lies on an L-kind contour, the
                // contour type then replaces the dash style with one of the three line-style
                // codes. A point with no contour counts as kind X and type none, so it keeps its
                // point sign.
                foreach (geomPointItem pt in _points)
                {
                    // os and tos are the object-land point and text style names, set in each of
                    // the eight status, CZU and Enough cases.
                    string os = string.Empty;
                    string tos = string.Empty;

                    Color colPoint;
                    Color colLine = Color.Black;
                    Color colTPoint;
                    Color colTLine = Color.Black;

                    int intSignOMS;
                    int intDashStyle;

                    // The contour is found by the point's own Id, whereas segments are looked up
                    // by their start point.
                    geomContourItem _cont = geomContourItem.GetContourByPoint(pt.Id);
                    geomContourVid contVid;
                    if (_cont != null)
                        contVid = _cont.cnVidContour;
                    else
                        contVid = geomContourVid.GeomConturX;

                    geomContourType contType;
                    if (_cont != null)
                        contType = _cont.cnTypeContour;
                    else
                        contType = geomContourType.GeomConturNone;

                    // As for segments, a point counts as existing only when every
                    // GeomStatusIsxProisx bit is set.
                    if ((pt.pntStatus & geomPointStatus.GeomStatusIsxProisx) == geomPointStatus.GeomStatusIsxProisx)
                    {
                        if (!pt.CZU)
                        {
                            // pntEnough chooses the PT-key colours and sign together with the _T
                            // style names; otherwise the P-key colours and sign with the _N names
                            // are used. The legend gets uoPointIsxT or uoPointIsx in the point
                            // colour.
                            if (pt.pntEnough)
                            {
                                colPoint = col_pt_zu_b_isx;
                                colTPoint = col_t_pt_zu_b_isx;
                                intSignOMS = type_pt_zu_b_isx;

                                _uo.SetUseAndColor(UslObozType.uoPointIsxT, colPoint);
                                os = style.FT_PT_ZU_ISX_T;
                                tos = style.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                colPoint = col_pt_zu_isx_num;
                                colTPoint = col_t_pt_zu_isx_num;
                                intSignOMS = type_pt_zu_isx_num;

                                _uo.SetUseAndColor(UslObozType.uoPointIsx, colPoint);
                                os = style.FT_PT_ZU_ISX_N;
                                tos = style.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (pt.pntEnough)
                            {
                                colPoint = col_pt_czu_b_isx;
                                colTPoint = col_t_pt_czu_b_isx;
                                intSignOMS = type_pt_czu_b_isx;

                                _uo.SetUseAndColor(UslObozType.uoPointIsxT, colPoint);
                                os = style.FT_PT_CZU_ISX_T;
                                tos = style.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                colPoint = col_pt_czu_isx_num;
                                colTPoint = col_t_pt_czu_isx_num;
                                intSignOMS = type_pt_czu_isx_num;

                                _uo.SetUseAndColor(UslObozType.uoPointIsx, colPoint);
                                os = style.FT_PT_CZU_ISX_N;
                                tos = style.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }

                        // This is the default for points that are not on an L-kind contour. The
                        // branch below may replace it with a line-style code.
                        intDashStyle = intSignOMS;
                        // The three contour-type tests are separate ifs, but a contour has only
                        // one type, so at most one applies. An L-kind contour of any other type
                        // leaves intDashStyle equal to the point sign, so the point is drawn once
                        // and without a radius.
                        if (contVid == geomContourVid.GeomConturL)
                        {
                            if (contType == geomContourType.GeomConturDown)
                            {
                                colLine = col_pt0_zu_isx;
                                colTLine = col_tpt0_zu_isx;
                                intDashStyle = lineStyleDown;

                                _uo.SetUseAndColor(UslObozType.uoGrDownIsx, colLine);
                            }
                            if (contType == geomContourType.GeomConturUp)
                            {
                                colLine = col_pt0_zu_isx_north;
                                colTLine = col_tpt0_zu_isx_north;
                                intDashStyle = lineStyleUp;

                                _uo.SetUseAndColor(UslObozType.uoGrUpIsx, colLine);
                            }
                            // An L-kind contour of type none uses black and adds no legend entry;
                            // the projected branch below uses red in this case.
                            if (contType == geomContourType.GeomConturNone)
                            {
                                colLine = Color.Black;
                                colTLine = Color.Black;
                                intDashStyle = lineStyleNone;
                            }
                        }
                    }
                    else
                    {
                        if (!pt.CZU)
                        {
                            if (pt.pntEnough)
                            {
                                colPoint = col_pt_zu_b_pro;
                                colTPoint = col_t_pt_zu_b_pro;
                                intSignOMS = type_pt_zu_b_pro;

                                _uo.SetUseAndColor(UslObozType.uoPointProT, colPoint);
                                os = style.FT_PT_ZU_PRO_T;
                                tos = style.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                colPoint = col_pt_zu_pro_num;
                                colTPoint = col_t_pt_zu_pro_num;
                                intSignOMS = type_pt_zu_pro_num;

                                _uo.SetUseAndColor(UslObozType.uoPointPro, colPoint);
                                os = style.FT_PT_ZU_PRO_N;
                                tos = style.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (pt.pntEnough)
                            {
                                colPoint = col_pt_czu_b_pro;
                                colTPoint = col_t_pt_czu_b_pro;
                                intSignOMS = type_pt_czu_b_pro;

                                _uo.SetUseAndColor(UslObozType.uoPointProT, colPoint);
                                os = style.FT_PT_CZU_PRO_T;
                                tos = style.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                colPoint = col_pt_czu_pro_num;
                                colTPoint = col_t_pt_czu_pro_num;
                                intSignOMS = type_pt_czu_pro_num;

                                _uo.SetUseAndColor(UslObozType.uoPointPro, colPoint);
                                os = style.FT_PT_CZU_PRO_N;
                                tos = style.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }
                        // The projected branch repeats the same default and the same L-contour
                        // override, using the Pro colours and the uoGrDownPro and uoGrUpPro legend
                        // symbols.
                        intDashStyle = intSignOMS;
                        if (contVid == geomContourVid.GeomConturL)
                        {
                            if (contType == geomContourType.GeomConturDown)
                            {
                                colLine = col_pt0_zu_pro;
                                colTLine = col_tpt0_zu_pro;
                                intDashStyle = lineStyleDown;

                                _uo.SetUseAndColor(UslObozType.uoGrDownPro, colLine);
                            }
                            if (contType == geomContourType.GeomConturUp)
                            {
                                colLine = col_pt0_zu_pro_north;
                                colTLine = col_tpt0_zu_pro_north;
                                intDashStyle = lineStyleUp;

                                _uo.SetUseAndColor(UslObozType.uoGrUpPro, colLine);
                            }
                            if (contType == geomContourType.GeomConturNone)
                            {
                                colLine = Color.Red;
                                colTLine = Color.Red;
                                intDashStyle = lineStyleNone;
                            }
                        }
                    }

                    // The sign of this object is either the point sign or one of the three
                    // line-style codes. The test below uses that value to pick out the points that
                    // get a radius.
                    KDDocMapObject = new DocMapObject(string.Empty, -1, intDashStyle);
                    // A point on an L-kind contour is drawn twice. First comes a selection marker
                    // using the point's own sign and colours. Then comes the radius-bearing
                    // object, which takes the contour line colour because colPoint is reassigned
                    // at the end of this block.
                    if (intDashStyle == lineStyleDown || intDashStyle == lineStyleUp
                        || intDashStyle == lineStyleNone)
                    {
                        // Only this second object carries the radius; the selection marker built
                        // next has none.
                        KDDocMapObject.Radius = pt.pntRadius;

                        DocMapObject KDDocMapObjSelectPoint = new DocMapObject(string.Empty, -1, intSignOMS);
                        // The marker uses the point sign, width 2, the point's own point and label
                        // colours, and a reference to pt.
                        ObjContur KDDocMapObjContSelectPoint = new ObjContur(colPoint, 2, colTPoint, pt);
                        KDDocMapObjContSelectPoint.X.Add(pt.pntX);
                        KDDocMapObjContSelectPoint.Y.Add(pt.pntY);
                        // ID is set to -1 and then overwritten with the point Id. Only the second
                        // assignment takes effect.
                        KDDocMapObjSelectPoint.ID = -1; KDDocMapObjSelectPoint.Name = "";
                        KDDocMapObjSelectPoint.ID = (int)pt.Id;
                        KDDocMapObjContSelectPoint.Color = colPoint;
                        KDDocMapObjContSelectPoint.ColorLabel = colTPoint;
                        KDDocMapObjSelectPoint.objContur.Add(KDDocMapObjContSelectPoint);
                        // On the object-land map the marker is a point object with the same styles
                        // but no label text. The labelled point is added at the end of the loop.
                        if (UseMapOL)
                            dlgOL.ObjectLand.AddPointObject(os, tos, string.Empty, pt.pntX, pt.pntY);
                        else if (UseMapInfo)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(KDDocMapObjSelectPoint);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(KDDocMapObjSelectPoint);

                        // From here on colPoint holds the contour line colour. Everything below,
                        // including the deleted-point legend entry, uses that colour.
                        colPoint = colLine;
                    }

                    // The final point object has width 2 and a reference to pt, like the marker.
                    // Its colours are set again just before it is added.
                    ObjContur _objCont2 = new ObjContur(colPoint, 2, colTPoint, pt);
                    _objCont2.X.Add(pt.pntX);
                    _objCont2.Y.Add(pt.pntY);

                    // ID stays -1 and Name stays empty for deleted existing points. All other
                    // points get the point Id, and the label text as Name.
                    KDDocMapObject.ID = -1;
                    string _num = pt.pntNumViewKKR_Graph;
                    // An existing point marked deleted is labelled through SetLabelMap with the
                    // deleted flag set, and its map object keeps the ID -1 and an empty name. The
                    // object-land map gets no separate label and instead switches to the deleted
                    // text style.
                    if (pt.pntIsDel && ((pt.pntStatus & geomPointStatus.GeomStatusIsxProisx) == geomPointStatus.GeomStatusIsxProisx))
                    {
                        // Such points add uoPointIsxDel to the legend on top of the point symbol
                        // recorded above. It is added in colPoint, which is the line colour on an
                        // L-kind contour.
                        _uo.SetUseAndColor(UslObozType.uoPointIsxDel, colPoint);

                        tos = style.FT_TEXT_ZU_ISX_DEL;

                        if (UseMapOL)
                        {

                        }
                        else if (UseMapInfo)
                        {
                            KDFormDocMapG.SetLabelMap(_num, colTPoint, pt.pntX, pt.pntY, true);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap((long)pt.Id, _num, colTPoint, pt.pntX, pt.pntY, true);
                    }
                    else
                    {
                        KDDocMapObject.Name = _num;
                        KDDocMapObject.ID = (int)pt.Id;
                    }

                    _objCont2.Color = colPoint;
                    _objCont2.ColorLabel = colTPoint;

                    KDDocMapObject.objContur.Add(_objCont2);

                    // Each point reaches one map here. On the object-land map, tos is the deleted
                    // text style for deleted existing points.
                    if (UseMapOL)
                        dlgOL.ObjectLand.AddPointObject(os, tos, _num, pt.pntX, pt.pntY);
                    else if (UseMapInfo)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(KDDocMapObject);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(KDDocMapObject);
                }

                // Добавление ЗУ и ЧЗУ
                foreach (ALLObjectInfoItem _obj in arrObjSel)
                {
                    // deleted2 comes from FindFromSource and selects the projected (false) or
                    // existing (true) legend symbol and object-land text style. _objSrc is the
                    // matching source parcel, and zuInZkpoint is passed to the vector map labels.
                    bool deleted2 = false;
                    ALLObjectInfoItem _objSrc = null;
                    bool zuInZkpoint;

                    // FindFromSource searches the source parcels in _dictSrcParcel. When nothing
                    // matches, the parcel number is placed at the object's centre, followed by
                    // contour numbers for parcels with more than one contour.
                    if (!FindFromSource(_obj, _dictSrcParcel.Values, out deleted2, out _objSrc, out zuInZkpoint))
                    {
                        // The parcel label uses the object's own centre, while the contour and
                        // part labels below use their own centres.
                        double cx = _obj.CenterX;
                        double cy = _obj.CenterY;
                        // Objects with no points are skipped, so no label is placed where no
                        // geometry is drawn.
                        if (geomPointItem.GetObjectPoints(_obj.Id, true).Length != 0)
                        {
                            if (!deleted2)
                            {
                                // Both cases use the tKNZU colour with Color.Black as the second
                                // argument; only the legend symbol and the object-land text style
                                // differ.
                                _uo.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                if (UseMapOL)
                                {
                                    dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_ZU_PRO, GetKN(_obj.oksVellenixlNumber), cx, cy);
                                }
                                else if (UseMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(_obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), cx, cy, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-_obj.Id, GetKN(_obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), cx, cy, false, zuInZkpoint);
                            }
                            else
                            {
                                _uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                if (UseMapOL)
                                {
                                    dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_ZU_ISX, GetKN(_obj.oksVellenixlNumber), cx, cy);
                                }
                                else if (UseMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(_obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), cx, cy, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-_obj.Id, GetKN(_obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), cx, cy, false, zuInZkpoint);
                            }

                            // Contour numbers are placed at each contour's centre only when the
                            // parcel has more than one contour.
                            geomContourItem[] _conts = geomContourItem.GetContourList(_obj.Id, geomContourTypeObject.GeomObjParcel, GetKN1(_obj.oksVellenixlNumber));
                            if (_conts.Length > 1)
                            {
                                foreach (geomContourItem _cont in _conts)
                                {
                                    if (!deleted2)
                                    {
                                        _uo.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                        if (UseMapOL)
                                        {
                                            dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_ZU_PRO, _cont.cnNumberViewParcel, _cont.CenterX, _cont.CenterY);
                                        }
                                        else if (UseMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(_cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _cont.CenterX, _cont.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(System.Int32.MinValue, _cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Red), _cont.CenterX, _cont.CenterY, false, zuInZkpoint);
                                    }
                                    else
                                    {
                                        _uo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                        if (UseMapOL)
                                        {
                                            dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_ZU_ISX, _cont.cnNumberViewParcel, _cont.CenterX, _cont.CenterY);
                                        }
                                        else if (UseMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(_cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _cont.CenterX, _cont.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(System.Int32.MinValue, _cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _cont.CenterX, _cont.CenterY, false, zuInZkpoint);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a parcel found in its source, only the contours whose record number
                        // is absent from the source parcel's contours are labelled. This keeps
                        // unchanged contours from being labelled twice.
                        geomContourItem[] _conts = geomContourItem.GetContourList(_obj.Id, geomContourTypeObject.GeomObjParcel, GetKN1(_obj.oksVellenixlNumber)); // достаточный контур
                        // The source parcel's contours serve only as the set of record numbers to
                        // leave out.
                        geomContourItem[] _contsPRO = geomContourItem.GetContourList(_objSrc.Id, geomContourTypeObject.GeomObjParcel, GetKN1(_objSrc.oksVellenixlNumber));

                        // Добавление подписи контуров
                        if (_conts.Length > 1)
                        {
                            foreach (var v in _conts)
                            {
                                bool edit = false;
                                // The inner loop keeps scanning after a match, since edit only
                                // turns true. For example, with source records 1 and 2 and
                                // contours 1, 2 and 3, only contour 3 is labelled.
                                foreach (geomContourItem contPRO in _contsPRO)
                                {
                                    if (v.cnNumberRecord == contPRO.cnNumberRecord) edit = true;
                                }

                                if (!edit)
                                {
                                    if (!deleted2)
                                    {
                                        // These contour labels use the okstKNZUP and okstKNZU
                                        // colour settings rather than tKNZU.
                                        _uo.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (UseMapOL)
                                        {
                                            dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_ZU_PRO, v.cnNumberViewParcel, v.CenterX, v.CenterY);
                                        }
                                        else if (UseMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(v.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), v.CenterX, v.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(System.Int32.MinValue, v.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), v.CenterX, v.CenterY, false);
                                    }
                                    else
                                    {
                                        _uo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (UseMapOL)
                                        {
                                            dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_ZU_ISX, v.cnNumberViewParcel, v.CenterX, v.CenterY);
                                        }
                                        else if (UseMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(v.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), v.CenterX, v.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(System.Int32.MinValue, v.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), v.CenterX, v.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    // чзу из зу
                    foreach (ALLObjPartInfoItem _part in _obj.GetPartList())
                    {
                        bool deleted3 = false;

                        // Parts that are found in the source are not labelled here. The part label
                        // text is the parcel number, a slash and the part record number.
                        if (!FindPartFromSource(_part, _dictSrcParcel.Values, out deleted3))
                        {
                            // A part with no points gets no label. Otherwise its label sits at the
                            // part's centre, and deleted3 picks projected or existing styles, as
                            // for parcels.
                            if (geomPointItem.GetObjectPartPoints(_part.Id, true).Length != 0)
                            {
                                if (!deleted3)
                                {
                                    _uo.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black));

                                    if (UseMapOL)
                                    {
                                        // For example, if GetKN returns 12 for the parcel and
                                        // oksNumberRecord is 3, the part label reads 12/3.
                                        dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_CZU_PRO, GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, _part.CenterX, _part.CenterY);
                                    }
                                    else if (UseMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), _part.CenterX, _part.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-_part.Id, GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), _part.CenterX, _part.CenterY, false);
                                }
                                else
                                {
                                    _uo.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black));
                                    if (UseMapOL)
                                    {
                                        dlgOL.ObjectLand.AddTextObject(style.FT_TEXT_CZU_ISX, GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, _part.CenterX, _part.CenterY);
                                    }
                                    else if (UseMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), _part.CenterX, _part.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-_part.Id, GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), _part.CenterX, _part.CenterY, false);
                                }
                            }
                        }
                    }
                }

                // закрывающийся ОН
                foreach (ALLObjectInfoItem _obj in _dictSrcParcel.Values)
                {
                    // Every source parcel is labelled as existing, whether or not a selected
                    // object matched it. The deleted style is chosen by the method-level deleted
                    // flag.
                    double cx = _obj.CenterX;
                    double cy = _obj.CenterY;
                    if (geomPointItem.GetObjectPoints(_obj.Id, true).Length != 0)
                    {
                        _uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));

                        if (UseMapOL)
                        {
                            // deleted picks the deleted text style on the object-land map, and is
                            // passed as the deleted flag to SetLabelMap on the other two back
                            // ends.
                            string topos = (deleted) ? style.FT_TEXT_ZU_ISX_DEL : style.FT_TEXT_ZU_ISX;
                            dlgOL.ObjectLand.AddTextObject(topos, GetKN(_obj.oksVellenixlNumber), cx, cy);
                        }
                        else if (UseMapInfo)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN(_obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), cx, cy, deleted);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-_obj.Id, GetKN(_obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), cx, cy, deleted, false);

                        geomContourItem[] _conts = geomContourItem.GetContourList(_obj.Id, geomContourTypeObject.GeomObjParcel, GetKN1(_obj.oksVellenixlNumber));
                        // As for selected parcels, contour numbers appear only for source parcels
                        // with more than one contour.
                        if (_conts.Length > 1)
                        {
                            foreach (geomContourItem _cont in _conts)
                            {
                                _uo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));

                                if (UseMapOL)
                                {
                                    string topos = (deleted) ? style.FT_TEXT_ZU_ISX_DEL : style.FT_TEXT_ZU_ISX;
                                    dlgOL.ObjectLand.AddTextObject(topos, _cont.cnNumberViewParcel, _cont.CenterX, _cont.CenterY);
                                }
                                else if (UseMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(_cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _cont.CenterX, _cont.CenterY, deleted);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(System.Int32.MinValue, _cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _cont.CenterX, _cont.CenterY, deleted, false);
                            }
                        }
                    }

                    // Parts of a source parcel are labelled whenever they have points, with the
                    // same number/record text as parts of selected objects.
                    foreach (ALLObjPartInfoItem _part in _obj.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(_part.Id, true).Length != 0)
                        {
                            _uo.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black));

                            if (UseMapOL)
                            {
                                // A deleted part takes the same deleted text style as parcels.
                                string topos = (deleted) ? style.FT_TEXT_ZU_ISX_DEL : style.FT_TEXT_CZU_ISX;
                                dlgOL.ObjectLand.AddTextObject(topos, GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, _part.CenterX, _part.CenterY);
                            }
                            else if (UseMapInfo)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), _part.CenterX, _part.CenterY, deleted);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-_part.Id, GetKN(_obj.oksVellenixlNumber) + "/" + _part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), _part.CenterX, _part.CenterY, deleted, false);
                        }
                    }

                }

                // When FistPageNum is zero, an empty start page is passed.
                string _FistPage = "";
                if (FistPageNum != 0)
                    _FistPage = FistPageNum.ToString();

                // _strLastPage is empty here, so the page text is PageNum alone, for example "7".
                string _strLastPage = "";

                if (UseMapOL)
                {
                    dlgOL.Text = "Настройка печати - Схема геодезических построений";
                    // PrintUO gives the dialog the _mp.UO setting, which is also passed with every
                    // insertion below.
                    dlgOL.PrintUO = _mp.UO;
                    // Each image file the dialog returns becomes one document insertion, numbered
                    // from 1 under the name POSTROENIE<index>_<n>. The opening mark is passed only
                    // with the first file, and the last file is flagged by comparing n with the
                    // file count.
                    if (dlgOL.ShowDialog() == DialogResult.OK)
                    {
                        // pf, the image format, is read once and used for every file.
                        int pf = dlgOL.ReturnMap.Format;
                        int pfile = 0;
                        bool subMarkBeg = markbeg;
                        // A dialog accepted with no files inserts nothing and still returns true.
                        foreach (string s in dlgOL.ReturnMap.File)
                        {
                            pfile++;
                            // With two files, the first call gets pfile 1, the begin mark markbeg
                            // and the final flag false. The second gets pfile 2, no begin mark and
                            // the final flag true, and both carry the multi-file flag. The scale
                            // is the dialog's MapScale as text.
                            DOCX_GeoBuildingPlan_NMPConstruction(document, pf,
                                                                dlgOL.PathMapLocal, s,
                                                                _FistPage, PageNum.ToString() + _strLastPage, Convert.ToString(dlgOL.MapScale),
                                                                dir, "POSTROENIE" + index.ToString() + "_" + pfile.ToString(), _uo,
                                                                (dlgOL.ReturnMap.File.Count > 1), pfile, _mp.UO, subMarkBeg, markend,
                                                                last, (dlgOL.ReturnMap.File.Count == pfile), eonnum);
                            // This clears the opening mark so that only the first image starts the
                            // marked block.
                            subMarkBeg = false;
                        }
                        // Returning from inside try still runs the finally block, which disposes
                        // or keeps the map forms.
                        return true;
                    }
                    else
                        return false;
                }
                else if (UseMapInfo)
                {
                    // ReturnMap is given a new ImageMapFile before the dialog opens, and the loop
                    // below reads the files and scales from it.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        // This back end reads the format from FormatSize and the local map path
                        // from KDMapInfo.
                        int pf = KDFormDocMapG.FormatSize;
                        int pfile = 0;
                        bool subMarkBeg = markbeg;
                        foreach (string s in KDFormDocMapG.ReturnMap.File)
                        {
                            pfile++;
                            // The MapInfo back end takes the scale of each image from
                            // ReturnMap.Scale, using the index pfile - 1 because pfile counts from
                            // 1. It passes true as the end mark instead of markend.
                            DOCX_GeoBuildingPlan_NMPConstruction(document, pf,
                                                                KDFormDocMapG.KDMapInfo.PathMapLocal, s,
                                                                _FistPage, PageNum.ToString() + _strLastPage, KDFormDocMapG.ReturnMap.Scale[pfile - 1],
                                                                dir, "POSTROENIE" + index.ToString() + "_" + pfile.ToString(), _uo,
                                                                (KDFormDocMapG.ReturnMap.File.Count > 1), pfile, _mp.UO, subMarkBeg, true, last,
                                                                (KDFormDocMapG.ReturnMap.File.Count == pfile), eonnum);
                            subMarkBeg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                {

                    // The vector map is prepared like the MapInfo form, with the title, a new
                    // ImageMapFile and PrintUO, plus the label setup read at the start.
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapVG.mapControl.LSetup = _labelSetup;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // The object id is set only when a single object is selected.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;

                    // Cancelling any of the three dialogs inserts nothing and returns false.
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        int pf = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int pfile=0;
                        bool subMarkBeg = markbeg;
                        foreach (string s in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            pfile++;
                            // Like MapInfo, the vector map passes true as the end mark; only the
                            // object-land map forwards markend.
                            DOCX_GeoBuildingPlan_NMPConstruction(document, pf, 
                                                                KDFormDocMapVG.PathMapLocal, s,
                                                                _FistPage, PageNum.ToString() + _strLastPage, Convert.ToString(KDFormDocMapVG.MapScale),
                                                                dir, "POSTROENIE" + index.ToString() + "_" + pfile.ToString(), _uo, 
                                                                (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), pfile, _mp.UO, subMarkBeg, true, last,
                                                                 (KDFormDocMapVG.mapControl.ReturnMap.File.Count == pfile), eonnum);
                            subMarkBeg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the drawing steps or the insertions is shown to the user and
                // turned into false. Images inserted before the failure stay in the document.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + e.Message,
                                    "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                // When set, the MapInfo form is disposed and the field cleared on every exit, so
                // it is not kept between calls.
                if (KDFormDocMapG != null)
                {
                    if (KDFormDocMapG != null)
                        KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                // The vector map form is kept alive only when _mp.Tabl11 is set and index is zero;
                // in every other case it is disposed and cleared. deletedParcel is never set to
                // true in this method, so it does not affect this decision.
                if ((KDFormDocMapVG != null && !_mp.Tabl11 || index != 0) || deletedParcel)
                {
                    // When the condition holds, the vector form is disposed and the field cleared.
                    // Otherwise it stays alive, holding the objects drawn in this call.
                    if (KDFormDocMapVG != null)
                        KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }
}
