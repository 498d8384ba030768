/*
 * Builds a scheme of geodetic constructions for the selected objects on one of three map forms,
 * then inserts the previewed result into a DocX report. The form is chosen once from MI: the
 * land-object form when GetUseObjectLand is true, otherwise the MapInfo form when CheckMapInfo is
 * true, otherwise the vector form. Every later drawing step branches in that same order. After
 * source parcels are linked and the shared _points and _segments lists are rebuilt, the method
 * adds measurement lines and points, boundary segments, boundary points, labels for the selected
 * objects and their parts, and labels for source parcels from _dictSrcParcel. Symbol types are
 * reported to one UslOboz instance as they are drawn, and that instance goes with every image to
 * DOCX_GeoBuildingPlan_NMP after the preview dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;

using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using norviVo.Properties;
using allCommonTypeObmen;

using Novacode;
using Color = System.Drawing.Color;

namespace norviVo
{
    /// <summary>
    /// Печать объектов оценки.
    /// </summary>
    public partial class PrintObjOKS7
    {
        #region DOCX_PrintGeoBuildingDataMP_FGISZU
        /// <summary>
        /// Builds the scheme of geodetic constructions for the selected objects in one of three map
        /// views, shows it as a print preview, then inserts one image per returned map file into
        /// the document. Returns true only when the preview dialog closes with OK and every image
        /// has been inserted; Cancel and any exception both return false. arrObjSel must hold at
        /// least one item, because its first element supplies the label setup path and the map
        /// directory.
        /// </summary>
        public Boolean DOCX_PrintGeoBuildingDataMP(Boolean html, HTMLFile htmlfile, Novacode.DocX document, String template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int PageNum, String dir, Int32 index, Boolean markbeg, Boolean markend, Boolean last, Boolean insertbreak, String eonnum)
        {
            Boolean getSrcInfo = _mp.AllSrc;
            // Every SetUseAndColor call in this method goes to this one instance. It is passed
            // unchanged to DOCX_GeoBuildingPlan_NMP for each inserted image, so all images of one
            // call share the same set of symbols.
            UslOboz uo = new UslOboz();

            // These two flags are read once and decide which form is used. UseObjectLand is tested
            // first everywhere, so when both flags are true the land-object form wins and the
            // MapInfo form is never created. Changing the order of the tests in one section only
            // would add objects to a form that does not exist.
            Boolean isMapGrafic = MI.CheckMapInfo();
            Boolean UseObjectLand = MI.GetUseObjectLand();
            // Delete is passed as the deleted flag to every source-parcel label below, and in the
            // land-object view it also picks the label style.
            Boolean Delete = false;

            // _points and _segments are cleared here and then refilled by InitPointsSegmentsMP.
            // Without the clear, a second call would draw the previous call's geometry as well.
            _points.Clear();
            _segments.Clear();
            // The style starts from its defaults and is filled from the base only in the
            // land-object branch. The measurement loop still reads its FT_ strings in the other
            // views while it builds the act objects, but those objects are then added only to the
            // land-object form.
            ObjectStyle objectStyle = new ObjectStyle();
            // Unlike KDFormDocMapG and KDFormDocMapVG, which are assigned as class members further
            // down, this form is a local of the call. It is created only when UseObjectLand is
            // true and stays null otherwise.
            _formGeomOL KDFormDocLandMap = null;
            // The label setup file sits in the first object's document directory and is named
            // after its parent's Id, with an .xml extension. Only the vector view uses it.
            LabelSetup lSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);
            // Only one of the three forms is created. Each later branch dereferences the form of
            // its own view without a null check, so the flags must not change between here and the
            // preview.
            if (UseObjectLand)
            {
                //Получить параметры отображения параметров ГП из описания объекта
                SetObjectStyleFromBase(objectStyle);
                // The land-object form gets the first object's flDir and the style that was just
                // filled in. Preview is switched on before any object is added.
                KDFormDocLandMap = new _formGeomOL(arrObjSel[0].FileParent.flDir, objectStyle);
                KDFormDocLandMap.Preview = true;
            }
            else
                if (isMapGrafic)
                {
                    // The MapInfo form receives the whole selection. The server path is taken from
                    // the first object only, even when the selection spans several parents.
                    KDFormDocMapG = new _formGeomMI(arrObjSel);
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapG.VisibleGrid = false;
                    KDFormDocMapG.MapSize = 4;
                }
                else
                {
                    // The vector form is built from the whole selection in the same way. Its
                    // server path also comes from the first object, and the preview flag is set on
                    // the inner map control, not on the form itself.
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
            // These four variables are reused across all sections. Each one is reassigned before
            // it is used in every iteration, so no object from one loop pass carries over into the
            // next.
            DocMapObject map;
            ObjContur ctr;
            actDocMapObject actMap;
            actObjContur actCtr;
            // printmapcategory is not assigned anywhere else in this method, so it stays false. In
            // the finally test it therefore never changes the result of the condition.
            Boolean printmapcategory = false;
            try
            {
                // Source parcels have to be linked before anything else runs. _dictSrcParcel, used
                // both to classify objects and to label source parcels, depends on this call.
                InitLinksParcel(arrObjSel, false);

                List<geomMeasureItem> measl = new List<geomMeasureItem>();
                // This fills _points and _segments, which the segment and point sections iterate.
                // The measurement point loop also compares against _points so that it can skip
                // points already drawn as boundary points. The call must come after the Clear
                // above and before the measurement section.
                InitPointsSegmentsMP(true, arrObjSel);
                // Each style is read from SetupParams by key, and the second argument is passed as
                // the default. For the source ("Isx") lines the default colour is Black, and the
                // default line type is 1.
                Color cZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                int ltZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);

                Color cZu = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int ltZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);

                Color cCZuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int ltCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);

                Color cCZu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int ltCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                // The same four line categories for the project ("Pro") keys default to Red, so
                // project lines stand out from source lines when no setting is stored.
                Color cZuTPro = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int ltZuTPro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);

                Color cZuPro = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int ltZuPro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);

                Color cCZuTPro = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int ltCZuTPro = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);

                Color cCZuPro = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int ltCZuPro = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                // Contour colours are fixed here and cannot be set through SetupParams. Source "-"
                // contours use black and "+" contours use blue, while project contours of both
                // kinds use red.
                Color cNBegZuT = Color.Black;
                Color cNBegZuTPro = Color.Black;
                Color cRBegZuPro = Color.Red;
                Color cRBegZuTPro = Color.Red;
                Color cNBegCZU = Color.Blue;
                Color cNBegCZUPro = Color.Blue;
                Color cRBegCZUPro = Color.Red;
                Color cRBegCZUTPro = Color.Red;

                // Each point category has three settings: the marker colour (oksp key), the label
                // colour (okst key) and the marker type, which defaults to 6. Unlike the project
                // line colours, the project point colours further down also default to Black.
                Color cZuTPPro = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                Color zstZuTPPro = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int zsZuTPPro = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color cZuPPro = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color zstZuPPro = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int zsZuPPro = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color cCZuTPPro = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color zstCZuTPPro = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int zsCZuTPPro = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

                Color cCZuPPro = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color zstCZuPPro = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int zsCZuPPro = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color cZuTPProPro = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color zstZuTPProPro = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int zsZuTPProPro = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

                Color cZuPProPro = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color zstZuPProPro = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int zsZuPProPro = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color cCZuTPProPro = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color zstCZuTPro = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int zsCZuTPro = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);

                Color cCZuPProPro = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color zstCZuPProPro = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int zsCZuPProPro = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);

                // objomsl keeps the measurement points and objsegl the measurement lines that have
                // already been added. FindPointOMS and FindLineOMS check new objects against these
                // two lists.
                List<DocMapObject> objomsl = new List<DocMapObject>();
                objomsl.Clear();
                List<DocMapObject> objsegl = new List<DocMapObject>();
                objsegl.Clear();
                #region Измерения

                // Measurements are fetched for each selected object, keyed by the project Id and
                // the object Id. Because the result is a SortedDictionary, the groups are
                // processed in key order.
                foreach (ALLObjectInfoItem objectp in arrObjSel)
                {
                    // An object with no measurements returns an empty dictionary here, so the
                    // inner loops do nothing for it.
                    SortedDictionary<String, List<geomMeasureItem>> dict = geomMeasureItem.GetMeasuresDict(_project.Id, objectp.Id);
                    foreach (KeyValuePair<String, List<geomMeasureItem>> kvp in dict)
                    {
                        // Consecutive measurements in one group are joined pairwise, so a group of
                        // n items gives n - 1 lines. Groups of 0 or 1 items give no lines but
                        // still reach the point loop below.
                        for (int i = 0; i < kvp.Value.Count - 1; i++)
                        {
                            geomMeasureItem item1 = kvp.Value[i];
                            geomMeasureItem item2 = kvp.Value[i + 1];
                            // расстояние между 1 и 2 точками
                            String meas = Math.Sqrt((item1.measX - item2.measX) * (item1.measX - item2.measX) + (item1.measY - item2.measY) * (item1.measY - item2.measY)).ToString("0.##");
                            // The length text is used as the object name for both variants. Id
                            // Int32.MinValue and style 1 are the same for every measurement line.
                            map = new DocMapObject(meas, Int32.MinValue, 1);
                            actMap = new actDocMapObject(meas, int.MinValue, 1);

                            // Styl_L becomes the line step in the land-object view, and Styl_P is
                            // the text style of the line label. Both are chosen here because the
                            // branches below only set Styl_L.
                            String Styl_L = String.Empty;
                            String Styl_P = objectStyle.FT_TEXT_STEP;
                            // A non-short-circuit & is used here, so both point types are always
                            // read. A line whose two ends are both gt1 gets contour style 4, a
                            // line ending in gt3 gets style 5, and every other line gets style 1.
                            if (item1.measTypePoint == geomMeasurePointType.gt1 & item2.measTypePoint == geomMeasurePointType.gt1)
                            {
                                // A line with two gt1 ends is reported under uoBase. Every other
                                // measurement line is reported under uookspromer. All three
                                // branches take the okspPromer colour.
                                uo.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                ctr = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
                                actCtr = new actObjContur();
                                Styl_L = objectStyle.FT_STEP_LINE_TWO;
                            }
                            else if (item2.measTypePoint == geomMeasurePointType.gt3)
                            {
                                uo.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                ctr = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 5, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
                                actCtr = new actObjContur();
                                Styl_L = objectStyle.FT_STEP_LINE_ONE;
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                ctr = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 1, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
                                actCtr = new actObjContur();
                                Styl_L = objectStyle.FT_STEP_LINE_ONE;
                            }
                            // This overrides whatever colour the constructor chose, so the
                            // measurement colour parameter always wins, whichever branch ran.
                            ctr.Color = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue);
                            ctr.ColorLabel = GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue);

                            // The contour receives the two vertices in order, first item1 and then
                            // item2. The duplicate check and the drawing both rely on this
                            // two-vertex contour.
                            ctr.X.Add(item1.measX);
                            ctr.Y.Add(item1.measY);
                            ctr.X.Add(item2.measX);
                            ctr.Y.Add(item2.measY);

                            // Num holds three positional entries for a line: line step, text
                            // style, and an empty third slot. The point objects further down fill
                            // the same three slots with step, text style and the point style
                            // number.
                            actCtr.Num.Add(Styl_L);
                            actCtr.Num.Add(Styl_P);
                            actCtr.Num.Add("");
                            actCtr.X.Add(item1.measX);
                            actCtr.Y.Add(item1.measY);

                            actCtr.X.Add(item2.measX);
                            actCtr.Y.Add(item2.measY);

                            // Both the plain and the act variant are built in every view. Only one
                            // of them reaches a form, depending on the view flags below.
                            actMap.objContur.Add(actCtr);
                            map.objContur.Add(ctr);
                            // A line whose key already appears in objsegl is skipped. Each
                            // distinct line is therefore added to the view only once, even when
                            // several selected objects share it.
                            if (!FindLineOMS(objsegl, map))
                            {
                                if (UseObjectLand)
                                {
                                    KDFormDocLandMap.ObjectLand.objMapProl.objRegion.Add(actMap);
                                }
                                else
                                    if (isMapGrafic) KDFormDocMapG.objMapProl.objRegion.Add(map);
                                    else
                                        KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(map);
                                // objsegl always stores the plain DocMapObject, even in the
                                // land-object view, so the duplicate check compares plain objects
                                // in all three views.
                                objsegl.Add(map);
                            }
                        }

                        // Every measurement in a group gets a point, including the single item of
                        // a one-item group, which produced no line above.
                        foreach (geomMeasureItem gmi in kvp.Value)
                        {
                            Int32 StylP;
                            Color RGBP;
                            String Str;
                            UslObozType uoobj;
                            // GetTypePointMeasure converts the measurement point type and name
                            // into four out values: the marker style StylP, the colour RGBP, the
                            // label text Str and the symbol type uoobj. Everything built below for
                            // this point uses these four values.
                            GetTypePointMeasure(gmi.measTypePoint, uo, gmi.measPointNameOKS, out StylP, out RGBP, out Str, out uoobj);
                            // _break stays true when no boundary point in _points matches, which
                            // means the measurement point still has to be drawn.
                            Boolean _break = true;
                            // The scan does not stop at the first match. It walks all of _points
                            // for every measurement, so the cost grows with measurements times
                            // boundary points.
                            foreach (geomPointItem pointitem in _points)
                            {
                                // A measurement point is treated as already drawn only when its
                                // name and both coordinates exactly match an entry in _points.
                                // Both are Double values compared with ==, so a point that differs
                                // from a boundary point only by rounding is still drawn a second
                                // time.
                                if ((gmi.measPointNameOKS == pointitem.pntNum) & (gmi.measX == pointitem.pntX) & (gmi.measY == pointitem.pntY))
                                    _break = false;
                            }
                            if (_break)
                            {
                                // This overload also receives the measurement point type, unlike
                                // the two-argument calls used for lines and boundaries.
                                uo.SetUseAndColor(uoobj, RGBP, gmi.measTypePoint);
                                // The point is a one-vertex contour named after Str. RGBP is used
                                // for both the marker and its label.
                                map = new DocMapObject(Str, Int32.MinValue, StylP);
                                ctr = new ObjContur(RGBP, 1, RGBP);
                                ctr.X.Add(gmi.measX);
                                ctr.Y.Add(gmi.measY);
                                map.objContur.Add(ctr);

                                // The act variant carries the same name, id and style. Its Num
                                // entries are added only in the land-object branch below.
                                actMap = new actDocMapObject(Str, int.MinValue, StylP);
                                actCtr = new actObjContur();
                                actCtr.X.Add(gmi.measX);
                                actCtr.Y.Add(gmi.measY);

                                // The angle arc is drawn only in the vector view. The land-object
                                // view and the MapInfo view get no arc.
                                if (UseObjectLand)
                                {
                                }
                                else
                                    if (!isMapGrafic)
                                        KDFormDocMapVG.mapControl.SetAngleArc(gmi.measX, gmi.measY, gmi.measDistance / 10, gmi.measDirAngle, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                // As with the lines, a point already in objomsl is added once
                                // only. Note that the angle arc above has already been drawn
                                // before this duplicate check runs.
                                if (!FindPointOMS(objomsl, map))
                                {
                                    if (UseObjectLand)
                                    {
                                        // step stays empty unless StylP matches one of the cases
                                        // below, and styl starts as the plain text step.
                                        String step = String.Empty;
                                        String styl = objectStyle.FT_TEXT_STEP;
                                        styl = styl = objectStyle.FT_TEXT_STEP;
                                        // The first switch picks the marker step from the numeric
                                        // point style. The second switch then overrides only the
                                        // text style by measurement point type, so for a known
                                        // type the text style from the first switch is discarded.
                                        switch (StylP)
                                        {
                                            // StylP values 12, 11, 4, 13 and 14 each pick a
                                            // matching marker step and text style, and 15 clears
                                            // the step. Any other value keeps the empty step and
                                            // FT_TEXT_STEP.
                                            case 12:
                                                step = objectStyle.FT_PT_STEP_GPS;
                                                styl = objectStyle.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case 11:
                                                step = objectStyle.FT_PT_STEP_MZ;
                                                styl = objectStyle.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case 4:
                                                step = objectStyle.FT_PT_STEP_OMS;
                                                styl = objectStyle.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case 13:
                                                step = objectStyle.FT_PT_STEP_SO;
                                                styl = objectStyle.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case 14:
                                                step = objectStyle.FT_PT_STEP_TS;
                                                styl = objectStyle.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case 15:
                                                step = String.Empty;
                                                styl = objectStyle.FT_TEXT_STEP;
                                                break;
                                        }
                                        // For example, StylP 12 with type gt1 ends with step
                                        // FT_PT_STEP_GPS and text style FT_TEXT_PT_STEP_OMS. A
                                        // type not listed here keeps the text style chosen by
                                        // StylP.
                                        switch (gmi.measTypePoint)
                                        {
                                            case geomMeasurePointType.gt4: styl = objectStyle.FT_TEXT_PT_STEP_GPS; break;
                                            case geomMeasurePointType.gt6: styl = objectStyle.FT_TEXT_PT_STEP_MZ; break;
                                            case geomMeasurePointType.gt1: styl = objectStyle.FT_TEXT_PT_STEP_OMS; break;
                                            case geomMeasurePointType.gt5: styl = objectStyle.FT_TEXT_PT_STEP_SO; break;
                                            case geomMeasurePointType.gt2: styl = objectStyle.FT_TEXT_PT_STEP_TS; break;
                                            case geomMeasurePointType.gt3: styl = objectStyle.FT_TEXT_STEP; break;
                                        }
                                        // The three slots follow the same positional layout as the
                                        // measurement lines, with the style number stored as text
                                        // in the third slot.
                                        actCtr.Num.Add(step);
                                        actCtr.Num.Add(styl);
                                        actCtr.Num.Add(StylP.ToString());
                                        actMap.objContur.Add(actCtr);

                                        // Land-object measurement points go to objMapOMS, while
                                        // the other two views use objMapOMC on their own forms.
                                        KDFormDocLandMap.ObjectLand.objMapOMS.objRegion.Add(actMap);
                                    }
                                    else
                                        if (isMapGrafic)
                                            KDFormDocMapG.objMapOMC.objRegion.Add(map);
                                        else KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(map);
                                    // As with lines, the plain object is recorded in objomsl
                                    // whatever the view, so later duplicates are skipped in all
                                    // views.
                                    objomsl.Add(map);
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Сегменты
                // Each segment in _segments becomes one line object with an empty name, id -1 and
                // style 1. The style is then given by the contour's line type.
                foreach (geomSegmentItem segment in _segments)
                {
                    String step = String.Empty;
                    String labelstyl = String.Empty;

                    map = new DocMapObject(String.Empty, -1, 1);
                    // In the land-object view every segment gets FT_TEXT_ZU_ISX as its label
                    // style, whether its status is source or project.
                    labelstyl = objectStyle.FT_TEXT_ZU_ISX;

                    // Every branch below assigns rgb, rgb1 and ltype, which the compiler requires
                    // before the contour is built.
                    Color rgb, rgb1;

                    Int32 ltype;

                    // Bit 1 of segStatus selects the "Isx" colours and styles, and a clear bit
                    // selects the "Pro" ones. The contour lookup comes first: a "-" or "+" contour
                    // forces line types 84 and 85 and leaves step empty, ahead of the ЗУ/ДЗУ
                    // split.
                    if (((Int32)segment.segStatus & 1) == 1)
                    {
                        // The contour is looked up from the segment's start point only, with an
                        // empty second argument. When no contour is found, the type stays gctNew
                        // and the segment falls through to the ЗУ/ДЗУ split.
                        geomContourItem _cnitem = geomContourItem.GetContourByPoint(segment.segBegPointId, "");
                        geomContourType _cntp = geomContourType.gctNew;
                        if (_cnitem != null)
                            _cntp = _cnitem.cnTypeContour;
                        if (_cntp == geomContourType.gctMinus)// контур "-"
                        {
                            ltype = 84;
                            rgb = cNBegZuT; rgb1 = cNBegZuTPro;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, rgb);
                        }
                        else
                            if (_cntp == geomContourType.gctPlus) // контур "+"
                            {
                                ltype = 85;
                                rgb = cNBegCZU; rgb1 = cNBegCZUPro;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, rgb);

                            }
                            else
                                if (!segment.CZU) //ЗУ
                                    if (segment.Enough)
                                    {
                                        rgb = cZuT;
                                        rgb1 = rgb;
                                        ltype = ltZuT;
                                        uo.SetUseAndColor(UslObozType.uoGrIsxT, rgb);
                                        step = objectStyle.FT_GR_ZU_ISX_T;
                                    }
                                    else
                                    {
                                        rgb = cZu;
                                        rgb1 = rgb;
                                        ltype = ltZu;
                                        uo.SetUseAndColor(UslObozType.uoGrIsx, rgb);
                                        step = objectStyle.FT_GR_ZU_ISX_N;
                                    }
                                else //ДЗУ
                                {

                                    if (segment.Enough)
                                    {
                                        rgb = cCZuT;
                                        rgb1 = rgb;
                                        ltype = ltCZuT;
                                        uo.SetUseAndColor(UslObozType.uoGrIsxT, rgb);
                                        step = objectStyle.FT_GR_CZU_ISX_T;
                                    }
                                    else
                                    {
                                        rgb = cCZu;
                                        rgb1 = rgb;
                                        ltype = ltCZu;
                                        uo.SetUseAndColor(UslObozType.uoGrIsx, rgb);
                                        step = objectStyle.FT_GR_CZU_ISX_N;
                                    }

                                }
                    }
                    else
                    {
                        // The project branch repeats the same lookup from the start point, with
                        // the red contour colours and the Pro symbol types.
                        geomContourItem _cnitem = geomContourItem.GetContourByPoint(segment.segBegPointId, "");
                        geomContourType _cntp = geomContourType.gctNew;
                        if (_cnitem != null)
                            _cntp = _cnitem.cnTypeContour;
                        if (_cntp == geomContourType.gctMinus)// контур "-"
                        {
                            ltype = 84;
                            rgb = cRBegZuPro; rgb1 = cRBegZuTPro;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, rgb);
                        }
                        else
                            if (_cntp == geomContourType.gctPlus) // контур "+"
                            {
                                ltype = 85;
                                rgb = cRBegCZUPro; rgb1 = cRBegCZUTPro;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, rgb);
                            }
                            else
                                if (!segment.CZU) //ЗУ 
                                    if (segment.Enough)
                                    {
                                        rgb = cZuTPro;
                                        rgb1 = rgb;
                                        ltype = ltZuTPro;
                                        uo.SetUseAndColor(UslObozType.uoGrProT, rgb);
                                        step = objectStyle.FT_GR_ZU_PRO_T;
                                    }
                                    else
                                    {
                                        rgb = cZuPro;
                                        rgb1 = rgb;
                                        ltype = ltZuPro;
                                        uo.SetUseAndColor(UslObozType.uoGrPro, rgb);
                                        step = objectStyle.FT_GR_ZU_PRO_N;
                                    }
                                else //ДЗУ
                                    if (segment.Enough)
                                    {
                                        rgb = cCZuTPro;
                                        rgb1 = rgb;
                                        ltype = ltCZuTPro;
                                        uo.SetUseAndColor(UslObozType.uoGrProT, rgb);
                                        step = objectStyle.FT_GR_CZU_PRO_T;
                                    }
                                    else
                                    {
                                        rgb = cCZuPro;
                                        rgb1 = rgb;
                                        ltype = ltCZuPro;
                                        uo.SetUseAndColor(UslObozType.uoGrPro, rgb);
                                        step = objectStyle.FT_GR_CZU_PRO_N;
                                    }
                    }

                    // rgb is used for the line itself, while rgb1 colours the length label. For
                    // contours rgb1 differs from rgb; in every other case they are equal.
                    ctr = new ObjContur(rgb, ltype);
                    // The coordinates are cast to Double and added start first, then end, giving a
                    // two-vertex line.
                    ctr.X.Add((Double)segment.BegX);
                    ctr.Y.Add((Double)segment.BegY);
                    ctr.X.Add((Double)segment.EndX);
                    ctr.Y.Add((Double)segment.EndY);

                    map.objContur.Add(ctr);

                    // In the land-object view only the styled line is added, with no length label.
                    // The other two views compute the same "0.##" length and place it at the
                    // midpoint of the segment.
                    if (UseObjectLand)
                    {
                            // The land-object form builds its own line from step, labelstyl and
                            // the raw coordinates. The contour built above is not passed to it,
                            // and for contour segments step stays empty.
                            KDFormDocLandMap.ObjectLand.AddLineObject(
                                step,
                                labelstyl,
                                String.Empty,
                                segment.BegX,
                                segment.BegY,
                                segment.EndX, segment.EndY);
                    }
                    else
                        if (isMapGrafic)
                        {
                            // For example, Beg (10,20) and End (13,24) give a length of 5 and the
                            // text "5", placed at the midpoint (11.5, 22).
                            String promer = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
                            KDFormDocMapG.objMapData.objRegion.Add(map);
                            KDFormDocMapG.SetLabelPromer(promer, rgb1, (segment.BegX + segment.EndX) / 2, (segment.BegY + segment.EndY) / 2, false);
                        }
                        else
                        {
                            String promer = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(map);
                            KDFormDocMapVG.mapControl.SetLabelPromer(promer, rgb1, (segment.BegX + segment.EndX) / 2, (segment.BegY + segment.EndY) / 2, false);
                        }
                }
                #endregion

                #region Точки
                // Each entry of _points gets a marker. Contour points also get a second marker in
                // the contour style.
                foreach (geomPointItem point in _points)
                {
                    String step = String.Empty;
                    String labelstyl = String.Empty;

                    Color rgb, ZstRGB;
                    // rgbgr and zstrgbgr start as black and are changed only for points whose
                    // contour has vid gnvContour.
                    Color rgbgr = Color.Black;
                    Color zstrgbgr = Color.Black;

                    Int32 StylP, StylT;

                    // The contour is looked up by the point's own Id. With no contour the vid
                    // stays gnvPoint and the type gctNew, so the point gets only its ordinary
                    // marker.
                    geomContourItem _cnitem = geomContourItem.GetContourByPoint(point.Id, "");
                    geomContourVid cntv = geomContourVid.gnvPoint;
                    if (_cnitem != null)
                        cntv = _cnitem.cnVidContour;

                    geomContourType cntp = geomContourType.gctNew;
                    if (_cnitem != null)
                        cntp = _cnitem.cnTypeContour;

                    // Points follow segments but test bit 2 of pntStatus, not bit 1. StylT keeps
                    // the ordinary marker style before a contour point has StylP replaced by 84,
                    // 85 or 86.
                    if (((Int32)point.pntStatus & 2) == 2)
                    {
                        // For example, a pntStatus with bit 2 set, CZU false and pntEnough true
                        // gives cZuTPPro, label colour zstZuTPPro, marker zsZuTPPro, symbol
                        // uoPointIsxT and step FT_PT_ZU_ISX_T.
                        if (!point.CZU)//ЗУ
                            if (point.pntEnough)
                            {
                                rgb = cZuTPPro;
                                ZstRGB = zstZuTPPro;
                                StylP = zsZuTPPro;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, rgb);
                                step = objectStyle.FT_PT_ZU_ISX_T;
                                labelstyl = objectStyle.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                rgb = cZuPPro;
                                ZstRGB = zstZuPPro;
                                StylP = zsZuPPro;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, rgb);
                                step = objectStyle.FT_PT_ZU_ISX_N;
                                labelstyl = objectStyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        else // ДЗУ
                            if (point.pntEnough)
                            {
                                rgb = cCZuTPPro;
                                ZstRGB = zstCZuTPPro;
                                StylP = zsCZuTPPro;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, rgb);
                                step = objectStyle.FT_PT_CZU_ISX_T;
                                labelstyl = objectStyle.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                rgb = cCZuPPro;
                                ZstRGB = zstCZuPPro;
                                StylP = zsCZuPPro;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, rgb);
                                step = objectStyle.FT_PT_CZU_ISX_N;
                                labelstyl = objectStyle.FT_TEXT_PT_CZU_ISX_N;
                            }

                        StylT = StylP;
                        // These are three separate ifs rather than else-if, but cntp holds one
                        // value, so at most one of them matches. A source point on a new contour
                        // becomes style 86 in black without a SetUseAndColor call.
                        if (cntv == geomContourVid.gnvContour)
                        {
                            if (cntp == geomContourType.gctMinus)
                            {
                                rgbgr = cNBegZuT;
                                zstrgbgr = cNBegZuTPro;
                                StylP = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, rgbgr);
                            }
                            if (cntp == geomContourType.gctPlus)
                            {
                                rgbgr = cNBegCZU;
                                zstrgbgr = cNBegCZUPro;
                                StylP = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, rgbgr);
                            }
                            if (cntp == geomContourType.gctNew)
                            {
                                rgbgr = Color.Black;
                                zstrgbgr = Color.Black;
                                StylP = 86;
                            }
                        }
                    }
                    else
                    {
                        // The project branch uses the Pro marker settings, and its contour
                        // handling mirrors the source branch with red colours.
                        if (!point.CZU)//ЗУ
                            if (point.pntEnough)
                            {
                                rgb = cZuTPProPro;
                                ZstRGB = zstZuTPProPro;
                                StylP = zsZuTPProPro;
                                uo.SetUseAndColor(UslObozType.uoPointProT, rgb);
                                step = objectStyle.FT_PT_ZU_PRO_T;
                                labelstyl = objectStyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                rgb = cZuPProPro;
                                ZstRGB = zstZuPProPro;
                                StylP = zsZuPProPro;
                                uo.SetUseAndColor(UslObozType.uoPointPro, rgb);
                                step = objectStyle.FT_PT_ZU_PRO_N;
                                labelstyl = objectStyle.FT_TEXT_PT_ZU_PRO_N;
                            }
                        else // ДЗУ
                            if (point.pntEnough)
                            {
                                rgb = cCZuTPProPro;
                                ZstRGB = zstCZuTPro;
                                StylP = zsCZuTPro;
                                uo.SetUseAndColor(UslObozType.uoPointProT, rgb);
                                step = objectStyle.FT_PT_CZU_PRO_T;
                                labelstyl = objectStyle.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                rgb = cCZuPProPro;
                                ZstRGB = zstCZuPProPro;
                                StylP = zsCZuPProPro;
                                uo.SetUseAndColor(UslObozType.uoPointPro, rgb);
                                step = objectStyle.FT_PT_CZU_PRO_N;
                                labelstyl = objectStyle.FT_TEXT_PT_CZU_PRO_N;
                            }
                        StylT = StylP;
                        if (cntv == geomContourVid.gnvContour)
                        {
                            if (cntp == geomContourType.gctMinus)
                            {
                                rgbgr = cRBegZuPro;
                                zstrgbgr = cRBegZuTPro;
                                StylP = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, rgbgr);
                            }
                            if (cntp == geomContourType.gctPlus)
                            {
                                rgbgr = cRBegCZUPro;
                                zstrgbgr = cRBegCZUTPro;
                                StylP = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, rgbgr);
                            }
                            // A project point on a new contour becomes style 86 in red, again
                            // without a SetUseAndColor call.
                            if (cntp == geomContourType.gctNew)
                            {
                                rgbgr = Color.Red;
                                zstrgbgr = Color.Red;
                                StylP = 86;
                            }
                        }
                    }
                    // The main object takes the final StylP, which is the contour style 84, 85 or
                    // 86 when it was replaced above.
                    map = new DocMapObject(String.Empty, -1, StylP);
                    // A contour point is drawn twice. First its ordinary marker (StylT) is drawn
                    // as a separate object, then rgb is switched to the contour colour for the
                    // main object built below. In the land-object view AddPointObject is called
                    // twice for such a point, once without a label here and once with its number
                    // further down.
                    if ((StylP == 84) || (StylP == 85) || (StylP == 86))
                    {
                        // Only contour points carry pntRadius onto the main object. gPoint's ID is
                        // first set to -1 and then set to point.Id, and grctr is coloured with the
                        // ordinary rgb before rgb switches to the contour colour.
                        map.Radius = point.pntRadius;
                        DocMapObject gPoint = new DocMapObject(String.Empty, -1, StylT);
                        ObjContur grctr = new ObjContur(rgb, 2, ZstRGB, point);
                        grctr.X.Add(point.pntX);
                        grctr.Y.Add(point.pntY);
                        gPoint.ID = -1;
                        gPoint.Name = "";
                        gPoint.ID = point.Id;
                        grctr.Color = rgb;
                        grctr.ColorLabel = ZstRGB;
                        gPoint.objContur.Add(grctr);

                        if (UseObjectLand)
                            KDFormDocLandMap.ObjectLand.AddPointObject(step, labelstyl, "", point.pntX, point.pntY);
                        else
                            if (isMapGrafic)
                            {
                                KDFormDocMapG.objMapPoint.objRegion.Add(gPoint);
                            }
                            else
                                KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(gPoint);
                        rgb = rgbgr;
                    }

                    // The main contour uses rgb, which is the contour colour for contour points,
                    // while its label colour stays ZstRGB from the ordinary marker settings.
                    ctr = new ObjContur(rgb, 2, ZstRGB, point);
                    ctr.X.Add(point.pntX);
                    ctr.Y.Add(point.pntY);
                    // ID -1 remains only for deleted source points. Every other point has its Id
                    // and number set in the else branch below.
                    map.ID = -1;

                    // nm keeps the point number for the land-object call at the end, including for
                    // deleted points.
                    String nm = point.pntNum;
                    // Deleted points are drawn only when bit 2 is set. Their number is placed as a
                    // separate label with the deleted flag, and the map object keeps ID -1 and no
                    // name. In the land-object view the number is still passed as nm, styled
                    // FT_TEXT_ZU_ISX_DEL.
                    if (point.pntIsDel & (((Int32)point.pntStatus & 2) == 2))
                    {
                        // A deleted point is reported as uoPointIsxDel in its current rgb. For a
                        // deleted contour point that is already the contour colour.
                        uo.SetUseAndColor(UslObozType.uoPointIsxDel, rgb);
                        labelstyl = objectStyle.FT_TEXT_ZU_ISX_DEL;
                        if (UseObjectLand) { }
                        else
                            if (isMapGrafic)
                            {
                                KDFormDocMapG.SetLabelMap(point.pntNum, ZstRGB, point.pntX, point.pntY, true);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(point.Id, point.pntNum, ZstRGB, point.pntX, point.pntY, true);
                    }
                    else
                    {
                        map.Name = point.pntNum;
                        map.ID = point.Id;
                    }

                    // Colour and label colour are set again after the constructor, so the values
                    // chosen above are the ones drawn.
                    ctr.Color = rgb;
                    ctr.ColorLabel = ZstRGB;

                    map.objContur.Add(ctr);
                    if (UseObjectLand)
                        KDFormDocLandMap.ObjectLand.AddPointObject(step, labelstyl, nm, point.pntX, point.pntY);
                    else
                        if (isMapGrafic)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(map);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(map);
                }
                #endregion

                #region Объекты ЗУ
                // The selected objects are labelled next. Each object either gets its own labels
                // or is treated through its matching source parcel, and its parts are always
                // checked.
                foreach (ALLObjectInfoItem objectItem in arrObjSel)
                {
                    Boolean fsrc = false;
                    ALLObjectInfoItem oitem = null;
                    // An object that matches no source parcel gets its vellenixl-number label only
                    // when it has points. Its per-contour labels are added only when it has more
                    // than one contour. The vector view keys object and part labels with the
                    // negated Id and contour labels with Int32.MinValue.
                    if (!FindFromSource(objectItem, _dictSrcParcel.Values, out fsrc, out oitem))
                    {
                        // The label sits at the object's centre coordinates, not at any point or
                        // contour.
                        Double x1 = objectItem.CenterX;
                        Double y1 = objectItem.CenterY;
                        // An object with no points gets no number label and no contour labels, but
                        // its parts are still processed below.
                        if (geomPointItem.GetObjectPoints(objectItem.Id, true).Length != 0)
                        {

                            // Within this branch fsrc is whatever FindFromSource returned along
                            // with false. The shown code does not fix its value, so both label
                            // colours remain reachable.
                            if (!fsrc)
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (UseObjectLand)
                                {
                                    KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO,
                                        GetKN1(objectItem.oksVellenixlNumber),
                                        x1, y1);
                                }
                                else
                                    if (isMapGrafic)
                                        KDFormDocMapG.SetLabelMap(GetKN1(objectItem.oksVellenixlNumber),
                                                       GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                       x1, y1, false);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-objectItem.Id, GetKN1(objectItem.oksVellenixlNumber),
                                                           GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x1, y1,
                                                           false);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (UseObjectLand)
                                {

                                    KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX,
                                    GetKN1(objectItem.oksVellenixlNumber), x1, y1);
                                }
                                else
                                    if (isMapGrafic)
                                        KDFormDocMapG.SetLabelMap(GetKN1(objectItem.oksVellenixlNumber),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                               x1, y1, false);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-objectItem.Id, GetKN1(objectItem.oksVellenixlNumber),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x1, y1,
                                               false);
                            }
                            // Contours are listed by object Id, parcel type and the GetKN1 number.
                            // A single contour gets no extra label because the object label
                            // already covers it.
                            geomContourItem[] contouritemsi = geomContourItem.GetContourList(objectItem.Id, geomContourTypeObject.gctoParcel, GetKN1(objectItem.oksVellenixlNumber));
                            if (contouritemsi.Length > 1)
                            {
                                // Each contour label is placed at the contour centre, with text
                                // from cnNumberView1, which receives the contour count.
                                foreach (geomContourItem gci in contouritemsi)
                                {
                                    if (!fsrc)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (UseObjectLand)
                                            KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, gci.cnNumberView1(contouritemsi.Length), gci.CenterX, gci.CenterY);
                                        else
                                            if (isMapGrafic)
                                                KDFormDocMapG.SetLabelMap(gci.cnNumberView1(contouritemsi.Length),
                                                           GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                           gci.CenterX, gci.CenterY, false);
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gci.cnNumberView1(contouritemsi.Length),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), gci.CenterX, gci.CenterY,
                                               false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (UseObjectLand)
                                            KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, gci.cnNumberView1(contouritemsi.Length),
                                                                                gci.CenterX, gci.CenterY);
                                        else
                                            if (isMapGrafic)
                                                KDFormDocMapG.SetLabelMap(gci.cnNumberView1(contouritemsi.Length),
                                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                               gci.CenterX, gci.CenterY, false);
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gci.cnNumberView1(contouritemsi.Length),
                                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gci.CenterX, gci.CenterY,
                                                               false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For an object matched to a source parcel, only contours whose
                        // cnNumberRecord is missing from the source's contours get a label. The
                        // object's own number label is left to the source loop below.
                        geomContourItem[] contouritemsp = geomContourItem.GetContourList(objectItem.Id, geomContourTypeObject.gctoParcel, GetKN1(objectItem.oksVellenixlNumber));
                        // oitem comes from FindFromSource returning true. It must be non-null
                        // here, otherwise this line throws and the catch returns false.
                        geomContourItem[] contouritemsi = geomContourItem.GetContourList(oitem.Id, geomContourTypeObject.gctoParcel, GetKN1(oitem.oksVellenixlNumber));
                        // For a matched object, multi-contour listing decides whether to label.
                        // With one contour or fewer nothing is labelled here.
                        if (contouritemsp.Length > 1)
                        {
                            foreach (geomContourItem gcp in contouritemsp)
                            {
                                Boolean findcticp = false;
                                foreach (geomContourItem gci in contouritemsi)
                                {
                                    // The inner loop does not break, so it only records whether
                                    // any source contour has the same record number.
                                    if (gcp.cnNumberRecord == gci.cnNumberRecord) findcticp = true;
                                }
                                if (!findcticp)
                                {
                                    if (!fsrc)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (UseObjectLand)
                                            KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, gcp.cnNumberView1(contouritemsp.Length), gcp.CenterX, gcp.CenterY);
                                        else
                                            if (isMapGrafic)
                                                KDFormDocMapG.SetLabelMap(gcp.cnNumberView1(contouritemsp.Length),
                                                           GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                           gcp.CenterX, gcp.CenterY, false);
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcp.cnNumberView1(contouritemsp.Length),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), gcp.CenterX, gcp.CenterY,
                                               false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (UseObjectLand)
                                            KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, gcp.cnNumberView1(contouritemsp.Length), gcp.CenterX, gcp.CenterY);
                                        else
                                            if (isMapGrafic)
                                                KDFormDocMapG.SetLabelMap(gcp.cnNumberView1(contouritemsp.Length),
                                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                               gcp.CenterX, gcp.CenterY, false);
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcp.cnNumberView1(contouritemsp.Length),
                                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gcp.CenterX, gcp.CenterY,
                                                               false);
                                    }
                                }
                            }
                        }
                    }

                    // Parts are checked for every selected object, whether or not the object
                    // itself matched a source parcel.
                    foreach (ALLObjPartInfoItem oParti in objectItem.GetPartList())
                    {
                        Boolean srcPart = false;
                        // A part matched to a source part gets no label here. An unmatched part
                        // with points is labelled with the object number, "/" and its record
                        // number; for example GetKN1 returning "A" with record 2 gives "A/2".
                        if (!FindPartFromSource(oParti, _dictSrcParcel.Values, out srcPart))
                        {
                            if (geomPointItem.GetObjectPartPoints(oParti.Id, true).Length != 0)
                            {
                                // srcPart chooses between the red okstKNCZUP colour with the CZU
                                // Pro style and the black okstKNCZU colour with the CZU Isx style.
                                if (!srcPart)
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    if (UseObjectLand)
                                        KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_CZU_PRO, GetKN1(objectItem.oksVellenixlNumber) + "/" + oParti.oksNumberRecord, oParti.CenterX, oParti.CenterY);
                                    else
                                        if (isMapGrafic)
                                            KDFormDocMapG.SetLabelMap(
                                                GetKN1(objectItem.oksVellenixlNumber) + "/" + oParti.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), oParti.CenterX,
                                                oParti.CenterY, false);
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-oParti.Id, GetKN1(objectItem.oksVellenixlNumber) + "/" + oParti.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), oParti.CenterX,
                                                oParti.CenterY, false);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (UseObjectLand)
                                        KDFormDocLandMap.ObjectLand.AddTextObject(objectStyle.FT_TEXT_CZU_ISX, GetKN1(objectItem.oksVellenixlNumber) + "/" + oParti.oksNumberRecord, oParti.CenterX, oParti.CenterY);
                                    else
                                        if (isMapGrafic)
                                            KDFormDocMapG.SetLabelMap(GetKN1(objectItem.oksVellenixlNumber) + "/" +
                                                oParti.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), oParti.CenterX, oParti.CenterY,
                                                false);
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-oParti.Id, GetKN1(objectItem.oksVellenixlNumber) + "/" + oParti.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), oParti.CenterX, oParti.CenterY,
                                                false);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Объекты ЗУ-исходные
                // The source parcels come from _dictSrcParcel, which InitLinksParcel filled at the
                // start. Each one is labelled in black with the Isx styles.
                foreach (ALLObjectInfoItem oitem in _dictSrcParcel.Values)
                {
                    Double x1 = oitem.CenterX;
                    Double y1 = oitem.CenterY;
                    // A source parcel without points gets no number or contour labels, but its
                    // parts loop below still runs.
                    if (geomPointItem.GetObjectPoints(oitem.Id, true).Length != 0)
                    {
                        uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                        if (UseObjectLand)
                        {
                            // Delete is always false in this method, so source parcels always get
                            // the normal, non-deleted style and flag.
                            String style = Delete ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX;
                            KDFormDocLandMap.ObjectLand.AddTextObject(style, GetKN1(oitem.oksVellenixlNumber), x1, y1);
                        }
                        else
                            if (isMapGrafic)
                                KDFormDocMapG.SetLabelMap(GetKN1(oitem.oksVellenixlNumber),
                                   GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                   x1, y1, Delete);
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-oitem.Id, GetKN1(oitem.oksVellenixlNumber),
                                    GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x1, y1,
                                    Delete);
                        // As for selected objects, contour labels are added only when the source
                        // parcel has more than one contour.
                        geomContourItem[] contouritemsi = geomContourItem.GetContourList(oitem.Id, geomContourTypeObject.gctoParcel, GetKN1(oitem.oksVellenixlNumber));
                        if (contouritemsi.Length > 1)
                        {
                            foreach (geomContourItem gci in contouritemsi)
                            {
                                uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (UseObjectLand)
                                {
                                    String style = Delete ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX;
                                    KDFormDocLandMap.ObjectLand.AddTextObject(style, gci.cnNumberView1(contouritemsi.Length), gci.CenterX, gci.CenterY);
                                }
                                else
                                    if (isMapGrafic)
                                        KDFormDocMapG.SetLabelMap(gci.cnNumberView1(contouritemsi.Length),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                               gci.CenterX, gci.CenterY, Delete);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gci.cnNumberView1(contouritemsi.Length),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gci.CenterX, gci.CenterY,
                                               Delete);
                            }
                        }
                    }
                    // Each source part with points is labelled as number "/" record in the
                    // okstKNCZU colour.
                    foreach (ALLObjPartInfoItem oParti in oitem.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(oParti.Id, true).Length != 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (UseObjectLand)
                            {
                                String style = Delete ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_CZU_ISX;
                                KDFormDocLandMap.ObjectLand.AddTextObject(style, GetKN1(oitem.oksVellenixlNumber) +
                                    "/" + oParti.oksNumberRecord, oParti.CenterX, oParti.CenterY);
                            }
                            else
                                if (isMapGrafic)
                                    KDFormDocMapG.SetLabelMap(GetKN1(oitem.oksVellenixlNumber) + "/" +
                                        oParti.oksNumberRecord,
                                        GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), oParti.CenterX, oParti.CenterY,
                                        Delete);
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-oParti.Id, GetKN1(oitem.oksVellenixlNumber) + "/" + oParti.oksNumberRecord,
                                        GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), oParti.CenterX, oParti.CenterY,
                                        Delete);
                        }
                    }
                }

                #endregion

                // A first page number of 0 becomes an empty string in the report. pnm is always
                // empty, so the page text is just PageNum.
                String fp = FistPageNum != 0 ? FistPageNum.ToString() : "";
                String pnm = "";

                //предварительный просмотр
                if (UseObjectLand)
                {
                    // The dialog title is set and the legend flag _mp.UO is passed to the form
                    // before it is shown.
                    KDFormDocLandMap.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocLandMap.PrintUO = _mp.UO;

                    // ShowDialog blocks until the preview is closed. Any result other than OK
                    // returns false without inserting anything.
                    if (KDFormDocLandMap.ShowDialog() == DialogResult.OK)
                    {
                        // The report gets one image per returned map file, each with the bookmark
                        // name POSTROENIE{index}_{cnt}, where cnt starts at 1. For example, index
                        // 2 with two files gives POSTROENIE2_1 and POSTROENIE2_2. Only the first
                        // image receives markbeg; the last-image flag is set when cnt equals the
                        // file count.
                        Int32 map_format = KDFormDocLandMap.ReturnMap.Format;
                        Int32 cnt = 0;
                        Boolean bl = markbeg;
                        foreach (string fileName in KDFormDocLandMap.ReturnMap.File)
                        {
                            cnt++;
                            // The land-object call forwards the caller's markend in the end-mark
                            // position, whereas the MapInfo and vector calls pass true there. The
                            // scale is MapScale converted to text.
                            DOCX_GeoBuildingPlan_NMP(document, map_format, KDFormDocLandMap.PathMapLocal, fileName,
                                fp, PageNum.ToString() + pnm, Convert.ToString(KDFormDocLandMap.MapScale), dir,
                                "POSTROENIE" + index.ToString() + "_" + cnt.ToString(),
                                uo,
                                KDFormDocLandMap.ReturnMap.File.Count > 1, cnt, _mp.UO,
                                bl, markend, last, KDFormDocLandMap.ReturnMap.File.Count == cnt, eonnum);
                            // bl is cleared after the first image, so markbeg reaches only the
                            // first inserted image.
                            bl = false;
                        }
                        // Returning from inside try still runs the finally block, which releases
                        // the shared forms.
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                    if (isMapGrafic)
                    {
                        // A new ImageMapFile is set before the dialog, so the files returned come
                        // only from this preview.
                        KDFormDocMapG.FormatEdit = true;
                        KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                        // The form is prepared before ShowDialog. FormatSize, not Format, supplies
                        // the map format after OK.
                        KDFormDocMapG.Used = false;
                        KDFormDocMapG.ReturnMap = new ImageMapFile();
                        KDFormDocMapG.PrintUO = _mp.UO;
                        if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                        {
                            Int32 map_format = KDFormDocMapG.FormatSize;
                            Int32 cnt = 0;
                            Boolean bl = markbeg;
                            foreach (string fileName in KDFormDocMapG.ReturnMap.File)
                            {
                                cnt++;
                                // The MapInfo view supplies a scale per file, indexed by cnt - 1,
                                // so Scale needs at least as many entries as File. The other two
                                // views use a single MapScale for every image.
                                DOCX_GeoBuildingPlan_NMP(document, map_format, KDFormDocMapG.KDMapInfo.PathMapLocal, fileName,
                                    fp, PageNum.ToString() + pnm, KDFormDocMapG.ReturnMap.Scale[cnt - 1], dir,
                                    "POSTROENIE" + index.ToString() + "_" + cnt.ToString(),
                                uo,
                                KDFormDocMapG.ReturnMap.File.Count > 1, cnt, _mp.UO,
                                bl, true, last, KDFormDocMapG.ReturnMap.File.Count == cnt, eonnum);
                                bl = false;
                            }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                        // The label setup built at the start is handed over only here, so only the
                        // vector view uses it.
                        KDFormDocMapVG.mapControl.LSetup = lSetup;
                        KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                        // A fresh ImageMapFile is assigned here as well, so the files read after
                        // OK come only from this preview.
                        KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                        // The object id is passed to the map control only when exactly one object
                        // is selected.
                        if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;

                        // After OK the vector form supplies Format, the local map path and a
                        // single MapScale for every file.
                        if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                        {
                            Int32 map_format = KDFormDocMapVG.mapControl.ReturnMap.Format;
                            Int32 cnt = 0;
                            Boolean bl = markbeg;
                            foreach (string fileName in KDFormDocMapVG.mapControl.ReturnMap.File)
                            {
                                cnt++;
                                DOCX_GeoBuildingPlan_NMP(document, map_format, KDFormDocMapVG.PathMapLocal, fileName,
                                    fp, PageNum.ToString() + pnm, Convert.ToString(KDFormDocMapVG.MapScale), dir,
                                    "POSTROENIE" + index.ToString() + "_" + cnt.ToString(),
                                    uo,
                                    KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1, cnt, _mp.UO,
                                    bl, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == cnt, eonnum);
                                // As in the other views, only the first image gets markbeg.
                                bl = false;
                            }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
            catch (Exception ex)
            {
                // Every error is reported to the user and converted into a false return. The
                // finally block below still releases the forms afterwards.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error message is shown to the user and false is returned, and the finally
                // block still runs afterwards.
                return false;
            }
            finally
            {
                // The land-object form is never disposed in this block. The MapInfo form is always
                // disposed and cleared, while the vector form is released only under the condition
                // that follows.
                if (KDFormDocMapG != null)
                {
                    if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                    // Clearing the member makes the next call create a new MapInfo form instead of
                    // reusing a disposed one.
                    KDFormDocMapG = null;
                }
                // The operators here are non-short-circuit & and |, and & binds tighter than |.
                // The test therefore reads ((form != null & !Tabl11) | index != 0) |
                // printmapcategory, so a null form can still enter the block when index != 0; the
                // inner null check covers that case. When Tabl11 is set and index is 0, the form
                // is left alive after the call.
                if (((KDFormDocMapVG != null) & (!_mp.Tabl11) | (index != 0)) | printmapcategory)
                {
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    // When this block is skipped, KDFormDocMapVG keeps the form built in this call
                    // until the next call replaces it.
                    KDFormDocMapVG = null;
                }
            }
        }
        #endregion
    }

}
