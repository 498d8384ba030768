/*
 * Draws one plan of the selected objects on a map form and adds the result to a DocX document as
 * one or more pages. The result of MI.CheckMapInfo() picks one of two map forms for the whole run.
 * That form is filled with boundary segments, point symbols and text labels, coloured from
 * SetupParams keys with black or red defaults, and each style choice is recorded through
 * uo.SetUseAndColor. Once the user confirms the print-setup dialog, each image file the form
 * returns is passed in turn to DOCX_GeoBuildingPlan_NMPConstruction2 together with the same uo
 * object. The finally block disposes both shared form fields and sets them to null whatever the
 * outcome.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using Novacode;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        #region планы земельный участок Приложение К форма 8
        /// <summary>
        /// Returns true only when the dialog closes with OK and every page call finishes. It
        /// returns false on cancel, or when an exception inside the try block is shown in a message
        /// box. arrObjSel must hold at least one element and _mp must be non-null, because both are
        /// read before the try block, so a failure there reaches the caller. markbeg affects only
        /// the first output page, while last, template and eonnum pass unchanged to each page call.
        /// </summary>
        public bool DOCX_PrintPlanDataMPConstruction(bool uncompleted, bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            // _mp is first dereferenced here, outside the try block, so a null _mp throws straight
            // to the caller without the message box.
            bool AllSrc = _mp.AllSrc;

            UslOboz uo = new UslOboz();
            // noTextPoint stays false for the whole method and is the last argument of every
            // parcel, contour and part label; only deleted point numbers pass true in that
            // position.
            bool noTextPoint = false;

            // Both collections are fields shared by the class; clearing them drops anything left
            // by an earlier call before InitPointsSegmentsMP runs inside the try block.
            _points.Clear();
            _segments.Clear();

            // isG decides, for the whole method, which field (KDFormDocMapG or KDFormDocMapVG)
            // receives every segment, point and label and whose dialog is shown; each later step
            // has one branch per form making matching calls.
            bool isG = MI.CheckMapInfo();

            // Чертеж
            LabelSetup ls = new LabelSetup((arrObjSel[0].FileParent.GetDocDir(true) + "\\" + ((ALLBaseInfoItem)arrObjSel[0].FileParent).Id.ToString() + ".xml"), true);
            // This setup, like the LabelSetup above, runs before the try block, so an exception
            // while building a form goes straight to the caller and the finally block below does
            // not run for it.
            if (isG)
            {
                // A new form is built when the field is null or when _mp.Tabl11 is false; only a
                // non-null form with Tabl11 set is kept, and only that kept form is marked Exist.
                if (KDFormDocMapG == null || (!_mp.Tabl11))
                {
                    KDFormDocMapG = new _formGeomMI(arrObjSel);
                    // The server folder comes from the first selected object's FileParent.flDir;
                    // the folders of the other selected objects are not read.
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapG.VisibleGrid = false;
                    // Grid visibility and MapSize are set only on a newly built form; a kept form
                    // keeps whatever settings it already had.
                    KDFormDocMapG.MapSize = 4;
                }
                else
                {
                    KDFormDocMapG.Exist = true;
                }
            }
            else
            {
                if (KDFormDocMapVG == null || (!_mp.Tabl11))
                {
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    // _preview is set on the inner mapControl of a newly built form only; a kept
                    // form keeps its earlier value.
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                {
                    KDFormDocMapVG.Exist = true;
                }
            }


            try
            {
                // These two calls run after the clears above and before every loop below, which
                // read _points, _segments and _dictSrcParcel; moving them after the loops would
                // leave those loops with the cleared state.
                InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsMP(true, arrObjSel);

                // Segment styles come in eight colour and line-type pairs. The first four default
                // to black and serve segments whose status has the OKSPoint bit; the last four
                // default to red and serve all others. Within each half the CZU flag and then
                // Enough pick the pair, and 1 is the default handed to GetTypeLineFromParam.
                Color color00 = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                int typeL00 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);

                Color color01 = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int typeL01 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);

                Color color02 = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int typeL02 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);

                Color color03 = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int typeL03 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                Color color04 = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int typeL04 = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);

                Color color05 = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int typeL05 = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);

                Color color06 = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int typeL06 = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);

                Color color07 = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int typeL07 = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                // These colours are fixed, not read from settings, and apply only when a segment
                // or point lies on a contour of type contDown or contUp; the OKSPoint half uses
                // the black and blue pairs, the other half red and colorOldPoint with
                // colorZeroPoint.
                Color colorup = Color.Black;
                Color colorup_l = Color.Black;
                Color colordown = Color.Red;
                Color colordown_l = Color.Red;
                Color colorpikets = Color.Blue;
                Color colorpikets_l = Color.Blue;
                Color colorOldPoint = Color.Red;
                Color colorZeroPoint = Color.Black;

                //Условные обозначения точек
                Color color10 = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                // Point styles come in eight groups of symbol colour, label colour and point type
                // (default 6), picked in the point loop by the PlanOKS bit, CZU and pntEnough; the
                // first colour of each group becomes clContur and the second clLabel.
                Color color11 = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int typeP10 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color color12 = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color color13 = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int typeP11 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color color14 = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color color15 = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int typeP12 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

                Color color16 = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color color17 = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int typeP13 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color color18 = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color color19 = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int typeP14 = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

                Color color20 = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color color21 = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int typeP15 = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color color22 = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color color23 = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int typeP16 = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);

                Color color24 = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color color25 = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int typeP17 = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);

                //обведение сегментов
                string newPageNum;

                // Each segment becomes its own DocMapObject holding one two-vertex ObjContur plus
                // a length label at its midpoint, so shared boundaries are drawn and labelled once
                // per segment in _segments.
                foreach (geomSegmentItem gs in _segments)
                {
                    // Created with an empty name, id -1 and the Undefined line type; its geometry
                    // and style are carried by the single ObjContur added below.
                    DocMapObject segmentMapObject = new DocMapObject("", -1, (int)ObjContur.LineTypeNames.Undefined);

                    // The OKSPoint test below is a bit-mask check, so it passes whenever that bit
                    // is set in segStatus, whatever other bits are also set.
                    Color clContur;
                    Color clLabel;
                    int itLine;

                    //уз_иск_3D_г_вышепост
                    if (((Int32)gs.segStatus & (Int32)geomSegmentStatus.OKSPoint) == (Int32)geomSegmentStatus.OKSPoint)
                    {
                        // The contour is found from the segment's start point only; when no
                        // contour is found the type falls back to contAct, which sends the segment
                        // to the CZU and Enough choice. contDown and contUp take priority and
                        // ignore CZU and Enough.
                        geomContourItem cntr = geomContourItem.GetContourByPoint(gs.segBegPointId);
                        kiCommonType.geomContourType ContType = geomContourType.contAct;
                        if (cntr != null) ContType = cntr.cnTypeContour;

                        // Example: an OKSPoint segment whose contour is contAct, with CZU false
                        // and Enough true, ends with color00, typeL00 and uoGrIsxT.
                        if (ContType == geomContourType.contDown)
                        {
                            itLine = (int)ObjContur.LineTypeNames.UgSpatial0;
                            // In this half, contDown uses the black colorup pair with line type
                            // UgSpatial0 and contUp the blue colorpikets pair with UgSpatial1,
                            // both registering Isx types.
                            clContur = colorup;
                            clLabel = colorup_l;
                            uo.SetUseAndColor(UslObozType.uoGrDownIsx, clContur);
                        }
                        else if (ContType == geomContourType.contUp)
                        {
                            itLine = (int)ObjContur.LineTypeNames.UgSpatial1;
                            clContur = colorpikets;
                            clLabel = colorpikets_l;
                            uo.SetUseAndColor(UslObozType.uoGrUpIsx, clContur);
                        }
                        else if (!gs.CZU)
                        {
                            if (gs.Enough)
                            {
                                clContur = color00;
                                clLabel = clContur;
                                itLine = typeL00;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, clContur);

                            }
                            else
                            {
                                clContur = color01;
                                clLabel = clContur;
                                itLine = typeL01;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, clContur);
                            }
                        }
                        else
                        {
                            // With CZU set only the colour and line type change; the UslObozType
                            // passed stays uoGrIsxT or uoGrIsx, the same as in the non-CZU branch.
                            if (gs.Enough)
                            {
                                clContur = color02;
                                clLabel = clContur;
                                itLine = typeL02;
                                uo.SetUseAndColor(UslObozType.uoGrIsxT, clContur);

                            }
                            else
                            {
                                clContur = color03;
                                clLabel = clContur;
                                itLine = typeL03;
                                uo.SetUseAndColor(UslObozType.uoGrIsx, clContur);
                            }
                        }
                    }
                    else // Новые проектные точки
                    {
                        // Same start-point lookup and contAct fallback as the OKSPoint half, but
                        // with the red-default pairs color04 to color07 and the Pro UslObozType
                        // values.
                        geomContourItem cntr = geomContourItem.GetContourByPoint(gs.segBegPointId);
                        kiCommonType.geomContourType ContType = geomContourType.contAct;
                        if (cntr != null) ContType = cntr.cnTypeContour;

                        if (ContType == geomContourType.contDown)
                        {
                            itLine = (int)ObjContur.LineTypeNames.UgSpatial0;
                            clContur = colordown;
                            clLabel = colordown_l;
                            uo.SetUseAndColor(UslObozType.uoGrDownPro, clContur);
                        }
                        else if (ContType == geomContourType.contUp)
                        {
                            // Here contUp draws the line in colorOldPoint (red) while the length
                            // label uses colorZeroPoint (black), so line and label colours differ.
                            itLine = (int)ObjContur.LineTypeNames.UgSpatial1;
                            clContur = colorOldPoint;
                            clLabel = colorZeroPoint;
                            uo.SetUseAndColor(UslObozType.uoGrUpPro, clContur);
                        }
                        else if (!gs.CZU)
                        {
                            if (gs.Enough)
                            {
                                clContur = color04;
                                clLabel = clContur;
                                itLine = typeL04;
                                uo.SetUseAndColor(UslObozType.uoGrProT, clContur);

                            }
                            else
                            {
                                clContur = color05;
                                clLabel = clContur;
                                itLine = typeL05;
                                uo.SetUseAndColor(UslObozType.uoGrPro, clContur);

                            }
                        }
                        else
                        {
                            if (gs.Enough)
                            {
                                clContur = color06;
                                clLabel = clContur;
                                itLine = typeL06;
                                uo.SetUseAndColor(UslObozType.uoGrProT, clContur);

                            }
                            else
                            {
                                clContur = color07;
                                clLabel = clContur;
                                itLine = typeL07;
                                uo.SetUseAndColor(UslObozType.uoGrPro, clContur);
                            }
                        }
                    }

                    // Every branch above assigns clContur, clLabel and itLine, so the contour
                    // always has a style; vertices are added start first, then end.
                    ObjContur obj = new ObjContur(clContur, itLine);
                    obj.X.Add(gs.BegX);
                    obj.Y.Add(gs.BegY);
                    obj.X.Add(gs.EndX);
                    obj.Y.Add(gs.EndY);
                    segmentMapObject.objContur.Add(obj);
                    if (isG)
                    {
                        // The label is the straight-line length formatted with "0.##", giving at
                        // most two decimals and no trailing zeros, placed at the midpoint; from
                        // (0,0) to (3,4) gives "5" at (1.5,2), and a length of 2.5049 gives "2.5".
                        string l1 = Math.Sqrt((gs.BegX - gs.EndX) * (gs.BegX - gs.EndX) + (gs.BegY - gs.EndY) * (gs.BegY - gs.EndY)).ToString("0.##");
                        // The G form stores segments in objMapData.objRegion directly, the other
                        // form through its mapControl; both pass false as the last SetLabelPromer
                        // argument.
                        KDFormDocMapG.objMapData.objRegion.Add(segmentMapObject);
                        KDFormDocMapG.SetLabelPromer(l1, clLabel, (gs.BegX + gs.EndX) / 2.0d, (gs.BegY + gs.EndY) / 2.0d, false);
                    }
                    else
                    {
                        string l1 = Math.Sqrt((gs.BegX - gs.EndX) * (gs.BegX - gs.EndX) + (gs.BegY - gs.EndY) * (gs.BegY - gs.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(segmentMapObject);
                        KDFormDocMapVG.mapControl.SetLabelPromer(l1, clLabel, (gs.BegX + gs.EndX) / 2.0d, (gs.BegY + gs.EndY) / 2.0d, false);
                    }
                }

                // Each point adds point1 to objMapPoint, and also point3 when itPoint ends as one
                // of the three marker types handled in the switch below.
                foreach (geomPointItem gp in _points)
                {
                    Color clContur;
                    Color clLabel;
                    // clUVContur starts black and changes only for a point on a SmoothSection
                    // contour; it replaces clContur only inside the switch below.
                    Color clUVContur = Color.Black;
                    Color clUVLabel = Color.Black;
                    int itPoint;
                    int itemp;
                    // Kind and type fall back to Uncertain and contAct when no contour contains
                    // the point, so such points never get the SmoothSection handling.
                    geomContourItem cntr = geomContourItem.GetContourByPoint(gp.Id);
                    kiCommonType.geomContourVid ContVid = geomContourVid.Uncertain;
                    if (cntr != null) ContVid = cntr.cnVidContour;

                    kiCommonType.geomContourType ContType = geomContourType.contAct;
                    if (cntr != null) ContType = cntr.cnTypeContour;

                    // Same bit-mask style of test as for segments; points without the PlanOKS bit
                    // go to the else branch, and the same test is repeated below to decide how
                    // deleted points are shown.
                    if (((Int32)gp.pntStatus & (Int32)geomPointStatus.PlanOKS) == (Int32)geomPointStatus.PlanOKS)
                    {
                        if (!gp.CZU)
                        {
                            if (gp.pntEnough)
                            {
                                clContur = color10;
                                clLabel = color11;
                                itPoint = typeP10;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, clContur);
                            }
                            else
                            {
                                clContur = color12;
                                clLabel = color13;
                                itPoint = typeP11;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, clContur);
                            }
                        }
                        else
                        {
                            if (gp.pntEnough)
                            {
                                clContur = color14;
                                clLabel = color15;
                                itPoint = typeP12;
                                uo.SetUseAndColor(UslObozType.uoPointIsxT, clContur);

                            }
                            else
                            {
                                clContur = color16;
                                clLabel = color17;
                                itPoint = typeP13;
                                uo.SetUseAndColor(UslObozType.uoPointIsx, clContur);
                            }
                        }
                        // itemp keeps the style-based point type before itPoint may be
                        // overwritten, so point3 can still use it. Example: if typeP10 resolves to
                        // 6, a PlanOKS point on a SmoothSection contDown contour ends with itemp 6
                        // and itPoint UgSpatial0.
                        itemp = itPoint;
                        if (ContVid == geomContourVid.SmoothSection)
                        {
                            if (ContType == geomContourType.contDown)
                            {
                                clUVContur = colorup;
                                clUVLabel = colorup_l;
                                itPoint = (int)ObjContur.LineTypeNames.UgSpatial0;
                                uo.SetUseAndColor(UslObozType.uoGrDownIsx, clUVContur);
                            }
                            if (ContType == geomContourType.contUp)
                            {
                                clUVContur = colorpikets;
                                clUVLabel = colorpikets_l;
                                itPoint = (int)ObjContur.LineTypeNames.UgSpatial1;
                                uo.SetUseAndColor(UslObozType.uoGrUpIsx, clUVContur);
                            }
                            // For contAct only the colour and PointPikets0 type are set; no
                            // UslObozType is registered in this case.
                            if (ContType == geomContourType.contAct)
                            {
                                clUVContur = Color.Black;
                                clUVLabel = Color.Black;
                                itPoint = (int)ObjContur.LineTypeNames.PointPikets0;

                            }
                        }
                    }
                    else                                                                   //только пункты с новыми координатами
                    {
                        // Points without the PlanOKS bit use the groups color18 to color25 and the
                        // Pro UslObozType values, again split by CZU and then pntEnough.
                        if (!gp.CZU)
                        {
                            if (gp.pntEnough)
                            {
                                clContur = color18;
                                clLabel = color19;
                                itPoint = typeP14;
                                uo.SetUseAndColor(UslObozType.uoPointProT, clContur);
                            }
                            else
                            {
                                clContur = color20;
                                clLabel = color21;
                                itPoint = typeP15;
                                uo.SetUseAndColor(UslObozType.uoPointPro, clContur);
                            }
                        }
                        else
                        {
                            if (gp.pntEnough)
                            {
                                clContur = color22;
                                clLabel = color23;
                                itPoint = typeP16;
                                uo.SetUseAndColor(UslObozType.uoPointProT, clContur);

                            }
                            else
                            {
                                clContur = color24;
                                clLabel = color25;
                                itPoint = typeP17;
                                uo.SetUseAndColor(UslObozType.uoPointPro, clContur);
                            }
                        }
                        // Same saving of the style type as in the PlanOKS branch; the marker
                        // colours here are the red pairs, with Color.Red for contAct.
                        itemp = itPoint;
                        if (ContVid == geomContourVid.SmoothSection)
                        {
                            if (ContType == geomContourType.contDown)
                            {
                                clUVContur = colordown;
                                clUVLabel = colordown_l;
                                itPoint = (int)ObjContur.LineTypeNames.UgSpatial0;
                                uo.SetUseAndColor(UslObozType.uoGrDownPro, clUVContur);
                            }
                            if (ContType == geomContourType.contUp)
                            {
                                clUVContur = colorOldPoint;
                                clUVLabel = colorZeroPoint;
                                itPoint = (int)ObjContur.LineTypeNames.UgSpatial1;
                                uo.SetUseAndColor(UslObozType.uoGrUpPro, clUVContur);
                            }
                            if (ContType == geomContourType.contAct)
                            {
                                clUVContur = Color.Red;
                                clUVLabel = Color.Red;
                                itPoint = (int)ObjContur.LineTypeNames.PointPikets0;
                            }
                        }
                    }

                    // point1 is created with the final itPoint, so on a SmoothSection contour it
                    // carries the marker type while point3 below carries itemp.
                    DocMapObject point1 = new DocMapObject("", -1, itPoint);
                    // Only the spatial marker types reach this block. They add a separate ordinary
                    // point symbol (point3) in the original colours. clContur is then switched to
                    // the marker colour, so the later point1Contur is drawn in that colour while keeping
                    // clLabel.
                    switch (itPoint)
                    {
                        case (int)ObjContur.LineTypeNames.UgSpatial0:
                        case (int)ObjContur.LineTypeNames.UgSpatial1:
                        case (int)ObjContur.LineTypeNames.PointPikets0:
                            {
                                // Radius is copied from the point only for these marker types;
                                // other point1 objects are not given a radius here.
                                point1.Radius = gp.pntRadius;
                                DocMapObject point3 = new DocMapObject("", -1, itemp);
                                ObjContur point3Contur = new ObjContur(clContur, (int)ObjContur.LineTypeNames.PointTochkaRaspol, clLabel, gp);
                                point3Contur.X.Add(gp.pntX);
                                point3Contur.Y.Add(gp.pntY);
                                point3.ID = -1;
                                point3.Name = "";
                                // point3 ends with the point's Id cast to int and an empty name;
                                // the point number is attached to point1 below.
                                point3.ID = (int)(gp.Id);

                                point3Contur.Color = clContur;
                                point3Contur.ColorLabel = clLabel;

                                point3.objContur.Add(point3Contur);

                                if (isG) { KDFormDocMapG.objMapPoint.objRegion.Add(point3); }
                                else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(point3);

                                clContur = clUVContur;
                            }
                            break;
                    }

                    // clContur may by now hold clUVContur; the colours are set again after the
                    // deleted-point branch, which also reads clContur for its SetUseAndColor call.
                    ObjContur point1Contur = new ObjContur(clContur, (int)ObjContur.LineTypeNames.PointTochkaRaspol, clLabel, gp);
                    point1Contur.X.Add(gp.pntX);
                    point1Contur.Y.Add(gp.pntY);
                    point1.ID = -1;

                    string Num = gp.pntNum;

                    // A point is handled as deleted only when pntIsDel and the PlanOKS bit are
                    // both set. point1 then keeps id -1 and an empty name, and its number is drawn
                    // as a separate map label with true as the last argument. Deleted points
                    // without the PlanOKS bit get a name like any other point.
                    if (gp.pntIsDel && (((Int32)gp.pntStatus & (Int32)geomPointStatus.PlanOKS) == (Int32)geomPointStatus.PlanOKS))
                    {
                        uo.SetUseAndColor(UslObozType.uoPointIsxDel, clContur);

                        if (isG)
                        {
                            // The G form's SetLabelMap takes no id, while the other form's call
                            // takes the point's Id cast to int as its first argument.
                            KDFormDocMapG.SetLabelMap(gp.pntNum, clLabel, gp.pntX, gp.pntY, true);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap((int)gp.Id, gp.pntNum, clLabel, gp.pntX, gp.pntY, true);
                    }
                    else
                    {
                        point1.Name = gp.pntNum;
                        point1.ID = (int)gp.Id;
                    }

                    // The contour gets both colours again just before it is attached, so point1
                    // always ends with the final clContur and clLabel.
                    point1Contur.Color = clContur;
                    point1Contur.ColorLabel = clLabel;
                    point1.objContur.Add(point1Contur);

                    if (isG) { KDFormDocMapG.objMapPoint.objRegion.Add(point1); }
                    else KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(point1);
                }

                //Подпись существующих участков
                foreach (ALLObjectInfoItem all in arrObjSel)
                {
                    // FindFromSource sets bSource and ParentObject. bSource false labels with the
                    // "okstKNZUP" colour (red default) and uoOKSPro types; true uses "okstKNZU"
                    // (black default) and uoOKSIsx types.
                    bool bSource = false;
                    ALLObjectInfoItem ParentObject = null;

                    // When FindFromSource returns false the object is labelled on its own, its
                    // number at its centre and then its contours. When it returns true no object
                    // number is drawn, and only contours missing from ParentObject are labelled.
                    if (!FindFromSource(all, _dictSrcParcel.Values, out bSource, out ParentObject))
                    {
                        double pX = all.CenterX;
                        double pY = all.CenterY;

                        // Objects without points get no vellenixl number or contour labels,
                        // because their centre is not meaningful on this plan.
                        if (geomPointItem.GetObjectPoints(all.Id, true).Length > 0)
                        {

                            if (!bSource)
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                // In the non-G form the label id is the negated object Id, so Id
                                // 42 gives -42; part labels use -all3.Id and contour labels
                                // Int32.MinValue.
                                if (isG)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(all.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), pX, pY, noTextPoint);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-all.Id, GetKN1(all.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), pX, pY, noTextPoint);
                            }
                            else
                            {
                                uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                                if (isG)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(all.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, noTextPoint);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-all.Id, GetKN1(all.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, noTextPoint);
                            }

                            //Деление на контура

                            geomContourItem[] al = geomContourItem.GetContourList(all.Id, geomContourTypeObject.UpperObject, GetKN1(all.oksVellenixlNumber));
                            // Contour numbers are only drawn when an object has more than one
                            // contour. A single-contour object is labelled only with its vellenixl
                            // number.
                            if (al.Length > 1)
                            {
                                // cnNumberView1 receives the contour count, for example 3 for a
                                // three-contour object, and each label sits at that contour's own
                                // centre in the colour picked by bSource.
                                foreach (geomContourItem gi1 in al)
                                {
                                    if (!bSource)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                        if (isG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), gi1.CenterX, gi1.CenterY, noTextPoint);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), gi1.CenterX, gi1.CenterY, noTextPoint);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                                        if (isG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gi1.CenterX, gi1.CenterY, noTextPoint);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gi1.CenterX, gi1.CenterY, noTextPoint);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Both lists are read with UpperObject and the GetKN1 result of their own
                        // object's number; ParentObject must be non-null whenever FindFromSource
                        // returns true, because its Id and number are read here.
                        geomContourItem[] al = geomContourItem.GetContourList(all.Id, geomContourTypeObject.UpperObject, GetKN1(all.oksVellenixlNumber));
                        geomContourItem[] all1 = geomContourItem.GetContourList(ParentObject.Id, geomContourTypeObject.UpperObject, GetKN1(ParentObject.oksVellenixlNumber));

                        // Only objects with more than one contour are split. A contour is skipped
                        // when its cnNumberRecord appears anywhere in the parent's list, so
                        // records 1, 2 and 3 checked against parent records 1 and 2 label only
                        // contour 3.
                        if (al.Length > 1)
                        {
                            foreach (geomContourItem gi1 in al)
                            {
                                bool bSrc = false;

                                // The inner loop keeps scanning after a match; bSrc only ever
                                // changes from false to true, so duplicates in the parent list
                                // change nothing.
                                foreach (geomContourItem gi2 in all1)
                                {
                                    if (gi1.cnNumberRecord == gi2.cnNumberRecord) bSrc = true;
                                }

                                if (!bSrc)
                                {
                                    if (!bSource)
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));

                                        if (isG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), gi1.CenterX, gi1.CenterY, noTextPoint);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), gi1.CenterX, gi1.CenterY, noTextPoint);
                                    }
                                    else
                                    {
                                        uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                                        if (isG)
                                        {
                                            KDFormDocMapG.SetLabelMap(gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gi1.CenterX, gi1.CenterY, noTextPoint);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gi1.CenterX, gi1.CenterY, noTextPoint);
                                    }
                                }
                            }
                        }
                    }

                    //Подпись частей
                    foreach (ALLObjPartInfoItem all3 in all.GetPartList())
                    {
                        // Parts are labelled for every selected object, whatever FindFromSource
                        // returned. A part is skipped when FindPartFromSource returns true or when
                        // it has no points. Its label joins GetKN1 of the owning object's number,
                        // a slash and the part's oksNumberRecord, so K and 3 give "K/3".
                        bool bSrcP = false;

                        // bSrcP picks the colour: false uses "okstKNCZUP" (red default) with
                        // uoCOKSPro, true uses "okstKNCZU" (black default) with uoCOKSIsx.
                        if (!FindPartFromSource(all3, _dictSrcParcel.Values, out bSrcP))
                        {
                            if (geomPointItem.GetObjectPartPoints(all3.Id, true).Length > 0)
                            {
                                if (!bSrcP)
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));

                                    if (isG)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(all.oksVellenixlNumber) + "/" + all3.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), all3.CenterX, all3.CenterY, noTextPoint);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-all3.Id, GetKN1(all.oksVellenixlNumber) + "/" + all3.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), all3.CenterX, all3.CenterY, noTextPoint);
                                }
                                else
                                {
                                    uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));

                                    if (isG)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(all.oksVellenixlNumber) + "/" + all3.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), all3.CenterX, all3.CenterY, noTextPoint);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-all3.Id, GetKN1(all.oksVellenixlNumber) + "/" + all3.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), all3.CenterX, all3.CenterY, noTextPoint);
                                }
                            }
                        }
                    }
                }

                //Подпись утраченных участков
                foreach (ALLObjectInfoItem all in _dictSrcParcel.Values)
                {
                    // Every parcel in _dictSrcParcel is labelled here with the black-default
                    // "okstKNZU" colour and Isx types, with no FindFromSource check. It follows
                    // the same rules as above: a number only when it has points, and contour
                    // numbers only when it has more than one contour.
                    double pX = all.CenterX;
                    double pY = all.CenterY;

                    if (geomPointItem.GetObjectPoints(all.Id, true).Length > 0)
                    {
                        uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                        if (isG)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(all.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, noTextPoint);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap(-all.Id, GetKN1(all.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, noTextPoint);

                        //Деление на контура

                        geomContourItem[] al = geomContourItem.GetContourList(all.Id, geomContourTypeObject.UpperObject, GetKN1(all.oksVellenixlNumber));
                        if (al.Length > 1)
                        {
                            foreach (geomContourItem gi1 in al)
                            {
                                uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));

                                if (isG)
                                {
                                    KDFormDocMapG.SetLabelMap(gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gi1.CenterX, gi1.CenterY, noTextPoint);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, gi1.cnNumberView1(al.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), gi1.CenterX, gi1.CenterY, noTextPoint);
                            }
                        }
                    }

                    //Подпись частей
                    foreach (ALLObjPartInfoItem all3 in all.GetPartList())
                    {
                        // Each part is checked for its own points, so a part can be labelled here
                        // even when its parcel had none and got no number.
                        if (geomPointItem.GetObjectPartPoints(all3.Id, true).Length > 0)
                        {
                            uo.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));

                            if (isG)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(all.oksVellenixlNumber) + "/" + all3.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), all3.CenterX, all3.CenterY, noTextPoint);
                            }
                            else KDFormDocMapVG.mapControl.SetLabelMap(-all3.Id, GetKN1(all.oksVellenixlNumber) + "/" + all3.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), all3.CenterX, all3.CenterY, noTextPoint);
                        }
                    }
                }

                // FistPageNum 0 gives an empty page string and 5 gives "5"; the same string goes
                // to every page of this drawing.
                if (FistPageNum != 0) newPageNum = FistPageNum.ToString(); else newPageNum = "";

                if (isG)
                {
                    // ReturnMap is set to a new ImageMapFile before the modal dialog, and its File
                    // and Scale lists are read only after the dialog closes with OK.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж контура";
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    if (KDFormDocMapG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The G form reports the page format through FormatSize, the other form
                        // through ReturnMap.Format.
                        int iFormatCont = KDFormDocMapG.FormatSize;

                        // ks counts files from 1 and indexes Scale at ks - 1, so Scale needs one
                        // entry per file. With index 2 and three files the images are named
                        // CHERTEJ2_1 to CHERTEJ2_3. The several-files flag is true for all three,
                        // markbeg reaches only the first, and only the third is passed true as the
                        // final file.
                        int ks = 0;
                        bool newMark = markbeg;
                        foreach (string fl in KDFormDocMapG.ReturnMap.File)
                        {
                            ks++;
                            DOCX_GeoBuildingPlan_NMPConstruction2(document, iFormatCont, KDFormDocMapG.KDMapInfo.PathMapLocal,
                                                        fl, newPageNum.ToString(), NumPage.ToString(),
                                                        KDFormDocMapG.ReturnMap.Scale[ks - 1],
                                                        dir, "CHERTEJ" + index.ToString() + "_" + ks.ToString(),
                                                        uo, KDFormDocMapG.ReturnMap.File.Count > 1, ks, _mp.UO, newMark, true, last, KDFormDocMapG.ReturnMap.File.Count == ks,
                                                        template, eonnum);
                            // Cleared after the first page so that markbeg affects only the first
                            // call.
                            newMark = false;
                        }

                        // The forms are still disposed by the finally block after this return.
                        return true;
                    }
                    else return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж контура";
                    // Only this form receives ls, the LabelSetup built from the first object's
                    // document folder and Id, and it gets objectId only when exactly one object is
                    // selected.
                    KDFormDocMapVG.mapControl.LSetup = ls;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        int iFormatCont = KDFormDocMapVG.mapControl.ReturnMap.Format;

                        int ks = 0;
                        bool newMark = markbeg;
                        foreach (string fl in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            ks++;
                            // The same per-file loop as the G branch, but the map path comes from
                            // KDFormDocMapVG.PathMapLocal instead of KDMapInfo.PathMapLocal.
                            DOCX_GeoBuildingPlan_NMPConstruction2(document, iFormatCont, KDFormDocMapVG.PathMapLocal,
                                                        fl, newPageNum.ToString(), NumPage.ToString(),
                                                        KDFormDocMapVG.mapControl.ReturnMap.Scale[ks - 1],
                                                        dir, "CHERTEJ" + index.ToString() + "_" + ks.ToString(),
                                                        uo, KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1, ks, _mp.UO, newMark, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == ks,
                                                        template, eonnum);
                            newMark = false;
                        }

                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception ex)
            {
                // Catches any exception from the try block, including one thrown by a page call,
                // and returns false, the same result the caller gets from a cancelled dialog.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every exit from the try block, including both returns of true. Disposing
                // and nulling the fields means the next call of this method builds new forms
                // whatever _mp.Tabl11 says, unless the fields are set elsewhere. GC.Collect then
                // forces a collection.
                if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;
                GC.Collect();
            }
        }
        #endregion
    }
}
