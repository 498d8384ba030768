/*
 * Draws a location plan of the selected objects onto one of two map forms, shows it in a dialog,
 * and inserts each image file the dialog returns into a DocX document. InitPointsSegmentsMP fills
 * the shared _segments and _points lists. These become line objects with length labels and point
 * objects with optional contour markers, styled from SetupParams keys. Labels for the selected
 * objects, their contours and parts are then checked against the source objects in _dictSrcParcel,
 * after which source objects are labelled as well. Each style drawn is recorded in a UslOboz
 * legend that goes to DOCX_GeoBuildingPlan_NMPConstruction2 with every image, and the map form
 * lives in the KDFormDocMapG or KDFormDocMapVG field only while the method runs.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.VisualBasic;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Builds the location drawing for the selected objects, lets the user set up the map in a
        /// dialog, and inserts each resulting image into the document. Returns true only when the
        /// dialog is confirmed with OK and the insert loop finishes. Cancelling, or any exception,
        /// returns false. Whatever the outcome, the finally block disposes both map forms and sets
        /// them to null.
        /// </summary>
        public bool DOCX_PrintPlanDataMPConstruction(bool uncompleted, bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool allSrc = _mp.AllSrc;
            // Legend collector for this drawing. Every styling branch below records the style it
            // used here, and the finished collector is handed to each image insert after the
            // dialog. It must therefore be complete before ShowDialog is reached.
            var objoboz = new UslOboz();

            // Stays false for the whole method. It is passed as the last SetLabelMap argument for
            // source-object labels, while labels of deleted source points pass true instead.
            var firstrun = false;
            // The shared point and segment lists are cleared before InitPointsSegmentsMP fills
            // them; otherwise geometry from the previous drawing would be drawn again.
            _points.Clear();
            _segments.Clear();
            // Chooses between the MapInfo-based form (KDFormDocMapG) and the built-in map control
            // (KDFormDocMapVG). Every drawing and labelling step below branches on this flag, so
            // both branches must be kept in step.
            var form = MI.CheckMapInfo();
            // The label setup file sits in the document folder of the first selected object and is
            // named after its file Id. arrObjSel must not be empty: this line and the form
            // creation run before the try, so an exception here reaches the caller without the
            // message box.
            var lSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id + ".xml", true);
            // An existing form is reused (marked Exist) only when the field is still set and
            // Tabl11 is true. The finally block of this method always nulls both fields, so reuse
            // depends on the field being set again before the next call.
            if (form)  { if (KDFormDocMapG == null || !_mp.Tabl11) {KDFormDocMapG = new _formGeomMI(arrObjSel);KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;KDFormDocMapG.VisibleGrid = false;KDFormDocMapG.MapSize = 4;}else{KDFormDocMapG.Exist = true;}}
            else{if (KDFormDocMapVG == null || !_mp.Tabl11) { KDFormDocMapVG = new _formGeom(arrObjSel);KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir; KDFormDocMapVG.mapControl._preview = true; } else { KDFormDocMapVG.Exist = true; } }

            // Everything from loading geometry to inserting images runs inside this try, so a
            // failure in any of those steps shows the message box and yields false.
            try
            {
                // Called with the selection before any drawing starts. The loops below then read
                // the shared _segments, _points and _dictSrcParcel collections.
                InitLinksParcel(arrObjSel, false);
                // The segment and point loops draw exactly what this call leaves in _segments and
                // _points. Nothing else in this method adds to those lists.
                InitPointsSegmentsMP(true, arrObjSel);
                // Segment styles come from pairs of keys: an oksp… colour key and an okscb…
                // line-type key for each of eight cases. A case is source (Isx) or new (Pro),
                // plain or C-prefixed for CZU segments, and with or without the trailing T for
                // segments marked Enough. Source colours are read with Color.Black as the default,
                // new ones with Color.Red, and every line type with 1. Each …Foreground variable
                // holds the same colour as its …Given value.
                Color colorSegmentIsxUTGiven = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"), Color.Black);
                Color colorSegmentIsxUTForeground = colorSegmentIsxUTGiven;
                Int32 typeSegmentIsxUTTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"), 1);
                Color colorSegmentIsxUGiven = GetColorFromParam(SetupParams.GetValue("okspIsxZu"), Color.Black);
                Color colorSegmentIsxUForeground = colorSegmentIsxUGiven;
                Int32 typeSegmentIsxUTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"), 1);
                Color colorSegmentIsxCUTGiven = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"), Color.Black);
                Color colorSegmentIsxCUTForeground = colorSegmentIsxCUTGiven;
                Int32 typeSegmentIsxCUTTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"), 1);
                Color colorSegmentIsxCUGiven = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"), Color.Black);
                Color colorSegmentIsxCUForeground = colorSegmentIsxCUGiven;
                Int32 typeSegmentIsxCUTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"), 1);
                Color colorSegmentProUTGiven = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
                Color colorSegmentProUTForeground = colorSegmentProUTGiven;
                Int32 typeSegmentProUTTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"), 1);
                Color colorSegmentProUGiven = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
                Color colorSegmentProUForeground = colorSegmentProUGiven;
                Int32 typeSegmentProUTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"), 1);
                Color colorSegmentProCUTGiven = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
                Color colorSegmentProCUTForeground = colorSegmentProCUTGiven;
                Int32 typeSegmentProCUTTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"), 1);
                Color colorSegmentProCUGiven = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
                Color colorSegmentProCUForeground = colorSegmentProCUGiven;
                Int32 typeSegmentProCUTypeLine = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"), 1);

                // По Контурам
                Color colorSegmentContutOutIsxForeground = Color.Black;
                // Contour colours are fixed and not read from settings. Outer source contours are
                // black, outer new ones red, and inner new ones red with black text. The Borator
                // pair below is the blue used for inner source contours.
                Color colorSegmentContutOutIsxTextBound = Color.Black;
                Color colorSegmentContutOutProForeground = Color.Red;
                Color colorSegmentContutOutProTextBound = Color.Red;
                Color colorSegmentContutInProForeground = Color.Red;
                Color colorSegmentContutInProTextBound = Color.Black;

                // Used both by inner source contour segments and by source points on an inner
                // border contour, so changing it changes both.
                Color colorSegmentContutInBoratorIsxForeground = Color.Blue;
                Color colorSegmentContutInBoratorIsxTextBound = Color.Blue;

                // Point styles use three keys per case: oksp… for the symbol colour, okst… for the
                // label colour, and okscb… for the symbol type, read with 6 as the default. All
                // point colours, including the new (Pro) ones, are read with Color.Black, unlike
                // new segment colours, which are read with red.
                Color colorPointIsxUTGiven = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT"), Color.Black);
                Color lColorPointIsxUT = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT"), Color.Black);
                Color colorPointIsxUTForeground = colorPointIsxUTGiven;
                Color colorPointIsxUTTextBound = lColorPointIsxUT;
                Int32 typePointIsxUTTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT"), 6);
                Color colorPointIsxUGiven = GetColorFromParam(SetupParams.GetValue("okspIsxZuP"), Color.Black);
                Color lColorPointIsxU = GetColorFromParam(SetupParams.GetValue("okstIsxZuP"), Color.Black);
                Color colorPointIsxUForeground = colorPointIsxUGiven;
                Color colorPointIsxUTextBound = lColorPointIsxU;
                Int32 typePointIsxUTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP"), 6);
                Color colorPointIsxCUTGiven = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT"), Color.Black);
                Color lColorPointIsxCUT = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT"), Color.Black);
                Color colorPointIsxCUTForeground = colorPointIsxCUTGiven;
                Color colorPointIsxCUTTextBound = lColorPointIsxCUT;
                Int32 typePointIsxCUTTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT"), 6);
                Color colorPointIsxCUGiven = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP"), Color.Black);
                Color lColorPointIsxCU = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP"), Color.Black);
                Color colorPointIsxCUForeground = colorPointIsxCUGiven;
                Color colorPointIsxCUTextBound = lColorPointIsxCU;
                Int32 typePointIsxCUTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP"), 6);
                Color colorPointProUTGiven = GetColorFromParam(SetupParams.GetValue("okspProZuPT"), Color.Black);
                Color lColorPointProUT = GetColorFromParam(SetupParams.GetValue("okstProZuPT"), Color.Black);
                Color colorPointProUTForeground = colorPointProUTGiven;
                Color colorPointProUTTextBound = lColorPointProUT;
                Int32 typePointProUTTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT"), 6);
                Color colorPointProUGiven = GetColorFromParam(SetupParams.GetValue("okspProZuP"), Color.Black);
                Color lColorPointProU = GetColorFromParam(SetupParams.GetValue("okstProZuP"), Color.Black);
                Color colorPointProUForeground = colorPointProUGiven;
                Color colorPointProUTextBound = lColorPointProU;
                Int32 typePointProUTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP"), 6);
                Color colorPointProCUTGiven = GetColorFromParam(SetupParams.GetValue("okspProCZuPT"), Color.Black);
                Color lColorPointProCUT = GetColorFromParam(SetupParams.GetValue("okstProCZuPT"), Color.Black);
                Color colorPointProCUTForeground = colorPointProCUTGiven;
                Color colorPointProCUTTextBound = lColorPointProCUT;
                Int32 typePointProCUTTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT"), 6);
                Color colorPointProCUGiven = GetColorFromParam(SetupParams.GetValue("okspProCZuP"), Color.Black);
                Color lColorPointProCU = GetColorFromParam(SetupParams.GetValue("okstProCZuP"), Color.Black);
                Color colorPointProCUForeground = colorPointProCUGiven;
                Color colorPointProCUTextBound = lColorPointProCU;
                Int32 typePointProCUTypePoint = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP"), 6);

                // One map object per segment. A segment with the seqSgDelta flag is drawn in
                // source (Isx) style, any other in new (Pro) style. Outer and inner contour
                // segments ignore the settings and use fixed colours with line types 84 and 85.
                // Each branch also marks its style as used in the legend (objoboz), so the legend
                // lists only styles that appear on the drawing.
                foreach (geomSegmentItem gmSegment in _segments)
                {
                    // Each segment gets its own map object with an empty name, ID -1 and 1 as the
                    // third constructor argument. Its single two-vertex contour is attached once
                    // the style has been chosen.
                    var docobj = new DocMapObject("", -1, 1);
                    // Every branch below assigns all three of these values, which C# requires
                    // before they are read at the ObjContur line.
                    Color lineColor;
                    Color lineColorText;
                    Int32 typeLine;
                    // HasFlag tests only whether seqSgDelta is among the status bits. A segment
                    // with further flags set is still drawn in source style.
                    if ((gmSegment.segStatus.HasFlag(geomSegmentStatus.seqSgDelta)))
                    {
                        // The contour type is taken from the segment's begin point only. A point
                        // with no contour counts as cntNone and falls through to the
                        // settings-based styles.
                        geomContourItem cItem = geomContourItem.GetContourByPoint(gmSegment.segBegPointId);
                        geomContourType cContourType = geomContourType.cntNone;
                        if (cItem != null) cContourType = cItem.cnTypeContour;
                        // A contour type overrides CZU and Enough. For example, a source segment
                        // whose begin point lies on an outer contour is drawn with type 84 in
                        // black and recorded as uoGrDownIsx, whatever its CZU and Enough values
                        // are.
                        if (cContourType == geomContourType.cntContourOut)
                        {
                            typeLine = 84;
                            lineColor = colorSegmentContutOutIsxForeground;
                            lineColorText = colorSegmentContutOutIsxTextBound;
                            objoboz.SetUseAndColor(UslObozType.uoGrDownIsx, lineColor);
                        }
                        else if (cContourType == geomContourType.cntContourIn)
                        {
                            // Inner source contour: type 85, with blue line and blue text,
                            // recorded as legend entry uoGrUpIsx.
                            typeLine = 85;
                            lineColor = colorSegmentContutInBoratorIsxForeground;
                            lineColorText = colorSegmentContutInBoratorIsxTextBound;
                            objoboz.SetUseAndColor(UslObozType.uoGrUpIsx, lineColor);
                        }
                        else if (!gmSegment.CZU)
                        {
                            // For a non-CZU source segment, Enough selects the T settings
                            // (okspIsxZuT, okscbIsxZuT) and legend entry uoGrIsxT. Otherwise the
                            // plain settings and uoGrIsx are used. The length label takes the line
                            // colour in both cases.
                            if (gmSegment.Enough)
                            {
                                lineColor = colorSegmentIsxUTForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentIsxUTTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrIsxT, lineColor);
                            }
                            else
                            {
                                lineColor = colorSegmentIsxUForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentIsxUTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrIsx, lineColor);
                            }
                        }
                        else
                        {
                            // CZU source segments read the IsxC settings but feed the same two
                            // legend entries, uoGrIsxT and uoGrIsx, as non-CZU source segments.
                            if (gmSegment.Enough)
                            {
                                lineColor = colorSegmentIsxCUTForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentIsxCUTTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrIsxT, lineColor);
                            }
                            else
                            {
                                lineColor = colorSegmentIsxCUForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentIsxCUTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrIsx, lineColor);
                            }
                        }
                    }
                    else
                    {
                        // New segments repeat the contour lookup by begin point, with the same
                        // cntNone starting value when no contour is found.
                        geomContourItem cItem = geomContourItem.GetContourByPoint(gmSegment.segBegPointId);
                        geomContourType cContourType = geomContourType.cntNone;
                        if (cItem != null) cContourType = cItem.cnTypeContour;
                        // Outer new contour: type 84, red line and red text, recorded as legend
                        // entry uoGrDownPro.
                        if (cContourType == geomContourType.cntContourOut)
                        {
                            typeLine = 84;
                            lineColor = colorSegmentContutOutProForeground;
                            lineColorText = colorSegmentContutOutProTextBound;
                            objoboz.SetUseAndColor(UslObozType.uoGrDownPro, lineColor);
                        }
                        else if (cContourType == geomContourType.cntContourIn)
                        {
                            // Inner new contour: type 85 with a red line but black text, recorded
                            // as uoGrUpPro. This is the one segment case where the length label
                            // colour differs from the line colour.
                            typeLine = 85;
                            lineColor = colorSegmentContutInProForeground;
                            lineColorText = colorSegmentContutInProTextBound;
                            objoboz.SetUseAndColor(UslObozType.uoGrUpPro, lineColor);
                        }
                        else if (!gmSegment.CZU)
                        {
                            // Non-CZU new segment: Enough selects okspProZuT and okscbProZuT with
                            // legend uoGrProT. Otherwise okspProZu and okscbProZu are used with
                            // uoGrPro.
                            if (gmSegment.Enough)
                            {
                                lineColor = colorSegmentProUTForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentProUTTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrProT, lineColor);
                            }
                            else
                            {
                                lineColor = colorSegmentProUForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentProUTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrPro, lineColor);
                            }
                        }
                        else
                        {
                            // CZU new segments read the ProC settings and share legend entries
                            // uoGrProT and uoGrPro with non-CZU new segments.
                            if (gmSegment.Enough)
                            {
                                lineColor = colorSegmentProCUTForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentProCUTTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrProT, lineColor);
                            }
                            else
                            {
                                lineColor = colorSegmentProCUForeground;
                                lineColorText = lineColor;
                                typeLine = typeSegmentProCUTypeLine;
                                objoboz.SetUseAndColor(UslObozType.uoGrPro, lineColor);
                            }
                        }
                    }
                    // The line runs from the segment's begin point to its end point in the chosen
                    // colour and line type. lineColorText is used only for the length label below.
                    var objcontur = new ObjContur(lineColor, typeLine);
                    objcontur.X.Add(gmSegment.BegX);
                    objcontur.Y.Add(gmSegment.BegY);
                    objcontur.X.Add(gmSegment.EndX);
                    objcontur.Y.Add(gmSegment.EndY);
                    docobj.objContur.Add(objcontur);
                    // Segment lines are added to objMapData on the active form, while the point
                    // loop below adds its objects to objMapPoint.
                    if (form)
                    {
                        // The label is the segment length, placed at its midpoint. "0.##" keeps at
                        // most two decimals: from (0,0) to (3,4) gives "5", and a length of 2.456
                        // gives "2.46".
                        string text = Math.Sqrt((gmSegment.BegX - gmSegment.EndX) * (gmSegment.BegX - gmSegment.EndX) + (gmSegment.BegY - gmSegment.EndY) * (gmSegment.BegY - gmSegment.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(docobj);
                        // The length label is placed with SetLabelPromer. Object, part, contour
                        // and deleted-point labels further down use SetLabelMap instead.
                        KDFormDocMapG.SetLabelPromer(text, lineColorText, (gmSegment.BegX + gmSegment.EndX) / 2, (gmSegment.BegY + gmSegment.EndY) / 2);
                    }
                    else
                    {
                        // Same length label as above, for the built-in map control.
                        string text = Math.Sqrt((gmSegment.BegX - gmSegment.EndX) * (gmSegment.BegX - gmSegment.EndX) + (gmSegment.BegY - gmSegment.EndY) * (gmSegment.BegY - gmSegment.EndY)).ToString("0.##");
                        // The built-in control keeps its map data on mapControl, not on the form
                        // itself, so both the object and the label go there.
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(docobj);
                        KDFormDocMapVG.mapControl.SetLabelPromer(text, lineColorText, (gmSegment.BegX + gmSegment.EndX) / 2, (gmSegment.BegY + gmSegment.EndY) / 2);
                    }
                }

                // One map object per point, or two when the point style is 84–86. Points with the
                // seqPdelta flag use source styles, the rest use new styles; CZU and pntEnough
                // then pick one of four settings for each.
                foreach (geomPointItem gmPoint in _points)
                {
                    // Both values come from the point's settings style. In the marker case further
                    // down, pointColor is swapped for colorSecPoint, while colorLabel is kept.
                    Color pointColor;
                    Color colorLabel;
                    // These defaults stay black unless a border branch below overrides them.
                    Color colorSecPoint = Color.Black;
                    Color labelSecPoint = Color.Black;
                    // typePoint is the settings-based symbol type. In the marker case it becomes
                    // the type of the extra inner object.
                    Int32 typePoint;
                    Int32 secTypePoint;

                    // Points look up their contour by their own Id, whereas segments use their
                    // begin point. With no contour a point stays cnvOrdinary and cntNone, so it
                    // gets no marker.
                    geomContourItem cItem = geomContourItem.GetContourByPoint(gmPoint.Id);
                    geomContourVid cVidContour = geomContourVid.cnvOrdinary;
                    if (cItem != null) cVidContour = cItem.cnVidContour;
                    geomContourType cContourType = geomContourType.cntNone;
                    if (cItem != null) cContourType = cItem.cnTypeContour;

                    if (gmPoint.pntStatus.HasFlag(geomPointStatus.seqPdelta))
                    {
                        // For source points, CZU selects the C-prefixed keys and pntEnough the T
                        // keys. For example, a CZU point with pntEnough uses okspIsxCZuPT,
                        // okstIsxCZuPT and okscbIsxCZuPT.
                        if (!gmPoint.CZU)
                        {
                            if (gmPoint.pntEnough)
                            {
                                pointColor = colorPointIsxUTForeground;
                                colorLabel = colorPointIsxUTTextBound;
                                typePoint = typePointIsxUTTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointIsxT, pointColor);
                            }
                            else
                            {
                                pointColor = colorPointIsxUForeground;
                                colorLabel = colorPointIsxUTextBound;
                                typePoint = typePointIsxUTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointIsx, pointColor);
                            }
                        }
                        else
                        {
                            // CZU source points feed the same legend entries, uoPointIsxT and
                            // uoPointIsx, as non-CZU source points.
                            if (gmPoint.pntEnough)
                            {
                                pointColor = colorPointIsxCUTForeground;
                                colorLabel = colorPointIsxCUTTextBound;
                                typePoint = typePointIsxCUTTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointIsxT, pointColor);
                            }
                            else
                            {
                                pointColor = colorPointIsxCUForeground;
                                colorLabel = colorPointIsxCUTextBound;
                                typePoint = typePointIsxCUTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointIsx, pointColor);
                            }
                        }

                        // secTypePoint starts out equal to the point style. It only changes for
                        // points on a border contour, which then get the contour marker as a
                        // second symbol.
                        secTypePoint = typePoint;

                        // Border points take the contour's colour and marker: 84 for outer, 85 for
                        // inner, 86 for a border point with no contour type.
                        if (cVidContour == geomContourVid.cnvBorder)
                        {
                            // Outer source border: black marker of type 84, also recorded as
                            // legend entry uoGrDownIsx.
                            if (cContourType == geomContourType.cntContourOut)
                            {
                                colorSecPoint = colorSegmentContutOutIsxForeground;
                                labelSecPoint = colorSegmentContutOutIsxTextBound;
                                secTypePoint = 84;
                                objoboz.SetUseAndColor(UslObozType.uoGrDownIsx, colorSecPoint);
                            }
                            // Inner source border: blue marker of type 85, recorded as uoGrUpIsx.
                            if (cContourType == geomContourType.cntContourIn)
                            {
                                colorSecPoint = colorSegmentContutInBoratorIsxForeground;
                                labelSecPoint = colorSegmentContutInBoratorIsxTextBound;
                                secTypePoint = 85;
                                objoboz.SetUseAndColor(UslObozType.uoGrUpIsx, colorSecPoint);
                            }
                            // Reached only for a point whose contour item exists but has type
                            // cntNone, since a missing contour leaves the point cnvOrdinary. This
                            // case adds no legend entry.
                            if (cContourType == geomContourType.cntNone)
                            {
                                colorSecPoint = Color.Black;
                                labelSecPoint = Color.Black;
                                secTypePoint = 86;
                            }
                        }
                    }
                    else
                    {
                        // New points repeat the source selection using the Pro keys and legend
                        // entries uoPointProT and uoPointPro.
                        if (!gmPoint.CZU)
                        {
                            if (gmPoint.pntEnough)
                            {
                                pointColor = colorPointProUTForeground;
                                colorLabel = colorPointProUTTextBound;
                                typePoint = typePointProUTTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointProT, pointColor);
                            }
                            else
                            {
                                pointColor = colorPointProUForeground;
                                colorLabel = colorPointProUTextBound;
                                typePoint = typePointProUTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointPro, pointColor);
                            }
                        }
                        else
                        {
                            if (gmPoint.pntEnough)
                            {
                                pointColor = colorPointProCUTForeground;
                                colorLabel = colorPointProCUTTextBound;
                                typePoint = typePointProCUTTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointProT, pointColor);
                            }
                            else
                            {
                                pointColor = colorPointProCUForeground;
                                colorLabel = colorPointProCUTextBound;
                                typePoint = typePointProCUTypePoint;
                                objoboz.SetUseAndColor(UslObozType.uoPointPro, pointColor);
                            }
                        }

                        secTypePoint = typePoint;

                        // Same border handling for new points. A border point without a contour
                        // type is drawn red here instead of black.
                        if (cVidContour == geomContourVid.cnvBorder)
                        {
                            // Outer new border: red marker of type 84, recorded as uoGrDownPro.
                            if (cContourType == geomContourType.cntContourOut)
                            {
                                colorSecPoint = colorSegmentContutOutProForeground;
                                labelSecPoint = colorSegmentContutOutProTextBound;
                                secTypePoint = 84;
                                objoboz.SetUseAndColor(UslObozType.uoGrDownPro, colorSecPoint);
                            }
                            // Inner new border: red marker of type 85 with a black label colour,
                            // recorded as uoGrUpPro.
                            if (cContourType == geomContourType.cntContourIn)
                            {
                                colorSecPoint = colorSegmentContutInProForeground;
                                labelSecPoint = colorSegmentContutInProTextBound;
                                secTypePoint = 85;
                                objoboz.SetUseAndColor(UslObozType.uoGrUpPro, colorSecPoint);
                            }
                            // Border point with a contour of type cntNone: marker 86 in red, with
                            // no legend entry.
                            if (cContourType == geomContourType.cntNone)
                            {
                                colorSecPoint = Color.Red;
                                labelSecPoint = Color.Red;
                                secTypePoint = 86;
                            }
                        }
                    }
                    // This object uses the contour marker type when one was set above; otherwise
                    // it uses the plain point style.
                    var docobj = new DocMapObject(string.Empty, -1, secTypePoint);
                    
                    // For marker types 84–86, the plain point symbol is added first as its own
                    // object carrying the point Id. A point style from settings equal to 84–86
                    // also enters this branch.
                    switch (secTypePoint)
                    {
                        // Worked case: a source point on an outer border contour with settings
                        // type 6 first yields an inner object of type 6 in the point's own
                        // colours, carrying the point Id. The outer object of type 84 then follows
                        // in black.
                        case 84:
                        case 85:
                        case 86:
                            {
                                // The marker radius is copied from the point.
                                docobj.Radius = gmPoint.pntRadius;
                                // Built from typePoint and the original pointColor, both read
                                // before pointColor is replaced at the end of this case.
                                var docobj2 = new DocMapObject(string.Empty, -1, typePoint);
                                var objcontur2 = new ObjContur(pointColor, 2, colorLabel, gmPoint);
                                objcontur2.X.Add(gmPoint.pntX);
                                objcontur2.Y.Add(gmPoint.pntY);

                                docobj2.ID = -1;
                                
                                docobj2.Name = "";
                                // The Id is cast to int for this object, as it is for the outer
                                // object of any point that is not a deleted source point.
                                docobj2.ID = (int)gmPoint.Id;

                                objcontur2.Color = pointColor;
                                objcontur2.ColorLabel = colorLabel;

                                docobj2.objContur.Add(objcontur2);

                                // The inner object is added to objMapPoint before the outer
                                // object, so it comes first in the region list.
                                if (form)
                                {
                                    KDFormDocMapG.objMapPoint.objRegion.Add(docobj2);
                                }
                                else
                                    KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(docobj2);
                                // The outer object below is drawn in the contour colour. Its label
                                // keeps colorLabel from the point style.
                                pointColor = colorSecPoint;
                                break;
                            }
                    }

                    // For a marked point this contour takes colorSecPoint. For any other point it
                    // keeps the settings colour chosen above.
                    var objcontur = new ObjContur(pointColor, 2, colorLabel, gmPoint);
                    objcontur.X.Add(gmPoint.pntX);
                    objcontur.Y.Add(gmPoint.pntY);
                    // The ID stays -1 unless the else branch below assigns the point Id.
                    docobj.ID = -1;

                    string labelString = gmPoint.pntNum;

                    // A deleted source point gets its number as a separate map label (last
                    // argument true), and its object keeps an empty name and ID -1. Any other
                    // point carries its number and Id on the object itself.
                    if (gmPoint.pntIsDel && gmPoint.pntStatus.HasFlag(geomPointStatus.seqPdelta))
                    {
                        // The legend entry for deleted source points takes the colour the object
                        // is drawn with, which for a border point is the marker colour.
                        objoboz.SetUseAndColor(UslObozType.uoPointIsxDel, pointColor);
                        if (form)
                        {
                            // The MapInfo form call takes no Id, while the built-in control
                            // receives the point Id as its first argument.
                            KDFormDocMapG.SetLabelMap(gmPoint.pntNum, colorLabel, gmPoint.pntX, gmPoint.pntY, true);
                        }
                        else

                            KDFormDocMapVG.mapControl.SetLabelMap((Int64)gmPoint.Id, gmPoint.pntNum, colorLabel, gmPoint.pntX, gmPoint.pntY, true);
                    }
                    else
                    {
                        // Name and ID carry the point number and Id, so the point is labelled
                        // through its own object rather than through a separate map label.
                        docobj.Name = gmPoint.pntNum;
                        docobj.ID = (int)gmPoint.Id;
                    }

                    objcontur.Color = pointColor;
                    objcontur.ColorLabel = colorLabel;
                    docobj.objContur.Add(objcontur);

                    if (form)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(docobj);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(docobj);
                }
                
                // Labels for the selected objects. FindFromSource returning false means the object
                // is labelled here. Its out flag `founded` picks the new style (okstKNZUP, red by
                // default) or the source style (okstKNZU, black by default). An object with no
                // points gets no label.
                foreach (ALLObjectInfoItem smObject in arrObjSel)
                {
                    // founded is read only when FindFromSource returns false, and srcObject only
                    // when it returns true.
                    bool founded = false;
                    ALLObjectInfoItem srcObject = null;
                    // The same _dictSrcParcel.Values collection is compared against here and later
                    // drives the source-object loop.
                    if (!FindFromSource(smObject, _dictSrcParcel.Values, out founded, out srcObject))
                    {
                        double centerX = smObject.CenterX;
                        double centerY = smObject.CenterY;
                        // Only the length of this array matters. The empty check also covers the
                        // contour numbers, which are written inside the same block.
                        geomPointItem[] points = geomPointItem.GetObjectPoints(smObject.Id, true);

                        if (points.Length != 0)
                        {
                            if (!founded)
                            {
                                objoboz.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                // The MapInfo form gets no Id. The built-in control gets the
                                // negated object Id, for example -125 for an object with Id 125.
                                // The label text is GetKN1 of the vellenixl number, placed at the
                                // object centre.
                                if (form)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(smObject.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), centerX, centerY, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-smObject.Id, GetKN1(smObject.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), centerX, centerY, false);
                            }
                            else
                            {
                                // Source style: the legend entry is uoOKSIsx and both the legend
                                // and the label use the okstKNZU colour.
                                objoboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (form)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(smObject.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), centerX, centerY, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-smObject.Id, GetKN1(smObject.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), centerX, centerY, false);
                            }
                            // Пишем контурные номера
                            kiCommonType.geomContourItem[] contourList = kiCommonType.geomContourItem.GetContourList(smObject.Id, kiCommonType.geomContourTypeObject.cntObjectOKS, GetKN1(smObject.oksVellenixlNumber));
                            // Contour numbers are written only when the object has more than one
                            // contour; a single contour needs no separate number.
                            if (contourList.Length > 1)
                            {
                                // The contour list is requested for the OKS object type and the
                                // object's GetKN1 number. cnNumberView1 receives the contour
                                // count, for example 3 for an object with three contours.
                                foreach (kiCommonType.geomContourItem smContour in contourList)
                                {
                                     // Contour labels follow the object's founded flag: okstKNZUP
                                     // with legend uoContOKSPro, otherwise okstKNZU with
                                     // uoContOKSIsx.
                                     if (!founded)
                                     {
                                         objoboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                         // -2147483648L is Int32.MinValue widened to long. Every
                                         // contour label on the built-in control passes this same
                                         // value as its Id, unlike object and part labels, which
                                         // pass negated Ids.
                                         if (form)
                                         {
                                             KDFormDocMapG.SetLabelMap(smContour.cnNumberView1(contourList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), smContour.CenterX, smContour.CenterY, false);
                                         }
                                         else
                                             KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, smContour.cnNumberView1(contourList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), smContour.CenterX, smContour.CenterY, false);
                                     }
                                     else
                                     {
                                         objoboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                         if (form)
                                         {
                                             KDFormDocMapG.SetLabelMap(smContour.cnNumberView1(contourList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), smContour.CenterX, smContour.CenterY, false);
                                         }
                                         else
                                             KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, smContour.cnNumberView1(contourList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), smContour.CenterX, smContour.CenterY, false);
                                     }
                                }
                            }
                        }
                    }
                    else // Тот, что был
                    {
                        // The object also exists in the source. Only contours whose record number
                        // is missing from the source object's contours are labelled here. The
                        // vellenixl number itself is written by the source loop below.
                        kiCommonType.geomContourItem[] parcelToContur = kiCommonType.geomContourItem.GetContourList(smObject.Id, kiCommonType.geomContourTypeObject.cntObjectOKS, GetKN1(smObject.oksVellenixlNumber));
                        // Source contours are fetched with the source object's Id and number, so
                        // each side's contours come from its own object.
                        kiCommonType.geomContourItem[] oksToContur = kiCommonType.geomContourItem.GetContourList(srcObject.Id, kiCommonType.geomContourTypeObject.cntObjectOKS, GetKN1(srcObject.oksVellenixlNumber));
                        // As for unmatched objects, a selected object with one contour or none
                        // gets no contour numbers here.
                        if (parcelToContur.Length > 1)
                        {
                            foreach (kiCommonType.geomContourItem smParcel in parcelToContur)
                            {
                                // found is reset for each selected contour.
                                bool found = false;
                                // Every source contour is checked; a match only sets found and
                                // does not end the loop.
                                foreach (kiCommonType.geomContourItem smOKS in oksToContur)
                                {
                                    // The match is by cnNumberRecord alone, so renumbered contours
                                    // count as new.
                                    if (smParcel.cnNumberRecord == smOKS.cnNumberRecord)
                                        found = true;
                                }
                                // For example, selected contours with record numbers 1, 2 and 3
                                // against source contours 1 and 2 label only contour 3.
                                if (!found)
                                {
                                    // founded holds the value FindFromSource set through its out
                                    // parameter, even though the call returned true. It picks the
                                    // style as in the branch above.
                                    if (!founded)
                                    {
                                        objoboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (form)
                                        {
                                            KDFormDocMapG.SetLabelMap(smParcel.cnNumberView1(parcelToContur.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), smParcel.CenterX, smParcel.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, smParcel.cnNumberView1(parcelToContur.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), smParcel.CenterX, smParcel.CenterY, false);
                                    }
                                    else
                                    {
                                        objoboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (form)
                                        {
                                            KDFormDocMapG.SetLabelMap(smParcel.cnNumberView1(parcelToContur.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), smParcel.CenterX, smParcel.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, smParcel.cnNumberView1(parcelToContur.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), smParcel.CenterX, smParcel.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    // Parts are labelled "vellenixl number/record number", and only when the part
                    // has points. The out flag picks the new or source style in the same way as
                    // for objects.
                    foreach (ALLObjPartInfoItem smPart in smObject.GetPartList())
                    {
                        // foundPart plays the same role as founded. When FindPartFromSource
                        // returns true, the part gets no label in this loop.
                        bool foundPart = false;
                        if (!FindPartFromSource(smPart, _dictSrcParcel.Values, out foundPart))
                        {
                            // A part with no points of its own is skipped.
                            if (geomPointItem.GetObjectPartPoints(smPart.Id, true).Length != 0)
                            {
                                if (!foundPart)
                                {
                                    // New-style part label: colour okstKNCZUP and legend
                                    // uoCOKSPro. The text is the object's GetKN1 result, then a
                                    // slash, then the part's oksNumberRecord.
                                    objoboz.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red));
                                    if (form)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(smObject.oksVellenixlNumber) + "/" + smPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red), smPart.CenterX, smPart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-smPart.Id, GetKN1(smObject.oksVellenixlNumber) + "/" + smPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red), smPart.CenterX, smPart.CenterY, false);
                                }
                                else
                                {
                                    // Source-style part label: colour okstKNCZU and legend
                                    // uoCOKSIsx, with the same text and the part's centre as
                                    // position.
                                    objoboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black));
                                    if (form)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(smObject.oksVellenixlNumber) + "/" + smPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), smPart.CenterX, smPart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-smPart.Id, GetKN1(smObject.oksVellenixlNumber) + "/" + smPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), smPart.CenterX, smPart.CenterY, false);
                                }
                            }
                        }
                    }
                }
                // Every source object, its contours and its parts are labelled in source style,
                // whether or not they were also selected.
                foreach (ALLObjectInfoItem srcObject in _dictSrcParcel.Values)
                {
                    // The same point check applies as for selected objects: a source object with
                    // no points gets neither its number nor its contour numbers.
                    double centerX = srcObject.CenterX;
                    double centerY = srcObject.CenterY;
                    geomPointItem[] points = geomPointItem.GetObjectPoints(srcObject.Id, true);

                    if (points.Length != 0)
                    {
                        objoboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                        if (form)
                        {
                            // firstrun is false here, so these labels receive the same last
                            // argument as the selected-object labels.
                            KDFormDocMapG.SetLabelMap(GetKN1(srcObject.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), centerX, centerY, firstrun);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-srcObject.Id, GetKN1(srcObject.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), centerX, centerY, firstrun);
                        // Пишем контурные номера
                        kiCommonType.geomContourItem[] contourList = kiCommonType.geomContourItem.GetContourList(srcObject.Id, kiCommonType.geomContourTypeObject.cntObjectOKS, GetKN1(srcObject.oksVellenixlNumber));
                        // The more-than-one-contour rule applies to source objects too.
                        if (contourList.Length > 1)
                        {
                            foreach (kiCommonType.geomContourItem smContour in contourList)
                            {
                                objoboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (form)
                                {
                                    KDFormDocMapG.SetLabelMap(smContour.cnNumberView1(contourList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), smContour.CenterX, smContour.CenterY, firstrun);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, smContour.cnNumberView1(contourList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), smContour.CenterX, smContour.CenterY, firstrun);
                            }
                        }
                    }

                    // This loop sits outside the point check above, so parts are labelled even
                    // when the object itself has no points, as long as each part has points.
                    foreach (ALLObjPartInfoItem smPart in srcObject.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(smPart.Id, true).Length != 0)
                        {
                            // Source parts always use okstKNCZU and legend uoCOKSIsx, whatever the
                            // selection contains.
                            objoboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black));
                            if (form)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(srcObject.oksVellenixlNumber) + "/" + smPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), smPart.CenterX, smPart.CenterY, firstrun);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-smPart.Id, GetKN1(srcObject.oksVellenixlNumber) + "/" + smPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), smPart.CenterX, smPart.CenterY, firstrun);
                        }
                    }
                }

                // A first page number of 0 is passed on as an empty string, for example 0 → "" and
                // 3 → "3".
                string strFirstPageNum = FistPageNum == 0 ? "" : FistPageNum.ToString();
                // From here the two forms differ. The MapInfo form is configured directly and
                // reports FormatSize. The built-in control keeps its settings on mapControl and
                // reports Format through its ReturnMap.
                if (form)
                {
                    // These properties are set before ShowDialog. A new ImageMapFile is assigned
                    // for each call, so results from an earlier dialog are not reused.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж контура";
                    // _mp.UO goes both to the form and to every insert call below.
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // Nothing is inserted unless the user confirms with OK; Cancel returns false
                    // with the document unchanged.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        // Read after the dialog closes and used for every image of the set.
                        Int32 format = KDFormDocMapG.FormatSize;
                        // i numbers the images from 1. With index 2 and two files, the names are
                        // CHERTEJ2_1 and CHERTEJ2_2.
                        int i = 0;
                        // A local copy, so the caller's markbeg value reaches the first insert
                        // only.
                        Boolean markbegg = markbeg;
                        // One document insert per image file. Scale is read at i-1, so
                        // ReturnMap.Scale must have at least as many entries as File. Names run
                        // CHERTEJ{index}_1, CHERTEJ{index}_2, …
                        foreach (string pathForBuilder in KDFormDocMapG.ReturnMap.File)
                        {
                            // Incremented before use, which is why the scale is read at i-1.
                            i++;
                            // Besides the image, this call receives whether there is more than one
                            // image, the 1-based image number, and whether this image is the last
                            // of the set (Count == i).
                            DOCX_GeoBuildingPlan_NMPConstruction2(document, format, 
                            KDFormDocMapG.KDMapInfo.PathMapLocal,
                            pathForBuilder, strFirstPageNum, NumPage.ToString(), KDFormDocMapG.ReturnMap.Scale
                            [i-1], dir, "CHERTEJ" + index.ToString() + "_" + i.ToString()
                            , objoboz, KDFormDocMapG.ReturnMap.File.Count > 1, i, _mp.UO, markbegg, true, last,
                            KDFormDocMapG.ReturnMap.File.Count == i, template, eonnum);
                            // Only the first image receives the caller's begin mark; later images
                            // get false.
                            markbegg = false;
                        }
                        // A confirmed dialog whose File list is empty also returns true, with
                        // nothing inserted.
                        return true;
                    }
                    else return false;
                }
                else
                {
                    // The built-in control gets the label setup and the print flag through
                    // mapControl rather than the form.
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж контура";
                    // lSetup, loaded before the try from the label setup file, is used only in
                    // this branch.
                    KDFormDocMapVG.mapControl.LSetup = lSetup;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // The object Id is handed to the control only when exactly one object is
                    // selected.
                    if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // The format comes from the control's ReturnMap, not from a form property.
                        Int32 format = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int i = 0;
                        Boolean markbegg = markbeg;
                        // Same insert loop as for the MapInfo form, reading format and scales from
                        // the control's ReturnMap.
                        foreach (string imagePath in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            i++;
                            // The map path is the form's PathMapLocal, whereas the MapInfo branch
                            // reads KDMapInfo.PathMapLocal.
                            DOCX_GeoBuildingPlan_NMPConstruction2(document, format,
                            KDFormDocMapVG.PathMapLocal, imagePath, strFirstPageNum,
                            NumPage.ToString(), KDFormDocMapVG.mapControl.ReturnMap.Scale[i-1], dir, "CHERTEJ" + index.ToString() + "_" + i.ToString(), 
                            objoboz, KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1,i, _mp.UO, markbegg, true, last,
                            KDFormDocMapVG.mapControl.ReturnMap.File.Count == i, template, eonnum);
                            // Cleared after the first image, as in the MapInfo branch.
                            markbegg = false;
                        }
                            // As in the other branch, an empty File list after OK still returns
                            // true.
                            return true;
                    }
                    else return false;
                }
            }
            catch (Exception exc)
            {
                // Any failure during drawing, the dialog or the insert is reported to the user and
                // turned into false; the finally block still runs.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + exc.Message,
                    "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The finally block runs after this return value has been chosen and does not
                // change it.
                return false;
            }
            finally
            {
                // Both forms are disposed and the fields cleared on every path, so the next call
                // builds fresh forms.
                if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                // Cleared even after Dispose, so the Tabl11 reuse check at the top finds null on
                // the next call unless the field is set again elsewhere.
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                // The same clearing applies to the built-in map form.
                KDFormDocMapVG = null;
                // Forces a collection after disposing the map forms.
                GC.Collect();
            }
        }
    }
}
