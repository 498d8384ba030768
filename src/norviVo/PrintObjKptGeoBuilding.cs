/*
 * Draws a geodetic construction scheme for the selected objects on one of three map view forms,
 * then passes each map image the user prints to DOCX_GeoBuildingPlan_NMPConstruction for insertion
 * into a DocX document. The work runs in a fixed order. The shared _points and _segments lists are
 * cleared and refilled, and measurement lines and points are drawn per object. Boundary segments
 * and boundary points are then drawn from those lists, followed by number labels for the selected
 * parcels, their parts and the parcels in _dictSrcParcel. Every drawing step branches three ways
 * on the same two flags: object-land items go to a local form, and the other views use the
 * KDFormDocMapG and KDFormDocMapVG fields. After the print dialog, the finally block disposes the
 * KDFormDocMapG form and, unless its reuse test holds, the plain form.
 */
using kiCommonType;
using aldeLia;
using garveRo;
using Novacode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        /// <summary>
        /// Builds the geodetic survey scheme for the selected objects on one of three map views,
        /// lets the user set up printing, and inserts each resulting map image into the document.
        /// Returns true only when the print dialog is confirmed and every image has been inserted;
        /// cancel or any exception returns false. Requires arrObjSel to hold at least one item,
        /// since element 0 supplies the file base, the server directory and the map folder.
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMPConstruction(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavKTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool PrintAllObject = _mp.AllSrc;
            // uo receives a SetUseAndColor call with a legend type and colour for most items drawn
            // below. This same instance is passed to every image insertion call at the end.
            UslObozKPT uo = new UslObozKPT();
            // Both flags are read once and fix the view for the whole call. flUseOL wins when both
            // are true, because every three-way branch tests it first.
            bool flGeomMapInfo = MI.CheckMapInfo();
            bool flUseOL = MI.GetUseObjectLand();
            bool flDeleted = false;
            // The point and segment lists are shared fields and are cleared first, so items left
            // from a previous call are not drawn again; InitPointsSegmentsMP then fills them.
            _points.Clear();
            _segments.Clear();
            // os is filled from the base settings only on the object-land view. On the other two
            // views it is left as constructed, yet its FT_ style strings are still copied into the
            // measurement line contours further down.
            ObjectStyle os = new ObjectStyle();
            // _formGeomOL stays null unless flUseOL is true. Every later use of it sits behind an
            // flUseOL test, so the null is never dereferenced.
            _formGeomOL _formGeomOL = null;

            // The settings path is the first object's parent document directory, a backslash, the
            // parent id and .xml; for example directory D and id 7 give D\7.xml. This runs before
            // the try block, so an exception here, such as from an empty arrObjSel, reaches the
            // caller instead of the message box.
            string FileBase = arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id + ".xml";
            // ls is used only by the plain view, which receives it as LSetup just before its print
            // dialog.
            LabelSetup ls = new LabelSetup(FileBase, true);

            // Only one view form is created: the object-land view when it is in use, otherwise the
            // MapInfo view when MapInfo is available, otherwise the plain view. Every drawing step
            // below follows the same three-way order.
            if (flUseOL)
            {
                SetObjectStyleFromBase(os);
                // The object-land form is built from the parent file's flDir and from os, so
                // SetObjectStyleFromBase has to run first for the form to receive the loaded
                // styles.
                _formGeomOL = new _formGeomOL(arrObjSel[0].FileParent.flDir, os);
                _formGeomOL.Preview = true;
            }
            else if (flGeomMapInfo)
            {
                // The KDFormDocMapG form is built from the whole selection. Its server directory
                // is set from the first object's flDir, the same directory the other two views
                // take.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                // The MapInfo form is created in preview mode with the grid turned off and map
                // size 4.
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // The plain form is likewise built from the whole selection and stored in the
                // KDFormDocMapVG field, with PathServer taken from the first object's flDir.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }

            // These four variables are reused by every drawing loop. DocMapObject with ObjContur
            // feeds the KDFormDocMapG and plain views, and actDocMapObject with actObjContur feeds
            // the object-land view. Measurement items build both pairs, and only the pair for the
            // active view is added to a map.
            DocMapObject DM;
            ObjContur OBC;
            allCommonTypeObmen.actDocMapObject acDM;
            allCommonTypeObmen.actObjContur oOBC;

            bool bUseFilter = false;

            try
            {
                List<geomMeasureItem> ListMeasures = new List<geomMeasureItem>();
                
                //запомнить все части ЗУ и коммерческие участки
                InitLinksParcel(arrObjSel, false);
                //заполнить списки точек и сегментов
                InitPointsSegmentsMP(false, arrObjSel);

                #region ЦВЕТА
                //ОКС отметка
                Color OKSpIsxZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"), Color.Black);
                // Each boundary colour is paired with a line type read through
                // GetTypeLineFromParam. These _w values later become ObjSegIndex, the contour
                // style of a segment, so a setting read here directly changes how that class of
                // segment is drawn. The Isx keys are read with black as the second argument.
                int OKSpIsxZuT_w = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"), 1);
                Color OKSpIsxZu = GetColorFromParam(SetupParams.GetValue("okspIsxZu"), Color.Black);
                int OKSpIsxZu_w = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"), 1);
                Color OKSpIsxCZuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"), Color.Black);
                int OKSpIsxCZuT_w = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"), 1);
                Color OKSpIsxCZu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"), Color.Black);
                int OKSpIsxCZu_w = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"), 1);

                // The Pro group mirrors the Isx group key for key, with red as the second
                // argument. It serves segments whose status lacks gmrObject.
                Color OKSpProZuT = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
                int OKSpProZuT_w = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"), 1);
                Color OKSpProZu = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
                int OKSpProZu_w = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"), 1);
                Color OKSpProCZuT = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
                int OKSpProCZuT_w = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"), 1);
                Color OKSpProCZu = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
                int OKSpProCZu_w = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"), 1);

                // The Down and Up contour colours are fixed here rather than read from settings.
                // GRVnes and GRPovV become the segment or symbol colour, and GRVut and GRPovN the
                // label colour: black and blue for existing items, red for planned ones.
                Color OKSpIsxGRVnes = Color.Black;
                Color OKSpIsxGRVut = Color.Black;
                Color OKSpProGRVnes = Color.Red;
                Color OKSpProGRVut = Color.Red;
                Color OKSpIsxGRPovV = Color.Blue;
                Color OKSpIsxGRPovN = Color.Blue;
                Color OKSpProGRPovV = Color.Red;
                Color OKSpProGRPovN = Color.Red;


                // Point settings come in triples: Sp is the symbol colour, St the label colour,
                // and the _w value is a point type from GetTypePointFromParam, read with 6 as its
                // second argument. The chosen _w becomes pntIndex in the point loop.
                Color OKSpIsxZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT"), Color.Black);
                Color OKStIsxZuPT = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT"), Color.Black);
                int OKSpIsxZuPT_w = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT"), 6);

                Color OKSpIsxZuP = GetColorFromParam(SetupParams.GetValue("okspIsxZuP"), Color.Black);
                Color OKStIsxZuP = GetColorFromParam(SetupParams.GetValue("okstIsxZuP"), Color.Black);
                int OKSpIsxZuP_w = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP"), 6);

                Color OKSpIsxCZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT"), Color.Black);
                Color OKStIsxCZuPT = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT"), Color.Black);
                int OKSpIsxCZuPT_w = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT"), 6);

                Color OKSpIsxCZuP = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP"), Color.Black);
                Color OKStIsxCZuP = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP"), Color.Black);
                int OKSpIsxCZuP_w = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP"), 6);

                Color OKSpProZuPT = GetColorFromParam(SetupParams.GetValue("okspProZuPT"), Color.Black);
                Color OKStProZuPT = GetColorFromParam(SetupParams.GetValue("okstProZuPT"), Color.Black);
                int OKSpProZuPT_w = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT"), 6);

                Color OKSpProZuP = GetColorFromParam(SetupParams.GetValue("okspProZuP"), Color.Black);
                Color OKStProZuP = GetColorFromParam(SetupParams.GetValue("okstProZuP"), Color.Black);
                int OKSpProZuP_w = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP"), 6);

                Color OKSpProCZuPT = GetColorFromParam(SetupParams.GetValue("okspProCZuPT"), Color.Black);
                Color OKStProCZuPT = GetColorFromParam(SetupParams.GetValue("okstProCZuPT"), Color.Black);
                int OKSpProCZuPT_w = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT"), 6);

                Color OKSpProCZuP = GetColorFromParam(SetupParams.GetValue("okspProCZuP"), Color.Black);
                Color OKStProCZuP = GetColorFromParam(SetupParams.GetValue("okstProCZuP"), Color.Black);
                int OKSpProCZuP_w = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP"), 6);
                #endregion



                // ListOMC remembers the measurement point objects already placed and ListDim the
                // measurement lines. Both span all selected objects, so a point or line shared by
                // two objects is added once.
                List<DocMapObject> ListOMC = new List<DocMapObject>();
                ListOMC.Clear();
                List<DocMapObject> ListDim = new List<DocMapObject>();
                ListDim.Clear();

                foreach (ALLObjectInfoItem oi in arrObjSel)
                {
                    // Measurements are fetched per selected object by project id and object id and
                    // come grouped under string keys. SortedDictionary yields the groups in key
                    // order, and each group is drawn as one chain of consecutive points.
                    SortedDictionary<string, List<geomMeasureItem>> dictObjMeasures = geomMeasureItem.GetMeasuresDict(this._project.Id, oi.Id);
                    foreach (KeyValuePair<string, List<geomMeasureItem>> kip in dictObjMeasures)
                    {
                        // Consecutive measurements in each group are joined pairwise, so n
                        // measurements give n-1 lines. A group with zero or one measurement draws
                        // no line here but still draws its points below.
                        for (int i = 0; i < kip.Value.Count - 1; i++)
                        {
                            double distance;
                            geomMeasureItem measure1 = kip.Value[i];
                            geomMeasureItem measure2 = kip.Value[i + 1];
                            // Euclidean distance between two consecutive measurements, formatted
                            // with at most two decimals; for example points (0,0) and (3,4) give
                            // "5", and a distance of 2.345 gives "2.35" under half-away-from-zero
                            // rounding.
                            distance = Math.Sqrt((measure1.measX - measure2.measX) * (measure1.measX - measure2.measX) + (measure1.measY - measure2.measY) * (measure1.measY - measure2.measY));
                            string strDist = distance.ToString("0.##");
                            // Both line objects take the distance text as their first argument,
                            // followed by Int32.MinValue and 1, so the same line is described
                            // alike for every view.
                            DM = new DocMapObject(strDist, (long)Int32.MinValue, 1);
                            acDM = new allCommonTypeObmen.actDocMapObject(strDist, Int32.MinValue, 1);

                            string OMCtext = "";
                            // The text style is os.FT_TEXT_STEP for every measurement line; only
                            // the line style in OMCtext depends on the point types below.
                            string OMSfontFamily = os.FT_TEXT_STEP;

                            // A line whose two ends are both gmrOMS points is drawn with contour
                            // index 4 and the two-line text style; every other pair uses index 1
                            // and the one-line style.
                            if (measure1.measTypePoint == geomMeasurePointType.gmrOMS & measure2.measTypePoint == geomMeasurePointType.gmrOMS)
                            {
                                // A pair with both ends gmrOMS uses legend type uoBase, while
                                // every other pair uses uookspromer. Both use the okspPromer
                                // colour.
                                uo.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                OBC = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                oOBC = new allCommonTypeObmen.actObjContur();
                                OMCtext = os.FT_STEP_LINE_TWO;
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                OBC = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue), 1, GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue));
                                oOBC = new allCommonTypeObmen.actObjContur();
                                OMCtext = os.FT_STEP_LINE_ONE;
                            }

                            OBC.Color = GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue);
                            OBC.ColorLabel = GetColorFromParam(SetupParams.GetValue("okstPromer"), Color.DarkBlue);
                            // The line runs from measure1 to measure2 in list order. The same two
                            // coordinates are added again to oOBC below, because the object-land
                            // view reads only the act objects.
                            OBC.X.Add(measure1.measX);
                            OBC.Y.Add(measure1.measY);
                            OBC.X.Add(measure2.measX);
                            OBC.Y.Add(measure2.measY);
                            // For the object-land view Num holds three entries in a fixed order:
                            // line style, text style and an empty third entry. Point objects later
                            // use the same three slots for point style, label style and measId.
                            oOBC.Num.Add(OMCtext);
                            oOBC.Num.Add(OMSfontFamily);
                            oOBC.Num.Add("");
                            oOBC.X.Add(measure1.measX);
                            oOBC.Y.Add(measure1.measY);
                            oOBC.X.Add(measure2.measX);
                            oOBC.Y.Add(measure2.measY);

                            // Both contours are attached before the duplicate test, so FindLineOMS
                            // compares DM with its coordinates already filled in.
                            acDM.objContur.Add(oOBC);

                            DM.objContur.Add(OBC);
                            // The same measurement line can appear under more than one object or
                            // group, so it is added to the map only once. ListDim records every
                            // line added so far.
                            if (!FindLineOMS(ListDim, DM))
                            {
                                if (flUseOL)
                                {
                                    // The object-land view receives acDM while ListDim still
                                    // records DM. The duplicate test therefore works on
                                    // DocMapObject items for all three views.
                                    _formGeomOL.ObjectLand.objMapProl.objRegion.Add(acDM);
                                }
                                else if (flGeomMapInfo) KDFormDocMapG.objMapProl.objRegion.Add(DM);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(DM);
                                }

                                ListDim.Add(DM);
                            }
                        }

                        // This second pass over the same group places one symbol per measurement,
                        // including the first and last ones, which the line loop used only as
                        // ends.
                        foreach (geomMeasureItem measure in kip.Value)
                        {
                            int measId;
                            Color measColor;
                            string labelKTP;
                            UslObozType measUO;
                            // GetTypePointMeasure turns the point type and name into measId, the
                            // colour, the label text and the legend type for this point. measId
                            // also selects the object-land styles further down.
                            GetTypePointMeasure(measure.measTypePoint, uo, measure.measPointNameOKS, out measId, out measColor, out labelKTP, out measUO);

                            // A measurement point that has the same number and exactly the same
                            // coordinates as an existing survey point is skipped, so it is not
                            // drawn twice. The comparison uses exact double equality.
                            bool isNewPoint = true;
                            // The scan over _points does not stop at a match. isNewPoint only ever
                            // changes from true to false, so one match is enough to skip the
                            // point.
                            foreach (geomPointItem pi in _points)
                            {
                                if (measure.measPointNameOKS == pi.pntNum && measure.measX == pi.pntX && measure.measY == pi.pntY) isNewPoint = false;
                            }

                            if (isNewPoint)
                            {
                                // Unlike the other SetUseAndColor calls, this one also passes the
                                // measurement point type.
                                uo.SetUseAndColor(measUO, measColor, measure.measTypePoint);
                                // A new DM is built for the point with labelKTP as its name and
                                // measId as its last argument. The object-land copy acDM gets the
                                // same values.
                                DM = new DocMapObject(labelKTP, Int32.MinValue, measId);
                                OBC = new ObjContur(measColor, 1, measColor);
                                OBC.X.Add(measure.measX);
                                OBC.Y.Add(measure.measY);
                                DM.objContur.Add(OBC);
                                acDM = new allCommonTypeObmen.actDocMapObject(labelKTP, Int32.MinValue, measId);
                                oOBC = new allCommonTypeObmen.actObjContur();
                                oOBC.X.Add(measure.measX);
                                oOBC.Y.Add(measure.measY);

                                if (flUseOL)
                                {

                                }
                                else if (!flGeomMapInfo)
                                {
                                    // On the plain view the direction angle arc is drawn for every
                                    // new measurement point, even one later treated as a duplicate
                                    // by FindPointOMS. Its radius is one tenth of the measured
                                    // distance; for example a distance of 50 gives a radius of 5.
                                    KDFormDocMapVG.mapControl.SetAngleArc(measure.measX, measure.measY, measure.measDistance / 10, measure.measDirAngle, GetColorFromParam(SetupParams.GetValue("okspPromer"), Color.DarkBlue));
                                }
                                // FindPointOMS checks DM against ListOMC, which spans every object
                                // and group. The same point reached from two objects is therefore
                                // placed once.
                                if (!FindPointOMS(ListOMC, DM))
                                {
                                    if (flUseOL)
                                    {
                                        string OMSfontFamily = string.Empty;
                                        string OMCfontFamilyTx;
                                        OMCfontFamilyTx = os.FT_TEXT_STEP;

                                        // Picks the point style and the label style for the
                                        // object-land view from measId as set by
                                        // GetTypePointMeasure. A measId not listed here keeps an
                                        // empty point style and the default step text style.
                                        switch (measId)
                                        {
                                            case 12:
                                                OMSfontFamily = os.FT_PT_STEP_GPS;
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case 11:
                                                OMSfontFamily = os.FT_PT_STEP_MZ;
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case 4:
                                                OMSfontFamily = os.FT_PT_STEP_OMS;
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case 13:
                                                OMSfontFamily = os.FT_PT_STEP_SO;
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case 14:
                                                OMSfontFamily = os.FT_PT_STEP_TS;
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case 15:
                                                OMSfontFamily = string.Empty;
                                                OMCfontFamilyTx = os.FT_TEXT_STEP;
                                                break;

                                        }
                                        // The label style is then set again from the measurement
                                        // point type and replaces the one chosen from measId. Only
                                        // the point style from the block above remains in effect.
                                        switch (measure.measTypePoint)
                                        {
                                            case geomMeasurePointType.gmrGPSpunkt:
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case geomMeasurePointType.gmrDIcentr:
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case geomMeasurePointType.gmrOMS:
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case geomMeasurePointType.gmrOCD:
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case geomMeasurePointType.gmrITB:
                                                OMCfontFamilyTx = os.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case geomMeasurePointType.gmrPUTB:
                                                OMCfontFamilyTx = os.FT_TEXT_STEP;
                                                break;
                                        }
                                        // For measId 4, for example, Num becomes FT_PT_STEP_OMS,
                                        // then the label style chosen by the second switch, then
                                        // the text "4".
                                        oOBC.Num.Add(OMSfontFamily);
                                        oOBC.Num.Add(OMCfontFamilyTx);
                                        oOBC.Num.Add(measId.ToString());
                                        acDM.objContur.Add(oOBC);
                                        // Object-land points go to objMapOMS while measurement
                                        // lines went to objMapProl, so points and lines are held
                                        // in separate collections of that view.
                                        _formGeomOL.ObjectLand.objMapOMS.objRegion.Add(acDM);
                                    }
                                    else if (flGeomMapInfo) KDFormDocMapG.objMapOMC.objRegion.Add(DM);
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(DM);
                                    }

                                    // ListOMC is updated for all three views, since the duplicate
                                    // test runs before the view branch.
                                    ListOMC.Add(DM);
                                }
                            }
                        }
                    }
                }
            
                
                //печать сегментов
                
                foreach (geomSegmentItem segment in _segments)
                {
                    // ObjSegType stays empty unless a CZU or Enough branch sets it. It matters
                    // only to AddLineObject on the object-land view.
                    string ObjSegType = string.Empty;
                    string ObjSegNameOKS = string.Empty;
                   
                    // Each segment gets a new DM with an empty name, -1L and 1. It is added to a
                    // map only on the KDFormDocMapG and plain views.
                    DM = new DocMapObject("", -1L, 1);
                    // ObjSegNameOKS is set once here and is not changed by any branch below. It is
                    // used only as the second argument of AddLineObject.
                    ObjSegNameOKS = os.FT_TEXT_ZU_ISX;

                    Color ObjSegColor;
                    Color ObjSegLabelColor;
                    int ObjSegIndex;
                    // Segments whose status includes gmrObject take the existing (black) palette
                    // and all others take the planned (red) palette. Within each branch the
                    // contour type of the start point comes first: Down gives index 84 and Up
                    // gives index 85, before the Enough and CZU checks are applied.
                    if (((geomPointStatus)segment.segStatus & geomPointStatus.gmrObject) == geomPointStatus.gmrObject)
                    {
                        // The contour is looked up by the segment's start point only. When no
                        // contour is found the type stays Point, so the segment falls through to
                        // the CZU and Enough checks.
                        geomContourItem contour_1 = geomContourItem.GetContourByPoint(segment.segBegPointId,"");
                        geomContourType contype1 = geomContourType.Point;
                        if (contour_1 != null) contype1 = contour_1.cnTypeContour;

                        // For Down and Up contours ObjSegType stays empty. On the object-land view
                        // these segments are therefore added with an empty type.
                        if (contype1 == geomContourType.Down)
                        {
                            ObjSegIndex = 84;
                            ObjSegColor = OKSpIsxGRVnes;
                            ObjSegLabelColor = OKSpIsxGRVut;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, ObjSegColor);
                        }
                        else if (contype1 == geomContourType.Up)
                        {
                            ObjSegIndex = 85;
                            ObjSegColor = OKSpIsxGRPovV;
                            ObjSegLabelColor = OKSpIsxGRPovN;
                            uo.SetUseAndColor(UslObozType.uoGrUpIsx, ObjSegColor);
                        }
                        else if (!segment.CZU)
                        {
                            // Enough selects the T settings with legend type uoGrIsxT; otherwise
                            // the plain Isx settings with uoGrIsx are used. In these four leaves
                            // the label colour equals the line colour.
                            if (segment.Enough)
                            {
                                ObjSegColor = OKSpIsxZuT;
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpIsxZuT_w;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, ObjSegColor);
                                ObjSegType = os.FT_GR_ZU_ISX_T;
                            }
                            else
                            {
                                ObjSegColor = OKSpIsxZu;
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpIsxZu_w;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, ObjSegColor);
                                ObjSegType = os.FT_GR_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            // CZU segments share the legend types uoGrIsxT and uoGrIsx with
                            // ordinary ones. They differ only in colour, line type and ObjSegType.
                            if (segment.Enough)
                            {
                                ObjSegColor = OKSpIsxCZuT;
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpIsxCZuT_w;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, ObjSegColor);
                                ObjSegType = os.FT_GR_CZU_ISX_T;
                            }
                            else
                            {
                                ObjSegColor = OKSpIsxCZu;
                                
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpIsxCZu_w;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, ObjSegColor);
                                ObjSegType = os.FT_GR_CZU_ISX_N;
                            }
                        }
                    }
                    else
                    {
                        // The planned branch repeats the same tests with the Pro colours, the Pro
                        // line types and the Pro legend types.
                        geomContourItem contour_1 = geomContourItem.GetContourByPoint(segment.segBegPointId,"");
                        geomContourType contype1 = geomContourType.Point;
                        if (contour_1 != null) contype1 = contour_1.cnTypeContour;

                        if (contype1 == geomContourType.Down)
                        {
                            ObjSegIndex = 84;
                            ObjSegColor = OKSpProGRVnes;
                            ObjSegLabelColor = OKSpProGRVut;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, ObjSegColor);
                        }
                        else if (contype1 == geomContourType.Up)
                        {
                            ObjSegIndex = 85;
                            ObjSegColor = OKSpProGRPovV;
                            ObjSegLabelColor = OKSpProGRPovN;
                            uo.SetUseAndColor(UslObozType.uoGrUpPro, ObjSegColor);
                        }
                        else if (!segment.CZU)
                        {
                            if (segment.Enough)
                            {
                                ObjSegColor = OKSpProZuT;
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpProZuT_w;
                                uo.SetUseAndColor(UslObozType.uoGrProT, ObjSegColor);
                                ObjSegType = os.FT_GR_ZU_PRO_T;
                            }
                            else
                            {
                                ObjSegColor = OKSpProZu;
                                
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpProZu_w;
                                uo.SetUseAndColor(UslObozType.uoGrPro, ObjSegColor);
                                ObjSegType = os.FT_GR_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (segment.Enough)
                            {
                                ObjSegColor = OKSpProCZuT;
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpProCZuT_w;
                                uo.SetUseAndColor(UslObozType.uoGrProT, ObjSegColor);
                                ObjSegType = os.FT_GR_CZU_PRO_T;
                            }
                            else
                            {
                                ObjSegColor = OKSpProCZu;
                                ObjSegLabelColor = ObjSegColor;
                                ObjSegIndex = OKSpProCZu_w;
                                uo.SetUseAndColor(UslObozType.uoGrPro, ObjSegColor);
                                ObjSegType = os.FT_GR_CZU_PRO_N;
                            }
                        }
                    }

                    // ObjSegIndex is either a line type read from the settings or 84 or 85. The
                    // same value is then used as the contour style for the segment.
                    OBC = new ObjContur(ObjSegColor, ObjSegIndex);
                    OBC.X.Add(segment.BegX);
                    OBC.Y.Add(segment.BegY);
                    OBC.X.Add(segment.EndX);
                    OBC.Y.Add(segment.EndY);
                    DM.objContur.Add(OBC);
                    // On the object-land view DM is built but not added. AddLineObject receives
                    // the four coordinates directly, and no length label is written.
                    if (flUseOL)
                    {
                        _formGeomOL.ObjectLand.AddLineObject(ObjSegType, ObjSegNameOKS, string.Empty, segment.BegX, segment.BegY, segment.EndX, segment.EndY);
                    }
                    else if (flGeomMapInfo)
                    {
                        // The segment length is written as a label at the segment midpoint; for
                        // example (0,0)-(6,8) gives "10" placed at (3,4).
                        string los = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
                        // On the KDFormDocMapG view the segment goes to objMapData. Its length
                        // label is drawn in ObjSegLabelColor, which for Down and Up segments
                        // differs from the line colour.
                        KDFormDocMapG.objMapData.objRegion.Add(DM);
                        KDFormDocMapG.SetLabelPromer(los, ObjSegLabelColor, (segment.BegX + segment.EndX) / 2, (segment.BegY + segment.EndY) / 2, false);
                    }
                    else
                    {
                        // The plain view repeats the same steps on its mapControl, with the same
                        // length text at the same midpoint.
                        string los = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(DM);
                        KDFormDocMapVG.mapControl.SetLabelPromer(los, ObjSegLabelColor, (segment.BegX + segment.EndX) / 2, (segment.BegY + segment.EndY) / 2, false);
                    }
                }
                

                ////печать точек
                foreach (geomPointItem point in _points)
                {
                    // Every branch of the palette choice below sets both strings, so their empty
                    // starting values never reach a map.
                    string ptFontFamily = string.Empty;
                    string ObjpntNameOKS = string.Empty;

                    Color pntColor;
                    Color pntLabelColor;

                    // gContColor and gContLabelColor start as black. They are replaced only for
                    // Objects contours of type Down, Up or Point, the same cases that move
                    // pntIndex to 84, 85 or 86.
                    Color gContColor = Color.Black;
                    Color gContLabelColor = Color.Black;
                    int pntIndex, pntIndex2;

                    // The contour is looked up by point id. A point without a contour counts as
                    // Usual and Point, so it never takes the 84 to 86 override.
                    geomContourItem contour_1 = geomContourItem.GetContourByPoint(point.Id,"");
                    geomContourVid contvid = geomContourVid.Usual;
                    if (contour_1 != null) contvid = contour_1.cnVidContour;
                    geomContourType contype = geomContourType.Point;
                    if (contour_1 != null) contype = contour_1.cnTypeContour;

                    // For points the palette choice comes first, from existing versus planned,
                    // then CZU, then Enough. pntIndex2 keeps that settings-based point type before
                    // a contour of kind Objects replaces pntIndex with 84, 85 or 86.
                    if ((point.pntStatus & geomPointStatus.gmrObject) == geomPointStatus.gmrObject)
                    {
                        if (!point.CZU)
                        {
                            if (point.pntEnough)
                            {
                                pntColor = OKSpIsxZuPT;
                                pntLabelColor = OKStIsxZuPT;
                                pntIndex = OKSpIsxZuPT_w;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, pntColor);
                                ptFontFamily = os.FT_PT_ZU_ISX_T;
                                ObjpntNameOKS = os.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                pntColor = OKSpIsxZuP;
                                pntLabelColor = OKStIsxZuP;
                                pntIndex = OKSpIsxZuP_w;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, pntColor);
                                ptFontFamily = os.FT_PT_ZU_ISX_N;
                                ObjpntNameOKS = os.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (point.pntEnough)
                            {
                                pntColor = OKSpIsxCZuPT;
                                pntLabelColor = OKStIsxCZuPT;
                                pntIndex = OKSpIsxCZuPT_w;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, pntColor);
                                ptFontFamily = os.FT_PT_CZU_ISX_T;
                                ObjpntNameOKS = os.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                pntColor = OKSpIsxCZuP;
                                pntLabelColor = OKStIsxCZuP;
                                pntIndex = OKSpIsxCZuP_w;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, pntColor);
                                ptFontFamily = os.FT_PT_CZU_ISX_N;
                                ObjpntNameOKS = os.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }
                        // For example, an existing, non-CZU, Enough point with OKSpIsxZuPT_w of 6
                        // on a Down contour of kind Objects ends with pntIndex 84 and pntIndex2 6.
                        pntIndex2 = pntIndex;
                        if (contvid == geomContourVid.Objects)
                        {
                            if (contype == geomContourType.Down)
                            {
                                gContColor = OKSpIsxGRVnes;
                                gContLabelColor = OKSpIsxGRVut;
                                pntIndex = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, gContColor);
                            }
                            // These are separate if statements rather than else-if, but contype
                            // holds one value, so at most one of them applies.
                            if (contype == geomContourType.Up)
                            {
                                gContColor = OKSpIsxGRPovV;
                                gContLabelColor = OKSpIsxGRPovN;
                                pntIndex = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, gContColor);
                            }
                            // A point contour of kind Objects uses index 86 with black here and
                            // red in the planned branch below. Any other contour type leaves
                            // pntIndex as the type from the settings.
                            if (contype == geomContourType.Point)
                            {
                                Color color4 = Color.Black;
                                gContLabelColor = Color.Black;
                                gContColor = color4 = gContLabelColor;
                                pntIndex = 86;
                            }
                        }
                    }
                    else
                    {
                        if (!point.CZU)
                        {
                            if (point.pntEnough)
                            {
                                pntColor = OKSpProZuPT;
                                pntLabelColor = OKStProZuPT;
                                pntIndex = OKSpProZuPT_w;
                                uo.SetUseAndColor(UslObozType.uoPointProT, pntColor);
                                ptFontFamily = os.FT_PT_ZU_PRO_T;
                                ObjpntNameOKS = os.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                pntColor = OKSpProZuP;
                                pntLabelColor = OKStProZuP;
                                pntIndex = OKSpProZuP_w;
                                uo.SetUseAndColor(UslObozType.uoPointPro, pntColor);
                                ptFontFamily = os.FT_PT_ZU_PRO_N;
                                ObjpntNameOKS = os.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (point.pntEnough)
                            {
                                pntColor = OKSpProCZuPT;
                                pntLabelColor = OKStProCZuPT;
                                pntIndex = OKSpProCZuPT_w;
                                uo.SetUseAndColor(UslObozType.uoPointProT, pntColor);
                                ptFontFamily = os.FT_PT_CZU_PRO_T;
                                ObjpntNameOKS = os.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                pntColor = OKSpProCZuP;
                                pntLabelColor = OKStProCZuP;
                                pntIndex = OKSpProCZuP_w;
                                uo.SetUseAndColor(UslObozType.uoPointPro, pntColor);
                                ptFontFamily = os.FT_PT_CZU_PRO_N;
                                ObjpntNameOKS = os.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }
                        pntIndex2 = pntIndex;
                        if (contvid == geomContourVid.Objects)
                        {
                            if (contype == geomContourType.Down)
                            {
                                gContColor = OKSpProGRVnes;
                                gContLabelColor = OKSpProGRVut;
                                pntIndex = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, gContColor);
                            }
                            if (contype == geomContourType.Up)
                            {
                                gContColor = OKSpProGRPovV;
                                gContLabelColor = OKSpProGRPovN;
                                pntIndex = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, gContColor);
                            }
                            if (contype == geomContourType.Point)
                            {
                                Color color4 = Color.Red;
                                gContLabelColor = Color.Red;
                                gContColor = color4 = gContLabelColor;
                                pntIndex = 86;
                            }
                        }
                    }
                    // DM starts with an empty name and -1L. Its name and ID are set only after the
                    // deleted check further down.
                    DM = new DocMapObject(string.Empty, -1L, pntIndex);
                    // For the contour indexes 84 to 86, a second object with the settings-based
                    // style (pntIndex2) and the point colours is added first. The main object
                    // below then takes the contour colour gContColor through pntColor, so two
                    // symbols are drawn at the same place.
                    switch (pntIndex)
                    {
                        case 84:
                        case 85:
                        case 86:
                            // Radius is taken from the point only for these three indexes; other
                            // point objects keep the DocMapObject default.
                            DM.Radius = point.pntRadius;
                            DocMapObject objz = new DocMapObject(string.Empty, -1L, pntIndex2);
                            // The extra contour uses the point's own colours, pntColor and
                            // pntLabelColor, before pntColor is replaced at the end of this case.
                            ObjContur zaraza = new ObjContur(pntColor, 2, pntLabelColor, point);
                            zaraza.X.Add(point.pntX);
                            zaraza.Y.Add(point.pntY);
                            // Whichever branch runs, objz ends with an empty name and the point id
                            // cast to int as its ID.
                            objz.ID = -1;
                            objz.Name = "";
                            if (point.pntIsDel)
                            {
                                objz.Name = "";
                                objz.ID = (int)point.Id;
                            }
                            else
                            {
                                objz.ID = (int)point.Id;
                            }

                            zaraza.Color = pntColor;
                            zaraza.ColorLabel = pntLabelColor;
                            objz.objContur.Add(zaraza);
                            // On the object-land view the extra symbol is added as a point object
                            // with empty text. The same point is added again at the end of the
                            // loop with its number, with the same styles unless the deleted branch
                            // changes ObjpntNameOKS.
                            if (flUseOL)
                                _formGeomOL.ObjectLand.AddPointObject(ptFontFamily, ObjpntNameOKS, string.Empty, point.pntX, point.pntY);
                            else if (flGeomMapInfo)
                            {
                                KDFormDocMapG.objMapPoint.objRegion.Add(objz);
                            }
                            else
                            {
                                KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(objz);
                            }
                            // From here pntColor holds the contour colour, so the main contour and
                            // the deleted legend call use it, while pntLabelColor stays the
                            // point's label colour. For an existing Down point, the extra symbol
                            // keeps the settings colour and the main symbol takes OKSpIsxGRVnes.
                            pntColor = gContColor;
                            break;
                    }

                    // The four-argument ObjContur also receives the point item itself, as the
                    // extra contour above does.
                    OBC = new ObjContur(pntColor, 2, pntLabelColor, point);
                    OBC.X.Add(point.pntX);
                    OBC.Y.Add(point.pntY);

                    // ID stays -1 for deleted existing points and is otherwise replaced by the
                    // point id cast to int.
                    DM.ID = -1;

                    // pntNumViewKKR_ZU is the text shown for the point. It is used either as the
                    // map object's name or as a separate deleted label.
                    string pointNumViewKKR = point.pntNumViewKKR_ZU;


                    // An existing point marked as deleted is given no name on the map object and
                    // has its number drawn as a separate label with the deleted flag. The
                    // object-land view writes no separate label here; the number is passed with
                    // the point at the end of this loop.
                    if (point.pntIsDel && (point.pntStatus & geomPointStatus.gmrObject) == geomPointStatus.gmrObject)
                    {
                        // The deleted legend type gets pntColor, which for indexes 84 to 86 is
                        // already the contour colour.
                        uo.SetUseAndColor(UslObozType.uoPointIsxDel, pntColor);
                        // The deleted text style replaces ObjpntNameOKS and reaches only the
                        // object-land AddPointObject call at the end of this loop.
                        ObjpntNameOKS = os.FT_TEXT_ZU_ISX_DEL;

                        if (flUseOL)
                        {

                        }
                        else if (flGeomMapInfo)
                        {
                            // The KDFormDocMapG label takes no id, while the plain view's call
                            // also passes point.Id. Both pass true as the last argument.
                            KDFormDocMapG.SetLabelMap(pointNumViewKKR, pntLabelColor, point.pntX, point.pntY, true); ;
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(point.Id, pointNumViewKKR, pntLabelColor, point.pntX, point.pntY, true);
                    }
                    else
                    {
                        // Planned points marked as deleted also land here, because the deleted
                        // branch needs both the deleted flag and gmrObject.
                        DM.Name = pointNumViewKKR;
                        DM.ID = (int)point.Id;
                    }

                    OBC.Color = pntColor;
                    OBC.ColorLabel = pntLabelColor;
                    DM.objContur.Add(OBC);

                    // Each view gets the main point object once here. The object-land call passes
                    // the number text as its third argument, which is how that view receives the
                    // number of a deleted point.
                    if (flUseOL)
                        _formGeomOL.ObjectLand.AddPointObject(ptFontFamily, ObjpntNameOKS, pointNumViewKKR, point.pntX, point.pntY);
                    else if (flGeomMapInfo)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(DM);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(DM);
                }

                //печать границ и контуров
                //если не печатаются все границы, то печатать контуры входящих/отмежёвываемых и исходных ЗУ + печатать все частные контуры, которые пересекаются с печатаемыми
                foreach (ALLObjectInfoItem parcel in arrObjSel)
                {
                    //печать контуров ЗУ образуемых
                    bool flDel;
                    // parc1 and flCPt come out of FindFromSource. flCPt is forwarded as the last
                    // argument of the plain view labels for non-matching parcels, and parc1 is
                    // read only in the matching branch.
                    ALLObjectInfoItem parc1;
                    bool flCPt;
                    // A parcel that is not found among the source parcels is labelled with its own
                    // vellenixl number and, when it has more than one contour, with each contour
                    // number. flDel chooses the existing or the planned label style.
                    if (!FindFromSource(parcel, _dictSrcParcel.Values, out flDel, out parc1, out flCPt))
                    {
                        // The parcel label is placed at the parcel's CenterX and CenterY.
                        double _x = parcel.CenterX,
                        _y = parcel.CenterY;

                        // Parcels without their own points are not labelled at all. This rule also
                        // applies to source parcels and to parts below.
                        if (geomPointItem.GetObjectPoints(parcel.Id, true).Length != 0)
                        {
                            if (!flDel)
                            {
                                // Planned and existing parcel labels share the tKNZU colour. They
                                // differ in legend type, uoZuPro or uoZuIsx, and in the
                                // object-land text style.
                                uo.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                // Plain view parcel labels take the negated parcel id as their
                                // first argument, so parcel 15 is passed as -15. The KDFormDocMapG
                                // view takes no id.
                                if (flUseOL)
                                {
                                    _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_ZU_PRO, GetKN1(parcel.oksVellenixlNumber), _x, _y);
                                }
                                else if (flGeomMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _x, _y, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-(long)parcel.Id, GetKN1(parcel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _x, _y, false, flCPt);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                if (flUseOL)
                                {
                                    _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_ZU_ISX, GetKN1(parcel.oksVellenixlNumber), _x, _y);
                                }
                                else if (flGeomMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _x, _y, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-(long)parcel.Id, GetKN1(parcel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _x, _y, false, flCPt);
                            }

                            // The contour list is read by parcel id, the Zu object type and the
                            // parcel's GetKN1 number text.
                            geomContourItem[] conturs = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.Zu, GetKN1(parcel.oksVellenixlNumber));
                            geomContourItem contur;
                            // Contour numbers are written only when a parcel has two or more
                            // contours; a parcel with one contour is labelled by its vellenixl
                            // number alone.
                            if (conturs.Length > 1)
                            {
                                for (int i = 0; i < conturs.Length; i++)
                                {
                                    contur = (geomContourItem)conturs[i];
                                    if (!flDel)
                                    {
                                        // Plain view contour labels pass Int32.MinValue as the id
                                        // rather than a negated id, in both the planned and
                                        // existing branches.
                                        uo.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                        if (flUseOL)
                                        {
                                            // Each contour label is placed at the contour's own
                                            // centre rather than the parcel centre. cnNumberView1
                                            // receives the total contour count.
                                            _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_ZU_PRO, contur.cnNumberView1(conturs.Length), contur.CenterX, contur.CenterY);
                                        }
                                        else if (flGeomMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), contur.CenterX, contur.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)Int32.MinValue, contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Red), contur.CenterX, contur.CenterY, false, flCPt);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                        if (flUseOL)
                                        {
                                            _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_ZU_ISX, contur.cnNumberView1(conturs.Length), contur.CenterX, contur.CenterY);
                                        }
                                        else if (flGeomMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), contur.CenterX, contur.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)Int32.MinValue, contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), contur.CenterX, contur.CenterY, false, flCPt);//иначе в дубликат пойдет
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //печать конутров частных отмежёвываемых участков
                        geomContourItem[] conturs = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.Zu, GetKN1(parcel.oksVellenixlNumber));
                        // Both lists are read the same way, by id, Zu and GetKN1 text: one list
                        // for this parcel and one for the matching source parcel parc1.
                        geomContourItem[] parc1_conturs;

                        // A parcel that matches a source parcel has only those contours labelled
                        // whose record number does not occur among the source parcel's contours.
                        // parc1 is dereferenced here without a null check, so FindFromSource must
                        // set it whenever it returns true.
                        parc1_conturs = geomContourItem.GetContourList(parc1.Id, geomContourTypeObject.Zu, GetKN1(parc1.oksVellenixlNumber));
                        if (conturs.Length > 1)
                        {
                            foreach (geomContourItem contur in conturs)
                            {
                                bool bDel = false;
                                foreach (geomContourItem contur1 in parc1_conturs)
                                {
                                    // For example, if this parcel's contours have record numbers
                                    // 1, 2 and 3 and parc1's have 1 and 2, only contour 3 is
                                    // labelled. The inner loop does not stop at a match.
                                    if (contur.cnNumberRecord == contur1.cnNumberRecord) bDel = true;
                                }

                                if (!bDel)
                                {
                                    if (!flDel)
                                    {
                                        // In this branch the label colour is read from okstKNZUP
                                        // with red for planned contours, and from okstKNZU with
                                        // black for existing ones. Non-matching parcels use tKNZU
                                        // instead.
                                        uo.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (flUseOL)
                                        {
                                            _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_ZU_PRO, contur.cnNumberView1(conturs.Length), contur.CenterX, contur.CenterY);
                                        }
                                        else if (flGeomMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), contur.CenterX, contur.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)Int32.MinValue, contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), contur.CenterX, contur.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (flUseOL)
                                        {
                                            _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_ZU_ISX, contur.cnNumberView1(conturs.Length), contur.CenterX, contur.CenterY);
                                        }
                                        else if (flGeomMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), contur.CenterX, contur.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)Int32.MinValue, contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), contur.CenterX, contur.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    //печать контуров частей ЗУ (только для образуемых)
                    foreach (ALLObjPartInfoItem part in parcel.GetPartList())
                    {
                        // The part loop runs for every selected parcel, whether or not the parcel
                        // itself matched a source parcel.
                        bool flPartCPt;
                        // Parts found in a source parcel are skipped here; flPartCPt chooses the
                        // planned or the existing label style for the rest.
                        if (!FindPartFromSource(part, _dictSrcParcel.Values, out flPartCPt))
                        {
                            if (geomPointItem.GetObjectPartPoints(part.Id, true).Length != 0)
                            {
                                if (!flPartCPt)
                                {
                                    // Planned parts take legend type uoCZuPro and existing ones
                                    // uoCZuIsx, both with the tKNCZU colour. Plain view part
                                    // labels pass the negated part id.
                                    uo.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black));
                                    if (flUseOL)
                                    {
                                        // The part label is the parcel's GetKN1 text, a slash and
                                        // the part record number; for example "12" and record 3
                                        // give "12/3". It is placed at the part's centre.
                                        _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_CZU_PRO, GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, part.CenterX, part.CenterY);
                                    }
                                    else if (flGeomMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), part.CenterX, part.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-(long)part.Id, GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), part.CenterX, part.CenterY, false);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black));
                                    if (flUseOL)
                                    {
                                        _formGeomOL.ObjectLand.AddTextObject(os.FT_TEXT_CZU_ISX, GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, part.CenterX, part.CenterY);
                                    }
                                    else if (flGeomMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), part.CenterX, part.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-(long)part.Id, GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), part.CenterX, part.CenterY, false);
                                }
                            }
                        }
                    }
                }

                //печать контуров ЗУ исходных
                foreach (ALLObjectInfoItem parcel in _dictSrcParcel.Values)
                {
                    // Every source parcel with its own points is labelled as existing, with legend
                    // type uoZuIsx, at its centre. These labels come in addition to any labels
                    // written for the selected parcels above.
                    double _x = parcel.CenterX,
                            _y = parcel.CenterY;
                    if (geomPointItem.GetObjectPoints(parcel.Id, true).Length != 0)
                    {
                        // On the plain view, source parcel and part labels pass true as the final
                        // argument. Selected parcels pass flCPt there, or omit the argument.
                        uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                        if (flUseOL)
                        {
                            string zs = flDeleted ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_ZU_ISX;
                            _formGeomOL.ObjectLand.AddTextObject(zs, GetKN1(parcel.oksVellenixlNumber), _x, _y);
                        }
                        else if (flGeomMapInfo)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _x, _y, flDeleted);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap(-(long)parcel.Id, GetKN1(parcel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), _x, _y, flDeleted, true);

                        geomContourItem[] conturs = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.Zu, GetKN1(parcel.oksVellenixlNumber));
                        geomContourItem contur;
                        if (conturs.Length > 1)
                        {
                            for (int i = 0; i < conturs.Length; i++)
                            {
                                contur = (geomContourItem)conturs[i];
                                uo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));
                                if (flUseOL)
                                {
                                    string ss2 = flDeleted ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_ZU_ISX;
                                    _formGeomOL.ObjectLand.AddTextObject(ss2, contur.cnNumberView1(conturs.Length), contur.CenterX, contur.CenterY);
                                }
                                else if (flGeomMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), contur.CenterX, contur.CenterY, flDeleted);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap((long)Int32.MinValue, contur.cnNumberView1(conturs.Length), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), contur.CenterX, contur.CenterY, flDeleted, true);
                            }
                        }
                    }

                    //печать контуров частей ЗУ исходных
                    foreach (ALLObjPartInfoItem part in parcel.GetPartList())
                    {
                        // Every part of a source parcel that has its own points is labelled in the
                        // existing style. No FindPartFromSource test applies here.
                        if (geomPointItem.GetObjectPartPoints(part.Id, true).Length != 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black));
                            if (flUseOL)
                            {
                                string stss = flDeleted ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_CZU_ISX;
                                _formGeomOL.ObjectLand.AddTextObject(stss, GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, part.CenterX, part.CenterY);
                            }
                            else if (flGeomMapInfo)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), part.CenterX, part.CenterY, flDeleted);
                            }
                            else KDFormDocMapVG.mapControl.SetLabelMap(-(long)part.Id, GetKN1(parcel.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU"), Color.Black), part.CenterX, part.CenterY, flDeleted, true);
                        }
                    }
                }
                String FORMAT;
                String SHEET;

                // A FistPageNum of zero gives an empty page format string; any other value is
                // passed on as its decimal text.
                if (FistPageNum == 0)
                {
                    FORMAT = "";
                }
                else
                    FORMAT = FistPageNum.ToString();

                // SHEET stays empty, so the page text passed on is just PageNum's decimal text;
                // for example PageNum 5 gives "5".
                SHEET = "";

                // FormatPrint is read from the form after the dialog closes. The object-land and
                // plain views use ReturnMap.Format, and the KDFormDocMapG view uses FormatSize.
                int FormatPrint;
                //если производится печать через встроенный картографический просмотр информации
                if (flUseOL)
                {
                    _formGeomOL.Text = "Настройка печати - Схема геодезических построений";
                    // _mp.UO is handed both to the form as PrintUO and to each insertion call,
                    // alongside uo.
                    _formGeomOL.PrintUO = _mp.UO;
                    // The dialog is modal, and only DialogResult.OK leads to insertion. Any other
                    // result returns false with nothing inserted.
                    if (_formGeomOL.ShowDialog() == DialogResult.OK)
                    {
                        FormatPrint = _formGeomOL.ReturnMap.Format;
                        int Iii = 0;
                        bool FMarkBeg = markbeg;
                        // Each returned map file becomes one inserted image, named POSTROENIE
                        // followed by the index, an underscore and a 1-based counter; for example
                        // index 2 with three files gives POSTROENIE2_1 to POSTROENIE2_3. markbeg
                        // is passed only with the first image, and the last-file flag is true only
                        // with the final one.
                        foreach (string s in _formGeomOL.ReturnMap.File)
                        {
                            Iii++;
                            // The object-land view passes markend as given, while both other views
                            // always pass true.
                            this.DOCX_GeoBuildingPlan_NMPConstruction(document, FormatPrint, _formGeomOL.PathMapLocal, s, FORMAT, PageNum.ToString() + SHEET, System.Convert.ToString(_formGeomOL.MapScale), dir, "POSTROENIE" + 
                                index.ToString() + "_" 
                                + Iii.ToString(), uo, _formGeomOL.ReturnMap.File.Count > 1, Iii, _mp.UO, FMarkBeg,markend,last, _formGeomOL.ReturnMap.File.Count == Iii,eonnum);
                            FMarkBeg = false;
                        }
                        // An OK with an empty file list inserts nothing and still returns true.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (flGeomMapInfo)
                {
                    // FormatEdit, Text, Used, ReturnMap and PrintUO are all set before ShowDialog,
                    // so they are in place when the dialog opens.
                    this.KDFormDocMapG.FormatEdit = true;
                    this.KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    this.KDFormDocMapG.Used = false;
                    // A fresh ReturnMap is set before the dialog is shown, so the files listed
                    // afterwards come only from this dialog.
                    this.KDFormDocMapG.ReturnMap = new ImageMapFile();

                    this.KDFormDocMapG.PrintUO = _mp.UO;

                    if (this.KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        FormatPrint = this.KDFormDocMapG.FormatSize;
                        int Iii = 0;
                        bool FMarkBeg = markbeg;
                        foreach (string s in KDFormDocMapG.ReturnMap.File)
                        {
                            Iii++;
                            // The MapInfo view takes the scale for each file from ReturnMap.Scale
                            // at the same position. Scale must therefore have at least as many
                            // entries as File.
                            this.DOCX_GeoBuildingPlan_NMPConstruction(document, FormatPrint, this.KDFormDocMapG.KDMapInfo.PathMapLocal, s, FORMAT, PageNum.ToString() + SHEET, this.KDFormDocMapG.ReturnMap.Scale[Iii - 1], dir, "POSTROENIE" + 
                                index.ToString() + "_" + Iii.ToString(), uo, this.KDFormDocMapG.ReturnMap.File.Count > 1, Iii, _mp.UO,FMarkBeg,true,last,KDFormDocMapG.ReturnMap.File.Count == Iii,eonnum);
                            FMarkBeg = false;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                //основной вид
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    // The LabelSetup loaded from FileBase at the start is given to the plain view
                    // only here, right before its dialog.
                    KDFormDocMapVG.mapControl.LSetup = ls;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    
                    // The object id is set only when exactly one object is selected.
                    if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    // On OK the format comes from the mapControl's ReturnMap and the map path from
                    // the form's own PathMapLocal.
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        FormatPrint = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int Iii = 0;
                        bool FMarkBeg = markbeg;
                        foreach (string s in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            Iii++;
                            // The plain view passes its single MapScale as text for every file, as
                            // the object-land view does, rather than a per-file scale.
                            this.DOCX_GeoBuildingPlan_NMPConstruction(document, FormatPrint, this.KDFormDocMapVG.PathMapLocal, s, FORMAT, PageNum.ToString() + SHEET, System.Convert.ToString(this.KDFormDocMapVG.MapScale), dir,
                                "POSTROENIE" + index.ToString() + "_"
                            + Iii.ToString(), uo, this.KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1, Iii, _mp.UO, FMarkBeg, true,last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == Iii,eonnum);
                            FMarkBeg = false;
                        }
                        // The return happens inside the try block, so the finally block below
                        // still runs and may dispose the form that produced the images.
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
                // Only exceptions raised inside the try block arrive here. The user sees the
                // message with ex.Message and the method returns false. Images inserted before the
                // failure are not removed by this method.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                // The MapInfo view form is always disposed and cleared after this call, whether
                // the dialog was confirmed, cancelled or an exception was thrown.
                if (KDFormDocMapG != null)
                {
                    if (KDFormDocMapG != null)
                    {
                        KDFormDocMapG.Dispose();
                    }
                    KDFormDocMapG = null;
                }
                // The plain view form is kept alive for reuse only when it exists, the Tabl11 flag
                // is set, index is zero and no filter is in use. In every other case it is
                // disposed and cleared here, so a later call on a cleared field must create a new
                // form first.
                if (((KDFormDocMapVG != null) && !_mp.Tabl11) || index != 0 || bUseFilter)
                {
                    if (KDFormDocMapVG != null)
                    {
                        KDFormDocMapVG.Dispose();
                    }
                    KDFormDocMapVG = null;
                }
            }
        }
    }
}
