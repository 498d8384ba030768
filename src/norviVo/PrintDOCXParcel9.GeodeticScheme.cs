/*
 * Builds the geodetic-construction scheme for the selected parcels and writes it as one or more
 * pages into a DOCX document or an HTML file. It picks one of two map preview forms through
 * garveRo.MI.CheckMapInfo and fills it with measurement lines and points, boundary segments and
 * points, and parcel, contour and part labels. It then shows the form as a dialog; on OK each
 * returned map image becomes a page. The class fields _points and _segments are cleared at the
 * start. They, _dictSrcParcel and _ParcelLinks are read only after the InitLinksParcel and
 * InitPointsSegmentsParcel calls, so those calls must stay ahead of the drawing loops. UOO gathers
 * every symbol kind and colour drawn and goes to the page writers, and the finally block decides
 * whether the form fields outlive the call.
 */
using Novacode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using garveRo;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Returns true only when the preview dialog closes with OK and its pages have been
        /// written. A cancelled dialog returns false, and any exception inside the try shows an
        /// error box and returns false. arrObjSel must hold at least one parcel: arrObjSel[0] is
        /// read for ReComp and LSetup before the try starts, so an empty array throws straight to
        /// the caller. arrSel supplies the boundary points and segments, and arrObjSel drives
        /// measurements, labels and settings. When html is true the pages go to htmlfile and
        /// document is not used.
        /// </summary>
        public Boolean DOCX_PrintGeoBuildingDataMP(bool html, HTMLFile htmlfile,
            DocX document,
            ALLObjectInfoItem[] arrSel,
            ALLObjectInfoItem[] arrObjSel,
            ALLObjectInfoItem[] arrSelect,
            CheckedListBox _cb,
            ZUSostavMP _mp,
            int FistPageNum, int PageNum,
            string dir,
            int index,
            bool _allsrc,
            bool markbeg,
            bool markend,
            bool last)
        {
            // The source-parcel setting comes from the composition object _mp. It is passed to
            // InitLinksParcel only on the detailed path.
            bool allSrc = _mp.AllSrc;

            // Collects symbols: each SetUseAndColor call below records a symbol kind with its
            // colour, and the finished object is handed to the DOCX or HTML page writer at the
            // end.
            UslOboz8 UOO = new UslOboz8();
            // Chooses between the two preview forms: true uses KDFormDocMapG and false uses
            // KDFormDocMapVG. Every later drawing step branches on this value because the two
            // forms expose their layers and label methods differently, and the second takes an
            // extra key argument on labels.
            Boolean useGeom = garveRo.MI.CheckMapInfo();
            // ReComp starts true only for the three recompute or territory-forming operations on
            // the first selected parcel. In the source-parcel loop below a match switches it to
            // false for that source parcel only.
            bool ReComp = (arrObjSel[0].zuOperation == ALLZUOperation.z8zuPodlezhitPereschety) || (arrObjSel[0].zuOperation == ALLZUOperation.z9zuIDPereschetom) || (arrObjSel[0].zuOperation == ALLZUOperation.z10zuObrazovTerr);

            // Both collections are class fields, so they are emptied first; otherwise points and
            // segments from an earlier call would be drawn again on this scheme.
            _points.Clear();
            _segments.Clear();

            // The label settings path is the parent file's document directory, a backslash, the
            // file Id and ".xml", so Id 42 gives 42.xml inside that directory. Only the
            // non-MapInfo form receives it, at the dialog stage.
            LabelSetup LSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            if (useGeom)
            {
                // The MapInfo form is built from the selected parcels, pointed at the parent
                // file's folder, and given a hidden grid and MapSize 4. It lives in a class field,
                // so the finally block decides whether it is kept.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;

                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // The other form gets the same folder through PathServer, and its map control is
                // switched into preview mode. Like the MapInfo form, it is held in a class field.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }

            // ALLPARTS becomes true for the three creation kinds of parcel or when _mp.AllPage is
            // set. It blocks the Used flag on the MapInfo form and forces the form to be disposed
            // in finally.
            bool ALLPARTS = false;

            try
            {
                // usrSeg chooses between the detailed branch (segments, points and full labelling)
                // and the simplified branch further down. It stays true unless the user answers No
                // to the question below.
                Boolean usrSeg = true;

                // Only parcels of the three creation kinds get the question, and ALLPARTS is set
                // for them whatever the answer. Any other zuName uses the detailed branch without
                // asking.
                if ((arrObjSel[0].zuName == ALLZUName.zuSozdanZU) || (arrObjSel[0].zuName == ALLZUName.zuSozdanProekt) || (arrObjSel[0].zuName == ALLZUName.zuSozdanInoe))
                {
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        usrSeg = false;
                    ALLPARTS = true;
                }
                ALLPARTS = ALLPARTS || _mp.AllPage;

                List<geomMeasureItem> geomMeasures = new List<geomMeasureItem>();

                // The detailed branch passes the source-parcel setting through. The simplified
                // branch passes false and instead adds source objects in the _mp.AllSrc block,
                // which skips any object already listed as a source in _ParcelLinks.
                if (usrSeg)
                    InitLinksParcel(arrObjSel, allSrc);
                else
                    InitLinksParcel(arrObjSel, false);
                // Boundary points and segments come from arrSel rather than arrObjSel. The loops
                // over _points and _segments below read what this call leaves in those fields.
                InitPointsSegmentsParcel(arrSel, true);

                // Line styles for boundary segments come from setup values with fallbacks. The Isx
                // group defaults to black and the Pro group to red; the T variants default to line
                // type 1 and the others to 2. The eight colour and type pairs match the eight
                // branches chosen by status, CZU and Enough in the segment loop.
                Color _pIsxZuT = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                int _cIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);
                Color _pIsxZu = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
                int _cIsxZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);
                Color _pIsxCZuT = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                int _cIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);
                Color _pIsxCZu = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
                int _cIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);

                Color _pProZuT = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                int _cProZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);
                Color _pProZu = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
                int _cProZu = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);
                Color _pProCZuT = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                int _cProCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);
                Color _pProCZu = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
                int _cProCZu = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);

                // Point styles add a separate label colour to each pair. Fallback point types are
                // 6 for the T variants and 9 otherwise, with the same black Isx and red Pro
                // defaults, and they feed the eight branches of the point loop.
                Color _pIsxZuPT = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                Color _tIsxZuPT = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                int _cIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);
                Color _pIsxZuP = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                Color _tIsxZuP = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                int _cIsxZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);
                Color _pIsxCZuPT = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                Color _tIsxCZuPT = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                int _cIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                Color _pIsxCZuP = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                Color _tIsxCZuP = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                int _cIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);

                Color _pProZuPT = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                Color _tProZuPT = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                int _cProZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                Color _pProZuP = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                Color _tProZuP = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                int _cProZuP = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);
                Color _pProCZuPT = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                Color _tProCZuPT = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                int _cProCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);
                Color _pProCZuP = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                Color _tProCZuP = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                int _cProCZuP = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);

                // Source points of the project file are fetched once here and reused by every
                // GetNumIsxP call that names a boundary point.
                geomPointItem[] GPI = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");

                // mPoints and mLines remember what is already on the map, so a measurement point
                // or line that appears for several parcels or keys is drawn only once.
                List<DocMapObject> mPoints = new List<DocMapObject>();
                mPoints.Clear();
                List<DocMapObject> mLines = new List<DocMapObject>();
                mLines.Clear();

                foreach (ALLObjectInfoItem o in arrObjSel)
                {
                    // Measurements are grouped by a string key. Each list is an ordered run:
                    // neighbouring entries are joined into lines, and every entry becomes a point
                    // marker.
                    SortedDictionary<string, List<geomMeasureItem>> measDict = geomMeasureItem.GetMeasuresDict(o.Project.Id, o.Id);

                    foreach (KeyValuePair<string, List<geomMeasureItem>> item in measDict)
                    {
                        // The bound Count - 1 pairs each entry with the next, so a run of n points
                        // gives n - 1 lines. With three points the lines are 0-1 and 1-2. A run of
                        // 0 or 1 point gives no line, though a single point still gets its marker
                        // below.
                        for (int i = 0; i < item.Value.Count - 1; i++)
                        {
                            ObjContur omc;
                            actObjContur OVMC;

                            geomMeasureItem pnt1 = item.Value[i];
                            geomMeasureItem pnt2 = item.Value[i + 1];

                            // The label is the straight-line length between the two points, with
                            // up to two decimals and no trailing zeros. An offset of 3 by 4 prints
                            // "5", and an offset of 1 by 1 gives 1.41421..., which prints "1.41".
                            string distance = Math.Sqrt((pnt1.measX - pnt2.measX) * (pnt1.measX - pnt2.measX) + (pnt1.measY - pnt2.measY) * (pnt1.measY - pnt2.measY)).ToString("0.##");

                            // The line object is named by its length text, uses int.MinValue as
                            // its ID and size 1. The contour added to it below carries the
                            // geometry.
                            DocMapObject mP = new DocMapObject(distance, int.MinValue, 1);
                            actDocMapObject VMP = new actDocMapObject(distance, int.MinValue, 1);

                            // The line style depends only on the type of the end point. An end of
                            // type mVertFace gives contour type 5 and legend kind uoPromer; any
                            // other end gives type 4 and uoBase. Both use the pPromer and tPromer
                            // colours.
                            if (pnt2.measTypePoint != geomMeasurePointType.mVertFace)
                            {
                                UOO.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue));
                                omc = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.DarkBlue));
                                OVMC = new actObjContur();
                            }
                            else
                            {
                                UOO.SetUseAndColor(UslObozType.uoPromer, GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue));
                                omc = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue), 5, GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.DarkBlue));
                                OVMC = new actObjContur();
                            }
                            omc.Color = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue);
                            omc.ColorLabel = GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.DarkBlue);

                            // Start point first, then end point, so the contour runs in the order
                            // of the measurement list.
                            omc.X.Add(pnt1.measX);
                            omc.Y.Add(pnt1.measY);
                            omc.X.Add(pnt2.measX);
                            omc.Y.Add(pnt2.measY);

                            mP.objContur.Add(omc);
                            VMP.objContur.Add(OVMC);

                            // FindLineOMS checks mLines for an equal line. Only a line not yet
                            // present is added to the objMapProl layer of the form in use and
                            // recorded in mLines.
                            if (!FindLineOMS(mLines, mP))
                            {
                                if (useGeom)
                                    KDFormDocMapG.objMapProl.objRegion.Add(mP);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(mP);
                                }
                                mLines.Add(mP);
                            }
                        }

                        // Every entry of the run, endpoints included, becomes a point marker
                        // styled by its measurement point type.
                        foreach (geomMeasureItem pnt in item.Value)
                        {
                            int dpiType;
                            Color dpiColor;
                            string dpiName;
                            UslObozType me;

                            // GetTypePointMeasure derives the symbol type, colour, label text and
                            // legend kind from the measurement point type and name, with UOO
                            // passed in as well.
                            GetTypePointMeasure(pnt.measTypePoint, UOO,
                                pnt.measPointName, out dpiType, out dpiColor, out dpiName, out me);

                            // This overload also records the measurement point type alongside the
                            // legend kind and colour.
                            UOO.SetUseAndColor(me, dpiColor, pnt.measTypePoint);

                            DocMapObject mP = new DocMapObject(dpiName, int.MinValue, dpiType);
                            actDocMapObject mVP = new actDocMapObject(dpiName, int.MinValue, dpiType);

                            ObjContur omc = new ObjContur(dpiColor, 1, dpiColor);

                            actObjContur OVMC = new actObjContur();

                            omc.X.Add(pnt.measX);
                            omc.Y.Add(pnt.measY);

                            OVMC.X.Add(pnt.measX);
                            OVMC.Y.Add(pnt.measY);

                            mP.objContur.Add(omc);

                            // Only the non-MapInfo form draws an arc at each measurement point,
                            // using one tenth of measDistance as the radius and measDirAngle as
                            // the direction; a distance of 25 gives a radius of 2.5. The MapInfo
                            // path has no such step.
                            if (!useGeom)
                            {
                                KDFormDocMapVG.mapControl.SetAngleArc(pnt.measX, pnt.measY, pnt.measDistance / 10, pnt.measDirAngle, GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.DarkBlue));
                            }

                            // Point markers are de-duplicated like the lines, through FindPointOMS
                            // and mPoints, and go to the objMapOMC layer.
                            if (!FindPointOMS(mPoints, mP))
                            {
                                if (useGeom)
                                    KDFormDocMapG.objMapOMC.objRegion.Add(mP);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(mP);
                                }
                                mPoints.Add(mP);
                            }
                        }
                    }
                }

                // The detailed branch draws every boundary segment and point, then labels the
                // selected parcels with their contours and parts, and finally the source parcels
                // from _dictSrcParcel.
                if (usrSeg)
                {
                    // Each segment is styled by three tests: the mpIsx status bit picks Isx or Pro
                    // colours, CZU picks the CZu variant, and Enough picks the T variant. For
                    // example, mpIsx set, CZU false and Enough true give _pIsxZuT, _cIsxZuT and
                    // legend kind uoGrIsxT.
                    foreach (geomSegmentItem seg in _segments)
                    {
                        DocMapObject _obj = new DocMapObject("", -1, 1);

                        Color color, colorLabel;
                        int size;

                        // This is a bit test on a flags value, so only the mpIsx bit matters here.
                        // The legend kind records Isx or Pro and T or not, but not CZU, so CZu and
                        // plain segments of the same status share a legend kind.
                        if ((seg.segStatus & geomSegmentStatus.mpIsx) == geomSegmentStatus.mpIsx)
                        {
                            if (!seg.CZU)
                            {
                                if (seg.Enough)
                                {
                                    color = _pIsxZuT;
                                    colorLabel = color;
                                    size = _cIsxZuT;
                                    UOO.SetUseAndColor(UslObozType.uoGrIsxT, color);
                                }
                                else
                                {
                                    color = _pIsxZu;
                                    colorLabel = color;
                                    size = _cIsxZu;
                                    UOO.SetUseAndColor(UslObozType.uoGrIsx, color);
                                }
                            }
                            else
                            {
                                if (seg.Enough)
                                {
                                    color = _pIsxCZuT;
                                    colorLabel = color;
                                    size = _cIsxCZuT;
                                    UOO.SetUseAndColor(UslObozType.uoGrIsxT, color);
                                }
                                else
                                {
                                    color = _pIsxCZu;
                                    colorLabel = color;
                                    size = _cIsxCZu;
                                    UOO.SetUseAndColor(UslObozType.uoGrIsx, color);

                                }
                            }
                        }
                        else
                        {
                            if (!seg.CZU)
                            {
                                if (seg.Enough)
                                {
                                    color = _pProZuT;
                                    colorLabel = color;
                                    size = _cProZuT;
                                    UOO.SetUseAndColor(UslObozType.uoGrProT, color);
                                }
                                else
                                {
                                    color = _pProZu;
                                    colorLabel = color;
                                    size = _cProZu;
                                    UOO.SetUseAndColor(UslObozType.uoGrPro, color);
                                }
                            }
                            else
                            {
                                if (seg.Enough)
                                {
                                    color = _pProCZuT;
                                    colorLabel = color;
                                    size = _cProCZuT;
                                    UOO.SetUseAndColor(UslObozType.uoGrProT, color);
                                }
                                else
                                {
                                    color = _pProCZu;
                                    colorLabel = color;
                                    size = _cProCZu;
                                    UOO.SetUseAndColor(UslObozType.uoGrPro, color);
                                }
                            }
                        }

                        // For segments the label colour always equals the line colour, and size
                        // carries the line type chosen above.
                        ObjContur omc = new ObjContur(color, size);
                        omc.X.Add(seg.BegX);
                        omc.Y.Add(seg.BegY);
                        omc.X.Add(seg.EndX);
                        omc.Y.Add(seg.EndY);

                        _obj.objContur.Add(omc);

                        // Both forms get the segment on their objMapData layer and a length label
                        // at its midpoint. A segment from (0,0) to (6,8) is labelled "10" at
                        // (3,4).
                        if (useGeom)
                        {
                            string distance = Math.Sqrt((seg.BegX - seg.EndX) * (seg.BegX - seg.EndX) + (seg.BegY - seg.EndY) * (seg.BegY - seg.EndY)).ToString("0.##");

                            KDFormDocMapG.objMapData.objRegion.Add(_obj);
                            KDFormDocMapG.SetLabelPromer(distance, colorLabel, (seg.BegX + seg.EndX) / 2, (seg.BegY + seg.EndY) / 2, false);
                        }
                        else
                        {
                            string distance = Math.Sqrt((seg.BegX - seg.EndX) * (seg.BegX - seg.EndX) + (seg.BegY - seg.EndY) * (seg.BegY - seg.EndY)).ToString("0.##");

                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(_obj);
                            
                            KDFormDocMapVG.mapControl.SetLabelPromer(distance, colorLabel, (seg.BegX + seg.EndX) / 2, (seg.BegY + seg.EndY) / 2, false);
                        }
                    }

                    // Boundary points go through the same three tests as segments, but each branch
                    // also has its own label colour, and size is a point type rather than a line
                    // type.
                    foreach (geomPointItem pnt in _points)
                    {
                        string nm = string.Empty;
                        string num = string.Empty;

                        Color color, colorLabel;
                        int size;

                        if ((pnt.pntStatus & geomPointStatus.mpIsx) == geomPointStatus.mpIsx)
                        {
                            if (!pnt.CZU)
                            {
                                if (pnt.pntEnough)
                                {
                                    color = _pIsxZuPT;
                                    colorLabel = _tIsxZuPT;
                                    size = _cIsxZuPT;
                                    UOO.SetUseAndColor(UslObozType.uoPointIsxT, color);
                                }
                                else
                                {
                                    color = _pIsxZuP;
                                    colorLabel = _tIsxZuP;
                                    size = _cIsxZuP;
                                    UOO.SetUseAndColor(UslObozType.uoPointIsx, color);
                                }
                            }
                            else
                            {
                                if (pnt.pntEnough)
                                {
                                    color = _pIsxCZuPT;
                                    colorLabel = _tIsxCZuPT;
                                    size = _cIsxCZuPT;

                                    UOO.SetUseAndColor(UslObozType.uoPointIsxT, color);
                                }
                                else
                                {
                                    color = _pIsxCZuP;
                                    colorLabel = _tIsxCZuP;
                                    size = _cIsxCZuP;
                                    UOO.SetUseAndColor(UslObozType.uoPointIsx, color);
                                }
                            }
                        }
                        else
                        {
                            if (!pnt.CZU)
                            {
                                if (pnt.pntEnough)
                                {
                                    color = _pProZuPT;
                                    colorLabel = _tProZuPT;
                                    size = _cProZuPT;
                                    UOO.SetUseAndColor(UslObozType.uoPointProT, color);
                                }
                                else
                                {
                                    color = _pProZuP;
                                    colorLabel = _tProZuP;
                                    size = _cProZuP;
                                    UOO.SetUseAndColor(UslObozType.uoPointPro, color);
                                }
                            }
                            else
                            {
                                if (pnt.pntEnough)
                                {
                                    color = _pProCZuPT;
                                    colorLabel = _tProCZuPT;
                                    size = _cProCZuPT;
                                    UOO.SetUseAndColor(UslObozType.uoPointProT, color);
                                }
                                else
                                {
                                    color = _pProCZuP;
                                    colorLabel = _tProCZuP;
                                    size = _cProCZuP;
                                    UOO.SetUseAndColor(UslObozType.uoPointPro, color);
                                }
                            }
                        }

                        DocMapObject _obj = new DocMapObject(string.Empty, -1, size);
                        // The point item itself is passed into the contour, along with its pen
                        // colour, contour type 2 and label colour.
                        ObjContur omc = new ObjContur(color, 2, colorLabel, pnt);
                        omc.X.Add(pnt.pntX);

                        omc.Y.Add(pnt.pntY);

                        // The map object starts with an empty name and ID -1. Only points that are
                        // not deleted source points receive their label text and real Id below.
                        _obj.ID = -1;

                        string val = GetNumIsxP(pnt.pntNumView, pnt.pntUtPointId, GPI, _project.File.Id);
                        // A point counts as deleted only when pntIsDel is set and the mpIsx bit is
                        // present, so a deleted Pro point is labelled normally. A deleted source
                        // point is drawn through SetDelPointMap with legend kind uoPointIsxDel,
                        // and its map object keeps the empty name and ID -1.
                        if (pnt.pntIsDel & (((pnt.pntStatus & geomPointStatus.mpIsx) == geomPointStatus.mpIsx)))
                        {
                            UOO.SetUseAndColor(UslObozType.uoPointIsxDel, color);

                            if (useGeom)
                            {
                                KDFormDocMapG.SetDelPointMap(GetNumIsxP(pnt.pntNumView, pnt.pntUtPointId, GPI, _project.File.Id), colorLabel, pnt.pntX, pnt.pntY, true);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetDelPointMap(pnt.Id, GetNumIsxP(pnt.pntNumView, pnt.pntUtPointId, GPI, _project.File.Id), colorLabel, pnt.pntX, pnt.pntY, true);
                        }
                        else
                        {
                            // Points that are not deleted source points are named with the number
                            // text from GetNumIsxP and carry their own Id, which ties the map
                            // object back to the point item.
                            _obj.Name = GetNumIsxP(pnt.pntNumView, pnt.pntUtPointId, GPI, _project.File.Id);
                            _obj.ID = pnt.Id;
                        }

                        omc.Color = color;
                        omc.ColorLabel = colorLabel;

                        _obj.objContur.Add(omc);
                        // Every point object, deleted or not, is placed on the objMapPoint layer.
                        if (useGeom)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(_obj);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_obj);
                    }

                    // Labels the selected parcels that FindFromSource does not report as sources,
                    // together with their contours and parts. Source parcels are labelled later,
                    // from _dictSrcParcel.
                    foreach (ALLObjectInfoItem o in arrObjSel)
                    {
                        Boolean addd = false;
                        // FindFromSource fills addd, which picks the style: false gives red tKNZUP
                        // text with legend kind uoZuPro, true gives black tKNZU text with uoZuIsx.
                        // A parcel with no points gets no parcel or contour label.
                        if (!FindFromSource(o, _dictSrcParcel.Values, out addd))
                        {
                            double X = o.CenterX;
                            double Y = o.CenterY;

                            if (o.Points.Length != 0)
                            {

                                if (!addd)
                                {
                                    UOO.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));

                                    if (useGeom)
                                    {
                                        // On the non-MapInfo form each label takes a key: parcels
                                        // and parts use their negated Id, and contours use
                                        // int.MinValue.
                                        KDFormDocMapG.SetLabelMap(GetKN(o.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), X, Y, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-o.Id, GetKN(o.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), X, Y, false);
                                }
                                else
                                {
                                    UOO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (useGeom)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(o.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-o.Id, GetKN(o.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, false);
                                }

                                // Per-contour labels are drawn only for multi-contour parcels. A
                                // single contour is already covered by the parcel's own vellenixl
                                // label.
                                geomContourItem[] контура = geomContourItem.GetContourList(o.Id, geomContourTypeObject.cnPolygon, o.zuVellenixlNumber);
                                if (контура.Length > 1)
                                {
                                    // Each contour is labelled with cnNumberViewParcel at its own
                                    // centre, in the same red or black style that addd chose for
                                    // the parcel.
                                    foreach (geomContourItem kont in контура)
                                    {
                                        if (!addd)
                                        {
                                            UOO.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                            if (useGeom)
                                            {
                                                KDFormDocMapG.SetLabelMap(kont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), kont.CenterX, kont.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, kont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), kont.CenterX, kont.CenterY, false);
                                        }
                                        else
                                        {
                                            UOO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                            if (useGeom)
                                            {
                                                KDFormDocMapG.SetLabelMap(kont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kont.CenterX, kont.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, kont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kont.CenterX, kont.CenterY, false);
                                        }
                                    }
                                }
                            }
                        }

                        // Part labels read as "<vellenixl number>/<part record>". The addp flag
                        // picks the style in the same way addd does for whole parcels.
                        foreach (ALLObjPartInfoItem p in o.Parts)
                        {
                            // As with whole parcels, a part reported by FindPartFromSource is
                            // skipped here, and a part without points gets no label. Otherwise
                            // addp picks red tKNCZUP or black tKNCZU.
                            Boolean addp = false;
                            if (!FindPartFromSource(p, _dictSrcParcel.Values, out addp))
                            {
                                if (p.Points.Length != 0)
                                {
                                    if (!addp)
                                    {
                                        UOO.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red));
                                        if (useGeom)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKN(o.zuVellenixlNumber) + "/" + p.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), p.CenterX, p.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-p.Id, GetKN(o.zuVellenixlNumber) + "/" + p.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), p.CenterX, p.CenterY, false);
                                    }
                                    else
                                    {
                                        UOO.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                        if (useGeom)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKN(o.zuVellenixlNumber) + "/" + p.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), p.CenterX, p.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-p.Id, GetKN(o.zuVellenixlNumber) + "/" + p.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), p.CenterX, p.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    // The starting value is kept so it can be restored before each source parcel.
                    bool ReCompBase = ReComp;
                    foreach (ALLObjectInfoItem jo in _dictSrcParcel.Values)
                    {
                        double X = jo.CenterX;
                        double Y = jo.CenterY;

                        // A source parcel whose vellenixl number also belongs to a selected
                        // parcel, or to any object in the project, turns ReComp off. The flag is
                        // restored before each source parcel, so a match affects this one only.
                        ReComp = ReCompBase;
                        foreach (ALLObjectInfoItem oc in arrObjSel)
                        {
                            if (jo.zuVellenixlNumber == oc.zuVellenixlNumber)
                                ReComp = false;
                        }

                        // The list is read through the first selected parcel's project, and it is
                        // read again for every source parcel.
                        ALLObjectInfoItem[] arr = arrObjSel[0].Project.GetObjectList(true);

                        foreach (ALLObjectInfoItem oc in arr)
                        {
                            if (jo.zuVellenixlNumber == oc.zuVellenixlNumber)
                                ReComp = false;
                        }

                        // Source parcels are always labelled in the black tKNZU style with legend
                        // kind uoZuIsx. ReComp is passed as the last argument, where the
                        // selected-parcel labels above pass false. A parcel without points gets no
                        // parcel or contour label, but its parts are still checked.
                        if (jo.Points.Length != 0)
                        {
                            UOO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                            if (useGeom)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(jo.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, ReComp);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-jo.Id, GetKN(jo.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, ReComp);

                            geomContourItem[] контура = geomContourItem.GetContourList(jo.Id, geomContourTypeObject.cnPolygon, jo.zuVellenixlNumber);
                            if (контура.Length > 1)
                            {
                                foreach (geomContourItem kont in контура)
                                {
                                    UOO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (useGeom)
                                    {
                                        KDFormDocMapG.SetLabelMap(kont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kont.CenterX, kont.CenterY, ReComp);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, kont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kont.CenterX, kont.CenterY, ReComp);
                                }
                            }
                        }

                        // Parts of a source parcel are labelled as number/part record in black.
                        // The last flag is true when ReComp is true or when the part is missing
                        // from a matching selected parcel.
                        foreach (ALLObjPartInfoItem p in jo.Parts)
                        {
                            if (p.Points.Length != 0)
                            {
                                // isexist starts true. Each selected parcel with the same
                                // vellenixl number resets it to false and sets it back only if
                                // that parcel has a part with the same partNumberRecord, so the
                                // last matching parcel decides. Source part 2 against a selected
                                // parcel with parts 1 and 3 gives false. If no selected parcel
                                // shares the number, it stays true and the flag equals ReComp.
                                Boolean isexist = true;
                                foreach (ALLObjectInfoItem lo in arrObjSel)
                                {
                                    if (lo.zuVellenixlNumber == jo.zuVellenixlNumber)
                                    {
                                        isexist = false;

                                        foreach (ALLObjPartInfoItem lp in lo.Parts)
                                        {
                                            if (lp.partNumberRecord == p.partNumberRecord)
                                                isexist = true;
                                        }
                                    }

                                }

                                UOO.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                if (useGeom)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(jo.zuVellenixlNumber) + "/" + p.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), p.CenterX, p.CenterY, (ReComp || !isexist));
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-p.Id, GetKN(jo.zuVellenixlNumber) + "/" + p.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), p.CenterX, p.CenterY, (ReComp || !isexist));
                            }
                        }
                    }
                }

                // The simplified branch runs when the user declined the detailed plan. It
                // optionally outlines the other objects of the file, then marks each project
                // parcel in _ParcelLinks with a point symbol.
                if (!usrSeg)
                {
                    // With AllSrc set, every top-level object of the file and its direct children
                    // are collected. Objects whose Id matches any non-null ObjSrc entry of a link
                    // are dropped, and the rest are outlined and labelled.
                    if (_mp.AllSrc)
                    {
                        kiCommonType.ALLObjectInfoItem[] CH = arrObjSel[0].FileParent.GetObjectList(true);
                        List<kiCommonType.ALLObjectInfoItem> addPolygons = new List<ALLObjectInfoItem>();

                        foreach (kiCommonType.ALLObjectInfoItem cad in CH)
                        {
                            addPolygons.Add(cad);
                            kiCommonType.ALLObjectInfoItem[] CHILD = cad.GetChildList(true);
                            foreach (kiCommonType.ALLObjectInfoItem ch in CHILD)
                            {
                                addPolygons.Add(ch);
                            }
                        }

                        List<kiCommonType.ALLObjectInfoItem> AllAdd = new List<ALLObjectInfoItem>();

                        foreach (kiCommonType.ALLObjectInfoItem add in addPolygons)
                        {
                            Boolean found = false;
                            foreach (ParcelLinks l in _ParcelLinks)
                            {
                                foreach (kiCommonType.ALLObjectInfoItem a in l.ObjSrc)
                                {
                                    if (!(a is null))
                                    {
                                        if (add.Id == a.Id)
                                        {
                                            found = true;
                                        }
                                    }
                                }
                            }
                            if (!found)
                                AllAdd.Add(add);
                        }

                        if (AllAdd.Count > 0)
                        {
                            foreach (kiCommonType.ALLObjectInfoItem add in AllAdd)
                            {
                                // Each remaining object is drawn from its own segments on the
                                // objMapData layer, in the _pIsxZuT colour with size 1 and legend
                                // kind uoGrIsxS.
                                kiCommonType.geomSegmentItem[] lns = kiCommonType.geomSegmentItem.GetObjectSegments(add.Id, true);
                                double x1 = 0, y1 = 0;
                                foreach (kiCommonType.geomSegmentItem seg in lns)
                                {
                                    DocMapObject _obj = new DocMapObject("", -1, 1);
                                    Color color = _pIsxZuT, colorLabel = _pIsxZuT;
                                    int size = 1;
                                    UOO.SetUseAndColor(UslObozType.uoGrIsxS, _pIsxZuT);

                                    ObjContur omc = new ObjContur(color, size);
                                    omc.X.Add(seg.BegX);
                                    omc.Y.Add(seg.BegY);
                                    omc.X.Add(seg.EndX);
                                    omc.Y.Add(seg.EndY);

                                    // Only segment start points are summed, and the label goes at
                                    // their average. A square whose segments start at (0,0),
                                    // (10,0), (10,10) and (0,10) is labelled at (5,5).
                                    x1 += seg.BegX;
                                    y1 += seg.BegY;

                                    _obj.objContur.Add(omc);

                                    if (useGeom)
                                        KDFormDocMapG.objMapData.objRegion.Add(_obj);
                                    else
                                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(_obj);

                                }
                                // An object with no segments gets no label; without this test the
                                // averages would divide 0 by 0 and give NaN coordinates.
                                if (lns.Length > 0)
                                {
                                    Color color = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
                                    // This uses the three-parameter SetUseAndColor overload with
                                    // false. The label text is a colon followed by the Plot value
                                    // of actCadNumPlot built from the vellenixl number.
                                    UOO.SetUseAndColor(UslObozType.uoZuIsx, color, false);
                                    if (useGeom)
                                        KDFormDocMapG.SetLabelMap(":" + new actCadNumPlot(add.zuVellenixlNumber).Plot.ToString(), color, x1 / lns.Length, y1 / lns.Length, false);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-add.Id, ":" + new actCadNumPlot(add.zuVellenixlNumber).Plot.ToString(), color, x1 / lns.Length, y1 / lns.Length, false);

                                }
                            }
                        }
                    }

                    // Each linked project parcel with at least one point becomes a point object at
                    // its centre, named through GetKN.
                    foreach (ParcelLinks pl in _ParcelLinks)
                    {
                        if (pl.ObjPrj.Points.Length != 0)
                        {
                            double X = pl.ObjPrj.CenterX;
                            double Y = pl.ObjPrj.CenterY;

                            string s = pl.ObjPrj.zuAdjustSquareStr;
                            // The symbol size passed to DocMapObject is 55 when zuAdjustSquareStr
                            // is empty and 5 otherwise.
                            int sz = s == string.Empty ? 55 : 5;

                            // Red is the default, and a parcel with no parent stays red. Black
                            // applies only when the parent is an ALLObjectInfoItem with operation
                            // z4zuPlanProject and the file check below finds the parcel's own
                            // vellenixl number.
                            Color color = Color.Red;

                            if (pl.ObjPrj.Parent != null)
                            {
                                if (pl.ObjPrj.Parent is ALLObjectInfoItem)
                                {
                                    if ((pl.ObjPrj.Parent as ALLObjectInfoItem).zuOperation == ALLZUOperation.z4zuPlanProject)
                                        color = Color.Black;
                                }

                                // A project parcel whose vellenixl number is not found in the file
                                // is always drawn red, overriding the black used for plan-project
                                // parents, because this test runs after that one.
                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, pl.ObjPrj.zuVellenixlNumber))
                                    color = Color.Red;
                            }

                            DocMapObject _obj = new DocMapObject(GetKN(pl.ObjPrj.zuVellenixlNumber), int.MinValue, sz);
                            ObjContur omc = new ObjContur(color, 1);
                            omc.X.Add(X);
                            omc.Y.Add(Y);

                            _obj.objContur.Add(omc);
                            UOO.SetUseAndColor(s == string.Empty? UslObozType.uoZuPro : UslObozType.uoZuPro, color);

                            if (useGeom)
                                KDFormDocMapG.objMapPoint.objRegion.Add(_obj);
                            else
                                KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_obj);
                        }
                    }
                }

                // FistPageNum 0 gives an empty first-page text. st is always empty, so the page
                // text is just PageNum; for example, 7 gives "7".
                string FN = FistPageNum != 0 ? FistPageNum.ToString() : "";
                string st = "";

                if (useGeom)
                {
                    // MapInfo dialog setup: Used is set only when _mp.Tabl13 is on and ALLPARTS is
                    // off. A fresh ReturnMap receives the image files and scales the dialog
                    // produces.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    if ((_mp.Tabl13) & !ALLPARTS)
                        KDFormDocMapG.Used = true;
                    KDFormDocMapG.ReturnMap = new garveRo.ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    // On OK every returned image becomes one page. num is 1-based, so Scale[num -
                    // 1] pairs each file with its scale. The image name is POSTROENIE, then index,
                    // an underscore and num, so index 2 and the second file give POSTROENIE2_2.
                    // The multi-page flag is set when there is more than one file, and the final
                    // bool is true only for the last file.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int format = KDFormDocMapG.FormatSize;
                        int num = 0;
                        // Begin carries markbeg into the first page only and is cleared after it,
                        // so a multi-page scheme passes the start mark once.
                        bool Begin = markbeg;
                        foreach (string ss in KDFormDocMapG.ReturnMap.File)
                        {
                            num++;
                            // HTML output fills the template under _basepath\HTML. It does not
                            // receive the Begin, constant true or last-page arguments that the
                            // DOCX writer gets.
                            if (!html)
                                DOCX_GeoBuildingPlan_NMP(document, format, KDFormDocMapG.KDMapInfo.PathMapLocal, ss, FN, (PageNum) + st, KDFormDocMapG.ReturnMap.Scale[num - 1], dir, "POSTROENIE" + (index).ToString() + "_" + num.ToString(), UOO, (KDFormDocMapG.ReturnMap.File.Count > 1), num, _mp.UO, Begin,  true, last,
                    KDFormDocMapG.ReturnMap.File.Count == num );
                            else
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\11. Схема геодезических построений.html", format, KDFormDocMapG.KDMapInfo.PathMapLocal, ss, FN, (PageNum) + st, KDFormDocMapG.ReturnMap.Scale[num - 1], dir, "POSTROENIE" + (index).ToString() + "_" + num.ToString(), UOO, (KDFormDocMapG.ReturnMap.File.Count > 1), num, _mp.UO), true);
                            Begin = false;
                        }
                        // Returns true even when the dialog produced no files, in which case no
                        // page is written.
                        return true;
                    }
                    return false;
                }
                else
                {
                    // Non-MapInfo dialog setup: only this form receives LSetup, and objectId is
                    // set only when exactly one parcel is selected. Its format comes from
                    // ReturnMap.Format rather than from FormatSize.
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapVG.mapControl.LSetup = LSetup;
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    KDFormDocMapVG.mapControl.ReturnMap = new garveRo.ImageMapFile();
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // Pages are written as in the MapInfo branch, with the map path taken from
                        // the form's own PathMapLocal.
                        int format = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int num = 0;
                        bool Begin = markbeg;
                        foreach (string ss in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            num++;
                            if (!html)
                                DOCX_GeoBuildingPlan_NMP(document, format, KDFormDocMapVG.PathMapLocal, ss, FN, (PageNum) + st, KDFormDocMapVG.mapControl.ReturnMap.Scale[num - 1], dir, "POSTROENIE" + (index).ToString() + "_" + num.ToString(), UOO, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), num, _mp.UO, Begin, true, last,
                                KDFormDocMapVG.mapControl.ReturnMap.File.Count == num);
                            else
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\11. Схема геодезических построений.html", format, KDFormDocMapVG.PathMapLocal, ss, FN, (PageNum) + st, KDFormDocMapVG.mapControl.ReturnMap.Scale[num - 1], dir, "POSTROENIE" + (index).ToString() + "_" + num.ToString(), UOO, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), num, _mp.UO), true);
                            Begin = false;
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building, showing or writing the scheme ends here. Its
                // message is shown and false is returned, and the finally block still runs.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The form is disposed and the field cleared when it exists and _mp.Tabl13 is off,
                // when index is not 0, or when ALLPARTS is set. Only with Tabl13 on, index 0 and
                // ALLPARTS off does it stay in the field after return; Tabl13 on with index 1
                // disposes it. The inner null test is needed because index != 0 or ALLPARTS can be
                // true while the field is null.
                if ((((KDFormDocMapG != null) & !_mp.Tabl13) || index != 0) | ALLPARTS)
                {
                    if (KDFormDocMapG != null)
                        KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                // The non-MapInfo form follows the same rule. Both fields are checked, whichever
                // one this call used.
                if ((((KDFormDocMapVG != null) & !_mp.Tabl13) || index != 0) | ALLPARTS)
                {
                    if (KDFormDocMapVG != null)
                        KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }
}
