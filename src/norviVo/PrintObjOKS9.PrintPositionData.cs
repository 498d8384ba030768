/*
 * Draws a location scheme for the selected buildings and inserts the resulting map pages into a
 * DocX document, as part of the partial class PrintObjOKS9. Data flows in one direction: the
 * shared _points and _segments fields are rebuilt from arrObjSel, then every segment, point,
 * fragment segment and text label is styled and handed to whichever of three renderers is active.
 * Along the way an UslOboz collects which legend entries were used and in which colour. The
 * renderer's print setup dialog is then shown. On OK, each map image file it returns is passed
 * with that legend to DOCX_GeoBuildingPlan_NMP1 as one document page. The method depends on class
 * fields shared with its helpers: _points, _segments, _segmentszu and _dictSrcParcel, which must
 * be filled in the order used below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Novacode;
using alvaVel;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Builds one location scheme page set for the selected buildings and inserts it into the
        /// document. Exactly one of three renderers is used. The object-land renderer is chosen
        /// when GetUseObjectLand is set, MapInfo when CheckMapInfo holds, otherwise the built-in
        /// map control. Returns true only when the print setup dialog is confirmed with OK. It
        /// returns false on cancel or on any exception, after showing the error to the user.
        /// arrObjSel must hold at least one item, because its first element supplies the label
        /// setup path and the server directory.
        /// </summary>
        public bool DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, string template,
            ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index,
            bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            #region init

            bool AllSrc = _mp.AllSrc;

            // uo is filled only through SetUseAndColor calls during drawing. It is then handed
            // unchanged to every inserted page, so the legend printed on a page reflects
            // everything drawn in this call, not just that page's area.
            UslOboz uo = new UslOboz(); //условные обозначения на карте

            // Both flags are read once into locals. Every later branch tests these locals rather
            // than asking again, so the renderer cannot switch part-way through the drawing and
            // the final dialog always matches the objects that were filled.
            bool cmi = garveRo.MI.CheckMapInfo();
            bool ol = garveRo.MI.GetUseObjectLand();
            bool isDel = false;
            
            // Both collections are fields shared across calls. They are cleared here so that
            // segments and points from a previous scheme are not drawn again before
            // InitPointsSegmentsMP refills them.
            _points.Clear();
            _segments.Clear();

            // Both the MapInfo form and the built-in form are constructed from arrObjSel whatever
            // the flags say. Only one of them is configured, filled and shown; the other is left
            // as constructed.
            garveRo._formGeomMI kdMI = new garveRo._formGeomMI(arrObjSel);
            garveRo._formGeom kd = new garveRo._formGeom(arrObjSel);
            garveRo.ObjectStyle objectStyle = new garveRo.ObjectStyle();

            // ol1 stays null unless ol is true, and every use of ol1 below sits behind a test of
            // ol, so the null value is never dereferenced.
            garveRo._formGeomOL ol1 = null;

            // The label setup file path is built from the first selected item's document directory
            // plus its parent Id and ".xml"; for a parent Id of 7 the file is "<doc dir>\7.xml".
            // This runs before the try block, so an empty arrObjSel throws here without the error
            // dialog. The object is only used by the built-in renderer.
            garveRo.LabelSetup labelsetup = new garveRo.LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + ((ALLBaseInfoItem)arrObjSel[0].FileParent).Id + ".xml", true);


            // The object-land check comes first, so it wins over MapInfo even when both are
            // available. Every later drawing step repeats this same ol, then cmi, then default
            // order.
            if (ol)
            {
                // The style must be loaded before _formGeomOL is built, because that form is given
                // objectStyle here and later draws with its FT_* names.
                SetObjectStyleFromBase(objectStyle);
                ol1 = new garveRo._formGeomOL(arrObjSel[0].FileParent.flDir, objectStyle);
                ol1.Preview = true;
            }
            else if (cmi)
            {
                // All MapInfo settings are applied before any region or label is added, and the
                // same kdMI instance then receives every region and label for this scheme.
                kdMI._server = arrObjSel[0].FileParent.flDir;
                kdMI.VisibleGrid = false;
                kdMI.MapSize = 4;
                kdMI.SXM = true;
            }
            else
            {
                // For the built-in renderer only the server path and the preview flag are set
                // here; the title, label setup and return map are assigned just before its dialog
                // is shown.
                kd.PathServer = arrObjSel[0].FileParent.flDir;
                kd.mapControl._preview = true;
            }
            // Any exception raised while building geometry, adding map objects, showing a dialog
            // or inserting pages ends in the catch block, which reports it and returns false. The
            // finally block runs on every exit, including the returns inside this block.
            try
            {
                #region -- точки и границы

                // Parcel links must exist before the points and segments are built, and before
                // FindFromSource reads _dictSrcParcel further down.
                InitLinksParcel(arrObjSel); // сформировать ссылки на зу
                // _points and _segments are only read by the loops below, so this call must stay
                // ahead of them. Passing true and the full selection makes the scheme cover every
                // selected building at once.
                InitPointsSegmentsMP(true, arrObjSel);
                #endregion

                #region -- объекты
                // docMapObj and contur are shared by all the loops below. Each iteration assigns a
                // new instance before using it, so nothing carries over from one segment or point
                // to the next.
                garveRo.DocMapObject docMapObj;
                garveRo.ObjContur contur;
                // All line styles are read from SetupParams once, before any loop. Each pair gives
                // a colour and a line type for one kind of boundary, and each call is given a
                // default: Color.Black for the source (Isx) keys, Color.Red for the planned (Pro)
                // keys, and 1 for every line type.
                Color clrLine = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                int penLine = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);

                Color clrLineOther = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int penLineOther = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);

                Color clrLineCz = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int penLineCz = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);

                Color clrLineOtherCz = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int penLineOtherCz = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                Color clrLinePro = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int penLinePro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);

                Color clrLineOtherPro = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int penLineOtherPro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);

                Color clrLineProCz = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int penLineProCz = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);

                Color clrLineOtherProCz = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int penLineOtherProCz = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                Color clrLineKk = GetColorFromParam(SetupParams.GetValue("okspKK", true), Color.Black);
                int penLineKk = GetTypeLineFromParam(SetupParams.GetValue("okscbKK", true), 1);
                // These colours for collapsed contours are fixed rather than read from the
                // settings. Source collapsed-down lines use black, source collapsed-up lines blue,
                // and both planned collapsed kinds red.
                Color clrLine104 = Color.Black;
                Color clrLine105 = Color.Black;
                Color clrLine184 = Color.Red;
                Color clrLine185 = Color.Red;
                Color clrLine204 = Color.Blue;
                Color clrLine205 = Color.Blue;

                Color clrLine4184 = Color.Red;
                Color clrLine5185 = Color.Red;


                // Each point group reads three values: the symbol colour, the colour of the
                // point's number label, and the point type, with 6 as the default type. With that
                // default a point is drawn only if the collapsed-contour override below replaces
                // its type, or if the configured type is itself 84, 85 or 86.
                Color clrPoint = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                Color clrPointText = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int typePoint = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color clrPointOther = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color clrPointTextOther = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int typePointOther = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color clrPointCz = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color clrPointTextCz = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int typePointCz = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

                Color clrPointOtherCz = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color clrPointTextOtherCz = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int typePointOtherCz = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color clrPointPro = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color clrPointTextPro = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int typePointPro = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

                Color clrPointOtherPro = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color clrPointTextOtherPro = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int typePointOtherPro = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color clrPointProCz = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color clrPointTextProCz = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int typePointProCz = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);

                Color clrPointOtherProCz = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color clrPointTextOtherProCz = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int typePointOtherProCz = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);



                // Each boundary segment is styled independently of its neighbours, turned into its
                // own map object and sent to exactly one renderer.
                foreach (geomSegmentItem objSeg in _segments)
                {
                    string ol_obozn = string.Empty;
                    string ol_text = string.Empty;
                    // A new map object per segment means no two segments share a contour list, and
                    // each region added below holds exactly one contour.
                    docMapObj = new garveRo.DocMapObject("", -1, 1);
                    // Within this loop ol_text is the same for every segment; only ol_obozn, the
                    // style name used by the object-land renderer, depends on the branch taken.
                    ol_text = objectStyle.FT_TEXT_ZU_ISX;


                    // Every branch below assigns clr, _clr and pnLine. C# definite assignment
                    // requires this before the contour is built, so a new branch must set all
                    // three as well.
                    Color clr;
                    Color _clr;
                    int pnLine;
                    // A segment with the Del flag belongs to the source (existing) boundary, and
                    // any other segment to the planned one. Within each group, collapsed-down and
                    // collapsed-up contours get fixed colours and line types 84 and 85. Other
                    // segments are split by CZU (part) and Enough into four configured styles. The
                    // legend entry is marked used with the same colour that is drawn.
                    if ((objSeg.segStatus & geomSegmentStatus.Del) == geomSegmentStatus.Del)
                    {
                        // The style is chosen by the contour of the segment's begin point only;
                        // the end point is never looked up. A segment joining two contours is
                        // therefore drawn in the style of the contour it starts from.
                        geomContourItem con = geomContourItem.GetContourByPoint(objSeg.segBegPointId);
                        // A segment whose start point has no contour is treated as an ordinary
                        // contour.
                        geomContourType tCon = geomContourType.ctOrdinate;
                        if (con != null) tCon = con.cnTypeContour;
                        if (tCon == geomContourType.ctCollapsedDown)
                        {
                            // 84 and 85 are the collapsed-contour line types. The point loop
                            // checks the same values, together with 86, to decide which points are
                            // drawn at all.
                            pnLine = 84;
                            clr = clrLine104;
                            _clr = clrLine105;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, clr);
                        }

                        else if (tCon == geomContourType.ctCollapsedUp)
                        {
                            pnLine = 85;
                            clr = clrLine204;
                            _clr = clrLine205;
                            uo.SetUseAndColor(UslObozType.uoGrUpIsx, clr);
                        }
                        else
                        {
                            // Example: a source segment with CZU false and Enough true uses the
                            // colour from "okspIsxZuT" and the line type from "okscbIsxZuT", and
                            // marks uoGrIsxT. With CZU true and Enough false it uses "okspIsxCZu"
                            // and "okscbIsxCZu" and marks uoGrIsx. The CZU and non-CZU cases mark
                            // the same legend entries, each with its own colour.
                            if (!objSeg.CZU)
                            {
                                if (objSeg.Enough)
                                {
                                    clr = clrLine;
                                    _clr = clr;
                                    pnLine = penLine;
                                    uo.SetUseAndColor(UslObozType.uoGrIsxT, clr);
                                    ol_obozn = objectStyle.FT_GR_ZU_ISX_T;
                                }
                                else
                                {
                                    clr = clrLineOther;
                                    _clr = clr;
                                    pnLine = penLineOther;
                                    uo.SetUseAndColor(UslObozType.uoGrIsx, clr);
                                    ol_obozn = objectStyle.FT_GR_ZU_ISX_N;
                                }
                            }
                            else
                            {
                                if (objSeg.Enough)
                                {
                                    clr = clrLineCz;
                                    _clr = clr;
                                    pnLine = penLineCz;
                                    uo.SetUseAndColor(UslObozType.uoGrIsxT, clr);
                                    ol_obozn = objectStyle.FT_GR_CZU_ISX_T;
                                }
                                else
                                {
                                    clr = clrLineOtherCz;
                                    _clr = clr;
                                    pnLine = penLineOtherCz;
                                    uo.SetUseAndColor(UslObozType.uoGrIsx, clr);
                                    ol_obozn = objectStyle.FT_GR_CZU_ISX_N;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Planned segments repeat the source logic with the Pro settings and the
                        // planned legend entries. The contour lookup is repeated in this branch
                        // instead of being shared with the source branch.
                        geomContourItem con = geomContourItem.GetContourByPoint(objSeg.segBegPointId);
                        geomContourType tCon = geomContourType.ctOrdinate;
                        if (con != null) tCon = con.cnTypeContour;

                        // A planned collapsed-down segment takes the fixed red pair and line type
                        // 84 and marks uoGrDownPro, leaving ol_obozn empty as the source collapsed
                        // branches do.
                        if (tCon == geomContourType.ctCollapsedDown)
                        {
                            pnLine = 84;
                            clr = clrLine184;
                            _clr = clrLine185;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, clr);
                        }

                        else if (tCon == geomContourType.ctCollapsedUp)
                        {
                            pnLine = 85;
                            clr = clrLine4184;
                            _clr = clrLine5185;
                            uo.SetUseAndColor(UslObozType.uoGrUpPro, clr);
                        }
                        else
                        {
                            // Example: a planned segment with CZU true and Enough true uses
                            // "okspProCZuT" and "okscbProCZuT", marks uoGrProT and uses the
                            // FT_GR_CZU_PRO_T style in object-land. With defaults it is drawn red
                            // with line type 1.
                            if (!objSeg.CZU)
                            {
                                if (objSeg.Enough)
                                {
                                    clr = clrLinePro;
                                    _clr = clr;
                                    pnLine = penLinePro;
                                    uo.SetUseAndColor(UslObozType.uoGrProT, clr);
                                    ol_obozn = objectStyle.FT_GR_ZU_PRO_T;
                                }
                                else
                                {
                                    clr = clrLineOtherPro;
                                    _clr = clr;
                                    pnLine = penLineOtherPro;
                                    uo.SetUseAndColor(UslObozType.uoGrPro, clr);
                                    ol_obozn = objectStyle.FT_GR_ZU_PRO_N;
                                }
                            }
                            else
                            {
                                if (objSeg.Enough)
                                {
                                    clr = clrLineProCz;
                                    _clr = clr;
                                    pnLine = penLineProCz;
                                    uo.SetUseAndColor(UslObozType.uoGrProT, clr);
                                    ol_obozn = objectStyle.FT_GR_CZU_PRO_T;
                                }
                                else
                                {
                                    clr = clrLineOtherProCz;
                                    _clr = clr;
                                    pnLine = penLineOtherProCz;
                                    uo.SetUseAndColor(UslObozType.uoGrPro, clr);
                                    ol_obozn = objectStyle.FT_GR_CZU_PRO_N;
                                }
                            }
                        }
                    }


                    // Each boundary segment becomes its own two-vertex contour, (BegX, BegY) to
                    // (EndX, EndY), rather than one polyline per contour.
                    contur = new garveRo.ObjContur(clr, pnLine);
                    // Coordinates are added as X and Y lists in begin-then-end order; each list
                    // must receive exactly two values so that they stay paired.
                    contur.X.Add(objSeg.BegX);
                    contur.Y.Add(objSeg.BegY);
                    contur.X.Add(objSeg.EndX);
                    contur.Y.Add(objSeg.EndY);
                    // The map object is built even when the object-land renderer is active, where
                    // it is not used; only the routing below decides where the segment ends up.
                    docMapObj.objContur.Add(contur);
                    // Object-land receives raw coordinates plus style names. The MapInfo and
                    // built-in renderers receive the map object in their objMapData region list,
                    // which keeps segments apart from points, since points go to objMapPoint.
                    if (ol)
                    {
                        ol1.ObjectLand.AddLineObject(ol_obozn, ol_text, string.Empty, objSeg.BegX, objSeg.BegY, objSeg.EndX, objSeg.EndY);
                    }
                    else
                        if (cmi)
                        {
                            kdMI.objMapData.objRegion.Add(docMapObj);
                        }
                        else
                            kd.mapControl.objMapData.objRegion.Add(docMapObj);
                }

                // Points are styled with the same source or planned and CZU or Enough split as
                // segments. Only points of collapsed contours, or with a configured type of 84, 85
                // or 86, actually reach a renderer.
                foreach (geomPointItem objPt in _points)
                {
                    string ol_obozn = string.Empty;
                    string ol_text = string.Empty;

                    Color clr;
                    Color _clr;
                    int pnType;
                    // The contour is found by the point's own Id. When no contour exists, both the
                    // kind (vCon) and the type (tCon) fall back to ordinary values, so the
                    // collapsed override below cannot apply.
                    geomContourItem con = geomContourItem.GetContourByPoint(objPt.Id);
                    geomContourVid vCon = geomContourVid.cvOrdinate;
                    if (con != null) vCon = con.cnVidContour;
                    geomContourType tCon = geomContourType.ctOrdinate;
                    if (con != null) tCon = con.cnTypeContour;
                    // Point styling follows the same source/planned and CZU/Enough split as the
                    // segments. The collapsed-contour block after it overrides colour and type, so
                    // it must stay after the four-way choice.
                    if ((objPt.pntStatus & geomPointStatus.Delete) == geomPointStatus.Delete)
                    {
                        // Source points pick three things at once: symbol colour, label colour and
                        // type from the matching settings group, plus the object-land symbol and
                        // text style names. Example: CZU true and pntEnough false gives the
                        // "okspIsxCZuP", "okstIsxCZuP" and "okscbIsxCZuP" values and marks
                        // uoPointIsx.
                        if (!objPt.CZU)
                        {
                            if (objPt.pntEnough)
                            {
                                clr = clrPoint;
                                _clr = clrPointText;
                                pnType = typePoint;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, clr);
                                ol_obozn = objectStyle.FT_PT_ZU_ISX_T;
                                ol_text = objectStyle.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                clr = clrPointOther;
                                _clr = clrPointTextOther;
                                pnType = typePointOther;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, clr);
                                ol_obozn = objectStyle.FT_PT_ZU_ISX_N;
                                ol_text = objectStyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (objPt.pntEnough)
                            {
                                clr = clrPointCz;
                                _clr = clrPointTextCz;
                                pnType = typePointCz;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, clr);
                                ol_obozn = objectStyle.FT_PT_CZU_ISX_T;
                                ol_text = objectStyle.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                clr = clrPointOtherCz;
                                _clr = clrPointTextOtherCz;
                                pnType = typePointOtherCz;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, clr);
                                ol_obozn = objectStyle.FT_PT_CZU_ISX_N;
                                ol_text = objectStyle.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }

                        // For points of a collapsed contour the earlier choice is replaced. Down
                        // uses 84, up uses 85, and an ordinary contour type uses 86 with plain
                        // black (red for planned points further down). The legend is not marked
                        // for type 86.
                        if (vCon == geomContourVid.cvCollapsed)
                        {
                            // These three tests are independent ifs, but tCon holds one value, so
                            // at most one applies. A collapsed contour with any other type keeps
                            // the four-way choice made above.
                            if (tCon == geomContourType.ctCollapsedDown)
                            {
                                clr = clrLine104;
                                _clr = clrLine105;
                                pnType = 84;
                                // The legend entry for collapsed-down contours is marked again
                                // here with the same colour the segment loop uses, so marking it
                                // twice leaves the legend consistent.
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, clr);

                            }
                            if (tCon == geomContourType.ctCollapsedUp)
                            {
                                clr = clrLine204;
                                _clr = clrLine205;
                                pnType = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, clr);
                            }
                            if (tCon == geomContourType.ctOrdinate)
                            {
                                clr = Color.Black;
                                _clr = Color.Black;
                                pnType = 86;
                            }
                        }
                    }
                    else
                    {
                        // Planned points mirror the source branch using the Pro settings, the
                        // planned legend entries and the PRO style names.
                        if (!objPt.CZU)
                        {
                            if (objPt.pntEnough)
                            {
                                clr = clrPointPro;
                                _clr = clrPointTextPro;
                                pnType = typePointPro;
                                uo.SetUseAndColor(UslObozType.uoPointProT, clr);
                                ol_obozn = objectStyle.FT_PT_ZU_PRO_T;
                                ol_text = objectStyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                clr = clrPointOtherPro;
                                _clr = clrPointTextOtherPro;
                                pnType = typePointOtherPro;
                                uo.SetUseAndColor(UslObozType.uoPointPro, clr);
                                ol_obozn = objectStyle.FT_PT_ZU_PRO_N;
                                ol_text = objectStyle.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (objPt.pntEnough)
                            {
                                clr = clrPointProCz;
                                _clr = clrPointTextProCz;
                                pnType = typePointProCz;
                                uo.SetUseAndColor(UslObozType.uoPointProT, clr);
                                ol_obozn = objectStyle.FT_PT_CZU_PRO_T;
                                ol_text = objectStyle.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                clr = clrPointOtherProCz;
                                _clr = clrPointTextOtherProCz;
                                pnType = typePointOtherProCz;
                                uo.SetUseAndColor(UslObozType.uoPointPro, clr);
                                ol_obozn = objectStyle.FT_PT_CZU_PRO_N;
                                ol_text = objectStyle.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }

                        // The override for planned points uses the fixed red colours, so collapsed
                        // planned points are red in both the down and up cases. The ordinary type
                        // falls to 86, which draws plain red without marking the legend.
                        if (vCon == geomContourVid.cvCollapsed)
                        {
                            if (tCon == geomContourType.ctCollapsedDown)
                            {
                                clr = clrLine184;
                                _clr = clrLine185;
                                pnType = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, clr);
                            }

                            if (tCon == geomContourType.ctCollapsedUp)
                            {
                                clr = clrLine4184;
                                _clr = clrLine5185;
                                pnType = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, clr);
                            }
                            if (tCon == geomContourType.ctOrdinate)
                            {
                                clr = Color.Red;
                                _clr = Color.Red;
                                pnType = 86;
                            }

                        }
                    }
                    // The map object is created with the final pnType whether or not the point is
                    // drawn, so the type stored on it always matches the test below.
                    docMapObj = new garveRo.DocMapObject(string.Empty, -1, pnType);


                    // Only points whose type ended up as 84, 85 or 86 are added to the map. Points
                    // still carrying a configured type from GetTypePointFromParam are styled but
                    // not drawn here.
                    if (pnType == 84 || pnType == 85 || pnType == 86)
                    {
                        // The radius comes from the point itself. Points of different sizes
                        // therefore keep their own sizes on the map, while the line width stays
                        // fixed.
                        docMapObj.Radius = objPt.pntRadius;
                        // The width argument is fixed at 2, while the radius comes from the point
                        // itself.
                        contur = new garveRo.ObjContur(clr, 2, _clr, objPt);
                        contur.X.Add(objPt.pntX);
                        contur.Y.Add(objPt.pntY);
                        // ID starts at -1 for every drawn point, and only the branch below
                        // replaces it.
                        docMapObj.ID = -1;
                        // The point number is taken before the routing and is used only as the
                        // object-land label. The other renderers receive the whole point through
                        // the contour constructor.
                        string pntNum = objPt.pntNum;
                        // A deleted source point keeps ID -1. Any other point gets its own Id, so
                        // the map can tie the symbol back to the point.
                        if (objPt.pntIsDel && (objPt.pntStatus & geomPointStatus.Delete) == geomPointStatus.Delete)
                        {
                        }
                        else
                        {
                            // For points that are not deleted source points, the name is cleared
                            // and the point's Id is narrowed to int. An Id outside the int range
                            // would be truncated by this cast.
                            docMapObj.Name = "";
                            docMapObj.ID = (int)objPt.Id;
                        }

                        // The colours are written again after construction. This guarantees the
                        // drawn symbol and its label use the final clr and _clr chosen after the
                        // collapsed override.
                        contur.Color = clr;
                        contur.ColorLabel = _clr;

                        docMapObj.objContur.Add(contur);

                        // Object-land receives the symbol style, the text style and the point
                        // number. The other two renderers get the map object in their objMapPoint
                        // region, a separate list from the segments added to objMapData.
                        if (ol)
                            ol1.ObjectLand.AddPointObject(ol_obozn, ol_text, pntNum, objPt.pntX, objPt.pntY);
                        else
                            if (cmi)
                        {
                            kdMI.objMapPoint.objRegion.Add(docMapObj);
                        }
                        else
                            kd.mapControl.objMapPoint.objRegion.Add(docMapObj);

                    }

                }

                #endregion
                #region-- фрагменты
                // Fragment segments all use the single configured colour and line type read from
                // the okspKK and okscbKK keys, whatever their status.
                foreach (geomSegmentItem objSeg in _segmentszu)
                {
                    string ol_obozn = string.Empty;
                    string ol_text = string.Empty;

                    // Fragment segments are built exactly like boundary segments: one two-vertex
                    // contour per segment. Unlike the boundary segments, they never mark a legend
                    // entry.
                    docMapObj = new garveRo.DocMapObject("", -1, 1);
                    ol_text = objectStyle.FT_TEXT_ZU_ISX;

                    Color clr = clrLineKk;
                    Color _clr = clr;
                    int pnLine = penLineKk;
                    // In object-land every fragment is drawn with the FT_GR_ZU_ISX_T style, the
                    // same one used for source boundary segments with Enough set, whatever the
                    // fragment's own flags are.
                    ol_obozn = objectStyle.FT_GR_ZU_ISX_T;


                    contur = new garveRo.ObjContur(clr, pnLine);
                    contur.X.Add(objSeg.BegX);
                    contur.Y.Add(objSeg.BegY);
                    contur.X.Add(objSeg.EndX);
                    contur.Y.Add(objSeg.EndY);
                    docMapObj.objContur.Add(contur);
                    // Fragments follow the same routing as boundary segments, into the object-land
                    // lines or into the objMapData regions of the other renderers.
                    if (ol)
                        ol1.ObjectLand.AddLineObject(ol_obozn, ol_text, string.Empty, objSeg.BegX, objSeg.BegY, objSeg.EndX, objSeg.EndY);
                    else
                        if (cmi)
                        kdMI.objMapData.objRegion.Add(docMapObj);
                    else
                        kd.mapControl.objMapData.objRegion.Add(docMapObj);

                }
                #endregion
                #region-- подписи основных
                // Each selected building is labelled in one of two ways. If FindFromSource finds
                // no match, it gets a number label plus contour labels. If it does, only contours
                // missing from the matched source object are labelled. Part labels follow for
                // every building either way.
                foreach (ALLObjectInfoItem objSel in arrObjSel)
                {
                    bool isOwl = false;
                    ALLObjectInfoItem srcZu = null;

                    // A selected building without a source match is labelled with its own
                    // vellenixl number at its centre. Planned styling (red by default) is used
                    // unless FindFromSource reports isOwl, which switches to source styling.
                    if (!FindFromSource(objSel, _dictSrcParcel.Values, out isOwl, out srcZu))
                    {
                        // The label is anchored at the building's centre coordinates, not at any
                        // of its points.
                        double x = objSel.CenterX;
                        double y = objSel.CenterY;

                        // Buildings without coordinate points get no label at all.
                        geomPointItem[] pnts = geomPointItem.GetObjectPoints(objSel.Id, true);
                        // The points check covers the object label and its contour labels
                        // together, so a building without points gets neither.
                        if (pnts.Length > 0)
                        {
                            if (!isOwl)
                            {
                                // The colour is read from SetupParams again for the legend and for
                                // each renderer call, each time with the same key and the same red
                                // default, so all three always agree. The object-land renderer
                                // takes a style name instead of a colour.
                                uo.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                // For the built-in renderer the label is keyed by the negated
                                // object Id: an object with Id 17 is labelled under key -17.
                                // MapInfo takes no key.
                                if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, GetKN1(objSel.oksVellenixlNumber), x, y);
                                else
                                    if (cmi)
                                    kdMI.SetLabelMap(GetKN1(objSel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x, y, false);
                                else
                                    kd.mapControl.SetLabelMap(-objSel.Id, GetKN1(objSel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x, y, false);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, GetKN1(objSel.oksVellenixlNumber), x, y);
                                else
                                    if (cmi) kdMI.SetLabelMap(GetKN1(objSel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
                                else
                                    kd.mapControl.SetLabelMap(-objSel.Id, GetKN1(objSel.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
                            }



                            // The contour list is looked up by object Id, the OKS contour kind and
                            // the GetKN1 text. cnNumberView1 receives the total count, so each
                            // contour label can reflect how many contours the object has.
                            geomContourItem[] conts = geomContourItem.GetContourList(objSel.Id, geomContourTypeObject.ctContourOKS, GetKN1(objSel.oksVellenixlNumber));
                            // Contour numbers are labelled only for multi-contour objects. A
                            // single contour is already covered by the object label.
                            if (conts.Length > 1)
                            {
                                foreach (geomContourItem conItm in conts)
                                {
                                    if (!isOwl)
                                    {
                                        // The legend entry is marked once per contour with the
                                        // same colour; repeated marking does not change what is
                                        // drawn.
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, conItm.cnNumberView1(conts.Length), conItm.CenterX, conItm.CenterY);
                                        else
                                            if (cmi)
                                            kdMI.SetLabelMap(conItm.cnNumberView1(conts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), conItm.CenterX, conItm.CenterY, false);
                                        else
                                            kd.mapControl.SetLabelMap(int.MinValue, conItm.cnNumberView1(conts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), conItm.CenterX, conItm.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, conItm.cnNumberView1(conts.Length), conItm.CenterX, conItm.CenterY);
                                        else
                                            if (cmi)
                                            kdMI.SetLabelMap(conItm.cnNumberView1(conts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, false);
                                        else
                                            kd.mapControl.SetLabelMap(int.MinValue, conItm.cnNumberView1(conts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //исходные и объединенные
                        geomContourItem[] consSrc = geomContourItem.GetContourList(objSel.Id, geomContourTypeObject.ctContourOKS, GetKN1(objSel.oksVellenixlNumber));
                        // srcZu is the source object returned by FindFromSource. Only contours of
                        // the selected object whose cnNumberRecord is absent from the source are
                        // labelled, so shared contours are not labelled twice.
                        geomContourItem[] consZu = geomContourItem.GetContourList(srcZu.Id, geomContourTypeObject.ctContourOKS, GetKN1(srcZu.oksVellenixlNumber));

                        // Example: if the selected object has contours with records 1, 2 and 3 and
                        // the source object has records 1 and 2, only contour 3 is labelled. Its
                        // text comes from cnNumberView1 with a count of 3, the count of the
                        // selected object.
                        if (consSrc.Length > 1)
                        {
                            foreach (geomContourItem conItm in consSrc)
                            {
                                bool exists = false;
                                // The scan does not stop at the first match, so it costs one full
                                // pass over the source contours for each contour of the selected
                                // object. The result is the same either way.
                                foreach (geomContourItem con in consZu)
                                {
                                    if (conItm.cnNumberRecord == con.cnNumberRecord) exists = true;
                                }
                                if (!exists)
                                {
                                    // isOwl comes from the FindFromSource call for this building
                                    // and chooses between planned (red default) and source (black
                                    // default) styling for every contour labelled here.
                                    if (!isOwl)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, conItm.cnNumberView1(consSrc.Length), conItm.CenterX, conItm.CenterY);
                                        else
                                            if (cmi)
                                            kdMI.SetLabelMap(conItm.cnNumberView1(consSrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), conItm.CenterX, conItm.CenterY, false);
                                        else
                                            kd.mapControl.SetLabelMap(int.MinValue, conItm.cnNumberView1(consSrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), conItm.CenterX, conItm.CenterY, false);

                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, conItm.cnNumberView1(consSrc.Length), conItm.CenterX, conItm.CenterY);
                                        else
                                            if (cmi)
                                            kdMI.SetLabelMap(conItm.cnNumberView1(consSrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, false);
                                        else
                                            kd.mapControl.SetLabelMap(int.MinValue, conItm.cnNumberView1(consSrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, false);
                                    }

                                }

                            }
                        }
                    }
                    // Part labels have the form "<number>/<record>". For example, a part with
                    // record 3 of an object whose GetKN1 gives N is labelled "N/3". Parts found in
                    // the source are skipped here.
                    foreach (ALLObjPartInfoItem itm in objSel.GetPartList())
                    {
                        // Each part is checked against the source objects on its own. Parts are
                        // labelled even when the building itself matched a source object, as long
                        // as the part has no match.
                        bool isOwc = false;
                        if (!FindPartFromSource(itm, _dictSrcParcel.Values, out isOwc))
                        {
                            // A part without its own coordinate points is skipped, just as
                            // buildings without points are.
                            if (geomPointItem.GetObjectPartPoints(itm.Id, true).Length > 0)
                            {
                                if (!isOwc)
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    // Example: record 3 of an object whose GetKN1 text is N gives
                                    // the label "N/3". The built-in renderer keys it by the
                                    // negated part Id, so part Id 40 becomes -40.
                                    if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, GetKN1(objSel.oksVellenixlNumber) + "/" + itm.oksNumberRecord, itm.CenterX, itm.CenterY);
                                    else if (cmi)
                                        kdMI.SetLabelMap(GetKN1(objSel.oksVellenixlNumber) + "/" + itm.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), itm.CenterX, itm.CenterY, false);
                                    else
                                        kd.mapControl.SetLabelMap(-itm.Id, GetKN1(objSel.oksVellenixlNumber) + "/" + itm.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), itm.CenterX, itm.CenterY, false);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (ol) ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, GetKN1(objSel.oksVellenixlNumber) + "/" + itm.oksNumberRecord, itm.CenterX, itm.CenterY);
                                    else if (cmi)
                                        kdMI.SetLabelMap(GetKN1(objSel.oksVellenixlNumber) + "/" + itm.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), itm.CenterX, itm.CenterY, false);
                                    else
                                        kd.mapControl.SetLabelMap(-itm.Id, GetKN1(objSel.oksVellenixlNumber) + "/" + itm.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), itm.CenterX, itm.CenterY, false);
                                }
                            }
                        }
                    }
                }

                // Source objects are always labelled in source styling (black by default), with
                // the isDel flag passed to the label and style.
                foreach (ALLObjectInfoItem srcItm in _dictSrcParcel.Values)
                {
                    // Every object in _dictSrcParcel.Values is labelled once per entry, so a
                    // source object stored under two keys would be labelled twice.
                    double x = srcItm.CenterX;
                    double y = srcItm.CenterY;
                    // The points check covers only the object label and its contour labels. The
                    // part loop further down sits outside it, so parts of a source object without
                    // points can still be labelled.
                    if (geomPointItem.GetObjectPoints(srcItm.Id, true).Length > 0)
                    {
                        uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (ol)
                        {
                            string style = isDel ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX;
                            ol1.ObjectLand.AddTextObject(style, GetKN1(srcItm.oksVellenixlNumber), x, y);
                        }
                        else
                            if (cmi)
                            kdMI.SetLabelMap(GetKN1(srcItm.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, isDel);
                        else
                            kd.mapControl.SetLabelMap(-srcItm.Id, GetKN1(srcItm.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, isDel);

                        // As for selected buildings, source contours are labelled only when there
                        // are at least two, in source styling, with the count passed to
                        // cnNumberView1.
                        geomContourItem[] conts = geomContourItem.GetContourList(srcItm.Id, geomContourTypeObject.ctContourOKS, GetKN1(srcItm.oksVellenixlNumber));
                        if (conts.Length > 1)
                        {
                            foreach (geomContourItem conItm in conts)
                            {
                                uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (ol)
                                {
                                    string style = isDel ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX;
                                    ol1.ObjectLand.AddTextObject(style, conItm.cnNumberView1(conts.Length), conItm.CenterX, conItm.CenterY);
                                }
                                else
                                    if (cmi)
                                    kdMI.SetLabelMap(conItm.cnNumberView1(conts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, isDel);
                                else
                                    kd.mapControl.SetLabelMap(int.MinValue, conItm.cnNumberView1(conts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, isDel);
                            }
                        }
                    }
                    // Source parts are not checked with FindPartFromSource. Every part that has
                    // points is labelled in source styling with the "<number>/<record>" text.
                    foreach (ALLObjPartInfoItem itm in srcItm.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(itm.Id, true).Length > 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (ol) ol1.ObjectLand.AddTextObject(isDel ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX, GetKN1(srcItm.oksVellenixlNumber) + "/" + itm.oksNumberRecord, itm.CenterX, itm.CenterY);
                            else if (cmi)
                                kdMI.SetLabelMap(GetKN1(srcItm.oksVellenixlNumber) + "/" + itm.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), itm.CenterX, itm.CenterY, isDel);
                            else
                                kd.mapControl.SetLabelMap(-itm.Id, GetKN1(srcItm.oksVellenixlNumber) + "/" + itm.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), itm.CenterX, itm.CenterY, isDel);
                        }
                    }
                }

                // Parcels of all selected buildings are collected once per vellenixl number. Two
                // buildings on the same parcel therefore produce one parcel label, not two.
                List<ALLParcelInfoItem> src = new List<ALLParcelInfoItem>();
                // Parcels are gathered from every selected building before any parcel label is
                // drawn, so the de-duplication covers the whole selection.
                foreach (ALLObjectInfoItem objSel in arrObjSel)
                {
                    ALLParcelInfoItem[] parcels = objSel.GetParcelList();
                    foreach (ALLParcelInfoItem parcel in parcels)
                    {
                        bool isExsists = false;
                        foreach (ALLParcelInfoItem par in src)
                        {
                            // Matching is by vellenixl number, not by object identity, and the
                            // first parcel seen is the one kept. Example: building A lists P1 and
                            // P2 and building B lists P2 and P3; src ends as P1, P2 and P3, with
                            // P2 taken from A.
                            if (par.zuVellenixlNumber == parcel.zuVellenixlNumber) isExsists = true;
                        }
                        if (!isExsists) src.Add(parcel);
                    }
                }

                foreach (ALLParcelInfoItem srcItm in src)
                {
                    double x = srcItm.CenterX;
                    double y = srcItm.CenterY;
                    // Parcel points are looked up by the parcel Id. Parcels without points get
                    // neither a number label nor contour labels.
                    geomPointItem[] pnts = geomPointItem.GetParcelPoints(srcItm.Id, true);
                    if (pnts.Length > 0)
                    {
                        // Parcel labels always use the source colour from "okstKNZU" and mark
                        // uoZuIsx; there is no planned styling for parcels.
                        uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (ol)
                        {
                            // The parcel number is used as stored, without GetKN1, which is used
                            // for buildings.
                            ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, srcItm.zuVellenixlNumber, x, y);
                        }
                        else
                            if (cmi)
                            kdMI.SetLabelMap(srcItm.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
                        else
                            kd.mapControl.SetLabelMap(-srcItm.Id, srcItm.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
                        // Parcel contours use the REZU contour list and are again labelled only
                        // when there are two or more of them.
                        geomContourItem[] conts = geomContourItem.GetContourList(srcItm.Id, geomContourTypeObject.ctContourREZU, srcItm.zuVellenixlNumber);
                        if (conts.Length > 1)
                        {
                            foreach (geomContourItem conItm in conts)
                            {
                                // Parcel contour labels use cnNumberViewParcel and, unlike
                                // building contour labels, mark no legend entry.
                                if (ol)
                                {
                                    ol1.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, conItm.cnNumberViewParcel, conItm.CenterX, conItm.CenterY);
                                }
                                else
                                    if (cmi)
                                    kdMI.SetLabelMap(conItm.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, false);
                                else
                                    kd.mapControl.SetLabelMap(int.MinValue, conItm.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), conItm.CenterX, conItm.CenterY, false);
                            }
                        }
                    }
                }



                #endregion

                // A first page number of 0 means no number is printed.
                string fistpage = FistPageNum != 0 ? FistPageNum.ToString() : "";

                if (ol)
                {
                    // _mp.UO is passed to the dialog as PrintUO and again to every inserted page,
                    // so both receive the same setting.
                    ol1.Text = @"Настройка печати - Схема расположения здания";
                    ol1.PrintUO = _mp.UO;
                    if (ol1.ShowDialog() == DialogResult.OK)
                    {
                        // The format is read from ReturnMap only after OK, because the dialog
                        // fills ReturnMap.
                        int format = ol1.ReturnMap.Format;
                        int ii = 0;
                        // Only the first inserted map page receives the start mark. begMk is reset
                        // after the first file, so a multi-page map opens the block once.
                        bool begMk = markbeg;
                        // Example: index 2 and three returned files produce pages "SXEMA2_1",
                        // "SXEMA2_2" and "SXEMA2_3". The several-pages flag is true for all three,
                        // the last-page flag is true only for the third, and the start mark goes
                        // only to the first.
                        foreach (string wayMapFile in ol1.ReturnMap.File)
                        {
                            ii++;
                            // Each returned map file becomes one page named "SXEMA<index>_<n>",
                            // with n counting from 1. The call is told whether the map has several
                            // pages and whether this page is the last one.
                            DOCX_GeoBuildingPlan_NMP1(document, format, ol1.PathMapLocal, wayMapFile, fistpage, NumPage.ToString(), Convert.ToString(ol1.MapScale), dir, "SXEMA" + index + "_" + ii,
                                uo, ol1.ReturnMap.File.Count > 1, ii, _mp.UO, begMk, markend, last, ol1.ReturnMap.File.Count == ii, eonnum);
                            begMk = false;
                        }
                        // OK returns true even when ReturnMap.File is empty. In that case the loop
                        // inserts nothing.
                        return true;
                    }
                    // Any result other than OK returns false without inserting a page.
                    return false;
                }
                else if (cmi)
                {
                    // FormatEdit and PrintUO are set before the dialog is shown, so the dialog
                    // opens with them already in place.
                    kdMI.FormatEdit = true;
                    kdMI.Text = "Настройка печати - Схема расположения здания";
                    kdMI.PrintUO = _mp.UO;
                    // A fresh ImageMapFile is assigned before the dialog so that File and Scale
                    // hold only the pages of this run.
                    kdMI.ReturnMap = new garveRo.ImageMapFile();
                    // ii is declared before the dialog and reset to 0 after OK, so page numbering
                    // always starts at 1.
                    int ii = 0;
                    if (kdMI.ShowDialog() == DialogResult.OK)
                    {
                        // The page format in this branch comes from FormatSize on the form itself,
                        // not from ReturnMap.Format as in the other two branches.
                        int format = kdMI.FormatSize;
                        ii = 0;
                        bool begMk = markbeg;
                        foreach (string wayMapFile in kdMI.ReturnMap.File)
                        {
                            ii++;
                            // MapInfo returns a separate scale for each file, indexed from zero.
                            // This is why ii - 1 is used after the increment.
                            DOCX_GeoBuildingPlan_NMP1(document, format, kdMI.KDMapInfo.PathMapLocal, wayMapFile, fistpage, NumPage.ToString(), kdMI.ReturnMap.Scale[ii - 1], dir, "SXEMA" + index + "_" + ii,
                                uo, kdMI.ReturnMap.File.Count > 1, ii, _mp.UO, begMk, true, last, kdMI.ReturnMap.File.Count == ii, eonnum);
                            // begMk is cleared after the first call, as in the object-land branch,
                            // so only "SXEMA<index>_1" carries the start mark.
                            begMk = false;
                        }
                        // OK returns true even when no files were returned, exactly as in the
                        // object-land branch.
                        return true;
                    }
                    return false;
                }
                else
                {
                    // HTML is switched off and the label setup loaded at the start is attached
                    // here, so the built-in renderer uses the label file next to the first item's
                    // document.
                    kd.Text = @"Настройка печати - Схема расположения здания";
                    kd.mapControl.HTML = false;
                    kd.mapControl.LSetup = labelsetup;
                    kd.mapControl.ReturnMap = new garveRo.ImageMapFile();
                    kd.mapControl.PrintUO = _mp.UO;
                    // The object id is passed only when exactly one building is selected.
                    if (arrObjSel.Length == 1) kd.mapControl.objectId = arrObjSel[0].Id;
                    // All regions and labels were added to the map control before this point, so
                    // the dialog shows the complete scheme when it opens.
                    if (kd.ShowDialog() == DialogResult.OK)
                    {
                        // The format, like the files, is read from the map control's ReturnMap,
                        // which was assigned fresh just before the dialog.
                        int format = kd.mapControl.ReturnMap.Format;
                        int ii = 0;
                        bool begMk = markbeg;
                        foreach (string wayMapFile in kd.mapControl.ReturnMap.File)
                        {
                            ii++;
                            // In this branch, as in the object-land branch, a single scale from
                            // the form is converted to text and used for every page, unlike
                            // MapInfo's per-file scales.
                            DOCX_GeoBuildingPlan_NMP1(document, format, kd.PathMapLocal, wayMapFile, fistpage, NumPage.ToString(), Convert.ToString(kd.MapScale), dir, "SXEMA" + index + "_" + ii,
                                uo, kd.mapControl.ReturnMap.File.Count > 1, ii, _mp.UO, begMk, true, last, kd.mapControl.ReturnMap.File.Count == ii, eonnum);
                            begMk = false;
                        }
                        // OK leads to true whatever number of pages was inserted; a cancelled
                        // dialog leads to false below.
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, after a fixed introductory line, in an
                // error box with an OK button. The caller sees only the false result.
                MessageBox.Show("Ошибка при выводе схемы расположения." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Pages already inserted before the exception stay in the document. Returning
                // false does not undo them.
                return false;
            }
            finally
            {
                // The finally block runs after every return in the try and after the catch, so the
                // MapInfo form is disposed whichever renderer was used. A full garbage collection
                // then follows on each call.
                if (kdMI != null)
                    kdMI.Dispose();
                GC.Collect();
            }

            #endregion

        }
    }
}
