/*
 * Builds a contour drawing of the selected objects for a DOCX document. Segments become coloured
 * lines with length labels, points become markers, and objects, contours and parts get number
 * labels, with colours and line or point types read from setup parameters. Drawing goes into one
 * of two map forms, chosen once per call, and every symbol used is registered in one UslOboz
 * instance that travels with each inserted image. InitLinksParcel and InitPointsSegmentsMP must
 * run before the drawing loops, which read the shared _points, _segments and _dictSrcParcel. After
 * the dialog is confirmed, each returned image goes to DOCX_GeoBuildingPlan_NMPConstruction2, and
 * the map forms are always disposed at the end.
 */
using System;
using Novacode;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using System.Drawing;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
                
        /// <summary>
        /// Builds the contour drawing for the selected objects, shows the print-setup map dialog,
        /// and inserts each returned image into the document. Returns true only when the dialog is
        /// confirmed with OK. Cancel or any exception returns false. arrObjSel must hold at least
        /// one element, because its first item supplies the label-setup path and the server
        /// directory.
        /// </summary>
        public bool DOCX_PrintPlanDataMPConstruction(bool uncompleted, bool html, HTMLFile htmlfile, DocX document, String template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, String dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, String eonnum)
        {
            Boolean blnAllSrc = _mp.AllSrc;
            // Every SetUseAndColor call below registers a symbol type with a colour on this one
            // instance, and the same instance is passed to each
            // DOCX_GeoBuildingPlan_NMPConstruction2 call. All images of one drawing therefore
            // share the same set of entries, not one set per page.
            UslOboz uoUO = new UslOboz();
            // Passed as the final SetLabelMap argument for source-parcel labels. Labels of deleted
            // points pass true, segment lengths pass false, and the selected-object labels leave
            // the argument out.
            Boolean okbool = false;

            // The shared point and segment lists are emptied first so that InitPointsSegmentsMP
            // refills them only with this selection. Otherwise items from a previous print would
            // be drawn again.
            _points.Clear();
            _segments.Clear();

            // okG picks one of two map front ends for the whole method. Every later drawing call
            // is duplicated for KDFormDocMapG (true) and KDFormDocMapVG (false), so both branches
            // must be changed together.
            Boolean okG = MI.CheckMapInfo();
            // The path joins the first object's document directory with its parent Id plus ".xml";
            // a parent Id of 15 gives "<dir>\15.xml". This runs before the try block, so an
            // exception here is not turned into a false return by the catch below.
            LabelSetup lblSetup = new LabelSetup(String.Format("{0}\\{1}.xml", arrObjSel[0].FileParent.GetDocDir(true), arrObjSel[0].FileParent.Id.ToString()), true);

            if (okG)
            {
                // A new form is created unless one already exists and _mp.Tabl11 is set. In that
                // case the existing form is reused and marked Exist.
                if (KDFormDocMapG == null || !_mp.Tabl11)
                {
                    // The settings that follow apply only to a newly created form. A reused form
                    // keeps the grid, size and server it already had.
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
                // Same reuse rule as the other branch, for the _formGeom front end. All later
                // drawing for this front end goes through its mapControl, which is also where the
                // preview flag is set.
                if (KDFormDocMapVG == null || !_mp.Tabl11)
                {
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                    KDFormDocMapVG.Exist = true;
            }

            // Everything from here on, including the dialog, runs inside try, so any failure shows
            // a message box, returns false and still reaches the finally block that disposes the
            // forms.
            try
            {
                InitLinksParcel(arrObjSel, false);
                // The segment and point loops below enumerate _points and _segments, which were
                // cleared above, so this fill must come before them. The true argument and the
                // whole selection are passed on unchanged.
                InitPointsSegmentsMP(true, arrObjSel);

                 //СШ
                 Color clrIsxZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                 // Each segment style is a pair of setup keys: an "oksp" key for the colour and an
                 // "okscb" key for the line type. Existing-boundary styles pass Color.Black and
                 // line type 1 as the second argument.
                 Int32 lineIsxZuT = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuT", true), 1);
                 Color clrIsxZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZu", true), Color.Black);
                 Int32 lineIsxZu = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZu", true), 1);
                                 
                 // The CZu variants are used for segments whose CZU flag is set, and the Zu ones
                 // for the others. Within each pair, the T-suffixed style is chosen when Enough is
                 // true.
                 Color clrIsxCZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                 Int32 lineIsxCZuT = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuT", true), 1);
                 Color clrIsxCZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                 Int32 lineIsxCZu = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZu", true), 1);
                //СП
                 Color clrProZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuT", true), Color.Red);
                 // Planned-boundary styles follow the same key pattern with "Pro" in place of
                 // "Isx", but pass Color.Red instead of Black as the second argument to
                 // GetColorFromParam.
                 Int32 lineProZuT = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbProZuT", true), 1);
                 Color clrProZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZu", true), Color.Red);
                 Int32 lineProZu = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbProZu", true), 1);
                
                 Color clrProCZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuT", true), Color.Red);
                 Int32 lineProCZuT = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuT", true), 1);
                 Color clrProCZu   = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZu", true), Color.Red);
                 Int32 lineProCZu = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("okscbProCZu", true), 1);
                //ОТВОДЫ
                //УЗ
                Color clrOtvUZIsxT = Color.Black;
                // These allotment colours are fixed in code, not read from setup parameters. The
                // Isx pairs serve existing segments and points, the Pro pairs planned ones, and
                // the Gr variants apply to gctSverhuRaboty contours, the others to gctSnizuRaboty.
                Color clrOtvUZIsx = Color.Black;
                Color clrOtvUZPro = Color.Red;
                Color clrOtvUZProT = Color.Red;
                Color clrOtvUZGrIsxT = Color.Blue;
                Color clrOtvUZGrIsx = Color.Blue;
                Color clrOtvUZGrProT = Color.Red;
                Color clrOtvUZGrPro = Color.Black;

                // ТТ
                Color clrPointIsxZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                // Each point style uses three keys: "oksp...P" for the marker colour, "okst...P"
                // for the sub colour that later becomes clst and the label colour, and "okscb...P"
                // for the point type, with Black and 6 passed as second arguments.
                Color clrSubPointIsxZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                Int32 pointIsxZuT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color clrPointIsxZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color clrSubPointIsxZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                Int32 pointIsxZu = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuP", true), 6);
                                
                Color clrPointIsxCZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color clrSubPointIsxCZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                Int32 pointIsxCZuT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuPT", true), 6);
                                                
                Color clrPointIsxCZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color clrSubPointIsxCZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                Int32 pointIsxCZu = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuP", true), 6);
                
                // Unlike planned segments, which pass Red, planned point styles pass Color.Black
                // as the second argument, so an unset planned point and an unset existing point
                // get the same colour.
                Color clrPointProZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color clrSubPointProZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProZuPT", true), Color.Black);
                Int32 pointProZuT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProZuPT", true), 6);
                
                Color clrPointProZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color clrSubPointProZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProZuP", true), Color.Black);
                Int32 pointProZu = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProZuP", true), 6);
                                
                Color clrPointProCZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color clrSubPointProCZuT = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                Int32 pointProCZuT = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuPT", true), 6);

                Color clrPointProCZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color clrSubPointProCZu = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProCZuP", true), Color.Black);
                Int32 pointProCZu = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuP", true), 6);

                // Each segment becomes one two-vertex line plus a length label. The chain below
                // sets clr for the line, clrt for the label and type, and registers exactly one
                // legend item per segment.
                foreach (geomSegmentItem gs in _segments)
                {
                    // Created with an empty name, ID -1 and graph type gntLine. The actual colour
                    // and line type are carried by the ObjContur that is built after the branch
                    // and added to this object.
                    DocMapObject dmoLine = new DocMapObject("", -1, (Int32)kiCommonType.GraphNodeType.gntLine);
                    // clr, clrt and type are assigned on every path of the chain below. C#
                    // definite assignment requires this before the ObjContur constructor can use
                    // them.
                    Color clr, clrt;
                    Int32 type;

                    // Segment status is a bit flag. A segment counts as existing only when the Isx
                    // bit is set, and everything else is treated as planned.
                    if (((UInt16)gs.segStatus & (UInt16)kiCommonType.geomSegmentStatus.Isx) == (UInt16)kiCommonType.geomSegmentStatus.Isx)
                    {
                        // The contour is found through the segment's start point. When no contour
                        // is found, the type stays gctNeOpr and the plain parcel or part colours
                        // apply.
                        geomContourItem gcc = geomContourItem.GetContourByPoint(gs.segBegPointId);
                        // A found contour of any type other than gctSnizuRaboty or gctSverhuRaboty
                        // is treated the same as no contour and falls through to the CZU and
                        // Enough branches.
                        geomContourType gct = geomContourType.gctNeOpr;
                        if ((object)gcc != null)
                            gct = gcc.cnTypeContour;

                        if (gct == geomContourType.gctSnizuRaboty)
                        {
                            // For gctSnizuRaboty the type is the allotment graph type rather than
                            // a configured line type, and line and label colours come from the
                            // fixed Black pair declared above.
                            type = (Int32)kiCommonType.GraphNodeType.gntSnizuRaboty;
                            clr = clrOtvUZIsxT;
                            clrt = clrOtvUZIsx;
                            uoUO.SetUseAndColor(UslObozType.uoGrDownIsx, clr);
                        }
                        else if (gct == geomContourType.gctSverhuRaboty)
                        {
                            // For an existing gctSverhuRaboty segment both the line colour and the
                            // label colour come from the Blue pair, and the legend item is
                            // uoGrUpIsx.
                            type = (Int32)kiCommonType.GraphNodeType.gntSverhuRaboty;
                            clr = clrOtvUZGrIsxT;
                            clrt = clrOtvUZGrIsx;
                            uoUO.SetUseAndColor(UslObozType.uoGrUpIsx, clr);
                        }
                        else if (!gs.CZU)
                        {
                            // Enough selects the "T" colour and line-type variant from the
                            // settings. Both variants register a different legend item in uoUO.
                            if (gs.Enough)
                            {
                                // For ordinary boundaries the label colour clrt is the same as the
                                // line colour, so a length label always matches its line.
                                clr = clrIsxZuT;
                                clrt = clr;
                                type = lineIsxZuT;
                                uoUO.SetUseAndColor(UslObozType.uoGrIsxT, clr);
                            }
                            else
                            {
                                clr = clrIsxZu;
                                clrt = clr;
                                type = lineIsxZu;
                                uoUO.SetUseAndColor(UslObozType.uoGrIsx, clr);
                            }
                        }
                        else
                        {
                            if (gs.Enough)
                            {
                                clr = clrIsxCZuT;
                                clrt = clr;
                                type = lineIsxCZuT;
                                // CZU and non-CZU segments register the same legend types,
                                // uoGrIsxT and uoGrIsx. Only the colour and line type read from
                                // setup differ, so the last registration for a type decides its
                                // legend colour if they disagree.
                                uoUO.SetUseAndColor(UslObozType.uoGrIsxT, clr);
                            }
                            else
                            {
                                clr = clrIsxCZu;
                                clrt = clr;
                                type = lineIsxCZu;
                                uoUO.SetUseAndColor(UslObozType.uoGrIsx, clr);
                            }
                        }
                    }
                    else
                    {
                        // Planned segments repeat the existing-segment contour lookup and branch
                        // chain, switching to the Pro colours and the Pro legend types.
                        geomContourItem gcc = geomContourItem.GetContourByPoint(gs.segBegPointId);
                        geomContourType gct = geomContourType.gctNeOpr;
                        if ((object)gcc != null)
                            gct = gcc.cnTypeContour;

                        if (gct == geomContourType.gctSnizuRaboty)
                        {
                            // For a planned gctSnizuRaboty segment, line and label colours are
                            // both taken from the fixed Red pair.
                            type = (Int32)kiCommonType.GraphNodeType.gntSnizuRaboty;
                            clr = clrOtvUZPro;
                            clrt = clrOtvUZProT;
                            uoUO.SetUseAndColor(UslObozType.uoGrDownPro, clr);
                        }
                        else if (gct == geomContourType.gctSverhuRaboty)
                        {
                            // For a planned gctSverhuRaboty segment the line is drawn with
                            // clrOtvUZGrProT (Red) and its length label with clrOtvUZGrPro
                            // (Black).
                            type = (Int32)kiCommonType.GraphNodeType.gntSverhuRaboty;
                            clr = clrOtvUZGrProT;
                            clrt = clrOtvUZGrPro;
                            uoUO.SetUseAndColor(UslObozType.uoGrUpPro, clr);
                        }
                        else if (!gs.CZU)
                        {
                            if (gs.Enough)
                            {
                                clr = clrProZuT;
                                clrt = clr;
                                type = lineProZuT;
                                uoUO.SetUseAndColor(UslObozType.uoGrProT, clr);
                            }
                            else
                            {
                                clr = clrProZu;
                                clrt = clr;
                                type = lineProZu;
                                uoUO.SetUseAndColor(UslObozType.uoGrPro, clr);
                            }
                        }
                        else
                        {
                            if (gs.Enough)
                            {
                                // As with existing segments, the T variants of planned CZU and
                                // non-CZU segments share the legend type uoGrProT, and the other
                                // variants share uoGrPro.
                                clr = clrProCZuT;
                                clrt = clr;
                                type = lineProCZuT;
                                uoUO.SetUseAndColor(UslObozType.uoGrProT, clr);
                            }
                            else
                            {
                                clr = clrProCZu;
                                clrt = clr;
                                type = lineProCZu;
                                uoUO.SetUseAndColor(UslObozType.uoGrPro, clr);
                            }
                        }
                    }
                    // The line object takes clr and the chosen type. The label uses clrt, which
                    // can differ from clr only for the two allotment contour types.
                    ObjContur ocLine = new ObjContur(clr, type);
                    // Vertices are stored as parallel X and Y lists, begin point first and end
                    // point second, so both lists always hold exactly two values.
                    ocLine.X.Add(gs.BegX);
                    ocLine.Y.Add(gs.BegY);
                    ocLine.X.Add(gs.EndX);
                    ocLine.Y.Add(gs.EndY);
                    dmoLine.objContur.Add(ocLine);
                    if (okG)
                    {
                        // The segment length is the Euclidean distance, formatted with at most two
                        // decimals. For example, from (0,0) to (3,4) gives "5", and 1.005 m may
                        // print as "1" or "1.01". The label is placed at the segment midpoint.
                        String text = Math.Sqrt((gs.BegX - gs.EndX) * (gs.BegX - gs.EndX) + (gs.BegY - gs.EndY) * (gs.BegY - gs.EndY)).ToString("0.##");
                        // Lines go into objMapData, while point markers go into objMapPoint, so
                        // segments and points end up in separate collections of the form.
                        KDFormDocMapG.objMapData.objRegion.Add(dmoLine);
                        // Worked example for the label position: a segment from (10,20) to (30,60)
                        // gets its length label at (20,40), in the label colour clrt.
                        KDFormDocMapG.SetLabelPromer(text, clrt, (gs.BegX + gs.EndX) / 2, (gs.BegY + gs.EndY) / 2, false);
                    }
                    else
                    {
                        // Same length text and midpoint as the other branch. The VG front end
                        // receives the line and label through mapControl, not through the form
                        // itself.
                        String text = Math.Sqrt((gs.BegX - gs.EndX) * (gs.BegX - gs.EndX) + (gs.BegY - gs.EndY) * (gs.BegY - gs.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(dmoLine);
                        KDFormDocMapVG.mapControl.SetLabelPromer(text, clrt, (gs.BegX + gs.EndX) / 2, (gs.BegY + gs.EndY) / 2, false);
                    }
                }

                // Each point gets a marker. Its colour, label colour and type depend on the Isx
                // status bit, the CZU flag and pntEnough, and points on gvOtvedUsloRaboty contours
                // also get allotment styling.
                foreach (geomPointItem gpc in _points)
                {
                    Color clr, clst;
                    // clrUZ starts as Black and is copied into clr only when type ends up as one
                    // of the three allotment graph types.
                    Color clrUZ = Color.Black;
                    Color clstUZ = Color.Black;
                    // type may be replaced by an allotment symbol further down, while typeUZ keeps
                    // the ordinary point type chosen first.
                    Int32 type, typeUZ;
                    
                    // One lookup through the point's Id supplies both the contour kind gvi and the
                    // contour type gti. Without a contour they stay gvStandart and gctNeOpr, so no
                    // allotment styling applies.
                    geomContourItem gci = geomContourItem.GetContourByPoint(gpc.Id);
                    geomContourVid gvi = geomContourVid.gvStandart;
                    if ((object)gci != null)
                        gvi = gci.cnVidContour;
                    geomContourType gti = geomContourType.gctNeOpr;
                    if ((object)gci != null) 
                        gti = gci.cnTypeContour;
                                        
                    // Only the Isx bit is tested, so a status that combines Isx with other flags
                    // still takes the existing-point branch.
                    if (((UInt16)gpc.pntStatus & (UInt16)kiCommonType.geomPointStatus.Isx) == (UInt16)kiCommonType.geomPointStatus.Isx)
                    {
                        if (!gpc.CZU)
                        {
                            if (gpc.pntEnough)
                            {
                                clr =  clrPointIsxZuT;
                                clst = clrSubPointIsxZuT;
                                type = pointIsxZuT;
                                // CZU and non-CZU existing points share the legend types
                                // uoPointIsxT and uoPointIsx. Only the configured colours and
                                // point types separate them.
                                uoUO.SetUseAndColor(UslObozType.uoPointIsxT, clr);
                            }
                            else
                            {
                                clr = clrPointIsxZu;
                                clst = clrSubPointIsxZu;
                                type = pointIsxZu;
                                uoUO.SetUseAndColor(UslObozType.uoPointIsx, clr);
                            }
                        }
                        else
                        {
                            if (gpc.pntEnough)
                            {
                                clr = clrPointIsxCZuT;
                                clst = clrSubPointIsxCZuT;
                                type = pointIsxCZuT;
                                uoUO.SetUseAndColor(UslObozType.uoPointIsxT, clr);
                            }
                            else
                            {
                                clr = clrPointIsxCZu;
                                clst = clrSubPointIsxCZu;
                                type = pointIsxCZu;
                                uoUO.SetUseAndColor(UslObozType.uoPointIsx, clr);
                            }
                        }
                        // typeUZ keeps the ordinary point symbol before type may be overwritten
                        // with an allotment symbol below. The inner marker at 406 depends on this.
                        typeUZ = type;

                        // These three ifs are independent, not else-if. Each sets type only for
                        // its own contour type, so any other contour type keeps the ordinary point
                        // type.
                        if (gvi == geomContourVid.gvOtvedUsloRaboty)
                        {
                            // For an existing point on a gctSnizuRaboty allotment contour, the
                            // outer symbol uses clrOtvUZIsxT (Black) and registers uoGrDownIsx.
                            if (gti == geomContourType.gctSnizuRaboty)
                            {
                                clrUZ = clrOtvUZIsxT;
                                clstUZ = clrOtvUZIsx;
                                type = (Int32)kiCommonType.GraphNodeType.gntSnizuRaboty;
                                uoUO.SetUseAndColor(UslObozType.uoGrDownIsx, clrUZ);
                            }
                            if (gti == geomContourType.gctSverhuRaboty)
                            {
                                clrUZ = clrOtvUZGrIsxT;
                                clstUZ = clrOtvUZGrIsx;
                                type = (Int32)kiCommonType.GraphNodeType.gntSverhuRaboty;
                                uoUO.SetUseAndColor(UslObozType.uoGrUpIsx, clrUZ);
                            }
                            // For an existing point on a gvOtvedUsloRaboty contour with type
                            // gctNeOpr, the outer symbol is gntOtvetUslRaboty drawn Black, and no
                            // legend entry is registered for it.
                            if (gti == geomContourType.gctNeOpr)
                            {
                                clrUZ = Color.Black;
                                clstUZ = Color.Black;
                                type = (Int32)kiCommonType.GraphNodeType.gntOtvetUslRaboty;
                            }
                        }
                    }
                    else
                    {
                        // Planned points mirror the existing-point chain with the Pro styles and
                        // the uoPointProT and uoPointPro legend types.
                        if (!gpc.CZU)
                        {
                            if (gpc.pntEnough)
                            {
                                clr = clrPointProZuT;
                                clst = clrSubPointProZuT;
                                type = pointProZuT;
                                uoUO.SetUseAndColor(UslObozType.uoPointProT, clr);
                            }
                            else
                            {
                                clr = clrPointProZu;
                                clst = clrSubPointProZu;
                                type = pointProZu;
                                uoUO.SetUseAndColor(UslObozType.uoPointPro, clr);
                            }
                        }
                        else
                        {
                            if (gpc.pntEnough)
                            {
                                clr = clrPointProCZuT;
                                clst = clrSubPointProCZuT;
                                type = pointProCZuT;
                                uoUO.SetUseAndColor(UslObozType.uoPointProT, clr);
                            }
                            else
                            {
                                clr = clrPointProCZu;
                                clst = clrSubPointProCZu;
                                type = pointProCZu;
                                uoUO.SetUseAndColor(UslObozType.uoPointPro, clr);
                            }
                        }
                        typeUZ = type;

                        if (gvi == geomContourVid.gvOtvedUsloRaboty)
                        {
                            if (gti == geomContourType.gctSnizuRaboty)
                            {
                                clrUZ = clrOtvUZPro;
                                clstUZ = clrOtvUZProT;
                                type = (Int32)kiCommonType.GraphNodeType.gntSnizuRaboty;
                                uoUO.SetUseAndColor(UslObozType.uoGrDownPro, clrUZ);
                            }
                            if (gti == geomContourType.gctSverhuRaboty)
                            {
                                clrUZ = clrOtvUZGrProT;
                                clstUZ = clrOtvUZGrPro;
                                type = (Int32)kiCommonType.GraphNodeType.gntSverhuRaboty;
                                uoUO.SetUseAndColor(UslObozType.uoGrUpPro, clrUZ);
                            }
                            // The planned gctNeOpr case draws the gntOtvetUslRaboty symbol Red
                            // instead of Black, again without a legend entry.
                            if (gti == geomContourType.gctNeOpr)
                            {
                                clrUZ = Color.Red;
                                clstUZ = Color.Red;
                                type = (Int32)kiCommonType.GraphNodeType.gntOtvetUslRaboty;
                            }
                        }
                    }
                    // dmoPoint is built with the final type, which is the allotment symbol when
                    // one applied. Its Name and ID are filled in further down.
                    DocMapObject dmoPoint = new DocMapObject(String.Empty, -1, type);

                    // Points on underground, overground or undefined work-allotment contours are
                    // drawn twice. The first is an inner marker that keeps the ordinary point type
                    // (typeUZ) and colour. The second is the outer object, whose type is the
                    // allotment symbol and whose colour is switched to clrUZ.
                    if (type == (Int32)kiCommonType.GraphNodeType.gntSnizuRaboty ||
                        type == (Int32)kiCommonType.GraphNodeType.gntSverhuRaboty ||
                        type == (Int32)kiCommonType.GraphNodeType.gntOtvetUslRaboty)
                    {
                        // Only allotment points get a radius, copied from pntRadius. Ordinary
                        // points leave Radius as the DocMapObject sets it.
                        dmoPoint.Radius = gpc.pntRadius;
                        // The inner marker uses typeUZ, the ordinary point type, and is added to
                        // the point collection before the outer point is added.
                        DocMapObject dmoTochka = new DocMapObject(String.Empty, -1, typeUZ);
                        // Both markers use gntOpornFour as their contour type and receive the
                        // point item itself as the last constructor argument, together with the
                        // two colours.
                        ObjContur ocPoint = new ObjContur(clr, (Int32)kiCommonType.GraphNodeType.gntOpornFour, clst, gpc);
                        ocPoint.X.Add(gpc.pntX);
                        ocPoint.Y.Add(gpc.pntY);
                        // ID is set to -1, the name is cleared, and then ID is overwritten with
                        // the point Id. The inner marker carries the point Id but never the point
                        // number as its name.
                        dmoTochka.ID = -1;
                        dmoTochka.Name = "";
                        dmoTochka.ID = (Int32)gpc.Id;
                        // Color and ColorLabel are set again after construction, with the same clr
                        // and clst that were passed to the constructor.
                        ocPoint.Color = clr;
                        ocPoint.ColorLabel = clst;

                        dmoTochka.objContur.Add(ocPoint);
                        if (okG)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(dmoTochka);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dmoTochka);

                        // From here on clr is the allotment colour. The outer point and the
                        // deleted-point legend entry below use it, not the ordinary point colour.
                        clr = clrUZ;
                    }

                    // The outer marker takes clr, which at this point is either the ordinary point
                    // colour or, for allotment points, clrUZ.
                    ObjContur ocTochka = new ObjContur(clr, (Int32)kiCommonType.GraphNodeType.gntOpornFour, clst, gpc);
                    ocTochka.X.Add(gpc.pntX);
                    ocTochka.Y.Add(gpc.pntY);

                    dmoPoint.ID = -1;
                    String text = gpc.pntNum;
                    // A deleted existing point gets a separate label, and dmoPoint keeps ID -1 and
                    // no name. Every other point is named by its number and identified by its
                    // point Id.
                    if (gpc.pntIsDel && ((UInt16)gpc.pntStatus & (UInt16)kiCommonType.geomPointStatus.Isx) == (UInt16)kiCommonType.geomPointStatus.Isx)
                    {
                        uoUO.SetUseAndColor(UslObozType.uoPointIsxDel, clr);
                        if (okG)
                        {
                            // A deleted point's label sits at the point's own coordinates in the
                            // sub colour clst. The VG form also receives the point Id, while the G
                            // form's call takes no id.
                            KDFormDocMapG.SetLabelMap(gpc.pntNum, clst, gpc.pntX, gpc.pntY, true);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap((Int32)gpc.Id, gpc.pntNum, clst, gpc.pntX, gpc.pntY, true);
                    }
                    else
                    {
                        // Only these points get a Name. Deleted existing points are labelled
                        // through SetLabelMap instead and keep an empty name.
                        dmoPoint.Name = gpc.pntNum;
                        dmoPoint.ID = (Int32)gpc.Id;
                    }
                    ocTochka.Color = clr;
                    ocTochka.ColorLabel = clst;
                    dmoPoint.objContur.Add(ocTochka);

                    if (okG)
                    {
                        // For an allotment point both markers end up in objMapPoint, the inner one
                        // added earlier and this outer one after it.
                        KDFormDocMapG.objMapPoint.objRegion.Add(dmoPoint);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dmoPoint);
                }


                // Labels the selected objects and their parts. FindFromSource sets luid, which
                // picks between the planned key okstKNZUP (Red) and the existing key okstKNZU
                // (Black), and ob1, the matching source object that the else branch uses.
                foreach (ALLObjectInfoItem obb in arrObjSel)
                {
                    // luid and ob1 are out arguments of FindFromSource, so C# guarantees that call
                    // assigns them before they are read.
                    Boolean luid = false;

                    ALLObjectInfoItem ob1 = null;
                    // Objects that also appear among the source parcels are handled in the else
                    // branch. There, only the contours missing from the source object get a label,
                    // matched by cnNumberRecord, so the same contour is not labelled twice.
                    if (!FindFromSource(obb, _dictSrcParcel.Values,  out luid, out ob1))
                    {
                        // The object label goes at the object's own centre, while contour labels
                        // below use each contour's centre.
                        Double X = obb.CenterX;
                        Double Y = obb.CenterY;
                        // An object without any points gets neither a vellenixl-number label nor
                        // contour labels.
                        if (geomPointItem.GetObjectPoints(obb.Id).Length > 0)
                        {
                            if (!luid)
                            {
                                // The legend entry and the label colour are read from the same
                                // setup key, so the legend colour always matches the drawn label.
                                uoUO.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                if (okG)
                                {
                                    // The G form takes no id. The VG form receives -obb.Id for
                                    // object labels, -part.Id for part labels and Int32.MinValue
                                    // for contour labels.
                                    KDFormDocMapG.SetLabelMap(GetKN1(obb.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), X, Y);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-obb.Id, GetKN1(obb.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), X, Y);
                            }
                            else
                            {
                                uoUO.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));

                                if (okG)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(obb.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-obb.Id, GetKN1(obb.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y);
                            }

                            // контура в пределах землепользования
                            geomContourItem[] gccs = geomContourItem.GetContourList(obb.Id, geomContourTypeObject.gctoZU, GetKN1(obb.oksVellenixlNumber));
                            // Contour numbers are labelled only for multi-contour land use. A
                            // single contour is already identified by the vellenixl-number label.
                            if (gccs.Length > 1)
                            {
                                // cnNumberView1 receives the total contour count, and each label
                                // sits at its contour's centre. luid is fixed per object, so all
                                // contours of one object share one colour.
                                foreach (geomContourItem gcc in gccs)
                                {
                                    if (!luid)
                                    {
                                        uoUO.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                        if (okG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gcc.cnNumberView1(gccs.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), gcc.CenterX, gcc.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcc.cnNumberView1(gccs.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), gcc.CenterX, gcc.CenterY);
                                    }
                                    else
                                    {
                                        uoUO.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));

                                        if (okG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gcc.cnNumberView1(gccs.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), gcc.CenterX, gcc.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcc.cnNumberView1(gccs.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), gcc.CenterX, gcc.CenterY);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // контура в пределах землепользования
                        geomContourItem[] gccs1 = geomContourItem.GetContourList(obb.Id, geomContourTypeObject.gctoZU, GetKN1(obb.oksVellenixlNumber));
                        // gccs2 lists the contours of the matching source object ob1, requested
                        // with ob1's own Id and number rather than those of the selected object.
                        geomContourItem[] gccs2 = geomContourItem.GetContourList(ob1.Id, geomContourTypeObject.gctoZU, GetKN1(ob1.oksVellenixlNumber));
                        // No object-number label is set in this branch. As in the other branch,
                        // contour labels are written only when the object has more than one
                        // contour.
                        if (gccs1.Length > 1)
                        {
                            foreach (geomContourItem gcc1 in gccs1)
                            {
                                Boolean ok = false;
                                foreach (geomContourItem gcc2 in gccs2)
                                {
                                    // ok records whether any source contour has the same
                                    // cnNumberRecord, and the scan goes on after a match. For
                                    // example, object contours 1, 2 and 3 against source contours
                                    // 1 and 2 leave only contour 3 labelled.
                                    if (gcc1.cnNumberRecord == gcc2.cnNumberRecord)
                                        ok = true;
                                }
                                if (!ok)
                                {
                                    if (!luid)
                                    {
                                        uoUO.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                        if (okG)
                                        {
                                            // The count passed to cnNumberView1 is the selected
                                            // object's contour count, gccs1.Length, not the count
                                            // of the source object.
                                            KDFormDocMapG.SetLabelMap(gcc1.cnNumberView1(gccs1.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), gcc1.CenterX, gcc1.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcc1.cnNumberView1(gccs1.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), gcc1.CenterX, gcc1.CenterY);
                                    }
                                    else
                                    {
                                        uoUO.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));

                                        if (okG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gcc1.cnNumberView1(gccs1.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), gcc1.CenterX, gcc1.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcc1.cnNumberView1(gccs1.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), gcc1.CenterX, gcc1.CenterY);
                                    }
                                }
                            }
                        }
                    }

                    // Parts are processed for every selected object, whichever of the two branches
                    // above handled the object itself.
                    foreach (ALLObjPartInfoItem part in obb.GetPartList())
                    {
                        // lupid is an out argument of FindPartFromSource. It picks between the
                        // planned part key okstKNCZUP and the existing part key okstKNCZU, which
                        // are separate from the object keys.
                        Boolean lupid = false;
                        // Parts found in the source parcels are skipped here. They are labelled in
                        // the source-parcel loop below in the existing-object colour.
                        if (FindPartFromSource(part, _dictSrcParcel.Values, out lupid))
                        {
                        continue;
                        }
                        else
                        {
                            // A part without any points gets no label, the same rule the object
                            // labels follow.
                            if (geomPointItem.GetObjectPartPoints(part.Id).Length > 0)
                            {
                                if (!lupid)
                                {
                                    uoUO.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), Color.Red));

                                    if (okG)
                                    {
                                        // The part label joins the object's GetKN1 result and the
                                        // part's oksNumberRecord with a slash. For a result R and
                                        // record 2 it reads R/2, placed at the part's own centre.
                                        KDFormDocMapG.SetLabelMap(GetKN1(obb.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN1(obb.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY);
                                }
                                else
                                {
                                    uoUO.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black));

                                    if (okG)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(obb.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN1(obb.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY);
                                }
                            }
                        }
                    }
                }

                // Source parcels are always labelled as existing (black by default) and passed
                // okbool, which stays false throughout this method.
                foreach (ALLObjectInfoItem ob in _dictSrcParcel.Values)
                {
                    // Each source parcel is labelled at its centre, with contour labels when it
                    // has more than one contour, and its parts are labelled afterwards.
                    Double X = ob.CenterX;
                    Double Y = ob.CenterY;
                    // Same point check as for selected objects. A source parcel without points
                    // gets no number label and no contour labels, although its parts are still
                    // checked below.
                    if (geomPointItem.GetObjectPoints(ob.Id).Length > 0)
                    {
                        uoUO.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));
                        
                        if (okG)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(ob.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y, okbool);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-ob.Id, GetKN1(ob.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y, okbool);


                        // контура в пределах землепользования
                        geomContourItem[] gccs = geomContourItem.GetContourList(ob.Id, geomContourTypeObject.gctoZU, GetKN1(ob.oksVellenixlNumber));
                        // Source-parcel contour labels are not compared against any other object,
                        // so every contour of a multi-contour source parcel is labelled.
                        if (gccs.Length > 1)
                        {
                            foreach (geomContourItem gcc in gccs)
                            {
                                uoUO.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));

                                if (okG)
                                {
                                    KDFormDocMapG.SetLabelMap(gcc.cnNumberView1(gccs.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), gcc.CenterX, gcc.CenterY, okbool);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gcc.cnNumberView1(gccs.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), gcc.CenterX, gcc.CenterY, okbool);
                            }
                        }
                    }

                    // Part labels for source parcels are not filtered by FindPartFromSource and
                    // always use the existing key okstKNCZU with Black passed as the second
                    // argument.
                    foreach (ALLObjPartInfoItem part in ob.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(part.Id).Length > 0)
                        {
                            uoUO.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black));

                            if (okG)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(ob.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, okbool);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN1(ob.oksVellenixlNumber) + "/" + part.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, okbool);
                        }
                    }
                }


                // Page number 0 means no first-page number is printed.
                String fp = FistPageNum == 0 ? "" : FistPageNum.ToString();

                // The two front ends are prepared differently before ShowDialog. The G form gets
                // FormatEdit, Used, PrintUO and a fresh ReturnMap, while lblSetup and objectId go
                // only to the VG form.
                if (okG)
                {
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж контура";
                    KDFormDocMapG.PrintUO = _mp.UO;
                    // A new ImageMapFile is assigned before the dialog opens, so the File and
                    // Scale lists read after OK start from a new object rather than one left by an
                    // earlier dialog.
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // Each map image returned by the dialog becomes one drawing, named
                    // CHERTEJ<index>_<n> with n starting at 1. For example, index 2 with two
                    // images gives CHERTEJ2_1 and CHERTEJ2_2. The last image is flagged by Count
                    // == i.
                    if (KDFormDocMapG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The paper format is read once from FormatSize and passed unchanged for
                        // every image.
                        Int32 fmt = KDFormDocMapG.FormatSize;
                        Int32 i = 0;

                        Boolean markbeg2 = markbeg;
                        foreach (String s in KDFormDocMapG.ReturnMap.File)
                        {
                            i++;
                            // Scale[i - 1] pairs each file with its scale by position, so Scale
                            // must hold at least as many entries as File. The multi-image flag is
                            // File.Count > 1, and i is the 1-based image number.
                            DOCX_GeoBuildingPlan_NMPConstruction2(document, fmt, KDFormDocMapG.KDMapInfo.PathMapLocal, s, fp, NumPage.ToString(), KDFormDocMapG.ReturnMap.Scale[i - 1], dir, "CHERTEJ" + index.ToString() + "_" + i.ToString(), uoUO, KDFormDocMapG.ReturnMap.File.Count > 1, i, _mp.UO, markbeg2, true, last, KDFormDocMapG.ReturnMap.File.Count == i, template, eonnum);
                            // Only the first inserted image receives the caller's markbeg. The
                            // ones after it are inserted with false.
                            markbeg2 = false;
                        }
                        // Returns true once the loop ends, even when File is empty and no image
                        // was inserted.
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж контура";
                    // lblSetup, built from the first object's document directory and parent Id, is
                    // used only by this front end.
                    KDFormDocMapVG.mapControl.LSetup = lblSetup; 
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // The object id is passed to the map control only when exactly one object is
                    // selected.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Here the format comes from ReturnMap.Format, whereas the G branch reads
                        // FormatSize from the form itself.
                        Int32 fmt = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        Int32 i = 0;

                        Boolean markbeg1 = markbeg;
                        foreach (String s in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            i++;
                            // Passes the form's own PathMapLocal. The other arguments follow the G
                            // branch, including the CHERTEJ naming and the rule that only the
                            // first image gets the caller's markbeg.
                            DOCX_GeoBuildingPlan_NMPConstruction2(document, fmt, KDFormDocMapVG.PathMapLocal, s, fp, NumPage.ToString(), KDFormDocMapVG.mapControl.ReturnMap.Scale[i - 1], dir, "CHERTEJ" + index.ToString() + "_" + i.ToString(), uoUO, KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1, i, _mp.UO, markbeg1, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == i, template, eonnum);
                            markbeg1 = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception er)
            {
                // The message includes the exception text. The method then returns false, the same
                // result as a cancelled dialog, so the caller cannot tell the two apart by the
                // return value.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + er.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Both map forms are always disposed and nulled here, on success, cancel or error.
                // So the Exist-reuse branches above only take effect if some other caller set a
                // form in between. The next call normally builds fresh forms.
                if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;
                // Forces a garbage collection as the last step of every call, after both forms
                // have been disposed, whatever the outcome.
                GC.Collect();
            }
        }
    }
}
