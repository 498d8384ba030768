/*
 * Builds the geodetic construction scheme for a set of selected parcels and prints it into a DOCX
 * document or an HTML file. It fills one of two map forms, a MapInfo-based _formGeomMI when
 * MapInfo is found or a vector _formGeom otherwise, with measurement lines and points, boundary
 * segments, boundary points and cadastral labels, and records each drawn kind in an UslOboz8
 * legend. The geometry comes from the instance lists _points and _segments, which are cleared
 * first and read only after InitLinksParcel and InitPointsSegmentsParcel have run, and from the
 * _dictSrcParcel and _ParcelLinks collections. After the user confirms the print settings dialog,
 * each map image it returns becomes one page through DOCX_GeoBuildingPlan_NMP or
 * HTML_GeoBuildingPlan_NMP3. The forms live in the fields KDFormDocMapG and KDFormDocMapVG, and
 * the finally block disposes them except when Tabl13 is set, index is 0 and ohrzvu is false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using kiCommonType;
using alvaVel;
using garveRo;
using Novacode;
using System.Runtime.InteropServices;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Returns true when the print dialog is confirmed and its pages have been written, and
        /// false when the user cancels or an exception is caught inside the try block. arrObjSel
        /// must hold at least one object, because arrObjSel[0] is read before the try block; an
        /// empty array therefore throws to the caller without the error message box. html chooses
        /// HTML output through htmlfile over DOCX output into document. FistPageNum 0 leaves the
        /// first page number blank. PageNum, dir, index and last go to every page writer call, and
        /// markbeg marks only the first page written.
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMP(
            bool html, HTMLFile htmlfile,
            Novacode.DocX document,
            kiCommonType.ALLObjectInfoItem[] arrObjSel, kiCommonType.ALLObjectInfoItem[] arrSelect,
            System.Windows.Forms.CheckedListBox _cb,
            kiCommonType.ZUSostavMP _mp, int FistPageNum, int PageNum, string dir, int index, bool _allsrc
            , bool markbeg, bool markend, bool last)
        {
            // Copies _mp.AllSrc. In detail mode this value decides whether InitLinksParcel is
            // asked to gather all source parcels.
            bool AllSrc = _mp.AllSrc;
            // Legend builder. Each drawing step calls SetUseAndColor on it, and the same instance
            // is passed to every page writer, so every page gets the legend state gathered below.
            UslOboz8 usl = new UslOboz8();

            // Chooses the map back end for the whole call. Every drawing step below branches on
            // this flag between KDFormDocMapG and KDFormDocMapVG, and only the matching form is
            // created here.
            bool MapInfoExists = garveRo.MI.CheckMapInfo();

            // Starts true for new or transformed parcels; in the detailed branch it is cleared for
            // a source parcel whose vellenixl number matches a selected object or any object in
            // the project, and restored for the next source parcel.
            bool OffLinkNewObj = (arrObjSel[0].zuOperation == kiCommonType.ALLZUOperation.OZUNew ||
                arrObjSel[0].zuOperation == kiCommonType.ALLZUOperation.OZUTransform) || arrObjSel[0].zuOperation == kiCommonType.ALLZUOperation.OZUTransformNew;

            // _points and _segments are instance lists shared with the other parcel methods. They
            // are cleared so that geometry from an earlier call cannot be drawn a second time.
            _points.Clear(); _segments.Clear();
            // Label settings are read from an XML file in the document folder, named after the
            // file Id. For example, Id 17 gives the folder path followed by \17.xml. Only the
            // vector form receives these settings, further down as LSetup.
            garveRo.LabelSetup setup = new garveRo.LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);
            // Both forms are built from the selected objects and pointed at the parent file
            // directory. The MapInfo form is created with its grid hidden and MapSize 4, and the
            // vector form's map control is put in preview mode.
            if (MapInfoExists)
            {
                KDFormDocMapG = new garveRo._formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                KDFormDocMapVG = new garveRo._formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }
            // Scratch variables reused by every loop below. Each iteration assigns fresh instances
            // before adding them to a map layer, so nothing carries over from one iteration to the
            // next.
            garveRo.DocMapObject dmo;
            garveRo.ObjContur objcntr;
            allCommonTypeObmen.actDocMapObject actmo;
            allCommonTypeObmen.actObjContur actobjcont;

            // ohrzvu becomes true when the selected name is new or transformed, or when
            // _mp.AllPage is set. It keeps Used from being set on the MapInfo form and forces both
            // forms to be disposed in finally.
            bool ohrzvu = false;
            try
            {
                // Detail mode is the default. Only the question asked for new or transformed names
                // can turn it off, and that switches all later drawing to the simplified branch.
                // The test here reads zuName, while OffLinkNewObj above reads zuOperation.
                bool useDetail = true;
                if (arrObjSel[0].zuName == kiCommonType.ALLZUName.OZUNew ||
                    arrObjSel[0].zuName == kiCommonType.ALLZUName.OZUTransform || arrObjSel[0].zuName == kiCommonType.ALLZUName.OZUTransformNew)
                {
                    // Answering No skips the detailed plan. ohrzvu is set whatever the answer.
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        useDetail = false;
                    ohrzvu = true;
                }

                ohrzvu = ohrzvu || _mp.AllPage;

                List<aldeLia.geomMeasureItem> measures = new List<aldeLia.geomMeasureItem>();

                // In detail mode InitLinksParcel receives _mp.AllSrc; in simplified mode it always
                // receives false. InitPointsSegmentsParcel must run after it, because _points,
                // _segments, _dictSrcParcel and _ParcelLinks are read below only after both calls.
                if (useDetail)
                    InitLinksParcel(arrObjSel, AllSrc);
                else
                    InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsParcel(true);

                // Sixteen style values for boundary lines follow: source (Isx) or project (Pro),
                // plain or CZU, a T variant and a plain variant, each with a colour and a width.
                // The T variants serve segments with Enough set and pass width 1 as the second
                // argument; the plain ones pass width 2. Source colours pass black and project
                // colours pass red.
                System.Drawing.Color isxColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxZuT", true), System.Drawing.Color.Black);
                int isxWidth = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbIsxZuT", true), 1);

                System.Drawing.Color isxUColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxZu", true), System.Drawing.Color.Black);
                int isxUWidth = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbIsxZu", true), 2);

                System.Drawing.Color isxColorCZU = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxCZuT", true), System.Drawing.Color.Black);
                int isxWidthCZU = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbIsxCZuT", true), 1);

                System.Drawing.Color isxUColorCZU = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxCZu", true), System.Drawing.Color.Black);
                int isxUWidthCZU = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbIsxCZu", true), 2);

                System.Drawing.Color proColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProZuT", true), System.Drawing.Color.Red);
                int proWidth = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbProZuT", true), 1);

                System.Drawing.Color proUColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProZu", true), System.Drawing.Color.Red);
                int proUWidth = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbProZu", true), 2);

                System.Drawing.Color proColorCZU = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProCZuT", true), System.Drawing.Color.Red);
                int proWidthCZU = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbProCZuT", true), 1);

                System.Drawing.Color proUColorCZU = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProCZu", true), System.Drawing.Color.Red);
                int proUWidthCZU = GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbProCZu", true), 2);

                // Point styles use the same eight-way split, each with a marker colour, a text
                // colour and a size. The second argument is 6 for the T parameters, used for
                // points with pntEnough set, and 9 for the others.
                System.Drawing.Color isxPointColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxZuPT", true), System.Drawing.Color.Black);
                System.Drawing.Color isxPointTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tIsxZuPT", true), System.Drawing.Color.Black);
                int isxPointWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbIsxZuPT", true), 6);

                System.Drawing.Color isxUPointColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxZuP", true), System.Drawing.Color.Black);
                System.Drawing.Color isxUPointTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tIsxZuP", true), System.Drawing.Color.Black);
                int isxUPointWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbIsxZuP", true), 9);

                System.Drawing.Color isxPointCZUColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxCZuPT", true), System.Drawing.Color.Black);
                System.Drawing.Color isxPointCZUTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tIsxCZuPT", true), System.Drawing.Color.Black);
                int isxPointCZUWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbIsxCZuPT", true), 6);

                System.Drawing.Color isxUPointCZUColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pIsxCZuP", true), System.Drawing.Color.Black);
                System.Drawing.Color isxUPointCZUTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tIsxCZuP", true), System.Drawing.Color.Black);
                int isxUPointCZUWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbIsxCZuP", true), 9);

                System.Drawing.Color proPointColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProZuPT", true), System.Drawing.Color.Red);
                System.Drawing.Color proPointTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tProZuPT", true), System.Drawing.Color.Red);
                int proPointWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbProZuPT", true), 6);

                System.Drawing.Color proUPointColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProZuP", true), System.Drawing.Color.Red);
                System.Drawing.Color proUPointTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tProZuP", true), System.Drawing.Color.Red);
                int proUPointWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbProZuP", true), 9);

                System.Drawing.Color proPointCZUColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProCZuPT", true), System.Drawing.Color.Red);
                System.Drawing.Color proPointCZUTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tProCZuPT", true), System.Drawing.Color.Red);
                int proPointCZUWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbProCZuPT", true), 6);

                System.Drawing.Color proUPointCZUColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pProCZuP", true), System.Drawing.Color.Red);
                System.Drawing.Color proUPointCZUTextColor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tProCZuP", true), System.Drawing.Color.Red);
                int proUPointCZUWidth = GetTypePointFromParam(kiCommonType.SetupParams.GetValue("cbProCZuP", true), 9);

                // Source points of the project file, fetched with ':' as the last argument.
                // GetNumIsxP looks up numbers in this array for every boundary point drawn in
                // detail mode.
                aldeLia.geomPointItem[] pts = kiCommonType.ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");

                // DocMapObjectsOMS holds the measurement point objects already placed, and
                // DocMapObjectsOMD holds the measurement line objects. FindPointOMS and
                // FindLineOMS check these lists, so a point or line shared by several objects or
                // runs is added to the map only once.
                List<garveRo.DocMapObject> DocMapObjectsOMS = new List<garveRo.DocMapObject>();
                DocMapObjectsOMS.Clear();

                List<garveRo.DocMapObject> DocMapObjectsOMD = new List<garveRo.DocMapObject>();
                DocMapObjectsOMD.Clear();

                // Measurements are drawn for every selected object in both modes, before the
                // detailed or simplified geometry. GetMeasuresDict groups them by a string key,
                // and each group is handled as an ordered run.
                foreach (kiCommonType.ALLObjectInfoItem obj in arrObjSel)
                {
                    SortedDictionary<string, List<aldeLia.geomMeasureItem>> allm = aldeLia.geomMeasureItem.GetMeasuresDict(obj.Project.Id, obj.Id);
                    foreach (KeyValuePair<string, List<aldeLia.geomMeasureItem>> mesList in allm)
                    {
                        // Consecutive measurements in a run are joined into lines. A run of n
                        // items gives n-1 lines, and a run of one item gives none.
                        for (int i = 0; i < mesList.Value.Count - 1; i++)
                        {
                            aldeLia.geomMeasureItem msi = mesList.Value[i];
                            aldeLia.geomMeasureItem nmsi = mesList.Value[i + 1];
                            // The line label is its plane length with at most two decimals. For
                            // example, from (0,0) to (3,4) it is 5, and a length of 12.345 becomes
                            // 12.35, written with the decimal separator of the current culture.
                            string tlab = Math.Sqrt((msi.measX - nmsi.measX) * (msi.measX - nmsi.measX) + (msi.measY - nmsi.measY) * (msi.measY - nmsi.measY)).ToString("0.##");
                            dmo = new garveRo.DocMapObject(tlab, Int32.MinValue, 1);
                            actmo = new allCommonTypeObmen.actDocMapObject(tlab, Int32.MinValue, 1);
                            // A line whose end point is a GPDS detail point is recorded in the
                            // legend as uoPromer and built with contour style 5. Any other end
                            // point gives uoBase and style 4. Both cases use the pPromer and
                            // tPromer colours.
                            if (nmsi.measTypePoint != kiCommonType.geomMeasurePointType.gmtDetailPointGPDS)
                            {
                                usl.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(kiCommonType.SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                                objcntr = new garveRo.ObjContur(GetColorFromParam(kiCommonType.SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue), 4, GetColorFromParam(kiCommonType.SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue));
                                actobjcont = new allCommonTypeObmen.actObjContur();
                            }
                            else
                            {
                                usl.SetUseAndColor(UslObozType.uoPromer, GetColorFromParam(kiCommonType.SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                                objcntr = new garveRo.ObjContur(GetColorFromParam(kiCommonType.SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue), 5, GetColorFromParam(kiCommonType.SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue));
                                actobjcont = new allCommonTypeObmen.actObjContur();
                            }
                            objcntr.Color = GetColorFromParam(kiCommonType.SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue);
                            objcntr.ColorLabel = GetColorFromParam(kiCommonType.SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue);
                            objcntr.X.Add(msi.measX); objcntr.Y.Add(msi.measY);
                            objcntr.X.Add(nmsi.measX); objcntr.Y.Add(nmsi.measY);
                            dmo.objContur.Add(objcntr);
                            actmo.objContur.Add(actobjcont);
                            // A line joins the measurement layer objMapProl only when FindLineOMS
                            // finds no match among the lines already kept. A duplicate is dropped
                            // and is not tracked again.
                            if (!FindLineOMS(DocMapObjectsOMD, dmo))
                            {
                                if (MapInfoExists)
                                    KDFormDocMapG.objMapProl.objRegion.Add(dmo);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(dmo);
                                }
                                DocMapObjectsOMD.Add(dmo);
                            }
                        }
                        // Every item of the run, including the last one, becomes a point.
                        // GetTypePointMeasure derives its radius index, colour, label and legend
                        // type from the point type and name.
                        foreach (aldeLia.geomMeasureItem mes in mesList.Value)
                        {
                            int RadiusPointIndex;
                            System.Drawing.Color MeasurePointColor;
                            string MesurePointName;
                            UslObozType mType;
                            GetTypePointMeasure(mes.measTypePoint, usl, mes.measPointName,
                                out RadiusPointIndex, out MeasurePointColor, out MesurePointName, out mType);
                            // Unlike the line calls, this legend call also passes the measurement
                            // point type.
                            usl.SetUseAndColor(mType, MeasurePointColor, mes.measTypePoint);

                            dmo = new garveRo.DocMapObject(MesurePointName, Int32.MinValue, RadiusPointIndex);
                            actmo = new allCommonTypeObmen.actDocMapObject(MesurePointName, Int32.MinValue, RadiusPointIndex);
                            objcntr = new garveRo.ObjContur(MeasurePointColor, 1, MeasurePointColor);
                            actobjcont = new allCommonTypeObmen.actObjContur();
                            objcntr.X.Add(mes.measX); objcntr.Y.Add(mes.measY);
                            actobjcont.X.Add(mes.measX); actobjcont.Y.Add(mes.measY);
                            dmo.objContur.Add(objcntr);
                            // Only the vector map draws an angle arc at the point. Its radius is
                            // measDistance / 10.0 (a distance of 25 gives 2.5), and it uses the
                            // measured direction angle and the pPromer colour.
                            if (!MapInfoExists)
                            {
                                KDFormDocMapVG.mapControl.SetAngleArc(
                                    mes.measX, mes.measY, mes.measDistance / 10.0, mes.measDirAngle, GetColorFromParam(kiCommonType.SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                            }
                            // Points go to layer objMapOMC, again only when FindPointOMS finds no
                            // matching point among those already kept.
                            if (!FindPointOMS(DocMapObjectsOMS, dmo))
                            {
                                if (MapInfoExists)
                                    KDFormDocMapG.objMapOMC.objRegion.Add(dmo);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(dmo);
                                }
                                DocMapObjectsOMS.Add(dmo);
                            }
                        }
                    }
                }

                // Detailed branch. The segments and points in _segments and _points are drawn with
                // the styles read above, followed by labels for the selected parcels and their
                // parts, then labels for the source parcels and their parts.
                if (useDetail)
                {
                    foreach (kiCommonType.geomSegmentItem sg in _segments)
                    {
                        // Segment objects carry an empty name and id -1.
                        dmo = new garveRo.DocMapObject("", -1, 1);
                        System.Drawing.Color color, scolor; int widths;

                        // The style is chosen by three tests: the seg_src flag bit (source or
                        // project), CZU, and Enough. Enough picks the T legend type and the T
                        // style. CZU changes only the colour and width, not the legend type. For
                        // example, a source segment with CZU set and Enough false gets
                        // isxUColorCZU, isxUWidthCZU and uoGrIsx.
                        if (((sg.segStatus & kiCommonType.geomSegmentStatus.seg_src) == kiCommonType.geomSegmentStatus.seg_src))
                        {
                            if (!sg.CZU)
                            {
                                if (sg.Enough)
                                {
                                    color = isxColor; scolor = color;
                                    widths = isxWidth;
                                    usl.SetUseAndColor(UslObozType.uoGrIsxT, color);
                                }
                                else
                                {
                                    color = isxUColor; scolor = color;
                                    widths = isxUWidth;
                                    usl.SetUseAndColor(UslObozType.uoGrIsx, color);
                                }
                            }
                            else
                            {
                                if (sg.Enough)
                                {
                                    color = isxColorCZU;
                                    scolor = color;
                                    widths = isxWidthCZU;
                                    usl.SetUseAndColor(UslObozType.uoGrIsxT, color);
                                }
                                else
                                {
                                    color = isxUColorCZU;
                                    scolor = color;
                                    widths = isxUWidthCZU;
                                    usl.SetUseAndColor(UslObozType.uoGrIsx, color);
                                }
                            }
                        }
                        else
                        {
                            if (!sg.CZU)
                            {
                                if (sg.Enough)
                                {
                                    color = proColor; scolor = color;
                                    widths = proWidth;
                                    usl.SetUseAndColor(UslObozType.uoGrProT, color);
                                }
                                else
                                {
                                    color = proUColor; scolor = color;
                                    widths = proUWidth;
                                    usl.SetUseAndColor(UslObozType.uoGrPro, color);
                                }
                            }
                            else
                            {
                                if (sg.Enough)
                                {
                                    color = proColorCZU; scolor = color;
                                    widths = proWidthCZU;
                                    usl.SetUseAndColor(UslObozType.uoGrProT, color);
                                }
                                else
                                {
                                    color = proUColorCZU;
                                    scolor = color;
                                    widths = proUWidthCZU;
                                    usl.SetUseAndColor(UslObozType.uoGrPro, color);
                                }
                            }
                        }

                        // Each segment becomes one contour with two vertices in the data layer
                        // objMapData.
                        objcntr = new garveRo.ObjContur(color, widths);
                        objcntr.X.Add(sg.BegX); objcntr.Y.Add(sg.BegY);
                        objcntr.X.Add(sg.EndX); objcntr.Y.Add(sg.EndY);
                        dmo.objContur.Add(objcntr);
                        // The segment length is labelled at its midpoint in the line colour. A
                        // segment from (0,0) to (6,8) gets the label 10 at (3,4). The MapInfo and
                        // vector branches differ only in which object receives the layer entry and
                        // the label.
                        if (MapInfoExists)
                        {
                            string labs = Math.Sqrt(
                                (sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) +
                                (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY)).ToString("0.##");
                            KDFormDocMapG.objMapData.objRegion.Add(dmo);
                            KDFormDocMapG.SetLabelPromer(labs, scolor, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);
                        }
                        else
                        {
                            string labs = Math.Sqrt(
                                (sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) +
                                (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY)).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(dmo);
                            KDFormDocMapVG.mapControl.SetLabelPromer(labs, scolor, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);
                        }
                    }
                    // Boundary points use the same three tests as segments, on pnt_src, CZU and
                    // pntEnough. These pick the marker colour, text colour, radius and a uoPoint
                    // legend type.
                    foreach (aldeLia.geomPointItem pt in _points)
                    {
                        String name = String.Empty;
                        String labelName = String.Empty;
                        System.Drawing.Color color, colorText;
                        int radius;

                        if (((pt.pntStatus & kiCommonType.geomPointStatus.pnt_src) == kiCommonType.geomPointStatus.pnt_src))
                        {
                            if (!pt.CZU)
                            {
                                if (pt.pntEnough)
                                {
                                    color = isxPointColor;
                                    colorText = isxPointTextColor;
                                    radius = isxPointWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointIsxT, color);
                                }
                                else
                                {
                                    color = isxUPointColor;
                                    colorText = isxUPointTextColor;
                                    radius = isxUPointWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointIsx, color);
                                }
                            }
                            else
                            {
                                if (pt.pntEnough)
                                {
                                    color = isxPointCZUColor;
                                    colorText = isxPointCZUTextColor;
                                    radius = isxPointCZUWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointIsxT, color);
                                }
                                else
                                {
                                    color = isxUPointCZUColor;
                                    colorText = isxUPointCZUTextColor;
                                    radius = isxUPointCZUWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointIsx, color);
                                }
                            }
                        }
                        else
                        {
                            if (!pt.CZU)
                            {
                                if (pt.pntEnough)
                                {
                                    color = proPointColor;
                                    colorText = proPointTextColor;
                                    radius = proPointWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointProT, color);
                                }
                                else
                                {
                                    color = proUPointColor;
                                    colorText = proUPointTextColor;
                                    radius = proUPointWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointPro, color);
                                }
                            }
                            else
                            {
                                if (pt.pntEnough)
                                {
                                    color = proPointCZUColor;
                                    colorText = proPointCZUTextColor;
                                    radius = proPointCZUWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointProT, color);
                                }
                                else
                                {
                                    color = proUPointCZUColor;
                                    colorText = proUPointCZUTextColor;
                                    radius = proUPointCZUWidth;
                                    usl.SetUseAndColor(UslObozType.uoPointPro, color);
                                }
                            }
                        }

                        // The chosen radius goes into the map object, and the point item itself is
                        // passed to the contour together with both colours.
                        dmo = new garveRo.DocMapObject(String.Empty, -1, radius);
                        objcntr = new garveRo.ObjContur(color, 2, colorText, pt);
                        objcntr.X.Add(pt.pntX); objcntr.Y.Add(pt.pntY);
                        // The id -1 and the empty name remain only for deleted source points.
                        dmo.ID = -1;
                        String numb = GetNumIsxP(pt.pntNumView, pt.pntUtPointId, pts, _project.File.Id);
                        // A source point marked deleted is drawn through SetDelPointMap with its
                        // number and recorded as uoPointIsxDel; the vector form also receives
                        // pt.Id. Any other point takes its GetNumIsxP number as the object name
                        // and its own Id as the object ID.
                        if (pt.pntIsDel & ((pt.pntStatus & kiCommonType.geomPointStatus.pnt_src) == kiCommonType.geomPointStatus.pnt_src))
                        {
                            usl.SetUseAndColor(UslObozType.uoPointIsxDel, color);
                            if (MapInfoExists)
                            {
                                KDFormDocMapG.SetDelPointMap(GetNumIsxP(pt.pntNumView, pt.pntUtPointId, pts, _project.File.Id), colorText, pt.pntX, pt.pntY, true);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetDelPointMap(pt.Id, GetNumIsxP(pt.pntNumView, pt.pntUtPointId, pts, _project.File.Id), colorText, pt.pntX, pt.pntY, true);
                        }
                        else
                        {
                            dmo.Name = GetNumIsxP(pt.pntNumView, pt.pntUtPointId, pts, _project.File.Id);
                            dmo.ID = pt.Id;
                        }
                        // In both cases the point object is still added to objMapPoint below, with
                        // the chosen colours.
                        objcntr.Color = color;
                        objcntr.ColorLabel = colorText;
                        dmo.objContur.Add(objcntr);

                        if (MapInfoExists)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(dmo);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dmo);

                    }

                    // Labels for the selected parcels. FindFromSource checks each parcel against
                    // the source parcels in _dictSrcParcel and also sets ext.
                    foreach (kiCommonType.ALLObjectInfoItem ai in arrObjSel)
                    {
                        bool ext = false;
                        bool OffLinkObj = FindFromSource(ai, _dictSrcParcel.Values, out ext);
                        // Parcel labels sit at the parcel's CenterX and CenterY.
                        double x = ai.CenterX; double y = ai.CenterY;
                        // A label is written only when FindFromSource returned false and the
                        // parcel has points. ext true gives black tKNZU and uoZuIsx; ext false
                        // gives red tKNZUP and uoZuPro. Parcels without points get no label, but
                        // their parts are still checked below.
                        if (!OffLinkObj && ai.Points.Length != 0)
                        {
                            if (!ext)
                            {
                                usl.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red));
                                // In the vector form, parcel labels are keyed by the negated
                                // object Id, while contour labels pass int.MinValue.
                                if (MapInfoExists)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(ai.zuVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), x, y, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-ai.Id, GetKN(ai.zuVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), x, y, false);
                            }
                            else
                            {
                                usl.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));
                                if (MapInfoExists)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(ai.zuVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), x, y, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-ai.Id, GetKN(ai.zuVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), x, y, false);
                            }

                            kiCommonType.geomContourItem[] contlist = kiCommonType.geomContourItem.GetContourList(ai.Id, kiCommonType.geomContourTypeObject.ZUContour, ai.zuVellenixlNumber);
                            // Contour numbers are labelled only when a parcel has more than one
                            // contour. A parcel with a single contour shows just its vellenixl
                            // label.
                            if (contlist.Length > 1)
                            {
                                foreach (kiCommonType.geomContourItem cnt in contlist)
                                {
                                    if (!ext)
                                    {
                                        usl.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red));
                                        if (MapInfoExists)
                                        {
                                            KDFormDocMapG.SetLabelMap(cnt.cnNumberViewParcel, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), cnt.CenterX, cnt.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberViewParcel, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), cnt.CenterX, cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        usl.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));
                                        if (MapInfoExists)
                                        {
                                            KDFormDocMapG.SetLabelMap(cnt.cnNumberViewParcel, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cnt.CenterX, cnt.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberViewParcel, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cnt.CenterX, cnt.CenterY, false);
                                    }
                                }
                            }
                        }

                        // Parts are checked separately through FindPartFromSource and ext1, with
                        // the same colour choice using tKNCZU and tKNCZUP. The label is the GetKN
                        // text of the parent parcel's number, a slash and the part record. For
                        // example, part record 3 gives that text followed by /3, placed at the
                        // part centre.
                        foreach (kiCommonType.ALLObjPartInfoItem pt in ai.Parts)
                        {
                            bool ext1 = false;
                            bool OffLinkCZU = FindPartFromSource(pt, _dictSrcParcel.Values, out ext1);
                            if (!OffLinkCZU && pt.Points.Length != 0)
                            {
                                if (!ext1)
                                {

                                    usl.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZUP", true), System.Drawing.Color.Red));
                                    if (MapInfoExists)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(ai.zuVellenixlNumber) + "/" + pt.partNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZUP", true), System.Drawing.Color.Red), pt.CenterX, pt.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-pt.Id, GetKN(ai.zuVellenixlNumber) + "/" + pt.partNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZUP", true), System.Drawing.Color.Red), pt.CenterX, pt.CenterY, false);
                                }
                                else
                                {
                                    usl.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black));
                                    if (MapInfoExists)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(ai.zuVellenixlNumber) + "/" + pt.partNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), pt.CenterX, pt.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-pt.Id, GetKN(ai.zuVellenixlNumber) + "/" + pt.partNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), pt.CenterX, pt.CenterY, false);
                                }
                            }
                        }

                    }

                    // The loop below overwrites OffLinkNewObj, so its starting value is saved in
                    // offLinkBase.
                    bool offLinkBase = OffLinkNewObj;
                    // Every source parcel is labelled in black tKNZU and recorded as uoZuIsx,
                    // whatever the selected parcels are. Only the last SetLabelMap argument
                    // changes.
                    foreach (kiCommonType.ALLObjectInfoItem src in _dictSrcParcel.Values)
                    {
                        double x = src.CenterX; double y = src.CenterY;
                        OffLinkNewObj = offLinkBase;

                        foreach (kiCommonType.ALLObjectInfoItem ai in arrObjSel)
                        {
                            // One match switches off the last SetLabelMap argument for this
                            // source parcel only.
                            if (src.zuVellenixlNumber == ai.zuVellenixlNumber) OffLinkNewObj = false;
                        }
                        // The project's full object list is searched as well, so a match anywhere
                        // in the project clears the flag even when that object is not selected.
                        kiCommonType.ALLObjectInfoItem[] checkObj = arrObjSel[0].Project.GetObjectList(true);
                        foreach (kiCommonType.ALLObjectInfoItem ai in checkObj)
                        {
                            if (src.zuVellenixlNumber == ai.zuVellenixlNumber) OffLinkNewObj = false;
                        }

                        // Source parcels without points get no parcel or contour labels, but their
                        // parts are still checked below.
                        if (src.Points.Length != 0)
                        {
                            usl.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));
                            // lbl fixes the last SetLabelMap argument for the parcel label and for
                            // all of its contour labels.
                            bool lbl = OffLinkNewObj;
                            if (MapInfoExists)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(src.zuVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), x, y, lbl);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-src.Id, GetKN(src.zuVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), x, y, lbl);

                            kiCommonType.geomContourItem[] contlist = kiCommonType.geomContourItem.GetContourList(src.Id, kiCommonType.geomContourTypeObject.ZUContour, src.zuVellenixlNumber);
                            if (contlist.Length > 1)
                            {
                                foreach (kiCommonType.geomContourItem cnt in contlist)
                                {
                                    usl.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));
                                    if (MapInfoExists)
                                    {
                                        KDFormDocMapG.SetLabelMap(cnt.cnNumberViewParcel, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cnt.CenterX, cnt.CenterY, lbl);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberViewParcel, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cnt.CenterX, cnt.CenterY, lbl);
                                }
                            }
                        }

                        // Parts of source parcels are labelled in black tKNCZU and recorded as
                        // uoCZuIsx.
                        foreach (kiCommonType.ALLObjPartInfoItem pt in src.Parts)
                        {
                            if (pt.Points.Length != 0)
                            {
                                // nof starts true and turns false when a selected parcel has the
                                // same vellenixl number, then turns true again if that parcel has
                                // a part with the same record number. The last argument,
                                // OffLinkNewObj || !nof, is therefore true for parts the matching
                                // selected parcel does not list.
                                bool nof = true;
                                foreach (kiCommonType.ALLObjectInfoItem aio in arrObjSel)
                                {
                                    if (aio.zuVellenixlNumber == src.zuVellenixlNumber)
                                    {
                                        nof = false;
                                        foreach (kiCommonType.ALLObjPartInfoItem aip in aio.Parts)
                                        {
                                            if (aip.partNumberRecord == pt.partNumberRecord) nof = true;
                                        }
                                    }
                                }
                                // For example, with OffLinkNewObj false and a selected parcel of
                                // the same number that lists parts 1 and 2, source part 2 gets
                                // false and source part 5 gets true.
                                usl.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black));
                                if (MapInfoExists)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(src.zuVellenixlNumber) + "/" + pt.partNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), pt.CenterX, pt.CenterY, OffLinkNewObj || !nof);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-pt.Id, GetKN(src.zuVellenixlNumber) + "/" + pt.partNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), pt.CenterX, pt.CenterY, OffLinkNewObj || !nof);
                            }
                        }
                    }
                }

                // Simplified branch, used when the detailed plan was declined. It draws plain
                // outlines and labels without the styled source and project split.
                if (!useDetail)
                {
                    double x, y;
                    // With _mp.AllSrc set, every object of the file and the children returned by
                    // GetChildList are gathered. Any object that appears as a non-null ObjSrc in
                    // some ParcelLinks is dropped. The rest are drawn as plain outlines.
                    if (_mp.AllSrc)
                    {
                        // Objects come from the parent file of the first selected object, not from
                        // the selection.
                        kiCommonType.ALLObjectInfoItem[] objs = arrObjSel[0].FileParent.GetObjectList(true);
                        List<kiCommonType.ALLObjectInfoItem> alll = new List<kiCommonType.ALLObjectInfoItem>();
                        foreach (kiCommonType.ALLObjectInfoItem obj in objs)
                        {
                            alll.Add(obj);
                            kiCommonType.ALLObjectInfoItem[] childs = obj.GetChildList(true);
                            foreach (kiCommonType.ALLObjectInfoItem ch in childs)
                            {
                                alll.Add(ch);
                            }
                        }
                        List<kiCommonType.ALLObjectInfoItem> listexportObj = new List<kiCommonType.ALLObjectInfoItem>();
                        foreach (kiCommonType.ALLObjectInfoItem ai in alll)
                        {
                            bool srcO = false;
                            foreach (ParcelLinks _pl in _ParcelLinks)
                            {
                                foreach (kiCommonType.ALLObjectInfoItem os in _pl.ObjSrc)
                                {
                                    if (os != null)
                                    {
                                        if (ai.Id == os.Id)
                                        {
                                            srcO = true;
                                        }
                                    }
                                }
                            }
                            if (!srcO) listexportObj.Add(ai);
                        }
                        if (listexportObj.Count > 0)
                        {
                            foreach (kiCommonType.ALLObjectInfoItem ai in listexportObj)
                            {

                                // Each segment is drawn in isxColor with width 1 under legend type
                                // uoGrIsxS, and its start point is added to the sums used for the
                                // label position.
                                kiCommonType.geomSegmentItem[] listsegs = kiCommonType.geomSegmentItem.GetObjectSegments(ai.Id, true);
                                double sumx = 0; double sumy = 0;
                                foreach (kiCommonType.geomSegmentItem seg in listsegs)
                                {
                                    dmo = new garveRo.DocMapObject("", -1, 1);
                                    System.Drawing.Color color, scolor; int widths;
                                    color = isxColor;
                                    scolor = isxColor;
                                    widths = 1;
                                    usl.SetUseAndColor(UslObozType.uoGrIsxS, isxColor);
                                    objcntr = new garveRo.ObjContur(color, widths);
                                    objcntr.X.Add(seg.BegX); objcntr.Y.Add(seg.BegY);
                                    objcntr.X.Add(seg.EndX); objcntr.Y.Add(seg.EndY);
                                    sumx += seg.BegX; sumy += seg.BegY;
                                    dmo.objContur.Add(objcntr);
                                    if (MapInfoExists) KDFormDocMapG.objMapData.objRegion.Add(dmo);
                                    else KDFormDocMapVG.mapControl.objMapData.objRegion.Add(dmo);
                                }
                                // The label sits at the mean of the segment start points; for
                                // example, starts (0,0), (10,0), (10,10) and (0,10) give (5,5). A
                                // parcel with no segments gets no label, so the mean is never
                                // divided by zero. The label text is ':' followed by the Plot part
                                // of actCadNumPlot, and the legend call passes false.
                                if (listsegs.Length > 0)
                                {
                                    System.Drawing.Color tcolor = GetColorFromParam(kiCommonType.SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black);
                                    usl.SetUseAndColor(UslObozType.uoZuIsx, tcolor, false);
                                    if (MapInfoExists) KDFormDocMapG.SetLabelMap(":" + new allCommonTypeObmen.actCadNumPlot(ai.zuVellenixlNumber).Plot.ToString(),
                                            tcolor, sumx / listsegs.Length, sumy / listsegs.Length, false);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-ai.Id, ":" + new allCommonTypeObmen.actCadNumPlot(ai.zuVellenixlNumber).Plot.ToString(),
                                            tcolor, sumx / listsegs.Length, sumy / listsegs.Length, false);
                                }
                            }
                        }
                    }

                    // Each linked project parcel with points is marked by a point object at its
                    // centre, named with its GetKN text and given Int32.MinValue as id. Radius 55
                    // is passed when zuAdjustSquareStr is empty, and 5 otherwise.
                    foreach (ParcelLinks pl in _ParcelLinks)
                    {
                        if (pl.ObjPrj.Points.Length != 0)
                        {
                            x = pl.ObjPrj.CenterX; y = pl.ObjPrj.CenterY;
                            string sq = pl.ObjPrj.zuAdjustSquareStr;
                            int rd = (sq == String.Empty) ? 55 : 5;
                            System.Drawing.Color fcol = System.Drawing.Color.Red;
                            // The colour is red by default and black when the parent is an
                            // existing parcel. Not finding the vellenixl number in the file
                            // overrides this back to red, because that check runs second.
                            if (pl.ObjPrj.Parent != null)
                            {
                                if (pl.ObjPrj.Parent is kiCommonType.ALLObjectInfoItem)
                                    if ((pl.ObjPrj.Parent as kiCommonType.ALLObjectInfoItem).zuOperation == kiCommonType.ALLZUOperation.OZUExisting)
                                        fcol = System.Drawing.Color.Black;
                                // FindObject searches the parent file of the first selected object
                                // for this parcel's number.
                                if (!kiCommonType.ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, pl.ObjPrj.zuVellenixlNumber))
                                    fcol = System.Drawing.Color.Red;
                            }
                            dmo = new garveRo.DocMapObject(GetKN(pl.ObjPrj.zuVellenixlNumber), Int32.MinValue, rd);
                            objcntr = new garveRo.ObjContur(fcol, 1);
                            objcntr.X.Add(x); objcntr.Y.Add(y);
                            dmo.objContur.Add(objcntr);
                            usl.SetUseAndColor((sq == String.Empty) ? UslObozType.uoZuPro : UslObozType.uoZuPro, fcol);
                            if (MapInfoExists) KDFormDocMapG.objMapPoint.objRegion.Add(dmo); else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dmo);
                        }
                    }
                }
                // ntt is the first page number as text, empty when FistPageNum is 0; for example,
                // 7 gives "7".
                String ntt = (FistPageNum != 0) ? FistPageNum.ToString() : "";
                String pappnd = "";
                // MapInfo path. The form is configured and shown modally, and the method returns
                // from inside this block, so the vector code below runs only when MapInfo is
                // absent.
                if (MapInfoExists)
                {
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    // Used is set only when _mp.Tabl13 is on and ohrzvu is false. In that same
                    // case, with index 0, finally keeps the form in its field.
                    if (_mp.Tabl13 & !ohrzvu) KDFormDocMapG.Used = true;
                    // ReturnMap is replaced with a new ImageMapFile before the dialog opens. Its
                    // File and Scale lists are read together after the dialog closes with OK.
                    KDFormDocMapG.ReturnMap = new garveRo.ImageMapFile();

                    KDFormDocMapG.PrintUO = _mp.UO;
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int MapPrintFormat = KDFormDocMapG.FormatSize;
                        int ikey = 0;
                        bool newmark = markbeg;
                        // Each returned file becomes one page. ikey is 1-based, so Scale[ikey - 1]
                        // is the matching scale. The map name is POSTROENIE, then index, an
                        // underscore and ikey; index 2 and the third file give POSTROENIE2_3. The
                        // multi-page flag is File.Count > 1, and the final flag is true only when
                        // ikey equals File.Count.
                        foreach (string pp in KDFormDocMapG.ReturnMap.File)
                        {
                            ikey++;
                            if (!html)
                            {
                                DOCX_GeoBuildingPlan_NMP(document, MapPrintFormat,
                                    KDFormDocMapG.KDMapInfo.PathMapLocal, pp,
                                    ntt, (PageNum).ToString() + pappnd, KDFormDocMapG.ReturnMap.Scale[ikey - 1],
                                    dir, "POSTROENIE" + index.ToString() + "_" + ikey.ToString(), usl,
                                    (KDFormDocMapG.ReturnMap.File.Count > 1), ikey, _mp.UO,
                                    newmark, true, last, (KDFormDocMapG.ReturnMap.File.Count == ikey));
                            }
                            else
                            {
                                // HTML output fills the template under _basepath\HTML and adds the
                                // page to htmlfile. It receives neither the mark flags nor the
                                // last-page flags that the DOCX writer gets.
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(
                                    _basepath + "\\HTML\\11. Схема геодезических построений.html",
                                    MapPrintFormat, KDFormDocMapG.KDMapInfo.PathMapLocal, pp,
                                    ntt, (PageNum).ToString() + pappnd, KDFormDocMapG.ReturnMap.Scale[ikey - 1],
                                    dir, "POSTROENIE" + index.ToString() + "_" + ikey.ToString(), usl,
                                    (KDFormDocMapG.ReturnMap.File.Count > 1), ikey, _mp.UO), true);
                            }
                            // newmark passes markbeg to the first page only.
                            newmark = false;
                        }
                        // OK returns true even when no file was returned. Cancel returns false and
                        // writes nothing.
                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }


                // Vector path. The form gets the label setup, _mp.UO as PrintUO and a fresh
                // ReturnMap. When exactly one object is selected, it also gets that object's Id.
                KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                KDFormDocMapVG.mapControl.LSetup = setup;
                KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                KDFormDocMapVG.mapControl.ReturnMap = new garveRo.ImageMapFile();
                if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                {
                    // Here the format comes from ReturnMap.Format, while the MapInfo path reads
                    // FormatSize from the form. Paging, naming and the flags are the same as in
                    // the MapInfo loop.
                    int MapPrintFormat = KDFormDocMapVG.mapControl.ReturnMap.Format;
                    int ikey = 0;
                    bool newmark = markbeg;
                    foreach (string pp in KDFormDocMapVG.mapControl.ReturnMap.File)
                    {
                        ikey++;
                        if (!html)
                        {
                            DOCX_GeoBuildingPlan_NMP(document, MapPrintFormat,
                                KDFormDocMapVG.PathMapLocal, pp,
                                ntt, (PageNum).ToString() + pappnd, KDFormDocMapVG.mapControl.ReturnMap.Scale[ikey - 1],
                                dir, "POSTROENIE" + index.ToString() + "_" + ikey.ToString(), usl,
                                (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), ikey, _mp.UO,
                                newmark, true, last, (KDFormDocMapVG.mapControl.ReturnMap.File.Count == ikey));
                        }
                        else
                        {
                            htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(
                                _basepath + "\\HTML\\11. Схема геодезических построений.html",
                                MapPrintFormat, KDFormDocMapVG.PathMapLocal, pp,
                                ntt, (PageNum).ToString() + pappnd, KDFormDocMapVG.mapControl.ReturnMap.Scale[ikey - 1],
                                dir, "POSTROENIE" + index.ToString() + "_" + ikey.ToString(), usl,
                                (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), ikey, _mp.UO), true);
                        }
                        newmark = false;
                    }
                    // Same results as the MapInfo path: true on OK, false on cancel.
                    return true;

                }
                else
                {

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try block is shown to the user and turned into
                // false. The finally block still runs afterwards.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // && binds tighter than ||, so the form is disposed and its field cleared when it
                // exists with Tabl13 off, when index is not 0, or when ohrzvu is true. The |
                // operator evaluates both sides. With Tabl13 on, index 0 and ohrzvu false, the
                // form stays in its field.
                if ((KDFormDocMapG != null && !_mp.Tabl13 || index != 0) | ohrzvu)
                {
                    if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                // The vector form field is checked by the same rule on its own. A vector form
                // still held from an earlier call can therefore be released here even when MapInfo
                // was used.
                if ((KDFormDocMapVG != null && !_mp.Tabl13 || index != 0) | ohrzvu)
                {
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }

}
