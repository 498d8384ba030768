/*
 * Builds a boundary-scheme map of the selected land objects, lets the user adjust it in a
 * print-setup dialog, and then hands each resulting map sheet to DOCX_GeoBuildingPlan_NMP2 for the
 * DocX document. DOCX_PrintPositionDataMP picks one of two map forms from MI.CheckMapInfo(), runs
 * InitLinksParcel and InitPointsSegmentsMP, and then draws from the shared fields _segments,
 * _points, _dictSrcParcel and _ParcelLinks. The user's answer to the detailed-plan question
 * chooses between two drawing paths. On both paths, each symbol kind drawn is recorded with its
 * colour in one UslObozKPT object, which is passed along with every sheet. SetMargin gives a table
 * cell the same margin on all four sides.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using Novacode;
using Novacode;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        /// <summary>
        /// Returns true when the user confirms the print dialog, even if no sheet is written.
        /// Returns false when the dialog is cancelled or an exception is caught. FistPageNum of
        /// zero gives an empty page-number text. markbeg reaches only the first sheet. markend and
        /// last are passed unchanged to every sheet. index goes into each sheet's name. When html
        /// is true, the dialog still runs but nothing is written to the document.
        /// </summary>
        public bool DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // Never reassigned in this method, so it stays true. The Continue branch passes it to
            // InitLinksParcel, and the no-detail branch checks it before drawing the client's
            // other objects.
            bool OnlyInClient = true;
            // Legend collector: every SetUseAndColor call below records one symbol kind with its
            // colour. The filled object goes to DOCX_GeoBuildingPlan_NMP2 for each sheet.
            UslObozKPT uoDescr = new UslObozKPT();
            // Chooses the map form for the whole method. Every later add, label and dialog call is
            // made on KDFormDocMapM when this is true and on KDFormDocMapA otherwise.
            bool isMIMB = MI.CheckMapInfo();
            bool isUpdateObject = false;

            // Only the first selected object's operation is checked. Without this guard an empty
            // array would be indexed here, so isUpdateObject simply stays false for it.
            if (arrObjSel.Length != 0)
            {
                // True for the update, pas-update and include operations. The value later becomes
                // the last flag of each source-parcel label, after the per-parcel resets below.
                isUpdateObject = (arrObjSel[0].zuOperation == ALLZUOperation.ztOperUpdate || arrObjSel[0].zuOperation == ALLZUOperation.ztOperPasUpdate || arrObjSel[0].zuOperation == ALLZUOperation.ztOperInclude);
            }

            // Both shared lists are emptied before the Init calls below, so items from an earlier
            // run of this method are not drawn again on this map.
            _points.Clear();
            _segments.Clear();

            ObjectStyle _objStyle = new ObjectStyle();
            // Both forms are built from the same selection. Only the one chosen by isMIMB is
            // configured, filled and shown.
            _formGeomMI KDFormDocMapM = new _formGeomMI(arrObjSel);
            _formGeom KDFormDocMapA = new _formGeom(arrObjSel);

            // The label settings path is the parent file's document directory, then a backslash,
            // then the file Id and ".xml". For example, Id 15 gives "<dir>\15.xml". Only the
            // non-MapInfo form uses these settings, when the dialog is prepared.
            LabelSetup LblSettings = new LabelSetup(((arrObjSel[0].FileParent).GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString()) + ".xml", true);

            if (isMIMB)
            {
                // The MapInfo form takes its server path from the parent file's directory. It also
                // gets the grid hidden, map size 4 and the SXM flag before any objects are added.
                KDFormDocMapM._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapM.VisibleGrid = false;
                KDFormDocMapM.MapSize = 4;
                KDFormDocMapM.SXM = true;
            }
            else
            {
                // The other form gets the same directory as its server path and is switched into
                // preview mode.
                KDFormDocMapA.PathServer = arrObjSel[0].FileParent.flDir;


                KDFormDocMapA.mapControl._preview = true;
            }

            try
            {
                bool Continue = true;
                // The question is asked only for parcels named ztZemName_EZ or ztZemName_New. For
                // any other name, Continue stays true and the detailed plan is drawn without
                // asking.
                if (arrObjSel[0].zuName == ALLZUName.ztZemName_EZ || arrObjSel[0].zuName == ALLZUName.ztZemName_New)
                {
                    // The prompt asks whether to output the detailed plan. Answering No leads to
                    // the parcel-links drawing path further down.
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        Continue = false;
                }

                if (Continue)
                {
                    // The detailed path passes OnlyInClient, which is true. The other path passes
                    // false, so InitLinksParcel receives a different flag depending on the user's
                    // answer.
                    InitLinksParcel(arrObjSel, OnlyInClient);
                }
                else
                {
                    InitLinksParcel(arrObjSel, false);
                }


                // Runs after InitLinksParcel and before the loops that read _segments and _points.
                // This method never fills those lists itself.
                InitPointsSegmentsMP(false, arrObjSel);

                // Each GetColorFromParam call reads a setup parameter and is given a fallback
                // colour. For example, the original-boundary colour falls back to black and the
                // project-boundary colour to red.
                Color colorMKZUT = GetColorFromParam(SetupParams.GetValue("pIsxZuT"), Color.Black);
                Color colorMKZUPT = GetColorFromParam(SetupParams.GetValue("pProZuT"), Color.Red);
                Color colorKNZUT = GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red);
                Color colorKNZU = GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black);

                // These fixed pairs colour points that lie on multi-contour parcels. They are
                // chosen by inner contour type: hole, ZPoint, or the plain case.
                Color lSchemIsxZU = Color.Black;
                Color tSchemIsxZU = Color.Black;

                Color lSchemNewZU = Color.Red;
                Color tSchemNewZU = Color.Red;

                Color colorUpBeg = Color.Blue;
                Color colorUpEnd = Color.Blue;

                Color colorProDownBeg = Color.Red;
                Color colorProDownEnd = Color.Red;

                Color colorProUpBeg = Color.Red;
                Color colorProUpEnd = Color.Red;

                // For each original point category, the point colour, label colour and point type
                // come from setup, with point type 6 as the fallback. The categories are plain and
                // CZU, each with two pntEnough variants.
                Color colorKPTZUT = GetColorFromParam(SetupParams.GetValue("pIsxZuPT"), Color.Black);
                Color colorKPTZUTXT = GetColorFromParam(SetupParams.GetValue("tIsxZuPT"), Color.Black);
                int typeKPTZUT = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT"), 6);

                Color colorKPTZUP = GetColorFromParam(SetupParams.GetValue("pIsxZuP"), Color.Black);
                Color colorKPTZUPXT = GetColorFromParam(SetupParams.GetValue("tIsxZuP"), Color.Black);
                int typeKPTZUP = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP"), 6);

                Color colorKPTCZUPT = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT"), Color.Black);
                Color colorKPTCZUPTXT = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT"), Color.Black);
                int typeKPTCZUPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT"), 6);

                Color colorKPTCZUP = GetColorFromParam(SetupParams.GetValue("pIsxCZuP"), Color.Black);
                Color colorKPTCZUPXT = GetColorFromParam(SetupParams.GetValue("tIsxCZuP"), Color.Black);
                int typeKPTCZUP = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP"), 6);

                // The project-point variants take only their point type from setup. Their point
                // and label colours are fixed at black.
                Color colorKPTZUTH = Color.Black;
                Color colorKPTZUTHXT = Color.Black;

                int typeKPTZUTH = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT"), 6);

                Color colorKPTZUPH = Color.Black;
                Color colorKPTZUPHXT = Color.Black;

                int typeKPTZUPH = GetTypePointFromParam(SetupParams.GetValue("cbProZuP"), 6);

                Color colorKPTCZUPTH = Color.Black;
                Color colorKPTCZUPTHXT = Color.Black;

                int typeKPTCZUPTH = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT"), 6);

                Color colorKPTCZUPH = Color.Black;
                Color colorKPTCZUPHXT = Color.Black;

                int typeKPTCZUPH = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP"), 6);

                if (Continue)
                {
                    // Each segment becomes its own map object with code 1, holding one two-vertex
                    // contour from its begin point to its end point. The object goes into the data
                    // layer, not the point layer.
                    foreach (geomSegmentItem segment in _segments)
                    {
                        DocMapObject DocMapSegment = new DocMapObject(string.Empty, -1, 1);
                        Color colorobl, colorparc;
                        int thickness;
                        // The sSegNew bit selects the colour and legend entry. With the bit set,
                        // the segment gets the pIsxZuT colour (default black) and the uoGrIsxS
                        // entry. Without it, the segment gets the pProZuT colour (default red) and
                        // the uoGrProS entry. Thickness is 1 either way.
                        if ((segment.segStatus & geomSegmentStatus.sSegNew) == geomSegmentStatus.sSegNew)
                        {
                            colorobl = colorMKZUT;
                            colorparc = colorMKZUT;
                            thickness = 1;

                            uoDescr.SetUseAndColor(UslObozType.uoGrIsxS, colorMKZUT);
                        }
                        else
                        {
                            colorobl = colorMKZUPT;
                            colorparc = colorMKZUPT;
                            thickness = 1;

                            uoDescr.SetUseAndColor(UslObozType.uoGrProS, colorMKZUPT);
                        }
                        // The contour is built with the colour chosen above. Its X and Y lists are
                        // filled in parallel, so index 0 is the begin point and index 1 is the end
                        // point.
                        ObjContur ContourPoint = new ObjContur(colorobl, thickness);
                        ContourPoint.X.Add(segment.BegX);
                        ContourPoint.Y.Add(segment.BegY);
                        ContourPoint.X.Add(segment.EndX);
                        ContourPoint.Y.Add(segment.EndY);

                        DocMapSegment.objContur.Add(ContourPoint);
                        // Segments go to objMapData, and points further down go to objMapPoint, on
                        // whichever form isMIMB chose.
                        if (isMIMB)
                            KDFormDocMapM.objMapData.objRegion.Add(DocMapSegment);
                        else
                            KDFormDocMapA.mapControl.objMapData.objRegion.Add(DocMapSegment);
                    }
                    // Точки
                    foreach (geomPointItem point in _points)
                    {
                        string ftPt = string.Empty;
                        string ftTextPt = string.Empty;
                        Color colorA_PT_ZU, colorA_PT_TEXT, colorLine;
                        Color Color_TEXT_PT = Color.Black, Color_S = Color.Black;
                        int num, num_yar;

                        // Looks up the contour that holds this point. When no contour is found,
                        // the defaults ncSingle and ncMKZU apply, and the multi-contour override
                        // further down is skipped.
                        geomContourItem Point = geomContourItem.GetContourByPoint(point.Id, "");
                        geomContourVid TypeContourHn = geomContourVid.ncSingle;
                        if (Point != null) TypeContourHn = Point.cnVidContour;
                        geomContourType TypeContourVnut = geomContourType.ncMKZU;
                        if (Point != null) TypeContourVnut = Point.cnTypeContour;
                        
                        // The sUnCurrent bit sends the point to the original (Isx) branch. All
                        // other points go to the project (Pro) branch, which registers uoPointProT
                        // instead of uoPointIsxT.
                        if ((point.pntStatus & geomPointStatus.sUnCurrent) == geomPointStatus.sUnCurrent)
                        {
                            // The CZU flag selects the CZU colours, point type and style names
                            // instead of the plain parcel ones. pntEnough then splits each case
                            // into two branches.
                            if (!point.CZU)
                            {
                                if (point.pntEnough)
                                {
                                    colorA_PT_ZU = colorKPTZUT;
                                    colorA_PT_TEXT = colorKPTZUTXT;
                                    num = typeKPTZUT;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointIsxT, colorA_PT_ZU);
                                    
                                    ftPt = _objStyle.FT_PT_ZU_ISX_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_ZU_ISX_T;
                                }
                                else
                                {
                                    colorA_PT_ZU = colorKPTZUT;
                                    colorA_PT_TEXT = colorKPTZUTXT;
                                    num = typeKPTZUT;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointIsxT, colorA_PT_ZU);

                                    ftPt = _objStyle.FT_PT_ZU_ISX_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_ZU_ISX_T;
                                }
                            }
                            else
                            {
                                if (point.pntEnough)
                                {
                                    colorA_PT_ZU = colorKPTCZUPT;
                                    colorA_PT_TEXT = colorKPTCZUPTXT;
                                    num = typeKPTCZUPT;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointIsxT, colorA_PT_ZU);
                                    
                                    ftPt = _objStyle.FT_PT_CZU_ISX_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_CZU_ISX_T;
                                }
                                else
                                {
                                    colorA_PT_ZU = colorKPTCZUPT;
                                    colorA_PT_TEXT = colorKPTCZUPTXT;
                                    num = typeKPTCZUPT;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointIsxT, colorA_PT_ZU);

                                    ftPt = _objStyle.FT_PT_CZU_ISX_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_CZU_ISX_T;
                                }
                            }
                            // num_yar keeps the point type picked above. The multi-contour block
                            // may overwrite num, and the extra marker object below is still
                            // created with this original type.
                            num_yar = num;

                            // On a multi-contour parcel, num becomes 84 for a hole, 85 for a
                            // ZPoint and 86 for an MKZU contour. Color_TEXT_PT then becomes the
                            // marker colour. Legend entries are registered for holes and ZPoints
                            // only. Example: an sUnCurrent, non-CZU point on an ncMult hole
                            // contour keeps num_yar = typeKPTZUT (6 by default), gets num = 84,
                            // and is coloured black.
                            if (TypeContourHn == geomContourVid.ncMult)
                            {
                                if (TypeContourVnut == geomContourType.ncHole)
                                {
                                    Color_TEXT_PT = lSchemIsxZU;
                                    Color_S = tSchemIsxZU;
                                    num = 84;

                                    uoDescr.SetUseAndColor(UslObozType.uoGrDownIsx, Color_TEXT_PT);
                                }
                                if (TypeContourVnut == geomContourType.ncZPoint)
                                {
                                    Color_TEXT_PT = colorUpBeg;
                                    Color_S = colorUpEnd;
                                    num = 85;

                                    uoDescr.SetUseAndColor(UslObozType.uoGrUpIsx, Color_TEXT_PT);
                                }
                                if (TypeContourVnut == geomContourType.ncMKZU)
                                {
                                    Color_TEXT_PT = Color.Black;
                                    Color_S = Color.Black;
                                    num = 86;
                                }
                            }
                        }
                        else
                        {
                            if (!point.CZU)
                            {
                                if (point.pntEnough)
                                {
                                    colorA_PT_ZU = colorKPTZUTH;
                                    colorA_PT_TEXT = colorKPTZUTHXT;
                                    num = typeKPTZUTH;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointProT, colorA_PT_ZU);

                                    ftPt = _objStyle.FT_PT_ZU_PRO_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_ZU_PRO_T;
                                }
                                else
                                {
                                    colorA_PT_ZU = colorKPTZUTH;
                                    colorA_PT_TEXT = colorKPTZUTHXT;
                                    num = typeKPTZUTH;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointProT, colorA_PT_ZU);

                                    ftPt = _objStyle.FT_PT_ZU_PRO_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_ZU_PRO_T;
                                }
                            }
                            else
                            {
                                if (point.pntEnough)
                                {
                                    colorA_PT_ZU = colorKPTCZUPTH;
                                    colorA_PT_TEXT = colorKPTCZUPTHXT;
                                    num = typeKPTCZUPTH;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointProT, colorA_PT_ZU);

                                    ftPt = _objStyle.FT_PT_CZU_PRO_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_CZU_PRO_T;
                                }
                                else
                                {
                                    colorA_PT_ZU = colorKPTCZUPTH;
                                    colorA_PT_TEXT = colorKPTCZUPTHXT;
                                    num = typeKPTCZUPTH;

                                    uoDescr.SetUseAndColor(UslObozType.uoPointProT, colorA_PT_ZU);

                                    ftPt = _objStyle.FT_PT_CZU_PRO_T;
                                    ftTextPt = _objStyle.FT_TEXT_PT_CZU_PRO_T;
                                }
                            }

                            // Same as the original branch: num_yar saves the project point type
                            // before any multi-contour override.
                            num_yar = num;

                            // The project variant uses the red pairs for holes and ZPoints and
                            // plain red for MKZU contours, with the same codes 84, 85 and 86 as
                            // the original branch.
                            if (TypeContourHn == geomContourVid.ncMult)
                            {
                                if (TypeContourVnut == geomContourType.ncHole)
                                {
                                    Color_TEXT_PT = colorProDownBeg;
                                    Color_S = colorProDownEnd;
                                    num = 84;

                                    uoDescr.SetUseAndColor(UslObozType.uoGrDownPro, Color_TEXT_PT);
                                }
                                if (TypeContourVnut == geomContourType.ncZPoint)
                                {
                                    Color_TEXT_PT = colorProUpBeg;
                                    Color_S = colorProUpEnd;
                                    num = 85;

                                    uoDescr.SetUseAndColor(UslObozType.uoGrUpPro, Color_TEXT_PT);
                                }
                                if (TypeContourVnut == geomContourType.ncMKZU)
                                {
                                    Color_TEXT_PT = Color.Red;
                                    Color_S = Color.Red;
                                    num = 86;
                                }
                            }
                        }

                        // The main point object is created with the final num. For codes 84 to 86,
                        // it is created together with an extra object below.
                        DocMapObject DocMapPoint = new DocMapObject(string.Empty, -1, num);
                        // For codes 84 to 86, two objects are drawn. The main one gets the point's
                        // radius. An extra object with the saved type num_yar is added in the
                        // point's own colour. Then colorA_PT_ZU is replaced by Color_TEXT_PT, so
                        // the main object built after the switch takes the multi-contour colour.
                        // Other codes skip this block and keep their colour.
                        switch (num)
                        {
                            case 84:
                            case 85:
                            case 86:
                                {
                                    DocMapPoint.Radius = point.pntRadius;
                                    // The extra object uses the pre-override point type. It sits
                                    // at the same coordinates as the main object.
                                    DocMapObject docMapPoint = new DocMapObject(string.Empty, -1, num_yar);
                                    ObjContur _ObjContur = new ObjContur(colorA_PT_ZU, 2, colorA_PT_TEXT, point);
                                    _ObjContur.X.Add(point.pntX);
                                    _ObjContur.Y.Add(point.pntY);

                                    // The ID ends up as point.Id and Name stays empty. Labels are
                                    // carried only by the main object or by SetLabelMap.
                                    docMapPoint.ID = -1;
                                    docMapPoint.Name = "";
                                    docMapPoint.ID = point.Id;

                                    _ObjContur.Color = colorA_PT_ZU;
                                    _ObjContur.ColorLabel = colorA_PT_TEXT;

                                    docMapPoint.objContur.Add(_ObjContur);

                                    if (isMIMB)
                                    {
                                        KDFormDocMapM.objMapPoint.objRegion.Add(docMapPoint);
                                    }
                                    else
                                        KDFormDocMapA.mapControl.objMapPoint.objRegion.Add(docMapPoint);

                                    // Must come after the extra object is added. Otherwise the
                                    // extra object would also take the multi-contour colour.
                                    colorA_PT_ZU = Color_TEXT_PT;
                                    break;
                                }
                        }

                        // Built after the switch, so it carries the possibly replaced colour while
                        // keeping the point's label colour.
                        ObjContur _ObjContour = new ObjContur(colorA_PT_ZU, 2, colorA_PT_TEXT, point);
                        _ObjContour.X.Add(point.pntX);
                        _ObjContour.Y.Add(point.pntY);
                        
                        // The main object starts with ID -1. Only the non-deleted branch below
                        // replaces it with point.Id and gives it a name.
                        DocMapPoint.ID = -1;
                        string text = point.pntNumViewKKR_ZU;
                        // Uses the non-short-circuit & between two bools, so both operands are
                        // evaluated. A deleted original point gets its number as a separate map
                        // label, with the last flag true. Its map object keeps ID -1 and an empty
                        // name.
                        if (point.pntIsDel & (point.pntStatus & geomPointStatus.sUnCurrent) == geomPointStatus.sUnCurrent)
                        {
                            uoDescr.SetUseAndColor(UslObozType.uoPointIsxDel, colorA_PT_ZU);

                            ftTextPt = _objStyle.FT_TEXT_ZU_ISX_DEL;

                            if (isMIMB)
                            {
                                KDFormDocMapM.SetLabelMap(text, colorA_PT_TEXT, point.pntX, point.pntY, true);
                            }
                            else
                                KDFormDocMapA.mapControl.SetLabelMap(point.Id, text, colorA_PT_TEXT, point.pntX, point.pntY, true);
                        }
                        else
                        {
                            // All other points carry their displayed number as the object's name,
                            // linked through point.Id.
                            DocMapPoint.Name = text;
                            DocMapPoint.ID = point.Id;
                        }

                        _ObjContour.Color = colorA_PT_ZU;
                        _ObjContour.ColorLabel = colorA_PT_TEXT;
                        DocMapPoint.objContur.Add(_ObjContour);

                        // The main point object always goes into the point layer, after any extra
                        // object from the switch, so the extra object is added first.
                        if (isMIMB)
                        {
                            KDFormDocMapM.objMapPoint.objRegion.Add(DocMapPoint);
                        }
                        else
                            KDFormDocMapA.mapControl.objMapPoint.objRegion.Add(DocMapPoint);
                    }

                    // земельные участки из текущего проекта
                    foreach (ALLObjectInfoItem objZU in arrObjSel)
                    {
                        // Both out values come from FindFromSource. exists chooses between the
                        // project and original label styles. inKLUsl is passed only to the
                        // non-MapInfo labels.
                        bool exists = false;
                        bool inKLUsl;
                        // Only selected objects for which FindFromSource returns false are
                        // labelled here. Source parcels are labelled in the next loop.
                        if (!FindFromSource(objZU, _dictSrcParcel.Values, out exists, out inKLUsl))
                        {
                            double centerX = objZU.CenterX;
                            double centerY = objZU.CenterY;
                            // Objects with no points get no label at all. Their centre is read
                            // before this check but not used.
                            if (objZU.Points.Length != 0)
                            {
                                // When exists is false, the object is labelled as a project parcel
                                // in the tKNZUP colour (default red). Otherwise it is labelled as
                                // an original parcel in the tKNZU colour (default black). The
                                // legend entry matches the label style.
                                if (!exists)
                                {
                                    uoDescr.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red));

                                    if (isMIMB)
                                    {
                                        KDFormDocMapM.SetLabelMap(GetKN(objZU.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red), centerX, centerY, false);
                                    }
                                    else
                                        KDFormDocMapA.mapControl.SetLabelMap(-(objZU.Id), GetKN(objZU.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red), centerX, centerY, false, inKLUsl);
                                }
                                else
                                {
                                    uoDescr.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));

                                    if (isMIMB)
                                    {
                                        KDFormDocMapM.SetLabelMap(GetKN(objZU.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), centerX, centerY, false);
                                    }
                                    else
                                        KDFormDocMapA.mapControl.SetLabelMap(-(objZU.Id), GetKN(objZU.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), centerX, centerY, false, inKLUsl);
                                }

                                // Contour labels are added only when the parcel has more than one
                                // contour. A single-contour parcel shows just its vellenixl-number
                                // label.
                                geomContourItem[] Contours = geomContourItem.GetContourList(objZU.Id, geomContourTypeObject.tpContourParcel, objZU.zuVellenixlNumber);
                                if (Contours.Length > 1)
                                {
                                    foreach (geomContourItem Contour in Contours)
                                    {
                                        if (!exists)
                                        {
                                            uoDescr.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red));

                                            if (isMIMB)
                                            {
                                                KDFormDocMapM.SetLabelMap(Contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red), Contour.CenterX, Contour.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapA.mapControl.SetLabelMap(int.MinValue, Contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP"), Color.Red), Contour.CenterX, Contour.CenterY, false, inKLUsl);
                                        }
                                        else
                                        {
                                            uoDescr.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));

                                            if (isMIMB)
                                            {
                                                KDFormDocMapM.SetLabelMap(Contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), Contour.CenterX, Contour.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapA.mapControl.SetLabelMap(int.MinValue, Contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), Contour.CenterX, Contour.CenterY, false, inKLUsl);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Every source parcel is labelled in the "Isx" colour. isUpdateObject is
                    // cleared when the parcel's vellenixl number appears in the selection or in
                    // the project's object list; it is restored before each parcel, so a match
                    // clears it for that parcel only.
                    bool isUpdateObjectBase = isUpdateObject;
                    // Runs only on the detailed path, after the selection labels, over the values
                    // of _dictSrcParcel.
                    foreach (ALLObjectInfoItem parcel in _dictSrcParcel.Values)
                    {
                        isUpdateObject = isUpdateObjectBase;
                        double centerX = parcel.CenterX;
                        double centerY = parcel.CenterY;
                        foreach (ALLObjectInfoItem item in arrObjSel)
                        {
                            if (parcel.zuVellenixlNumber == item.zuVellenixlNumber)
                                isUpdateObject = false;
                        }
                        // The project object list is fetched again for each source parcel, always
                        // from the first selected object's Project.
                        ALLObjectInfoItem[] objectList = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem item in objectList)
                        {
                            if (parcel.zuVellenixlNumber == item.zuVellenixlNumber)
                                isUpdateObject = false;
                        }
                        // Source parcels without points are skipped, but isUpdateObject has
                        // already been recalculated for them.
                        if (parcel.Points.Length != 0)
                        {
                            uoDescr.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));

                            if (isMIMB)
                            {
                                KDFormDocMapM.SetLabelMap(GetKN(parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), centerX, centerY, isUpdateObject);
                            }
                            else
                                KDFormDocMapA.mapControl.SetLabelMap(-(parcel.Id), GetKN(parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), centerX, centerY, isUpdateObject, true);

                            // As for the selection, per-contour labels appear only for
                            // multi-contour parcels. Each one gets the same isUpdateObject flag as
                            // its parcel label.
                            geomContourItem[] Contours = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.tpContourParcel, parcel.zuVellenixlNumber);
                            if (Contours.Length > 1)
                            {
                                foreach (geomContourItem Contour in Contours)
                                {
                                    uoDescr.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black));

                                    if (isMIMB)
                                    {
                                        KDFormDocMapM.SetLabelMap(Contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), Contour.CenterX, Contour.CenterY, isUpdateObject);
                                    }
                                    else
                                        KDFormDocMapA.mapControl.SetLabelMap(int.MinValue, Contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU"), Color.Black), Contour.CenterX, Contour.CenterY, isUpdateObject, true);
                                }
                            }
                        }
                    }
                }
                // Runs when the user declined the detailed plan. It draws the client's non-source
                // objects, then one marker per parcel link.
                if (!Continue)
                {
                    double centerX;
                    double centerY;
                    // Collects every object of the first selection's parent file plus one level of
                    // child objects. Objects whose Id matches any entry in any link's ObjSrc are
                    // removed. The rest are drawn as original boundaries.
                    if (OnlyInClient)
                    {
                        ALLObjectInfoItem[] objectList = arrObjSel[0].FileParent.GetObjectList(true);
                        List<ALLObjectInfoItem> list = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem item in objectList)
                        {
                            list.Add(item);
                            ALLObjectInfoItem[] childList = item.GetChildList(true);
                            foreach (ALLObjectInfoItem item2 in childList)
                            {
                                list.Add(item2);
                            }
                        }
                        List<ALLObjectInfoItem> nonSourceObjects = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem objInList in list)
                        {
                            bool exists = false;
                            foreach (ParcelLinks l in _ParcelLinks)
                            {
                                foreach (ALLObjectInfoItem objInSrc in l.ObjSrc)
                                {
                                    // Null source entries are skipped, so links with missing
                                    // sources do not stop the match.
                                    if (objInSrc != null)
                                    {
                                        if (objInList.Id == objInSrc.Id)
                                        {
                                            exists = true;
                                        }
                                    }
                                }
                            }
                            // exists is reset for each object, so a match for one object does not
                            // carry over to the next.
                            if (!exists)
                                nonSourceObjects.Add(objInList);
                        }
                        if (nonSourceObjects.Count > 0)
                        {
                            foreach (ALLObjectInfoItem objInList in nonSourceObjects)
                            {
                                // Segments are fetched per object with the true flag. Every
                                // segment is drawn in the original colour and registered as
                                // uoGrIsxS.
                                geomSegmentItem[] segments = geomSegmentItem.GetObjectSegments(objInList.Id, true);
                                double sumx = 0;
                                double sumy = 0;
                                foreach (geomSegmentItem segment in segments)
                                {
                                    DocMapObject DocMapSegment = new DocMapObject(string.Empty, -1, 1);
                                    Color colorobl, colorparc;
                                    int thickness;

                                    colorobl = colorMKZUT;
                                    colorparc = colorMKZUT;
                                    thickness = 1;

                                    uoDescr.SetUseAndColor(UslObozType.uoGrIsxS, colorMKZUT);

                                    ObjContur ContourPoint = new ObjContur(colorobl, thickness);
                                    ContourPoint.X.Add(segment.BegX);
                                    ContourPoint.Y.Add(segment.BegY);
                                    ContourPoint.X.Add(segment.EndX);
                                    ContourPoint.Y.Add(segment.EndY);
                                    // Only begin points are summed. The label goes at the mean of
                                    // the segment start points. Example: starts at (0,0), (10,0),
                                    // (10,10) and (0,10) give (20/4, 20/4) = (5,5).
                                    sumx += segment.BegX;
                                    sumy += segment.BegY;
                                    DocMapSegment.objContur.Add(ContourPoint);
                                    if (isMIMB)
                                        KDFormDocMapM.objMapData.objRegion.Add(DocMapSegment);
                                    else
                                        KDFormDocMapA.mapControl.objMapData.objRegion.Add(DocMapSegment);
                                }
                                // This guard keeps the mean from dividing by zero. An object with
                                // no segments gets no label.
                                if (segments.Length > 0)
                                {
                                    // Registers the original-parcel legend entry in colorKNZU, the
                                    // tKNZU setup colour (default black), with the extra false
                                    // flag.
                                    uoDescr.SetUseAndColor(UslObozType.uoZuIsx, colorKNZU, false);

                                    if (isMIMB)
                                    {
                                        // The label shows only the plot part of the vellenixl
                                        // number, with a ":" in front.
                                        KDFormDocMapM.SetLabelMap(":" + new actCadNumPlot(objInList.zuVellenixlNumber).Plot.ToString(), colorKNZU, sumx / segments.Length, sumy / segments.Length, false);
                                    }
                                    else
                                        KDFormDocMapA.mapControl.SetLabelMap(-objInList.Id, ":" + new actCadNumPlot(objInList.zuVellenixlNumber).Plot.ToString(), colorKNZU, sumx / segments.Length, sumy / segments.Length, false, false);
                                }
                            }
                        }
                    }
                    // Each link whose project object has points gets one point object at that
                    // object's centre. The object is named with GetKN of its vellenixl number and
                    // uses ID int.MinValue.
                    foreach (ParcelLinks ParcelLink in _ParcelLinks)
                    {
                        if (ParcelLink.ObjPrj.Points.Length != 0)
                        {
                            centerX = ParcelLink.ObjPrj.CenterX;
                            centerY = ParcelLink.ObjPrj.CenterY;

                            string AdjustSquareStr = ParcelLink.ObjPrj.zuAdjustSquareStr;
                            // Marker code 55 is used when zuAdjustSquareStr is empty and 5
                            // otherwise. For example, "" gives 55 and any non-empty text gives 5.
                            int num = AdjustSquareStr == string.Empty ? 55 : 5;
                            Color colorobl = Color.Red;
                            // The colour starts red and turns black when the parent's operation is
                            // none. The check at 632 comes last and forces red again when the
                            // vellenixl number is not found in the selection's parent file.
                            if (ParcelLink.ObjPrj.Parent != null)
                            {
                                if (ParcelLink.ObjPrj.Parent is ALLObjectInfoItem)
                                {
                                    if ((ParcelLink.ObjPrj.Parent as ALLObjectInfoItem).zuOperation == ALLZUOperation.ztOperNone)
                                        colorobl = Color.Black;
                                }
                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, ParcelLink.ObjPrj.zuVellenixlNumber))
                                    colorobl = Color.Red;
                            }
                            // The displayed number is passed as the object's name here, so no
                            // separate SetLabelMap call is needed for these markers.
                            DocMapObject DocMapPoint = new DocMapObject(GetKN(ParcelLink.ObjPrj.zuVellenixlNumber), int.MinValue, num);

                            ObjContur ContourPoint = new ObjContur(colorobl, 1);
                            ContourPoint.X.Add(centerX);
                            ContourPoint.Y.Add(centerY);
                            DocMapPoint.objContur.Add(ContourPoint);

                            // Both outcomes of the condition register uoZuPro. The legend entry
                            // takes whichever of red or black the checks above settled on.
                            uoDescr.SetUseAndColor(AdjustSquareStr == string.Empty ? UslObozType.uoZuPro : UslObozType.uoZuPro, colorobl);

                            if (isMIMB)
                                KDFormDocMapM.objMapPoint.objRegion.Add(DocMapPoint);
                            else
                                KDFormDocMapA.mapControl.objMapPoint.objRegion.Add(DocMapPoint);
                        }
                    }
                }

                // KolPages stays empty, so the page-count text is just PageNum as a string.
                string KolPages = "";
                // A first page number of 0 becomes an empty string. Any other value is printed,
                // for example 3 gives "3".
                string PagesNum = FistPageNum != 0 ? FistPageNum.ToString() : "";

                if (isMIMB)
                {
                    // The form is set up for format editing with the legend printing off. It gets
                    // a fresh ImageMapFile, whose File and Scale lists are read after the dialog
                    // closes.
                    KDFormDocMapM.FormatEdit = true;
                    KDFormDocMapM.Text = "Настройка печати - Схема границ земельных участков";
                    KDFormDocMapM.PrintUO = false;
                    KDFormDocMapM.ReturnMap = new ImageMapFile();

                    // A cancelled dialog returns false without writing anything. On OK, the loop
                    // below walks the image files the form returned.
                    if (KDFormDocMapM.ShowDialog() == DialogResult.OK)
                    {
                        // The MapInfo form reports the sheet format through FormatSize. The other
                        // form reports it through ReturnMap.Format.
                        int format = KDFormDocMapM.FormatSize;
                        int sheetNo = 0;
                        // first starts as markbeg and is cleared after the first sheet, so only
                        // sheet 1 can get it. Example with three files and markbeg true: first is
                        // true, false, false; the more-than-one-sheet flag is true for all three;
                        // the final argument is true only for sheet 3.
                        bool first = markbeg;
                        foreach (string file in KDFormDocMapM.ReturnMap.File)
                        {
                            // Incremented first, so sheet numbers are 1-based. The scale list is
                            // read at sheetNo - 1, and sheet names look like "SXEMA2_1" for index
                            // 2.
                            sheetNo++;
                            // With html set, the loop still counts the sheets but writes none of
                            // them. The method then returns true.
                            if (!html)
                            {
                                DOCX_GeoBuildingPlan_NMP2(document, format, KDFormDocMapM.KDMapInfo.PathMapLocal, file,
                                PagesNum, PageNum.ToString() + KolPages,
                                KDFormDocMapM.ReturnMap.Scale[sheetNo - 1],
                                dir, "SXEMA" + index.ToString() + "_" + sheetNo.ToString(),
                                uoDescr, KDFormDocMapM.ReturnMap.File.Count > 1, sheetNo, false, first, markend, last,
                                KDFormDocMapM.ReturnMap.File.Count == sheetNo);
                            }
                            first = false;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    KDFormDocMapA.Text = "Настройка печати - Схема границ земельных участков";
                    KDFormDocMapA.mapControl.LSetup = LblSettings;
                    KDFormDocMapA.mapControl.PrintUO = false;
                    KDFormDocMapA.mapControl.ReturnMap = new ImageMapFile();
                    // The map control gets an object Id only when exactly one object is selected.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapA.mapControl.objectId = arrObjSel[0].Id;

                    // Same sheet loop as the MapInfo branch. The local map path comes from the
                    // form itself, and the format from the control's ReturnMap.
                    if (KDFormDocMapA.ShowDialog() == DialogResult.OK)
                    {
                        int format = KDFormDocMapA.mapControl.ReturnMap.Format;
                        int sheetNo = 0;
                        bool first = markbeg;
                        foreach (string file in KDFormDocMapA.mapControl.ReturnMap.File)
                        {
                            sheetNo++;
                            if (!html)
                            {
                                DOCX_GeoBuildingPlan_NMP2(document, format, KDFormDocMapA.PathMapLocal, file,
                                PagesNum, PageNum.ToString() + KolPages,
                                KDFormDocMapA.mapControl.ReturnMap.Scale[sheetNo - 1],
                                dir, "SXEMA" + index.ToString() + "_" + sheetNo.ToString(),
                                uoDescr, KDFormDocMapA.mapControl.ReturnMap.File.Count > 1, sheetNo, false, first, markend, last,
                                KDFormDocMapA.mapControl.ReturnMap.File.Count == sheetNo);
                            }
                            first = false;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the drawing or printing steps is shown to the user with its
                // message. The method then returns false.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + ("" + ""
                    + Environment.NewLine + ex.Message), "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns inside try, and disposes the
                // MapInfo form.
                if (KDFormDocMapM != null) KDFormDocMapM.Dispose();
            }
        }

        /// <summary>
        /// Sets all four margins of the given cell to the same value.
        /// </summary>
        public void SetMargin(Cell cell)
        {
            cell.MarginBottom = 1.8897638320922852;
            cell.MarginTop = 1.8897638320922852;
            cell.MarginLeft = 1.8897638320922852;
            cell.MarginRight = 1.8897638320922852;
        }
    }
}
