/*
 * Builds a plan drawing of the selected objects and writes it into a DocX document. It first picks
 * one of two map forms, depending on MI.CheckMapInfo(). It fills that form with boundary segments,
 * points and number labels, styled from SetupParams, and records each legend entry it uses in a
 * UslOboz. It then shows the form as a modal dialog, and on OK passes each returned map image to
 * DOCX_GeoBuildingPlan_NMP2. The method reads the shared _points, _segments and _dictSrcParcel
 * collections and owns the KDFormDocMapG and KDFormDocMapVG fields for the call, disposing and
 * nulling both before it returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Data;
using kiCommonType;
using aldeLia;
using garveRo;
using alvaVel;
using Novacode;
using ST = System.Threading;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Returns true only when the user confirms the print dialog and every returned map image
        /// has been passed to DOCX_GeoBuildingPlan_NMP2; a cancelled dialog or a caught exception
        /// gives false. arrObjSel must hold at least one element, because its first element
        /// supplies the document directory, the label setup path and the map server path. The
        /// parameters markbeg, last, index, FistPageNum, NumPage, dir and eonnum are passed on to
        /// the per-image writer, which is called once for each image.
        /// </summary>
        public bool DOCX_PrintPlanDataMP(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp,
    int FistPageNum, int NumPage,
    string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool prtSrcParcel1 = _mp.AllSrc;
            // Gathers every legend symbol the drawing actually uses. Each SetUseAndColor call
            // below marks one UslObozType with the colour it was drawn in, and the whole object is
            // then handed to each DOCX_GeoBuildingPlan_NMP2 call.
            UslOboz ObozMPFile = new UslOboz();
            Boolean IsNewUchet = false;
            // Both shared collections are emptied before the Init calls below run, and the segment
            // and point loops read them afterwards, so nothing from an earlier print carries into
            // this drawing.
            _points.Clear();
            _segments.Clear();
            // The result chooses between the two map forms, KDFormDocMapG and KDFormDocMapVG, and
            // every drawing call below follows the same split. The label section and the final
            // dialog call MI.CheckMapInfo() again instead of reading this variable.
            bool userMapGeom = MI.CheckMapInfo();
            // Builds the settings path from the first selected object's document directory, its Id
            // and ".xml". For example, an Id of 15 gives "<dir>\15.xml". Only the KDFormDocMapVG
            // path uses lst, which is assigned to its mapControl before the dialog. This line sits
            // outside the try, so a failure here skips both the message box and the finally block.
            LabelSetup lst = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + ((ALLBaseInfoItem)arrObjSel[0].FileParent).Id.ToString() + ".xml", true);
            // A new KDFormDocMapG is always created for the selected objects, with its grid hidden
            // and its server path taken from the first object's flDir.
            if (userMapGeom)
            {
                KDFormDocMapG = new garveRo._formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // A new KDFormDocMapVG is built when none exists or when _mp.Tabl11 is false.
                // Otherwise the existing form is kept and only marked with Exist, so whatever it
                // already holds stays in place and the objects below are added to it.
                if (KDFormDocMapVG == null || !_mp.Tabl11)
                {
                    KDFormDocMapVG = new garveRo._formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                {
                    KDFormDocMapVG.Exist = true;
                }

            }
            // The finally block disposes whichever form was used, whether this block returns
            // normally, returns false or throws, so callers never get a live form back.
            try
            {
                // Для чертежей объектов
                this.InitLinksParcel(arrObjSel, false);
                // Passing true together with the selection limits the collected points and
                // segments to the selected objects. This is where _points and _segments gain the
                // data that the two drawing loops consume.
                this.InitPointsSegmentsMP(true, arrObjSel); // Только выделенные объекты

                #region Определим цвета элементов карты из файла конфигурации
                // Each line and border style comes from a pair of settings read with
                // SetupParams.GetValue: a colour key starting with "oksp" and a line type key
                // starting with "okscb". Each GetColorFromParam call also receives Black or Red as
                // its second argument, and each GetTypeLineFromParam call receives 1. The Isx keys
                // are passed Black and the Pro keys Red.
                Color c1 = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                int t1 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color c2 = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int t2 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);
                Color c3 = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int t3 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color c4 = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int t4 = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);
                Color c5 = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int t5 = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
                Color c6 = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int t6 = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);
                Color c7 = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int t7 = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color c8 = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int t8 = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);
                // Unlike c1–c8, these eight colours are fixed in code, not read from settings.
                // They colour the ctLeftBottom and ctRightTop border lines and their labels in
                // both the Isx and the non-Isx branches.
                Color c9 = Color.Black; Color c10 = Color.Black;
                Color c11 = Color.Red; Color c12 = Color.Red;
                Color c13 = Color.Blue; Color c14 = Color.Blue;
                Color c15 = Color.Red; Color c16 = Color.Black;

                // The point styles use three settings per group: a fill colour ("oksp"), a label
                // colour ("okst") and a point type ("okscb"). Each GetTypePointFromParam call
                // receives 6 as its second argument. The groups follow the same Isx or Pro, CZU
                // and Enough combinations as the line styles above.
                Color c21 = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                Color c22 = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int ti1 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color c23 = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color c24 = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int ti2 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);
                Color c25 = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color c26 = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int ti3 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

                Color c27 = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color c28 = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int ti4 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);
                Color c29 = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color c30 = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int ti5 = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

                Color c31 = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color c32 = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int ti6 = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);
                Color c33 = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color c34 = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int ti7 = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);
                Color c35 = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color c36 = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int ti8 = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);
                #endregion

                #region // Вывод границ
                DocMapObject mo;
                ObjContur boundaryLine;
                // Each segment becomes its own DocMapObject holding one two-vertex ObjContur, plus
                // a length label at its midpoint. The segment's flags and its contour decide the
                // style.
                foreach (geomSegmentItem sg in _segments)
                {
                    // A fresh object is created for every segment, because each is added to the
                    // map's region list and must not be shared with the next iteration.
                    mo = new DocMapObject("", -1, 1);
                    Color col;
                    Color colL;
                    int type;
                    // The Isx bit is tested with a mask, so a segment whose status has other bits
                    // set as well still takes this branch. Every segment without the Isx bit falls
                    // into the else branch further down.
                    if ((sg.segStatus & geomSegmentStatus.Isx) == geomSegmentStatus.Isx)
                    {
                        // The contour is looked up by the segment's start point. When no contour
                        // is found, the type stays ctBound, so the segment is styled through the
                        // CZU and Enough settings, not as a corner border.
                        geomContourItem ct = geomContourItem.GetContourByPoint(sg.segBegPointId);
                        geomContourType colC = geomContourType.ctBound;
                        if (ct != null)
                            colC = ct.cnTypeContour;
                        // The order of these checks matters. A ctLeftBottom or ctRightTop contour
                        // overrides the configured colours and uses fixed border styles, and in
                        // that case colL, the label colour, may differ from col, the line colour.
                        // In every other case the label uses the line colour.
                        if (colC == geomContourType.ctLeftBottom)
                        {
                            type = geomLineStyles.BorderIsxLineBottomLeft;
                            col = c9;
                            colL = c10;
                            ObozMPFile.SetUseAndColor(UslObozType.uoGrDownIsx, col);
                        }
                        else if (colC == geomContourType.ctRightTop)
                        {
                            type = geomLineStyles.BorderIsxLineTopRight;
                            col = c13;
                            colL = c14;
                            ObozMPFile.SetUseAndColor(UslObozType.uoGrUpIsx, col);
                        }
                        else if (!sg.CZU)
                        {
                            if (sg.Enough)
                            {
                                col = c1;
                                colL = col;
                                type = t1;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrIsxT, col);
                            }
                            else
                            {
                                col = c2;
                                colL = col;
                                type = t2;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrIsx, col);
                            }
                        }
                        else
                        {
                            if (sg.Enough)
                            {
                                col = c3;
                                colL = col;
                                type = t3;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrIsxT, col);
                            }
                            else
                            {
                                col = c4;
                                colL = col;
                                type = t4;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrIsx, col);
                            }
                        }
                    }
                    else
                    {
                        // The same decision tree as the Isx branch. The ctLeftBottom case takes
                        // its colours from c11 and c12 through these locals, and ctRightTop takes
                        // c15 and c16.
                        Color BorderPro = c11, BorderProLabel = c12;
                        geomContourItem ct = geomContourItem.GetContourByPoint(sg.segBegPointId);
                        geomContourType colC = geomContourType.ctBound;
                        if (ct != null)
                            colC = ct.cnTypeContour;
                        if (colC == geomContourType.ctLeftBottom)
                        {
                            type = geomLineStyles.BorderIsxLineBottomLeft;
                            col = BorderPro;
                            colL = BorderProLabel;
                            ObozMPFile.SetUseAndColor(UslObozType.uoGrDownPro, col);
                        }
                        else if (colC == geomContourType.ctRightTop)
                        {
                            type = geomLineStyles.BorderIsxLineTopRight;
                            col = c15;
                            colL = c16;
                            ObozMPFile.SetUseAndColor(UslObozType.uoGrUpPro, col);
                        }
                        else if (!sg.CZU)
                        {
                            if (sg.Enough)
                            {
                                col = c5;
                                colL = col;
                                type = t5;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrProT, col);
                            }
                            else
                            {
                                col = c6;
                                colL = col;
                                type = t6;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrPro, col);
                            }
                        }
                        else
                        {
                            if (sg.Enough)
                            {
                                col = c7;
                                colL = col;
                                type = t7;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrProT, col);
                            }
                            else
                            {
                                col = c8;
                                colL = col;
                                type = t8;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrPro, col);
                            }
                        }
                    }
                    // The contour gets exactly two vertices, start and end. X and Y must be filled
                    // in step, because a vertex is the pair at the same index.
                    boundaryLine = new ObjContur(col, type);
                    boundaryLine.X.Add(sg.BegX); boundaryLine.Y.Add(sg.BegY);
                    boundaryLine.X.Add(sg.EndX); boundaryLine.Y.Add(sg.EndY);
                    mo.objContur.Add(boundaryLine);

                    // The segment is added to the chosen form's region list, and its length is
                    // placed as a label in the label colour colL.
                    if (userMapGeom)
                    {
                        // The label is the straight-line length of the segment, formatted with at
                        // most two decimals. For example, Beg (0,0) and End (3,4) give sqrt(9+16)
                        // = 5, shown as "5", while a length of 1.23456 shows as "1.23". The label
                        // sits at the midpoint, here (1.5, 2).
                        string Dist = (System.Math.Sqrt((sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) + (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY))).ToString("0.##");

                        KDFormDocMapG.objMapData.objRegion.Add(mo);
                        KDFormDocMapG.SetLabelPromer(Dist, colL, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);
                    }
                    else
                    {
                        // The same length and midpoint calculation as the KDFormDocMapG branch,
                        // sent to the mapControl of KDFormDocMapVG.
                        string Dist = (System.Math.Sqrt((sg.BegX - sg.EndX) * (sg.BegX - sg.EndX) + (sg.BegY - sg.EndY) * (sg.BegY - sg.EndY))).ToString("0.##");

                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(mo);
                        KDFormDocMapVG.mapControl.SetLabelPromer(Dist, colL, (sg.BegX + sg.EndX) / 2, (sg.BegY + sg.EndY) / 2, false);
                    }
                }
                #endregion

                #region Вывод точек
                // Each point becomes one map object, or two when it lies on a vector covering. Its
                // colours and type depend on the Isx bit, CZU and pntEnough, and on the kind and
                // type of its contour.
                foreach (geomPointItem pp in _points)
                {
                    Color cPPp, cPTp;
                    Color addc = Color.Black; Color addf = Color.Black;
                    int typePp, typePt;

                    // A point with no contour keeps the defaults cnBasis and ctBound, so it never
                    // takes the vector covering branch and is drawn with the plain configured
                    // style.
                    geomContourItem ct = geomContourItem.GetContourByPoint(pp.Id);
                    geomContourVid colV = geomContourVid.cnBasis;
                    if (ct != null)
                        colV = ct.cnVidContour;

                    geomContourType colC = geomContourType.ctBound;
                    if (ct != null)
                        colC = ct.cnTypeContour;

                    // cPPp is the point's fill colour, cPTp its label colour and typePp its symbol
                    // type. typePt keeps the plain symbol type so that it can still be drawn
                    // underneath when typePp is replaced by a border symbol.
                    if ((pp.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx)
                    {
                        // Исходная
                        #region  // Тип и цвет исходной точки
                        if (!pp.CZU)
                        {
                            // ЗУ
                            if (pp.pntEnough)
                            {
                                // Тип
                                cPPp = c21; cPTp = c22; typePp = ti1;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointIsxT, cPPp);
                            }
                            else
                            {
                                // Полноценная
                                cPPp = c23; cPTp = c24; typePp = ti2;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointIsx, cPPp);
                            }
                        }
                        else
                        {
                            // ЗУ
                            if (pp.pntEnough)
                            {
                                // Тип
                                cPPp = c25; cPTp = c26; typePp = ti3;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointIsxT, cPPp);
                            }
                            else
                            {
                                // Полноценная
                                cPPp = c27; cPTp = c28; typePp = ti4;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointIsx, cPPp);
                            }
                        }
                        // Точка векторного наложения - будет перекрыта
                        typePt = typePp;
                        // For a point inside a vector covering, the symbol is swapped for a border
                        // point style chosen by the contour type, and addf and addc take the
                        // border colours. A contour type other than the three tested keeps the
                        // plain symbol, and no second object is created for that point.
                        if (colV == geomContourVid.ctVectorCoveringInside)
                        {
                            if (colC == geomContourType.ctLeftBottom)
                            {
                                addf = c9; addc = c10;
                                typePp = geomOtherPointStyles.BorderIsxPointBottomLeft;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrDownIsx, addf);
                            }
                            if (colC == geomContourType.ctRightTop)
                            {
                                addf = c13; addc = c14;
                                typePp = geomOtherPointStyles.BorderIsxPointTopRight;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrUpIsx, addf);
                            }
                            // A ctBound covering point uses the generic border symbol in black and
                            // adds no legend entry.
                            if (colC == geomContourType.ctBound)
                            {
                                addf = Color.Black; addc = Color.Black;
                                typePp = geomOtherPointStyles.BorderIsxPoint;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Проектная
                        #region  // Тип и цвет проектной точки
                        if (!pp.CZU)
                        {
                            // ЗУ
                            if (pp.pntEnough)
                            {
                                // Тип
                                cPPp = c29; cPTp = c30; typePp = ti5;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointProT, cPPp);
                            }
                            else
                            {
                                // Полноценная
                                cPPp = c31; cPTp = c32; typePp = ti6;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointPro, cPPp);
                            }
                        }
                        else
                        {
                            // ЗУ
                            if (pp.pntEnough)
                            {
                                // Тип
                                cPPp = c33; cPTp = c34; typePp = ti7;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointProT, cPPp);
                            }
                            else
                            {
                                // Полноценная
                                cPPp = c35; cPTp = c36; typePp = ti8;
                                ObozMPFile.SetUseAndColor(UslObozType.uoPointPro, cPPp);
                            }
                        }
                        // Точка векторного наложения - будет перекрыта
                        typePt = typePp;
                        // Mirrors the Isx covering case, using the c11/c12 and c15/c16 border
                        // colours. The generic ctBound border point is drawn in red here, not
                        // black.
                        if (colV == geomContourVid.ctVectorCoveringInside)
                        {
                            if (colC == geomContourType.ctLeftBottom)
                            {
                                addf = c11; addc = c12;
                                typePp = geomOtherPointStyles.BorderIsxPointBottomLeft;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrDownPro, addf);
                            }
                            if (colC == geomContourType.ctRightTop)
                            {
                                addf = c15; addc = c16;
                                typePp = geomOtherPointStyles.BorderIsxPointTopRight;
                                ObozMPFile.SetUseAndColor(UslObozType.uoGrUpPro, addf);
                            }
                            if (colC == geomContourType.ctBound)
                            {
                                addf = Color.Red; addc = Color.Red;
                                typePp = geomOtherPointStyles.BorderIsxPoint;
                            }
                        }
                        #endregion
                    }

                    // Создать точку
                    mo = new DocMapObject(String.Empty, -1, typePp);
                    // A border symbol is drawn as two objects. First mo2 goes in with the plain
                    // symbol type typePt and the configured colours, carrying the point's Id. Then
                    // the outer object, with the border symbol and the point's radius, follows
                    // below.
                    if (typePp == geomOtherPointStyles.BorderIsxPointBottomLeft || typePp == geomOtherPointStyles.BorderIsxPointTopRight || typePp == geomOtherPointStyles.BorderIsxPoint)
                    {
                        mo.Radius = pp.pntRadius;
                        // The ID is set three times and only the last value, the point's Id,
                        // remains. The Name stays empty, so the visible number label comes from
                        // the outer object or from SetLabelMap.
                        DocMapObject mo2 = new DocMapObject(String.Empty, -1, typePt);
                        ObjContur oc2 = new ObjContur(cPPp, 2, cPTp, pp);
                        oc2.X.Add(pp.pntX);
                        oc2.Y.Add(pp.pntY);
                        mo2.ID = -1;
                        mo2.Name = "";
                        mo2.ID = (int)pp.Id;
                        oc2.Color = cPPp;
                        oc2.ColorLabel = cPTp;
                        mo2.objContur.Add(oc2);
                        if (userMapGeom)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(mo2);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(mo2);
                        // This reassignment must follow the mo2 block, because mo2 has already
                        // taken the configured fill colour. The outer border object is then drawn
                        // in the border colour addf.
                        cPPp = addf;
                    }

                    // Built for every point. For a border point it is the second object at the
                    // same coordinates, and for any other point it is the only one.
                    boundaryLine = new ObjContur(cPPp, 2, cPTp, pp);
                    boundaryLine.X.Add(pp.pntX);
                    boundaryLine.Y.Add(pp.pntY);
                    // The ID starts at -1 and the name stays empty. Only the else branch below
                    // gives them the point's number and Id, so a deleted Isx point is added as an
                    // object with no name or id.
                    mo.ID = -1;
                    string numpng = pp.pntNum;
                    // A deleted point is handled only when it also has the Isx bit. Its number is
                    // then placed as a separate label with the last argument true, and a
                    // uoPointIsxDel legend entry is registered. A point marked deleted without the
                    // Isx bit takes the else branch and is named like any other point.
                    if (pp.pntIsDel && ((pp.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx))
                    {
                        ObozMPFile.SetUseAndColor(UslObozType.uoPointIsxDel, cPPp);
                        if (userMapGeom)
                        {
                            KDFormDocMapG.SetLabelMap(pp.pntNum, cPTp, pp.pntX, pp.pntY, true);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(pp.Id, pp.pntNum, cPTp, pp.pntX, pp.pntY, true);
                    }
                    else
                    {
                        // The name and Id of ordinary points let the map show and identify the
                        // point number through the object itself, without a separate label.
                        mo.Name = pp.pntNum;
                        mo.ID = (int)pp.Id;
                    }
                    boundaryLine.Color = cPPp;
                    boundaryLine.ColorLabel = cPTp;
                    mo.objContur.Add(boundaryLine);
                    if (userMapGeom)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(mo);
                    }
                    else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(mo);
                }
                #endregion

                #region Вывод надписей на объекты
                // Vellenixl-number labels for the selected objects. An object also found among the
                // source parcels gets labels only for the contours missing from that source
                // object.
                foreach (ALLObjectInfoItem objSl in arrObjSel)
                {
                    // pp and tt are filled by FindFromSource. tt is the matching object from
                    // _dictSrcParcel, which is a shared field this method reads but does not fill,
                    // and pp picks the Isx or Pro label colours.
                    bool pp = false; ALLObjectInfoItem tt = null;
                    // When the selected object is not found among the source parcels, it gets a
                    // full label set: its number at its centre, plus per-contour numbers when it
                    // has more than one contour. When it is found, only the contours that are new
                    // compared with tt are labelled.
                    if (!FindFromSource(objSl, this._dictSrcParcel.Values, out pp, out tt))
                    {
                        double X = objSl.CenterX;
                        double Y = objSl.CenterY;

                        // An object without any geometry points gets no label at all, not even the
                        // centre number, so labels never appear where nothing is drawn.
                        if (geomPointItem.GetObjectPoints(objSl.Id).Length != 0)
                        {
                            // pp false gives the Pro label colour from "okstKNZUP" and a uoOKSPro
                            // legend entry. pp true gives the "okstKNZU" colour and uoOKSIsx.
                            // KDFormDocMapVG labels use -objSl.Id as the label id, which keeps
                            // object labels apart from point labels, which use positive ids.
                            if (!pp)
                            {
                                ObozMPFile.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (MI.CheckMapInfo())
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(objSl.oksVellenixlNumber),
                                        GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), X, Y, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-objSl.Id,
                                        GetKN1(objSl.oksVellenixlNumber),
                                        GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), X, Y, false);
                            }
                            else
                            {
                                ObozMPFile.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (userMapGeom)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(objSl.oksVellenixlNumber),
                                         GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-objSl.Id,
                                         GetKN1(objSl.oksVellenixlNumber),
                                         GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y, false);

                            }
                            // The object's ctOrigin contours are listed. Each contour's own number
                            // label is built by cnNumberView1, which is given the total contour
                            // count.
                            geomContourItem[] cnt = geomContourItem.GetContourList(objSl.Id, geomContourTypeObject.ctOrigin, GetKN1(objSl.oksVellenixlNumber));
                            // A single-contour object gets only its centre label. Per-contour
                            // labels are added only from two contours up, each at its contour's
                            // centre with int.MinValue as the KDFormDocMapVG label id.
                            if (cnt.Length > 1)
                            {
                                foreach (geomContourItem g in cnt)
                                {
                                    if (!pp)
                                    {
                                        ObozMPFile.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (MI.CheckMapInfo())
                                        {
                                            KDFormDocMapG.SetLabelMap(g.cnNumberView1(cnt.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), g.CenterX, g.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue,
                                                g.cnNumberView1(cnt.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), g.CenterX, g.CenterY, false);
                                    }
                                    else
                                    {
                                        ObozMPFile.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (MI.CheckMapInfo())
                                        {
                                            KDFormDocMapG.SetLabelMap(g.cnNumberView1(cnt.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), g.CenterX, g.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue,
                                                g.cnNumberView1(cnt.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), g.CenterX, g.CenterY, false);

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Both the selected object and its matched source object tt are listed by
                        // their ctOrigin contours and compared by cnNumberRecord. If
                        // FindFromSource returned true while leaving tt null, the tt.Id access
                        // throws, and the catch block ends the method with false.
                        geomContourItem[] ct = geomContourItem.GetContourList(objSl.Id, geomContourTypeObject.ctOrigin, GetKN1(objSl.oksVellenixlNumber));
                        // The source object's contours are read only to find which record numbers
                        // already exist. None of them are drawn here, because the source objects
                        // get their own labels in the loop further down.
                        geomContourItem[] ct1 = geomContourItem.GetContourList(tt.Id, geomContourTypeObject.ctOrigin, GetKN1(tt.oksVellenixlNumber));
                        if (ct.Length > 1)
                        {
                            foreach (geomContourItem g in ct)
                            {
                                bool find1 = false;
                                foreach (geomContourItem g1 in ct1)
                                {
                                    // The scan runs through all of ct1 even after a match is
                                    // found. For example, object contours with records 1, 2 and 3
                                    // against source records 1 and 2 leave only contour 3 to be
                                    // labelled.
                                    if (g.cnNumberRecord == g1.cnNumberRecord)
                                        find1 = true;
                                }
                                // As in the not-found case, labels are added only when the object
                                // has more than one contour. cnNumberView1 receives the object's
                                // own contour count, not the number of new contours.
                                if (!find1)
                                {
                                    if (!pp)
                                    {
                                        ObozMPFile.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (MI.CheckMapInfo())
                                        {
                                            KDFormDocMapG.SetLabelMap(g.cnNumberView1(ct.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), g.CenterX, g.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue,
                                                g.cnNumberView1(ct.Length),
                                                GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), g.CenterX, g.CenterY, false);
                                    }
                                    else
                                    {
                                        ObozMPFile.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (MI.CheckMapInfo())
                                        {
                                            KDFormDocMapG.SetLabelMap(g.cnNumberView1(ct.Length),
                                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), g.CenterX, g.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue,
                                               g.cnNumberView1(ct.Length),
                                            GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), g.CenterX, g.CenterY, false);

                                    }
                                }
                            }
                        }
                    }
                    // Parts are checked for every selected object, whether or not the object
                    // itself was found among the source parcels. A part found among the source
                    // parcels is skipped, and a part with no geometry points gets no label.
                    foreach (ALLObjPartInfoItem part in objSl.GetPartList())
                    {
                        bool pp1 = false;
                        // pp1 works like pp above: false gives the Pro part colour from
                        // "okstKNCZUP" with uoCOKSPro, and true gives the "okstKNCZU" colour with
                        // uoCOKSIsx.
                        if (!FindPartFromSource(part, this._dictSrcParcel.Values, out pp1))
                        {
                            if (geomPointItem.GetObjectPartPoints(part.Id).Length != 0)
                            {
                                // Создать надпись
                                if (!pp1)
                                {
                                    ObozMPFile.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    if (MI.CheckMapInfo())
                                    {
                                        // A part label has the form "<vellenixl number>/<record
                                        // number>". For example, a part record of 2 gives
                                        // "...:123/2".
                                        KDFormDocMapG.SetLabelMap(GetKN1(objSl.oksVellenixlNumber) + "/" + part.oksNumberRecord,
                                            GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-part.Id,
                                            GetKN1(objSl.oksVellenixlNumber) + "/" + part.oksNumberRecord,
                                            GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY, false);
                                }
                                else
                                {
                                    ObozMPFile.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));

                                    if (MI.CheckMapInfo())
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(objSl.oksVellenixlNumber) + "/" + part.oksNumberRecord,
                                      GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-part.Id,
                                    GetKN1(objSl.oksVellenixlNumber) + "/" + part.oksNumberRecord,
                                    GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, false);

                                }
                            }
                        }
                    }
                }
                #endregion

                #region Отобразить Старые
                // Every source parcel is labelled in the Isx colours: the number at its centre,
                // each contour when there are more than one, and each part that has points. The
                // labels pass IsNewUchet, which stays false in this method.
                foreach (ALLObjectInfoItem objSl in this._dictSrcParcel.Values)
                {
                    double X = objSl.CenterX;
                    double Y = objSl.CenterY;

                    // The same rule as for the selected objects: a source parcel without geometry
                    // points gets neither a centre label nor contour labels. Its parts are still
                    // checked one by one below.
                    if (geomPointItem.GetObjectPoints(objSl.Id).Length != 0)
                    {
                        ObozMPFile.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (MI.CheckMapInfo())
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(objSl.oksVellenixlNumber),
                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y, IsNewUchet);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-objSl.Id,
                               GetKN1(objSl.oksVellenixlNumber),
                               GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), X, Y, IsNewUchet);

                        // Here contours are labelled unfiltered. The filtering by cnNumberRecord
                        // in the selected-object loop is what stops the same contour from being
                        // labelled twice.
                        geomContourItem[] cnt = geomContourItem.GetContourList(objSl.Id, geomContourTypeObject.ctOrigin, GetKN1(objSl.oksVellenixlNumber));
                        if (cnt.Length > 1)
                        {
                            foreach (geomContourItem g in cnt)
                            {
                                ObozMPFile.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (MI.CheckMapInfo())
                                {
                                    KDFormDocMapG.SetLabelMap(g.cnNumberView1(cnt.Length),
                                        GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), g.CenterX, g.CenterY, IsNewUchet);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue,
                                        g.cnNumberView1(cnt.Length),
                                     GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), g.CenterX, g.CenterY, IsNewUchet);
                            }
                        }
                    }

                    // A part label has the form "<number>/<record>" and is placed at the part's
                    // centre, with -part.Id as the KDFormDocMapVG label id.
                    foreach (ALLObjPartInfoItem part in objSl.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(part.Id).Length != 0)
                        {
                            ObozMPFile.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (MI.CheckMapInfo())
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(objSl.oksVellenixlNumber) + "/" + part.oksNumberRecord,
                               GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, IsNewUchet);

                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-part.Id,
                               GetKN1(objSl.oksVellenixlNumber) + "/" + part.oksNumberRecord,
                             GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, IsNewUchet);

                        }
                    }
                }
                #endregion

                // A first page number of 0 gives an empty PrevLists, and any other value gives its
                // text. For example, 3 gives "3".
                string PrevLists = FistPageNum != 0 ? FistPageNum.ToString() : "";

                // Both branches finish the same way: configure the form, show it modally, and on
                // OK write one drawing per returned map file. The branches differ in where the
                // format size, the file list and the map path are read from.
                if (MI.CheckMapInfo())
                {
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж контура здания";
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // ShowDialog blocks until the user closes the form. Only the OK result writes
                    // anything into the document; any other result returns false and leaves the
                    // document untouched by this method.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int FormatSize = KDFormDocMapG.FormatSize;
                        // Inda is incremented before use, so it counts files from 1 while
                        // Scale[Inda-1] reads the scale list from 0. For example, with index 2,
                        // the second file is named "CHERTEJ2_2" and uses Scale[1].
                        int Inda = 0;
                        // Only the first drawing receives markbeg, and every later one receives
                        // false, so the caller's begin marker applies once per call, however many
                        // images the dialog returns.
                        bool isBreakLast = markbeg;
                        foreach (string g in KDFormDocMapG.ReturnMap.File)
                        {
                            Inda++;
                            // The per-file flags report whether the dialog returned more than one
                            // file and whether this is the last one. Scale must have at least as
                            // many entries as File, or the indexing throws and the catch block
                            // shows the error.
                            DOCX_GeoBuildingPlan_NMP2(document, FormatSize, KDFormDocMapG.KDMapInfo.PathMapLocal, g, PrevLists,
                                NumPage.ToString(), KDFormDocMapG.ReturnMap.Scale[Inda-1], dir, "CHERTEJ" + index.ToString() + "_" + Inda.ToString(), ObozMPFile,
                                KDFormDocMapG.ReturnMap.File.Count>1, Inda, _mp.UO, isBreakLast, true, last, KDFormDocMapG.ReturnMap.File.Count == Inda, eonnum);

                            // Reset after the first image, so the rest of the drawings from this
                            // dialog continue without the begin marker.
                            isBreakLast = false;
                        }
                        // The return goes through the finally block, so the form is disposed and
                        // the field nulled before the caller sees true.
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж контура здания";
                    KDFormDocMapVG.mapControl.LSetup = lst;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // The object id is handed to the map control only for a single-object
                    // selection. With several objects, objectId keeps whatever value it already
                    // had.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // In this branch the format size comes from the returned map data, while
                        // the KDFormDocMapG branch reads FormatSize from the form itself.
                        int FormatSize = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int Inda = 0;
                        bool isBreakLast = markbeg;
                        foreach (string g in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            Inda++;
                            // The same per-image call as in the KDFormDocMapG branch, with the map
                            // path taken from KDFormDocMapVG.PathMapLocal. The same Inda indexing,
                            // naming and flag rules apply.
                            DOCX_GeoBuildingPlan_NMP2(document, FormatSize, KDFormDocMapVG.PathMapLocal, g, PrevLists,
                                NumPage.ToString(), KDFormDocMapVG.mapControl.ReturnMap.Scale[Inda-1], dir, "CHERTEJ" + index.ToString() + "_" + Inda.ToString(), ObozMPFile,
                                KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1, Inda, _mp.UO, isBreakLast, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == Inda, eonnum);
                            isBreakLast = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try, from drawing, labelling, the dialog or document
                // writing, is shown to the user and turned into false. Drawings already written
                // into the document before the failure stay there.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Both fields are disposed and set to null on every exit from the try block. The
                // next call therefore finds KDFormDocMapVG null and builds a new form, unless the
                // field has been assigned again somewhere else.
                if (KDFormDocMapG != null)
                    KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null)
                    KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;

                // A full collection is forced right after the form or forms are disposed.
                GC.Collect();
            }
        }
    }
}
