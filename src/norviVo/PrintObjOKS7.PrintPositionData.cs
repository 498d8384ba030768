/*
 * Builds the location scheme map for a set of selected buildings and inserts the resulting map
 * files into a DocX document. The method chooses one of three map back ends from two flags: the
 * base one (frmbase), the one behind frmI, or frm. It fills that back end with segments, points,
 * outline segments and number labels taken from the _segments, _points, _segmentszu and
 * _dictSrcParcel collections, then shows the back end's dialog. On OK, each returned file is
 * passed in order to DOCX_GeoBuildingPlan_NMP1 together with the UslOboz instance that received
 * every SetUseAndColor call. InitLinksParcel and InitPointsSegmentsMP run before any collection is
 * read, and frmI is disposed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Novacode;

using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Returns true only after the chosen dialog ends with OK and every returned file has been
        /// passed to DOCX_GeoBuildingPlan_NMP1. Returns false when the dialog ends any other way or
        /// when anything inside the try throws. index and FistPageNum only shape section names and
        /// the page comment, while markbeg, markend, last and eonnum are forwarded to the per-file
        /// call.
        /// </summary>
        public bool DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, string template,
                                             ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
                                             OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index,
                                             bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool SrcAll = _mp.AllSrc; // признак печати всех внутриквартальных территорий 
            // This instance is given to every SetUseAndColor call below and is then passed to
            // DOCX_GeoBuildingPlan_NMP1 for each output file.
            UslOboz uo = new UslOboz();
            bool flmi = MI.CheckMapInfo();
            // flbase is tested before flmi everywhere below, so when both flags are true the base
            // back end is used and flmi only matters when flbase is false.
            bool flbase = MI.GetUseObjectLand();         // флаг схема в Новой программе
            bool deleted = false;   // Для всех объектов не удаленных на момент печати

            // Получить параметры перебора для всех объектов
            _points.Clear();
            // Both collections are emptied before InitPointsSegmentsMP runs, so nothing from a
            // previous call reaches the loops below unless it is added again during this call.
            _segments.Clear();

            // frmI and frm are both constructed on every call, whichever back end is used. This
            // code and the LabelSetup line sit outside the try, so a failure here reaches the
            // caller instead of the message box. For example, an empty arrObjSel makes
            // arrObjSel[0] throw at this point.
            _formGeomMI frmI = new _formGeomMI(arrObjSel);
            _formGeom frm = new _formGeom(arrObjSel);
            ObjectStyle objectStyle = new ObjectStyle();
            _formGeomOL frmbase = null;
            // The label setup path is the first object's parent document directory, a backslash,
            // that parent's Id and .xml, so Id 42 gives a name ending in \42.xml. Only the plain
            // branch uses lbl, by assigning it to frm.mapControl.LSetup.
            LabelSetup lbl = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + ((ALLBaseInfoItem)arrObjSel[0].FileParent).Id.ToString() + ".xml", true);
            // Exactly one back end is configured: the base one when flbase is set, otherwise frmI
            // when flmi is set, otherwise frm. Every later add call follows the same three-way
            // choice.
            if (flbase)
            {
                // objectStyle has to be filled before it is handed to the _formGeomOL constructor.
                // Its FT_ fields are read later as the line, point and text style names for every
                // object added to frmbase.ObjectLand.
                SetObjectStyleFromBase(objectStyle);
                frmbase = new _formGeomOL(arrObjSel[0].FileParent.flDir, objectStyle);
                frmbase.Preview = true;
            }
            else if (flmi)
            {
                // The server path comes from the first selected object's parent, the same source
                // the other two branches use.
                frmI._server = arrObjSel[0].FileParent.flDir;
                frmI.VisibleGrid = false;
                frmI.MapSize = 4;
                frmI.SXM = true;
            }
            else
            {
                frm.PathServer = arrObjSel[0].FileParent.flDir;
                frm.mapControl._preview = true;
            }

            try
            {
                // Both calls run before the loops, and the loops then read _segments, _points,
                // _segmentszu and _dictSrcParcel.
                InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsMP(true, arrObjSel);

                // Если требуется печать схемы расположения выполним подготовку
                Color cIsxZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black); // Исходные земельные участки (углы, многоточечные)
                // Each line type is read right after its colour. Keys in the same group share a
                // suffix and differ only in their prefix, and 1 is passed as the second argument
                // of every GetTypeLineFromParam call.
                int tIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color cIsxZu = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black); // Исходные земельные участки (линии)
                int tIsxZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);
                Color cIsxCZuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black); // Исходные части земельных участков (углы, многоточечные)
                int tIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color cIsxCZu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black); // Исходные части земельных участков (линии)
                int tIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);
                Color cProZuT = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red); // Выделяемые части земельных участков (углы, многоточечные)
                int tProZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
                Color cProZu = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);// Выделяемые части земельных участков (линии)
                int tProZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);
                Color cProCZuT = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);// Выделяемые части земельных участков (углы, многоточечные)
                int tProCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color cProCZu = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);// Выделяемые части земельных участков (линии)
                int tProCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);
                Color cKK = GetColorFromParam(SetupParams.GetValue("okspKK", true), Color.Black); // Кадастровые номера земельных участков
                int tKK = GetTypeLineFromParam(SetupParams.GetValue("okscbKK", true), 1);

                // These eight colours are fixed and are not read from SetupParams. They are used
                // for segments and points whose contour type is REASK (black for existing, red for
                // new) or FGISRSSK (blue for existing, red for new).
                Color uoGrDownIsxColor = Color.Black;
                Color uoGrDownIsxColorLabel = Color.Black;
                Color uoGrDownProColor = Color.Red;
                Color uoGrDownProColorLabel = Color.Red;
                Color uoGrUpIsxColor = Color.Blue;
                Color uoGrUpIsxColorLabel = Color.Blue;
                Color uoGrUpProColor = Color.Red;
                Color uoGrUpProColorLabel = Color.Red;

                // Исходные точки отводимой части (многоточечные)
                Color cIsxZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                // Each point kind has three settings: the oksp key gives lColor, the okst key
                // gives tpColor for the label, and the okscb key gives tpType, with 6 as the
                // second argument. cIsxZuPT and cIsxZuPt differ only in the case of their last
                // letter and hold different settings.
                Color cIsxZuPt = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int tIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);
                Color cIsxZuP = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color cIsxZuPN = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int tIsxZuP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);
                Color cIsxCZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color cIsxCZuPt = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int tIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);
                Color cIsxCZuP = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color cIsxCZuPN = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int tIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                // The Pro point group mirrors the Isx group key for key. Every colour passed here
                // as the second argument is black, unlike the red values used for new segments
                // above.
                Color cProZuPT = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color cProZuPt = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int tProZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);
                Color cProZuP = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color cProZuPN = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int tProZuP = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);
                Color cProCZuPT = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color cProCZuPt = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int tProCZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);
                Color cProCZuP = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color cProCZuPN = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int tProCZuP = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);
                // Every segment becomes one DocMapObject. Its colour and type are chosen by state
                // first, then by contour type, then by the CZU flag, then by Enough.
                foreach (geomSegmentItem s in _segments)
                {
                    // uslnum keeps its empty value for REASK and FGISRSSK contours, so in that
                    // case the base back end receives an empty first argument to AddLineObject.
                    // uslname is FT_TEXT_ZU_ISX for every segment, new ones included.
                    string uslnum = "";
                    string uslname = "";
                    // The third constructor argument is always 1 for segments, while the points
                    // loop passes tpType in that position.
                    DocMapObject mapObj = new DocMapObject("", -1, 1);
                    uslname = objectStyle.FT_TEXT_ZU_ISX;
                    Color lColor;
                    Color tpColor;
                    int tpType;

                    // Masking segStatus with geomSegmentStatus.states keeps only the state bits.
                    // Every state other than isx falls to the else branch and gets the new-segment
                    // styles.
                    if ((s.segStatus & geomSegmentStatus.states) == geomSegmentStatus.isx)
                    {
                        // The contour is looked up by the segment's starting point only. When none
                        // is found, contType stays GeoSK and the settings-based colours are used.
                        geomContourItem gc = geomContourItem.GetContourByPoint(s.segBegPointId, "");
                        geomContourType contType = geomContourType.GeoSK;
                        if (gc != null)
                            contType = gc.cnTypeContour;

                        // REASK and FGISRSSK take precedence over CZU and Enough. Such segments
                        // get type 84 or 85 and the fixed colours, whatever the other two flags
                        // hold.
                        if (contType == geomContourType.REASK)
                        {
                            // 84 here and 85 below are the same values the point switch accepts,
                            // so both loops use matching types for these contour kinds.
                            tpType = 84;
                            lColor = uoGrDownIsxColor;
                            tpColor = uoGrDownIsxColorLabel;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, lColor);
                        }
                        else if (contType == geomContourType.FGISRSSK)
                        {
                            tpType = 85;
                            lColor = uoGrUpIsxColor;
                            tpColor = uoGrUpIsxColorLabel;
                            uo.SetUseAndColor(UslObozType.uoGrUpIsx, lColor);
                        }
                        else
                            if (!s.CZU)
                        {
                            // When Enough is set, the T settings, uoGrIsxT and FT_GR_ZU_ISX_T are
                            // used; otherwise the plain settings, uoGrIsx and FT_GR_ZU_ISX_N. For
                            // segments tpColor simply copies lColor.
                            if (s.Enough)
                            {
                                lColor = cIsxZuT; tpType = tIsxZuT;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, lColor);
                                uslnum = objectStyle.FT_GR_ZU_ISX_T;
                            }
                            else
                            {
                                lColor = cIsxZu; tpType = tIsxZu;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, lColor);
                                uslnum = objectStyle.FT_GR_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            // Parts use their own CZu settings and FT_GR_CZU_ style names, but
                            // they share the uoGrIsxT and uoGrIsx types with whole parcels when
                            // calling SetUseAndColor.
                            if (s.Enough)
                            {
                                lColor = cIsxCZuT; tpType = tIsxCZuT;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, lColor);
                                uslnum = objectStyle.FT_GR_CZU_ISX_T;
                            }
                            else
                            {
                                lColor = cIsxCZu; tpType = tIsxCZu;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, lColor);
                                uslnum = objectStyle.FT_GR_CZU_ISX_N;
                            }
                        }
                    }
                    else
                    {
                        // The same lookup as in the isx branch is repeated so that the REASK and
                        // FGISRSSK overrides also apply to new segments. Here they take the red
                        // fixed colours instead of black and blue.
                        geomContourItem gc = geomContourItem.GetContourByPoint(s.segBegPointId, "");
                        geomContourType contType = geomContourType.GeoSK;
                        if (gc != null)
                            contType = gc.cnTypeContour;

                        if (contType == geomContourType.REASK)
                        {
                            tpType = 84;
                            lColor = uoGrDownProColor;
                            tpColor = uoGrDownProColorLabel;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, lColor);
                        }
                        else if (contType == geomContourType.FGISRSSK)
                        {
                            tpType = 85;
                            lColor = uoGrUpProColor;
                            tpColor = uoGrUpProColorLabel;
                            uo.SetUseAndColor(UslObozType.uoGrUpPro, lColor);
                        }
                        else
                            if (!s.CZU)
                        {
                            // New segments mirror existing ones: uoGrProT with FT_GR_ZU_PRO_T when
                            // Enough is set, uoGrPro with FT_GR_ZU_PRO_N otherwise.
                            if (s.Enough)
                            {
                                lColor = cProZuT; tpType = tProZuT;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrProT, lColor);
                                uslnum = objectStyle.FT_GR_ZU_PRO_T;
                            }
                            else
                            {
                                lColor = cProZu; tpType = tProZu;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrPro, lColor);
                                uslnum = objectStyle.FT_GR_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (s.Enough)
                            {
                                // Parts of new parcels take the ProCZu settings with
                                // FT_GR_CZU_PRO_ names, again sharing the uoGrProT and uoGrPro
                                // types with whole parcels.
                                lColor = cProCZuT; tpType = tProCZuT;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrProT, lColor);
                                uslnum = objectStyle.FT_GR_CZU_PRO_T;
                            }
                            else
                            {
                                lColor = cProCZu; tpType = tProCZu;
                                tpColor = lColor;
                                uo.SetUseAndColor(UslObozType.uoGrPro, lColor);
                                uslnum = objectStyle.FT_GR_CZU_PRO_N;
                            }
                        }
                    }

                    // The contour holds exactly two vertices, begin then end, so each segment is
                    // added as its own two-point contour.
                    ObjContur con = new ObjContur(lColor, tpType);
                    con.X.Add(s.BegX);
                    con.Y.Add(s.BegY);
                    con.X.Add(s.EndX);
                    con.Y.Add(s.EndY);
                    mapObj.objContur.Add(con);

                    // Only one target receives the segment. The base back end gets raw coordinates
                    // and style names; frmI and frm get the DocMapObject in their objMapData.
                    if (flbase)
                    {
                        frmbase.ObjectLand.AddLineObject(uslnum, uslname, String.Empty, s.BegX, s.BegY, s.EndX, s.EndY);
                    }
                    else if (flmi)
                    {
                        frmI.objMapData.objRegion.Add(mapObj);
                    }
                    else
                    {
                        frm.mapControl.objMapData.objRegion.Add(mapObj);
                    }
                }
                // Точки
                foreach (geomPointItem p in _points)
                {
                    // Points choose their style in two passes. The first pass uses state, CZU and
                    // pntEnough with the settings above. The second pass, for TerZone contours
                    // only, overrides by contour type.
                    string uslnum = String.Empty;
                    string uslname = String.Empty;
                    Color lColor;
                    Color tpColor;
                    int tpType;

                    // A null contour leaves contVid at Reestr and contType at GeoSK, so the
                    // TerZone override below is skipped and the settings-based style stands.
                    geomContourItem gc = geomContourItem.GetContourByPoint(p.Id, "");
                    geomContourVid contVid = geomContourVid.Reestr;
                    if (gc != null)
                        contVid = gc.cnVidContour;
                    geomContourType contType = geomContourType.GeoSK;
                    if (gc != null)
                        contType = gc.cnTypeContour;

                    // This is the same masking as for segments: only isx counts as existing, and
                    // every other state takes the Pro settings.
                    if ((p.pntStatus & geomPointStatus.states) == geomPointStatus.isx)
                    {
                        // Each else in this unbraced nesting pairs with the nearest if. The first
                        // else belongs to if (p.pntEnough); the second belongs to if (!p.CZU) and
                        // leads to the CZU pair.
                        if (!p.CZU)
                            if (p.pntEnough)
                            {
                                // For the T variant of a whole parcel, the line colour and the
                                // label colour come from two separate settings, so they can
                                // differ.
                                lColor = cIsxZuPT; tpColor = cIsxZuPt; tpType = tIsxZuPT;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, lColor);
                                uslnum = objectStyle.FT_PT_ZU_ISX_T;
                                uslname = objectStyle.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                lColor = cIsxZuP; tpColor = cIsxZuPN; tpType = tIsxZuP;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, lColor);
                                uslnum = objectStyle.FT_PT_ZU_ISX_N;
                                uslname = objectStyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        else
                            if (p.pntEnough)
                        {
                            lColor = cIsxCZuPT; tpColor = cIsxCZuPt; tpType = tIsxCZuPT;
                            uo.SetUseAndColor(UslObozType.uoPointIsxT, lColor);
                            uslnum = objectStyle.FT_PT_CZU_ISX_T;
                            uslname = objectStyle.FT_TEXT_PT_CZU_ISX_T;
                        }
                        else
                        {
                            lColor = cIsxCZuP; tpColor = cIsxCZuPN; tpType = tIsxCZuP;
                            uo.SetUseAndColor(UslObozType.uoPointIsx, lColor);
                            uslnum = objectStyle.FT_PT_CZU_ISX_N;
                            uslname = objectStyle.FT_TEXT_PT_CZU_ISX_N;
                        }

                        // The override runs after the settings branch. It replaces lColor, tpColor
                        // and tpType but keeps uslnum and uslname from that branch. Its three ifs
                        // are independent, and at most one matches because contType holds a single
                        // value.
                        if (contVid == geomContourVid.TerZone)
                        {
                            // Границы зон с особыми условиями использования территорий
                            if (contType == geomContourType.REASK)
                            {
                                lColor = uoGrDownIsxColor;
                                tpColor = uoGrDownIsxColorLabel;
                                tpType = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, lColor);
                            }
                            if (contType == geomContourType.FGISRSSK)
                            {
                                lColor = uoGrUpIsxColor;
                                tpColor = uoGrUpIsxColorLabel;
                                tpType = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, lColor);
                            }
                            // GeoSK inside a TerZone gets type 86 in black, and no SetUseAndColor
                            // call is made for it.
                            if (contType == geomContourType.GeoSK)
                            {
                                lColor = Color.Black;
                                tpColor = Color.Black;
                                tpType = 86;
                            }
                        }
                    }
                    else
                    {
                        if (!p.CZU) // отвод или установление сервитута
                            if (p.pntEnough)
                            {
                                // New whole-parcel points use the ProZu settings and the
                                // uoPointProT or uoPointPro types, just as existing ones use the
                                // Isx group.
                                lColor = cProZuPT; tpColor = cProZuPt; tpType = tProZuPT;
                                uo.SetUseAndColor(UslObozType.uoPointProT, lColor);
                                uslnum = objectStyle.FT_PT_ZU_PRO_T;
                                uslname = objectStyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                lColor = cProZuP; tpColor = cProZuPN; tpType = tProZuP;
                                uo.SetUseAndColor(UslObozType.uoPointPro, lColor);
                                uslnum = objectStyle.FT_PT_ZU_PRO_N;
                                uslname = objectStyle.FT_TEXT_PT_ZU_PRO_N;
                            }
                        else // ЧЗУ
                            if (p.pntEnough)
                        {
                            lColor = cProCZuPT; tpColor = cProCZuPt; tpType = tProCZuPT;
                            uo.SetUseAndColor(UslObozType.uoPointProT, lColor);
                            uslnum = objectStyle.FT_PT_CZU_PRO_T;
                            uslname = objectStyle.FT_TEXT_PT_CZU_PRO_T;
                        }
                        else
                        {
                            lColor = cProCZuP; tpColor = cProCZuPN; tpType = tProCZuP;
                            uo.SetUseAndColor(UslObozType.uoPointPro, lColor);
                            uslnum = objectStyle.FT_PT_CZU_PRO_N;
                            uslname = objectStyle.FT_TEXT_PT_CZU_PRO_N;
                        }
                        // This mirrors the isx override, using red for GeoSK and the Pro fixed
                        // colours for REASK and FGISRSSK.
                        if (contVid == geomContourVid.TerZone)
                        {
                            // Границы зон с особыми условиями использования территорий
                            if (contType == geomContourType.REASK)
                            {
                                lColor = uoGrDownProColor;
                                tpColor = uoGrDownProColorLabel;
                                tpType = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, lColor);
                            }
                            if (contType == geomContourType.FGISRSSK)
                            {
                                lColor = uoGrUpProColor;
                                tpColor = uoGrUpProColorLabel;
                                tpType = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, lColor);
                            }
                            if (contType == geomContourType.GeoSK)
                            {
                                lColor = Color.Red;
                                tpColor = Color.Red;
                                tpType = 86;
                            }
                        }
                    }

                    // Here the third constructor argument is the chosen tpType, unlike segments,
                    // which always pass 1.
                    DocMapObject mapObj = new DocMapObject(String.Empty, -1, tpType);
                    // Only types 84, 85 and 86 lead to an add call. A point whose tpType holds any
                    // other value, including 6 (the value passed as the second argument to
                    // GetTypePointFromParam), goes to default, and no back end receives it.
                    switch (tpType)
                    {
                        case 84:
                        case 85:
                        case 86: // гоССК
                            // The point's radius is copied to the map object for all three
                            // accepted types.
                            mapObj.Radius = p.pntRadius;
                            // Углы
                            ObjContur con1 = new ObjContur(lColor, 2, tpColor, p);
                            con1.X.Add(p.pntX);
                            con1.Y.Add(p.pntY);

                            // ID starts at -1 and becomes the point's Id for every point except
                            // one that is both pntIsDel and isx, which keeps -1. nn, the point
                            // number, reaches only the base back end.
                            mapObj.ID = -1;
                            string nn = p.pntNum;
                            if (!(p.pntIsDel && (p.pntStatus & geomPointStatus.states) == geomPointStatus.isx))
                            {
                                mapObj.Name = "";
                                mapObj.ID = (int)p.Id;
                            }
                            // Color and ColorLabel are assigned again after construction with the
                            // final lColor and tpColor.
                            con1.Color = lColor;
                            con1.ColorLabel = tpColor;
                            mapObj.objContur.Add(con1);

                            if (flbase)
                                frmbase.ObjectLand.AddPointObject(uslnum, uslname, nn, p.pntX, p.pntY);
                            else if (flmi)
                            {
                                // frmI and frm collect points in objMapPoint, separate from the
                                // objMapData list that receives segments.
                                frmI.objMapPoint.objRegion.Add(mapObj);
                            }
                            else
                                frm.mapControl.objMapPoint.objRegion.Add(mapObj);
                            break;
                        default:
                            break;
                    }
                }

                // Outlines of land plots under the buildings are all drawn in the vellenixl number
                // colour and line type, whatever their state.
                foreach (geomSegmentItem s in _segmentszu)
                {
                    string uslnum = "";
                    string uslname = "";
                    DocMapObject mapObj = new DocMapObject("", -1, 1);
                    uslname = objectStyle.FT_TEXT_ZU_ISX;
                    // Исходны земельный участок
                    Color lColor = cKK;
                    Color tpColor = lColor;
                    int tpType = tKK;
                    // For every outline segment, uslnum is FT_GR_ZU_ISX_T and uslname is
                    // FT_TEXT_ZU_ISX, so the base back end gets the same names as for existing
                    // Enough parcels. State and contour type are not consulted.
                    uslnum = objectStyle.FT_GR_ZU_ISX_T;

                    // Each outline segment is built and routed exactly as in the first segment
                    // loop, as a two-vertex contour sent to one of the three targets.
                    ObjContur con = new ObjContur(lColor, tpType);
                    con.X.Add(s.BegX);
                    con.Y.Add(s.BegY);
                    con.X.Add(s.EndX);
                    con.Y.Add(s.EndY);
                    mapObj.objContur.Add(con);

                    if (flbase)
                    {
                        frmbase.ObjectLand.AddLineObject(uslnum, uslname, String.Empty, s.BegX, s.BegY, s.EndX, s.EndY);
                    }
                    else if (flmi)
                    {
                        frmI.objMapData.objRegion.Add(mapObj);
                    }
                    else
                    {
                        frm.mapControl.objMapData.objRegion.Add(mapObj);
                    }
                }

                #region Подпись объектов, записиси ОКС
                // Each selected building gets a vellenixl number label at its centre, unless
                // FindFromSource matches it to an upper-level object. bmp then picks the new (red)
                // or existing (black) style.
                foreach (ALLObjectInfoItem oks in arrObjSel)
                {
                    // bmp and oks0 are out values of FindFromSource. oks0 is read only in the else
                    // branch, reached when the call returns true, while bmp chooses the style in
                    // both branches.
                    bool bmp = false;
                    ALLObjectInfoItem oks0 = null;

                    // When no match is found, a label is placed only if GetObjectPoints returns at
                    // least one point. A building without points gets neither the number label nor
                    // contour labels.
                    if (!FindFromSource(oks, _dictSrcParcel.Values, out bmp, out oks0))
                    {
                        Double X = oks.CenterX;
                        Double Y = oks.CenterY;

                        // КН объекта
                        if (geomPointItem.GetObjectPoints(((ALLBaseInfoItem)oks).Id, true).Length != 0)
                        {
                            // When bmp is false, the label and SetUseAndColor use the okstKNZUP
                            // colour (red as the second argument) and uoOKSPro. When bmp is true,
                            // they use okstKNZU (black) and uoOKSIsx.
                            if (!bmp)
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (flbase)
                                {
                                    // The base back end receives a style name from objectStyle
                                    // instead of a colour, while the other two receive the colour
                                    // read from SetupParams.
                                    frmbase.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, GetKN1(oks.oksVellenixlNumber), X, Y);
                                }
                                else if (flmi)
                                {
                                    frmI.SetLabelMap(GetKN1(oks.oksVellenixlNumber),
                                                     GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                     X, Y, false);
                                }
                                else
                                    frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)oks).Id), GetKN1(oks.oksVellenixlNumber),
                                        GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                        X, Y, false);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (flbase)
                                {
                                    frmbase.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, GetKN1(oks.oksVellenixlNumber), X, Y);
                                }
                                else if (flmi)
                                {
                                    frmI.SetLabelMap(GetKN1(oks.oksVellenixlNumber),
                                                     GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                     X, Y, false);
                                }
                                else
                                    frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)oks).Id), GetKN1(oks.oksVellenixlNumber),
                                        GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                        X, Y, false);
                            }
                            // Contour labels are added only when the building has more than one
                            // contour. A building with a single contour gets just the label above.
                            // Each label's text is cnNumberView1 given the contour count, placed
                            // at the contour's centre.
                            geomContourItem[] conts = geomContourItem.GetContourList(((ALLBaseInfoItem)oks).Id, geomContourTypeObject.ParcelObject, GetKN1(oks.oksVellenixlNumber));
                            if (conts.Length > 1)
                            {
                                foreach (geomContourItem cntrLabel in conts)
                                {
                                    // The plain back end receives int.MinValue as the first
                                    // SetLabelMap argument for contour labels, and the negated Id
                                    // for whole objects and parts.
                                    if (!bmp)
                                    {
                                        // Contour labels reuse the colour keys of the building
                                        // label but pass uoContOKSPro or uoContOKSIsx to
                                        // SetUseAndColor.
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red)); 
                                        if (flbase)
                                        {
                                            frmbase.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, cntrLabel.cnNumberView1(conts.Length), cntrLabel.CenterX, cntrLabel.CenterY);
                                        }
                                        else if (flmi)
                                        {
                                            frmI.SetLabelMap(cntrLabel.cnNumberView1(conts.Length),
                                                             GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                             cntrLabel.CenterX, cntrLabel.CenterY, false);
                                        }
                                        else
                                            frm.mapControl.SetLabelMap(int.MinValue, cntrLabel.cnNumberView1(conts.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                cntrLabel.CenterX, cntrLabel.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (flbase)
                                        {
                                            frmbase.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, cntrLabel.cnNumberView1(conts.Length), cntrLabel.CenterX, cntrLabel.CenterY);
                                        }
                                        else if (flmi)
                                        {
                                            frmI.SetLabelMap(cntrLabel.cnNumberView1(conts.Length),
                                                             GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                             cntrLabel.CenterX, cntrLabel.CenterY, false);
                                        }
                                        else
                                            frm.mapControl.SetLabelMap(int.MinValue, cntrLabel.cnNumberView1(conts.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                cntrLabel.CenterX, cntrLabel.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Проверим необходимость вывода всех контуров
                        geomContourItem[] conts1 = geomContourItem.GetContourList(((ALLBaseInfoItem)oks).Id, geomContourTypeObject.ParcelObject, GetKN1(oks.oksVellenixlNumber));
                        // When FindFromSource matched, the building itself gets no label here. If
                        // it has more than one contour, its contours are compared by
                        // cnNumberRecord with those of oks0, and only unmatched ones are labelled.
                        // For example, records 1, 2, 3 here and 1, 2 in oks0 leave only contour 3
                        // labelled.
                        geomContourItem[] conts0 = geomContourItem.GetContourList(((ALLBaseInfoItem)oks0).Id, geomContourTypeObject.ParcelObject, GetKN1(oks0.oksVellenixlNumber));
                        if (conts1.Length > 1)
                        {
                            foreach (geomContourItem cnrt in conts1)
                            {
                                bool fl = false;
                                foreach (geomContourItem cnrt0 in conts0)
                                {
                                    // fl becomes true on any match and the inner loop keeps going;
                                    // only whether at least one match exists affects the result.
                                    if (cnrt.cnNumberRecord == cnrt0.cnNumberRecord) fl = true;
                                }
                                if (!fl)
                                {
                                    if (!bmp)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (flbase)
                                        {
                                            frmbase.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, cnrt.cnNumberView1(conts1.Length), cnrt.CenterX, cnrt.CenterY);
                                        }
                                        else if (flmi)
                                        {
                                            frmI.SetLabelMap(cnrt.cnNumberView1(conts1.Length),
                                                             GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                             cnrt.CenterX, cnrt.CenterY, false);
                                        }
                                        else
                                            frm.mapControl.SetLabelMap(int.MinValue, cnrt.cnNumberView1(conts1.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red),
                                                cnrt.CenterX, cnrt.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (flbase)
                                        {
                                            frmbase.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, cnrt.cnNumberView1(conts1.Length), cnrt.CenterX, cnrt.CenterY);
                                        }
                                        else if (flmi)
                                        {
                                            frmI.SetLabelMap(cnrt.cnNumberView1(conts1.Length),
                                                             GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                             cnrt.CenterX, cnrt.CenterY, false);
                                        }
                                        else
                                            frm.mapControl.SetLabelMap(int.MinValue, cnrt.cnNumberView1(conts1.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                cnrt.CenterX, cnrt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    // Part labels follow the pattern vellenixl number, then "/", then record
                    // number. For example, a part with record 3 of building X is labelled "X/3".
                    // The base back end adds no part labels, because only the MapInfo and plain
                    // branches handle parts.
                    ALLObjPartInfoItem[] partList = oks.GetPartList();
                    // Части аналогичных объектов
                    foreach (ALLObjPartInfoItem cZU in partList)
                    {
                        // Parts are checked against the same source values with
                        // FindPartFromSource, and a matched part gets no label here. bmp0 chooses
                        // between okstKNCZUP with uoCOKSPro and okstKNCZU with uoCOKSIsx.
                        bool bmp0 = false;
                        if (!FindPartFromSource(cZU, _dictSrcParcel.Values, out bmp0))
                        {
                            // КН объекта
                            if (geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)cZU).Id, true).Length != 0)
                            {
                                if (!bmp0)
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    // flbase is not tested in this block. With the base back end
                                    // active, the part label therefore goes through the else
                                    // branch to frm.mapControl, not to frmbase.ObjectLand.
                                    if (flmi)
                                    {
                                        // The label text is GetKN1 of the parent building's
                                        // number, then a slash, then the part's record number.
                                        frmI.SetLabelMap(GetKN1(oks.oksVellenixlNumber) + "/" + cZU.oksNumberRecord,
                                                         GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red),
                                                         cZU.CenterX, cZU.CenterY, false);
                                    }
                                    else
                                        frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)cZU).Id), GetKN1(oks.oksVellenixlNumber) + "/" + cZU.oksNumberRecord,
                                            GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red),
                                            cZU.CenterX, cZU.CenterY, false);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (flmi)
                                    {
                                        frmI.SetLabelMap(GetKN1(oks.oksVellenixlNumber) + "/" + cZU.oksNumberRecord,
                                                         GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black),
                                                         cZU.CenterX, cZU.CenterY, false);
                                    }
                                    else
                                        frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)cZU).Id), GetKN1(oks.oksVellenixlNumber) + "/" + cZU.oksNumberRecord,
                                            GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black),
                                            cZU.CenterX, cZU.CenterY, false);
                                }
                            }
                        }
                    }
                }

                // KN
                // КН вышележащего документа
                foreach (ALLObjectInfoItem oks0 in _dictSrcParcel.Values)
                {
                    // Every object in _dictSrcParcel.Values is labelled in the existing style
                    // (okstKNZU, uoOKSIsx) if it has points, independently of the loop over
                    // selected buildings.
                    Double X = oks0.CenterX;
                    Double Y = oks0.CenterY;

                    // КН объекта
                    if (geomPointItem.GetObjectPoints(((ALLBaseInfoItem)oks0).Id, true).Length != 0)
                    {
                        uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (flbase)
                        {
                            // deleted is still false here, so capTyp resolves to FT_TEXT_ZU_ISX,
                            // and the flmi and plain labels receive false.
                            string capTyp = deleted ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX;
                            frmbase.ObjectLand.AddTextObject(capTyp, GetKN1(oks0.oksVellenixlNumber), X, Y);
                        }
                        else if (flmi)
                        {
                            frmI.SetLabelMap(GetKN1(oks0.oksVellenixlNumber),
                                             GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                             X, Y, deleted);
                        }
                        else
                            frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)oks0).Id), GetKN1(oks0.oksVellenixlNumber),
                                GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                X, Y, deleted);
                        // As for selected buildings, contour labels appear only when there is more
                        // than one contour. Each of them also calls SetUseAndColor with
                        // uoContOKSIsx.
                        geomContourItem[] conts0 = geomContourItem.GetContourList(((ALLBaseInfoItem)oks0).Id, geomContourTypeObject.ParcelObject, GetKN1(oks0.oksVellenixlNumber));
                        if (conts0.Length > 1)
                        {
                            foreach (geomContourItem cntrLabel in conts0)
                            {
                                uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (flbase)
                                {
                                    string capTyp = deleted ? objectStyle.FT_TEXT_ZU_ISX_DEL : objectStyle.FT_TEXT_ZU_ISX;
                                    frmbase.ObjectLand.AddTextObject(capTyp, cntrLabel.cnNumberView1(conts0.Length), cntrLabel.CenterX, cntrLabel.CenterY);
                                }
                                else if (flmi)
                                {
                                    frmI.SetLabelMap(cntrLabel.cnNumberView1(conts0.Length),
                                                     GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                     cntrLabel.CenterX, cntrLabel.CenterY, deleted);
                                }
                                else
                                    frm.mapControl.SetLabelMap(int.MinValue, cntrLabel.cnNumberView1(conts0.Length),
                                        GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                        cntrLabel.CenterX, cntrLabel.CenterY, deleted);
                            }
                        }
                    }
                    // Parts are read for every source object, even one without points. Each part
                    // is labelled only if it has points of its own, and with flbase set the label
                    // again goes to frm.mapControl.
                    ALLObjPartInfoItem[] partList1 = oks0.GetPartList();

                    // Части аналогичных объектов
                    foreach (ALLObjPartInfoItem cZU in partList1)
                    {
                        // КН объекта
                        if (geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)cZU).Id, true).Length != 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (flmi)
                            {
                                frmI.SetLabelMap(GetKN1(oks0.oksVellenixlNumber) + "/" + cZU.oksNumberRecord,
                                                 GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black),
                                                 cZU.CenterX, cZU.CenterY, deleted);
                            }
                            else
                                frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)cZU).Id), GetKN1(oks0.oksVellenixlNumber) + "/" + cZU.oksNumberRecord,
                                    GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black),
                                    cZU.CenterX, cZU.CenterY, deleted);
                        }
                    }

                }
                // parcel
                List<ALLParcelInfoItem> zu1 = new List<ALLParcelInfoItem>();
                // zu1 collects the parcels of all selected buildings without duplicates by
                // zuVellenixlNumber, keeping the first one found. For buildings A with P1, P2 and
                // B with P2, P3, zu1 ends as P1, P2, P3.
                foreach (ALLObjectInfoItem oks in arrObjSel)
                {
                    ALLParcelInfoItem[] pz = oks.GetParcelList();

                    foreach (ALLParcelInfoItem z in pz)
                    {
                        bool fl1 = false;
                        foreach (ALLParcelInfoItem z1 in zu1)
                        {
                            // Equality is tested on the number string, not on object identity, so
                            // two parcel items with equal numbers count as one.
                            if (z1.zuVellenixlNumber == z.zuVellenixlNumber) fl1 = true;
                        }
                        if (!fl1) zu1.Add(z);
                    }
                }
                foreach (ALLParcelInfoItem zu in zu1)
                {
                    Double X = zu.CenterX;
                    Double Y = zu.CenterY;

                    // КН объекта
                    if (geomPointItem.GetParcelPoints(((ALLBaseInfoItem)zu).Id, true).Length != 0)
                    {
                        // Parcel labels use zuVellenixlNumber directly, without GetKN1, and are
                        // drawn only when GetParcelPoints returns points.
                        uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (flbase)
                        {
                            string capTyp = objectStyle.FT_TEXT_ZU_ISX;
                            frmbase.ObjectLand.AddTextObject(capTyp, zu.zuVellenixlNumber, X, Y);
                        }
                        else if (flmi)
                        {
                            frmI.SetLabelMap(zu.zuVellenixlNumber,
                                             GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                             X, Y, false);
                        }
                        else
                            frm.mapControl.SetLabelMap(-(((ALLBaseInfoItem)zu).Id), zu.zuVellenixlNumber,
                                GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                X, Y, false);
                        // Parcel contours are fetched with geomContourTypeObject.Parcel and
                        // labelled with cnNumberViewParcel. No SetUseAndColor call is made for
                        // these contour labels.
                        geomContourItem[] conts = geomContourItem.GetContourList(((ALLBaseInfoItem)zu).Id, geomContourTypeObject.Parcel, zu.zuVellenixlNumber);
                        if (conts.Length > 1)
                        {
                            foreach (geomContourItem cntrLabel in conts)
                            {
                                if (flbase)
                                {
                                    string capTyp = objectStyle.FT_TEXT_ZU_ISX;
                                    frmbase.ObjectLand.AddTextObject(capTyp, cntrLabel.cnNumberViewParcel, cntrLabel.CenterX, cntrLabel.CenterY);
                                }
                                else if (flmi)
                                {
                                    frmI.SetLabelMap(cntrLabel.cnNumberViewParcel,
                                                     GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                                     cntrLabel.CenterX, cntrLabel.CenterY, false);
                                }
                                else
                                    frm.mapControl.SetLabelMap(int.MinValue, cntrLabel.cnNumberViewParcel,
                                        GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black),
                                        cntrLabel.CenterX, cntrLabel.CenterY, false);
                            }
                        }
                    }
                }
                #endregion

                // fnComment stays empty when FistPageNum is 0; for 5 it becomes the string 5.
                string fnComment = ""; if (FistPageNum != 0) fnComment = FistPageNum.ToString();

                // Each branch shows its dialog modally. Only DialogResult.OK leads to output, and
                // any other result returns false without touching the document.
                if (flbase)
                {
                    frmbase.Text = "Настройка печати - Схема расположения здания";
                    frmbase.PrintUO = _mp.UO;
                    if (frmbase.ShowDialog() == DialogResult.OK)
                    {
                        int format = frmbase.ReturnMap.Format;
                        int index1 = 0;
                        // beg carries markbeg into the first file only and is false for every
                        // later file. With three files and markbeg true, the calls get beg true,
                        // false, false, the multi-file flag true for all three, and the last-file
                        // flag true only when index1 is 3.
                        bool beg = markbeg;
                        foreach (string fn in frmbase.ReturnMap.File)
                        {
                            index1++;
                            // The section name is SXEMA, index, an underscore and the one-based
                            // file position, so index 2 with the second file gives SXEMA2_2. This
                            // branch forwards markend, while the other two pass true in that
                            // position. The single frmbase.MapScale serves every file.
                            DOCX_GeoBuildingPlan_NMP1(document, format, frmbase.PathMapLocal, fn, fnComment, NumPage.ToString(), Convert.ToString(frmbase.MapScale), dir, "SXEMA" + index.ToString() + "_" + index1.ToString(), uo, (frmbase.ReturnMap.File.Count > 1), index1, _mp.UO, beg, markend, last, frmbase.ReturnMap.File.Count == index1, eonnum);
                            beg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    if (flmi)
                {
                    frmI.FormatEdit = true;
                    frmI.Text = "Настройка печати - Схема расположения здания";
                    frmI.PrintUO = _mp.UO;
                    // ReturnMap is replaced with a new ImageMapFile before the dialog is shown,
                    // and File and Scale are read from it after OK.
                    frmI.ReturnMap = new ImageMapFile();

                    int index1 = 0;
                    if (frmI.ShowDialog() == DialogResult.OK)
                    {
                        // The page format comes from FormatSize here, while the other two branches
                        // read ReturnMap.Format.
                        int format = frmI.FormatSize;
                        index1 = 0;
                        bool beg = markbeg;
                        foreach (string fn in frmI.ReturnMap.File)
                        {
                            index1++;
                            // Unlike the other branches, each file takes its own scale from
                            // ReturnMap.Scale at index1 - 1, so Scale has to hold at least as many
                            // entries as File.
                            DOCX_GeoBuildingPlan_NMP1(document, format, frmI.KDMapInfo.PathMapLocal, fn, fnComment, NumPage.ToString(), frmI.ReturnMap.Scale[index1 - 1], dir, "SXEMA" + index.ToString() + "_" + index1.ToString(), uo, (frmI.ReturnMap.File.Count > 1), index1, _mp.UO, beg, true, last, frmI.ReturnMap.File.Count == index1, eonnum);
                            beg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    frm.Text = "Настройка печати - Схема расположения здания";
                    // HTML is set to false whatever the html parameter holds.
                    frm.mapControl.HTML = false;
                    frm.mapControl.LSetup = lbl;
                    frm.mapControl.ReturnMap = new ImageMapFile();
                    frm.mapControl.PrintUO = _mp.UO;
                    // objectId is set only when exactly one building is selected; otherwise this
                    // code does not assign it.
                    if (arrObjSel.Length == 1)
                        frm.mapControl.objectId = ((ALLBaseInfoItem)arrObjSel[0]).Id;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        int format = frm.mapControl.ReturnMap.Format;
                        int index1 = 0;
                        bool beg = markbeg;
                        foreach (string fn in frm.mapControl.ReturnMap.File)
                        {
                            index1++;
                            // The page format comes from frm.mapControl.ReturnMap, but the map
                            // path and scale come from frm itself.
                            DOCX_GeoBuildingPlan_NMP1(document, format, frm.PathMapLocal, fn, fnComment, NumPage.ToString(), Convert.ToString(frm.MapScale), dir, "SXEMA" + index.ToString() + "_" + index1.ToString(), uo, (frm.mapControl.ReturnMap.File.Count > 1), index1, _mp.UO, beg, true, last, frm.mapControl.ReturnMap.File.Count == index1, eonnum);
                            beg = false;
                        }

                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception exc)
            {
                // Any exception in the try ends here with this message and false. That includes
                // one from DOCX_GeoBuildingPlan_NMP1 after earlier files were already inserted, so
                // a false result does not tell the caller whether the document was partly changed.
                MessageBox.Show("Ошибка при выводе схемы расположения." + Environment.NewLine + exc.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                // finally also runs after each return above, so this disposal and the forced
                // collection happen on success, cancel and error alike.
                if (frmI != null) frmI.Dispose();
                System.GC.Collect();
            }
        }


    }
}
