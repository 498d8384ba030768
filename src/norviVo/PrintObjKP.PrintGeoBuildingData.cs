/*
 * Builds a map of the selected objects on one of two map forms, lets the user confirm the print
 * setup in that form's dialog, and writes each map image it returns into a DOCX document.
 * DOCX_PrintGeoBuildingDataMP fills four map layers in order: measurement lines and measurement
 * points for each selected object, then boundary segments and boundary points. The segments and
 * points come from the shared _segments and _points fields, which are cleared and then read after
 * InitLinksParcel and InitPointsSegmentsParcel are called. Each kind that is drawn is registered
 * with its color on one UslOboz, and that object is passed to DOCX_GeoBuildingPlan_NMP for every
 * image. The form stays in the KDFormDocMapG or KDFormDocMapVG field and is released in the
 * finally block unless _mp.Tabl13 is set. SetMargin is a separate helper that sets table cell
 * margins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using allCommonTypeObmen;
using alvaVel;
using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Returns true when the user confirms the map dialog and the images are written, and false
        /// on cancel or on an exception caught inside the try. arrObjSel must hold at least one
        /// object. Its first element is read before the try block, so an empty array throws to the
        /// caller without showing the error message box.
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMP(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavKP _mp, int FistPageNum, int NumPage, bool prEZPoK, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // The AllSrc setting of _mp, not the _allsrc argument, is what is passed to
            // InitLinksParcel.
            var flag = _mp.AllSrc;
            // usloboz records each drawn kind (an UslObozType) with the color it was drawn in,
            // through SetUseAndColor. The same instance goes to DOCX_GeoBuildingPlan_NMP for every
            // image.
            var usloboz = new UslOboz();
            // useMapInfo picks one of two map back ends for the whole method. When true, everything
            // goes to KDFormDocMapG; otherwise it goes to KDFormDocMapVG. Only the chosen form is
            // created here.
            var useMapInfo = MI.CheckMapInfo();
            // _points and _segments are shared fields. They are emptied here so the segment and
            // point loops below do not see entries left from an earlier call.
            _points.Clear();
            _segments.Clear();
            // The label setup path is the first object's document directory, a backslash, the
            // parent file's Id and ".xml". For example, an Id of 42 gives "<dir>\42.xml". Only the
            // non-MapInfo form uses it, as its control's LSetup.
            var labelSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + ((ALLBaseInfoItem) arrObjSel[0].FileParent).Id + ".xml", true);
            if (useMapInfo)
            {
                // Both forms receive the whole selection and use the first object's parent-file
                // directory as their server path.
                KDFormDocMapG = new _formGeomMI(arrObjSel)
                {
                    _server = arrObjSel[0].FileParent.flDir,
                    VisibleGrid = false,
                    MapSize = 4
                };
            }
            else
            {
                // The non-MapInfo form's map control is put into preview mode through _preview.
                KDFormDocMapVG = new _formGeom(arrObjSel)
                {
                    PathServer = arrObjSel[0].FileParent.flDir,
                    mapControl = 
                    {
                        _preview = true
                    }
                };
            }
            // prEZPoK2 starts as the argument but is set to false as soon as the try begins. So in
            // the finally block, only _mp.Tabl13 and the form fields decide whether forms are
            // released.
            var prEZPoK2 = prEZPoK;
            bool result;
            try
            {
                prEZPoK2 = false;
                // These calls run after the two fields are cleared and before the loops that read
                // _segments and _points.
                InitLinksParcel(arrObjSel, flag);
                InitPointsSegmentsParcel(true);
                // Segment style settings are read once per call as color and line-type pairs. Isx
                // keys default to black and Pro keys to red. Line-type keys ending in T default to
                // 1, the others to 2. Keys containing C are the ones chosen for items flagged CZU.
                var colorFromParam = GetColorFromParam(SetupParams.GetValue("kppIsxZuT", true), Color.Black);
                var typeLineFromParam = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxZuT", true), 1);
                var colorFromParam2 = GetColorFromParam(SetupParams.GetValue("kppIsxZu", true), Color.Black);
                var typeLineFromParam2 = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxZu", true), 2);
                var colorFromParam3 = GetColorFromParam(SetupParams.GetValue("kppIsxCZuT", true), Color.Black);
                var typeLineFromParam3 = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxCZuT", true), 1);
                var colorFromParam4 = GetColorFromParam(SetupParams.GetValue("kppIsxCZu", true), Color.Black);
                var typeLineFromParam4 = GetTypeLineFromParam(SetupParams.GetValue("kpcbIsxCZu", true), 2);
                var colorFromParam5 = GetColorFromParam(SetupParams.GetValue("kppProZuT", true), Color.Red);
                var typeLineFromParam5 = GetTypeLineFromParam(SetupParams.GetValue("kpcbProZuT", true), 1);
                var colorFromParam6 = GetColorFromParam(SetupParams.GetValue("kppProZu", true), Color.Red);
                var typeLineFromParam6 = GetTypeLineFromParam(SetupParams.GetValue("kpcbProZu", true), 2);
                var colorFromParam7 = GetColorFromParam(SetupParams.GetValue("kppProCZuT", true), Color.Red);
                var typeLineFromParam7 = GetTypeLineFromParam(SetupParams.GetValue("kpcbProCZuT", true), 1);
                var colorFromParam8 = GetColorFromParam(SetupParams.GetValue("kppProCZu", true), Color.Red);
                var typeLineFromParam8 = GetTypeLineFromParam(SetupParams.GetValue("kpcbProCZu", true), 2);
                // Each of the eight point key groups has a point color (kpp), a label color (kpt)
                // and a symbol kind (kpcb). The symbol kind defaults to 6 for keys ending in PT
                // and to 9 for keys ending in P.
                var colorFromParam9 = GetColorFromParam(SetupParams.GetValue("kppIsxZuPT", true), Color.Black);
                var colorFromParam10 = GetColorFromParam(SetupParams.GetValue("kptIsxZuPT", true), Color.Black);
                var typePointFromParam = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxZuPT", true), 6);
                var colorFromParam11 = GetColorFromParam(SetupParams.GetValue("kppIsxZuP", true), Color.Black);
                var colorFromParam12 = GetColorFromParam(SetupParams.GetValue("kptIsxZuP", true), Color.Black);
                var typePointFromParam2 = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxZuP", true), 9);
                var colorFromParam13 = GetColorFromParam(SetupParams.GetValue("kppIsxCZuPT", true), Color.Black);
                var colorFromParam14 = GetColorFromParam(SetupParams.GetValue("kptIsxCZuPT", true), Color.Black);
                var typePointFromParam3 = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxCZuPT", true), 6);
                var colorFromParam15 = GetColorFromParam(SetupParams.GetValue("kppIsxCZuP", true), Color.Black);
                var colorFromParam16 = GetColorFromParam(SetupParams.GetValue("kptIsxCZuP", true), Color.Black);
                var typePointFromParam4 = GetTypePointFromParam(SetupParams.GetValue("kpcbIsxCZuP", true), 9);
                var colorFromParam17 = GetColorFromParam(SetupParams.GetValue("kppProZuPT", true), Color.Red);
                var colorFromParam18 = GetColorFromParam(SetupParams.GetValue("kptProZuPT", true), Color.Red);
                var typePointFromParam5 = GetTypePointFromParam(SetupParams.GetValue("kpcbProZuPT", true), 6);
                var colorFromParam19 = GetColorFromParam(SetupParams.GetValue("kppProZuP", true), Color.Red);
                var colorFromParam20 = GetColorFromParam(SetupParams.GetValue("kptProZuP", true), Color.Red);
                var typePointFromParam6 = GetTypePointFromParam(SetupParams.GetValue("kpcbProZuP", true), 9);
                var colorFromParam21 = GetColorFromParam(SetupParams.GetValue("kppProCZuPT", true), Color.Red);
                var colorFromParam22 = GetColorFromParam(SetupParams.GetValue("kptProCZuPT", true), Color.Red);
                var typePointFromParam7 = GetTypePointFromParam(SetupParams.GetValue("kpcbProCZuPT", true), 6);
                var colorFromParam23 = GetColorFromParam(SetupParams.GetValue("kppProCZuP", true), Color.Red);
                var colorFromParam24 = GetColorFromParam(SetupParams.GetValue("kptProCZuP", true), Color.Red);
                var typePointFromParam8 = GetTypePointFromParam(SetupParams.GetValue("kpcbProCZuP", true), 9);
                // sourcePoints and the project's file Id are passed to every GetNumIsxP call below
                // to build the point labels.
                var sourcePoints = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
                // list holds the points placed so far and addedLines the lines placed so far. Both
                // are shared across all selected objects, so the duplicate checks below cover the
                // whole selection, not one object at a time.
                var list = new List<DocMapObject>();
                list.Clear();
                var addedLines = new List<DocMapObject>();
                addedLines.Clear();
                // Measurement lines and points are built object by object, but they go to shared
                // layers, so every object in the selection ends up on one map.
                foreach (var aLLObjectInfoItem in arrObjSel)
                {
                    // Measurements are looked up by project Id and object Id. Each dictionary
                    // value is an indexed sequence of measure items.
                    var measuresDict = geomMeasureItem.GetMeasuresDict(((ALLBaseInfoItem) aLLObjectInfoItem.Project).Id, ((ALLBaseInfoItem) aLLObjectInfoItem).Id);
                    foreach (var current in measuresDict)
                    {
                        // Items j and j+1 form one measurement line, so n items give n-1 lines.
                        // One item or none gives no line, because the bound is Count - 1.
                        for (var j = 0; j < current.Value.Count - 1; j++)
                        {
                            var measureItem = current.Value[j];
                            var measureItem2 = current.Value[j + 1];
                            // The label is the Euclidean distance in coordinate units, with at
                            // most two decimals. For example, (0,0) to (3,4) gives "5", and (0,0)
                            // to (1,1) gives 1.41421…, shown as "1.41".
                            var text = Math.Sqrt((measureItem.measX - measureItem2.measX)*(measureItem.measX - measureItem2.measX) + (measureItem.measY - measureItem2.measY)*(measureItem.measY - measureItem2.measY)).ToString("0.##");
                            // The id here is -2147483648, the long value of int.MinValue. Segments
                            // and points further down use -1 instead.
                            var docMapObject = new DocMapObject(text, -2147483648L, 1);
                            var actMapObject = new actDocMapObject(text, int.MinValue, 1);
                            ObjContur objContur;
                            actObjContur actContur;
                            // The type of the pair's second item picks the style. If it is not
                            // mptDistAngle, the line is registered as uoBase with contour kind 4;
                            // otherwise it is registered as uoPromer with kind 5. Both cases use
                            // the pPromer line color and the tPromer label color, with DarkBlue as
                            // the default.
                            if (measureItem2.measTypePoint != geomMeasurePointType.mptDistAngle)
                            {
                                usloboz.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue));
                                objContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.DarkBlue));
                                actContur = new actObjContur();
                            }
                            else
                            {
                                usloboz.SetUseAndColor(UslObozType.uoPromer, GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue));
                                objContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue), 5, GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.DarkBlue));
                                actContur = new actObjContur();
                            }
                            objContur.Color = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue);
                            objContur.ColorLabel = GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.DarkBlue);
                            objContur.X.Add(measureItem.measX);
                            objContur.Y.Add(measureItem.measY);
                            objContur.X.Add(measureItem2.measX);
                            objContur.Y.Add(measureItem2.measY);
                            actContur.Num.Add("");
                            actContur.Num.Add("");
                            actContur.Num.Add("");
                            actContur.X.Add(measureItem.measX);
                            actContur.Y.Add(measureItem.measY);
                            actContur.X.Add(measureItem2.measX);
                            actContur.Y.Add(measureItem2.measY);
                            docMapObject.objContur.Add(objContur);
                            actMapObject.objContur.Add(actContur);
                            // FindLineOMS is checked against addedLines, the lines added so far for all
                            // selected objects. Only a line it does not match is added to the map,
                            // so a line shared between objects is drawn once.
                            if (!FindLineOMS(addedLines, docMapObject))
                            {
                                if (useMapInfo)
                                {
                                    KDFormDocMapG.objMapProl.objRegion.Add(docMapObject);
                                }
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(docMapObject);
                                }
                                addedLines.Add(docMapObject);
                            }
                        }
                        using (var enumerator2 = current.Value.GetEnumerator())
                        {
                            // This second pass over the same sequence turns every measure item,
                            // the last one included, into a point object.
                            while (enumerator2.MoveNext())
                            {
                                var item = enumerator2.Current;
                                int kind;
                                Color back;
                                string name;
                                UslObozType gr;
                                // GetTypePointMeasure turns the item's point type and name into
                                // the symbol kind, color, display name and UslObozType group used
                                // for the point.
                                GetTypePointMeasure(item.measTypePoint, usloboz, item.measPointName, out kind, out back, out name, out gr);
                                usloboz.SetUseAndColor(gr, back, item.measTypePoint);
                                // The kind returned above becomes the map object's third argument,
                                // and the name becomes its text.
                                var docMapObject2 = new DocMapObject(name, -2147483648L, kind);
                                var actMapObject2 = new actDocMapObject(name, int.MinValue, kind);
                                var objContur3 = new ObjContur(back, 1, back);
                                var actContur3 = new actObjContur();
                                objContur3.X.Add(item.measX);
                                objContur3.Y.Add(item.measY);
                                actContur3.X.Add(item.measX);
                                actContur3.Y.Add(item.measY);
                                docMapObject2.objContur.Add(objContur3);
                                if (!useMapInfo)
                                {
                                    // The angle arc is drawn only on the non-MapInfo control. It
                                    // is drawn for every item, before and apart from the duplicate
                                    // check. The distance is passed divided by 10, so 25 becomes
                                    // 2.5.
                                    KDFormDocMapVG.mapControl.SetAngleArc(item.measX, item.measY, item.measDistance/10.0, item.measDirAngle, GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue));
                                }
                                // FindPointOMS compares the new point with points already placed
                                // for the whole selection. Only a point it does not match goes on
                                // the layer and into list.
                                if (!FindPointOMS(list, docMapObject2))
                                {
                                    if (useMapInfo)
                                    {
                                        KDFormDocMapG.objMapOMC.objRegion.Add(docMapObject2);
                                    }
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(docMapObject2);
                                    }
                                    list.Add(docMapObject2);
                                }
                            }
                        }
                    }
                }
                // Each segment becomes one two-vertex contour from (BegX, BegY) to (EndX, EndY) on
                // the objMapData layer.
                foreach (var item2 in _segments)
                {
                    var docMapObject3 = new DocMapObject("", -1L, 1);
                    Color color2;
                    Color color;
                    int width;
                    // Bit 1 of segStatus selects the Isx settings; otherwise the Pro settings are
                    // used. Within each set, CZU picks the C keys and Enough picks the T keys. Isx
                    // segments register uoGrIsxT when Enough and uoGrIsx when not, while Pro
                    // segments always register uoGrProT. For example, a status of 3 with CZU false
                    // and Enough true uses the kppIsxZuT color and the kpcbIsxZuT width and
                    // registers uoGrIsxT.
                    if (((int) item2.segStatus & 1) == 1)
                    {
                        if (!item2.CZU)
                        {
                            if (item2.Enough)
                            {
                                color2 = colorFromParam;
                                color = color2;
                                width = typeLineFromParam;
                                usloboz.SetUseAndColor(UslObozType.uoGrIsxT, color2);
                            }
                            else
                            {
                                color2 = colorFromParam2;
                                color = color2;
                                width = typeLineFromParam2;
                                usloboz.SetUseAndColor(UslObozType.uoGrIsx, color2);
                            }
                        }
                        else if (item2.Enough)
                        {
                            color2 = colorFromParam3;
                            color = color2;
                            width = typeLineFromParam3;
                            usloboz.SetUseAndColor(UslObozType.uoGrIsxT, color2);
                        }
                        else
                        {
                            color2 = colorFromParam4;
                            color = color2;
                            width = typeLineFromParam4;
                            usloboz.SetUseAndColor(UslObozType.uoGrIsx, color2);
                        }
                    }
                    else if (!item2.CZU)
                    {
                        if (item2.Enough)
                        {
                            color2 = colorFromParam5;
                            color = color2;
                            width = typeLineFromParam5;
                            usloboz.SetUseAndColor(UslObozType.uoGrProT, color2);
                        }
                        else
                        {
                            color2 = colorFromParam6;
                            color = color2;
                            width = typeLineFromParam6;
                            usloboz.SetUseAndColor(UslObozType.uoGrProT, color2);
                        }
                    }
                    else if (item2.Enough)
                    {
                        color2 = colorFromParam7;
                        color = color2;
                        width = typeLineFromParam7;
                        usloboz.SetUseAndColor(UslObozType.uoGrProT, color2);
                    }
                    else
                    {
                        color2 = colorFromParam8;
                        color = color2;
                        width = typeLineFromParam8;
                        usloboz.SetUseAndColor(UslObozType.uoGrProT, color2);
                    }
                    // The chosen line-type value is passed as the contour's width.
                    var item = new ObjContur(color2, width);
                    item.X.Add(item2.BegX);
                    item.Y.Add(item2.BegY);
                    item.X.Add(item2.EndX);
                    item.Y.Add(item2.EndY);
                    docMapObject3.objContur.Add(item);
                    // In the MapInfo case the segment goes to the MapInfo form's data layer, and
                    // continue skips the add for the non-MapInfo control below.
                    if (useMapInfo)
                    {
                        var text2 = Math.Sqrt((item2.BegX - item2.EndX)*(item2.BegX - item2.EndX) + (item2.BegY - item2.EndY)*(item2.BegY - item2.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(docMapObject3);
                        continue;
                    }
                    var text3 = Math.Sqrt((item2.BegX - item2.EndX)*(item2.BegX - item2.EndX) + (item2.BegY - item2.EndY)*(item2.BegY - item2.EndY)).ToString("0.##");
                    KDFormDocMapVG.mapControl.objMapData.objRegion.Add(docMapObject3);
                }
                foreach (var item3 in _points)
                {
                    Color color2;
                    Color labelcolor;
                    int plotkind;
                    // The Isx flag of pntStatus picks the Isx settings; otherwise the Pro settings
                    // are used. CZU picks the C keys. pntEnough changes only the point color,
                    // because the label color and symbol kind come from the PT settings in both
                    // cases. Isx points register uoPointIsxT and Pro points register uoPointProT.
                    if ((item3.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx)
                    {
                        if (!item3.CZU)
                        {
                            if (item3.pntEnough)
                            {
                                color2 = colorFromParam9;
                                labelcolor = colorFromParam10;
                                plotkind = typePointFromParam;
                                usloboz.SetUseAndColor(UslObozType.uoPointIsxT, color2);
                            }
                            else
                            {
                                color2 = colorFromParam11;
                                labelcolor = colorFromParam10;
                                plotkind = typePointFromParam;
                                usloboz.SetUseAndColor(UslObozType.uoPointIsxT, color2);
                            }
                        }
                        else if (item3.pntEnough)
                        {
                            color2 = colorFromParam13;
                            labelcolor = colorFromParam14;
                            plotkind = typePointFromParam3;
                            usloboz.SetUseAndColor(UslObozType.uoPointIsxT, color2);
                        }
                        else
                        {
                            color2 = colorFromParam15;
                            labelcolor = colorFromParam14;
                            plotkind = typePointFromParam3;
                            usloboz.SetUseAndColor(UslObozType.uoPointIsxT, color2);
                        }
                    }
                    else if (!item3.CZU)
                    {
                        if (item3.pntEnough)
                        {
                            color2 = colorFromParam17;
                            labelcolor = colorFromParam18;
                            plotkind = typePointFromParam5;
                            usloboz.SetUseAndColor(UslObozType.uoPointProT, color2);
                        }
                        else
                        {
                            color2 = colorFromParam19;
                            labelcolor = colorFromParam18;
                            plotkind = typePointFromParam5;
                            usloboz.SetUseAndColor(UslObozType.uoPointProT, color2);
                        }
                    }
                    else if (item3.pntEnough)
                    {
                        color2 = colorFromParam21;
                        labelcolor = colorFromParam22;
                        plotkind = typePointFromParam7;
                        usloboz.SetUseAndColor(UslObozType.uoPointProT, color2);
                    }
                    else
                    {
                        color2 = colorFromParam23;
                        labelcolor = colorFromParam22;
                        plotkind = typePointFromParam7;
                        usloboz.SetUseAndColor(UslObozType.uoPointProT, color2);
                    }
                    var docMapObject4 = new DocMapObject(string.Empty, -1L, plotkind);
                    // Besides the point color and label color, the contour also receives the point
                    // item itself, with 2 as its width argument.
                    var objContur4 = new ObjContur(color2, 2, labelcolor, item3);
                    objContur4.X.Add(item3.pntX);
                    objContur4.Y.Add(item3.pntY);
                    // The ID starts at -1. A deleted Isx point keeps that ID and an empty Name,
                    // while any other point gets its label as Name and its own Id.
                    docMapObject4.ID = -1L;
                    var labelstr = GetNumIsxP(item3.pntNumViewOKS, item3.pntUtPointId, sourcePoints, _project.File.Id);
                    // A deleted point that also has the Isx flag is registered as uoPointIsxDel,
                    // and its label is placed separately through SetLabelMap at the point's
                    // coordinates. The non-MapInfo control also receives the point's Id. A deleted
                    // point without the Isx flag takes the else path.
                    if (item3.pntIsDel && ((item3.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx))
                    {
                        usloboz.SetUseAndColor(UslObozType.uoPointIsxDel, color2);
                        if (useMapInfo)
                        {
                            KDFormDocMapG.SetLabelMap(GetNumIsxP(item3.pntNumViewOKS, item3.pntUtPointId, sourcePoints, _project.File.Id), labelcolor, item3.pntX, item3.pntY, true);
                        }
                        else
                        {
                            KDFormDocMapVG.mapControl.SetLabelMap(item3.Id, GetNumIsxP(item3.pntNumViewOKS, item3.pntUtPointId, sourcePoints, _project.File.Id), labelcolor, item3.pntX, item3.pntY, true);
                        }
                    }
                    else
                    {
                        docMapObject4.Name = GetNumIsxP(item3.pntNumViewOKS, item3.pntUtPointId, sourcePoints, _project.File.Id);
                        docMapObject4.ID = item3.Id;
                    }
                    // The point and label colors chosen above are set again on the contour before
                    // it is added, so the contour carries the selected colors.
                    objContur4.Color = color2;
                    objContur4.ColorLabel = labelcolor;
                    docMapObject4.objContur.Add(objContur4);
                    if (useMapInfo)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(docMapObject4);
                    }
                    else
                    {
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(docMapObject4);
                    }
                }
                // A FistPageNum of 0 gives an empty page text, and any other value gives its
                // digits, so 3 gives "3". Only the MapInfo form receives it, as param4, with
                // NumPage as param6.
                var pageNumberText = (FistPageNum != 0) ? FistPageNum.ToString() : "";
                if (useMapInfo)
                {
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - План границ объекта землеустройства";
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.param1 = _basepath + "\\КартаПлан\\11. Схема геодезических построений";
                    KDFormDocMapG.param4 = pageNumberText;
                    KDFormDocMapG.param6 = NumPage.ToString();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.tsDocCreate.Visible = true;
                    // A new ImageMapFile is assigned before the dialog opens. After OK, its File
                    // and Scale lists are read at the same index.
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        var formatSize = KDFormDocMapG.FormatSize;
                        var imageNo = 0;
                        var markImageBegin = markbeg;
                        // DOCX_GeoBuildingPlan_NMP is called once for each returned image, with
                        // the scale at the same position. markbeg is passed only for the first
                        // image, and the last argument is true only for the last image. With three
                        // images, those two arguments are (markbeg, false), (false, false) and
                        // (false, true).
                        foreach (var imageFile in KDFormDocMapG.ReturnMap.File)
                        {
                            imageNo++;
                            DOCX_GeoBuildingPlan_NMP(document, arrObjSel[0].kpDescription, formatSize, imageFile, KDFormDocMapG.ReturnMap.Scale[imageNo - 1], usloboz, _mp.UO, markImageBegin, true, last, KDFormDocMapG.ReturnMap.File.Count == imageNo);
                            markImageBegin = false;
                        }
                        // Returning from inside the try still runs the finally block, so the form
                        // is released before the caller gets the result unless _mp.Tabl13 is set.
                        return true;
                    }
                    return false;
                }
                // Before ShowDialog, the non-MapInfo path sets the caption, the label setup,
                // PrintUO from _mp.UO and a new ImageMapFile.
                KDFormDocMapVG.Text = "Настройка печати - План границ объекта землеустройства";
                KDFormDocMapVG.mapControl.LSetup = labelSetup;
                KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                // objectId is set only when exactly one object is selected. With several objects,
                // it keeps the value the new form's control started with.
                if (arrObjSel.Length == 1)
                {
                    KDFormDocMapVG.mapControl.objectId = ((ALLBaseInfoItem) arrObjSel[0]).Id;
                }
                if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                {
                    // This path takes the page format from ReturnMap.Format, while the MapInfo
                    // path uses the form's FormatSize. Otherwise the per-image loop matches the
                    // MapInfo one.
                    var format = KDFormDocMapVG.mapControl.ReturnMap.Format;
                    var imageNo = 0;
                    var markImageBegin = markbeg;
                    foreach (var imageFile in KDFormDocMapVG.mapControl.ReturnMap.File)
                    {
                        imageNo++;
                        DOCX_GeoBuildingPlan_NMP(document, arrObjSel[0].kpDescription, format, imageFile, KDFormDocMapVG.mapControl.ReturnMap.Scale[imageNo - 1], usloboz, _mp.UO, markImageBegin, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == imageNo);
                        markImageBegin = false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                // Only exceptions thrown inside the try reach this handler, which shows the
                // message and returns false. The setup before the try (the MapInfo check, the
                // label setup and the form creation) is outside it.
                MessageBox.Show("Ошибка при выводе границ объекта землеустройства." + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = false;
            }
            finally
            {
                // Both form fields are checked whichever back end this call used, so a form kept
                // from an earlier call is also released once _mp.Tabl13 is false. When Tabl13 is
                // set, the forms stay in their fields. The MapInfo form has DestroyMapInfo called
                // before Dispose.
                if ((KDFormDocMapG != null && !_mp.Tabl13) || prEZPoK2)
                {
                    if (KDFormDocMapG != null)
                    {
                        KDFormDocMapG.KDMapInfo.DestroyMapInfo();
                        KDFormDocMapG.Dispose();
                    }
                    KDFormDocMapG = null;
                    // GC.Collect runs right after each form is released and its field set to null.
                    GC.Collect();
                }
                if ((KDFormDocMapVG != null && !_mp.Tabl13) || prEZPoK2)
                {
                    if (KDFormDocMapVG != null)
                    {
                        KDFormDocMapVG.Dispose();
                    }
                    KDFormDocMapVG = null;
                    GC.Collect();
                }
            }
            return result;
        }

        /// <summary>
        /// Gives the cell the same 1.88976383 value on all four margins. Changing that constant
        /// changes every side of every cell passed here.
        /// </summary>
        public void SetMargin(Novacode.Cell cell)
        {
            cell.MarginBottom = 1.88976383f;
            cell.MarginTop = 1.88976383f;
            cell.MarginLeft = 1.88976383f;
            cell.MarginRight = 1.88976383f;
        }
    }
}
