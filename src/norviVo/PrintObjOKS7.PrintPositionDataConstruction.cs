/*
 * Builds the planning-organisation scheme for the selected objects, puts it on a map, lets the
 * user set up printing in a dialog, and writes each resulting map image into the Word document.
 * The drawing back end is chosen once: the object-land builder when GetUseObjectLand is true,
 * otherwise the MapInfo builder when CheckMapInfo is true, otherwise the default geometry form.
 * Every segment, point and label goes through the same three-way branch on lnd and b. Geometry
 * comes from class fields filled by InitLinksParcel and InitPointsSegmentsMP, and styles come from
 * SetupParams. Each drawn category is also recorded in a legend collector that goes to the page
 * writer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using Microsoft.VisualBasic;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Печать схемы планировочной организации ЗУ (МП КС)
        /// </summary>
        public bool DOCX_PrintPositionDataMPConstruction(bool uncompleted, bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool _allsrc = _mp.AllSrc;
            // Legend collector. Each drawn category calls SetUseAndColor on it, and it is passed
            // to DOCX_GeoBuildingPlan_NMPConstruction1 for every page, so the legend follows what
            // this method actually drew.
            UslOboz u = new UslOboz();
            // b and lnd choose the back end. lnd is tested first everywhere, so the object-land
            // builder wins when both are true.
            bool b = MI.CheckMapInfo();
            bool lnd = MI.GetUseObjectLand();
            // Only read when labelling source parcels from _dictSrcParcel, where it picks the
            // FT_TEXT_ZU_ISX_DEL style or the last SetLabelMap flag. Nothing in this method sets
            // it to true.
            bool blocked = false;

            // The shared point and segment lists are emptied before InitPointsSegmentsMP refills
            // them, so a scheme printed earlier does not draw its geometry again.
            _points.Clear();
            _segments.Clear();

            // Both map builders are created whatever back end is chosen, but only one is
            // configured and used. b2 is disposed in the finally block.
            _formGeomMI b2 = new _formGeomMI(arrObjSel);
            _formGeom g = new _formGeom(arrObjSel);
            var objstyle = new ObjectStyle();
            // Stays null unless lnd is true. Every later use of it is inside an lnd branch.
            _formGeomOL flandobj = null;

            //Реквизиты для условных обозначений
            LabelSetup lable = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            if (lnd)
            {
                // The style names must be loaded before the object-land builder receives objstyle.
                // The FT_* names read from objstyle later are what AddLineObject, AddPointObject
                // and AddTextObject get.
                SetObjectStyleFromBase(objstyle);
                flandobj = new _formGeomOL(arrObjSel[0].FileParent.flDir, objstyle);
                flandobj.Preview = true;
            }
            else if (b)
            {
                // The MapInfo builder reads its map data from the parent file's directory. The
                // grid is hidden and MapSize and SXM are fixed here for this scheme.
                b2._server = arrObjSel[0].FileParent.flDir;
                b2.VisibleGrid = false;
                b2.MapSize = 4;
                b2.SXM = true;
            }
            else
            {
                // The default builder takes the same directory and runs its map control in preview
                // mode.
                g.PathServer = arrObjSel[0].FileParent.flDir;
                g.mapControl._preview = true;
            }

            // Any exception from building or printing is shown to the user and turns into a false
            // result. The finally block disposes b2 in every case.
            try
            {
                //Построение полигонов
                InitLinksParcel(arrObjSel, false);
                // The loops below read _points, _segments, _segmentszu and _dictSrcParcel, and
                // this method fills none of them directly. These two calls must therefore run
                // before the loops.
                InitPointsSegmentsMP(false, arrObjSel);

                // Segment styles. Each pair reads a colour from an okspXxx key and a line type
                // from the matching okscbXxx key, with line type 1 as the default. Source (Isx)
                // defaults are black and project (Pro) defaults are red. The T variants serve
                // segments with Enough set, and the CZu variants serve segments with CZU set.
                Color cisxTzu = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                int ctypeisxTzu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color cisxzu = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int ctypeisxzu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);

                Color cisxCzuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int ctypeisxCzuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color cisxCzu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int ctypeisxCzu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                Color cproTzu = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int ctypeproTzu = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
                Color cprozu = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int ctypeprozu = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);

                Color cproCzuT = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int ctypeproCzuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color cproCzu = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int ctypeproCzu = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                // Style for the passage-area segments in _segmentszu, which ignore status and
                // always use this colour and line type.
                Color cKK = GetColorFromParam(SetupParams.GetValue("okspKK", true), Color.Black);
                int ctypeKK = GetTypeLineFromParam(SetupParams.GetValue("okscbKK", true), 1);

                // These colours are fixed rather than read from the settings. They go with the
                // common-ground styles 84 (ShemaCommonGr) and 85 (ShemaCommonGr_Up), with
                // black/blue for source and red/blue for project.
                Color eorcolor = System.Drawing.Color.Black;
                Color upbcolor = System.Drawing.Color.Black;
                Color eorcolorpro = System.Drawing.Color.Red;
                Color upbcolorpro = System.Drawing.Color.Red;
                Color upcolor = System.Drawing.Color.Blue;
                Color upcpolorpro = System.Drawing.Color.Blue;
                Color upcolorpro = System.Drawing.Color.Red;
                Color upcpolor = System.Drawing.Color.Red;

                // Point styles come in triples: an okspXxx point colour, an okstXxx label colour
                // and an okscbXxx point type with default 6. The point type ends up in linetype,
                // which later decides whether the point is drawn at all.
                Color cisxTzup = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                Color cisxTzut = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int tisxzut = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);
                Color cisxzup = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color cisxzut = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int tisxzu = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color cisxCzuTp = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color cisxCzuTt = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int tisxCzuT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);
                Color cisxCzup = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color cisxCzut = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int tisxCzu = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color cproZuTp = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color cproZuTt = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int tproZuT = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);
                Color cproZup = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color cproZut = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int tproZu = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color cproCzuTp = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color cproCzuTt = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int tproCzuT = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);
                Color cproCzup = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color cproCzut = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int tproCzu = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);

                //Отрезки ЗУ
                foreach (geomSegmentItem s in _segments)
                {
                    // For the two common-ground cases linetype keeps its empty value, so the
                    // object-land builder gets an empty line style name for them.
                    string linetype = string.Empty;
                    string labeltype = string.Empty;

                    // Each segment gets its own map object holding one two-vertex contour.
                    DocMapObject objstyle2 = new DocMapObject("", -1, 1);
                    // Every segment, project ones included, is labelled with the source text
                    // style.
                    labeltype = objstyle.FT_TEXT_ZU_ISX;
                    Color color1, color2;
                    int linetype2;

                    // A segment with the Isx status bit set is drawn as source, and any other
                    // segment as project.
                    if ((s.segStatus & geomSegmentStatus.Isx) == geomSegmentStatus.Isx)
                    {
                        // The contour is looked up from the segment's begin point only. If no
                        // contour is found, the type stays ShemaContour and the segment takes the
                        // normal settings-based branch.
                        geomContourItem c = geomContourItem.GetContourByPoint(s.segBegPointId, "");
                        geomContourType t = geomContourType.ShemaContour;
                        if (c != null) t = c.cnTypeContour;

                        //Сверхнорматив
                        if (t == geomContourType.ShemaCommonGr)
                        {
                            // color2 is set here but only color1 reaches ObjContur for segments,
                            // so only the line colour matters.
                            linetype2 = 84; color1 = eorcolor; color2 = upbcolor;
                            u.SetUseAndColor(UslObozType.uoGrDownIsx, color1);
                        }
                        else if (t == geomContourType.ShemaCommonGr_Up)
                        {
                            linetype2 = 85; color1 = upcolor; color2 = upcpolor;
                            u.SetUseAndColor(UslObozType.uoGrUpIsx, color1);
                        }
                        else
                        {
                            // CZU picks the CZu settings and Enough picks the T settings. The
                            // legend category depends only on Enough, so CZU and non-CZU segments
                            // share a legend entry.
                            if (!s.CZU)
                            {
                                if (s.Enough) { color1 = cisxTzu; color2 = color1; linetype2 = ctypeisxTzu; u.SetUseAndColor(UslObozType.uoGrIsxT, color1); linetype = objstyle.FT_GR_ZU_ISX_T; }
                                else { color1 = cisxzu; color2 = color1; linetype2 = ctypeisxzu; u.SetUseAndColor(UslObozType.uoGrIsx, color1); linetype = objstyle.FT_GR_ZU_ISX_N; }
                            }
                            else
                            {
                                if (s.Enough) { color1 = cisxCzuT; color2 = color1; linetype2 = ctypeisxCzuT; u.SetUseAndColor(UslObozType.uoGrIsxT, color1); linetype = objstyle.FT_GR_CZU_ISX_T; }
                                else { color1 = cisxCzu; color2 = color1; linetype2 = ctypeisxCzu; u.SetUseAndColor(UslObozType.uoGrIsx, color1); linetype = objstyle.FT_GR_CZU_ISX_N; }
                            }
                        }
                    }
                    else
                    {
                        // The project branch mirrors the source branch with the Pro settings, the
                        // red fixed colours and the Pro legend categories.
                        geomContourItem c = geomContourItem.GetContourByPoint(s.segBegPointId, "");
                        geomContourType t = geomContourType.ShemaContour;
                        if (c != null) t = c.cnTypeContour;

                        if (t == geomContourType.ShemaCommonGr)
                        {
                            linetype2 = 84; color1 = eorcolorpro; color2 = upbcolorpro;
                            u.SetUseAndColor(UslObozType.uoGrDownPro, color1);
                        }
                        else if (t == geomContourType.ShemaCommonGr_Up)
                        {
                            linetype2 = 85; color1 = upcolorpro; color2 = upcpolorpro;
                            u.SetUseAndColor(UslObozType.uoGrUpPro, color1);
                        }
                        else
                        {
                            if (!s.CZU)
                            {
                                if (s.Enough) { color1 = cproTzu; color2 = color1; linetype2 = ctypeproTzu; u.SetUseAndColor(UslObozType.uoGrProT, color1); linetype = objstyle.FT_GR_ZU_PRO_T; }
                                else { color1 = cprozu; color2 = color1; linetype2 = ctypeprozu; u.SetUseAndColor(UslObozType.uoGrPro, color1); linetype = objstyle.FT_GR_ZU_PRO_N; }
                            }
                            else
                            {
                                if (s.Enough) { color1 = cproCzuT; color2 = color1; linetype2 = ctypeproCzuT; u.SetUseAndColor(UslObozType.uoGrProT, color1); linetype = objstyle.FT_GR_CZU_PRO_T; }
                                else { color1 = cproCzu; color2 = color1; linetype2 = ctypeproCzu; u.SetUseAndColor(UslObozType.uoGrPro, color1); linetype = objstyle.FT_GR_CZU_PRO_N; }
                            }
                        }
                    }
                    // The contour holds just the begin and end coordinates, in that order.
                    ObjContur c2 = new ObjContur(color1, linetype2);
                    c2.X.Add(s.BegX);
                    c2.Y.Add(s.BegY);
                    c2.X.Add(s.EndX);
                    c2.Y.Add(s.EndY);
                    objstyle2.objContur.Add(c2);

                    // Object-land draws the line from style names, while the other two back ends
                    // add the prepared DocMapObject to their line/region data.
                    if (lnd)
                        flandobj.ObjectLand.AddLineObject(linetype, labeltype, string.Empty, s.BegX, s.BegY, s.EndX, s.EndY);
                    else if (b)
                        b2.objMapData.objRegion.Add(objstyle2);
                    else g.mapControl.objMapData.objRegion.Add(objstyle2);
                }

                //Отрезки площадей прохождения
                foreach (geomSegmentItem s in _segmentszu)
                {
                    // Passage-area segments are drawn with the KK colour and type and the source-T
                    // line style name, and record no legend entry.
                    string linetype = string.Empty;
                    string labeltype = string.Empty;

                    DocMapObject objstyle2 = new DocMapObject("", -1, 1);
                    labeltype = objstyle.FT_TEXT_ZU_ISX;

                    Color color1 = cKK;
                    Color color2 = color1;
                    int linetype2 = ctypeKK;
                    linetype = objstyle.FT_GR_ZU_ISX_T;

                    ObjContur c2 = new ObjContur(color1, linetype2);
                    c2.X.Add(s.BegX);
                    c2.Y.Add(s.BegY);
                    c2.X.Add(s.EndX);
                    c2.Y.Add(s.EndY);
                    objstyle2.objContur.Add(c2);

                    if (lnd)
                        flandobj.ObjectLand.AddLineObject(linetype, labeltype, string.Empty, s.BegX, s.BegY, s.EndX, s.EndY);
                    else if (b)
                        b2.objMapData.objRegion.Add(objstyle2);
                    else g.mapControl.objMapData.objRegion.Add(objstyle2);
                }
                //Точки
                foreach (geomPointItem p in _points)
                {
                    string pointtype = string.Empty;
                    string labeltype = string.Empty;

                    Color color1, color2;
                    int linetype;

                    // If no contour contains the point, cv stays Parcel and ct stays ShemaContour,
                    // so the Band override below is skipped.
                    geomContourItem c = geomContourItem.GetContourByPoint(p.Id, "");
                    geomContourVid cv = geomContourVid.Parcel;
                    if (c != null) cv = c.cnVidContour;
                    geomContourType ct = geomContourType.ShemaContour;
                    if (c != null) ct = c.cnTypeContour;

                    // Example: a source point without CZU and with pntEnough set takes cisxTzup as
                    // point colour, cisxTzut as label colour, tisxzut as type and records
                    // uoPointIsxT.
                    if ((p.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx)
                    {
                        if (!p.CZU)
                        {
                            if (p.pntEnough)
                            {
                                color1 = cisxTzup;
                                color2 = cisxTzut;
                                linetype = tisxzut;
                                u.SetUseAndColor(UslObozType.uoPointIsxT, color1);
                                pointtype = objstyle.FT_PT_ZU_ISX_T;
                                labeltype = objstyle.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                color1 = cisxzup;
                                color2 = cisxzut;
                                linetype = tisxzu;
                                u.SetUseAndColor(UslObozType.uoPointIsx, color1);
                                pointtype = objstyle.FT_PT_ZU_ISX_N;
                                labeltype = objstyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (p.pntEnough)
                            {
                                color1 = cisxCzuTp;
                                color2 = cisxCzuTt;
                                linetype = tisxCzuT;
                                u.SetUseAndColor(UslObozType.uoPointIsxT, color1);
                                pointtype = objstyle.FT_PT_CZU_ISX_T;
                                labeltype = objstyle.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                color1 = cisxCzup;
                                color2 = cisxCzut;
                                linetype = tisxCzu;
                                u.SetUseAndColor(UslObozType.uoPointIsx, color1);
                                pointtype = objstyle.FT_PT_CZU_ISX_N;
                                labeltype = objstyle.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }

                        //Сверхнорматив
                        if (cv == geomContourVid.Band)
                        {
                            // On Band contours the regular style is replaced. Example: a source
                            // point on a ShemaCommonGr band gets black colours and type 84, and
                            // records uoGrDownIsx in addition to the point category recorded
                            // above. A ShemaContour band uses type 86 in black and adds no legend
                            // entry.
                            if (ct == geomContourType.ShemaCommonGr) { color1 = eorcolor; color2 = upbcolor; linetype = 84; u.SetUseAndColor(UslObozType.uoGrDownIsx, color1); }
                            if (ct == geomContourType.ShemaCommonGr_Up) { color1 = upcolor; color2 = upcpolor; linetype = 85; u.SetUseAndColor(UslObozType.uoGrUpIsx, color1); }
                            if (ct == geomContourType.ShemaContour) { color1 = System.Drawing.Color.Black; color2 = System.Drawing.Color.Black; linetype = 86; }
                        }
                    }
                    else
                    {
                        if (!p.CZU)
                        {
                            if (p.pntEnough)
                            {
                                color1 = cproZuTp;
                                color2 = cproZuTt;
                                linetype = tproZuT;
                                u.SetUseAndColor(UslObozType.uoPointProT, color1);
                                pointtype = objstyle.FT_PT_ZU_PRO_T;
                                labeltype = objstyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                color1 = cproZup;
                                color2 = cproZut;
                                linetype = tproZu;
                                u.SetUseAndColor(UslObozType.uoPointPro, color1);
                                pointtype = objstyle.FT_PT_ZU_PRO_N;
                                labeltype = objstyle.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (p.pntEnough)
                            {
                                color1 = cproCzuTp;
                                color2 = cproCzuTt;
                                linetype = tproCzuT;
                                u.SetUseAndColor(UslObozType.uoPointProT, color1);
                                pointtype = objstyle.FT_PT_CZU_PRO_T;
                                labeltype = objstyle.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                color1 = cproCzup;
                                color2 = cproCzut;
                                linetype = tproCzu;
                                u.SetUseAndColor(UslObozType.uoPointPro, color1);
                                pointtype = objstyle.FT_PT_CZU_PRO_N;
                                labeltype = objstyle.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }

                        //Сверхнорматив
                        if (cv == geomContourVid.Band)
                        {
                            // Same override for project points, with red for 84 and ShemaContour,
                            // and red/blue for 85.
                            if (ct == geomContourType.ShemaCommonGr) { color1 = eorcolorpro; color2 = upbcolorpro; linetype = 84; u.SetUseAndColor(UslObozType.uoGrDownPro, color1); }
                            if (ct == geomContourType.ShemaCommonGr_Up) { color1 = upcolorpro; color2 = upcpolorpro; linetype = 85; u.SetUseAndColor(UslObozType.uoGrUpPro, color1); }
                            if (ct == geomContourType.ShemaContour) { color1 = System.Drawing.Color.Red; color2 = System.Drawing.Color.Red; linetype = 86; }
                        }
                    }

                    // The chosen point type is passed into the map object and then decides the
                    // switch.
                    DocMapObject objstyle2 = new DocMapObject(string.Empty, -1, linetype);
                    // Only types 84, 85 and 86 reach any map. A point with any other value is not
                    // added to any back end.
                    switch (linetype)
                    {
                        case 84:
                        case 85:
                        case 86:
                            // The point's radius is carried onto the map object.
                            objstyle2.Radius = p.pntRadius;

                            // color1 is the point colour and color2 the label colour, and the
                            // point itself is handed to the contour along with its coordinates.
                            ObjContur c2 = new ObjContur(color1, 2, color2, p);
                            c2.X.Add(p.pntX);
                            c2.Y.Add(p.pntY);
                            // ID stays -1 for a deleted source point. Every other point gets its
                            // own Id as the map object ID.
                            objstyle2.ID = -1;

                            // The point number is used only by the object-land back end.
                            string pointnum = p.pntNum;
                            if (!(p.pntIsDel && (p.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx))
                            {
                                objstyle2.Name = "";
                                objstyle2.ID = (int)p.Id;
                            }

                            c2.Color = color1; c2.ColorLabel = color2;
                            objstyle2.objContur.Add(c2);

                            // Points go into the point layer (objMapPoint), not the line/region
                            // layer used for segments.
                            if (lnd)
                                flandobj.ObjectLand.AddPointObject(pointtype, labeltype, pointnum, p.pntX, p.pntY);
                            else if (b)
                                b2.objMapPoint.objRegion.Add(objstyle2);
                            else g.mapControl.objMapPoint.objRegion.Add(objstyle2);
                            break;
                    }
                }

                //Подпись ЗУ
                foreach (ALLObjectInfoItem oI in arrObjSel)
                {
                    // Filled by FindFromSource. isSrcParcel chooses between source and project
                    // colours, and oSourceParent is read only in the found branch.
                    bool isSrcParcel = false;
                    ALLObjectInfoItem oSourceParent = null;
                    // Objects not found among the source parcels get their vellenixl number placed
                    // at the object's centre. Objects that are found are handled by the else
                    // branch, which labels only their contours.
                    if (!FindFromSource(oI, _dictSrcParcel.Values, out isSrcParcel, out oSourceParent))
                    {
                        double xPos = oI.CenterX; double yPos = oI.CenterY;
                        // The vellenixl number is placed only when the object has points. An
                        // object with no geometry gets no labels at all.
                        geomPointItem[] arrPoints = geomPointItem.GetObjectPoints(oI.Id, true);
                        if (arrPoints.Length != 0)
                        {
                            // A project object is labelled in red from okstKNZUP with uoOKSPro,
                            // and a source object in black from okstKNZU with uoOKSIsx.
                            if (!isSrcParcel)
                            {
                                u.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                // The default map control gets -oI.Id as the label's id. Contour
                                // labels below use int.MinValue and parcel labels use -zuI.Id,
                                // while the MapInfo builder takes no id.
                                if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_PRO, GetKN1(oI.oksVellenixlNumber), xPos, yPos); }
                                else if (b) { b2.SetLabelMap(GetKN1(oI.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), xPos, yPos, false); }
                                else g.mapControl.SetLabelMap(-oI.Id, GetKN1(oI.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), xPos, yPos, false);
                            }
                            else
                            {
                                u.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                                if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_ISX, GetKN1(oI.oksVellenixlNumber), xPos, yPos); }
                                else if (b) { b2.SetLabelMap(GetKN1(oI.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), xPos, yPos, false); }
                                else g.mapControl.SetLabelMap(-oI.Id, GetKN1(oI.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), xPos, yPos, false);
                            }

                            // Contours are listed by object id and the GetKN1 form of its number.
                            // cnNumberView1 receives the contour count when it builds each label.
                            geomContourItem[] arrCnts = geomContourItem.GetContourList(oI.Id, geomContourTypeObject.ontOKS, GetKN1(oI.oksVellenixlNumber));
                            // Contour labels are added only when the object has more than one
                            // contour. A single-contour object shows just its vellenixl number.
                            if (arrCnts.Length > 1)
                            {
                                foreach (geomContourItem cnt in arrCnts)
                                {
                                    if (!isSrcParcel)
                                    {
                                        u.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_PRO, cnt.cnNumberView1(arrCnts.Length), cnt.CenterX, cnt.CenterY); }
                                        else if (b) { b2.SetLabelMap(cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false); }
                                        else g.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        u.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_ISX, cnt.cnNumberView1(arrCnts.Length), cnt.CenterX, cnt.CenterY); }
                                        else if (b) { b2.SetLabelMap(cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false); }
                                        else g.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A found object gets no number of its own. Only contours whose
                        // cnNumberRecord is absent from the source parent's contours get a label.
                        // Example: object contours 1, 2 and 3 against source contours 1 and 2
                        // label only contour 3. oSourceParent must be non-null here because its Id
                        // is read directly.
                        geomContourItem[] arrCnts = geomContourItem.GetContourList(oI.Id, geomContourTypeObject.ontOKS, GetKN1(oI.oksVellenixlNumber));
                        geomContourItem[] arrCntsSource = geomContourItem.GetContourList(oSourceParent.Id, geomContourTypeObject.ontOKS, GetKN1(oSourceParent.oksVellenixlNumber));
                        if (arrCnts.Length > 1)
                        {
                            foreach (geomContourItem cnt in arrCnts)
                            {
                                // The inner loop keeps scanning after a match. One match is enough
                                // to skip the contour.
                                bool isFound = false;
                                foreach (geomContourItem cntSrc in arrCntsSource)
                                {
                                    if (cnt.cnNumberRecord == cntSrc.cnNumberRecord) isFound = true;
                                }

                                if (!isFound)
                                {
                                    if (!isSrcParcel)
                                    {
                                        u.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_PRO, cnt.cnNumberView1(arrCnts.Length), cnt.CenterX, cnt.CenterY); }
                                        else if (b) { b2.SetLabelMap(cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false); }
                                        else g.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), cnt.CenterX, cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        u.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_ISX, cnt.cnNumberView1(arrCnts.Length), cnt.CenterX, cnt.CenterY); }
                                        else if (b) { b2.SetLabelMap(cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false); }
                                        else g.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                }

                //Отображение КН исходных ЗУ из связанных ОКС, не загруженных в комплект
                foreach (ALLObjectInfoItem oI in _dictSrcParcel.Values)
                {
                    // These are source parcels reached through linked objects. They are always
                    // labelled in the source style, whether or not they are in the selection.
                    double xPos = oI.CenterX; double yPos = oI.CenterY;
                    geomPointItem[] arrPoints = geomPointItem.GetObjectPoints(oI.Id, true);
                    if (arrPoints.Length != 0)
                    {
                        u.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                        // blocked selects the deleted text style for object-land and is passed as
                        // the last SetLabelMap flag for the other back ends.
                        if (lnd) { flandobj.ObjectLand.AddTextObject(blocked ? objstyle.FT_TEXT_ZU_ISX_DEL : objstyle.FT_TEXT_ZU_ISX, GetKN1(oI.oksVellenixlNumber), xPos, yPos); }
                        else if (b) { b2.SetLabelMap(GetKN1(oI.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), xPos, yPos, blocked); }
                        else g.mapControl.SetLabelMap(-oI.Id, GetKN1(oI.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), xPos, yPos, blocked);

                        //Контуры
                        geomContourItem[] arrCnts = geomContourItem.GetContourList(oI.Id, geomContourTypeObject.ontOKS, GetKN1(oI.oksVellenixlNumber));
                        // As elsewhere, contour numbers are added only for multi-contour objects,
                        // and each contour records uoContOKSIsx.
                        if (arrCnts.Length > 1)
                        {
                            foreach (geomContourItem cnt in arrCnts)
                            {
                                u.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (lnd) { flandobj.ObjectLand.AddTextObject(blocked ? objstyle.FT_TEXT_ZU_ISX_DEL : objstyle.FT_TEXT_ZU_ISX, cnt.cnNumberView1(arrCnts.Length), cnt.CenterX, cnt.CenterY); }
                                else if (b) { b2.SetLabelMap(cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, blocked); }
                                else g.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberView1(arrCnts.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, blocked);
                            }
                        }
                    }
                }

                //Отображение КН исходных ЗУ
                foreach (ALLParcelInfoItem zuI in arrObjSel[0].GetParcelList())
                {
                    // Only the parcels of the first selected object are labelled here, using
                    // zuVellenixlNumber as it stands rather than through GetKN1.
                    double xPos = zuI.CenterX; double yPos = zuI.CenterY;
                    geomPointItem[] arrPoints = geomPointItem.GetParcelPoints(zuI.Id, true);
                    if (arrPoints.Length != 0)
                    {
                        u.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                        if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_ISX, zuI.zuVellenixlNumber, xPos, yPos); }
                        else if (b) { b2.SetLabelMap(zuI.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), xPos, yPos, false); }
                        else g.mapControl.SetLabelMap(-zuI.Id, zuI.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), xPos, yPos, false);

                        //Каждый контур - кадастровый номер
                        geomContourItem[] arrCnts = geomContourItem.GetContourList(zuI.Id, geomContourTypeObject.ontZU, zuI.zuVellenixlNumber);
                        if (arrCnts.Length > 1)
                        {
                            foreach (geomContourItem cnt in arrCnts)
                            {
                                if (lnd) { flandobj.ObjectLand.AddTextObject(objstyle.FT_TEXT_ZU_ISX, cnt.cnNumberViewParcel, cnt.CenterX, cnt.CenterY); }
                                else if (b) { b2.SetLabelMap(cnt.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false); }
                                else g.mapControl.SetLabelMap(int.MinValue, cnt.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), cnt.CenterX, cnt.CenterY, false);
                            }
                        }
                    }
                }

                // A FistPageNum of 0 yields an empty page-number string rather than "0".
                string num = FistPageNum != 0 ? FistPageNum.ToString() : "";

                //Настройка печати и вывод схемы в документ Word
                if (lnd)
                {
                    // Each back end shows its own print-setup dialog. On OK, every returned image
                    // file becomes a page written through DOCX_GeoBuildingPlan_NMPConstruction1.
                    flandobj.Text = "Настройка печати - Схема расположения";
                    flandobj.PrintUO = _mp.UO;
                    if (flandobj.ShowDialog() == DialogResult.OK)
                    {
                        int il = flandobj.ReturnMap.Format;
                        int pagecc = 0;
                        bool markbeg1 = markbeg;
                        foreach (string file in flandobj.ReturnMap.File)
                        {
                            pagecc++;
                            // Example with three returned files: pagecc runs 1 to 3, the names are
                            // SXEMA{index}_1 to SXEMA{index}_3, the multi-page flag is true, and
                            // the last-page flag is true only for the third.
                            DOCX_GeoBuildingPlan_NMPConstruction1(document, il, flandobj.PathMapLocal, file,
                                num, NumPage.ToString(), Convert.ToString(flandobj.MapScale), dir, "SXEMA" + index.ToString() + "_" + pagecc.ToString(),
                                u, flandobj.ReturnMap.File.Count > 1, pagecc, _mp.UO, markbeg1, markend, last, flandobj.ReturnMap.File.Count == pagecc, template, eonnum);
                            // markbeg is forwarded only to the first page, and every later page
                            // gets false.
                            markbeg1 = false;
                        }

                        // OK returns true even when the dialog returned no files. Cancel returns
                        // false and writes nothing.
                        return true;
                    }

                    return false;
                }
                else if (b)
                {
                    // Fresh ReturnMap before the dialog, so only files produced in this run are
                    // written. param1, param4 and param6 carry the base path and the two
                    // page-number strings.
                    b2.FormatEdit = true;
                    b2.Text = "Настройка печати - Схема расположения";
                    b2.param1 = _basepath;
                    b2.param4 = num; b2.param6 = NumPage.ToString();
                    b2.PrintUO = _mp.UO;
                    b2.ReturnMap = new ImageMapFile();
                    int pagecc = 0;
                    if (b2.ShowDialog() == DialogResult.OK)
                    {
                        // This back end takes the page format from FormatSize, while the other two
                        // read ReturnMap.Format.
                        int format = b2.FormatSize;
                        pagecc = 0;
                        bool markbeg1 = markbeg;
                        foreach (string file in b2.ReturnMap.File)
                        {
                            pagecc++;
                            DOCX_GeoBuildingPlan_NMPConstruction1(document, format, b2.KDMapInfo.PathMapLocal, file,
                                num, NumPage.ToString(), Convert.ToString(b2.MapScale), dir, "SXEMA" + index.ToString() + "_" + pagecc.ToString(),
                                u, b2.ReturnMap.File.Count > 1, pagecc, _mp.UO, markbeg1, true, last, b2.ReturnMap.File.Count == pagecc, template, eonnum);
                            markbeg1 = false;
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    g.Text = "Настройка печати - Схема расположения";
                    // Only the default map control gets the label setup read at the start from the
                    // parent file's XML.
                    g.mapControl.LSetup = lable;
                    g.mapControl.ReturnMap = new ImageMapFile();
                    g.mapControl.PrintUO = _mp.UO;
                    // objectId is set only for a single selected object. With several objects it
                    // keeps whatever value the control already had.
                    if (arrObjSel.Length == 1) g.mapControl.objectId = arrObjSel[0].Id;
                    if (g.ShowDialog() == DialogResult.OK)
                    {
                        int format = g.mapControl.ReturnMap.Format;
                        int pagecc = 0;
                        bool markbeg1 = markbeg;
                        foreach (string file in g.mapControl.ReturnMap.File)
                        {
                            pagecc++;
                            DOCX_GeoBuildingPlan_NMPConstruction1(document, format, g.PathMapLocal, file,
                            num, NumPage.ToString(), Convert.ToString(g.MapScale), dir, "SXEMA" + index.ToString() + "_" + pagecc.ToString(), u, g.mapControl.ReturnMap.File.Count > 1, pagecc, _mp.UO, markbeg1, true, last, g.mapControl.ReturnMap.File.Count == pagecc, template, eonnum);
                            markbeg1 = false;
                        }

                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error text and caption shown to the user are in Russian, the same as the
                // dialog titles above.
                MessageBox.Show("Ошибка при выводе схемы расположения." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // b2 is disposed on every exit path, success, cancel or error, and a full
                // collection is then forced.
                if (b2 != null) b2.Dispose();
                GC.Collect();
            }
        }
    }
}
