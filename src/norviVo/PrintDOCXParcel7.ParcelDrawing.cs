/*
 * Builds the land-parcel drawing pages of a document from the selected objects and the source
 * parcels. The segments, points and parcel objects are turned into coloured map objects and text
 * labels on one of two map forms, and that form is shown as a print-setup dialog. Each image the
 * dialog returns is handed to a DOCX or HTML page builder. Colours, line types and point types
 * come from SetupParams, with black fallbacks for the Isx settings and red for the Pro ones.
 * _points and _segments are cleared and both Init methods are called before the drawing loops read
 * them, while uslObozInfo collects each UslObozType used along with its colour for the page
 * builders. The form lives in the KDFormDocMapG or KDFormDocMapVG field and is disposed and nulled
 * in finally however the method ends.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Resources;
using garveRo;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using System.IO;
using DocX = Novacode.DocX;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Формирование Документа чертежа земельного участка
        /// </summary>
        /// <returns>true - Документ сформирован, false - нет</returns>
        public bool DOCX_PrintPlanDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // useSource is taken from _mp.AllSrc and is used only as the second argument of
            // InitLinksParcel below.
            bool useSource = _mp.AllSrc;
            // uslObozInfo gathers, through SetUseAndColor, each UslObozType met while drawing
            // together with the colour chosen for it. The same instance is passed to every page
            // produced after the dialog closes.
            UslOboz uslObozInfo = new UslOboz();
            bool useInfo;
            // useInfo depends only on the first selected object: the UTZU, UTOKS and CZU
            // operations make it true, and any other operation makes it false. It seeds the Nul
            // flag for the source-parcel labels. arrObjSel must hold at least one item, because
            // this index and the one used to build the label setup path run before the try block,
            // so their exception would skip the message box and the finally cleanup.
            if (arrObjSel[0].zuOperation == ALLZUOperation.UTZU ||
                arrObjSel[0].zuOperation == ALLZUOperation.UTOKS ||
                arrObjSel[0].zuOperation == ALLZUOperation.CZU)

                useInfo = true;
            else
                useInfo = false;


            // Both shared lists are emptied before the Init calls, so entries left from an earlier
            // call are not drawn a second time.
            _points.Clear();
            _segments.Clear();

            // bMap decides for the whole call which form field is used: KDFormDocMapG (a
            // _formGeomMI) when true, KDFormDocMapVG (a _formGeom) otherwise. Every drawing and
            // labelling step below repeats this branch with the matching calls.
            bool bMap = MI.CheckMapInfo();
            // bExist stays true only when the chosen form is already held and _mp.Tabl11 is set.
            // In that case segment objects, point objects and deleted-point labels are not added
            // again, but parcel, part, contour and reallocation labels still are.
            bool bExist = true;

            // The label settings path is the parent file's document directory, a backslash, the
            // file Id and ".xml"; for example, Id 15 gives ...\15.xml. Only the _formGeom map
            // control receives this LabelSetup.
            LabelSetup LSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" +
                arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            {
                if (bMap)
                {
                    // A new form is built when none is held or _mp.Tabl11 is false, which also
                    // clears bExist so everything gets drawn onto it. The new _formGeomMI gets the
                    // selected objects, the parent file's flDir as its server, a hidden grid and
                    // MapSize 4.
                    if (KDFormDocMapG == null || !_mp.Tabl11)
                    {
                        bExist = false;
                        KDFormDocMapG = new _formGeomMI(arrObjSel);
                        KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                        KDFormDocMapG.VisibleGrid = false;
                        KDFormDocMapG.MapSize = 4;
                    }
                    else
                    {
                        // The held form is reused and marked Exist. bExist stays true, so the
                        // objects already on it are not added a second time.
                        KDFormDocMapG.Exist = true;
                    }
                }
                else
                {
                    // This is the same choice for the _formGeom field. A new form gets flDir as
                    // PathServer and its map control is put into preview mode.
                    if (KDFormDocMapVG == null || !_mp.Tabl11)
                    {
                        bExist = false;
                        KDFormDocMapVG = new _formGeom(arrObjSel);
                        KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                        KDFormDocMapVG.mapControl._preview = true;
                    }
                    else
                    {
                        // The held _formGeom is reused and marked Exist, and bExist stays true.
                        KDFormDocMapVG.Exist = true;
                    }
                }
                // From here on, any exception shows a message box and makes the method return
                // false. The finally block disposes the forms on every path, including the normal
                // returns.
                try
                {
                    List<geomMeasureItem> listMeasure = new List<geomMeasureItem>();
                    // Both calls run after the lists were cleared and before the segment and point
                    // loops read _segments and _points.
                    InitLinksParcel(arrObjSel, useSource);
                    InitPointsSegmentsParcel(true);

                    // Each colour setting is parsed by GetColorFromParam with a fallback colour,
                    // and each line type by GetTypeLineFromParam. The cb...T keys fall back to
                    // line type 1 and the keys without the T fall back to 2. All the Isx settings
                    // fall back to black.
                    Color cIsxZuT = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                    Int32 ltIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);
                    Color cIsxZu = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
                    Int32 ltIsxZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);

                    // The CZu variants are used for segments whose CZU flag is set, with the same
                    // fallbacks as the plain Zu settings.
                    Color cIsxCZuT = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                    Int32 ltIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);

                    Color cIsxCZu = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
                    Int32 ltIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);

                    // The Pro settings mirror the Isx ones key for key but fall back to red, so
                    // unset settings still draw the two groups in different colours.
                    Color cProZuT = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                    Int32 ltProZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);
                    Color cProZu = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
                    Int32 ltProZu = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);

                    Color cProCZuT = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                    Int32 ltProCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);



                    Color cProCZu = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
                    Int32 ltProCZu = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);

                    // Point settings come in threes: p... gives the marker colour, t... the label
                    // colour and cb... the point type. The point type falls back to 6 for the
                    // ...PT keys and to 9 for the ...P keys.
                    Color cIsxZuPT = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                    Color tIsxZuPT = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                    Int32 ttIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);
                    Color cIsxZuP = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                    Color tIsxZuP = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                    Int32 ttIsxZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);


                    // These are the CZu point settings for the Isx group, used when a point's CZU
                    // flag is set.
                    Color cIsxCZuPT = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                    Color tIsxCZuPT = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                    Int32 ttIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                    Color cIsxCZuP = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                    Color tIsxCZuP = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                    Int32 ttIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);

                    // These are the Pro point settings for plain points, with red fallbacks for
                    // both the marker and the label.
                    Color cProZuPT = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                    Color tProZuPT = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                    Int32 ttProZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                    Color cProZuP = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                    Color tProZuP = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                    Int32 ttProZuP = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);

                    // These are the CZu point settings for the Pro group, chosen by the same CZU
                    // and pntEnough tests as the others.
                    Color cProCZuPT = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                    Color tProCZuPT = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                    Int32 ttProCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);

                    Color cProCZuP = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                    Color tProCZuP = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                    Int32 ttProCZuP = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);

                    // arrSP holds the source points of the project file. GetNumIsxP uses them
                    // together with each point's view number and pntUtPointId to build that
                    // point's label text.
                    geomPointItem[] arrSP = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");


                    // Each segment picks one of eight setting pairs through three tests: bit 1 of
                    // segStatus selects Isx over Pro, CZU selects the CZu settings, and Enough
                    // selects the T variant. For example, segStatus 3 with CZU false and Enough
                    // true uses pIsxZuT and cbIsxZuT. For segments the label colour is always the
                    // line colour.
                    foreach (geomSegmentItem item in _segments)
                    {
                        DocMapObject obj;
                        Color objColor, objLabel;
                        Int32 objTypeLine;
                        // Only bit 1 is tested, so the other bits of segStatus do not change the
                        // choice. For example, status 2 lands in the Pro branch and status 5 in
                        // the Isx branch.
                        if (((int)item.segStatus & 1) == 1)
                        {
                            if (!item.CZU)
                            {
                                if (item.Enough)
                                {
                                    objColor = cIsxZuT;
                                    objLabel = cIsxZuT;
                                    objTypeLine = ltIsxZuT;
                                    // CZU and plain segments register under the same UslObozType
                                    // (uoGrIsxT or uoGrIsx); only the colour passed differs.
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrIsxT, cIsxZuT);
                                }
                                else
                                {
                                    objColor = cIsxZu;
                                    objLabel = cIsxZu;
                                    objTypeLine = ltIsxZu;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrIsx, cIsxZu);
                                }
                            }
                            else
                            {
                                if (item.Enough)
                                {
                                    objColor = cIsxCZuT;
                                    objLabel = cIsxCZuT;
                                    objTypeLine = ltIsxCZuT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrIsxT, cIsxCZuT);
                                }
                                else
                                {
                                    objColor = cIsxCZu;
                                    objLabel = cIsxCZu;
                                    objTypeLine = ltIsxCZu;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrIsx, cIsxCZu);
                                }
                            }
                        }
                        else
                        {
                            // Pro branch: it uses the same CZU and Enough tests with the
                            // red-default settings and registers uoGrProT or uoGrPro.
                            if (!item.CZU)
                            {
                                if (item.Enough)
                                {
                                    objColor = cProZuT;
                                    objLabel = cProZuT;
                                    objTypeLine = ltProZuT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrProT, cProZuT);
                                }
                                else
                                {
                                    objColor = cProZu;
                                    objLabel = cProZu;
                                    objTypeLine = ltProZu;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrPro, cProZu);
                                }
                            }
                            else
                            {
                                if (item.Enough)
                                {
                                    objColor = cProCZuT;
                                    objLabel = cProCZuT;
                                    objTypeLine = ltProCZuT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrProT, cProCZuT);
                                }
                                else
                                {
                                    objColor = cProCZu;
                                    objLabel = cProCZu;
                                    objTypeLine = ltProCZu;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoGrPro, cProCZu);
                                }
                            }
                        }

                        // Each segment becomes its own two-vertex contour, begin point first and
                        // end point second, wrapped in a nameless DocMapObject with id -1 and type
                        // 1.
                        ObjContur outObj = new ObjContur(objColor, objTypeLine);
                        outObj.X.Add(item.BegX);
                        outObj.Y.Add(item.BegY);
                        outObj.X.Add(item.EndX);
                        outObj.Y.Add(item.EndY);
                        obj = new DocMapObject("", -1, 1);
                        obj.objContur.Add(outObj);

                        // Segment objects and their length labels are added only to a newly built
                        // form. When bExist is true the segment loop still runs and records its
                        // UslObozType entries, but it draws nothing.
                        if (bMap)
                        {
                            if (!bExist)
                            {
                                // The length is the plane distance sqrt(dx² + dy²), formatted with
                                // at most two decimals in the current culture. For example, begin
                                // (0,0) and end (1,1) give "1.41", or "1,41" where the culture
                                // uses a comma, and the label is placed at the midpoint (0.5,0.5).
                                // Begin (0,0) and end (3,4) give "5" with no decimals.
                                String distance = Math.Sqrt((item.BegX - item.EndX) * (item.BegX - item.EndX) + (item.BegY - item.EndY) * (item.BegY - item.EndY)).ToString("0.##");
                                KDFormDocMapG.objMapData.objRegion.Add(obj);
                                KDFormDocMapG.SetLabelPromer(distance, objLabel, ((item.BegX + item.EndX) / 2), ((item.BegY + item.EndY) / 2), false);
                            }
                        }
                        else
                        {
                            if (!bExist)
                            {
                                // This is the same length and midpoint for _formGeom, but the
                                // object goes into mapControl.objMapData and the label is set
                                // through the map control.
                                String distance = Math.Sqrt((item.BegX - item.EndX) * (item.BegX - item.EndX) + (item.BegY - item.EndY) * (item.BegY - item.EndY)).ToString("0.##");
                                KDFormDocMapVG.mapControl.objMapData.objRegion.Add(obj);
                                KDFormDocMapVG.mapControl.SetLabelPromer(distance, objLabel, ((item.BegX + item.EndX) / 2), ((item.BegY + item.EndY) / 2), false);
                            }
                        }
                    }

                    // Points follow the segment scheme, with bit 2 of pntStatus selecting Isx over
                    // Pro and with CZU and pntEnough choosing the settings. Unlike segments, the
                    // label colour comes from its own t... setting. For example, pntStatus 2 with
                    // CZU true and pntEnough false uses pIsxCZuP, tIsxCZuP and cbIsxCZuP.
                    foreach (geomPointItem item in _points)
                    {
                        Color objColor, objLabel;
                        Int32 objTypeObx;
                        // Only bit 2 is tested, so pntStatus 1 or 4 falls into the Pro branch and
                        // 6 into the Isx branch.
                        if (((int)item.pntStatus & 2) == 2)
                        {
                            if (!item.CZU)
                            {
                                if (item.pntEnough)
                                {
                                    objColor = cIsxZuPT;
                                    objLabel = tIsxZuPT;
                                    objTypeObx = ttIsxZuPT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointIsxT, cIsxZuPT);

                                }
                                else
                                {
                                    objColor = cIsxZuP;
                                    objLabel = tIsxZuP;
                                    objTypeObx = ttIsxZuP;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointIsx, cIsxZuP);

                                }
                            }
                            else
                            {
                                if (item.pntEnough)
                                {
                                    objColor = cIsxCZuPT;
                                    objLabel = tIsxCZuPT;
                                    objTypeObx = ttIsxCZuPT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointIsxT, cIsxCZuPT);

                                }
                                else
                                {
                                    objColor = cIsxCZuP;
                                    objLabel = tIsxCZuP;
                                    objTypeObx = ttIsxCZuP;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointIsx, cIsxCZuP);
                                }
                            }
                        }
                        else
                        {
                            if (!item.CZU)
                            {
                                if (item.pntEnough)
                                {
                                    objColor = cProZuPT;
                                    objLabel = tProZuPT;
                                    objTypeObx = ttProZuPT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointProT, cProZuPT);

                                }
                                else
                                {
                                    objColor = cProZuP;
                                    objLabel = tProZuP;
                                    objTypeObx = ttProZuP;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointPro, cProZuP);
                                }
                            }
                            else
                            {
                                if (item.pntEnough)
                                {
                                    objColor = cProCZuPT;
                                    objLabel = tProCZuPT;
                                    objTypeObx = ttProCZuPT;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointProT, cProCZuPT);

                                }
                                else
                                {
                                    objColor = cProCZuP;
                                    objLabel = tProCZuP;
                                    objTypeObx = ttProCZuP;
                                    uslObozInfo.SetUseAndColor(UslObozType.uoPointPro, cProCZuP);
                                }
                            }
                        }

                        // The point type from the settings becomes the third argument of the
                        // DocMapObject, where segments always pass 1.
                        DocMapObject obj = new DocMapObject(String.Empty, -1, objTypeObx);

                        // The contour keeps a reference to the point item and gets a single vertex
                        // at the point's coordinates.
                        ObjContur outObj = new ObjContur(objColor, 2, objLabel, item);
                        outObj.X.Add(item.pntX);
                        outObj.Y.Add(item.pntY);

                        obj.ID = -1;
                        // The label text is built for every point, but the test below decides
                        // whether it becomes a separate map label or the object's Name.
                        String Label = GetNumIsxP(item.pntNumView, item.pntUtPointId, arrSP, _project.File.Id);
                        // A deleted point with bit 2 set registers uoPointIsxDel and gets its text
                        // as a separate map label with the last argument true. Its DocMapObject
                        // keeps the empty name and id -1. Every other point carries the text as
                        // the object's Name and uses its own Id.
                        if (item.pntIsDel && ((int)item.pntStatus & 2) == 2)
                        {
                            uslObozInfo.SetUseAndColor(UslObozType.uoPointIsxDel, objColor);

                            if (bMap)
                            {
                                if (!bExist)
                                {
                                    KDFormDocMapG.SetLabelMap(Label, objLabel, item.pntX, item.pntY, true);
                                }
                            }
                            else
                            {
                                if (!bExist)
                                {
                                    // The _formGeom control also receives the point Id as the
                                    // first argument, which the _formGeomMI call has no slot for.
                                    KDFormDocMapVG.mapControl.SetLabelMap(item.Id, Label, objLabel, item.pntX, item.pntY, true);
                                }
                            }
                        }
                        else
                        {
                            obj.Name = Label;
                            obj.ID = item.Id;
                        }
                        // Color and ColorLabel are assigned again after construction, with the
                        // same colours chosen above.
                        outObj.Color = objColor;
                        outObj.ColorLabel = objLabel;
                        obj.objContur.Add(outObj);

                        // Point objects go into objMapPoint, kept apart from objMapData where the
                        // segment contours are, and only on a newly built form.
                        if (bMap)
                        {
                            if (!bExist)
                                KDFormDocMapG.objMapPoint.objRegion.Add(obj);
                        }
                        else
                        {
                            if (!bExist)
                                KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(obj);
                        }
                    }


                    // For each selected object this loop places three kinds of label whether or
                    // not bExist is set: the object's number and contour numbers, its parts'
                    // numbers, and its reallocation labels. Objects marked as source use the
                    // tKN... settings with black fallbacks; the others use tKN...P with red
                    // fallbacks.
                    foreach (ALLObjectInfoItem item in arrObjSel)
                    {
                        bool isSource = false;

                        // When FindFromSource returns true, this object's number and contour
                        // labels are skipped, but its parts and reallocations are still handled
                        // below. When it returns false, isSource chooses the colour group.
                        if (!FindFromSource(item, _dictSrcParcel.Values, out isSource))
                        {
                            double xNum = item.CenterX;
                            double yNum = item.CenterY;
                            // Objects with no points get no vellenixl-number label, and their
                            // contours are not labelled either.
                            if (item.Points.Length > 0)
                            {
                                if (!isSource)
                                {
                                    // The label text is GetKN of the object's vellenixl number,
                                    // placed at the object's centre. On _formGeom the id passed is
                                    // the negated object Id, so Id 42 gives -42. The last argument
                                    // is false for every label of a selected object.
                                    uslObozInfo.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                    if (bMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), xNum, yNum, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), xNum, yNum, false);
                                }
                                else
                                {
                                    uslObozInfo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (bMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), xNum, yNum, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), xNum, yNum, false);
                                }
                                // The contour list is read from the object's Id, the Parcel
                                // contour type and its vellenixl number, and each contour label is
                                // placed at that contour's centre.
                                geomContourItem[] conturList = geomContourItem.GetContourList(item.Id, geomContourTypeObject.Parcel, item.zuVellenixlNumber);
                                // Contour numbers are labelled only for multi-contour parcels. A
                                // single contour carries just the vellenixl number.
                                if (conturList.Length > 1)
                                {
                                    foreach (geomContourItem con in conturList)
                                    {
                                        if (!isSource)
                                        {
                                            uslObozInfo.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                            if (bMap)
                                            {
                                                // On _formGeomMI the contour label has no id
                                                // argument. On _formGeom every contour label passes
                                                // the same fixed id -2147483648 rather than a value
                                                // tied to the contour.
                                                KDFormDocMapG.SetLabelMap(con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), con.CenterX, con.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(-2147483648, con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), con.CenterX, con.CenterY, false);
                                        }
                                        else
                                        {
                                            uslObozInfo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                            if (bMap)
                                            {
                                                KDFormDocMapG.SetLabelMap(con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), con.CenterX, con.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(-2147483648, con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), con.CenterX, con.CenterY, false);
                                        }
                                    }
                                }
                            }
                        }

                        // Each part is checked on its own with FindPartFromSource. A true result
                        // skips only that part's label, and isSourcePart then picks tKNCZU (black
                        // fallback) over tKNCZUP (red fallback).
                        foreach (ALLObjPartInfoItem itemPart in item.Parts)
                        {
                            bool isSourcePart = false;

                            if (!FindPartFromSource(itemPart, _dictSrcParcel.Values, out isSourcePart))
                            {
                                // A part without points gets no label. The part label is the
                                // parcel's vellenixl number, a slash and partNumberRecord.
                                if (itemPart.Points.Length > 0)
                                {
                                    if (!isSourcePart)
                                    {
                                        uslObozInfo.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red));
                                        if (bMap)
                                        {
                                            // For example, a number that GetKN shows as "K" with
                                            // partNumberRecord 3 gives "K/3" at the part's centre.
                                            // On _formGeom the id passed is -itemPart.Id.
                                            KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), itemPart.CenterX, itemPart.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-itemPart.Id, GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), itemPart.CenterX, itemPart.CenterY, false);
                                    }
                                    else
                                    {
                                        uslObozInfo.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                        if (bMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-itemPart.Id, GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, false);
                                    }
                                }
                            }
                        }

                        // ALLReallocation.GetList gives this object's reallocations. Each one's
                        // Parts string becomes zero or more black labels at one shared position.
                        ALLReallocation[] reallList = ALLReallocation.GetList(item);
                        foreach (ALLReallocation reall in reallList)
                        {
                            // Pieces are split on '|' and the first '$' field of each is used. For
                            // example, "A$1|B$2|" yields the labels "A" and "B", and the trailing
                            // empty piece is skipped.
                            string[] prt = reall.Parts.Split('|');

                            foreach (string p in prt)
                            {
                                if (p != String.Empty)
                                {
                                    // A piece without '$' is used whole, because Split then
                                    // returns the piece itself as z[0]. A piece starting with '$'
                                    // gives an empty first field and no label.
                                    string[] z = p.Split('$');
                                    string lin = z[0];

                                    if (lin != String.Empty)
                                    {
                                        double x1 = reall.X;
                                        double y1 = reall.Y;

                                        // Only when both coordinates are exactly 0 does the label
                                        // fall back to the object's centre. A reallocation at X 5
                                        // and Y 0 keeps its own position.
                                        if (reall.X == 0 && reall.Y == 0)
                                        {
                                            x1 = item.CenterX;
                                            y1 = item.CenterY;
                                        }

                                        // Every label from one reallocation goes to the same
                                        // point, and on _formGeom it uses the id -reall.Id.
                                        if (bMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(lin, Color.Black, x1, y1, false);

                                        }
                                        else
                                        {
                                            KDFormDocMapVG.mapControl.SetLabelMap(-reall.Id, lin, Color.Black, x1, y1, false);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Nul starts from useInfo and becomes the last argument of the source-parcel
                    // label calls. It is reset to useInfo for each source parcel, and becomes
                    // false only for a source parcel that shares a vellenixl number with a
                    // selected or project object.
                    Boolean Nul = useInfo;

                    // Every parcel in _dictSrcParcel gets labels in the black tKNZU and tKNCZU
                    // settings: its number, its contour numbers when it has more than one contour,
                    // and its part numbers. This happens even if the parcel was already labelled
                    // as a selected object above.
                    foreach (ALLObjectInfoItem item in _dictSrcParcel.Values)
                    {
                        Nul = useInfo;
                        foreach (ALLObjectInfoItem item1 in arrObjSel)
                        {
                            if (item.zuVellenixlNumber == item1.zuVellenixlNumber)
                                Nul = false;
                        }
                        // The project's object list is read once per source parcel, and a match by
                        // vellenixl number there also clears Nul.
                        ALLObjectInfoItem[] arrObjSel2 = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem item2 in arrObjSel2)
                        {
                            if (item.zuVellenixlNumber == item2.zuVellenixlNumber)
                                Nul = false;
                        }


                        double xNum = item.CenterX;
                        double yNum = item.CenterY;

                        // A source parcel with no points gets no number or contour labels, but its
                        // parts are still checked below.
                        if (item.Points.Length > 0)
                        {
                            uslObozInfo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (bMap)
                            {
                                // Nul is passed as the last argument here, where the labels of
                                // selected objects always pass false.
                                KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), xNum, yNum, Nul);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), xNum, yNum, Nul);

                            geomContourItem[] conturList = geomContourItem.GetContourList(item.Id, geomContourTypeObject.Parcel, item.zuVellenixlNumber);
                            // As for selected objects, contour numbers appear only when there is
                            // more than one contour, and they carry the same Nul flag as the
                            // parcel number.
                            if (conturList.Length > 1)
                            {
                                foreach (geomContourItem con in conturList)
                                {
                                    uslObozInfo.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                    if (bMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), con.CenterX, con.CenterY, Nul);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-2147483648, con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), con.CenterX, con.CenterY, Nul);
                                }
                            }
                        }

                        foreach (ALLObjPartInfoItem itemPart in item.Parts)
                        {
                            // A source part with no points gets no label, whatever the flags.
                            if (itemPart.Points.Length > 0)
                            {
                                // bObjColor stays true unless a selected object has the same
                                // vellenixl number as this source parcel. In that case it is true
                                // only if that object also has a part with the same
                                // partNumberRecord. Example: the source has part 2 and the
                                // selected object has only part 1, so bObjColor is false and the
                                // last argument below becomes true.
                                bool bObjColor = true;
                                foreach (ALLObjectInfoItem item2 in arrObjSel)
                                {
                                    if (item2.zuVellenixlNumber == item.zuVellenixlNumber)
                                    {
                                        bObjColor = false;
                                        foreach (ALLObjPartInfoItem itemPart2 in item2.Parts)
                                        {
                                            if (itemPart2.partNumberRecord == itemPart.partNumberRecord)
                                                bObjColor = true;
                                        }
                                    }
                                }
                                // The last argument is true whenever Nul is true. When Nul is
                                // false, it depends only on bObjColor, so for a source parcel that
                                // matches no selected object it stays false.
                                uslObozInfo.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                if (bMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, Nul || bObjColor == false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-itemPart.Id, GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, Nul || bObjColor == false);
                            }
                        }
                    }

                    // SL is the first page number as text, or empty when FistPageNum is 0. SR
                    // stays empty, so the second page string is PageNum alone; for example,
                    // FistPageNum 0 and PageNum 5 give "" and "5".
                    String SR = "";
                    String SL = "";
                    if (FistPageNum != 0)
                        SL = FistPageNum.ToString();
                    if (bMap)
                    {
                        // The dialog is configured before ShowDialog: the format can be edited,
                        // Used is false, a title is set, PrintUO comes from _mp.UO, and a fresh
                        // ImageMapFile is given whose File and Scale lists are read after OK.
                        KDFormDocMapG.FormatEdit = true;
                        KDFormDocMapG.Used = false;
                        KDFormDocMapG.Text = "Настройка печати - Чертеж ЗУ";
                        KDFormDocMapG.PrintUO = _mp.UO;
                        KDFormDocMapG.ReturnMap = new ImageMapFile();
                        // Any result other than OK returns false and no page is produced. The form
                        // is still disposed in finally.
                        if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                        {
                            // The format is read from the form's FormatSize here, while the
                            // _formGeom branch reads it from ReturnMap.Format.
                            int fromatSize = KDFormDocMapG.FormatSize;
                            int num = 0;
                            bool first = markbeg;
                            // Each returned image becomes one page named CHERTEJ, the index, an
                            // underscore and a running number from 1; index 2 with three images
                            // gives CHERTEJ2_1 to CHERTEJ2_3. Scale[num - 1] pairs each file with
                            // its scale, so Scale needs at least as many entries as File.
                            foreach (string s in KDFormDocMapG.ReturnMap.File)
                            {
                                num++;

                                // For DOCX the call passes whether there are several images, which
                                // image this is, the first flag, markend, last, and whether this
                                // is the final image. The HTML branch builds the page from a fixed
                                // template under _basepath and passes none of markbeg, markend or
                                // last.
                                if (!html)

                                    DOCX_GeoBuildingPlan_NMP3(document, fromatSize, KDFormDocMapG.KDMapInfo.PathMapLocal, s, SL, PageNum.ToString() + SR, KDFormDocMapG.ReturnMap.Scale[num - 1],
                                        dir, "CHERTEJ" + index.ToString() + "_" + num.ToString(), uslObozInfo, (KDFormDocMapG.ReturnMap.File.Count > 1), num, _mp.UO, first, markend, last, (KDFormDocMapG.ReturnMap.File.Count == num));
                                else
                                    htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\13. Чертеж ЗУ.html", fromatSize, KDFormDocMapG.KDMapInfo.PathMapLocal, s, SL, PageNum.ToString() + SR, KDFormDocMapG.ReturnMap.Scale[num - 1],
                                        dir, "CHERTEJ" + index.ToString() + "_" + num.ToString(), uslObozInfo, (KDFormDocMapG.ReturnMap.File.Count > 1), num, _mp.UO), true);
                                // After the first image, first becomes false, so markbeg can apply
                                // only to the first page. With markbeg true and two images the
                                // values passed are true, then false.
                                first = false;
                            }
                            // True is returned once the loop ends, even when ReturnMap.File is
                            // empty and no page was added.
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        // The _formGeom dialog also receives the LSetup built earlier, and
                        // objectId is set only when exactly one object is selected.
                        KDFormDocMapVG.Text = "Настройка печати - Чертеж ЗУ";
                        KDFormDocMapVG.mapControl.LSetup = LSetup;
                        KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                        KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                        if (arrObjSel.Length == 1)
                            KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                        if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                        {
                            // Here the format comes from the ReturnMap filled by the dialog, not
                            // from a property of the form.
                            int fromatSize = KDFormDocMapVG.mapControl.ReturnMap.Format;
                            int num = 0;
                            bool first = markbeg;
                            // Page naming, scales and flags follow the same scheme as the
                            // _formGeomMI branch, but the map path comes from the form's
                            // PathMapLocal.
                            foreach (string s in KDFormDocMapVG.mapControl.ReturnMap.File)
                            {
                                num++;

                                if (!html)
                                    DOCX_GeoBuildingPlan_NMP3(document, fromatSize, KDFormDocMapVG.PathMapLocal, s, SL, PageNum.ToString() + SR, KDFormDocMapVG.mapControl.ReturnMap.Scale[num - 1],
                                    dir, "CHERTEJ" + index.ToString() + "_" + num.ToString(), uslObozInfo, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), num, _mp.UO, first, markend, last, (KDFormDocMapVG.mapControl.ReturnMap.File.Count == num));
                                else
                                    htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\13. Чертеж ЗУ.html", fromatSize, KDFormDocMapVG.PathMapLocal, s, SL, PageNum.ToString() + SR, KDFormDocMapVG.mapControl.ReturnMap.Scale[num - 1],
                                    dir, "CHERTEJ" + index.ToString() + "_" + num.ToString(), uslObozInfo, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), num, _mp.UO), true);
                                // As above, only the first image can receive markbeg.
                                first = false;
                            }
                            return true;
                        }
                        else
                            return false;
                    }
                }
                catch (Exception ex)
                {
                    // The message shows the exception text and the method then reports failure to
                    // the caller with false. The forms are still released in finally.
                    MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                finally
                {
                    // Both fields are disposed and set to null on every exit path, including the
                    // returns inside try. A following call of this method therefore finds them
                    // null, builds new forms and has bExist false.
                    if (KDFormDocMapG != null)
                        KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;

                    if (KDFormDocMapVG != null)
                        KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }
}
