/*
 * Builds the geodetic construction scheme for the selected objects and writes it into a DocX
 * document through DOCX_GeoBuildingPlan_NMPConstruction. The MI flags pick one of three map
 * backends. That backend's layers are filled from three sources: the measurement chains of each
 * object, the boundary segments and points held in the shared _points and _segments fields, and
 * the object, contour and part number labels. Every style drawn is recorded in the uo instance,
 * which travels with each image into the document. The class fields KDFormDocMapG and
 * KDFormDocMapVG hold the map forms and are released in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using Novacode;
using alvaVel;
using Microsoft.VisualBasic;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// печать схемы геодезических построений
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMPConstruction(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool allsrc = _mp.AllSrc;
            // Every SetUseAndColor call below records a kind and colour in uo. The same uo is
            // handed to each DOCX_GeoBuildingPlan_NMPConstruction call at the end, so it reflects
            // exactly the branches taken while drawing. A kind set several times simply receives
            // the colour again.
            UslOboz uo = new UslOboz();
            // The two MI flags choose the backend once for the whole sheet. KDMapObject wins over
            // KDUsedMap, and when both are false the _formGeom form is used. The same if/else-if
            // order is repeated at every drawing step and at the dialog, so all geometry goes to
            // the single backend chosen here.
            bool KDUsedMap = MI.CheckMapInfo();
            bool KDMapObject = MI.GetUseObjectLand();

            bool pp = false;

            // _points and _segments are class fields that the boundary and point loops iterate.
            // Clearing them here keeps points and segments left over from an earlier call out of
            // this sheet.
            _points.Clear();
            _segments.Clear();
            ObjectStyle os = new ObjectStyle();
            _formGeomOL ol = null;
            // arrObjSel must hold at least one item, because element 0 supplies the label setup
            // file path and the backend server path. This line runs before the try, so an empty
            // array throws to the caller instead of reaching the error message box. The LabelSetup
            // is used only by the _formGeom backend at the dialog step.
            LabelSetup ls = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id + ".xml", true);

            if (KDMapObject)
            {
                // os is filled from the base only on this path. The other backends still read its
                // FT_* names, for instance FT_TEXT_STEP as the measurement text style, but from a
                // freshly constructed ObjectStyle.
                SetObjectStyleFromBase(os);
                ol = new _formGeomOL(arrObjSel[0].FileParent.flDir, os);
                ol.Preview = true;
            }
            else if (KDUsedMap)
            {
                // KDFormDocMapG is a class field, not a local. It is created fresh for each call
                // here, and the finally block disposes and clears it whatever the outcome,
                // including cancel and exceptions.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // KDFormDocMapVG is also a class field. Unlike KDFormDocMapG, it is disposed in
                // the finally block only under the Tabl11 and index condition there, so this form
                // can stay alive in the field after the call returns.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }

            // These four variables are reused by every loop below. The DocMapObject and ObjContur
            // pair feeds the layers of the KDFormDocMapG and KDFormDocMapVG forms. The
            // actDocMapObject and actObjContur pair carries the same geometry for the ObjectLand
            // layers of _formGeomOL, where whole objects are added.
            DocMapObject _DPObject;
            ObjContur _OBContur;
            allCommonTypeObmen.actDocMapObject _actDPObject;
            allCommonTypeObmen.actObjContur _actOBContur;

            bool copyOneImage = false;

            try
            {
                List<geomMeasureItem> _measList = new List<geomMeasureItem>();
                // Both initialisers run before any drawing. The loops below iterate _segments and
                // _points, which were emptied above, and the label section reads _dictSrcParcel,
                // so these calls stay ahead of every loop that reads those collections.
                InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsMP(true, arrObjSel);

                // Boundary line styles come from SetupParams, with each colour key paired with a
                // line type key. The second argument is the fallback handed to the helper: black
                // for Isx, red for Pro, and line type 1. In the segment loop, Enough chooses the
                // _T or _N variant and CZU chooses between the parcel pair and the C pair.
                System.Drawing.Color ISXZU_T = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"), Color.Black);
                Int32 ISXZU_T_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"), 1);
                System.Drawing.Color ISXZU_N = GetColorFromParam(SetupParams.GetValue("okspIsxZu"), Color.Black);
                Int32 ISXZU_N_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"), 1);
                System.Drawing.Color ISXCZU_T = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"), Color.Black);
                Int32 ISXCZU_T_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"), 1);
                System.Drawing.Color ISXCZU_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"), Color.Black);
                Int32 ISXCZU_N_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"), 1);

                System.Drawing.Color PROZU_T = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
                Int32 PROZU_T_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"), 1);
                System.Drawing.Color PROZU_N = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
                Int32 PROZU_N_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"), 1);
                System.Drawing.Color PROCZU_T = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
                Int32 PROCZU_T_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"), 1);
                System.Drawing.Color PROCZU_N = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
                Int32 PROCZU_N_Type = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"), 1);

                // These fixed colours are used only when a contour type overrides the configured
                // style. The plain names colour the line or marker and the 1-suffixed names the
                // label. UP goes with ctyMagBad and DOWN with ctyMaySpill, split by Isx and Pro;
                // both Pro colours are red.
                System.Drawing.Color ColorISXUP = Color.Black;
                System.Drawing.Color ColorISXDOWN = Color.Blue;
                System.Drawing.Color ColorPROUP = Color.Red;
                System.Drawing.Color ColorPRODOWN = Color.Red;
                System.Drawing.Color ColorISXUP1 = Color.Black;
                System.Drawing.Color ColorISXDOWN1 = Color.Blue;
                System.Drawing.Color ColorPROUP1 = Color.Red;
                System.Drawing.Color ColorPRODOWN1 = Color.Red;

                // Point styles cover eight cases: Isx or Pro, parcel or CZU, and T or N. Each case
                // has a marker colour (oksp key), a label colour (okst key) and a marker type
                // (okscb key, fallback 6). The parcel point loop picks one triple per point from
                // pntStatus, CZU and pntEnough.
                System.Drawing.Color OKSPOINTISXT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuPT"), Color.Black);
                System.Drawing.Color OKSTPOINTISXT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxZuPT"), Color.Black);
                Int32 OKSCBPOINTISXT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuPT"), 6);
                System.Drawing.Color OKSPOINTISXN = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuP"), Color.Black);
                System.Drawing.Color OKSTPOINTISXN = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxZuP"), Color.Black);
                Int32 OKSCBPOINTISXN = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuP"), 6);
                System.Drawing.Color OKSPOINTISXCT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuPT"), Color.Black);
                System.Drawing.Color OKSTPOINTISXCT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxCZuPT"), Color.Black);
                Int32 OKSCBPOINTISXCT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuPT"), 6);
                System.Drawing.Color OKSPOINTISXCN = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuP"), Color.Black);
                System.Drawing.Color OKSTPOINTISXCN = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxCZuP"), Color.Black);
                Int32 OKSCBPOINTISXCN = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuP"), 6);
                System.Drawing.Color OKSPOINTPROT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuPT"), Color.Black);
                System.Drawing.Color OKSTPOINTPROT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProZuPT"), Color.Black);
                Int32 OKSCBPOINTPROT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProZuPT"), 6);
                System.Drawing.Color OKSPOINTPRON = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuP"), Color.Black);
                System.Drawing.Color OKSTPOINTPRON = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProZuP"), Color.Black);
                Int32 OKSCBPOINTPRON = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProZuP"), 6);
                System.Drawing.Color OKSPOINTPROCT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuPT"), Color.Black);
                System.Drawing.Color OKSTPOINTPROCT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProCZuPT"), Color.Black);
                Int32 OKSCBPOINTPROCT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuPT"), 6);
                System.Drawing.Color OKSPOINTPROCN = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuP"), Color.Black);
                System.Drawing.Color OKSTPOINTPROCN = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProCZuP"), Color.Black);
                Int32 OKSCBPOINTPROCN = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuP"), 6);

                // _listoms and _listlineoms remember which measurement stations and legs have
                // already been placed, across all selected objects and all of their measurement
                // lists. FindPointOMS and FindLineOMS consult them, so a station or leg shared
                // between lists is added to the map only once.
                List<DocMapObject> _listoms = new List<DocMapObject>();
                _listoms.Clear();
                List<DocMapObject> _listlineoms = new List<DocMapObject>();
                _listlineoms.Clear();

                foreach (ALLObjectInfoItem _obj in arrObjSel)
                {
                    // For each selected object, GetMeasuresDict returns the measurement lists of
                    // the current project keyed by a string in sorted order. Each list is treated
                    // as an ordered chain of stations and is drawn first as legs, then as
                    // individual stations.
                    SortedDictionary<string, List<geomMeasureItem>> _dict = geomMeasureItem.GetMeasuresDict(_project.Id, _obj.Id);
                    foreach (var _kvp in _dict)
                    {
                        // Running to Count - 1 joins each station to the next one. A list of n
                        // stations gives n - 1 legs, and a list with zero or one station gives no
                        // legs. The chain never wraps from the last station back to the first.
                        for (int i = 0; i < _kvp.Value.Count - 1; i++)
                        {
                            geomMeasureItem _mi1 = _kvp.Value[i];
                            geomMeasureItem _mi2 = _kvp.Value[i + 1];
                            // The leg label is the Euclidean distance with at most two decimals.
                            // Stations at (0,0) and (3,4) give "5", while (0,0) and (1,1) give
                            // 1.41421… shown as "1.41" with the current culture's decimal mark.
                            // -2147483648L equals Int32.MinValue, so both object forms get the
                            // same value.
                            string _lgth = Math.Sqrt((_mi1.measX - _mi2.measX) * (_mi1.measX - _mi2.measX) + (_mi1.measY - _mi2.measY) * (_mi1.measY - _mi2.measY)).ToString("0.##");
                            _DPObject = new DocMapObject(_lgth, -2147483648L, 1);
                            _actDPObject = new allCommonTypeObmen.actDocMapObject(_lgth, Int32.MinValue, 1);
                            // получим область вывода надписей для дальномеров
                            string _num = string.Empty;
                            // _title is the ObjectLand text style for the leg, and _num, set in
                            // the branches below, is its line style. Together with an empty third
                            // entry they make up the Num list of the act contour.
                            string _title = os.FT_TEXT_STEP;
                            // When both ends are ssOMC, this check sets the contour style, the uo
                            // entry and _num. Otherwise they come from the mptPoint test below.
                            if (_mi1.measTypePoint == geomMeasurePointType.ssOMC & _mi2.measTypePoint == geomMeasurePointType.ssOMC)
                            {
                                // All three branches fill the same pieces. They differ only in the
                                // uo kind (uoBase for an ssOMC-to-ssOMC leg, uookspromer
                                // otherwise), the ObjContur line type (4, 5 or 1) and the
                                // ObjectLand line style in _num.
                                uo.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                _OBContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                _actOBContur = new allCommonTypeObmen.actObjContur();
                                _num = os.FT_STEP_LINE_TWO;
                            }
                            else if (_mi2.measTypePoint == geomMeasurePointType.mptPoint)
                            {
                                uo.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                _OBContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 5, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                _actOBContur = new allCommonTypeObmen.actObjContur();
                                _num = os.FT_STEP_LINE_ONE;
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                _OBContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 1, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                _actOBContur = new allCommonTypeObmen.actObjContur();
                                _num = os.FT_STEP_LINE_ONE;
                            }
                            // Colour and label colour are set again from the same keys the
                            // constructors received, so every branch ends with identical colours.
                            _OBContur.Color = GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue);
                            _OBContur.ColorLabel = GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue);
                            _OBContur.X.Add(_mi1.measX);
                            _OBContur.Y.Add(_mi1.measY);
                            _OBContur.X.Add(_mi2.measX);
                            _OBContur.Y.Add(_mi2.measY);
                            // Num keeps a fixed three-slot order: line style, text style, label.
                            // Legs leave the label slot empty because the length string is already
                            // the object name. Stations below use the same layout but put the
                            // marker type number in the third slot.
                            _actOBContur.Num.Add(_num);
                            _actOBContur.Num.Add(_title);
                            _actOBContur.Num.Add("");
                            _actOBContur.X.Add(_mi1.measX);
                            _actOBContur.Y.Add(_mi1.measY);
                            _actOBContur.X.Add(_mi2.measX);
                            _actOBContur.Y.Add(_mi2.measY);
                            _actDPObject.objContur.Add(_actOBContur);
                            _DPObject.objContur.Add(_OBContur);

                            // Both object forms are always built, but only the one matching the
                            // chosen backend is stored. A leg is stored only when FindLineOMS does
                            // not find it in _listlineoms, and the leg is then remembered so later
                            // lists skip it.
                            if (!FindLineOMS(_listlineoms, _DPObject))
                            {
                                if (KDMapObject)
                                {
                                    ol.ObjectLand.objMapProl.objRegion.Add(_actDPObject);
                                }
                                else if (KDUsedMap) KDFormDocMapG.objMapProl.objRegion.Add(_DPObject);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(_DPObject);
                                }
                                _listlineoms.Add(_DPObject);
                            }
                        }
                        // Stations are placed after all legs of the same list. GetTypePointMeasure
                        // turns the station type and name into the marker type t, the colour, the
                        // name label and the uo kind used for this station.
                        for (int j = 0; j < _kvp.Value.Count; j++)
                        {
                            geomMeasureItem _mi = _kvp.Value[j];
                            Int32 t;
                            Color _c;
                            string _n;
                            UslObozType _ut;
                            GetTypePointMeasure(_mi.measTypePoint, uo, _mi.measPointNameOKS, out t, out _c, out _n, out _ut);
                            // _exists stays true unless a parcel point in _points has the same
                            // number and exactly the same X and Y, compared with plain == on
                            // doubles. A station that coincides with a parcel point is left to the
                            // parcel point loop. A station with the same number but slightly
                            // different coordinates is still drawn here.
                            bool _exists = true;
                            foreach (geomPointItem _po in _points)
                            {
                                if ((_mi.measPointNameOKS == _po.pntNum) & (_mi.measX == _po.pntX) & (_mi.measY == _po.pntY)) _exists = false;
                            }
                            if (_exists)
                            {
                                // The uo entry is recorded before the FindPointOMS check. A
                                // station type therefore reaches uo even when the station itself
                                // turns out to be a repeat.
                                uo.SetUseAndColor(_ut, _c, _mi.measTypePoint);
                                _DPObject = new DocMapObject(_n, -2147483648L, t);
                                _OBContur = new ObjContur(_c, 1, _c);
                                _OBContur.X.Add(_mi.measX);
                                _OBContur.Y.Add(_mi.measY);
                                _DPObject.objContur.Add(_OBContur);

                                _actDPObject = new allCommonTypeObmen.actDocMapObject(_n, Int32.MinValue, t);
                                _actOBContur = new allCommonTypeObmen.actObjContur();
                                _actOBContur.X.Add(_mi.measX);
                                _actOBContur.Y.Add(_mi.measY);

                                // Only the _formGeom backend draws the direction arc. It is drawn
                                // before the duplicate check, so a station repeated in several
                                // lists gets an arc for each occurrence. The radius is a tenth of
                                // measDistance: a distance of 25 gives 2.5.
                                if (!KDMapObject)
                                    if (!KDUsedMap)
                                    {
                                        KDFormDocMapVG.mapControl.SetAngleArc(_mi.measX, _mi.measY, _mi.measDistance / 10, _mi.measDirAngle, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                    }
                                if (!FindPointOMS(_listoms, _DPObject))
                                {
                                    if (KDMapObject)
                                    {
                                        // ObjectLand needs style names rather than a numeric type.
                                        // The first switch maps marker type t to a point style and
                                        // a text style, and any t not listed keeps an empty point
                                        // style and FT_TEXT_STEP. The second switch then replaces
                                        // only the text style according to the station's own
                                        // measTypePoint, so for the listed station types the
                                        // station type, not t, decides the text.
                                        string _type = string.Empty;
                                        string _ft = os.FT_TEXT_STEP;
                                        switch (t)
                                        {
                                            case 12:
                                                _type = os.FT_PT_STEP_GPS;
                                                _ft = os.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case 11:
                                                _type = os.FT_PT_STEP_MZ;
                                                _ft = os.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case 4:
                                                _type = os.FT_PT_STEP_OMS;
                                                _ft = os.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case 13:
                                                _type = os.FT_PT_STEP_SO;
                                                _ft = os.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case 14:
                                                _type = os.FT_PT_STEP_TS;
                                                _ft = os.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case 15:
                                                _type = string.Empty;
                                                _ft = os.FT_TEXT_STEP;
                                                break;
                                        }
                                        switch (_mi.measTypePoint)
                                        {
                                            case geomMeasurePointType.ssGPS:
                                                _ft = os.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case geomMeasurePointType.ssMZ:
                                                _ft = os.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case geomMeasurePointType.ssOMC:
                                                _ft = os.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case geomMeasurePointType.ssSO:
                                                _ft = os.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case geomMeasurePointType.ssTS:
                                                _ft = os.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case geomMeasurePointType.mptPoint:
                                                _ft = os.FT_TEXT_STEP;
                                                break;
                                        }
                                        // The slot order matches the legs: point style, then text
                                        // style, then the marker type number written as text in
                                        // place of a label.
                                        _actOBContur.Num.Add(_type);
                                        _actOBContur.Num.Add(_ft);
                                        _actOBContur.Num.Add(t.ToString());
                                        _actDPObject.objContur.Add(_actOBContur);
                                        ol.ObjectLand.objMapOMS.objRegion.Add(_actDPObject);
                                    }
                                    else if (KDUsedMap) KDFormDocMapG.objMapOMC.objRegion.Add(_DPObject);
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(_DPObject);
                                    }
                                    // _listoms receives the DocMapObject even on the ObjectLand
                                    // path, so duplicate detection works identically for all three
                                    // backends.
                                    _listoms.Add(_DPObject);
                                }
                            }
                        }
                    }
                }
                // выводим границы
                foreach (geomSegmentItem _s in _segments)
                {
                    // Each boundary segment becomes one two-vertex line. The style is decided in
                    // two tiers. First, a contour of type ctyMagBad or ctyMaySpill, found through
                    // the segment's start point, forces line type 84 or 85 and the fixed colours.
                    // Otherwise CZU and then Enough select one of the four configured styles for
                    // the Isx or Pro side.
                    string _name = string.Empty;
                    string _ftGR = string.Empty;
                    _DPObject = new DocMapObject("", -1, 1);
                    // _name is the ObjectLand text style for every segment, Isx or Pro alike. Only
                    // _ftGR, the line style, changes between cases.
                    _name = os.FT_TEXT_ZU_ISX;
                    System.Drawing.Color _c;
                    System.Drawing.Color _ct;
                    Int32 t;
                    if ((_s.segStatus & geomSegmentStatus.Isx) == geomSegmentStatus.Isx)
                    {
                        // The contour is looked up by the segment's start point only. When no
                        // contour is found, the type defaults to ctyN and the segment takes the
                        // configured styles.
                        geomContourItem _co = geomContourItem.GetContourByPoint(_s.segBegPointId, "");
                        geomContourType ctype = geomContourType.ctyN;
                        if (_co != null) ctype = _co.cnTypeContour;
                        if (ctype == geomContourType.ctyMagBad)
                        {
                            // In the two contour-type branches _ftGR stays empty and the label
                            // colour comes from the 1-suffixed colour. On the ObjectLand path such
                            // a segment is therefore added with an empty line style.
                            t = 84;
                            _c = ColorISXUP;
                            _ct = ColorISXUP1;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, _c);
                        }
                        else if (ctype == geomContourType.ctyMaySpill)
                        {
                            t = 85;
                            _c = ColorISXDOWN;
                            _ct = ColorISXDOWN1;
                            uo.SetUseAndColor(UslObozType.uoGrUpIsx, _c);
                        }
                        else if (!_s.CZU)
                        {
                            // Enough selects the T variant with kind uoGrIsxT, and its absence
                            // selects the N variant with uoGrIsx. In these four configured cases
                            // the label colour equals the line colour.
                            if (_s.Enough)
                            {
                                _c = ISXZU_T;
                                _ct = _c;
                                t = ISXZU_T_Type;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, _c);
                                _ftGR = os.FT_GR_ZU_ISX_T;
                            }
                            else
                            {
                                _c = ISXZU_N;
                                _ct = _c;
                                t = ISXZU_N_Type;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, _c);
                                _ftGR = os.FT_GR_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (_s.Enough)
                            {
                                _c = ISXCZU_T;
                                _ct = _c;
                                t = ISXCZU_T_Type;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, _c);
                                _ftGR = os.FT_GR_CZU_ISX_T;
                            }
                            else
                            {
                                _c = ISXCZU_N;
                                _ct = _c;
                                t = ISXCZU_N_Type;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, _c);
                                _ftGR = os.FT_GR_CZU_ISX_N;
                            }
                        }
                    }
                    else
                    {
                        // The Pro side mirrors the Isx side, using the PRO settings and the Pro uo
                        // kinds. Its fixed colours are red for both contour types.
                        geomContourItem _co = geomContourItem.GetContourByPoint(_s.segBegPointId, "");
                        geomContourType ctype = geomContourType.ctyN;
                        if (_co != null) ctype = _co.cnTypeContour;
                        if (ctype == geomContourType.ctyMagBad)
                        {
                            t = 84;
                            _c = ColorPROUP;
                            _ct = ColorPROUP1;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, _c);
                        }
                        else if (ctype == geomContourType.ctyMaySpill)
                        {
                            t = 85;
                            _c = ColorPRODOWN;
                            _ct = ColorPRODOWN1;
                            uo.SetUseAndColor(UslObozType.uoGrUpPro, _c);
                        }
                        else if (!_s.CZU)
                        {
                            if (_s.Enough)
                            {
                                _c = PROZU_T;
                                _ct = _c;
                                t = PROZU_T_Type;
                                uo.SetUseAndColor(UslObozType.uoGrProT, _c);
                                _ftGR = os.FT_GR_ZU_PRO_T;
                            }
                            else
                            {
                                _c = PROZU_N;
                                _ct = _c;
                                t = PROZU_N_Type;
                                uo.SetUseAndColor(UslObozType.uoGrPro, _c);
                                _ftGR = os.FT_GR_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (_s.Enough)
                            {
                                _c = PROCZU_T;
                                _ct = _c;
                                t = PROCZU_T_Type;
                                uo.SetUseAndColor(UslObozType.uoGrProT, _c);
                                _ftGR = os.FT_GR_CZU_PRO_T;
                            }
                            else
                            {
                                _c = PROCZU_N;
                                _ct = _c;
                                t = PROCZU_N_Type;
                                uo.SetUseAndColor(UslObozType.uoGrPro, _c);
                                _ftGR = os.FT_GR_CZU_PRO_N;
                            }
                        }
                    }
                    _OBContur = new ObjContur(_c, t);
                    _OBContur.X.Add(_s.BegX);
                    _OBContur.Y.Add(_s.BegY);
                    _OBContur.X.Add(_s.EndX);
                    _OBContur.Y.Add(_s.EndY);
                    _DPObject.objContur.Add(_OBContur);

                    if (KDMapObject)
                    {
                        // ObjectLand receives the raw end coordinates and builds the line itself.
                        // _DPObject is not stored on this path, and no length label is placed.
                        ol.ObjectLand.AddLineObject(_ftGR, _name, string.Empty, _s.BegX, _s.BegY, _s.EndX, _s.EndY);
                    }
                    else if (KDUsedMap)
                    {
                        // The other two backends store the segment object and place a length label
                        // at the midpoint in colour _ct. A segment from (0,0) to (6,8) is labelled
                        // "10" at (3,4). The false last argument matches the other plain labels.
                        string _textlgmi = Math.Sqrt((_s.BegX - _s.EndX) * (_s.BegX - _s.EndX) + (_s.BegY - _s.EndY) * (_s.BegY - _s.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(_DPObject);
                        KDFormDocMapG.SetLabelPromer(_textlgmi, _ct, (_s.BegX + _s.EndX) / 2, (_s.BegY + _s.EndY) / 2, false);
                    }
                    else
                    {
                        string _textlgmi = Math.Sqrt((_s.BegX - _s.EndX) * (_s.BegX - _s.EndX) + (_s.BegY - _s.EndY) * (_s.BegY - _s.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(_DPObject);
                        KDFormDocMapVG.mapControl.SetLabelPromer(_textlgmi, _ct, (_s.BegX + _s.EndX) / 2, (_s.BegY + _s.EndY) / 2, false);
                    }
                }


                // Every parcel point gets a marker object carrying its number. When the point's
                // contour has vid cvRel, t is replaced by 84, 85 or 86 according to the contour
                // type. t1 keeps the configured marker type for an extra object placed at the same
                // spot.
                foreach (geomPointItem _p in _points)
                {
                    string _type = string.Empty;
                    string _ft = string.Empty;
                    System.Drawing.Color _c;
                    System.Drawing.Color _ct;
                    System.Drawing.Color __c = System.Drawing.Color.Black;
                    System.Drawing.Color __ct = System.Drawing.Color.Black;
                    Int32 t;
                    Int32 t1;
                    // The contour is found by point id. Without a contour, the defaults cvView and
                    // ctyN keep the point on the configured path.
                    geomContourItem _co = geomContourItem.GetContourByPoint(_p.Id, "");
                    geomContourVid cvid = geomContourVid.cvView;
                    if (_co != null) cvid = _co.cnVidContour;
                    geomContourType ctype = geomContourType.ctyN;
                    if (_co != null) ctype = _co.cnTypeContour;

                    // Isx status, then CZU, then pntEnough choose one of the eight settings
                    // triples loaded above. The same choice sets the ObjectLand point and text
                    // styles in _type and _ft.
                    if ((_p.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx)
                    {
                        if (!_p.CZU)
                        {
                            if (_p.pntEnough)
                            {
                                _c = OKSPOINTISXT;
                                _ct = OKSTPOINTISXT;
                                t = OKSCBPOINTISXT;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, _c);
                                _type = os.FT_PT_ZU_ISX_T;
                                _ft = os.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                _c = OKSPOINTISXN;
                                _ct = OKSTPOINTISXN;
                                t = OKSCBPOINTISXN;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, _c);
                                _type = os.FT_PT_ZU_ISX_N;
                                _ft = os.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (_p.pntEnough)
                            {
                                _c = OKSPOINTISXCT;
                                _ct = OKSTPOINTISXCT;
                                t = OKSCBPOINTISXCT;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, _c);
                                _type = os.FT_PT_CZU_ISX_T;
                                _ft = os.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                _c = OKSPOINTISXCN;
                                _ct = OKSTPOINTISXCN;
                                t = OKSCBPOINTISXCN;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, _c);
                                _type = os.FT_PT_CZU_ISX_N;
                                _ft = os.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }
                        // t1 saves the configured type before the cvRel checks can replace t. The
                        // three checks are separate ifs, but ctype holds one value, so at most one
                        // matches. Any other contour type leaves t unchanged and __c black.
                        t1 = t;
                        if (cvid == geomContourVid.cvRel)
                        {
                            if (ctype == geomContourType.ctyMagBad)
                            {
                                __c = ColorISXUP;
                                __ct = ColorISXUP1;
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, __c);
                                t = 84;
                            }
                            if (ctype == geomContourType.ctyMaySpill)
                            {
                                __c = ColorISXDOWN;
                                __ct = ColorISXDOWN1;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, __c);
                                t = 85;
                            }
                            if (ctype == geomContourType.ctyN)
                            {
                                __c = System.Drawing.Color.Black;
                                __ct = System.Drawing.Color.Black;
                                t = 86;
                            }
                        }
                    }
                    else
                    {
                        if (!_p.CZU)
                        {
                            if (_p.pntEnough)
                            {
                                _c = OKSPOINTPROT;
                                _ct = OKSTPOINTPROT;
                                t = OKSCBPOINTPROT;
                                uo.SetUseAndColor(UslObozType.uoPointProT, _c);
                                _type = os.FT_PT_ZU_PRO_T;
                                _ft = os.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                _c = OKSPOINTPRON;
                                _ct = OKSTPOINTPRON;
                                t = OKSCBPOINTPRON;
                                uo.SetUseAndColor(UslObozType.uoPointPro, _c);
                                _type = os.FT_PT_ZU_PRO_N;
                                _ft = os.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (_p.pntEnough)
                            {
                                _c = OKSPOINTPROCT;
                                _ct = OKSTPOINTPROCT;
                                t = OKSCBPOINTPROCT;
                                uo.SetUseAndColor(UslObozType.uoPointProT, _c);
                                _type = os.FT_PT_CZU_PRO_T;
                                _ft = os.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                _c = OKSPOINTPROCN;
                                _ct = OKSTPOINTPROCN;
                                t = OKSCBPOINTPROCN;
                                uo.SetUseAndColor(UslObozType.uoPointPro, _c);
                                _type = os.FT_PT_CZU_PRO_N;
                                _ft = os.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }
                        t1 = t;
                        if (cvid == geomContourVid.cvRel)
                        {
                            if (ctype == geomContourType.ctyMagBad)
                            {
                                __c = ColorPROUP;
                                __ct = ColorPROUP1;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, __c);
                                t = 84;
                            }
                            if (ctype == geomContourType.ctyMaySpill)
                            {
                                __c = ColorPRODOWN;
                                __ct = ColorPRODOWN1;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, __c);
                                t = 85;
                            }
                            // On the Pro side a ctyN contour uses red where the Isx side uses
                            // black.
                            if (ctype == geomContourType.ctyN)
                            {
                                __c = Color.Red;
                                __ct = Color.Red;
                                t = 86;
                            }
                        }
                    }
                    // The main object takes t, which after the cvRel checks may be 84, 85 or 86
                    // rather than the configured type.
                    _DPObject = new DocMapObject(string.Empty, -1, t);

                    // When t is 84, 85 or 86, the point gets two objects. _DPObject has the
                    // point's radius and type t. _dpo has the configured type t1, the configured
                    // colours and the point id. After _dpo is stored, _c becomes __c, so the main
                    // object uses the contour colour while _ct keeps the configured label colour.
                    // A configured type equal to one of these values also takes this path.
                    if (t == 84 | t == 85 | t == 86)
                    {
                        _DPObject.Radius = _p.pntRadius;
                        DocMapObject _dpo = new DocMapObject(string.Empty, -1, t1);
                        ObjContur _obc = new ObjContur(_c, 2, _ct, _p);
                        _obc.X.Add(_p.pntX);
                        _obc.Y.Add(_p.pntY);

                        // ID is set to -1 and then overwritten with the point id. The name stays
                        // empty, so _dpo carries no number text.
                        _dpo.ID = -1;
                        _dpo.Name = "";
                        _dpo.ID = (int)_p.Id;
                        _obc.Color = _c;
                        _obc.ColorLabel = _ct;
                        _dpo.objContur.Add(_obc);

                        // On the ObjectLand path the extra object is a point with the configured
                        // styles and an empty label. The labelled point is added by the call at
                        // the end of the loop.
                        if (KDMapObject)
                        {
                            ol.ObjectLand.AddPointObject(_type, _ft, "", _p.pntX, _p.pntY);
                        }
                        else if (KDUsedMap)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(_dpo);
                        }
                        else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_dpo);
                        _c = __c;
                    }
                    _OBContur = new ObjContur(_c, 2, _ct, _p);
                    _OBContur.X.Add(_p.pntX);
                    _OBContur.Y.Add(_p.pntY);

                    // The main object starts with ID -1 and an empty name. Only a point that is
                    // not a deleted Isx point gets its number and id on the object itself.
                    _DPObject.ID = -1;
                    string _label = _p.pntNum;
                    // A deleted Isx point keeps the object unnamed. Its number is placed as a
                    // separate label with true as the last argument, where the object labels pass
                    // false or pp. The ObjectLand text style switches to the deleted one. The
                    // ObjectLand branch places nothing here, because the AddPointObject call below
                    // already passes _label and _ft.
                    if ((_p.pntIsDel) & ((_p.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx))
                    {
                        uo.SetUseAndColor(UslObozType.uoPointIsxDel, _c);
                        _ft = os.FT_TEXT_ZU_ISX_DEL;
                        if (KDMapObject)
                        {
                        }
                        else if (KDUsedMap)
                        {
                            KDFormDocMapG.SetLabelMap(_p.pntNum, _ct, _p.pntX, _p.pntY, true);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap((Int64)(Int32)_p.Id, _p.pntNum, _ct, _p.pntX, _p.pntY, true);
                    }
                    else
                    {
                        _DPObject.Name = _p.pntNum;
                        _DPObject.ID = (Int32)_p.Id;
                    }

                    _OBContur.Color = _c;
                    _OBContur.ColorLabel = _ct;
                    _DPObject.objContur.Add(_OBContur);

                    // ObjectLand always receives the point number in _label, including deleted
                    // points, whose distinct look comes from _ft alone.
                    if (KDMapObject)
                    {
                        ol.ObjectLand.AddPointObject(_type, _ft, _label, _p.pntX, _p.pntY);
                    }
                    else if (KDUsedMap)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(_DPObject);
                    }
                    else
                    {
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_DPObject);
                    }
                }

                #region DRAW:Objects
                // рисуем ДЗУ
                foreach (ALLObjectInfoItem _o in arrObjSel)
                {
                    // The selection is labelled object by object. FindFromSource sets _isXCZU and
                    // _op. _isXCZU is read even when no match is found, to choose between the Isx
                    // style (okstKNZU, black) and the Pro style (okstKNZUP, red).
                    bool _isXCZU = false;
                    ALLObjectInfoItem _op = null;
                    // Objects not found among the source parcels get a vellenixl number label. For
                    // objects that are found, only contours whose cnNumberRecord is absent from
                    // the matching source parcel _op get labels, so shared contours are not
                    // labelled twice.
                    if (!FindFromSource(_o, _dictSrcParcel.Values, out _isXCZU, out _op))
                    {
                        double _x = _o.CenterX;
                        double _y = _o.CenterY;
                        // An object without points of its own gets no labels at all, neither its
                        // number nor its contours. The number label is GetKN1 of
                        // oksVellenixlNumber, placed at the object's centre.
                        if (geomPointItem.GetObjectPoints(_o.Id, true).Length > 0)
                        {
                            if (!_isXCZU)
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                // The _formGeom label calls also take an id. Object labels pass
                                // the negated object id, contour labels pass Int32.MinValue, and
                                // part labels pass the negated part id.
                                if (KDMapObject)
                                {
                                    ol.ObjectLand.AddTextObject(os.FT_TEXT_ZU_PRO, GetKN1(_o.oksVellenixlNumber), _x, _y);
                                }
                                else if (KDUsedMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _x, _y, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-_o.Id, GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _x, _y, false);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (KDMapObject)
                                {
                                    ol.ObjectLand.AddTextObject(os.FT_TEXT_ZU_ISX, GetKN1(_o.oksVellenixlNumber), _x, _y);
                                }
                                else if (KDUsedMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _x, _y, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-_o.Id, GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _x, _y, false);
                            }
                            // Contours are labelled only when there are at least two, so a
                            // single-contour object shows just its object label. cnNumberView1
                            // receives the total contour count.
                            geomContourItem[] brs = geomContourItem.GetContourList(_o.Id, geomContourTypeObject.ctyOKS, GetKN1(_o.oksVellenixlNumber));
                            if (brs.Length > 1)
                            {
                                foreach (geomContourItem _b in brs)
                                {
                                    if (!_isXCZU)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (KDMapObject)
                                        {
                                            ol.ObjectLand.AddTextObject(os.FT_TEXT_ZU_PRO, _b.cnNumberView1(brs.Length), _b.CenterX, _b.CenterY);
                                        }
                                        else if (KDUsedMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(_b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _b.CenterX, _b.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((Int64)Int32.MinValue, _b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _b.CenterX, _b.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (KDMapObject)
                                        {
                                            ol.ObjectLand.AddTextObject(os.FT_TEXT_ZU_ISX, _b.cnNumberView1(brs.Length), _b.CenterX, _b.CenterY);
                                        }
                                        else if (KDUsedMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(_b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _b.CenterX, _b.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((Int64)Int32.MinValue, _b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _b.CenterX, _b.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a matched object no object-level label is drawn. Each of its
                        // contours is checked by a linear scan of the matched parcel's contours
                        // brsp. The brs.Length > 1 rule still applies, and labels are still
                        // numbered against the full count brs.Length, even when some contours are
                        // skipped.
                        geomContourItem[] brs = geomContourItem.GetContourList(_o.Id, geomContourTypeObject.ctyOKS, GetKN1(_o.oksVellenixlNumber));
                        geomContourItem[] brsp = geomContourItem.GetContourList(_op.Id, geomContourTypeObject.ctyOKS, GetKN1(_op.oksVellenixlNumber));
                        if (brs.Length > 1)
                        {
                            foreach (geomContourItem _b in brs)
                            {
                                bool _xs = false;
                                foreach (geomContourItem _bp in brsp)
                                {
                                    if (_b.cnNumberRecord == _bp.cnNumberRecord) _xs = true;
                                }
                                if (!_xs)
                                {
                                    if (!_isXCZU)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (KDMapObject)
                                        {
                                            ol.ObjectLand.AddTextObject(os.FT_TEXT_ZU_PRO, _b.cnNumberView1(brs.Length), _b.CenterX, _b.CenterY);
                                        }
                                        else if (KDUsedMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(_b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _b.CenterX, _b.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((Int64)Int32.MinValue, _b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _b.CenterX, _b.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (KDMapObject)
                                        {
                                            ol.ObjectLand.AddTextObject(os.FT_TEXT_ZU_ISX, _b.cnNumberView1(brs.Length), _b.CenterX, _b.CenterY);
                                        }
                                        else if (KDUsedMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(_b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _b.CenterX, _b.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((Int64)Int32.MinValue, _b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _b.CenterX, _b.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    // Parts are handled for every selected object, matched or not. A part absent
                    // from the source parcels that has its own points gets "number/record" at its
                    // centre. For example, a GetKN1 result of "X" and record 3 give "X/3".
                    // _isPartXCZU picks the Isx or Pro style, just as _isXCZU does for objects.
                    foreach (ALLObjPartInfoItem _op1 in _o.GetPartList())
                    {
                        bool _isPartXCZU = false;
                        if (!FindPartFromSource(_op1, _dictSrcParcel.Values, out _isPartXCZU))
                        {
                            if (geomPointItem.GetObjectPartPoints(_op1.Id, true).Length > 0)
                            {
                                if (!_isPartXCZU)
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red));
                                    if (KDMapObject)
                                    {
                                        ol.ObjectLand.AddTextObject(os.FT_TEXT_CZU_PRO, GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, _op1.CenterX, _op1.CenterY);
                                    }
                                    else if (KDUsedMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red), _op1.CenterX, _op1.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-_op1.Id, GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red), _op1.CenterX, _op1.CenterY, false);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black));
                                    if (KDMapObject)
                                    {
                                        ol.ObjectLand.AddTextObject(os.FT_TEXT_CZU_ISX, GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, _op1.CenterX, _op1.CenterY);
                                    }
                                    else if (KDUsedMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), _op1.CenterX, _op1.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-_op1.Id, GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), _op1.CenterX, _op1.CenterY, false);
                                }
                            }
                        }
                    }
                }
                // Every source parcel in _dictSrcParcel gets its number, contour and part labels
                // in the Isx style, with no FindFromSource check. pp, set to false at the top,
                // chooses between the plain and deleted text styles and is passed as the last
                // label argument.
                foreach (ALLObjectInfoItem _o in _dictSrcParcel.Values)
                {
                    double _x = _o.CenterX;
                    double _y = _o.CenterY;
                    if (geomPointItem.GetObjectPoints(_o.Id, true).Length > 0)
                    {
                        uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                        if (KDMapObject)
                        {
                            string _ft = pp ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_ZU_ISX;
                            ol.ObjectLand.AddTextObject(_ft, GetKN1(_o.oksVellenixlNumber), _x, _y);
                        }
                        else if (KDUsedMap)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _x, _y, pp);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap(-_o.Id, GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _x, _y, pp);

                        // The same two-or-more rule applies as for selected objects. A parcel with
                        // a single contour shows only its number label.
                        geomContourItem[] brs = geomContourItem.GetContourList(_o.Id, geomContourTypeObject.ctyOKS, GetKN1(_o.oksVellenixlNumber));
                        if (brs.Length > 1)
                        {
                            foreach (geomContourItem _b in brs)
                            {
                                uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (KDMapObject)
                                {
                                    string _ft = pp ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_ZU_ISX;
                                    ol.ObjectLand.AddTextObject(_ft, _b.cnNumberView1(brs.Length), _b.CenterX, _b.CenterY);
                                }
                                else if (KDUsedMap)
                                {
                                    KDFormDocMapG.SetLabelMap(_b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _b.CenterX, _b.CenterY, pp);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap((Int64)Int32.MinValue, _b.cnNumberView1(brs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _b.CenterX, _b.CenterY, pp);
                            }
                        }
                    }

                    // A source parcel part needs only its own points to be labelled. No
                    // FindPartFromSource check is made here.
                    foreach (ALLObjPartInfoItem _op1 in _o.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(_op1.Id, true).Length > 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black));
                            if (KDMapObject)
                            {
                                string _ft = pp ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_CZU_ISX;
                                ol.ObjectLand.AddTextObject(_ft, GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, _op1.CenterX, _op1.CenterY);
                            }
                            else if (KDUsedMap)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), _op1.CenterX, _op1.CenterY, pp);
                            }
                            else KDFormDocMapVG.mapControl.SetLabelMap(-_op1.Id, GetKN1(_o.oksVellenixlNumber) + "/" + _op1.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), _op1.CenterX, _op1.CenterY, pp);
                        }
                    }
                }
                #endregion

                // A first page number of 0 becomes an empty string, so no first-page number is
                // passed. _SPageNum is empty and adds nothing to PageNum.
                string _FPageNum = (FistPageNum != 0) ? FistPageNum.ToString() : "";
                string _SPageNum = "";
                // All three backends follow one pattern: configure and show the print dialog, then
                // on OK pass every returned image file to DOCX_GeoBuildingPlan_NMPConstruction and
                // return true. Cancel returns false without writing anything. Returning from
                // inside the try still runs the finally block.
                if (KDMapObject)
                {
                    ol.Text = "Настройка печати - Схема геодезических построений";
                    ol.PrintUO = _mp.UO;
                    if (ol.ShowDialog() == DialogResult.OK)
                    {
                        Int32 _im = ol.ReturnMap.Format;
                        Int32 _cm = 0;
                        bool _cop = markbeg;
                        // _cm counts files from 1 and names each image POSTROENIE<index>_<n>, so
                        // index 2 and the second file give "POSTROENIE2_2". The multi-file flag is
                        // Count > 1 and the last-file flag is Count == _cm. _cop hands markbeg to
                        // the first call only. This path forwards markend and uses ol.MapScale for
                        // every file; the other two backends pass true in that position.
                        foreach (string _p in ol.ReturnMap.File)
                        {
                            _cm++;
                            DOCX_GeoBuildingPlan_NMPConstruction(document, _im, ol.PathMapLocal, _p, _FPageNum, PageNum.ToString() + _SPageNum, Convert.ToString(ol.MapScale),
                                dir, "POSTROENIE" + index.ToString() + "_" + _cm.ToString(), uo, (ol.ReturnMap.File.Count > 1), _cm, _mp.UO, _cop, markend, last, (ol.ReturnMap.File.Count == _cm), eonnum);
                            _cop = false;
                        }
                        return true;
                    }
                    else return false;
                }
                else if (KDUsedMap)
                {
                    // The dialog is given a fresh, empty ImageMapFile to fill. Unlike the other
                    // backends, this one takes the scale per file from ReturnMap.Scale[_cm - 1],
                    // so Scale must hold at least as many entries as File.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        Int32 _im = KDFormDocMapG.FormatSize;
                        Int32 _cm = 0;
                        bool _cop = markbeg;
                        foreach (string _p in KDFormDocMapG.ReturnMap.File)
                        {
                            _cm++;
                            DOCX_GeoBuildingPlan_NMPConstruction(document, _im, KDFormDocMapG.KDMapInfo.PathMapLocal, _p, _FPageNum, PageNum.ToString() + _SPageNum,
                                KDFormDocMapG.ReturnMap.Scale[_cm - 1], dir, "POSTROENIE" + index.ToString() + "_" + _cm.ToString(), uo, (KDFormDocMapG.ReturnMap.File.Count > 1), _cm, _mp.UO, _cop, true, last, (KDFormDocMapG.ReturnMap.File.Count == _cm), eonnum);
                            _cop = false;
                        }
                        return true;
                    }
                    else return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    // The LabelSetup read from the first object's folder is handed only to this
                    // backend.
                    KDFormDocMapVG.mapControl.LSetup = ls;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // objectId is set only when exactly one object is selected. With several
                    // objects, the form keeps whatever value it already has.
                    if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        Int32 _im = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        Int32 _cm = 0;
                        bool _cop = markbeg;
                        foreach (string _p in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            _cm++;
                            DOCX_GeoBuildingPlan_NMPConstruction(document, _im, KDFormDocMapVG.PathMapLocal, _p, _FPageNum, PageNum.ToString() + _SPageNum,
                                Convert.ToString(KDFormDocMapVG.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + _cm.ToString(), uo, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), _cm, _mp.UO, _cop, true, last, (KDFormDocMapVG.mapControl.ReturnMap.File.Count == _cm), eonnum);
                            _cop = false;
                        }
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the try, including one from a dialog or a DOCX call,
                // shows this message and returns false. Images written for earlier files before
                // the failure remain in the document.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The finally block runs on every return path. KDFormDocMapG is always disposed
                // and cleared. KDFormDocMapVG is disposed only when _mp.Tabl11 is false, index is
                // not 0, or copyOneImage is set. With Tabl11 true and index 0, the form stays
                // undisposed in the field after the call.
                if (KDFormDocMapG != null)
                {
                    KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                if (((KDFormDocMapVG != null) & (!_mp.Tabl11 || index != 0)) || copyOneImage)
                {
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }
    //end PrintObjOKS7
}
