/*
 * Builds a building-contour drawing for the selected objects and inserts the printed images into a
 * DocX document. DOCX_PrintPlanDataMP picks one of two map forms from the result of
 * MI.CheckMapInfo. It fills that form with styled segments, point markers and number labels read
 * from the shared _points, _segments and _dictSrcParcel collections, and records every style it
 * draws in a UslOboz legend object. After the user confirms the print dialog, each map image the
 * form returns is passed, with its scale and a generated name, to DOCX_GeoBuildingPlan_NMP2. The
 * form fields KDFormDocMapG and KDFormDocMapVG are shared state, and they are disposed and cleared
 * on every exit from the try block.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml.Linq;
using System.Drawing;
using Microsoft.VisualBasic;
using kiCommonType;
using aldeLia;
using garveRo;
using Novacode;
#endregion

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Returns true when the user confirms the print dialog and each returned map image has
        /// been passed to DOCX_GeoBuildingPlan_NMP2. Returns false when the dialog is cancelled or
        /// when an exception inside the try block is reported in a message box.
        /// </summary>
        public bool DOCX_PrintPlanDataMP(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, int NumPage
                    , string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool tsheme = _mp.AllSrc;
            // uo collects each drawing style actually used, through SetUseAndColor, and the same
            // instance goes with every image to DOCX_GeoBuildingPlan_NMP2, so the printing step
            // receives the set of styles used on this drawing.
            UslOboz uo = new UslOboz();
            // isDel is not changed anywhere in this method, so every source-parcel label drawn in
            // the last loop gets false as its final argument.
            bool isDel = false;
            // Both shared collections are emptied so that nothing from an earlier drawing carries
            // over; the segment and point loops below read them again after the initialisation
            // calls at the start of the try block.
            _points.Clear();
            _segments.Clear();
            // gg chooses the form for the whole call: true uses _formGeomMI and its direct
            // methods, false uses _formGeom and its mapControl. The same choice is repeated at
            // every drawing, labelling and printing step below.
            bool gg = MI.CheckMapInfo();
            // The label settings path is the document directory of the first selected object's
            // parent, a backslash, and that parent's Id with .xml added, so Id 15 gives 15.xml. An
            // empty arrObjSel throws here, before the try block, so neither the message box nor
            // the clean-up in finally runs. Only the _formGeom branch uses these settings.
            LabelSetup _lblSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + ((ALLBaseInfoItem)(arrObjSel[0].FileParent)).Id.ToString() + ".xml", true);
            if (gg)
            {
                // In this branch a new form is built on every call. It gets the selection and the
                // server directory of the first object's parent, with the grid hidden and MapSize
                // set to 4.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {

                // A new _formGeom is built unless one already exists and _mp.Tabl11 is set. The
                // new form gets the selection and the server directory of the first object's
                // parent, and its map control is put into preview mode.
                if (KDFormDocMapVG == null || !_mp.Tabl11)
                {
                    KDFormDocMapVG = new _formGeom(arrObjSel) { PathServer = arrObjSel[0].FileParent.flDir };
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                {
                    // Exist marks the existing form as reused. The finally block below clears this
                    // field on every exit, so this branch is reached only if KDFormDocMapVG is
                    // assigned again before the next call.
                    KDFormDocMapVG.Exist = true;
                }
            }
            try
            {
                // These two calls run before any drawing. The loops below read _segments, _points
                // and _dictSrcParcel, so all drawing has to come after them.
                InitLinksParcel(arrObjSel, false);
                this.InitPointsSegmentsMP(true, arrObjSel);
                #region Настройки формирования чертежа
                // Each line style is a color and a line type read from SetupParams by key. The
                // second argument is the fallback handed to GetColorFromParam or
                // GetTypeLineFromParam: black for the Isx group, red for the Pro group, and line
                // type 1 for both. Within each group the ZuT, Zu, CZuT and CZu variants are chosen
                // per segment by seg.CZU and seg.Enough.
                Color colIsxZuT = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                int typeIsxZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color colIsxZu = this.GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int typeIsxZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);
                Color colIsxCZuT = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int typeIsxCZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color colIsxCZu = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int typeIsxCZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                Color colProZuT = this.GetColorFromParam(SetupParams.GetValue("okspProZuT", true),Color.Red);
                int typeProZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true),1);
                Color colProZu = this.GetColorFromParam(SetupParams.GetValue("okspProZu", true),Color.Red);
                int typeProZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true),1);
                Color colProCZuT = this.GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int typeProCZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color colProCZu = this.GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int typeProCZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);
                // Styles for ctDown and ctUp contours are fixed here and not read from settings.
                // For a Pro ctUp contour the label is black while the line is red.
                Color colGrdownIsx = Color.Black;
                Color colLGrdownIsx = Color.Black;
                Color colGrdownPro = Color.Red;
                Color colLGrdownPro = Color.Red;
                Color colGruponIsx = Color.Blue;
                Color colLGruponIsx = Color.Blue;
                Color colGruponPro = Color.Red;
                Color colLGruponPro = Color.Black;


                #endregion

                #region Формирование "структуры" чертежа
                // линии
                foreach (geomSegmentItem seg in _segments)
                {
                    // Each segment becomes its own DocMapObject holding a single two-vertex
                    // contour.
                    DocMapObject obj = new DocMapObject(string.Empty, -1, 1);
                    Color col;
                    Color colLabel;
                    int typeLine;
                    // Only the sgIsx bit of segStatus is tested. A segment with that bit set takes
                    // the Isx styles, and every other segment, whatever its other bits, takes the
                    // Pro styles.
                    if ((seg.segStatus & geomSegmentStatus.sgIsx) == geomSegmentStatus.sgIsx)
                    {
                        // The contour type comes from the contour that holds the segment's start
                        // point; the end point is not looked up. When no contour is found, the
                        // segment is treated as ctMain.
                        geomContourItem _ctrItem = geomContourItem.GetContourByPoint(seg.segBegPointId,"");
                        geomContourType _cntType = geomContourType.ctMain;
                        if (null != _ctrItem) _cntType = _ctrItem.cnTypeContour;

                        // ctDown and ctUp override the configured styles with line types 84 and 85
                        // and the fixed colors above. Any other contour type falls through to the
                        // CZU and Enough choice.
                        if (_cntType == geomContourType.ctDown) 
                        {
                            typeLine = 84;
                            col = colGrdownIsx;
                            colLabel = colLGrdownIsx;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, col);
                        }
                        else if (_cntType == geomContourType.ctUp)
                        {
                            typeLine = 85 ;
                            col = colGruponIsx;
                            colLabel = colLGruponIsx;
                            uo.SetUseAndColor(UslObozType.uoGrUpIsx, col);
                        }
                        else if (!seg.CZU)
                        {
                            // Enough picks the T variant. ZuT and CZuT both register under the
                            // legend key uoGrIsxT, and Zu and CZu both register under uoGrIsx, so
                            // each pair shares one legend entry.
                            if (seg.Enough)
                            {
                                col = colIsxZuT;
                                colLabel = col;
                                typeLine = typeIsxZuT;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, col);
                            }
                            else
                            {
                                col = colIsxZu;
                                colLabel = col;
                                typeLine = typeIsxZu;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, col);
                            }
                        }
                        else
                        {
                            if (seg.Enough)
                            {
                                col = colIsxCZuT;
                                colLabel = col;
                                typeLine = typeIsxCZuT;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, col);
                            }
                            else
                            {
                                col = colIsxCZu;
                                colLabel = col;
                                typeLine = typeIsxCZu;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, col);
                            }
                        }
                    }
                    else
                    {
                        // The Pro branch makes the same choices as the Isx branch, using the Pro
                        // colors, line types and legend keys.
                        geomContourItem _ctrItem = geomContourItem.GetContourByPoint(seg.segBegPointId,"");
                        geomContourType _cntType = geomContourType.ctMain;
                        if (null != _ctrItem) _cntType = _ctrItem.cnTypeContour;

                        if (_cntType == geomContourType.ctDown)
                        {
                            typeLine = 84;
                            col = colGrdownPro;
                            colLabel = colLGrdownPro;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, col);
                        }
                        else if (_cntType == geomContourType.ctUp)
                        {
                            typeLine = 85;
                            col = colGruponPro;
                            colLabel = colLGruponPro;
                            uo.SetUseAndColor(UslObozType.uoGrUpPro, col);
                        }
                        else if (!seg.CZU)
                        {
                            if (seg.Enough)
                            {
                                col = colProZuT;
                                colLabel = col;
                                typeLine = typeProZuT;
                                uo.SetUseAndColor(UslObozType.uoGrProT, col);
                            }
                            else
                            {
                                col = colProZu;
                                colLabel = col;
                                typeLine = typeProZu;
                                uo.SetUseAndColor(UslObozType.uoGrPro, col);
                            }
                        }
                        else
                        {
                            if (seg.Enough)
                            {
                                col = colProCZuT;
                                colLabel = col;
                                typeLine = typeProCZuT;
                                uo.SetUseAndColor(UslObozType.uoGrProT, col);
                            }
                            else
                            {
                                col = colProCZu;
                                colLabel = col;
                                typeLine = typeProCZu;
                                uo.SetUseAndColor(UslObozType.uoGrPro, col);
                            }
                        }
                    }
                    // The line keeps the chosen color and line type. colLabel is used only for the
                    // length label placed below.
                    ObjContur ctx = new ObjContur(col, typeLine);
                    ctx.X.Add(seg.BegX); ctx.Y.Add(seg.BegY);
                    ctx.X.Add(seg.EndX); ctx.Y.Add(seg.EndY);
                    obj.objContur.Add(ctx);
                    if (gg)
                    {
                        // The label is the Euclidean length with at most two decimals, placed at
                        // the segment midpoint. A segment from (0,0) to (3,4) is labelled 5 at
                        // (1.5, 2), and a length of exactly 1.5 is labelled 1.5.
                        string llen = (Math.Sqrt((((seg.BegX - seg.EndX) * (seg.BegX - seg.EndX)) + ((seg.BegY - seg.EndY) * (seg.BegY - seg.EndY))))).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(obj);
                        KDFormDocMapG.SetLabelPromer(llen, colLabel, (seg.BegX + seg.EndX) / 2d, (seg.BegY + seg.EndY) / 2d, false);
                    }
                    else
                    {
                        // This gives the same length text and midpoint as the other branch, but
                        // the segment and its label go to the mapControl of the _formGeom form.
                        string llen = (Math.Sqrt((((seg.BegX - seg.EndX) * (seg.BegX - seg.EndX)) + ((seg.BegY - seg.EndY) * (seg.BegY - seg.EndY))))).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(obj);
                        KDFormDocMapVG.mapControl.SetLabelPromer(llen, colLabel, (seg.BegX + seg.EndX) / 2d, (seg.BegY + seg.EndY) / 2d, false);
                    }
                }

                // Each point style uses three settings: marker color (oksp…P), label color
                // (okst…P) and marker type (okscb…P, default 6). All the color fallbacks are
                // black, the Pro ones included, unlike the red fallbacks of the Pro line styles.
                Color typePointIsxZuT = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                Color stipAreaIsxZuT = this.GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int typePointIsxZuT1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);
                Color typePointIsxZu = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color stipAreaIsxZu = this.GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int typePointIsxZu1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);
                Color typePointIsxCZuT = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color stipAreaIsxCZuT = this.GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int typePointIsxCZuT1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);
                Color typePointIsxCZu = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color stipAreaIsxCZu = this.GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int typePointIsxCZu1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color typePointProZuT = this.GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color stipAreaProZuT = this.GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int typePointProZuT1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);
                Color typePointProZu = this.GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color stipAreaProZu = this.GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int typePointProZu1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);
                Color typePointProCZuT = this.GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color stipAreaProCZuT = this.GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int typePointProCZuT1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);
                Color typePointProCZu = this.GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color stipAreaProCZu = this.GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int typePointProCZu1 = this.GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);

                // точки
                foreach (geomPointItem pnt in _points)
                {
                    // col, colLabel and typePointMark come from the settings chosen below.
                    // colLBorder stays black unless the point's contour has the cnContur view.
                    Color col, colLabel;
                    Color colLBorder = Color.Black;
                    Color colLFill = Color.Black;
                    int typePointMark, typePoint;
                    // View and type both come from the contour that holds the point. With no
                    // contour, the point is treated as a cnBorder view of type ctMain, so the
                    // marker override below never applies to it.
                    geomContourItem _ctrItem = geomContourItem.GetContourByPoint(pnt.Id,"");
                    geomContourVid _cntVid = geomContourVid.cnBorder;
                    if (null != _ctrItem) _cntVid = _ctrItem.cnVidContour;
                    geomContourType _cntType = geomContourType.ctMain;
                    if (null != _ctrItem) _cntType = _ctrItem.cnTypeContour;

                    // Only the pnIsx bit decides the group. Inside each group, CZU picks the CZu
                    // settings over the Zu ones, and pntEnough picks the T variant.
                    if ((pnt.pntStatus & geomPointStatus.pnIsx) == geomPointStatus.pnIsx)
                    {
                        if (!pnt.CZU)
                        {
                            // The T variants of Zu and CZu share the legend key uoPointIsxT; the
                            // other two variants share uoPointIsx.
                            if (pnt.pntEnough)
                            {
                                col = typePointIsxZuT;
                                colLabel = stipAreaIsxZuT;
                                typePointMark = typePointIsxZuT1;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, col);
                            }
                            else 
                            {
                                col = typePointIsxZu;
                                colLabel = stipAreaIsxZu;
                                typePointMark = typePointIsxZu1;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, col);
                            }
                        }
                        else
                        {
                            if (pnt.pntEnough)
                            {
                                col = typePointIsxCZuT;
                                colLabel = stipAreaIsxCZuT;
                                typePointMark = typePointIsxCZuT1;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, col);
                            }
                            else 
                            {
                                col = typePointIsxCZu;
                                colLabel = stipAreaIsxCZu;
                                typePointMark = typePointIsxCZu1;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, col);
                            }
                        }
                        // typePoint keeps the configured marker type, because typePointMark may be
                        // replaced just below with 84, 85 or 86.
                        typePoint = typePointMark;
                        // Only points whose contour view is cnContur get a fixed marker: 84 for
                        // ctDown, 85 for ctUp and 86 for ctMain. ctMain uses black here and adds
                        // no legend entry.
                        if (_cntVid == geomContourVid.cnContur)
                        {
                            if (_cntType == geomContourType.ctDown)
                            {
                                colLBorder = colGrdownIsx;
                                colLFill = colLGrdownIsx;
                                typePointMark = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, colLBorder);
                            }
                            if (_cntType == geomContourType.ctUp)
                            {
                                colLBorder = colGruponIsx;
                                colLFill = colLGruponIsx;
                                typePointMark = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, colLBorder);
                            }
                            if (_cntType == geomContourType.ctMain)
                            {
                                colLBorder = Color.Black;
                                colLFill = Color.Black;
                                typePointMark = 86;
                            }
                        }
                    }
                    else
                    {
                        if (!pnt.CZU)
                        {
                            if (pnt.pntEnough)
                            {
                                col = typePointProZuT;
                                colLabel = stipAreaProZuT;
                                typePointMark = typePointProZuT1;
                                uo.SetUseAndColor(UslObozType.uoPointProT, col);
                            }
                            else 
                            {
                                col = typePointProZu;
                                colLabel = stipAreaProZu;
                                typePointMark = typePointProZu1;
                                uo.SetUseAndColor(UslObozType.uoPointPro, col);
                            }
                        }
                        else
                        {
                            if (pnt.pntEnough)
                            {
                                col = typePointProCZuT;
                                colLabel = stipAreaProCZuT;
                                typePointMark = typePointProCZuT1;
                                uo.SetUseAndColor(UslObozType.uoPointProT, col);
                            }
                            else 
                            {
                                col = typePointProCZu;
                                colLabel = stipAreaProCZu;
                                typePointMark = typePointProCZu1;
                                uo.SetUseAndColor(UslObozType.uoPointPro, col);
                            }
                        }
                            // Pro points get the same override as Isx points, except that ctMain
                            // uses red border and fill colors.
                            typePoint = typePointMark;
                            if (_cntVid == geomContourVid.cnContur)
                            {
                            if (_cntType == geomContourType.ctDown)
                            {
                                colLBorder = colGrdownPro;
                                colLFill = colLGrdownPro;
                                typePointMark = 84;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, colLBorder);
                            }

                            if (_cntType == geomContourType.ctUp)
                            {
                                colLBorder = colGruponPro;
                                colLFill = colLGruponPro;
                                typePointMark = 85;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, colLBorder);
                            }
                            if (_cntType == geomContourType.ctMain)
                            {
                                    colLBorder = Color.Red;
                                colLFill = Color.Red;
                                typePointMark = 86;
                            }
                        }
                    }

                    // point
                    DocMapObject _objMapPoint = new DocMapObject(string.Empty, -1, typePointMark);
                    // When typePointMark is 84, 85 or 86, the point is drawn twice. First comes a
                    // DocMapObject with the configured typePoint in the settings colors, carrying
                    // the point Id and the point's radius. Then, after col is switched to the
                    // border color, the object built after this switch is drawn with the 84/85/86
                    // marker. A configured marker type equal to one of these values takes the same
                    // path. Any other value skips the block, and the point is drawn once.
                    switch (typePointMark)
                    {
                        case (84):
                        case (85):
                        case (86):
                            {
                                _objMapPoint.Radius = pnt.pntRadius;
                                DocMapObject _MapPoint = new DocMapObject(string.Empty, -1, typePoint);
                                ObjContur _ctrPoint = new ObjContur(col, 2, colLabel, pnt);
                                _ctrPoint.X.Add(pnt.pntX); _ctrPoint.Y.Add(pnt.pntY);
                                _MapPoint.ID = -1;
                                _MapPoint.Name = "";
                                _MapPoint.ID = (int)pnt.Id;

                                _ctrPoint.Color = col; _ctrPoint.ColorLabel = colLabel;
                                _MapPoint.objContur.Add(_ctrPoint);
                                // The first marker goes to the point layer of whichever form gg
                                // selected, before the second marker is added.
                                if (gg)
                                {
                                    KDFormDocMapG.objMapPoint.objRegion.Add(_MapPoint);
                                }
                                else
                                    KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_MapPoint);
                                // From here on col is the border color, so the second marker and
                                // the deleted-point legend entry both use colLBorder.
                                col = colLBorder;
                            }
                            break;
                    }
                    ObjContur _ctrPoint1 = new ObjContur(col, 2, colLabel, pnt);
                    _ctrPoint1.X.Add(pnt.pntX);_ctrPoint1.Y.Add(pnt.pntY);
                    // The marker keeps ID -1 and an empty name for deleted Isx points. Every other
                    // point gets its number as Name and its Id.
                    _objMapPoint.ID = -1;

                    string nnn = pnt.pntNum;
                    // A point counts as deleted only when pntIsDel is set and the pnIsx bit is
                    // present; a deleted Pro point is drawn like any other. For a deleted point
                    // the number is drawn as a separate map label with the final flag true,
                    // instead of as the marker's name.
                    if (pnt.pntIsDel && (pnt.pntStatus & geomPointStatus.pnIsx) == geomPointStatus.pnIsx)
                    {
                        uo.SetUseAndColor(UslObozType.uoPointIsxDel, col);
                        if (gg)
                        {
                            // The _formGeomMI label call takes no id, while the mapControl call
                            // passes the point Id unchanged.
                            KDFormDocMapG.SetLabelMap(pnt.pntNum, colLabel, pnt.pntX, pnt.pntY, true);
                        }
                         else KDFormDocMapVG.mapControl.SetLabelMap((long)(int)(pnt.Id), pnt.pntNum, colLabel, pnt.pntX, pnt.pntY, true);
                    }
                    else
                    {
                        _objMapPoint.Name = pnt.pntNum;
                        _objMapPoint.ID = (int)pnt.Id; ;
                    }
                    _ctrPoint1.Color = col; _ctrPoint1.ColorLabel = colLabel;
                    _objMapPoint.objContur.Add(_ctrPoint1);
                    // The second, or only, marker for the point goes to the same point layer as
                    // the overlay above.
                    if (gg)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(_objMapPoint);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_objMapPoint);

                }

                // номера для ОКС
                foreach (ALLObjectInfoItem obj in arrObjSel)
                {
                    // FindFromSource checks obj against the source parcels and fills _delObj and
                    // _Parent. A false return sends obj down the branch that draws its own number.
                    bool _delObj = false;
                    ALLObjectInfoItem _Parent = null;
                    if (!FindFromSource(obj, _dictSrcParcel.Values, out _delObj, out _Parent))
                    {
                        // The local names are swapped, but the values reach SetLabelMap as CenterX
                        // and then CenterY, the same order used for contour and part labels.
                        double y = obj.CenterX;
                        double x = obj.CenterY;
                        // An object without points gets no label in this branch, neither its
                        // number nor any contour numbers.
                        if (geomPointItem.GetObjectPoints(((ALLBaseInfoItem)obj).Id, true).Length != 0)
                        {
                            // When _delObj is false, the label uses the red okstKNZUP style and
                            // the uoOKSPro legend key. When it is true, the label uses the black
                            // okstKNZU style and uoOKSIsx. The color setting is read again for
                            // each call, with the same key and fallback.
                            if (!_delObj)
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (gg)
                                {
                                    // In the mapControl form the object label passes the negated
                                    // object Id, whereas point labels pass the point Id unchanged.
                                    KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), y, x, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)obj).Id, GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), y, x, false);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (gg)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), y, x, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)obj).Id, GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), y, x, false);
                            }
                            // Contour numbers are drawn only when the object has more than one
                            // contour. Each contour is labelled at its own center with
                            // cnNumberView1, which receives the contour count. In the mapControl
                            // form, int.MinValue is passed as the label id.
                            geomContourItem[] _Cnts = geomContourItem.GetContourList(((ALLBaseInfoItem)obj).Id, geomContourTypeObject.coOKS, GetKN1(obj.oksVellenixlNumber));
                            if (_Cnts.Length > 1)
                            {
                                foreach (geomContourItem _cnt in _Cnts)
                                {
                                    if (!_delObj)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (gg)
                                        {
                                            KDFormDocMapG.SetLabelMap(_cnt.cnNumberView1(_Cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), _cnt.CenterX, _cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)(int.MinValue), _cnt.cnNumberView1(_Cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), _cnt.CenterX, _cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (gg)
                                        {
                                            KDFormDocMapG.SetLabelMap(_cnt.cnNumberView1(_Cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), _cnt.CenterX, _cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)(int.MinValue), _cnt.cnNumberView1(_Cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), _cnt.CenterX, _cnt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // An object matched to a source parcel gets only contour labels here, and
                        // only for contours whose cnNumberRecord matches no contour of _Parent.
                        // For records 1, 2 and 3 against parent records 1 and 2, only contour 3 is
                        // labelled. The object's own number is not drawn in this branch.
                        geomContourItem[] __cnts = geomContourItem.GetContourList(((ALLBaseInfoItem)obj).Id, geomContourTypeObject.coOKS, GetKN1(obj.oksVellenixlNumber));
                        geomContourItem[] __cntParents = geomContourItem.GetContourList(((ALLBaseInfoItem)_Parent).Id, geomContourTypeObject.coOKS, GetKN1(_Parent.oksVellenixlNumber));
                       
                        // As above, a single-contour object gets no contour numbers.
                        if (__cnts.Length > 1)
                        {
                            foreach (geomContourItem __cnt in __cnts)
                            {
                                bool rec_up = false;
                                foreach (geomContourItem __p in __cntParents)
                                {
                                    // rec_up becomes true on any match, and the inner loop keeps
                                    // scanning the remaining parent contours.
                                    if (__cnt.cnNumberRecord == __p.cnNumberRecord) rec_up = true;
                                }
                                if (!rec_up)
                                {
                                    if (!_delObj)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (gg)
                                        {
                                            KDFormDocMapG.SetLabelMap(__cnt.cnNumberView1(__cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), __cnt.CenterX, __cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)(int.MinValue), __cnt.cnNumberView1(__cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), __cnt.CenterX, __cnt.CenterY, false);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (gg)
                                        {
                                            KDFormDocMapG.SetLabelMap(__cnt.cnNumberView1(__cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), __cnt.CenterX, __cnt.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap((long)(int.MinValue), __cnt.cnNumberView1(__cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), __cnt.CenterX, __cnt.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    // части
                    foreach (ALLObjPartInfoItem _obj in obj.GetPartList())
                    {
                        // Parts are processed for every selected object, whichever branch ran
                        // above. A part matched by FindPartFromSource is skipped, and so is a part
                        // without points.
                        bool _delObjPart = false;
                        if (!FindPartFromSource(_obj, _dictSrcParcel.Values, out _delObjPart))
                        {
                            if (geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)_obj).Id, true).Length != 0)
                            {
                                if (!_delObjPart)
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    if (gg)
                                    {
                                        // The part label is the object's GetKN1 text, a slash and
                                        // the part's oksNumberRecord, so record 2 ends in /2. The
                                        // style follows _delObjPart in the same way as for object
                                        // labels, but uses the okstKNCZUP or okstKNCZU keys.
                                        KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + _obj.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), _obj.CenterX, _obj.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)_obj).Id, GetKN1(obj.oksVellenixlNumber) + "/" + _obj.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), _obj.CenterX, _obj.CenterY, false);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (gg)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(obj.oksVellenixlNumber) + "/" + _obj.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), _obj.CenterX, _obj.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)_obj).Id, GetKN1(obj.oksVellenixlNumber) + "/" + _obj.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), _obj.CenterX, _obj.CenterY, false);
                                }
                            }
                        }
                    }
                }
                // Every parcel in _dictSrcParcel is labelled in the black source style, with no
                // matching, so its number appears whether or not a selected object was matched to
                // it.
                foreach (ALLObjectInfoItem _obj in _dictSrcParcel.Values)
                {
                    double y = _obj.CenterX;
                    double x = _obj.CenterY;
                    // As for selected objects, a source parcel without points gets neither its
                    // number nor its contour numbers, but its parts are still checked below.
                    if (geomPointItem.GetObjectPoints(((ALLBaseInfoItem)_obj).Id, true).Length != 0)
                    {
                        uo.SetUseAndColor(UslObozType.uoOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (gg)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(_obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), y, x, isDel);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)_obj).Id, GetKN1(_obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), y, x, isDel);
                        // Contour numbers follow the same rule as before: they are drawn only when
                        // there is more than one contour, each at its own center, with
                        // int.MinValue as the mapControl label id.
                        geomContourItem[] _Cnts = geomContourItem.GetContourList(((ALLBaseInfoItem)_obj).Id, geomContourTypeObject.coOKS, GetKN1(_obj.oksVellenixlNumber));
                        if (_Cnts.Length > 1)
                        {
                            foreach (geomContourItem _cnt in _Cnts)
                            {
                                uo.SetUseAndColor(UslObozType.uoContOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (gg)
                                {
                                    KDFormDocMapG.SetLabelMap(_cnt.cnNumberView1(_Cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), _cnt.CenterX, _cnt.CenterY, isDel);

                                }

                                else KDFormDocMapVG.mapControl.SetLabelMap((long)(int.MinValue), _cnt.cnNumberView1(_Cnts.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), _cnt.CenterX, _cnt.CenterY, isDel);
                            }
                        }
                    }
                    // части 
                    foreach (ALLObjPartInfoItem _objp in _obj.GetPartList())
                    {
                        // Source parts are labelled whenever they have points, with no
                        // FindPartFromSource check, using the black okstKNCZU style.
                        if (geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)_objp).Id, true).Length != 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (gg)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(_obj.oksVellenixlNumber) + "/" + _objp.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), _objp.CenterX, _objp.CenterY, isDel);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)_objp).Id, GetKN1(_obj.oksVellenixlNumber) + "/" + _objp.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), _objp.CenterX, _objp.CenterY, isDel);
                        }
                    }
                }
                #endregion

                #region Печать схемы расположения
                string fstr;
                // A FistPageNum of 0 gives an empty page-number string. Any other value, negative
                // included, is passed as its decimal text.
                if (FistPageNum != 0) fstr = FistPageNum.ToString();
                else fstr = "";

                if (gg)
                {
                    // A fresh ImageMapFile collects the dialog's output files and scales. PrintUO
                    // receives _mp.UO, which is also passed to every printing call below.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж контура здания";
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // Cancelling returns false without adding anything to the document, and the
                    // finally block still disposes the forms.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int fsize = KDFormDocMapG.FormatSize;
                        int position = 0;
                        bool mBeg = markbeg;
                        // Files and scales are paired by position, so file N uses Scale[N-1]. With
                        // three files and index 2, the images are named CHERTEJ2_1 to CHERTEJ2_3,
                        // the multi-image flag is true for each, and only the third gets the
                        // last-image flag.
                        foreach (string mfile in KDFormDocMapG.ReturnMap.File)
                        {
                            position++;
                            DOCX_GeoBuildingPlan_NMP2(document, fsize,
                                KDFormDocMapG.KDMapInfo.PathMapLocal, mfile, 
                                fstr, NumPage.ToString(),                    
                                KDFormDocMapG.ReturnMap.Scale[position - 1], dir, "CHERTEJ" + index.ToString() + "_" + position.ToString(),
                                uo, KDFormDocMapG.ReturnMap.File.Count > 1, position, _mp.UO,
                                mBeg, true, last,
                                KDFormDocMapG.ReturnMap.File.Count == position, eonnum);
                            // markbeg is passed only with the first image; every later image gets
                            // false.
                            mBeg = false;
                        }
                        // The finally block runs before this value reaches the caller.
                        return (true);
                    }
                    else
                        return (false);
                }
                else
                {
                    // Unlike the other form, this one also receives the label settings loaded
                    // before the try block.
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж контура здания";
                    KDFormDocMapVG.mapControl.LSetup = _lblSetup;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // objectId is set only when exactly one object is selected; with several
                    // objects the control keeps its previous value.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = ((ALLBaseInfoItem)arrObjSel[0]).Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // The page format here comes from ReturnMap.Format, not from a form
                        // property as in the other branch.
                        int fsize = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int position = 0;
                        bool mBeg = markbeg;
                        // Files and scales are paired by position, image names are generated, and
                        // the first-image and last-image flags are set in the same way as in the
                        // other branch.
                        foreach (string mfile in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            position++;
                            DOCX_GeoBuildingPlan_NMP2(document, fsize,
                                KDFormDocMapVG.PathMapLocal, mfile,                             
                                fstr, NumPage.ToString(),            
                                KDFormDocMapVG.mapControl.ReturnMap.Scale[position - 1], dir, "CHERTEJ" + index.ToString()+ "_" + position.ToString(),
                                uo, KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1 , position, _mp.UO,
                                mBeg, true, last,
                                KDFormDocMapVG.mapControl.ReturnMap.File.Count == position, eonnum);
                            // Only the first image carries markbeg.
                            mBeg = false;
                        }
                        return (true);
                    }
                    else
                        return (false);
                }
            }
           
            catch (System.Exception _exc)
            {
                // Any exception from drawing, the dialog or document insertion is shown with its
                // message and turned into a false return. This method does not undo images already
                // passed to DOCX_GeoBuildingPlan_NMP2.
                System.Windows.Forms.MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + _exc.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                // Both shared form fields are disposed and set to null on every exit from the try
                // block, including the returns above, so neither field keeps a disposed form.
                if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;
                // A full garbage collection is forced after both forms are released.
                GC.Collect();
            }
            #endregion
        }

    }
}
