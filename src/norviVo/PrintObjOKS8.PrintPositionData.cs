/*
 * Builds the building location-scheme sheet of a DocX document. It draws the formal segments and
 * points, the _segmentszu segments, and number labels for buildings, their parts, source objects
 * and parcels into one of three map forms. Two flags read at the start pick the form: the land-map
 * form when GetUseObjectLand is true, else _formGeomMI when CheckMapInfo is true, else _formGeom.
 * One UslOboz object collects the legend kinds and colours met along the way. After the user
 * confirms the form's dialog, each returned map file becomes a page written by
 * DOCX_GeoBuildingPlan_NMP1.
 */
using System.Windows.Forms;
using System;
using Novacode;
using System.Drawing;
using kiCommonType;
using aldeLia;
using System.Xml.Linq;
using System.Collections.Generic;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        // Вывод последнего листа графических приложений после описания участков
        public bool
            DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index, bool markbeg, bool markend, bool last,
                bool insertbreak, string eonnum)
        {
            var dtDocNull = _mp.AllSrc;
            // Shared by every drawing step below. Each SetUseAndColor call adds a legend kind with
            // its colour, and the whole collection is handed to DOCX_GeoBuildingPlan_NMP1 with
            // every page at the end.
            var npOboz = new UslOboz();

            // visMI and landMap pick the map target. Every branch below tests landMap first, so
            // when both are true the land-map form is used and visMI has no effect.
            var visMI = garveRo.MI.CheckMapInfo();

            var landMap = garveRo.MI.GetUseObjectLand();

            // When true, it switches the source-object labels further down to FT_TEXT_ZU_ISX_DEL
            // on the land map. It is also passed as the last SetLabelMap argument on the other two
            // targets.
            var pntDel = false;

            // These are class fields read by the loops below. Clearing them first keeps entries
            // from an earlier call from being drawn again on this sheet.
            _points.Clear();
            _segments.Clear();

            // Both forms are constructed before the branch, but only the one the flags select is
            // configured, filled and shown. frmMap2 exists only in the land-map case and stays
            // null otherwise.
            _formGeomMI frmMap = new _formGeomMI(arrObjSel);
            _formGeom frmMap1 = new _formGeom(arrObjSel);

            // Holds the FT_ style names passed to the land-map form as object and text styles. The
            // other two targets ignore these names and use colours and types instead.
            var objStyle = new ObjectStyle();
            _formGeomOL frmMap2 = null;

            // The setup file path is the first object's FileParent document directory, a
            // backslash, its Id and ".xml". This line and the two form constructors index
            // arrObjSel[0] before the try block, so an empty selection throws to the caller
            // instead of reaching the error message box.
            LabelSetup lblCoordinatSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id + ".xml", true);

            if (landMap)
            {
                // objStyle is filled from the base before the form is constructed, because the
                // form receives objStyle in its constructor. The same object is then read for
                // style names in every loop.
                SetObjectStyleFromBase(objStyle);
                frmMap2 = new _formGeomOL(arrObjSel[0].FileParent.flDir, objStyle);
                frmMap2.Preview = true;
            }
            else if (visMI)
            {
                // Each target is pointed at the same flDir of the first selected object's
                // FileParent. Only this variant switches its grid off and sets MapSize and SXM.
                frmMap._server = arrObjSel[0].FileParent.flDir;
                frmMap.VisibleGrid = false;
                frmMap.MapSize = 4;
                frmMap.SXM = true;
            }
            else
            {
                frmMap1.PathServer = arrObjSel[0].FileParent.flDir;
                // The _formGeom variant is put into preview mode through its map control. The
                // remaining settings for this form are applied just before its dialog is shown.
                frmMap1.mapControl._preview = true;
            }
            try
            {
                //создать списки формальных точек и отрезков

                //поиск привязанных участков в исходных данных
                //загрузка участков из БД
                InitLinksParcel(arrObjSel, false);

                // Runs after InitLinksParcel. The loops below walk _segments, _points, _segmentszu
                // and _dictSrcParcel in the state these two calls leave them, since none of them
                // is filled in this method.
                InitPointsSegmentsMP(true, arrObjSel);

                // Each colour and line type is read from SetupParams by key, with the second
                // argument passed as the default. Source-side (Isx) keys default to black,
                // project-side (Pro) keys to red, and every line type defaults to 1.
                var colIsxZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"), Color.Black);
                var tpIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"), 1);
                var colIsxZu = GetColorFromParam(SetupParams.GetValue("okspIsxZu"), Color.Black);
                var tpIsxZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"), 1);
                var colIsxCzuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"), Color.Black);
                var tpIsxCzuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"), 1);
                var colIsxCzu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"), Color.Black);
                var tpIsxCzu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"), 1);
                var colProZuT = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
                var tpProZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"), 1);
                var colProZu = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
                var tpProZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"), 1);
                var colProCzuT = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
                var tpProCzuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"), 1);
                var colProCzu = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
                var tpProCzu = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"), 1);

                // The KK colour and line type style every segment of _segmentszu, whatever its
                // status.
                var colKK = GetColorFromParam(SetupParams.GetValue("okspKK"), Color.Black);
                var tpKK = GetTypeLineFromParam(SetupParams.GetValue("okscbKK"), 1);

                // These colours are fixed rather than read from settings. They serve the
                // inner-border (type 84) and inner-contour (type 85) cases of both segments and
                // points.
                var colIsxZuD = Color.Black;
                var colIsxZuL = Color.Black;
                var colProZuD = Color.Red;
                var colProZuL = Color.Red;
                var colProZuLc = Color.Blue;
                var colProZuDc = Color.Blue;

                var colProZuDdel = Color.Red;
                var colProZuLdel = Color.Red;

                // For each point case, the okspX key gives the symbol colour, okstX the label
                // colour and okscbX the point type, default 6. Only types 84, 85 and 86 are drawn
                // later, so the configured type matters only when it is one of those.
                var colpointIsxZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT"), Color.Black);
                var colpointIsxZuTd = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT"), Color.Black);
                var colpointIsxZuTs = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT"), 6);
                var colpointIsxZu = GetColorFromParam(SetupParams.GetValue("okspIsxZuP"), Color.Black);
                var colpointIsxZud = GetColorFromParam(SetupParams.GetValue("okstIsxZuP"), Color.Black);
                var colpointIsxZus = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP"), 6);
                var colpointIsxCzuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT"), Color.Black);
                var colpointIsxCzuTd = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT"), Color.Black);
                var colpointIsxCzuTs = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT"), 6);
                var colpointIsxCzu = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP"), Color.Black);
                var colpointIsxCzud = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP"), Color.Black);
                var colpointIsxCzus = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP"), 6);
                var colpointProZuT = GetColorFromParam(SetupParams.GetValue("okspProZuPT"), Color.Black);
                var colpointProZuTd = GetColorFromParam(SetupParams.GetValue("okstProZuPT"), Color.Black);
                var colpointProZuTs = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT"), 6);
                var colpointProZu = GetColorFromParam(SetupParams.GetValue("okspProZuP"), Color.Black);
                var colpointProZud = GetColorFromParam(SetupParams.GetValue("okstProZuP"), Color.Black);
                var colpointProZus = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP"), 6);
                var colpointProCzuT = GetColorFromParam(SetupParams.GetValue("okspProCZuPT"), Color.Black);
                var colpointProCzuTd = GetColorFromParam(SetupParams.GetValue("okstProCZuPT"), Color.Black);
                var colpointProCzuTs = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT"), 6);
                var colpointProCzu = GetColorFromParam(SetupParams.GetValue("okspProCZuP"), Color.Black);
                var colpointProCzud = GetColorFromParam(SetupParams.GetValue("okstProCZuP"), Color.Black);
                var colpointProCzus = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP"), 6);

                //Границы объекта, сформированные из координат поворотных точек

                foreach (var gs in _segments)
                {
                    var txtObj = string.Empty;
                    var objId = String.Empty;

                    // One DocMapObject per segment, each holding a single two-point contour.
                    var dObj = new DocMapObject("", -1, 1);

                    // Every segment uses FT_TEXT_ZU_ISX as the land-map object id, whichever
                    // branch its style comes from.
                    objId = objStyle.FT_TEXT_ZU_ISX;

                    int objTyp;
                    Color colObj;
                    Color colLab;
                    // Bit 0 of segStatus chooses the source branch. Status 3 gives 3 & 1 = 1 and
                    // goes here, while status 2 gives 0 and takes the project branch below. Other
                    // bits play no part in the choice.
                    if (((int)gs.segStatus & 1) == 1)
                    {
                        var contType = geomContourType.ctOut;

                        // The contour is found through the segment's begin point. When no contour
                        // is found, the segment is treated as outer (ctOut) and styled from
                        // settings.
                        var objcont = geomContourItem.GetContourByPoint(gs.segBegPointId, "");
                        if (objcont != null)
                        {
                            contType = objcont.cnTypeContour;
                        }

                        if (contType == geomContourType.ctInnerBorder)
                        {
                            // Inner-border and inner-contour segments get fixed types 84 and 85
                            // and fixed colours, and leave txtObj empty, so the land map receives
                            // an empty style name for them.
                            objTyp = 84;
                            colObj = colIsxZuD;
                            colLab = colIsxZuL;
                            npOboz.SetUseAndColor(UslObozType.uoGrDownIsx, colObj);
                        }
                        else if (contType == geomContourType.ctInnerContour)
                        {
                            objTyp = 85;
                            colObj = colProZuLc;
                            colLab = colProZuDc;
                            npOboz.SetUseAndColor(UslObozType.uoGrUpIsx, colObj);
                        }
                        else
                        {
                            // Outer segments choose a key set by two flags: CZU selects the CZu
                            // keys and Enough the T variant. For example, CZU false with Enough
                            // true uses okspIsxZuT and okscbIsxZuT. Both T cases register
                            // uoGrIsxT, so ZU and CZU segments share one legend entry per variant.
                            if (!gs.CZU)
                            {
                                if (gs.Enough)
                                {
                                    colObj = colIsxZuT;
                                    colLab = colObj;
                                    objTyp = tpIsxZuT;
                                    npOboz.SetUseAndColor(UslObozType.uoGrIsxT, colObj);
                                    txtObj = objStyle.FT_GR_ZU_ISX_T;
                                }
                                else
                                {
                                    colObj = colIsxZu;
                                    colLab = colObj;
                                    objTyp = tpIsxZu;
                                    npOboz.SetUseAndColor(UslObozType.uoGrIsx, colObj);
                                    txtObj = objStyle.FT_GR_ZU_ISX_N;
                                }
                            }
                            else
                            {
                                // The CZU keys have their own colour, line type and land-map style
                                // name but register the same legend kinds as the ZU case above.
                                if (gs.Enough)
                                {
                                    colObj = colIsxCzuT;
                                    colLab = colObj;
                                    objTyp = tpIsxCzuT;
                                    npOboz.SetUseAndColor(UslObozType.uoGrIsxT, colObj);
                                    txtObj = objStyle.FT_GR_CZU_ISX_T;
                                }
                                else
                                {
                                    colObj = colIsxCzu;
                                    colLab = colObj;
                                    objTyp = tpIsxCzu;
                                    npOboz.SetUseAndColor(UslObozType.uoGrIsx, colObj);
                                    txtObj = objStyle.FT_GR_CZU_ISX_N;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch mirrors the source branch with project keys and red
                        // defaults. Inner-border segments use colProZuD and colProZuL, and inner
                        // contours use the red colProZuDdel and colProZuLdel pair.
                        var contType = geomContourType.ctOut;

                        var objcont = geomContourItem.GetContourByPoint(gs.segBegPointId, "");
                        if (objcont != null)
                        {
                            contType = objcont.cnTypeContour;
                        }

                        if (contType == geomContourType.ctInnerBorder)
                        {
                            objTyp = 84;
                            colObj = colProZuD;
                            colLab = colProZuL;
                            npOboz.SetUseAndColor(UslObozType.uoGrDownPro, colObj);
                        }
                        else if (contType == geomContourType.ctInnerContour)
                        {
                            objTyp = 85;
                            colObj = colProZuDdel;
                            colLab = colProZuLdel;
                            npOboz.SetUseAndColor(UslObozType.uoGrUpPro, colObj);
                        }
                        else
                        {
                            // Same two-flag choice as the source branch: CZU picks the CZu keys,
                            // Enough the T variant, with uoGrProT and uoGrPro as legend kinds.
                            if (!gs.CZU)
                            {
                                if (gs.Enough)
                                {
                                    colObj = colProZuT;
                                    colLab = colObj;
                                    objTyp = tpProZuT;
                                    npOboz.SetUseAndColor(UslObozType.uoGrProT, colObj);
                                    txtObj = objStyle.FT_GR_ZU_PRO_T;
                                }
                                else
                                {
                                    colObj = colProZu;
                                    colLab = colObj;
                                    objTyp = tpProZu;
                                    npOboz.SetUseAndColor(UslObozType.uoGrPro, colObj);
                                    txtObj = objStyle.FT_GR_ZU_PRO_N;
                                }
                            }
                            else
                            {
                                if (gs.Enough)
                                {
                                    colObj = colProCzuT;
                                    colLab = colObj;
                                    objTyp = tpProCzuT;
                                    npOboz.SetUseAndColor(UslObozType.uoGrProT, colObj);
                                    txtObj = objStyle.FT_GR_CZU_PRO_T;
                                }
                                else
                                {
                                    colObj = colProCzu;
                                    colLab = colObj;
                                    objTyp = tpProCzu;
                                    npOboz.SetUseAndColor(UslObozType.uoGrPro, colObj);
                                    txtObj = objStyle.FT_GR_CZU_PRO_N;
                                }
                            }
                        }
                    }

                    // ObjContur takes the colour and line type chosen above. The begin point is
                    // added before the end point, so each segment becomes a single line.
                    var cont = new ObjContur(colObj, objTyp);
                    cont.X.Add(gs.BegX);
                    cont.Y.Add(gs.BegY);
                    cont.X.Add(gs.EndX);
                    cont.Y.Add(gs.EndY);

                    dObj.objContur.Add(cont);

                    // The segment goes to exactly one target. The land map takes the raw end
                    // points with the style names, while the other two take dObj in their
                    // objMapData region.
                    if (landMap)
                    {
                        frmMap2.ObjectLand.AddLineObject(txtObj, objId, String.Empty, gs.BegX, gs.BegY, gs.EndX, gs.EndY);
                    }
                    else if (visMI)
                    {
                        frmMap.objMapData.objRegion.Add(dObj);
                    }
                    else
                    {
                        frmMap1.mapControl.objMapData.objRegion.Add(dObj);
                    }
                }

                //Поворотные точки
                foreach (var p in _points)
                {
                    // txtInNumber is the land-map style for a point's number text. Like txtObj, it
                    // is only set by the settings-based branches, never by the contour override.
                    string txtObj = string.Empty, txtInNumber = string.Empty;

                    Color colObj;
                    Color colLab;
                    int objTyp;

                    // The contour found by the point's Id supplies both its kind (cnVidContour)
                    // and its type. With no contour found, the kind defaults to cnOpred and the
                    // type to ctOut, so the override below is skipped.
                    var objcont = geomContourItem.GetContourByPoint(p.Id, "");
                    var contVid = geomContourVid.cnOpred;
                    if (objcont != null)
                        contVid = objcont.cnVidContour;

                    var contType = geomContourType.ctOut;
                    if (objcont != null)
                        contType = objcont.cnTypeContour;

                    // Bit 1 of pntStatus chooses the source branch: status 2 or 3 gives 2 and goes
                    // here, while status 1 gives 0 and takes the project branch. Segments test bit
                    // 0, but points test bit 1.
                    if (((int)p.pntStatus & 2) == 2)
                    {
                        // The settings-based style is chosen first, by CZU and pntEnough, in the
                        // same way as for segments but with the point keys. The T variants
                        // register uoPointIsxT, and the others register uoPointIsx.
                        if (!p.CZU)
                        {
                            if (p.pntEnough)
                            {
                                colObj = colpointIsxZuT;
                                colLab = colpointIsxZuTd;
                                objTyp = colpointIsxZuTs;
                                npOboz.SetUseAndColor(UslObozType.uoPointIsxT, colObj);
                                txtObj = objStyle.FT_PT_ZU_ISX_T;
                                txtInNumber = objStyle.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                colObj = colpointIsxZu;
                                colLab = colpointIsxZud;
                                objTyp = colpointIsxZus;
                                npOboz.SetUseAndColor(UslObozType.uoPointIsx, colObj);
                                txtObj = objStyle.FT_PT_ZU_ISX_N;
                                txtInNumber = objStyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (p.pntEnough)
                            {
                                colObj = colpointIsxCzuT;
                                colLab = colpointIsxCzuTd;
                                objTyp = colpointIsxCzuTs;
                                npOboz.SetUseAndColor(UslObozType.uoPointIsxT, colObj);
                                txtObj = objStyle.FT_PT_CZU_ISX_T;
                                txtInNumber = objStyle.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                colObj = colpointIsxCzu;
                                colLab = colpointIsxCzud;
                                objTyp = colpointIsxCzus;
                                npOboz.SetUseAndColor(UslObozType.uoPointIsx, colObj);
                                txtObj = objStyle.FT_PT_CZU_ISX_N;
                                txtInNumber = objStyle.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }
                        // For a point on a cnContur-kind contour, the type then overrides that
                        // style. Inner border gives 84, inner contour gives 85, and outer gives 86
                        // in black with no legend entry. Any other contour type keeps the
                        // settings-based style.
                        if (contVid == geomContourVid.cnContur)
                        {
                            if (contType == geomContourType.ctInnerBorder)
                            {
                                colObj = colIsxZuD;
                                colLab = colIsxZuL;
                                objTyp = 84;
                                npOboz.SetUseAndColor(UslObozType.uoGrDownIsx, colObj);
                            }
                            if (contType == geomContourType.ctInnerContour)
                            {
                                colObj = colProZuLc;
                                colLab = colProZuDc;
                                objTyp = 85;
                                npOboz.SetUseAndColor(UslObozType.uoGrUpIsx, colObj);
                            }
                            if (contType == geomContourType.ctOut)
                            {
                                colObj = Color.Black;
                                colLab = Color.Black;
                                objTyp = 86;
                            }
                        }
                    }
                    else
                    {
                        // Project points choose their keys the same way, registering uoPointProT
                        // or uoPointPro.
                        if (!p.CZU)
                        {
                            if (p.pntEnough)
                            {
                                colObj = colpointProZuT;
                                colLab = colpointProZuTd;
                                objTyp = colpointProZuTs;
                                npOboz.SetUseAndColor(UslObozType.uoPointProT, colObj);
                                txtObj = objStyle.FT_PT_ZU_PRO_T;
                                txtInNumber = objStyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                colObj = colpointProZu;
                                colLab = colpointProZud;
                                objTyp = colpointProZus;
                                npOboz.SetUseAndColor(UslObozType.uoPointPro, colObj);
                                txtObj = objStyle.FT_PT_ZU_PRO_N;
                                txtInNumber = objStyle.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (p.pntEnough)
                            {
                                colObj = colpointProCzuT;
                                colLab = colpointProCzuTd;
                                objTyp = colpointProCzuTs;
                                npOboz.SetUseAndColor(UslObozType.uoPointProT, colObj);
                                txtObj = objStyle.FT_PT_CZU_PRO_T;
                                txtInNumber = objStyle.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                colObj = colpointProCzu;
                                colLab = colpointProCzud;
                                objTyp = colpointProCzus;
                                npOboz.SetUseAndColor(UslObozType.uoPointPro, colObj);
                                txtObj = objStyle.FT_PT_CZU_PRO_N;
                                txtInNumber = objStyle.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }
                        // Same override for project points: an inner border uses colProZuD and
                        // colProZuL, an inner contour uses the red del pair, and an outer contour
                        // uses type 86 in plain red.
                        if (contVid == geomContourVid.cnContur)
                        {
                            if (contType == geomContourType.ctInnerBorder)
                            {
                                colObj = colProZuD;
                                colLab = colProZuL;
                                objTyp = 84;
                                npOboz.SetUseAndColor(UslObozType.uoGrDownPro, colObj);
                            }
                            if (contType == geomContourType.ctInnerContour)
                            {
                                colObj = colProZuDdel;
                                colLab = colProZuLdel;
                                objTyp = 85;
                                npOboz.SetUseAndColor(UslObozType.uoGrUpPro, colObj);
                            }
                            if (contType == geomContourType.ctOut)
                            {
                                colObj = Color.Red;
                                colLab = Color.Red;
                                objTyp = 86;
                            }
                        }
                    }

                    // The DocMapObject type is the final objTyp, after any contour override.
                    var dObj = new DocMapObject(string.Empty, -1, objTyp);

                    // Only types 84, 85 and 86 are drawn. A point keeps its okscb type (default 6)
                    // unless the contour override applies, so with default settings only points on
                    // cnContur contours of the three handled types reach any map.
                    if (objTyp == 84 || objTyp == 85 || objTyp == 86)
                    {
                        // The point's radius goes on dObj. Its single contour holds the point and
                        // receives both the symbol colour and the label colour.
                        dObj.Radius = p.pntRadius;
                        var cont = new ObjContur(colObj, 2, colLab, p);
                        cont.X.Add(p.pntX);
                        cont.Y.Add(p.pntY);
                        // ID starts at -1. The constructor's name stays unless the test below
                        // replaces both.
                        dObj.ID = -1;
                        // pntNum is used only as the land map's point label.
                        var objName = p.pntNum;

                        // In C#, == binds tighter than &, so this reads as pntIsDel & (bit 1 set).
                        // With pntIsDel true and status 2, the test fails and ID stays -1. With
                        // pntIsDel false, or with status 1, the name is cleared and ID becomes the
                        // point's Id.
                        if (!(p.pntIsDel & ((int)p.pntStatus & 2) == 2))
                        {
                            dObj.Name = "";
                            dObj.ID = (int)p.Id;
                        }
                        cont.Color = colObj;
                        cont.ColorLabel = colLab;
                        dObj.objContur.Add(cont);

                        // The land map gets the style names, the number style and pntNum. The
                        // other targets add dObj to their objMapPoint region rather than
                        // objMapData.
                        if (landMap)
                            frmMap2.ObjectLand.AddPointObject(txtObj, txtInNumber, objName, p.pntX, p.pntY);
                        else if (visMI)
                        {
                            frmMap.objMapPoint.objRegion.Add(dObj);
                        }
                        else
                            frmMap1.mapControl.objMapPoint.objRegion.Add(dObj);
                    }
                }

                //Границы ЗУ

                foreach (var gs in _segmentszu)
                {
                    var txtObj = string.Empty;
                    var objId = String.Empty;

                    var dObj = new DocMapObject("", -1, 1);

                    // These segments always use FT_TEXT_ZU_ISX and FT_GR_ZU_ISX_T on the land map.
                    // No legend entry is registered for them.
                    objId = objStyle.FT_TEXT_ZU_ISX;

                    // Status, CZU and Enough are not consulted here: every _segmentszu segment
                    // gets the KK colour and line type.
                    var colObj = colKK;
                    var colLab = colObj;
                    var tpObj = tpKK;

                    txtObj = objStyle.FT_GR_ZU_ISX_T;

                    var cont = new ObjContur(colObj, tpObj);
                    cont.X.Add(gs.BegX);
                    cont.Y.Add(gs.BegY);
                    cont.X.Add(gs.EndX);
                    cont.Y.Add(gs.EndY);

                    dObj.objContur.Add(cont);

                    if (landMap)
                    {
                        frmMap2.ObjectLand.AddLineObject(txtObj, objId, String.Empty, gs.BegX, gs.BegY, gs.EndX, gs.EndY);
                    }
                    else if (visMI)
                    {
                        frmMap.objMapData.objRegion.Add(dObj);
                    }
                    else
                    {
                        frmMap1.mapControl.objMapData.objRegion.Add(dObj);
                    }
                }

                // Labels each selected building and its parts. FindFromSource looks the building
                // up among the _dictSrcParcel values. Its result, the docNull flag and the match
                // findObj decide what is labelled and in which style.
                foreach (var obj in arrObjSel)
                {
                    #region FT_TEXT_ZU_ISX

                    bool docNull;
                    ALLObjectInfoItem findObj;
                    // With no match, the building number from GetKN1 goes at the building centre,
                    // but only when geomPointItem returns at least one point for it. docNull false
                    // gives the project style (okstKNZUP, red, uoOKSPro), and docNull true gives
                    // the source style (okstKNZU, black, uoOKSIsx).
                    if (!FindFromSource(obj, _dictSrcParcel.Values, out docNull, out findObj))
                    {
                        var x = obj.CenterX;
                        var y = obj.CenterY;

                        if (geomPointItem.GetObjectPoints(obj.Id, true).Length > 0)
                        {
                            if (!docNull)
                            {
                                npOboz.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                if (landMap)
                                    frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO, GetKN1(obj.oksVellenixlNumber), x, y);
                                else if (visMI)
                                {
                                    // The _formGeomMI target takes the text, colour, position and
                                    // the deleted flag. The _formGeom call below also takes a
                                    // leading number: the negated object Id for object labels, and
                                    // int.MinValue for contour labels.
                                    frmMap.SetLabelMap(GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), x, y, false);
                                }
                                else
                                    frmMap1.mapControl.SetLabelMap(-obj.Id, GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), x, y, false);
                            }
                            else
                            {
                                npOboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (landMap)
                                    frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX, GetKN1(obj.oksVellenixlNumber), x, y);
                                else if (visMI)
                                {
                                    frmMap.SetLabelMap(GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), x, y, false);
                                }
                                else
                                    frmMap1.mapControl.SetLabelMap(-obj.Id, GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), x, y, false);
                            }


                            // Contour numbers are labelled only when the building has more than
                            // one contour. A single-contour building is labelled by its vellenixl
                            // number alone.
                            var contList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cnOKS, GetKN1(obj.oksVellenixlNumber));
                            if (contList.Length > 1)
                            {
                                // cnNumberView1 receives the contour count, so with three contours
                                // each label is built from that contour and the value 3.
                                foreach (var oc in contList)
                                {
                                    if (!docNull)
                                    {
                                        npOboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));

                                        if (landMap)
                                            frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO, oc.cnNumberView1(contList.Length), oc.CenterX, oc.CenterY);
                                        else if (visMI)
                                        {
                                            frmMap.SetLabelMap(oc.cnNumberView1(contList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), oc.CenterX, oc.CenterY, false);
                                        }
                                        else
                                            frmMap1.mapControl.SetLabelMap(int.MinValue, oc.cnNumberView1(contList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), oc.CenterX, oc.CenterY, false);
                                    }
                                    else
                                    {
                                        npOboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));

                                        if (landMap)
                                            frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX, oc.cnNumberView1(contList.Length), oc.CenterX, oc.CenterY);
                                        else if (visMI)
                                        {
                                            frmMap.SetLabelMap(oc.cnNumberView1(contList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), oc.CenterX, oc.CenterY, false);
                                        }
                                        else
                                            frmMap1.mapControl.SetLabelMap(int.MinValue, oc.cnNumberView1(contList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), oc.CenterX, oc.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a match, the building number itself is not labelled here, and no
                        // point check is made. Only contours whose cnNumberRecord is absent from
                        // the matched object's contour list are labelled, and only when the
                        // building has more than one contour.
                        var contList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cnOKS, GetKN1(obj.oksVellenixlNumber));
                        var contListItem =
                            geomContourItem.GetContourList(findObj.Id, geomContourTypeObject.cnOKS, GetKN1(findObj.oksVellenixlNumber));
                        if (contList.Length > 1)
                        {
                            foreach (var oc in contList)
                            {
                                var findcont = false;
                                // The scan does not stop at the first hit; findcont only records
                                // whether any record number matched. For example, contours 1, 2
                                // and 3 against matched contours 1 and 2 label contour 3 alone.
                                foreach (var oci in contListItem)
                                {
                                    if (oc.cnNumberRecord == oci.cnNumberRecord)
                                        findcont = true;
                                }

                                if (!findcont)
                                {
                                    // docNull picks the style for the unmatched contours just as
                                    // for the unmatched building: project style when false, source
                                    // style when true.
                                    if (!docNull)
                                    {
                                        npOboz.SetUseAndColor(UslObozType.uoContOKSPro,
                                            GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));

                                        if (landMap)
                                            frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO, oc.cnNumberView1(contList.Length),
                                                oc.CenterX, oc.CenterY);
                                        else if (visMI)
                                        {
                                            frmMap.SetLabelMap(oc.cnNumberView1(contList.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red),
                                                oc.CenterX, oc.CenterY, false);
                                        }
                                        else
                                            frmMap1.mapControl.SetLabelMap(int.MinValue, oc.cnNumberView1(contList.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red),
                                                oc.CenterX, oc.CenterY, false);
                                    }
                                    else
                                    {
                                        npOboz.SetUseAndColor(UslObozType.uoContOKSIsx,
                                            GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));

                                        if (landMap)
                                            frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX, oc.cnNumberView1(contList.Length),
                                                oc.CenterX, oc.CenterY);
                                        else if (visMI)
                                        {
                                            frmMap.SetLabelMap(oc.cnNumberView1(contList.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black),
                                                oc.CenterX, oc.CenterY, false);
                                        }
                                        else
                                            frmMap1.mapControl.SetLabelMap(int.MinValue, oc.cnNumberView1(contList.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black),
                                                oc.CenterX, oc.CenterY, false);
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region FT_TEXT_CZU

                    // Parts are handled for every building, matched or not. A part is labelled
                    // when FindPartFromSource returns false and geomPointItem finds points for it.
                    // findCZU from that call picks the project style (false) or the source style
                    // (true).
                    foreach (var p in obj.GetPartList())
                    {
                        var findCZU = false;
                        if (!FindPartFromSource(p, _dictSrcParcel.Values, out findCZU))
                        {
                            //Координаты ХР
                            if (geomPointItem.GetObjectPartPoints(p.Id, true).Length > 0)
                            {
                                if (!findCZU)
                                {
                                    npOboz.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red));
                                    // Part labels go to the land map, the MapInfo map or the
                                    // geometry form's map control.
                                    if (landMap)
                                        frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO, GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, p.CenterX, p.CenterY);
                                    else if (visMI)
                                    {
                                        // A part label is the building's vellenixl number, a slash
                                        // and the part record number, for example "KN/3".
                                        frmMap.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red), p.CenterX, p.CenterY, false);
                                    }
                                    else
                                        frmMap1.mapControl.SetLabelMap(-p.Id, GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP"), Color.Red), p.CenterX, p.CenterY, false);
                                }
                                else
                                {
                                    // The source-style part label uses okstKNCZU, black by
                                    // default, and the uoCOKSIsx legend kind.
                                    npOboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black));
                                    if (landMap)
                                        frmMap2.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX, GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, p.CenterX, p.CenterY);
                                    else if (visMI)
                                    {
                                        frmMap.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), p.CenterX, p.CenterY, false);
                                    }
                                    else
                                        frmMap1.mapControl.SetLabelMap(-p.Id, GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), p.CenterX, p.CenterY, false);
                                }
                            }
                        }
                    }

                    #endregion

                }


                // Every object in _dictSrcParcel is labelled in the source style. Its number goes
                // at its centre when it has points, each contour is labelled when it has more than
                // one, and each part with points is labelled. This happens whether or not a
                // selected building matched it.
                foreach (var obj in _dictSrcParcel.Values)
                {
                    var x = obj.CenterX;
                    var y = obj.CenterY;

                    if (geomPointItem.GetObjectPoints(obj.Id, true).Length > 0)
                    {
                        npOboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                        if (landMap)
                        {
                            // The land map switches to the deleted text style when pntDel is true.
                            // The other targets receive pntDel directly as their last argument.
                            var objId = pntDel ? objStyle.FT_TEXT_ZU_ISX_DEL : objStyle.FT_TEXT_ZU_ISX;
                            frmMap2.ObjectLand.AddTextObject(objId, GetKN1(obj.oksVellenixlNumber), x, y);
                        }
                        else if (visMI)
                        {
                            frmMap.SetLabelMap(GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), x, y, pntDel);
                        }
                        else
                            frmMap1.mapControl.SetLabelMap(-obj.Id, GetKN1(obj.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), x, y, pntDel);

                        var contList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cnOKS, GetKN1(obj.oksVellenixlNumber));
                        if (contList.Length > 1)
                        {
                            foreach (var oc in contList)
                            {
                                npOboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));

                                if (landMap)
                                {
                                    var objId = pntDel ? objStyle.FT_TEXT_ZU_ISX_DEL : objStyle.FT_TEXT_ZU_ISX;
                                    frmMap2.ObjectLand.AddTextObject(objId, oc.cnNumberView1(contList.Length), oc.CenterX, oc.CenterY);
                                }
                                else if (visMI)
                                {
                                    frmMap.SetLabelMap(oc.cnNumberView1(contList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), oc.CenterX, oc.CenterY, pntDel);
                                }
                                else
                                    frmMap1.mapControl.SetLabelMap(int.MinValue, oc.cnNumberView1(contList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), oc.CenterX, oc.CenterY, pntDel);
                            }
                        }
                    }

                    // Part labels here are built as in the selected-building loop, the owning
                    // number from GetKN1, a slash and the part record number, but with no
                    // FindPartFromSource check.
                    foreach (var p in obj.GetPartList())
                    {
                        //Координаты ХР
                        if (geomPointItem.GetObjectPartPoints(p.Id, true).Length > 0)
                        {
                            npOboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black));
                            if (landMap)
                                frmMap2.ObjectLand.AddTextObject(pntDel ? objStyle.FT_TEXT_ZU_ISX_DEL : objStyle.FT_TEXT_ZU_ISX, GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, p.CenterX, p.CenterY);
                            else if (visMI)
                            {
                                frmMap.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), p.CenterX, p.CenterY, pntDel);
                            }
                            else
                                frmMap1.mapControl.SetLabelMap(-p.Id, GetKN1(obj.oksVellenixlNumber) + "/" + p.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU"), Color.Black), p.CenterX, p.CenterY, pntDel);
                        }
                    }
                }

                //добавление текстовых объектов для ЗУ
                var dtZul = new List<ALLParcelInfoItem>();
                // Parcels are collected from all selected buildings and kept once per vellenixl
                // number. A parcel shared by two buildings is therefore labelled only once. The
                // first occurrence wins.
                foreach (var obj in arrObjSel)
                {
                    var dt = obj.GetParcelList();
                    foreach (var objli in dt)
                    {
                        // This is a linear scan over the parcels collected so far, compared by
                        // zuVellenixlNumber only, so two parcels with different Ids but the same
                        // number count as one. For example, building A with N1 and N2 and building
                        // B with N2 and N3 give N1, N2, N3.
                        var fin = false;
                        foreach (var finZul in dtZul)
                        {
                            if (finZul.zuVellenixlNumber == objli.zuVellenixlNumber)
                                fin = true;
                        }
                        if (!fin)
                            dtZul.Add(objli);
                    }
                }

                foreach (var obj in dtZul)
                {
                    var x = obj.CenterX;
                    var y = obj.CenterY;

                    // A parcel is labelled with its raw zuVellenixlNumber, without GetKN1, in the
                    // source style and only when geomPointItem finds points for it.
                    if (geomPointItem.GetParcelPoints(obj.Id, true).Length > 0)
                    {
                        npOboz.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                        if (landMap)
                        {
                            var objId = objStyle.FT_TEXT_ZU_ISX;
                            frmMap2.ObjectLand.AddTextObject(objId, obj.zuVellenixlNumber, x, y);
                        }
                        else if (visMI)
                        {
                            frmMap.SetLabelMap(obj.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), x, y, false);
                        }
                        else
                            frmMap1.mapControl.SetLabelMap(-obj.Id, obj.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), x, y, false);

                        // Parcel contours use geomContourTypeObject.cnZU and cnNumberViewParcel.
                        // Their labels register no legend entry of their own.
                        var contList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cnZU, obj.zuVellenixlNumber);

                        if (contList.Length > 1)
                        {
                            foreach (var oc in contList)
                            {
                                if (landMap)
                                {
                                    var objId = objStyle.FT_TEXT_ZU_ISX;
                                    frmMap2.ObjectLand.AddTextObject(objId, oc.cnNumberViewParcel, oc.CenterX, oc.CenterY);
                                }
                                else if (visMI)
                                {
                                    frmMap.SetLabelMap(oc.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), oc.CenterX, oc.CenterY, false);
                                }
                                else
                                    frmMap1.mapControl.SetLabelMap(int.MinValue, oc.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), oc.CenterX, oc.CenterY, false);
                            }

                        }
                    }
                }

                // The sheet number text: FistPageNum 5 gives "5", and 0 gives an empty string.
                string txtPrILStr = FistPageNum != 0 ? FistPageNum.ToString() : "";

                if (landMap)
                {
                    frmMap2.Text = "Настройка печати - Схема расположения здания";
                    frmMap2.PrintUO = _mp.UO;
                    // Pages are written only when the dialog ends with OK. Any other result falls
                    // through to return false.
                    if (frmMap2.ShowDialog() == DialogResult.OK)
                    {
                        var frmt = frmMap2.ReturnMap.Format;
                        var cnt = 0;
                        // mb passes markbeg to the first page only and is then cleared. markend
                        // and last go unchanged to every page. The next-to-last argument is true
                        // only for the final file. With index 2 and three files, the pages are
                        // named SXEMA2_1, SXEMA2_2 and SXEMA2_3.
                        var mb = markbeg;
                        foreach (var fn in frmMap2.ReturnMap.File)
                        {
                            cnt++;
                            // The land-map variant uses one scale for all pages, the form's
                            // MapScale converted to a string.
                            DOCX_GeoBuildingPlan_NMP1(document, frmt, frmMap2.PathMapLocal, fn, txtPrILStr,
                                NumPage.ToString(), Convert.ToString(frmMap2.MapScale), dir, "SXEMA" + index + "_" + cnt,
                                npOboz, frmMap2.ReturnMap.File.Count > 1, cnt, _mp.UO, mb, markend, last, frmMap2.ReturnMap.File.Count == cnt, eonnum);
                            mb = false;
                        }

                        // Returns true once the dialog is confirmed, even if it returned no files
                        // and no page was written.
                        return true;
                    }

                }
                else if (visMI)
                {
                    // This variant takes the page format from FormatSize and gets a fresh
                    // ImageMapFile before the dialog, so the files written are the ones this
                    // dialog returns.
                    frmMap.FormatEdit = true;
                    frmMap.Text = "Настройка печати - Схема расположения здания";
                    frmMap.PrintUO = _mp.UO;
                    frmMap.ReturnMap = new ImageMapFile();
                    int cnt = 0;

                    if (frmMap.ShowDialog() == DialogResult.OK)
                    {
                        var frmt = frmMap.FormatSize;
                        cnt = 0;
                        var mb = markbeg;
                        foreach (var fn in frmMap.ReturnMap.File)
                        {
                            cnt++;
                            // The scale comes per file from ReturnMap.Scale at cnt - 1, so file 1
                            // uses Scale[0]. Scale must hold at least as many entries as File,
                            // otherwise the index throws and the catch block reports it.
                            DOCX_GeoBuildingPlan_NMP1(document, frmt, frmMap.KDMapInfo.PathMapLocal, fn, txtPrILStr,
                                NumPage.ToString(), frmMap.ReturnMap.Scale[cnt - 1], dir, "SXEMA" + index + "_" + cnt,
                                npOboz, frmMap.ReturnMap.File.Count > 1, cnt, _mp.UO, mb, markend, last, frmMap.ReturnMap.File.Count == cnt, eonnum);
                            mb = false;
                        }

                        return true;
                    }
                }
                else
                {
                    frmMap1.Text = "Настройка печати - Схема расположения здания";
                    frmMap1.mapControl.HTML = false;
                    // Only this variant receives the label setup read from the first object's XML
                    // file.
                    frmMap1.mapControl.LSetup = lblCoordinatSetup;
                    frmMap1.mapControl.ReturnMap = new ImageMapFile();
                    frmMap1.mapControl.PrintUO = _mp.UO;

                    // objectId is set only for a single selected building. With several, it is
                    // left as the form has it.
                    if (arrObjSel.Length == 1)
                        frmMap1.mapControl.objectId = arrObjSel[0].Id;

                    if (frmMap1.ShowDialog() == DialogResult.OK)
                    {
                        var frmt = frmMap1.mapControl.ReturnMap.Format;
                        var cnt = 0;
                        var mb = markbeg;
                        foreach (var fn in frmMap1.mapControl.ReturnMap.File)
                        {
                            cnt++;
                            // The format comes from the map control's ReturnMap, while the scale
                            // and local map path come from the form itself.
                            DOCX_GeoBuildingPlan_NMP1(document, frmt, frmMap1.PathMapLocal, fn, txtPrILStr,
                                NumPage.ToString(), Convert.ToString(frmMap1.MapScale), dir, "SXEMA" + index + "_" + cnt,
                                npOboz, frmMap1.mapControl.ReturnMap.File.Count > 1, cnt, _mp.UO, mb, markend, last, frmMap1.mapControl.ReturnMap.File.Count == cnt, eonnum);
                            mb = false;
                        }

                        return true;
                    }
                }

                // Reached when the chosen dialog is not confirmed with OK.
                return false;


            }
            catch (Exception ex)
            {
                // Any exception inside the try, from drawing or from page writing, is shown in a
                // message box and turns into false.
                MessageBox.Show(@"Ошибка при выводе схемы расположения." + Environment.NewLine + ex.Message, @"Внимание!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every exit from the try: frmMap is disposed, then a garbage collection
                // is forced.
                if (frmMap != null)
                    frmMap.Dispose();
                GC.Collect();
            }
        }

    }
}
