/*
 * Draws the scheme of geodetic constructions for the selected parcels onto one of three map forms,
 * then inserts each image the user confirms into the DocX report. The work runs in a fixed order:
 * the shared _points and _segments fields are refilled, then measurement lines and stations,
 * boundary segments, boundary points, labels of the selected objects and their parts, and labels
 * of the source parcels are added to the chosen form. One UslOboz instance gathers every legend
 * entry used and is passed to each inserted page. The map forms live in class fields, and the
 * finally block releases them under its own rules.
 */
using Novacode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS8 
    {
        /// <summary>
        /// Builds the scheme of geodetic constructions for the selected objects and shows it in one
        /// of three map forms for print setup. Each image the user confirms is placed into the DocX
        /// document. Returns true only when the dialog ends with OK; a cancel or an exception
        /// returns false. arrObjSel must hold at least one item, because element 0 is read before
        /// the try block, so an empty array throws to the caller without the error message.
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMPConstruction(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel,
            CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool bysrc = _mp.AllSrc;
            // lUOND is created per call and collects, through SetUseAndColor, each legend entry
            // the drawing steps use together with its colour; every later step adds to this one
            // instance before it reaches the page inserter.
            UslOboz lUOND = new UslOboz();
            // The two flags are copied into locals once, and every later three-way branch tests
            // these locals, so all objects, labels and the dialog of one call go to the same form
            // even if the settings change meanwhile.
            bool bKDMap = MI.CheckMapInfo();
            bool bUseObjLand = MI.GetUseObjectLand();
            // exmp is the strike-through argument handed to every source-parcel label on all three
            // forms, and it also picks the ObjectLand text style for those labels.
            bool exmp = false;

            // _points and _segments are shared fields. They are emptied here and then refilled by
            // InitPointsSegmentsMP, so nothing from an earlier call remains.
            _points.Clear();
            _segments.Clear();

            // KDObjStyle holds the FT_* style names passed to the ObjectLand form. It is created
            // on every path because the measurement loop reads its FT_TEXT_STEP, but only the
            // ObjectLand branch fills it from the base.
            ObjectStyle KDObjStyle = new ObjectStyle();            
            // LgmapOL stays null unless bUseObjLand is true, and each later access to it sits
            // behind that same flag.
            _formGeomOL LgmapOL = null;
            // The label setup file is named "<Id>.xml" in the document folder of the first
            // object's parent file. It is used only by the third form.
            LabelSetup l2 = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            // Only one form is built. ObjectLand takes precedence over the KD map, and the KD map
            // takes precedence over the default form. Every later add follows this same order.
            if (bUseObjLand)
            {
                // The style is filled before the form is constructed, so the form receives the
                // populated style object.
                this.SetObjectStyleFromBase(KDObjStyle);
                // Only the first selected object's parent folder is passed to the form, whatever
                // the number of selected objects; the other two forms get the same folder.
                LgmapOL = new _formGeomOL(arrObjSel[0].FileParent.flDir, KDObjStyle);
                LgmapOL.Preview = true;
            }
            else if (bKDMap)
            {
                // The KD map form is stored in a field, not a local, so that finally can release
                // it.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                // The KD map form gets the same folder through _server before any map object is
                // added.
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                // Grid visibility and MapSize are set once, before any map object is added and
                // before the dialog opens.
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // The third form is built from the whole selection, like the KD map form.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                // Preview is switched on through mapControl, which is also where this form's map
                // layers, labels and return map are reached later.
                KDFormDocMapVG.mapControl._preview = true;
            }            

            // lm and lc are reused for every DocMapObject and contour drawn below. Each use starts
            // with a new instance, so an object already added to a form or to listml is never
            // altered through these variables later.
            DocMapObject lm;
            ObjContur lc;
            // actlm and actlc are the parallel objects for the ObjectLand form, which takes
            // allCommonTypeObmen types in place of DocMapObject and ObjContur.
            allCommonTypeObmen.actDocMapObject actlm;
            allCommonTypeObmen.actObjContur actlc;          
            bool ishasalllines = false;
            
            // The try covers the Init calls, all drawing and the dialog. The folder lookups and
            // form construction above it are outside, so their exceptions reach the caller
            // directly and the finally block does not run for them.
            try
            {
                List<geomMeasureItem> lmeasures = new List<geomMeasureItem>();

                // InitLinksParcel and InitPointsSegmentsMP must run before any drawing step,
                // because the segment and point loops read _segments and _points only as
                // InitPointsSegmentsMP leaves them.
                InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsMP(true, arrObjSel);

                // Each setting is read from SetupParams, and the given colour or type is used when
                // the setting gives none.
                Color colorplanLT = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                // GetTypeLineFromParam returns 1 when a type setting gives none, so an
                // unconfigured boundary line gets the same type code as a plain measurement line.
                int typelineplanLT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color colorplanL = this.GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int typelineplanL = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);
                Color colorplanLCT = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                // typelineplanLC pairs with colorplanLCT for CZU segments with Enough set, and
                // typelineplanLC2 pairs with colorplanLC for CZU segments without it; the type
                // names do not follow the colour names.
                int typelineplanLC = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color colorplanLC = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int typelineplanLC2 = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                // The Pro group mirrors the four Isx cases for non-Planned segments; typepropL and
                // typeproCL are its types for segments without Enough.
                Color colorproLT = this.GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int typelineproLT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
                Color colorproL = this.GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int typepropL = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);
                Color colorproCLT = this.GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int typelineproCLT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color colorproCL = this.GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int typeproCL = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                // These contour colours are fixed. They are not read from SetupParams.
                Color colorplanVT = Color.Black;
                // Hole contours use the VT pair and continuation contours the VG pair, black and
                // blue on the Isx side and red on the Pro side. Both colours of each pair are
                // equal, so the line and label roles give the same result.
                Color colorplanVTL = Color.Black;
                Color colorproVT = Color.Red;
                Color colorproVTL = Color.Red;
                Color colorplanVG = Color.Blue;
                Color colorplanVGL = Color.Blue;
                Color colorproVG = Color.Red;
                Color colorproVGL = Color.Red;

                // Point settings come in triples: marker colour from an oksp key, label colour
                // from the matching okst key, and marker type, which falls back to 6. The eight
                // triples cover Isx or Pro, CZU or not, and Enough or not.
                Color plancolorplantPTP = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                Color plancolorplanLabelPTP = this.GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int plancolorplanTypePTP = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color plancolorplantP = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color plancolorplanLabelP = this.GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int plancolorplanTypeP = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color planColorPTPC = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color planColorPTPCL = this.GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int planColorPTPCT = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

                Color planColorPTC = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color planColorPTCL = this.GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int planColorPTCT = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                // Unlike the Pro line colours, which default to red, the Pro point colours default
                // to black.
                Color plancolorproPTP = this.GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color plancolorproLabelPTP = this.GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int plancolorproTypePTP = this.GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

                Color plancolorproPTPP = this.GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color plancolorproLabelPTPP = this.GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int plancolorproTypePTPP = this.GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color planColorPTPN = this.GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color planColorPTPNL = this.GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int planColorPTPNT = this.GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);

                Color planColorPPN = this.GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color planColorPPNL = this.GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int planColorPPNT = this.GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);


                // Both lists are locals, so duplicate detection spans all objects selected in this
                // call and starts empty on every call; listmrp holds station markers and listml
                // measurement lines.
                List<DocMapObject> listmrp = new List<DocMapObject>();
                List<DocMapObject> listml = new List<DocMapObject>();

                listmrp.Clear();
                listml.Clear();

                // Measurement lines and stations for every selected object are added first, then
                // all segments, then all points, then the labels.
                foreach (ALLObjectInfoItem obj in arrObjSel)
                {                                        
                    // Measurements come grouped by key in sorted order, so runs are processed in
                    // key order.
                    SortedDictionary<string, List<geomMeasureItem>> listmp = geomMeasureItem.GetMeasuresDict(_project.Id, obj.Id);

                    // Each key groups the stations of one run, and lines join only stations within
                    // it, so no line links the last station of one run to the first station of the
                    // next.
                    foreach (var kMP in listmp)
                    {                    
                        // Only consecutive stations of one measurement run are joined, t and t+1,
                        // so a run of n stations gives n-1 lines. A run with zero or one station
                        // draws no lines, but its station is still placed by the loop below.
                        for (int t = 0; t < (kMP.Value.Count - 1); t++)
                        {
                            geomMeasureItem tgmsr = kMP.Value[t];
                            geomMeasureItem tgmsrnext = kMP.Value[t + 1];

                            // The label is the planar distance between the two stations, rounded
                            // to at most two decimals. For example, (0,0) to (3,4) gives "5", and
                            // a length of 12.3456 gives "12.35".
                            string distance = Math.Sqrt((tgmsr.measX - tgmsrnext.measX) * (tgmsr.measX - tgmsrnext.measX) + (tgmsr.measY - tgmsrnext.measY) * (tgmsr.measY - tgmsrnext.measY)).ToString("0.##");
                            // The distance string is the name of both the DocMapObject and its
                            // ObjectLand twin. lm takes invalidId cast to int and actlm takes
                            // int.MinValue as the id, and both use type 1 whatever contour type
                            // the pair gets below.
                            lm = new DocMapObject(distance, (int)ALLBaseInfoItem.invalidId, 1);
                            actlm = new allCommonTypeObmen.actDocMapObject(distance, int.MinValue, 1);

                            // step_line_type is assigned in all three branches below, so the empty
                            // start value never reaches actlc.Num. step_line_text is the same
                            // default step text for every pair.
                            string step_line_type = string.Empty;
                            string step_line_text = KDObjStyle.FT_TEXT_STEP;

                            // The contour type depends on the pair. When both ends are Omc it is 4
                            // with the two-line step style. When only the far end is Om it is 5
                            // with the one-line style. Every other pair gets 1 with the one-line
                            // style. The SetUseAndColor calls record which legend entries the
                            // report must show.
                            if (tgmsr.measTypePoint == geomMeasurePointType.Omc && tgmsrnext.measTypePoint == geomMeasurePointType.Omc)
                            {
                                // Omc-to-Omc lines mark the uoBase legend entry, while the other
                                // two cases mark uookspromer; all three use the okspPromer colour,
                                // dark blue by default.
                                lUOND.SetUseAndColor(UslObozType.uoBase, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                lc = new ObjContur(this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 4,
                                    this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));

                                // actlc starts empty in every branch and is filled after the
                                // branch with the same vertices as lc.
                                actlc = new allCommonTypeObmen.actObjContur();
                                step_line_type = KDObjStyle.FT_STEP_LINE_TWO;
                            }
                            else if (tgmsrnext.measTypePoint == geomMeasurePointType.Om)
                            {
                                // A pair whose far station is Om gets type 5 whatever the near
                                // station is. For example, a GPS station followed by an Om station
                                // gives type 5, while an Om station followed by a GPS station
                                // falls through to type 1.
                                lUOND.SetUseAndColor(UslObozType.uookspromer, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                lc = new ObjContur(this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 5,
                                    this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));

                                actlc = new allCommonTypeObmen.actObjContur();
                                step_line_type = KDObjStyle.FT_STEP_LINE_ONE;
                            }
                            else
                            {
                                lUOND.SetUseAndColor(UslObozType.uookspromer, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                lc = new ObjContur(this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 1,
                                    this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));

                                actlc = new allCommonTypeObmen.actObjContur();
                                step_line_type = KDObjStyle.FT_STEP_LINE_ONE;
                            }

                            // These assignments give lc the okspPromer line colour and okstPromer
                            // label colour on every branch, the same values the constructors
                            // received.
                            lc.Color = this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue);
                            lc.ColorLabel = this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue);
                            // A measurement line is a two-vertex contour: the current station
                            // first, then the next one, so vertex order follows the run order.
                            lc.X.Add(tgmsr.measX);
                            lc.Y.Add(tgmsr.measY);
                            lc.X.Add(tgmsrnext.measX);
                            lc.Y.Add(tgmsrnext.measY);

                            // actlc.Num carries three strings in a fixed order: line style, text
                            // style and an empty third slot. Stations below fill the same three
                            // slots, with their numeric type in the third.
                            actlc.Num.Add(step_line_type);
                            actlc.Num.Add(step_line_text);
                            actlc.Num.Add("");

                            actlc.X.Add(tgmsr.measX);
                            actlc.Y.Add(tgmsr.measY);
                            actlc.X.Add(tgmsrnext.measX);
                            actlc.Y.Add(tgmsrnext.measY);

                            // Each line object holds exactly one contour, and its ObjectLand twin
                            // holds the matching one.
                            actlm.objContur.Add(actlc);
                            lm.objContur.Add(lc);

                            // FindLineOMS keeps a line shared by several selected objects or runs
                            // from being added to the map twice. listml holds every line already
                            // added.
                            if (!this.FindLineOMS(listml, lm))
                            {
                                // Only the ObjectLand form receives actlm; the other two take lm
                                // into objMapProl. listml records lm on every path, so FindLineOMS
                                // always compares DocMapObject values whichever form is in use.
                                if (bUseObjLand) LgmapOL.ObjectLand.objMapProl.objRegion.Add(actlm);
                                else if (bKDMap) KDFormDocMapG.objMapProl.objRegion.Add(lm);
                                else KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(lm);
                                listml.Add(lm);
                            }
                        }

                        // Every station of the run is visited, including the last, so a run of n
                        // stations gives up to n markers against n-1 lines.
                        foreach (geomMeasureItem gmsr in kMP.Value)
                        {
                            int _type;
                            Color _color;
                            string _label;
                            UslObozType _uoNumDesc;

                            // This supplies the marker type, colour, label and legend entry for a
                            // station from its measured type.
                            GetTypePointMeasure(gmsr.measTypePoint, lUOND, gmsr.measPointNameOKS, out _type, out _color, out _label, out _uoNumDesc);

                            // _exist starts true, so a station is drawn unless the scan below
                            // finds a matching point; with _points empty every station is drawn.
                            bool _exist = true;
                            // The scan always runs over the whole of _points, even after a match
                            // has been found.
                            foreach(geomPointItem point in _points)
                            {
                                // _exist is cleared when a point with the same number and
                                // identical coordinates is already in _points. Such a measurement
                                // station is not drawn here, because the later point loop draws it
                                // with its boundary-point style. The test uses exact double
                                // equality, so a station that differs in the last digit is drawn
                                // twice.
                                if (gmsr.measPointNameOKS == point.pntNum & gmsr.measX == point.pntX & gmsr.measY == point.pntY) _exist = false;
                            }

                            if (_exist)
                            {
                                // Station legend entries are marked with the measured point type
                                // as an extra argument, unlike line and boundary entries.
                                lUOND.SetUseAndColor(_uoNumDesc, _color, gmsr.measTypePoint);
                                // Stations are given the invalid id, so they are not tied to any
                                // database point.
                                lm = new DocMapObject(_label, (int)ALLBaseInfoItem.invalidId, _type);
                                // A station is a one-vertex contour of type 1 whose line and label
                                // colour are both _color; the numeric _type goes on the
                                // DocMapObject, not on the contour.
                                lc = new ObjContur(_color, 1, _color);
                                lc.X.Add(gmsr.measX);
                                lc.Y.Add(gmsr.measY);
                                lm.objContur.Add(lc);

                                // The ObjectLand twin gets the same label, int.MinValue as its id
                                // and the same _type.
                                actlm = new allCommonTypeObmen.actDocMapObject(_label, int.MinValue, _type);
                                actlc = new allCommonTypeObmen.actObjContur();
                                actlc.X.Add(gmsr.measX);
                                actlc.Y.Add(gmsr.measY);

                                // This test comes before the duplicate check, so on the third form
                                // SetAngleArc is called for a station each time it occurs among
                                // the selected objects.
                                if (!bUseObjLand && !bKDMap)
                                {
                                    // Only the third form, the one that is neither ObjectLand nor
                                    // the KD map, draws the direction arc at a station. Its radius
                                    // is one tenth of the measured distance, so 25 m gives 2.5.
                                    KDFormDocMapVG.mapControl.SetAngleArc(gmsr.measX, gmsr.measY, gmsr.measDistance / 10, gmsr.measDirAngle, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));

                                }

                                // listmrp removes duplicate station markers across objects, the
                                // same way listml does for lines. A station that was skipped is
                                // never added to listmrp.
                                if (!this.FindPointOMS(listmrp, lm))
                                {
                                    // Only the ObjectLand path needs the style names worked out
                                    // below; the other two forms take lm as it is.
                                    if (bUseObjLand)
                                    {
                                        string FT_PT = string.Empty;
                                        string FT_TEXT_PT = KDObjStyle.FT_TEXT_STEP;
                                        // The first switch picks the marker and text style from
                                        // the numeric type returned by GetTypePointMeasure. The
                                        // second switch then replaces the text style according to
                                        // the measured point type, so for the listed point types
                                        // the second switch decides the text. Type 15, and any
                                        // type not listed, keeps the empty marker and the default
                                        // step text.
                                        switch (_type)
                                        {
                                            case 12:
                                                FT_PT = KDObjStyle.FT_PT_STEP_GPS;
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case 11:
                                                FT_PT = KDObjStyle.FT_PT_STEP_MZ;
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case 4:
                                                FT_PT = KDObjStyle.FT_PT_STEP_OMS;
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case 13:
                                                FT_PT = KDObjStyle.FT_PT_STEP_SO;
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case 14:
                                                FT_PT = KDObjStyle.FT_PT_STEP_TS;
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case 15:
                                                FT_PT = string.Empty;
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_STEP;
                                                break;
                                        }
                                        // For example, a station whose _type is 12 and
                                        // measTypePoint is GPS gets FT_PT_STEP_GPS and
                                        // FT_TEXT_PT_STEP_GPS. If its _type were 4, it would get
                                        // the OMS marker but still the GPS text, because this
                                        // switch runs second. An Om station always ends with the
                                        // default step text.
                                        switch (gmsr.measTypePoint)
                                        {
                                            case geomMeasurePointType.GPS:
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case geomMeasurePointType.MkpRtkGps:
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case geomMeasurePointType.Omc:
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case geomMeasurePointType.Snp:
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case geomMeasurePointType.Rmp:
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case geomMeasurePointType.Om:
                                                FT_TEXT_PT = KDObjStyle.FT_TEXT_STEP;
                                                break;
                                            default:
                                                break;
                                        }

                                        // The numeric _type is stored as text in the third slot,
                                        // after the marker and text styles.
                                        actlc.Num.Add(FT_PT);
                                        actlc.Num.Add(FT_TEXT_PT);
                                        actlc.Num.Add(_type.ToString());

                                        actlm.objContur.Add(actlc);
                                        // Stations go to objMapOMS on ObjectLand and to objMapOMC
                                        // on the other two forms, while measurement lines went to
                                        // objMapProl on all three.
                                        LgmapOL.ObjectLand.objMapOMS.objRegion.Add(actlm);

                                    }
                                    else if (bKDMap) KDFormDocMapG.objMapOMC.objRegion.Add(lm);
                                    else KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(lm);
                                    // listmrp records lm even on the ObjectLand path, where actlm
                                    // is what the form received, so duplicate checks always
                                    // compare DocMapObject values.
                                    listmrp.Add(lm);
                                }
                            }                            
                        }
                    }                    
                }

                // Boundary segments come from _segments as InitPointsSegmentsMP left them, and
                // each is drawn in list order.
                foreach (geomSegmentItem sg in _segments)
                {
                    // FT_GR_ZU is set only for land contours below, in one of the four CZU and
                    // Enough cases.
                    string FT_GR_ZU = string.Empty;
                    string FT_TEXT = string.Empty;

                    // lm starts empty here and receives the segment's contour only after the style
                    // is chosen.
                    lm = new DocMapObject("", -1, 1);
                    // FT_TEXT is the Isx text style for every segment, Planned or not; only
                    // FT_GR_ZU differs between the two groups.
                    FT_TEXT = KDObjStyle.FT_TEXT_ZU_ISX;

                    // Segments with the Planned flag take the "Isx" settings, which default to
                    // black. All other segments take the "Pro" settings, which default to red.
                    // Points below follow the same split.
                    if ((sg.segStatus & geomSegmentStatus.Planned) == geomSegmentStatus.Planned)
                    {
                        // A segment whose start point belongs to no contour is treated as a land
                        // contour.
                        geomContourItem cnt = geomContourItem.GetContourByPoint(sg.segBegPointId);
                        geomContourType cnttype = geomContourType.gcLand;
                        if (cnt != null) cnttype = cnt.cnTypeContour;

                        // All three values are assigned in each of the five branches below, which
                        // the language requires before lc is built.
                        int objpoinType;
                        Color colorpoint;
                        Color colorpointLab;

                        // Hole and continuation contours override the configured line style with
                        // fixed codes 84 and 85 and fixed colours. In these cases FT_GR_ZU stays
                        // empty, so the ObjectLand form gets no line style for them.
                        if (cnttype == geomContourType.gcHole)
                        {
                            // Code 84 is used here as the line type of a hole segment; the point
                            // loop uses the same code for the outline of a hole border point.
                            objpoinType = 84;
                            colorpoint = colorplanVTL;
                            colorpointLab = colorplanVT;
                            lUOND.SetUseAndColor(UslObozType.uoGrDownIsx, colorpoint);
                        }
                        else if (cnttype == geomContourType.gcContinuation)
                        {
                            // Code 85 likewise marks continuation segments here and continuation
                            // border points in the point loop.
                            objpoinType = 85;
                            colorpoint = colorplanVGL;
                            colorpointLab = colorplanVG;
                            lUOND.SetUseAndColor(UslObozType.uoGrUpIsx, colorpoint);
                        }

                        else if (!sg.CZU)
                        {
                            // For example, a Planned segment on a land contour with CZU false and
                            // Enough true is drawn with colorplanLT and typelineplanLT, marks
                            // uoGrIsxT and passes FT_GR_ZU_ISX_T to ObjectLand.
                            if (sg.Enough)
                            {
                                colorpoint = colorplanLT;
                                // Land segments use the line colour for their length label too;
                                // only hole and continuation segments take a separate label
                                // colour.
                                colorpointLab = colorpoint;
                                objpoinType = typelineplanLT;
                                lUOND.SetUseAndColor(UslObozType.uoGrIsxT, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_ZU_ISX_T;
                            }
                            else
                            {
                                colorpoint = colorplanL;
                                colorpointLab = colorpoint;
                                objpoinType = typelineplanL;
                                lUOND.SetUseAndColor(UslObozType.uoGrIsx, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (sg.Enough)
                            {
                                colorpoint = colorplanLCT;
                                colorpointLab = colorpoint;
                                objpoinType = typelineplanLC;
                                // CZU segments mark the same legend entries, uoGrIsxT and uoGrIsx,
                                // as non-CZU segments; only the colour handed over differs.
                                lUOND.SetUseAndColor(UslObozType.uoGrIsxT, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_CZU_ISX_T;
                            }
                            else
                            {
                                colorpoint = colorplanLC;
                                colorpointLab = colorpoint;
                                objpoinType = typelineplanLC2;
                                lUOND.SetUseAndColor(UslObozType.uoGrIsx, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_CZU_ISX_N;
                            }
                        }
                        // The segment contour uses the two-argument ObjContur constructor without
                        // a label colour; colorpointLab is used only for the length label on the
                        // two non-ObjectLand forms.
                        lc = new ObjContur(colorpoint, objpoinType);
                        lc.X.Add(sg.BegX);
                        lc.Y.Add(sg.BegY);
                        lc.X.Add(sg.EndX);
                        lc.Y.Add(sg.EndY);
                        lm.objContur.Add(lc);

                        if (bUseObjLand)
                        {
                            // ObjectLand receives the raw end coordinates and style names instead
                            // of lm, and no length label is added on that form.
                            LgmapOL.ObjectLand.AddLineObject(FT_GR_ZU, FT_TEXT, string.Empty, sg.BegX, sg.BegY, sg.EndX, sg.EndY);
                        }
                        else if (bKDMap)
                        {
                            // The length label sits at the segment midpoint. For example, (0,0) to
                            // (6,8) is labelled "10" at (3,4).
                            string lines = Math.Sqrt((sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) + (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY)).ToString("0.##");
                            // Segments go into objMapData, apart from the measurement lines in
                            // objMapProl.
                            KDFormDocMapG.objMapData.objRegion.Add(lm);
                            KDFormDocMapG.SetLabelPromer(lines, colorpointLab, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);
                        }
                        else
                        {
                            string lines = Math.Sqrt((sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) + (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY)).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(lm);
                            KDFormDocMapVG.mapControl.SetLabelPromer(lines, colorpointLab, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);
                        }
                    }
                    else
                    {
                        // The non-Planned branch repeats the Planned logic with the Pro colours
                        // and legend entries: holes give 84 with uoGrDownPro, continuations 85
                        // with uoGrUpPro, and land contours choose by CZU and Enough.
                        geomContourItem cnt = geomContourItem.GetContourByPoint(sg.segBegPointId);
                        geomContourType cnttype = geomContourType.gcLand;
                        if (cnt != null) cnttype = cnt.cnTypeContour;

                        int objpoinType;
                        Color colorpoint;
                        Color colorpointLab;

                        if (cnttype == geomContourType.gcHole)
                        {
                            objpoinType = 84;
                            colorpoint = colorproVTL;
                            colorpointLab = colorproVT;
                            lUOND.SetUseAndColor(UslObozType.uoGrDownPro, colorpoint);
                        }
                        else if (cnttype == geomContourType.gcContinuation)
                        {
                            objpoinType = 85;
                            colorpoint = colorproVGL;
                            colorpointLab = colorproVG;
                            lUOND.SetUseAndColor(UslObozType.uoGrUpPro, colorpoint);
                        }
                        else if (!sg.CZU)
                        {
                            if (sg.Enough)
                            {
                                colorpoint = colorproLT;
                                colorpointLab = colorpoint;
                                objpoinType = typelineproLT;
                                lUOND.SetUseAndColor(UslObozType.uoGrProT, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_ZU_PRO_T;

                            }
                            else
                            {
                                colorpoint = colorproL;
                                colorpointLab = colorpoint;
                                objpoinType = typepropL;
                                lUOND.SetUseAndColor(UslObozType.uoGrPro, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (sg.Enough)
                            {
                                colorpoint = colorproCLT;
                                colorpointLab = colorpoint;
                                objpoinType = typelineproCLT;
                                lUOND.SetUseAndColor(UslObozType.uoGrProT, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_CZU_PRO_T;
                            }
                            else
                            {
                                // For example, a non-Planned land segment with CZU true and Enough
                                // false uses colorproCL and typeproCL, marks uoGrPro and passes
                                // FT_GR_CZU_PRO_N.
                                colorpoint = colorproCL;
                                colorpointLab = colorpoint;
                                objpoinType = typeproCL;
                                lUOND.SetUseAndColor(UslObozType.uoGrPro, colorpoint);
                                FT_GR_ZU = KDObjStyle.FT_GR_CZU_PRO_N;
                            }
                        }

                        lc = new ObjContur(colorpoint, objpoinType);
                        lc.X.Add(sg.BegX);
                        lc.Y.Add(sg.BegY);
                        lc.X.Add(sg.EndX);
                        lc.Y.Add(sg.EndY);
                        lm.objContur.Add(lc);

                        if (bUseObjLand)
                        {
                            LgmapOL.ObjectLand.AddLineObject(FT_GR_ZU, FT_TEXT, string.Empty, sg.BegX, sg.BegY, sg.EndX, sg.EndY);
                        }
                        else if (bKDMap)
                        {
                            // The length string is formatted the same way as for Planned segments,
                            // with at most two decimals.
                            string lines = Math.Sqrt((sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) + (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY)).ToString("0.##");
                            KDFormDocMapG.objMapData.objRegion.Add(lm);
                            KDFormDocMapG.SetLabelPromer(lines, colorpointLab, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);

                        }
                        else
                        {
                            string lines = Math.Sqrt((sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) + (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY)).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(lm);
                            KDFormDocMapVG.mapControl.SetLabelPromer(lines, colorpointLab, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);

                        }
                    }
                }

                // Points are drawn after all segments. Each point's marker and label follow from
                // its Planned flag, CZU, pntEnough and the vid and type of the contour holding it.
                foreach (geomPointItem pnt in _points)
                {
                    string FT_PT = string.Empty;
                    string FT_TEXT = string.Empty;

                    Color colorpoint;
                    Color colorpointLab;
                    // cpLine and cpLab start black; cpLine replaces the outline colour only for
                    // border points of a hole, continuation or land contour.
                    Color cpLine = Color.Black;
                    Color cpLab = Color.Black;
                    int objType, objTypeFill;
                    // A point that belongs to no contour counts as a plain point on land. Such a
                    // point never takes the border override.
                    geomContourItem cnt = geomContourItem.GetContourByPoint(pnt.Id);
                    geomContourVid cntvid = geomContourVid.gcPointChar;
                    if (cnt != null) cntvid = cnt.cnVidContour;

                    geomContourType cnttype = geomContourType.gcLand;
                    if (cnt != null) cnttype = cnt.cnTypeContour;

                    if ((pnt.pntStatus & geomPointStatus.Planned) == geomPointStatus.Planned)
                    {
                        if (!pnt.CZU)
                        {
                            // For example, a Planned point with CZU false and pntEnough true gets
                            // marker colour plancolorplantPTP, label colour plancolorplanLabelPTP,
                            // type plancolorplanTypePTP (6 unless set), marks uoPointIsxT and uses
                            // FT_PT_ZU_ISX_T with FT_TEXT_PT_ZU_ISX_T.
                            if (pnt.pntEnough)
                            {
                                colorpoint = plancolorplantPTP;
                                colorpointLab = plancolorplanLabelPTP;
                                objType = plancolorplanTypePTP;
                                lUOND.SetUseAndColor(UslObozType.uoPointIsxT, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_ZU_ISX_T;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_ZU_ISX_T;

                            }
                            else
                            {
                                colorpoint = plancolorplantP;
                                colorpointLab = plancolorplanLabelP;
                                objType = plancolorplanTypeP;
                                lUOND.SetUseAndColor(UslObozType.uoPointIsx, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_ZU_ISX_N;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (pnt.pntEnough)
                            {
                                colorpoint = planColorPTPC;
                                colorpointLab = planColorPTPCL;
                                objType = planColorPTPCT;
                                lUOND.SetUseAndColor(UslObozType.uoPointIsxT, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_CZU_ISX_T;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                colorpoint = planColorPTC;
                                colorpointLab = planColorPTCL;
                                objType = planColorPTCT;
                                lUOND.SetUseAndColor(UslObozType.uoPointIsx, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_CZU_ISX_N;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }

                        // objTypeFill keeps the style chosen from status, CZU and Enough before a
                        // border point overrides objType with 84, 85 or 86.
                        objTypeFill = objType;

                        // The three ifs test different values of cnttype, so at most one applies.
                        // A border point whose contour type is none of them keeps objType as
                        // chosen above and is drawn once.
                        if (cntvid == geomContourVid.gcBorderPoint)
                        {
                            if (cnttype == geomContourType.gcHole)
                            {
                                cpLine = colorplanVT;
                                cpLab = colorplanVTL;
                                objType = 84;
                                lUOND.SetUseAndColor(UslObozType.uoGrDownIsx, cpLine);
                            }
                            if (cnttype == geomContourType.gcContinuation)
                            {
                                cpLine = colorplanVG;
                                cpLab = colorplanVGL;
                                objType = 85;
                                lUOND.SetUseAndColor(UslObozType.uoGrUpIsx, cpLine);
                            }
                            // Land border points on the Isx side use black for the outline and
                            // mark no legend entry of their own.
                            if (cnttype == geomContourType.gcLand)
                            {
                                cpLine = Color.Black;
                                cpLab = Color.Black;
                                objType = 86;
                            }
                        }
                    }
                    else
                    {
                        // The non-Planned branch picks from the Pro point triples in the same CZU
                        // and pntEnough order, with uoPointProT or uoPointPro as the legend entry.
                        if (!pnt.CZU)
                        {
                            if (pnt.pntEnough)
                            {
                                colorpoint = plancolorproPTP;
                                colorpointLab = plancolorproLabelPTP;
                                objType = plancolorproTypePTP;
                                lUOND.SetUseAndColor(UslObozType.uoPointProT, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_ZU_PRO_T;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                colorpoint = plancolorproPTPP;
                                colorpointLab = plancolorproLabelPTPP;
                                objType = plancolorproTypePTPP;
                                lUOND.SetUseAndColor(UslObozType.uoPointPro, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_ZU_PRO_N;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_ZU_PRO_N;

                            }
                        }
                        else
                        {
                            if (pnt.pntEnough)
                            {
                                colorpoint = planColorPTPN;
                                colorpointLab = planColorPTPNL;
                                objType = planColorPTPNT;
                                lUOND.SetUseAndColor(UslObozType.uoPointProT, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_CZU_PRO_T;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                // For example, a non-Planned CZU point without pntEnough gets
                                // planColorPPN, planColorPPNL and planColorPPNT with the
                                // FT_PT_CZU_PRO_N and FT_TEXT_PT_CZU_PRO_N styles.
                                colorpoint = planColorPPN;
                                colorpointLab = planColorPPNL;
                                objType = planColorPPNT;
                                lUOND.SetUseAndColor(UslObozType.uoPointPro, colorpoint);
                                FT_PT = KDObjStyle.FT_PT_CZU_PRO_N;
                                FT_TEXT = KDObjStyle.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }

                        objTypeFill = objType;
                        if (cntvid == geomContourVid.gcBorderPoint)
                        {
                            if (cnttype == geomContourType.gcHole)
                            {
                                cpLine = colorproVT;
                                cpLab = colorproVTL;
                                objType = 84;
                                lUOND.SetUseAndColor(UslObozType.uoGrDownPro, cpLine);
                            }
                            if (cnttype == geomContourType.gcContinuation)
                            {
                                cpLine = colorproVG;
                                cpLab = colorproVGL;
                                objType = 85;
                                lUOND.SetUseAndColor(UslObozType.uoGrUpPro, cpLine);
                            }
                            // Land border points on the Pro side use red for the outline and, as
                            // on the Isx side, mark no legend entry.
                            if (cnttype == geomContourType.gcLand)
                            {
                                cpLine = Color.Red;
                                cpLab = Color.Red;
                                objType = 86;
                            }
                        }
                    }

                    // The outline uses objType, which may be a border code by now.
                    lm = new DocMapObject(string.Empty, -1, objType);

                    // For the three border codes the point is drawn twice. First comes a fill
                    // marker lm1 with the original type and the point colours. Then comes the
                    // outline lm with the border type and its radius.
                    if (objType == 84 || objType == 85 || objType == 86)
                    {
                        // Only border outlines get pnt.pntRadius; other points are added without
                        // setting Radius.
                        lm.Radius = pnt.pntRadius;
                        // For example, a non-Planned border point on a hole contour gets a fill
                        // lm1 with its Pro type and colours, followed by an outline lm of type 84
                        // in colorproVT with the point's radius.
                        DocMapObject lm1 = new DocMapObject(string.Empty, -1, objTypeFill);
                        ObjContur lc1 = new ObjContur(colorpoint, 2, colorpointLab, pnt);
                        lc1.X.Add(pnt.pntX);
                        lc1.Y.Add(pnt.pntY);
                        // The fill marker ends with the point's id, since the later assignment
                        // replaces -1, and with an empty name.
                        lm1.ID = -1;
                        lm1.Name = "";
                        lm1.ID = (int)pnt.Id;
                        lc1.Color = colorpoint;
                        lc1.ColorLabel = colorpointLab;
                        lm1.objContur.Add(lc1);

                        // On ObjectLand a border point is added here without a name and again
                        // below with pntName, both times with the same FT_PT and FT_TEXT; the fill
                        // marker lm1 itself is not used on that form.
                        if (bUseObjLand) LgmapOL.ObjectLand.AddPointObject(FT_PT, FT_TEXT, string.Empty, pnt.pntX, pnt.pntY);
                        else if (bKDMap) { KDFormDocMapG.objMapPoint.objRegion.Add(lm1); }
                        else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(lm1);

                        // From here on the outline uses the border line colour instead of the
                        // point colour. This changes what lc is given below.
                        colorpoint = cpLine;
                    }

                    // lc takes colorpoint, which for border points is now cpLine, and the original
                    // colorpointLab as its label colour.
                    lc = new ObjContur(colorpoint, 2, colorpointLab, pnt);
                    lc.X.Add(pnt.pntX);
                    lc.Y.Add(pnt.pntY);
                    // lm.ID is reset to -1 here; only the else branch below gives it the point id
                    // and name. pntName keeps the number for the ObjectLand call in both cases.
                    lm.ID = -1;
                    string pntName = pnt.pntNum;

                    // A deleted point that is also Planned gets a struck-through map label,
                    // through the last argument true. lm is then left with no name and ID -1, so
                    // the marker itself shows no number. On the ObjectLand form only the text
                    // style changes, and pntName is still passed.
                    if (pnt.pntIsDel && (pnt.pntStatus & geomPointStatus.Planned) == geomPointStatus.Planned)
                    {
                        // The deleted-point legend entry is marked with colorpoint, which for a
                        // border point is already cpLine. A deleted point that is not Planned goes
                        // to the else branch and is labelled like any other point.
                        lUOND.SetUseAndColor(UslObozType.uoPointIsxDel, colorpoint);
                        // FT_TEXT is replaced before the ObjectLand call at the end of the loop,
                        // so the deleted style reaches that form.
                        FT_TEXT = KDObjStyle.FT_TEXT_ZU_ISX_DEL;

                        if (bUseObjLand)
                        {
                        }
                        else if (bKDMap) { KDFormDocMapG.SetLabelMap(pnt.pntNum, colorpointLab, pnt.pntX, pnt.pntY, true); }
                        else KDFormDocMapVG.mapControl.SetLabelMap((long)(int)pnt.Id, pnt.pntNum, colorpointLab, pnt.pntX, pnt.pntY, true);
                    }
                    else
                    {
                        // A normal point carries its number as lm.Name and its id, cast to int, as
                        // lm.ID.
                        lm.Name = pnt.pntNum;
                        lm.ID = (int)pnt.Id;
                    }
                    lc.Color = colorpoint;
                    lc.ColorLabel = colorpointLab;
                    lm.objContur.Add(lc);

                    if (bUseObjLand) LgmapOL.ObjectLand.AddPointObject(FT_PT, FT_TEXT, pntName, pnt.pntX, pnt.pntY);
                    else if (bKDMap) { KDFormDocMapG.objMapPoint.objRegion.Add(lm); }
                    else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(lm);
                }

                // Labels are added last, after all geometry: first for each selected object and
                // its parts, then for each source parcel.
                foreach (ALLObjectInfoItem obj in arrObjSel)
                {
                    // _exist and sobj are set by FindFromSource; sobj is read only when it returns
                    // true.
                    bool _exist = false;
                    ALLObjectInfoItem sobj = null;
                    // When the object is not found among the source parcels it gets its own
                    // vellenixl number label. _exist chooses between the source-style label in
                    // black ("okstKNZU") and the projected-style label in red ("okstKNZUP").
                    if (!FindFromSource(obj, _dictSrcParcel.Values, out _exist, out sobj))
                    {
                        double x = obj.CenterX;
                        double y = obj.CenterY;
                        // An object with no points gets no label and no contour labels.
                        if (geomPointItem.GetObjectPoints(obj.Id, true).Length > 0)
                        {
                            if (!_exist)
                            {
                                // For example, an unmatched object with _exist false is labelled
                                // GetKN1 of its number in the okstKNZUP colour, red unless set,
                                // and marks uoOKSPro; with _exist true it uses okstKNZU, black
                                // unless set, and uoOKSIsx.
                                lUOND.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (bUseObjLand)
                                {
                                    LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_ZU_PRO, GetKN1(obj.oksVellenixlNumber), x, y);
                                }
                                else if (bKDMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x, y, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-obj.Id, GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x, y, false);
                            }
                            else
                            {
                                lUOND.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (bUseObjLand)
                                {
                                    LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_ZU_ISX, GetKN1(obj.oksVellenixlNumber), x, y);
                                }
                                else if (bKDMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-obj.Id, GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
                            }

                            // Contours are looked up by object id, the gctoParcel1 kind and the
                            // object's GetKN1 number. cnNumberView1 receives the contour count for
                            // each label.
                            geomContourItem[] cnts1 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gctoParcel1, GetKN1(obj.oksVellenixlNumber));
                            // Contour numbers are written only when the parcel has more than one
                            // contour. A single-contour parcel shows only its vellenixl number.
                            if (cnts1.Length > 1)
                            {
                                foreach (geomContourItem cnt in cnts1)
                                {
                                    // _exist picks the style for each contour label exactly as it
                                    // did for the object label above.
                                    if (!_exist)
                                    {
                                        lUOND.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (bUseObjLand)
                                        {
                                            LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_ZU_PRO, cnt.cnNumberView1(cnts1.Length), cnt.CenterX, cnt.CenterY);
                                        }
                                        else if (bKDMap)
                                        {
                                            // Contour labels on the third form all share the id
                                            // -(invalidId). Object labels use -obj.Id and part
                                            // labels use -objPart.Id.
                                            KDFormDocMapG.SetLabelMap(cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(-(int)ALLBaseInfoItem.invalidId, cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        lUOND.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (bUseObjLand)
                                        {
                                            LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_ZU_ISX, cnt.cnNumberView1(cnts1.Length), cnt.CenterX, cnt.CenterY);
                                        }
                                        else if (bKDMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(-(int)ALLBaseInfoItem.invalidId, cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // cnts2 is read from the matched source parcel sobj, using the source's
                        // own GetKN1 number. The matched object itself gets no vellenixl number
                        // label in this branch.
                        geomContourItem[] cnts1 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gctoParcel1, GetKN1(obj.oksVellenixlNumber));
                        geomContourItem[] cnts2 = geomContourItem.GetContourList(sobj.Id, geomContourTypeObject.gctoParcel1, GetKN1(sobj.oksVellenixlNumber));

                        // For an object that matches a source parcel, only contours whose record
                        // number is absent from the source's contours are labelled. The source's
                        // own contours are labelled in the loop over _dictSrcParcel.
                        if (cnts1.Length > 1)
                        {
                            // For example, if the object's contours have records 1, 2 and 3 and
                            // the source's have 1 and 2, only contour 3 is labelled. With one
                            // contour or none on the object, nothing is labelled.
                            foreach (geomContourItem cnt in cnts1)
                            {
                                bool _find = false;
                                foreach (geomContourItem cnt2 in cnts2)
                                {
                                    // The scan does not stop at the first match. Any match among
                                    // the source contours marks the contour as found.
                                    if (cnt.cnNumberRecord == cnt2.cnNumberRecord) _find = true;
                                }
                                if (!_find)
                                {
                                    // _exist, as set by FindFromSource, chooses between the Pro
                                    // and Isx label style here as well.
                                    if (!_exist)
                                    {
                                        lUOND.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (bUseObjLand)
                                        {
                                            LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_ZU_PRO, cnt.cnNumberView1(cnts1.Length), cnt.CenterX, cnt.CenterY);
                                        }
                                        else if (bKDMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(-(int)ALLBaseInfoItem.invalidId, cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        lUOND.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (bUseObjLand)
                                        {
                                            LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_ZU_ISX, cnt.cnNumberView1(cnts1.Length), cnt.CenterX, cnt.CenterY);
                                        }
                                        else if (bKDMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(-(int)ALLBaseInfoItem.invalidId, cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    // Part labels have the form "number/record". For example, a part with record 2
                    // is labelled "<KN>/2".
                    foreach (ALLObjPartInfoItem objPart in obj.GetPartList())
                    {
                        // _exist1 is set by FindPartFromSource and chooses the part label style as
                        // _exist does for objects. A part found among the source parts gets no
                        // label here; the source-parcel loop labels parts of source parcels.
                        bool _exist1 = false;
                        if (!FindPartFromSource(objPart, _dictSrcParcel.Values, out _exist1))
                        {
                            // A part with no points gets no label.
                            if (geomPointItem.GetObjectPartPoints(objPart.Id, true).Length > 0)
                            {
                                if (!_exist1)
                                {
                                    // Part labels use the okstKNCZUP and okstKNCZU settings and
                                    // the uoCOKSPro and uoCOKSIsx legend entries, separate from
                                    // whole-object labels.
                                    lUOND.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    if (bUseObjLand)
                                    {
                                        LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_CZU_PRO, GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, objPart.CenterX, objPart.CenterY);
                                    }
                                    else if (bKDMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), objPart.CenterX, objPart.CenterY, false);

                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-objPart.Id, GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), objPart.CenterX, objPart.CenterY, false);
                                }
                                else
                                {
                                    lUOND.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (bUseObjLand)
                                    {
                                        LgmapOL.ObjectLand.AddTextObject(KDObjStyle.FT_TEXT_CZU_ISX, GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, objPart.CenterX, objPart.CenterY);
                                    }
                                    else if (bKDMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), objPart.CenterX, objPart.CenterY, false);

                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-objPart.Id, GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), objPart.CenterX, objPart.CenterY, false);

                                }
                            }
                        }
                    }
                }

                // Every source parcel is labelled in the source style. exmp is false throughout
                // this method, so these labels are never struck through.
                foreach (ALLObjectInfoItem obj in _dictSrcParcel.Values)
                {
                    double x = obj.CenterX;
                    double y = obj.CenterY;
                    // A source parcel without points gets neither its number nor contour labels,
                    // but its parts are still checked one by one below.
                    if (geomPointItem.GetObjectPoints(obj.Id, true).Length > 0)
                    {
                        lUOND.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (bUseObjLand)
                        {
                            string type = (exmp ? KDObjStyle.FT_TEXT_ZU_ISX_DEL : KDObjStyle.FT_TEXT_ZU_ISX);
                            LgmapOL.ObjectLand.AddTextObject(type, GetKN1(obj.oksVellenixlNumber), x, y);
                        }
                        else if (bKDMap)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, exmp);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap(-obj.Id, GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, exmp);

                        geomContourItem[] cnts1 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gctoParcel1, GetKN1(obj.oksVellenixlNumber));
                        // As for selected objects, contour numbers appear only when the source
                        // parcel has more than one contour.
                        if (cnts1.Length > 1)
                        {
                            foreach (geomContourItem cnt in cnts1)
                            {
                                lUOND.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (bUseObjLand)
                                {
                                    string type = (exmp ? KDObjStyle.FT_TEXT_ZU_ISX_DEL : KDObjStyle.FT_TEXT_ZU_ISX);
                                    LgmapOL.ObjectLand.AddTextObject(type, cnt.cnNumberView1(cnts1.Length), cnt.CenterX, cnt.CenterY);
                                }
                                else if (bKDMap)
                                {
                                    KDFormDocMapG.SetLabelMap(cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, exmp);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-(int)ALLBaseInfoItem.invalidId, cnt.cnNumberView1(cnts1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, exmp);
                            }
                        }
                    }

                    // Every part of a source parcel that has points is labelled in the Isx style
                    // with the okstKNCZU colour, black unless set, whether or not the parcel
                    // itself had points.
                    foreach (ALLObjPartInfoItem objPart in obj.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(objPart.Id, true).Length > 0)
                        {
                            lUOND.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (bUseObjLand)
                            {
                                string type = (exmp ? KDObjStyle.FT_TEXT_ZU_ISX_DEL : KDObjStyle.FT_TEXT_CZU_ISX);
                                LgmapOL.ObjectLand.AddTextObject(type, GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, objPart.CenterX, objPart.CenterY);
                            }
                            else if (bKDMap)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), objPart.CenterX, objPart.CenterY, exmp);
                            }
                            else KDFormDocMapVG.mapControl.SetLabelMap(-objPart.Id, GetKN1(obj.oksVellenixlNumber) + "/" + objPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), objPart.CenterX, objPart.CenterY, exmp);
                        }
                    }
                }
                string FistNumPage;
                string SecNumPage;

                // A first page number of 0 means no number is printed. SecNumPage is always empty
                // here.
                FistNumPage = (FistPageNum != 0 ? FistPageNum.ToString() : "");
                SecNumPage = "";

                // Each of the three paths sets the title and legend set, shows its dialog and
                // returns from inside try, so control never reaches the end of the try block.
                if (bUseObjLand)
                {
                    LgmapOL.Text = "Настройка печати - Схема геодезических построений";

                    // The legend set chosen for the report is passed to the print form.
                    LgmapOL.PrintUO = _mp.UO;

                    // ShowDialog blocks until print setup closes. Only OK leads to insertion; any
                    // other result returns false and nothing is added to document.
                    if (LgmapOL.ShowDialog() == DialogResult.OK)
                    {
                        // vfrmt is read from ReturnMap.Format once and applies to every file of
                        // this run.
                        int vfrmt = LgmapOL.ReturnMap.Format;
                        int ix = 0;
                        bool _begindoc = markbeg;
                        // Each map image file becomes one page of the report. _begindoc carries
                        // markbeg only to the first page. The last-page flag is true only when ix
                        // equals the file count. Image names follow "POSTROENIE<index>_<ix>", so
                        // the second file for index 3 is "POSTROENIE3_2". All three branches pass
                        // markend through.
                        foreach (string file in LgmapOL.ReturnMap.File)
                        {
                            // For example, with two files, index 0 and markbeg true, the first
                            // call gets the name POSTROENIE0_1, multi-file flag true, ix 1, begin
                            // flag true and last-page flag false; the second gets POSTROENIE0_2,
                            // begin false and last-page true. The page text is PageNum followed by
                            // the empty SecNumPage.
                            ix++;
                            // One scale string, converted from the form's MapScale, is used for
                            // every page on this form.
                            DOCX_GeoBuildingPlan_NMPConstruction(document, vfrmt, LgmapOL.PathMapLocal, file, FistNumPage, PageNum.ToString() + SecNumPage,
                               Convert.ToString(LgmapOL.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + ix.ToString(), lUOND, (LgmapOL.ReturnMap.File.Count > 1), ix, _mp.UO, _begindoc, markend, last, (LgmapOL.ReturnMap.File.Count == ix), eonnum);
                            _begindoc = false;
                        }
                        // True is returned after OK even when ReturnMap.File is empty and no page
                        // was inserted.
                        return true;
                    }
                    return false;
                }
                else if (bKDMap)
                {
                    // FormatEdit, Used and the title are set on the KD map form built for this
                    // call, before the dialog opens.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapG.Used = false;

                    // A new ReturnMap is set before the dialog so that no files from an earlier
                    // run are inserted again.
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {

                        // Here the page format comes from FormatSize on the form itself, not from
                        // ReturnMap.Format as on the other two forms.
                        int vfrmt = KDFormDocMapG.FormatSize;
                        int ix = 0;
                        bool _begindoc = markbeg;

                        foreach (string file in KDFormDocMapG.ReturnMap.File)
                        {
                            // For example, the second file uses Scale[1]; a Scale list shorter
                            // than File throws, and the call ends in the catch block.
                            ix++;

                            // On the KD map each file has its own scale, taken from Scale[ix-1]
                            // because ix is already 1-based here. The other two forms use one
                            // scale for all files.
                            DOCX_GeoBuildingPlan_NMPConstruction(document, vfrmt, KDFormDocMapG.KDMapInfo.PathMapLocal, file, FistNumPage, PageNum.ToString() + SecNumPage,
                                KDFormDocMapG.ReturnMap.Scale[ix - 1], dir, "POSTROENIE" + index.ToString() + "_" + ix.ToString(), lUOND, (KDFormDocMapG.ReturnMap.File.Count > 1), ix, _mp.UO, _begindoc, markend, last, (KDFormDocMapG.ReturnMap.File.Count == ix), eonnum);

                            _begindoc = false;
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    // The label setup read from the XML file is attached here; the other two forms
                    // never receive it.
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapVG.mapControl.LSetup = l2;

                    // A new ImageMapFile is set on the map control so that ReturnMap.File lists
                    // only images produced in this dialog.
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // The object id is given to the map only when exactly one object is selected.
                    if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;

                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // On this form the format is read from the control's ReturnMap after the
                        // dialog closes.
                        int vfrmt=KDFormDocMapVG.mapControl.ReturnMap.Format;                     
                        bool _begindoc=markbeg;
                        int ix = 0;
                        // Page naming, the begin flag and the last-page flag follow the same rules
                        // as on the ObjectLand form.
                        foreach (string file in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            ix++;
                            // The scale string comes from the form's MapScale and is the same for
                            // all files.
                            DOCX_GeoBuildingPlan_NMPConstruction(document, vfrmt, KDFormDocMapVG.PathMapLocal, file, FistNumPage, PageNum.ToString() + SecNumPage,
                               Convert.ToString(KDFormDocMapVG.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + ix.ToString(), lUOND, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), ix, _mp.UO, _begindoc, markend, last, (KDFormDocMapVG.mapControl.ReturnMap.File.Count == ix), eonnum);
                            _begindoc = false;
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception is reported to the user and turned into a false result. The
                // finally block still releases the forms.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An exception from DOCX_GeoBuildingPlan_NMPConstruction also ends here, so some
                // pages may already be in document when false is returned.
                return false;
            }
            finally
            {
                // The KD map form is always released and the field is cleared, so the next call
                // builds a new one.
                if (KDFormDocMapG != null)
                {
                    if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                    // Clearing the field lets the check at the top of finally skip disposal on a
                    // later call that uses another form.
                    KDFormDocMapG = null;
                }
                // && binds tighter than ||. The form is therefore released when it exists and
                // Tabl11 is off, or whenever index is non-zero. ishasalllines is false throughout
                // this method, so it never triggers the release on its own. In every other case
                // the form is kept in the field after the call.
                if (KDFormDocMapVG != null && !_mp.Tabl11 || index != 0 || ishasalllines)
                {
                    // For example, with Tabl11 true and index 0 the third form stays in
                    // KDFormDocMapVG after the call; with index 2 it is released even when Tabl11
                    // is true. The inner null check covers the case where index alone triggers the
                    // release and no form exists.
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }        
    }    
}
