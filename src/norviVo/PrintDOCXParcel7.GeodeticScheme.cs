/*
 * Builds the geodetic construction scheme page for the selected parcels. It fills a map form with
 * measurement lines and points, parcel boundary segments and points, and parcel labels, lets the
 * user adjust the result in a print dialog, then writes each map image the dialog returns as a
 * DOCX or HTML page. Before drawing it calls InitLinksParcel and InitPointsSegmentsParcel, and the
 * drawing loops then read the shared _points, _segments, _dictSrcParcel and _ParcelLinks fields.
 * MI.CheckMapInfo() picks one of two map forms for the whole call, and each drawing step has a
 * branch for each form. Each drawn element also registers a type and colour in a UslOboz object,
 * which is passed to the page writer with the images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using aldeLia;
using allCommonTypeObmen;
using garveRo;
using Microsoft.Win32;


namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// МП. Схема геодезических построений
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMP(bool html, HTMLFile htmlfile, Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, ALLObjectInfoItem[] arrSelect,
            CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // Local copy of _mp.AllSrc. It is passed to InitLinksParcel only when the detailed
            // plan is drawn. The link-segment branch further down reads _mp.AllSrc directly
            // instead.
            bool AllScr = _mp.AllSrc;

            // Collects every legend type and colour set by the SetUseAndColor calls below. The
            // same instance goes to DOCX_GeoBuildingPlan_NMP or HTML_GeoBuildingPlan_NMP3 with
            // each page, so a call that is skipped here leaves its entry out of what those writers
            // receive.
            UslOboz m_uO = new UslOboz();

            // Checked once. Every later branch between KDFormDocMapG and KDFormDocMapVG depends on
            // this value, so the two forms are never mixed within one call.
            bool visMapInfo = MI.CheckMapInfo();

            // noneOpr starts true only when the first selected object's operation is one of these
            // three. It is cleared further down for a source parcel that shares a vellenixl
            // number with a selected object or a project object. It is restored before each
            // source parcel, so one match affects only that parcel's labels.
            bool noneOpr = (arrObjSel[0].zuOperation == ALLZUOperation.ztiObrazovanNovogo || arrObjSel[0].zuOperation == ALLZUOperation.ztiPereraspredBezLC) ||
                arrObjSel[0].zuOperation == ALLZUOperation.ztiOkonPereraspredBezLC;

            // arrObjSel must hold at least one object. Index 0 is read above and below before the
            // try block, so an empty array throws out of the method instead of reaching the error
            // message in the catch. Clearing both shared collections here stops points and
            // segments left from an earlier call from being drawn again.
            _points.Clear();
            _segments.Clear();

            //формат отрисовки текста для области км-м
            LabelSetup lbs = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            // Both forms are created outside the try block, so a failure while building them is
            // not caught below. The MapInfo form gets the file directory as server, a hidden grid
            // and MapSize 4. The other form gets the same directory as PathServer and is put into
            // preview mode.
            if (visMapInfo)
            {
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }

            DocMapObject oms;
            ObjContur omsContur; actDocMapObject omsI; actObjContur omsIContur;

            // Stays false unless the first object is a parcel, a parcel part or a zuiEZ object, or
            // _mp.AllPage is set. It later blocks the Used flag on the MapInfo form and makes the
            // finally block dispose the form whatever the other conditions are.
            bool objectNOTAll = false;

            try
            {
                // True draws the detailed plan: measurements plus the objects' own segments,
                // points and labels. False replaces that plan with the link segments drawn in the
                // "Вывод связующих сегментов" region.
                bool onlyObj = true;

                // Only for these three object kinds is the user asked. For any other kind onlyObj
                // stays true and no dialog appears.
                if ((arrObjSel[0].zuName == ALLZUName.zuiZu || arrObjSel[0].zuName == ALLZUName.zuiCZu)
                                  || arrObjSel[0].zuName == ALLZUName.zuiEZ)
                {
                    // Answering No turns off the detailed plan. Either answer marks the form for
                    // disposal through objectNOTAll.
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) onlyObj = false;
                    objectNOTAll = true;
                }

                // _mp.AllPage also forces disposal, even when the object kind did not prompt the
                // question above.
                objectNOTAll = objectNOTAll || _mp.AllPage;

                List<geomMeasureItem> prom = new List<geomMeasureItem>();

                // With the detailed plan, links are built with the AllSrc setting. Without it they
                // are always built with false. The points and segments are then initialised with
                // true in both cases.
                if (onlyObj) InitLinksParcel(arrObjSel, AllScr); else InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsParcel(true);

                #region Цвета и разновидности линий

                // Boundary segment styles come from setup parameters, with a fallback colour and
                // line type when a key gives nothing usable. Source ("Isx") keys default to black
                // and project ("Pro") keys to red. Keys ending in T are used for segments whose
                // Enough flag is set and default to line type 1; the others default to line type
                // 2.
                Color colZUisxT = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), System.Drawing.Color.Black);
                int typeZUisxT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);
                Color colZUisx = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), System.Drawing.Color.Black);
                int typeZUisx = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);
                Color colCZUisxT = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), System.Drawing.Color.Black);
                int typeCZUisxT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);
                Color colCZUisx = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), System.Drawing.Color.Black);
                int typeCZUisx = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);
                Color colZUproT = GetColorFromParam(SetupParams.GetValue("pProZuT", true), System.Drawing.Color.Red);
                int typeZUproT = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);
                Color colZUpro = GetColorFromParam(SetupParams.GetValue("pProZu", true), System.Drawing.Color.Red);
                int typeZUpro = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);
                Color colCZUproT = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), System.Drawing.Color.Red);
                int typeCZUproT = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);
                Color colCZUpro = GetColorFromParam(SetupParams.GetValue("pProCZu", true), System.Drawing.Color.Red);
                int typeCZUpro = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);

                // Point styles follow the same scheme. The "p" key gives the symbol colour, the
                // "t" key the label colour and the "cb" key the symbol type. The symbol type
                // defaults to 6 for points with pntEnough set and to 9 otherwise.
                Color colZUisxPT = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), System.Drawing.Color.Black);
                Color colTZUisxPT = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), System.Drawing.Color.Black);
                int typePZUisxPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);
                Color colZUisxP = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), System.Drawing.Color.Black);
                Color colTZUisxP = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), System.Drawing.Color.Black);
                int typePZUisxP = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);
                Color colCZUisxPT = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), System.Drawing.Color.Black);
                Color colTCZUisxPT = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), System.Drawing.Color.Black);
                int typePCZUisxPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                Color colCZUisxP = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), System.Drawing.Color.Black);
                Color colTCZUisxP = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), System.Drawing.Color.Black);
                int typePCZUisxP = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);
                Color colZUproPT = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), System.Drawing.Color.Red);
                Color colTZUproPT = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), System.Drawing.Color.Red);
                int typePZUproPT = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                Color colZUproP = GetColorFromParam(SetupParams.GetValue("pProZuP", true), System.Drawing.Color.Red);
                Color colTZUproP = GetColorFromParam(SetupParams.GetValue("tProZuP", true), System.Drawing.Color.Red);
                int typePZUproP = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);
                Color colCZUproPT = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), System.Drawing.Color.Red);
                Color colTCZUproPT = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), System.Drawing.Color.Red);
                int typePCZUproPT = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);
                Color colCZUproP = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), System.Drawing.Color.Red);
                Color colTCZUproP = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), System.Drawing.Color.Red);
                int typePCZUproP = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);

                #endregion

                // Source points of the project file, loaded once with ":" as separator and passed
                // to every GetNumIsxP call below to build point labels.
                geomPointItem[] allPointsSrc = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");

                // lst holds measurement point objects and lstseg holds measurement line objects
                // already added to the map. FindPointOMS and FindLineOMS check them so that a
                // point or line shared by several selected objects is added only once.
                List<DocMapObject> lst = new List<DocMapObject>();
                lst.Clear();
                List<DocMapObject> lstseg = new List<DocMapObject>();
                lstseg.Clear();

                #region Вывод полилиний и пометок измерений

                // For each selected object, its measurements are grouped by string key. Each group
                // is drawn as a chain of lines joining consecutive measurements, followed by a
                // symbol at each measurement.
                foreach (ALLObjectInfoItem objMeas in arrObjSel)
                {
                    SortedDictionary<string, List<geomMeasureItem>> ml = geomMeasureItem.GetMeasuresDict(objMeas.Project.Id, objMeas.Id);
                    foreach (var listMeasureSt in ml)
                    {
                        // Walks consecutive pairs, so a group of n measurements gives n-1 lines. A
                        // group with 0 or 1 measurement gives none, because the bound Count - 1 is
                        // then -1 or 0.
                        for (int i = 0; i < listMeasureSt.Value.Count - 1; i++)
                        {
                            geomMeasureItem st1 = listMeasureSt.Value[i]; geomMeasureItem st2 = listMeasureSt.Value[i + 1];

                            // Straight-line length between the pair, formatted with at most two
                            // decimals. For example, (0,0) to (3,4) gives "5", and (0,0) to (1,1)
                            // gives "1.41". This string becomes the name of the line object.
                            string strl = Math.Sqrt((st1.measX - st2.measX) * (st1.measX - st2.measX) + (st1.measY - st2.measY) * (st1.measY - st2.measY)).ToString("0.##");
                            oms = new DocMapObject(strl, int.MinValue, 1); omsI = new actDocMapObject(strl, int.MinValue, 1);

                            // The line style depends on the second measurement of the pair. It is
                            // 5 with the uoPromer legend entry when that measurement is a
                            // kiTPoint, and 4 with uoBase otherwise. Both use the pPromer line
                            // colour and the tPromer label colour.
                            if (st2.measTypePoint != geomMeasurePointType.kiTPoint)
                            {
                                m_uO.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                                omsContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue)); omsIContur = new actObjContur();
                            }
                            else
                            {
                                m_uO.SetUseAndColor(UslObozType.uoPromer, GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                                omsContur = new ObjContur(GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue), 5,
                                    GetColorFromParam(SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue)); omsIContur = new actObjContur();
                            }
                            omsContur.Color = GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue);
                            omsContur.ColorLabel = GetColorFromParam(SetupParams.GetValue("tPromer", true), System.Drawing.Color.DarkBlue);
                            omsContur.X.Add(st1.measX); omsContur.Y.Add(st1.measY);
                            omsContur.X.Add(st2.measX); omsContur.Y.Add(st2.measY);
                            oms.objContur.Add(omsContur);
                            omsI.objContur.Add(omsIContur);
                            // A line equal to one already in lstseg is neither shown nor recorded
                            // again.
                            if (!FindLineOMS(lstseg, oms))
                            {
                                if (visMapInfo)
                                    KDFormDocMapG.objMapProl.objRegion.Add(oms);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(oms);
                                }
                                lstseg.Add(oms);
                            }

                        }

                        // Unlike the line loop, this covers every measurement, including the last
                        // one of a group.
                        foreach (geomMeasureItem st1 in listMeasureSt.Value)
                        {
                            int pfield; Color color; string nm; UslObozType uslCommand;
                            // GetTypePointMeasure turns the measurement's point type and name into
                            // the symbol field, colour, display name and legend entry. These are
                            // used together for both the legend registration and the map object.
                            GetTypePointMeasure(st1.measTypePoint, m_uO, st1.measPointName, out pfield, out color, out nm, out uslCommand);

                            m_uO.SetUseAndColor(uslCommand, color, st1.measTypePoint);

                            oms = new DocMapObject(nm, int.MinValue, pfield); omsI = new actDocMapObject(nm, int.MinValue, pfield);

                            omsContur = new ObjContur(color, 1, color); omsIContur = new actObjContur();
                            omsContur.X.Add(st1.measX); omsContur.Y.Add(st1.measY);
                            omsIContur.X.Add(st1.measX); omsIContur.Y.Add(st1.measY);
                            oms.objContur.Add(omsContur);


                            if (!visMapInfo)
                            {                                
                                // Only the non-MapInfo map draws this arc. It is placed at the
                                // measurement position with the measured distance divided by ten
                                // as the third argument (a distance of 25 gives 2.5) and the
                                // measured direction angle. It is drawn before the duplicate
                                // check, so a repeated measurement gets its arc again.
                                KDFormDocMapVG.mapControl.SetAngleArc(st1.measX, st1.measY, st1.measDistance / 10, st1.measDirAngle, GetColorFromParam(SetupParams.GetValue("pPromer", true), System.Drawing.Color.DarkBlue));
                            }

                            // A point equal to one already in lst is skipped, so its name and
                            // symbol appear once on the map.
                            if (!FindPointOMS(lst, oms))
                            {
                                if (visMapInfo)
                                    KDFormDocMapG.objMapOMC.objRegion.Add(oms);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(oms);
                                }
                                lst.Add(oms);
                            }
                        }
                    }
                }

                #endregion

                // Вывод данных изначально наличествующих объектов

                #region Вывод полилиний данных для всех объектов

                if (onlyObj)
                {
                    // Each segment in _segments becomes a two-vertex line with a length label at
                    // its midpoint. The style is picked from three flags: source or project, part
                    // or whole parcel, and Enough.
                    foreach (geomSegmentItem segment in _segments)
                    {
                        oms = new DocMapObject("", -1, 1);

                        Color coloractive; Color reverseColor; int typeZ;

                        // Bit 0 of segStatus selects source styles. A status of 1 or 3 counts as
                        // source; 0 or 2 counts as project. Each of the eight branches sets the
                        // colour, the line type and the legend entry together.
                        if ((((int)segment.segStatus) & 1) == 1)
                        {
                            if (!segment.CZU)
                            {
                                if (segment.Enough)
                                {
                                    coloractive = colZUisxT; typeZ = typeZUisxT; m_uO.SetUseAndColor(UslObozType.uoGrIsxT, coloractive);
                                }
                                else
                                {
                                    coloractive = colZUisx; typeZ = typeZUisx; m_uO.SetUseAndColor(UslObozType.uoGrIsx, coloractive);
                                }

                                reverseColor = coloractive;
                            }
                            else
                            {
                                if (segment.Enough)
                                {
                                    coloractive = colCZUisxT; typeZ = typeCZUisxT; m_uO.SetUseAndColor(UslObozType.uoGrIsxT, coloractive);
                                }
                                else
                                {
                                    coloractive = colCZUisx; typeZ = typeCZUisx; m_uO.SetUseAndColor(UslObozType.uoGrIsx, coloractive);
                                }

                                reverseColor = coloractive;
                            }
                        }
                        else
                        {
                            if (!segment.CZU)
                            {
                                if (segment.Enough)
                                {
                                    coloractive = colZUproT; typeZ = typeZUproT; m_uO.SetUseAndColor(UslObozType.uoGrProT, coloractive);
                                }
                                else
                                {
                                    coloractive = colZUpro; typeZ = typeZUpro; m_uO.SetUseAndColor(UslObozType.uoGrPro, coloractive);
                                }

                                reverseColor = coloractive;
                            }
                            else
                            {
                                if (segment.Enough)
                                {
                                    coloractive = colCZUproT; typeZ = typeCZUproT; m_uO.SetUseAndColor(UslObozType.uoGrProT, coloractive);
                                }
                                else
                                {
                                    coloractive = colCZUpro; typeZ = typeCZUpro; m_uO.SetUseAndColor(UslObozType.uoGrPro, coloractive);
                                }

                                reverseColor = coloractive;
                            }
                        }

                        // This constructor gets only the colour and the line type. The label
                        // position and text are set separately by SetLabelPromer below.
                        omsContur = new ObjContur(coloractive, typeZ);
                        omsContur.X.Add(segment.BegX); omsContur.Y.Add(segment.BegY);
                        omsContur.X.Add(segment.EndX); omsContur.Y.Add(segment.EndY);
                        oms.objContur.Add(omsContur);

                        if (visMapInfo)
                        {
                            // The label holds the segment length at the midpoint. For example, Beg
                            // (10,20) and End (13,24) give length "5" placed at (11.5, 22). The
                            // last argument is false for every segment label.
                            string strl = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
                            KDFormDocMapG.objMapData.objRegion.Add(oms);
                            KDFormDocMapG.SetLabelPromer(strl, reverseColor, (segment.BegX + segment.EndX) / 2, (segment.BegY + segment.EndY) / 2, false);
                        }
                        else
                        {
                            string strl = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(oms);
                            KDFormDocMapVG.mapControl.SetLabelPromer(strl, reverseColor, (segment.BegX + segment.EndX) / 2, (segment.BegY + segment.EndY) / 2, false);
                        }
                    }
                }

                #endregion

                #region Вывод объектов данных для всех объектов

                if (onlyObj)
                {

                    // Each point in _points becomes a single-vertex map object drawn with the
                    // chosen symbol type and colours.
                    foreach (geomPointItem point in _points)
                    {
                        String nmp = string.Empty; string nmps = string.Empty;

                        Color coloractive; Color colorswitch; int TP;

                        // Bit 1 of pntStatus marks source data. A status of 2 or 3 counts as
                        // source; 0 or 1 counts as project. The label colour (colorswitch) comes
                        // from the "t" keys and the symbol colour (coloractive) from the "p" keys.
                        if (((int)point.pntStatus & 2) == 2) // начальные данные
                        {
                            if (!point.CZU)
                            {
                                if (point.pntEnough)
                                {
                                    coloractive = colZUisxPT; colorswitch = colTZUisxPT; TP = typePZUisxPT; m_uO.SetUseAndColor(UslObozType.uoPointIsxT, coloractive);
                                }
                                else
                                {
                                    coloractive = colZUisxP; colorswitch = colTZUisxP; TP = typePZUisxP; m_uO.SetUseAndColor(UslObozType.uoPointIsx, coloractive);
                                }
                            }
                            else
                            {
                                if (point.pntEnough)
                                {
                                    coloractive = colCZUisxPT; colorswitch = colTCZUisxPT; TP = typePCZUisxPT; m_uO.SetUseAndColor(UslObozType.uoPointIsxT, coloractive);
                                }
                                else
                                {
                                    coloractive = colCZUisxP; colorswitch = colTCZUisxP; TP = typePCZUisxP; m_uO.SetUseAndColor(UslObozType.uoPointIsx, coloractive);
                                }
                            }
                        }
                        else
                        {
                            if (!point.CZU)
                            {
                                if (point.pntEnough)
                                {
                                    coloractive = colZUproPT; colorswitch = colTZUproPT; TP = typePZUproPT; m_uO.SetUseAndColor(UslObozType.uoPointProT, coloractive);
                                }
                                else
                                {
                                    coloractive = colZUproP; colorswitch = colTZUproP; TP = typePZUproP; m_uO.SetUseAndColor(UslObozType.uoPointPro, coloractive);
                                }
                            }
                            else
                            {
                                if (point.pntEnough)
                                {
                                    coloractive = colCZUproPT; colorswitch = colTCZUproPT; TP = typePCZUproPT; m_uO.SetUseAndColor(UslObozType.uoPointProT, coloractive);
                                }
                                else
                                {
                                    coloractive = colCZUproP; colorswitch = colTCZUproP; TP = typePCZUproP; m_uO.SetUseAndColor(UslObozType.uoPointPro, coloractive);
                                }
                            }
                        }

                        // The object starts unnamed with ID -1. It keeps those values only for a
                        // deleted source point.
                        oms = new DocMapObject(string.Empty, -1, TP);
                        omsContur = new ObjContur(coloractive, 2, colorswitch, point);
                        omsContur.X.Add(point.pntX); omsContur.Y.Add(point.pntY);
                        oms.ID = -1;
                        nmp = GetNumIsxP(point.pntNumView, point.pntUtPointId, allPointsSrc, _project.File.Id);

                        // A deleted source point also registers uoPointIsxDel and gets its number
                        // as a separate map label whose last argument is true. The point object
                        // itself stays unnamed with ID -1. A deleted project point does not take
                        // this branch and is labelled like any other point.
                        if ((point.pntIsDel) && (((int)point.pntStatus & 2) == 2))
                        {
                            m_uO.SetUseAndColor(UslObozType.uoPointIsxDel, coloractive);

                            if (visMapInfo) KDFormDocMapG.SetLabelMap(GetNumIsxP(point.pntNumView, point.pntUtPointId, allPointsSrc, _project.File.Id),
                                colorswitch, point.pntX, point.pntY, true);
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(point.Id, GetNumIsxP(point.pntNumView, point.pntUtPointId, allPointsSrc, _project.File.Id),
                                    colorswitch, point.pntX, point.pntY, true);
                        }
                        else
                        {
                            // For every other point the number becomes the object's own name, and
                            // the object carries the point's Id.
                            oms.Name = GetNumIsxP(point.pntNumView, point.pntUtPointId, allPointsSrc, _project.File.Id);
                            oms.ID = point.Id; ;
                        }

                        omsContur.Color = coloractive; omsContur.ColorLabel = colorswitch;
                        oms.objContur.Add(omsContur);
                        // The point object is added in both cases. The deleted-point branch
                        // changes only how the label is attached.
                        if (visMapInfo)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(oms);
                            
                        }
                        else
                        {
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(oms);
                        }
                    }
                }

                #endregion

                #region Вывод текущих данных всех объектов

                if (onlyObj)
                {
                    // Labels selected objects that are not among the source parcels, then labels
                    // their parts. Labelling of the source parcels follows in the next region.
                    foreach (ALLObjectInfoItem objSelf in arrObjSel)
                    {

                        bool fsu = false;
                        // Label colour follows fsu: red tKNZUP with uoZuPro when it is false,
                        // black tKNZU with uoZuIsx when it is true. An object that FindFromSource
                        // reports as found gets no label here.
                        if (!FindFromSource(objSelf, _dictSrcParcel.Values, out fsu))
                        {
                            double ptX = objSelf.CenterX;
                            double ptY = objSelf.CenterY;

                            #region Вывод объекта если он не из исходных данных

                            // An object without points gets no label and no contour labels.
                            if (objSelf.Points.Length != 0)
                            {
                                if (!fsu)
                                {
                                    m_uO.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red));

                                    if (visMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(objSelf.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), ptX, ptY, false);
                                    }
                                    else
                                    {
                                        // The non-MapInfo map takes an id with each label. Whole
                                        // objects use the negated object Id, parts use the negated
                                        // part Id, and contour labels use long.MinValue.
                                        KDFormDocMapVG.mapControl.SetLabelMap(-objSelf.Id, GetKN(objSelf.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), ptX, ptY, false);
                                    }
                                }
                                else
                                {
                                    m_uO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));

                                    if (visMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(objSelf.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), ptX, ptY, false);
                                    }
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.SetLabelMap(-objSelf.Id, GetKN(objSelf.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), ptX, ptY, false);
                                    }
                                }

                                geomContourItem[] contList;
                                // Contour numbers are shown only when the object has more than one
                                // existing contour. A single-contour object shows just its
                                // vellenixl label.
                                contList = geomContourItem.GetContourList(objSelf.Id, geomContourTypeObject.kiTExists, objSelf.zuVellenixlNumber);
                                if (contList.Length > 1)
                                {
                                    foreach (geomContourItem cont in contList)
                                    {
                                        if (!fsu)
                                        {
                                            m_uO.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red));

                                            if (visMapInfo)
                                            {
                                                KDFormDocMapG.SetLabelMap(cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), cont.CenterX, cont.CenterY, false);
                                            }
                                            else
                                            {
                                                KDFormDocMapVG.mapControl.SetLabelMap(long.MinValue, cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), System.Drawing.Color.Red), cont.CenterX, cont.CenterY, false);
                                            }
                                        }
                                        else
                                        {
                                            m_uO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));

                                            if (visMapInfo)
                                            {
                                                KDFormDocMapG.SetLabelMap(cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cont.CenterX, cont.CenterY, false);
                                            }
                                            else
                                            {
                                                KDFormDocMapVG.mapControl.SetLabelMap(long.MinValue, cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cont.CenterX, cont.CenterY, false);
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion
                        }

                        // Parts are checked even when their parent object was found among the
                        // sources. FindPartFromSource and fsuP decide each part on its own, in the
                        // same way as the object check above.
                        foreach (ALLObjPartInfoItem part in objSelf.Parts)
                        {
                            bool fsuP = false;

                            if (!FindPartFromSource(part, _dictSrcParcel.Values, out fsuP))
                            {
                                if (part.Points.Length != 0)
                                {
                                    if (!fsuP)
                                    {
                                        m_uO.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), System.Drawing.Color.Red));

                                        if (visMapInfo)
                                        {
                                            // A part label is the parcel's vellenixl label
                                            // followed by "/" and the part record number.
                                            KDFormDocMapG.SetLabelMap(GetKN(objSelf.zuVellenixlNumber) + "/" + part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), System.Drawing.Color.Red), part.CenterX, part.CenterY, false);
                                        }
                                        else
                                        {
                                            KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN(objSelf.zuVellenixlNumber) + "/" + part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), System.Drawing.Color.Red), part.CenterX, part.CenterY, false);
                                        }
                                    }
                                    else
                                    {
                                        m_uO.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black));

                                        if (visMapInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKN(objSelf.zuVellenixlNumber) + "/" + part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), part.CenterX, part.CenterY, false);
                                        }
                                        else
                                        {
                                            KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN(objSelf.zuVellenixlNumber) + "/" + part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), part.CenterX, part.CenterY, false);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #region Вывод Исходных Данных для всех объектов

                    // The value computed at the start is saved so that it can be restored for each
                    // source parcel, as the existing note at the top describes.
                    bool noneOprBase = noneOpr;
                    foreach (ALLObjectInfoItem objSrc in _dictSrcParcel.Values)
                    {
                        double ptX = objSrc.CenterX;
                        double ptY = objSrc.CenterY;
                        noneOpr = noneOprBase;

                        foreach (ALLObjectInfoItem ob in arrObjSel)
                        {
                            if (objSrc.zuVellenixlNumber == ob.zuVellenixlNumber) noneOpr = false;
                        }
                        // The full object list of the project is fetched for every source parcel.
                        // Any number match there clears the flag, in the same way as a match with
                        // a selected object.
                        ALLObjectInfoItem[] allObj = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem ob in allObj)
                        {
                            if (objSrc.zuVellenixlNumber == ob.zuVellenixlNumber) noneOpr = false;
                        }

                        // A source parcel with points is labelled black (tKNZU, uoZuIsx) at its
                        // centre. The flag worked out above is passed as the last argument, both
                        // for this label and for its contour labels.
                        if (objSrc.Points.Length != 0)
                        {
                            m_uO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));

                            if (visMapInfo)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(objSrc.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), ptX, ptY, noneOpr);
                            }
                            else
                            {
                                KDFormDocMapVG.mapControl.SetLabelMap(-objSrc.Id, GetKN(objSrc.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), ptX, ptY, noneOpr);
                            }

                            geomContourItem[] contList;

                            // As for the selected objects, contour numbers appear only when there
                            // is more than one existing contour. Here they always use the source
                            // colours.
                            contList = geomContourItem.GetContourList(objSrc.Id, geomContourTypeObject.kiTExists, objSrc.zuVellenixlNumber);
                            if (contList.Length > 1)
                            {
                                foreach (geomContourItem cont in contList)
                                {
                                    m_uO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black));

                                    if (visMapInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cont.CenterX, cont.CenterY, noneOpr);
                                    }
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.SetLabelMap(long.MinValue, cont.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black), cont.CenterX, cont.CenterY, noneOpr);
                                    }
                                }
                            }
                        }

                        // Source parts are labelled regardless of whether the parent parcel has
                        // points. Only the part's own point list decides.
                        foreach (ALLObjPartInfoItem part in objSrc.Parts)
                        {
                            if (part.Points.Length != 0)
                            {
                                // fin turns false when a selected object has the same vellenixl
                                // number but no part with this record number. Such a part gets the
                                // flag set even if noneOpr is false. With no matching selected
                                // object, fin stays true.
                                bool fin = true;

                                foreach (ALLObjectInfoItem ob in arrObjSel)
                                {
                                    if (ob.zuVellenixlNumber == objSrc.zuVellenixlNumber)
                                    {
                                        fin = false;

                                        foreach (ALLObjPartInfoItem tob in ob.Parts)
                                        {
                                            if (tob.partNumberRecord == part.partNumberRecord) fin = true;
                                        }
                                    }
                                }

                                // The last argument below is noneOpr || !fin. For example, with
                                // noneOpr false, a part whose parcel is selected without that part
                                // number gets true, and a part whose parcel is not selected at all
                                // gets false.
                                m_uO.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black));

                                if (visMapInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(objSrc.zuVellenixlNumber) + "/" + part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), part.CenterX, part.CenterY, noneOpr || !fin);
                                }
                                else
                                {
                                    KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN(objSrc.zuVellenixlNumber) + "/" + part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), System.Drawing.Color.Black), part.CenterX, part.CenterY, noneOpr || !fin);
                                }
                            }
                        }
                    }

                    #endregion
                }

                #endregion

                #region Вывод связующих сегментов

                // Линия связи между новым объектом и исходными данными
                if (!onlyObj)
                {
                    // Accumulators for a label position. They are reset for each unlinked object
                    // and reused for each link's centre further down.
                    double sumX3, sumY3;
                    // Draws every object of the file that is not a source of any parcel link, in a
                    // fixed source style. This happens only when _mp.AllSrc is set; links are
                    // shown either way.
                    if (_mp.AllSrc)
                    {
                        ALLObjectInfoItem[] allObj = arrObjSel[0].FileParent.GetObjectList(true);

                        List<ALLObjectInfoItem> listObjs = new List<ALLObjectInfoItem>();
                        // Collects top-level objects and their direct children. Deeper levels are
                        // not collected.
                        foreach (ALLObjectInfoItem obj in allObj)
                        {
                            listObjs.Add(obj);
                            ALLObjectInfoItem[] cild = obj.GetChildList(true);
                            foreach (ALLObjectInfoItem cObj in cild)
                            {
                                listObjs.Add(cObj);
                            }
                        }

                        List<ALLObjectInfoItem> infos = new List<ALLObjectInfoItem>();
                        // An object is excluded when its Id matches a non-null source object of
                        // any link. The scan runs over every link and does not stop early, so an
                        // object is either excluded or kept once.
                        foreach (ALLObjectInfoItem obj in listObjs)
                        {
                            bool fnd = false;
                            foreach (ParcelLinks lnk in _ParcelLinks)
                            {
                                foreach (ALLObjectInfoItem srcObj in lnk.ObjSrc)
                                {
                                    if (srcObj != null)
                                    {
                                        if (obj.Id == srcObj.Id)
                                        {
                                            fnd = true;
                                        }
                                    }
                                }
                            }
                            if (!fnd) infos.Add(obj);
                        }

                        if (infos.Count > 0)
                        {
                            foreach (ALLObjectInfoItem x in infos)
                            {
                                // Every segment of such an object is drawn in colZUisxT with line
                                // type 1 and registered as uoGrIsxS, ignoring the segment's own
                                // status and setup styles.
                                geomSegmentItem[] segs = geomSegmentItem.GetObjectSegments(x.Id, true);
                                sumX3 = 0; sumY3 = 0;
                                foreach (geomSegmentItem segment in segs)
                                {
                                    oms = new DocMapObject("", -1, 1);
                                    Color coloractiveS = colZUisxT;
                                    Color reverseColorS = colZUisxT;
                                    int typeZ = 1;
                                    m_uO.SetUseAndColor(UslObozType.uoGrIsxS, colZUisxT);

                                    omsContur = new ObjContur(coloractiveS, typeZ);
                                    omsContur.X.Add(segment.BegX); omsContur.Y.Add(segment.BegY);
                                    omsContur.X.Add(segment.EndX); omsContur.Y.Add(segment.EndY);

                                    // Only the start points are summed. For a closed contour each
                                    // vertex is a start exactly once, so the average below is the
                                    // mean of the vertices.
                                    sumX3 = sumX3 + segment.BegX; sumY3 = sumY3 + segment.BegY;

                                    oms.objContur.Add(omsContur);

                                    if (visMapInfo) KDFormDocMapG.objMapData.objRegion.Add(oms); else KDFormDocMapVG.mapControl.objMapData.objRegion.Add(oms);
                                }
                                // The guard avoids dividing by zero for an object without
                                // segments. For example, starts (0,0), (10,0), (10,10) and (0,10)
                                // put the label at (5,5).
                                if (segs.Length!=0)
                                {
                                    Color scol = GetColorFromParam(SetupParams.GetValue("tKNZU", true), System.Drawing.Color.Black);
                                    m_uO.SetUseAndColor(UslObozType.uoZuIsx, scol, false);
                                    // The label is ":" followed by the plot part of the vellenixl
                                    // number.
                                    if (visMapInfo) KDFormDocMapG.SetLabelMap(":" + new actCadNumPlot(x.zuVellenixlNumber).Plot.ToString(), scol, sumX3 / segs.Length, sumY3 / segs.Length, false);
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-x.Id, ":" + new actCadNumPlot(x.zuVellenixlNumber).Plot.ToString(), scol, sumX3 / segs.Length, sumY3 / segs.Length, false);
                                }
                            }
                        }
                    }

                    #region Связь Проектных данных
                    // Each link's project object with points becomes a single point object at its
                    // centre, named by GetKN of its vellenixl number.
                    foreach (ParcelLinks lnk in _ParcelLinks)
                    {
                        if (lnk.ObjPrj.Points.Length != 0)
                        {
                            sumX3 = lnk.ObjPrj.CenterX;
                            sumY3 = lnk.ObjPrj.CenterY;

                            string Sad = lnk.ObjPrj.zuAdjustSquareStr;
                            // The symbol field is 55 when the project object has an empty
                            // zuAdjustSquareStr and 5 otherwise.
                            int FP = Sad == string.Empty ? 55 : 5;

                            #region Определение цвета выделения линии и объекта для вывода
                            // The mark is red by default. It turns black when the parent's
                            // operation is ztiOkonPereraspredBezLC, but reverts to red if the
                            // vellenixl number is not found in the file. Both checks are skipped
                            // when there is no parent.
                            Color col = System.Drawing.Color.Red;
                            if (lnk.ObjPrj.Parent != null)
                            {
                                if (lnk.ObjPrj.Parent is kiCommonType.ALLObjectInfoItem)
                                {
                                    if ((lnk.ObjPrj.Parent as kiCommonType.ALLObjectInfoItem).zuOperation == kiCommonType.ALLZUOperation.ztiOkonPereraspredBezLC) col = System.Drawing.Color.Black;
                                }

                                // Looks up the vellenixl number in the file of the first selected
                                // object. This decides the final colour whenever a parent exists.
                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, lnk.ObjPrj.zuVellenixlNumber)) col = System.Drawing.Color.Red;
                            }
                            #endregion

                            oms = new DocMapObject(GetKN(lnk.ObjPrj.zuVellenixlNumber), int.MinValue, FP);
                            omsContur = new ObjContur(col, 1);
                            omsContur.X.Add(sumX3); omsContur.Y.Add(sumY3);
                            oms.objContur.Add(omsContur);

                            

                            // Registers the link's project object in the legend with the colour
                            // chosen above.
                            m_uO.SetUseAndColor(Sad == string.Empty ? UslObozType.uoZuPro : UslObozType.uoZuPro, col);

                            if (visMapInfo) KDFormDocMapG.objMapPoint.objRegion.Add(oms); else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(oms);
                        }

                    }
                    #endregion
                }

                #endregion

                // First page number as text, or empty when FistPageNum is 0. XRC stays empty, so
                // the page field below is just PageNum.
                string XR = FistPageNum != 0 ? FistPageNum.ToString() : "", XRC = "";


                if (visMapInfo)
                {
                    // FormatEdit and ReturnMap are set before ShowDialog, and the dialog fills
                    // ReturnMap with files and scales. Used is set only when _mp.Tabl13 is on and
                    // objectNOTAll is off, the same case in which the finally block does not force
                    // disposal at index 0.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    if (_mp.Tabl13 & !objectNOTAll) KDFormDocMapG.Used = true;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;

                    // Cancel returns false without writing a page. The finally block still runs on
                    // both paths.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int fmt = KDFormDocMapG.FormatSize;
                        int volt = 0;
                        // Only the first image carries the caller's markbeg flag. Every later
                        // image gets false.
                        bool first = markbeg;

                        foreach (string sname in KDFormDocMapG.ReturnMap.File)
                        {
                            // volt counts from 1, indexes Scale at volt-1 and numbers the image.
                            // For example, index 2 with three files gives POSTROENIE2_1 to
                            // POSTROENIE2_3, and only the third gets the final-file flag true.
                            volt++;
                            if (!html)
                                DOCX_GeoBuildingPlan_NMP(document, fmt, KDFormDocMapG.KDMapInfo.PathMapLocal, sname, XR, PageNum.ToString() + XRC,
                                KDFormDocMapG.ReturnMap.Scale[volt - 1], dir, "POSTROENIE" + index.ToString() + "_" + volt.ToString(), m_uO,
                                (KDFormDocMapG.ReturnMap.File.Count > 1), volt, _mp.UO, first, true, last, KDFormDocMapG.ReturnMap.File.Count == volt);
                            else htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + @"\HTML\11. Схема геодезических построений.html", fmt, KDFormDocMapG.KDMapInfo.PathMapLocal, sname, XR, PageNum.ToString() + XRC,
                                KDFormDocMapG.ReturnMap.Scale[volt - 1], dir, "POSTROENIE" + index.ToString() + "_" + volt.ToString(), m_uO,
                                (KDFormDocMapG.ReturnMap.File.Count > 1), volt, _mp.UO), true);
                            // Cleared after the first page is written, so the begin mark goes to
                            // at most one page per call.
                            first = false;
                        }
                        // Returning from inside try still runs the finally block before the caller
                        // sees true.
                        return true;
                    }
                    else return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                   
                    // The label setup read from the file's XML at the start is used only by this
                    // form. The MapInfo form never gets it.
                    KDFormDocMapVG.mapControl.LSetup = lbs;

                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();

                    // The object id is handed to the map only when exactly one object is selected.
                    // With several selected it is left as the form set it.
                    if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;

                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // Here the format comes from the returned map itself, whereas the MapInfo
                        // branch reads FormatSize from the form. The page loop is the same in both
                        // branches.
                        int fmt = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int volt = 0;
                        bool first = markbeg;

                        foreach (string sname in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            volt++;
                            if (!html)
                                DOCX_GeoBuildingPlan_NMP(document, fmt, KDFormDocMapVG.PathMapLocal, sname, XR, PageNum.ToString() + XRC,
                                KDFormDocMapVG.mapControl.ReturnMap.Scale[volt - 1], dir, "POSTROENIE" + index.ToString() + "_" + volt.ToString(), m_uO,
                                (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), volt, _mp.UO, first, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == volt);
                            else htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + @"\HTML\11. Схема геодезических построений.html", fmt,
                                KDFormDocMapVG.PathMapLocal, sname, XR, PageNum.ToString() + XRC,
                                KDFormDocMapVG.mapControl.ReturnMap.Scale[volt - 1], dir, "POSTROENIE" + index.ToString() + "_" + volt.ToString(), m_uO,
                                (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), volt, _mp.UO), true);
                            first = false;
                        }

                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the try block is shown to the user and the call returns
                // false. The finally block still applies its disposal rule.
                MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The non-short-circuit & and | evaluate every operand. A form is disposed and its
                // field nulled when it exists while _mp.Tabl13 is off, when index is non-zero, or
                // when objectNOTAll is set. Otherwise the form stays in the field after the method
                // returns. The null check inside keeps a non-zero index from calling Dispose on a
                // missing form.
                if (((KDFormDocMapG != null & !_mp.Tabl13) || index != 0) | objectNOTAll)
                {
                    if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                // Same rule for the non-MapInfo form. Both checks run, so a form left in either
                // field by earlier work is also disposed when the condition holds.
                if (((KDFormDocMapVG != null & !_mp.Tabl13) || index != 0) | objectNOTAll)
                {
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }
}
