/*
 * Builds a survey map for the selected parcels, lets the user set up printing in a modal dialog,
 * and writes each image the dialog returns into the Word document through DOCX_GeoBuildingPlan2.
 * Measure lines and measure points come from geomMeasureItem.GetMeasuresDict for each parcel.
 * Boundary segments and boundary points come from the shared _points and _segments fields, which
 * InitLinksParcel and InitPointsSegmentsParcel fill and which must be called in that order.
 * Colours, line thicknesses and marker types are read from SetupParams keys through the
 * GetColorFromParam, GetTypeLineFromParam and GetTypePointFromParam helpers. The form fields
 * KDFormDocMapG and KDFormDocMapVG are class state that the finally block may dispose and set to
 * null.
 */
using System;
using System.IO;
using Novacode;
using kiCommonType;
using aldeLia;
using alvaVel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using garveRo;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Builds the geodetic-survey map for the selected parcels, shows the print setup dialog
        /// and inserts one plan per returned image into the document. Returns true only when the
        /// user confirms the dialog; cancel or any exception returns false. arrObjSel must hold at
        /// least one item, since arrObjSel[0] is read before the try block.
        /// </summary>
        public bool DOCX_PrintGeoBuildingData2(DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKP _mp, int FistPageNum, int NumPage, bool prEZPoK, bool _allsrc, bool markbeg, bool markend, bool last)
        {            
            // _eEN_SRC takes its value from _mp.AllSrc, and that is the value InitLinksParcel
            // receives.
            bool _eEN_SRC = _mp.AllSrc;
            // A single UslOboz instance takes every SetUseAndColor call made for measure lines,
            // measure points, segments and boundary points. When it is handed to
            // DOCX_GeoBuildingPlan2 with each image, it therefore reflects the whole map.
            UslOboz _KDUslOboz = new UslOboz();
            // MI.CheckMapInfo is evaluated once, so a result that changes later in the call cannot
            // move drawing to the other form partway through.
            bool _MAp = MI.CheckMapInfo();            
            bool _EoE = false;

            // _points and _segments are shared fields; they are cleared here so that
            // InitPointsSegmentsParcel fills them only for this call's parcels.
            _points.Clear();
            _segments.Clear();
            // ObjectStyle supplies the FT_ style-name strings that the branches below choose
            // between for line and text styles.
            ObjectStyle style = new ObjectStyle();

            _formGeomOL _KDGeom = null;

            // The label setup file is named after the parent file's Id inside its document folder.
            // It is passed only to the non-MapInfo form.
            LabelSetup _LSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + ((kiCommonType.ALLBaseInfoItem)(arrObjSel[0].FileParent)).Id.ToString() + ".xml", true);
            // The map engine is chosen once: with MapInfo available, the _formGeomMI form is used,
            // otherwise _formGeom. Every later branch on _MAp must target the same form, because
            // the other field stays unset.
            if (_MAp)
            {
                // The form is built from the full selection. Grid visibility and MapSize are set
                // before any objects are added to its layers.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                // _server and, in the other branch, PathServer both receive the parent file's
                // flDir of the first selected item, so both forms read from the same folder.
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // On this path only KDFormDocMapVG is created, and all layers are reached through
                // its mapControl.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                // _preview is switched on for this form's map control only; the other form has no
                // matching setting here.
                KDFormDocMapVG.mapControl._preview = true;
            }
            // These four locals are reassigned for each drawn item in the loops below. Each pass
            // builds a fresh object, so objects already stored in a layer are never changed
            // afterwards.
            DocMapObject mapobectOBL;
            ObjContur _mapOMS_MO;
            actDocMapObject mapobectOBLa;
            actObjContur _mapOMS_MOa;
            bool WithoutWin10 = prEZPoK;
            try
            {                
                bool _two = true;
                // WithoutWin10 takes prEZPoK only until this point; from here on the finally block
                // always sees false, so form cleanup depends on _mp.Tabl13 alone.
                WithoutWin10 = false;
                List<geomMeasureItem> _lm = new List<geomMeasureItem>();
                // Links must be initialised before points and segments are built, since
                // InitPointsSegmentsParcel fills _points and _segments used by the loops below.
                InitLinksParcel(arrObjSel, _eEN_SRC);                
                // Passing true fills _points and _segments, the only sources for the segment and
                // point loops further down.
                InitPointsSegmentsParcel(true);

                // Line settings come in pairs: the key ending in "T" and its field without "_" go
                // with Enough segments, the plain key and the "_" field with the rest. Missing
                // settings fall back to black for existing segments and red for proposed ones.
                System.Drawing.Color pzColor = GetColorFromParam(SetupParams.GetValue("kppIsxZuT", true), System.Drawing.Color.Black);
                // GetTypeLineFromParam turns the stored setting into a line thickness, defaulting
                // to 1 for Enough segments and to 2 for the others.
                int pzThick = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxZuT", true), 1);

                System.Drawing.Color pzColor_ = GetColorFromParam(SetupParams.GetValue("kppIsxZu", true), System.Drawing.Color.Black);
                int pzThick_ = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxZu", true), 2);

                System.Drawing.Color pzColorC = GetColorFromParam(SetupParams.GetValue("kppIsxCZuT", true), System.Drawing.Color.Black);
                int pzThickC = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxCZuT", true), 1);

                System.Drawing.Color pzColorC_ = GetColorFromParam(SetupParams.GetValue("kppIsxCZu", true), System.Drawing.Color.Black);
                int pzThickC_ = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxCZu", true), 2);

                System.Drawing.Color nrColor = GetColorFromParam(SetupParams.GetValue("kppProZuT", true), System.Drawing.Color.Red);
                int nrThick = GetTypeLineFromParam(SetupParams.GetValue("kpcbProZuT", true), 1);

                System.Drawing.Color nrColor_ = GetColorFromParam(SetupParams.GetValue("kppProZu", true), System.Drawing.Color.Red);
                int nrThick_ = GetTypeLineFromParam(SetupParams.GetValue("kpcbProZu", true), 2);

                System.Drawing.Color nrColorC = GetColorFromParam(SetupParams.GetValue("kppProCZuT", true), System.Drawing.Color.Red);
                int nrThickC = GetTypeLineFromParam(SetupParams.GetValue("kpcbProCZuT", true), 1);

                System.Drawing.Color nrColorC_ = GetColorFromParam(SetupParams.GetValue("kppProCZu", true), System.Drawing.Color.Red);
                int nrThickC_ = GetTypeLineFromParam(SetupParams.GetValue("kpcbProCZu", true), 2);



                // Point settings come in triples: outline colour (kpp), fill (kpt) and marker type
                // (kpcb), with type defaults 6 and 9.
                System.Drawing.Color pzColorPRN = GetColorFromParam(SetupParams.GetValue("kppIsxZuPT", true), System.Drawing.Color.Black);
                System.Drawing.Color pzColorFill = GetColorFromParam(SetupParams.GetValue("kptIsxZuPT", true), System.Drawing.Color.Black);
                int pzType = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxZuPT", true), 6);
                System.Drawing.Color pzColorPRN_ = GetColorFromParam(SetupParams.GetValue("kppIsxZuP", true), System.Drawing.Color.Black);
                System.Drawing.Color pzColorFill_ = GetColorFromParam(SetupParams.GetValue("kptIsxZuP", true), System.Drawing.Color.Black);
                int pzType_ = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxZuP", true), 9);
                
                // CZU points follow the same triple pattern, with a C inserted into each key, in
                // the same way as the CZU segment keys above.
                System.Drawing.Color pzColorCPRN = GetColorFromParam(SetupParams.GetValue("kppIsxCZuPT", true), System.Drawing.Color.Black);                    
                System.Drawing.Color pzColorCFill = GetColorFromParam(SetupParams.GetValue("kptIsxCZuPT", true), System.Drawing.Color.Black);
                int pzTypeC = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxCZuPT", true), 6);
                System.Drawing.Color pzColorCPRN_ = GetColorFromParam(SetupParams.GetValue("kppIsxCZuP", true), System.Drawing.Color.Black);                    
                System.Drawing.Color pzColorCFill_ = GetColorFromParam(SetupParams.GetValue("kptIsxCZuP", true), System.Drawing.Color.Black);
                int pzTypeC_ = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxCZuP", true), 9);
                
                // Proposed points default to red for outline and fill, while existing points
                // default to black.
                System.Drawing.Color nrColorPRN = GetColorFromParam(SetupParams.GetValue("kppProZuPT", true), System.Drawing.Color.Red);                    
                System.Drawing.Color nrColorFill = GetColorFromParam(SetupParams.GetValue("kptProZuPT", true), System.Drawing.Color.Red);
                int nrType = GetTypePointFromParam(SetupParams.GetValue("kpcbProZuPT", true), 6);
                System.Drawing.Color nrColorPRN_ = GetColorFromParam(SetupParams.GetValue("kppProZuP", true), System.Drawing.Color.Red);                    
                System.Drawing.Color nrColorFill_ = GetColorFromParam(SetupParams.GetValue("kptProZuP", true), System.Drawing.Color.Red);
                int nrType_ = GetTypePointFromParam(SetupParams.GetValue("kpcbProZuP", true), 9);
                
                System.Drawing.Color nrColorCPRN = GetColorFromParam(SetupParams.GetValue("kppProCZuPT", true), System.Drawing.Color.Red);                    
                System.Drawing.Color nrColorCFill = GetColorFromParam(SetupParams.GetValue("kptProCZuPT", true), System.Drawing.Color.Red);
                int nrTypeC = GetTypePointFromParam(SetupParams.GetValue("kpcbProCZuPT", true), 6);
                System.Drawing.Color nrColorCPRN_ = GetColorFromParam(SetupParams.GetValue("kppProCZuP", true), System.Drawing.Color.Red);                    
                System.Drawing.Color nrColorCFill_ = GetColorFromParam(SetupParams.GetValue("kptProCZuP", true), System.Drawing.Color.Red);
                int nrTypeC_ = GetTypePointFromParam(SetupParams.GetValue("kpcbProCZuP", true), 9);

                // Source points are looked up once here and used by GetNumIsxP for every point
                // label.
                geomPointItem[] spts = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");

                // These lists track objects already added to the map, so FindLineOMS and
                // FindPointOMS can skip repeated measure lines and points across parcels.
                List<DocMapObject> mapobectOMS = new List<DocMapObject>();
                mapobectOMS.Clear();
                List<DocMapObject> mapobecOBL = new List<DocMapObject>();
                mapobecOBL.Clear();
                // перебираем участки
                foreach (ALLObjectInfoItem dc in arrObjSel)
                {
                    // Measures come grouped by key. Because the container is a SortedDictionary,
                    // the groups are processed in key order, and lines are drawn only between
                    // measures of the same group.
                    SortedDictionary<string, List<geomMeasureItem>> dicMeas = geomMeasureItem.GetMeasuresDict(dc.Project.Id, dc.Id);
                    // обход мер
                    foreach (KeyValuePair<string, List<geomMeasureItem>> keyvaluem in dicMeas)
                    {
                        // линии между мерами
                        for (int im = 0; im < keyvaluem.Value.Count - 1; im++)
                        {
                            // Measures are joined in list order, so a group of n measures gives
                            // n-1 lines. A group with one measure gives none, but its point is
                            // still drawn by the loop after this one.
                            geomMeasureItem mm = keyvaluem.Value[im];
                            geomMeasureItem mm1 = keyvaluem.Value[im + 1];
                            // Euclidean distance shown with up to two decimals, e.g. (0,0) to
                            // (3,4) gives "5", and 1.005 gives "1" or "1.01" depending on
                            // rounding.
                            string sdist = Math.Sqrt((mm.measX - mm1.measX) * (mm.measX - mm1.measX) + (mm.measY - mm1.measY) * (mm.measY - mm1.measY)).ToString("0.##");
                            // A new object is made on every pass, so FindLineOMS compares a fresh
                            // instance against those already recorded in mapobecOBL.
                            mapobectOBL = new DocMapObject(sdist, int.MinValue, 1);
                            mapobectOBLa = new actDocMapObject(sdist, int.MinValue, 1);
                            string _tipLine = "";
                            // Both kinds of measure line share the FT_TEXT_STEP text style; only
                            // the line style changes with the end measure.
                            string _textLine = style.FT_TEXT_STEP;
                            // The style of the line depends on the end measure: a gpptReperDno end
                            // gets contour type 5 and the one-line style, any other gets type 4
                            // and the two-line style.
                            if (mm1.measTypePoint != geomMeasurePointType.gpptReperDno)
                            {
                                // The legend records uoBase for ordinary measure lines and
                                // uoPromer for lines ending at a gpptReperDno measure. Line and
                                // label colours come from the pPromer and tPromer settings, both
                                // defaulting to dark blue.
                                _KDUslOboz.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                                _mapOMS_MO = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue), 4,
                                    GetColorFromParam(SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue));
                                _mapOMS_MOa = new actObjContur();
                                _tipLine = style.FT_STEP_LINE_TWO;
                            }
                            else
                            {
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPromer, GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                                _mapOMS_MO = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue), 5,
                                    GetColorFromParam(SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue));
                                _mapOMS_MOa = new actObjContur();
                                _tipLine = style.FT_STEP_LINE_ONE;
                            }
                            // Color and ColorLabel are set again from the same settings after
                            // construction, so they match in both branches.
                            _mapOMS_MO.Color = GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue);
                            _mapOMS_MO.ColorLabel = GetColorFromParam(SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue);
                            // Each line has two vertices, start then end. The act contour receives
                            // the same coordinates in the same order.
                            _mapOMS_MO.X.Add(mm.measX);
                            _mapOMS_MO.Y.Add(mm.measY);
                            _mapOMS_MO.X.Add(mm1.measX);
                            _mapOMS_MO.Y.Add(mm1.measY);
                            _mapOMS_MOa.Num.Add(_tipLine);
                            _mapOMS_MOa.Num.Add(_textLine);
                            // The three Num entries hold line type, text style and an empty label,
                            // in that order.
                            _mapOMS_MOa.Num.Add("");
                            _mapOMS_MOa.X.Add(mm.measX);
                            _mapOMS_MOa.Y.Add(mm.measY);
                            _mapOMS_MOa.X.Add(mm1.measX);
                            _mapOMS_MOa.Y.Add(mm1.measY);
                            mapobectOBL.objContur.Add(_mapOMS_MO);
                            mapobectOBLa.objContur.Add(_mapOMS_MOa);
                            // Only lines not already present are added to the map and recorded;
                            // duplicates are dropped.
                            if (!FindLineOMS(mapobecOBL, mapobectOBL))
                            {
                                if (_MAp)
                                    KDFormDocMapG.objMapProl.objRegion.Add(mapobectOBL);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(mapobectOBL);
                                }
                                mapobecOBL.Add(mapobectOBL);
                            }
                        }

                        // Every measure in the group becomes a point object, including the last
                        // one, which starts no line.
                        foreach (geomMeasureItem map in keyvaluem.Value)
                        {
                            int dp;
                            Color colorOBJ;
                            string _KDTexton;
                            UslObozType typeo;

                            // GetTypePointMeasure works out, from the measure's point type and
                            // name, the object type dp, the colour, the label text and the legend
                            // type typeo, returning them as out parameters.
                            GetTypePointMeasure(map.measTypePoint, _KDUslOboz, map.measPointName, out dp, out colorOBJ, out _KDTexton, out typeo);
                            // Here the measure point type is passed as a third argument, so the
                            // legend entry can depend on it as well as on typeo.
                            _KDUslOboz.SetUseAndColor(typeo, colorOBJ, map.measTypePoint);
                            mapobectOBL = new DocMapObject(_KDTexton, int.MinValue, dp);
                            mapobectOBLa = new actDocMapObject(_KDTexton, int.MinValue, dp);
                            // A point is a one-vertex contour of type 1, with the same colour used
                            // for outline and label.
                            _mapOMS_MO = new ObjContur(colorOBJ, 1, colorOBJ);
                            _mapOMS_MOa = new actObjContur();
                            _mapOMS_MO.X.Add(map.measX);
                            _mapOMS_MO.Y.Add(map.measY);
                            _mapOMS_MOa.X.Add(map.measX);
                            _mapOMS_MOa.Y.Add(map.measY);

                            mapobectOBL.objContur.Add(_mapOMS_MO);
                            if (!_MAp)
                            {
                                // The angle arc radius is a tenth of the measured distance, e.g.
                                // 25 gives 2.5. It is drawn only on the non-MapInfo form and is
                                // drawn again for each repeated point.
                                KDFormDocMapVG.mapControl.SetAngleArc(map.measX, map.measY, map.measDistance / 10,
                                                                      map.measDirAngle,
                                                                      GetColorFromParam(
                                                                          SetupParams.GetValue("pPromer", true),
                                                                          System.Drawing.Color.DarkBlue));
                            }
                            // The point is added once, but SetUseAndColor above has already run
                            // even for duplicates.
                            if (!FindPointOMS(mapobectOMS, mapobectOBL))
                            {
                                if (_MAp)
                                    KDFormDocMapG.objMapOMC.objRegion.Add(mapobectOBL);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(mapobectOBL);
                                }
                                // mapobectOMS is kept apart from mapobecOBL, so points are
                                // compared only with points and lines only with lines.
                                mapobectOMS.Add(mapobectOBL);
                            }
                        }
                    }
                }

                // Segments are not checked for duplicates. Each entry in _segments becomes one
                // two-vertex object in the objMapData layer.
                foreach (geomSegmentItem seg in _segments)
                {
                    string _tipLine = string.Empty;
                    string _textLine = string.Empty;
                    // Segment objects have an empty name, ID -1 and type 1. Their look comes only
                    // from the colour and thickness chosen below.
                    mapobectOBL = new DocMapObject("", -1, 1);
                    // Every segment starts with the FT_TEXT_ZU_ISX text style, whatever its
                    // status.
                    _textLine = style.FT_TEXT_ZU_ISX;
                    Color ColorLin;
                    Color ColorText;
                    int _tipp;
                    // segStatus is a flag set; a segment with the gsInicial bit counts as
                    // existing, any other as proposed. CZU and Enough then choose among the four
                    // colour and thickness pairs.
                    if ((seg.segStatus & geomSegmentStatus.gsInicial) == geomSegmentStatus.gsInicial)
                    {
                        if (!seg.CZU)                            
                        {
                            if (seg.Enough)
                            {
                                ColorLin = pzColor;
                                ColorText = ColorLin;
                                _tipp = pzThick;
                                // Existing segments record uoGrIsxT when Enough and uoGrIsx
                                // otherwise, whether or not they are CZU.
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrIsxT, ColorLin);
                                _tipLine = style.FT_GR_ZU_ISX_T;
                            }
                            else
                            {
                                ColorLin = pzColor_;
                                ColorText = ColorLin;
                                _tipp = pzThick_;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrIsx, ColorLin);
                                _tipLine = style.FT_GR_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (seg.Enough)
                            {
                                ColorLin = pzColorC;
                                ColorText = ColorLin;
                                _tipp = pzThickC;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrIsxT, ColorLin);
                                _tipLine = style.FT_GR_CZU_ISX_T;
                            }
                            else
                            {
                                ColorLin = pzColorC_;
                                ColorText = ColorLin;
                                _tipp = pzThickC_;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrIsx, ColorLin);
                                _tipLine = style.FT_GR_CZU_ISX_N;
                            }
                        }

                    }
                    else
                    {
                        // Proposed segments are split by CZU and Enough in the same way, using the
                        // nr settings, which default to red.
                        if (!seg.CZU)
                        {
                            if (seg.Enough)
                            {
                                ColorLin = nrColor;
                                ColorText = ColorLin;
                                _tipp = nrThick;
                                // In all four proposed cases the legend records uoGrProT, so the
                                // legend does not tell Enough and non-Enough proposed segments
                                // apart.
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrProT, ColorLin);
                                _tipLine = style.FT_GR_ZU_PRO_T;
                            }
                            else
                            {
                                ColorLin = nrColor_;
                                ColorText = ColorLin;
                                _tipp = nrThick_;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrProT, ColorLin);
                                // Proposed non-Enough segments reuse the Enough line style name;
                                // only their colour and thickness come from the underscore
                                // settings.
                                _tipLine = style.FT_GR_ZU_PRO_T;
                            }
                        }
                        else
                        {
                            if (seg.Enough)
                            {
                                ColorLin = nrColorC;
                                ColorText = ColorLin;
                                _tipp = nrThickC;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrProT, ColorLin);
                                _tipLine = style.FT_GR_CZU_PRO_T;
                            }
                            else
                            {
                                ColorLin = nrColorC_;
                                ColorText = ColorLin;
                                _tipp = nrThickC_;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoGrProT, ColorLin);
                                _tipLine = style.FT_GR_CZU_PRO_T;
                            }                                
                        }
                    }
                    // Worked example: a proposed CZU segment that is not Enough lacks the
                    // gsInicial bit, has CZU true and Enough false. It therefore takes nrColorC_
                    // (red by default) and the thickness from kpcbProCZu (2 by default).
                    _mapOMS_MO = new ObjContur(ColorLin, _tipp);
                    _mapOMS_MO.X.Add(seg.BegX);
                    _mapOMS_MO.Y.Add(seg.BegY);
                    _mapOMS_MO.X.Add(seg.EndX);
                    _mapOMS_MO.Y.Add(seg.EndY);
                    mapobectOBL.objContur.Add(_mapOMS_MO);
                    if (_MAp)
                    {
                        // This distance is computed in both branches but not used.
                        string sdist = Math.Sqrt((seg.BegX - seg.EndX) * (seg.BegX - seg.EndX) + (seg.BegY - seg.EndY) * (seg.BegY - seg.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(mapobectOBL);
                    }
                    else
                    {
                        string sdist = Math.Sqrt((seg.BegX - seg.EndX) * (seg.BegX - seg.EndX) + (seg.BegY - seg.EndY) * (seg.BegY - seg.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(mapobectOBL);
                    }
                }

                // Points are not checked for duplicates either. Each entry in _points becomes one
                // object in the objMapPoint layer.
                foreach (geomPointItem point in _points)
                {
                    string _tipLine = string.Empty;
                    string _textLine = string.Empty;
                    Color colorOBJ;
                    Color colorLabel;
                    int _tipp;
                    // The same split applies to points via gpsInicial. Points that are not Enough
                    // still use the Enough marker type and fill, and change only the outline
                    // colour.
                    if ((point.pntStatus & geomPointStatus.gpsInicial) == geomPointStatus.gpsInicial)
                    {
                        if (!point.CZU)                                
                        {
                            if (point.pntEnough)
                            {
                                colorOBJ = pzColorPRN;
                                colorLabel = pzColorFill;
                                _tipp = pzType;
                                // In all four cases existing points record uoPointIsxT in the
                                // legend, and proposed points record uoPointProT.
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointIsxT, colorOBJ);
                                _tipLine = style.FT_PT_ZU_ISX_T;
                                _textLine = style.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                colorOBJ = pzColorPRN_;
                                colorLabel = pzColorFill;
                                _tipp = pzType;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointIsxT, colorOBJ);
                                _tipLine = style.FT_PT_ZU_ISX_T;
                                _textLine = style.FT_TEXT_PT_ZU_ISX_T;
                            }
                        }
                        else
                        {
                            if (point.pntEnough)
                            {
                                colorOBJ = pzColorCPRN;
                                colorLabel = pzColorCFill;
                                _tipp = pzTypeC;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointIsxT, colorOBJ);
                                _tipLine = style.FT_PT_CZU_ISX_T;
                                _textLine = style.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                colorOBJ = pzColorCPRN_;
                                colorLabel = pzColorCFill;
                                _tipp = pzTypeC;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointIsxT, colorOBJ);
                                _tipLine = style.FT_PT_CZU_ISX_T;
                                _textLine = style.FT_TEXT_PT_CZU_ISX_T;
                            }
                        }
                    }
                    else
                    {
                        // Proposed points mirror the existing-point branches, using the nr colours
                        // and marker types.
                        if (!point.CZU)
                        {
                            if (point.pntEnough)
                            {
                                colorOBJ = nrColorPRN;
                                colorLabel = nrColorFill;
                                _tipp = nrType;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointProT, colorOBJ);
                                _tipLine = style.FT_PT_ZU_PRO_T;
                                _textLine = style.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                colorOBJ = nrColorPRN_;
                                colorLabel = nrColorFill;
                                _tipp = nrType;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointProT, colorOBJ);
                                _tipLine = style.FT_PT_ZU_PRO_T;
                                _textLine = style.FT_TEXT_PT_ZU_PRO_T;
                            }
                        }
                        else
                        {
                            if (point.pntEnough)
                            {
                                colorOBJ = nrColorCPRN;
                                colorLabel = nrColorCFill;
                                _tipp = nrTypeC;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointProT, colorOBJ);
                                _tipLine = style.FT_PT_CZU_PRO_T;
                                _textLine = style.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                colorOBJ = nrColorCPRN_;
                                colorLabel = nrColorCFill;
                                _tipp = nrTypeC;
                                _KDUslOboz.SetUseAndColor(UslObozType.uoPointProT, colorOBJ);
                                _tipLine = style.FT_PT_CZU_PRO_T;
                                _textLine = style.FT_TEXT_PT_CZU_PRO_T;
                            }                                
                        }
                    }
                    mapobectOBL = new DocMapObject(string.Empty, -1, _tipp);
                    // Boundary points use contour type 2 with separate outline and label colours,
                    // and the point item itself is passed to the contour.
                    _mapOMS_MO = new ObjContur(colorOBJ, 2, colorLabel, point);
                    _mapOMS_MO.X.Add(point.pntX);
                    _mapOMS_MO.Y.Add(point.pntY);
                    // By default the point object has no ID or name. A deleted existing point is
                    // labelled on the map instead of being named, so it is not tied to its Id.
                    mapobectOBL.ID = -1;
                    // GetNumIsxP builds the displayed number from pntNumViewOKS, pntUtPointId, the
                    // source points and the project file Id. The branches below repeat this call
                    // with the same arguments.
                    string _ptNum = GetNumIsxP(point.pntNumViewOKS, point.pntUtPointId, spts, _project.File.Id);
                    // Only existing points that are marked deleted are shown as deletions;
                    // proposed points marked deleted fall through to the normal naming.
                    if (point.pntIsDel && (point.pntStatus & geomPointStatus.gpsInicial) == geomPointStatus.gpsInicial)
                    {
                        // A deleted existing point also records uoPointIsxDel, on top of the
                        // uoPointIsxT entry already set above, and its text style changes to
                        // FT_TEXT_ZU_ISX_DEL.
                        _KDUslOboz.SetUseAndColor(UslObozType.uoPointIsxDel, colorOBJ);
                        _textLine = style.FT_TEXT_ZU_ISX_DEL;

                        // The two forms label a deleted point differently: this one takes the
                        // number, colour and position, while the other form's SetLabelMap also
                        // takes the point Id. Both pass true as the last argument.
                        if (_MAp)
                        {
                            KDFormDocMapG.SetLabelMap(GetNumIsxP(point.pntNumViewOKS, point.pntUtPointId, spts, _project.File.Id), colorLabel, point.pntX, point.pntY, true);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(point.Id, GetNumIsxP(point.pntNumViewOKS, point.pntUtPointId, spts, _project.File.Id), colorLabel, point.pntX, point.pntY, true);
                    }
                    else
                    {
                        // A normal point carries its number as Name and its Id, cast to int, as
                        // ID. Deleted existing points keep the -1 set above.
                        mapobectOBL.Name = GetNumIsxP(point.pntNumViewOKS, point.pntUtPointId, spts, _project.File.Id);
                        mapobectOBL.ID = (int) point.Id;
                    }
                    // Outline and label colours are set again on the contour after construction,
                    // so the colours chosen in the branches always apply.
                    _mapOMS_MO.Color = colorOBJ;
                    _mapOMS_MO.ColorLabel = colorLabel;
                    mapobectOBL.objContur.Add(_mapOMS_MO);
                    if (_MAp)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(mapobectOBL);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(mapobectOBL);
                }

                // A FistPageNum of 0 means no starting page number is passed to the form.
                string stbeg = FistPageNum != 0 ? FistPageNum.ToString() : "";

                // From here the branches differ only in which form is set up and shown, and in
                // where the chosen format is read.
                if (_MAp)
                {
                    // These settings go on the form before ShowDialog, so the dialog opens with
                    // the title, the page numbers and the UO flag from _mp.
                    KDFormDocMapG.FormatEdit = true; 
                    KDFormDocMapG.Text = "Настройка печати - План границ объекта землеустройства";
                    KDFormDocMapG.Used = false;
                    // param1 is a path made from _basepath plus a fixed subfolder and name.
                    KDFormDocMapG.param1 = _basepath + "\\КартаПлан\\11. Схема геодезических построений";
                    // передаем номер страницы
                    KDFormDocMapG.param4 = stbeg;
                    KDFormDocMapG.param6 = NumPage.ToString();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.tsDocCreate.Visible = true;
                    // A fresh ImageMapFile gets the File and Scale lists the dialog fills, so
                    // nothing from an earlier call is carried over.
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // ShowDialog blocks until the dialog closes. Only an OK result leads to
                    // insertion; any other result returns false with the document unchanged.
                    if (KDFormDocMapG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // This form reports the page format through FormatSize, while the other
                        // form reports it through ReturnMap.Format.
                        int fo = KDFormDocMapG.FormatSize;
                        int itm = 0;
                        // Only the first inserted image carries markbeg; every later one gets
                        // false. The final argument is true only for the last image, so end
                        // handling happens once.
                        bool beg = markbeg;
                        foreach (string _file in KDFormDocMapG.ReturnMap.File)
                        {
                            // itm is incremented first, so Scale[itm - 1] pairs each file with the
                            // scale at the same index. Scale must hold at least as many entries as
                            // File. For example, with three files the scale indices are 0, 1 and
                            // 2, and the last argument is true only on the third call.
                            itm++;
                            // Every image is described with the kpDescription of the first
                            // selected parcel, and the argument after beg is always true.
                            DOCX_GeoBuildingPlan2(document, arrObjSel[0].kpDescription, fo, _file,
                                KDFormDocMapG.ReturnMap.Scale[itm - 1], _KDUslOboz, _mp.UO, beg, true, last,
                                KDFormDocMapG.ReturnMap.File.Count == itm);
                            beg = false;
                        }
                        // If File comes back empty, nothing is inserted, but the method still
                        // returns true because the user confirmed.
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    // The LabelSetup built from the parent file's Id is given only to this form's
                    // map control.
                    KDFormDocMapVG.Text = "Настройка печати - План границ объекта землеустройства";
                    KDFormDocMapVG.mapControl.LSetup = _LSetup;
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // The ReturnMap here is attached to the map control rather than to the form,
                    // so the results are read from there after the dialog closes.
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    // objectId is set only when exactly one object is selected.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        int fo = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int itm = 0;
                        bool beg = markbeg;
                        foreach (string _file in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            itm++;
                            // Arguments are passed exactly as in the other branch, so both forms
                            // produce the same sequence of begin and end flags for the document.
                            DOCX_GeoBuildingPlan2(document, arrObjSel[0].kpDescription, fo, _file,
                                KDFormDocMapVG.mapControl.ReturnMap.Scale[itm - 1], _KDUslOboz, _mp.UO, beg, true, last,
                                KDFormDocMapVG.mapControl.ReturnMap.File.Count == itm);
                            beg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception exception)
            {
                // Any exception from building, showing or inserting is reported in a message box
                // and turns into false. The finally block still runs after the return value is
                // set.
                MessageBox.Show("Ошибка при выводе границ объекта землеустройства." + Environment.NewLine + exception.Message, @"Внимание!", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // C# precedence makes this (KDFormDocMapG != null & !_mp.Tabl13) | WithoutWin10,
                // with non-short-circuit operators. When _mp.Tabl13 is true, the form is kept
                // alive after return unless WithoutWin10 is set, which is why the inner null check
                // is still needed.
                if (KDFormDocMapG != null & !_mp.Tabl13 | WithoutWin10)
                {
                    if (KDFormDocMapG != null)
                    {
                        // The map engine is released through KDMapInfo before the form itself is
                        // disposed.
                        KDFormDocMapG.KDMapInfo.DestroyMapInfo();
                        KDFormDocMapG.Dispose();
                    }
                    // The field is set to null even if it was already null, so later callers see
                    // no form left behind.
                    KDFormDocMapG = null;
                    // GC.Collect runs only when a form was released on this path.
                    GC.Collect();
                }
                // The same condition applies to the other form field. Each field is tested on its
                // own, so a form kept from an earlier call is disposed here too when the condition
                // holds.
                if (KDFormDocMapVG != null & !_mp.Tabl13 | WithoutWin10)
                {
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                    GC.Collect();
                }
            }
        }
    }
}
