/*
 * Draws the contours of the selected objects on a map print-preview form and inserts each
 * resulting image into a DOCX document as a plan sheet. The result of MI.CheckMapInfo chooses
 * between two forms, held in the fields KDFormDocMapG and KDFormDocMapVG. Every branch below
 * mirrors its work on whichever form was chosen. The shared lists _points and _segments are
 * cleared and refilled, then drawn in order: segments with length labels, points with their
 * styles, then object, contour and part number labels for selected objects and for the entries of
 * _dictSrcParcel. Each drawing choice also marks an entry in a UslOboz collector, which goes to
 * DOCX_GeoBuildingPlan_NMP2 with every sheet once the user confirms the dialog. The finally block
 * disposes both form fields and sets them to null after every call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Novacode;
using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// проект межевания территории
        /// внутренний НМП exp_mp2_7v3
        /// </summary>
        /// <param name="html">флаг вывода в HTML</param>
        /// <param name="htmlfile">файл HTML</param>
        /// <param name="document">файл DOCX</param>
        /// <param name="template">имя шаблона</param>
        /// <param name="arrObjSel">массив объектов</param>
        /// <param name="FistPageNum">номер первого листа в печатаемом документе</param>
        /// <param name="NumPage">номер листа в УПП данного НМП</param>
        /// <param name="dir">временный каталог для хранения файлов-схем</param>
        /// <param name="index">индекс схем в каталоге временных файлов</param>
        /// <param name="last">флаг: что НМП последний в печатаемом документе</param>
        public bool DOCX_PrintPlanDataMP(bool html, HTMLFile htmlfile,
            DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index,
            bool markbeg, bool markend, bool last, bool insertbreak,string eonnum)
        {
            bool pChange = _mp.AllSrc;

            UslOboz uslOboz = new UslOboz();

            // Passed as the last-argument flag of every source label in the binding region, so
            // source labels are placed with the same flag value as the labels for selected
            // objects.
            bool assigmentNumVellenixl = false;

            // Emptied before InitPointsSegmentsMP runs, so the segment and point loops below only
            // see what is gathered for this call's arrObjSel.
            _points.Clear(); _segments.Clear();

            #region Графика
            // The result is kept for the whole method. Every later drawing, labelling and dialog
            // step branches on it between KDFormDocMapG and KDFormDocMapVG.
            Boolean isGeomInfo = MI.CheckMapInfo();
            // Reads arrObjSel[0] before the try block, so an empty array throws out of the method
            // instead of reaching the message box. The label settings file is the object's
            // document directory, a backslash, the parent Id and ".xml". It is assigned only to
            // the KDFormDocMapVG map control further down.
            LabelSetup Labs = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + ((ALLBaseInfoItem)arrObjSel[0].FileParent).Id.ToString() + ".xml", true);

            if (isGeomInfo)
            {
                // A new form is built for each call from the selected objects, with its server set
                // to the parent's directory, the grid hidden and MapSize 4.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // A new form is built when the field is null or _mp.Tabl11 is false. Otherwise the
                // existing form is kept and flagged with Exist. This method's own finally block
                // leaves the field null, so reuse depends on the field having been set again since
                // the previous call.
                if (KDFormDocMapVG == null || !_mp.Tabl11)
                {
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                {
                    KDFormDocMapVG.Exist = true;
                }
            }

            try
            {
                // Both initialisers run before the drawing loops, which read _segments, _points
                // and _dictSrcParcel.
                InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsMP(true, arrObjSel);

                //кн
                Color khelpisxT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
                // Segment colour and line type pairs come from the setup parameters, with black as
                // the default for the Isx keys and red for the Pro keys, and line type 1 as the
                // fallback. The T variants serve segments with Enough set. The CZU variants serve
                // segments flagged CZU.
                int khelpstleisxT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color khelpisx = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
                int khelpstleisx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);

                Color khelpisxTCZU = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
                int khelpstleisxTCZU = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color khelpisxCZU = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
                int khelpstleisxCZU = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                Color khelpproT = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
                int khelpstlepro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
                Color khelppro = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
                int khelpstlepropr = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);

                Color khelpproTCZU = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
                int khelpstleproTCZU = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color khelpproCZU = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
                int khelpstleproCZU = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                // These fixed colours are not read from settings. They are used only for the
                // styles 84 and 85, which the segment and point loops pick by contour type.
                Color khelporif = Color.Black;
                Color khelporifl = Color.Black;
                Color khelppro1 = Color.Red;
                Color khelpprol1 = Color.Red;
                Color khelpnew = Color.Blue;
                Color khelpnewl = Color.Blue;
                Color khelppronew = Color.Red;
                Color khelporifnew = Color.Black;

                //т
                Color khelpisxT1 = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
                // Point styles take three settings each: the okssp key gives the marker colour,
                // the okst key the label colour, and the okscb key the point type, with type 6 as
                // the fallback. The T, CZU and TCZU suffixes match the segment keys above.
                Color khelp1isxT1 = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
                int khelpstple1isxT1 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

                Color khelpisx1 = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
                Color khelp1isx1 = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
                int khelpstple1isx1 = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color khelpisxT1TCZU = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
                Color khelp1isxT1TCZU = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
                int khelpstple1isxT1TCZU = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

                Color khelpisx1CZU = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
                Color khelp1isx1CZU = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
                int khelpstple1isx1CZU = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color khelp1proT1 = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
                Color khelp11proT1 = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
                int khelpstple1proT1 = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

                Color khelppro1m = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
                Color khelp1pro1m = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
                int khelpstple1pro1m = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color khelp1proT1TCZU = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
                Color khelp1proT11TCZU = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
                int khelpstple1proT1TCZU = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);

                Color khelppro1mCZU = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
                Color khelp1pro1mCZU = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
                int khelpstple1pro1mCZU = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);

                #region  Отрезки
                // Each segment becomes one two-vertex contour plus a length label. Its colour and
                // line type are chosen from the SegmentIsExist flag, the type of the contour that
                // holds its begin point, and its CZU and Enough flags.
                foreach (geomSegmentItem psib in _segments)
                {
                    // Each segment gets its own map object, added to the form's objMapData region
                    // once its contour is built.
                    DocMapObject DmO = new DocMapObject("", -1, 1);
                    Color hisx, hisx1;
                    Int32 pstle;
                    // Segments carrying the SegmentIsExist bit use the Isx colours and legend
                    // types. All others fall into the else branch and use the Pro colours.
                    if ((psib.segStatus & geomSegmentStatus.SegmentIsExist) == geomSegmentStatus.SegmentIsExist)
                    {
                        // The contour is looked up by the segment's begin point only. When no
                        // contour is found, the type stays ctOther and the style comes from the
                        // settings branch.
                        geomContourItem pcon = geomContourItem.GetContourByPoint(psib.segBegPointId, ""); geomContourType pTypeCon = geomContourType.ctOther;
                        if (pcon != null) pTypeCon = pcon.cnTypeContour;
                        if (pTypeCon == geomContourType.ctOuter)
                        {
                            // Outer contours use fixed line style 84 with black line and label
                            // colours. Inner contours use style 85 with blue, and no settings are
                            // read for either.
                            pstle = 84;
                            hisx = khelporif;
                            hisx1 = khelporifl;
                            uslOboz.SetUseAndColor(UslObozType.uoGrDownIsx, hisx);
                        }
                        else
                            if (pTypeCon == geomContourType.ctInside)
                            {
                                pstle = 85;
                                hisx = khelpnew;
                                hisx1 = khelpnewl;
                                uslOboz.SetUseAndColor(UslObozType.uoGrUpIsx, hisx);
                            }
                            else
                            {
                                // For ctOther contours, CZU picks between the plain settings and
                                // the CZU settings, and Enough picks the T variant. For example, a
                                // segment with CZU false and Enough true gets khelpisxT and
                                // khelpstleisxT. CZU and non-CZU segments mark the same uoGrIsxT
                                // or uoGrIsx entry, so the last colour set wins.
                                if (!psib.CZU)
                                {

                                    if (psib.Enough)
                                    {
                                        hisx = khelpisxT;
                                        // For settings-based styles, the label colour is the same
                                        // as the line colour. Only the 84 and 85 branches use a
                                        // separate label colour.
                                        hisx1 = hisx;
                                        pstle = khelpstleisxT;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrIsxT, hisx);
                                    }
                                    else
                                    {
                                        hisx = khelpisx;
                                        hisx1 = hisx;
                                        pstle = khelpstleisx;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrIsx, hisx);
                                    }
                                }
                                else
                                {
                                    if (psib.Enough)
                                    {
                                        hisx = khelpisxTCZU;
                                        hisx1 = hisx;
                                        pstle = khelpstleisxTCZU;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrIsxT, hisx);
                                    }
                                    else
                                    {
                                        hisx = khelpisxCZU;
                                        hisx1 = hisx;
                                        pstle = khelpstleisxCZU;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrIsx, hisx);
                                    }
                                }
                            }
                    }
                    else
                    {
                        geomContourItem pcon = geomContourItem.GetContourByPoint(psib.segBegPointId, ""); geomContourType pTypeCon = geomContourType.ctOther;
                        if (pcon != null) pTypeCon = pcon.cnTypeContour;
                        // Same contour-type test as for existing segments, but outer contours take
                        // red line and label colours and inner ones take red lines with black
                        // labels.
                        if (pTypeCon == geomContourType.ctOuter)
                        {
                            pstle = 84;
                            hisx = khelppro1;
                            hisx1 = khelpprol1;
                            uslOboz.SetUseAndColor(UslObozType.uoGrDownPro, hisx);
                        }
                        else
                            if (pTypeCon == geomContourType.ctInside)
                            {
                                pstle = 85;
                                hisx = khelppronew;
                                hisx1 = khelporifnew;
                                uslOboz.SetUseAndColor(UslObozType.uoGrUpPro, hisx);
                            }
                            else
                            {
                                if (!psib.CZU)
                                {
                                    if (psib.Enough)
                                    {
                                        hisx = khelpproT;
                                        hisx1 = hisx;
                                        pstle = khelpstlepro;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrProT, hisx);
                                    }
                                    else
                                    {
                                        hisx = khelppro;
                                        hisx1 = hisx;
                                        pstle = khelpstlepropr;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrPro, hisx);
                                    }
                                }
                                else
                                {
                                    if (psib.Enough)
                                    {
                                        hisx = khelpproTCZU;
                                        hisx1 = hisx;
                                        pstle = khelpstleproTCZU;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrProT, hisx);
                                    }
                                    else
                                    {
                                        hisx = khelpproCZU;
                                        hisx1 = hisx;
                                        pstle = khelpstleproCZU;
                                        uslOboz.SetUseAndColor(UslObozType.uoGrPro, hisx);
                                    }
                                }
                            }
                    }
                    // The contour holds exactly two vertices, begin then end, so each segment is
                    // drawn on its own even where segments share points.
                    ObjContur pc = new ObjContur(hisx, pstle);
                    pc.X.Add(psib.BegX); pc.Y.Add(psib.BegY); pc.X.Add(psib.EndX); pc.Y.Add(psib.EndY);
                    DmO.objContur.Add(pc);

                    if (isGeomInfo)
                    {
                        // The label is the Euclidean length formatted with up to two decimals. For
                        // example, (0,0) to (3,4) gives "5" and a length of 1.5 gives "1.5". It is
                        // placed at the segment's midpoint in the label colour hisx1.
                        string LabelInfo = Math.Sqrt((psib.BegX - psib.EndX) * (psib.BegX - psib.EndX) + (psib.BegY - psib.EndY) * (psib.BegY - psib.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(DmO);
                        KDFormDocMapG.SetLabelPromer(LabelInfo, hisx1, (psib.BegX + psib.EndX) / 2, (psib.BegY + psib.EndY) / 2, false);
                    }
                    else
                    {
                        string LabelInfo = Math.Sqrt((psib.BegX - psib.EndX) * (psib.BegX - psib.EndX) + (psib.BegY - psib.EndY) * (psib.BegY - psib.EndY)).ToString("0.##");
                        // Same length label as in the other branch, but the internal form adds
                        // objects and labels through its mapControl.
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(DmO);
                        KDFormDocMapVG.mapControl.SetLabelPromer(LabelInfo, hisx1, (psib.BegX + psib.EndX) / 2, (psib.BegY + psib.EndY) / 2, false);
                    }
                }
                #endregion
                #region Точки
                // Each point is styled by its pntIsExist flag, its CZU and pntEnough flags, and
                // the kind (cnVidContour) and type of the contour it belongs to. It is then added
                // to the form's point region, sometimes as two stacked objects.
                foreach (geomPointItem item in _points)
                {
                    Color hellp1, hellp2;
                    Color sevcolo = Color.Black, sevcol = Color.Black;
                    Int32 stlepoint, stlepoin;
                    // With no contour found, the kind defaults to cvOKS and the type to ctOther,
                    // so only the settings-based style applies.
                    geomContourItem sCantur = geomContourItem.GetContourByPoint(item.Id, "");
                    geomContourVid pVid = geomContourVid.cvOKS;
                    if (sCantur != null) pVid = sCantur.cnVidContour;

                    geomContourType pTypeCon = geomContourType.ctOther;
                    if (sCantur != null) pTypeCon = sCantur.cnTypeContour;


                    // Points with pntIsExist use the Isx point settings. All others use the Pro
                    // point settings in the else branch.
                    if ((item.pntStatus & geomPointStatus.pntIsExist) == geomPointStatus.pntIsExist)
                    {
                        if (!item.CZU)
                        {
                            if (item.pntEnough == true)
                            {
                                hellp1 = khelpisxT1;
                                hellp2 = khelp1isxT1;
                                stlepoint = khelpstple1isxT1;
                                uslOboz.SetUseAndColor(UslObozType.uoPointIsxT, hellp1);
                            }
                            else
                            {
                                hellp1 = khelpisx1;
                                hellp2 = khelp1isx1;
                                stlepoint = khelpstple1isx1;
                                uslOboz.SetUseAndColor(UslObozType.uoPointIsx, hellp1);
                            }
                        }
                        else
                        {
                            if (item.pntEnough == true)
                            {
                                hellp1 = khelpisxT1TCZU;
                                hellp2 = khelp1isxT1TCZU;
                                stlepoint = khelpstple1isxT1TCZU;
                                uslOboz.SetUseAndColor(UslObozType.uoPointIsxT, hellp1);
                            }
                            else
                            {
                                hellp1 = khelpisx1CZU;
                                hellp2 = khelp1isx1CZU;
                                stlepoint = khelpstple1isx1CZU;
                                uslOboz.SetUseAndColor(UslObozType.uoPointIsx, hellp1);
                            }
                        }
                        // stlepoin keeps the settings-based style before the cvGR block may
                        // replace stlepoint with 84, 85 or 86. The inner marker drawn for radius
                        // points uses this saved style.
                        stlepoin = stlepoint;
                        // Only points of a cvGR contour are restyled. Outer contours get 84, inner
                        // ones get 85, and ctOther gets 86 with plain black and no legend entry.
                        // sevcolo becomes the colour of the outer marker.
                        if (pVid == geomContourVid.cvGR)
                        {
                            if (pTypeCon == geomContourType.ctOuter)
                            {
                                sevcolo = khelporif;
                                sevcol = khelporifl;
                                stlepoint = 84;
                                uslOboz.SetUseAndColor(UslObozType.uoGrDownIsx, sevcolo);
                            }
                            if (pTypeCon == geomContourType.ctInside)
                            {
                                sevcolo = khelpnew;
                                sevcol = khelpnewl;
                                stlepoint = 85;
                                uslOboz.SetUseAndColor(UslObozType.uoGrUpIsx, sevcolo);
                            }
                            if (pTypeCon == geomContourType.ctOther)
                            {
                                sevcolo = Color.Black;
                                sevcol = Color.Black;
                                stlepoint = 86;
                            }
                        }
                    }
                    else
                    {
                        if (!item.CZU)
                        {
                            if (item.pntEnough == true)
                            {
                                hellp1 = khelp1proT1;
                                hellp2 = khelp11proT1;
                                stlepoint = khelpstple1proT1;
                                uslOboz.SetUseAndColor(UslObozType.uoPointProT, hellp1);
                            }
                            else
                            {
                                hellp1 = khelppro1m;
                                hellp2 = khelp1pro1m;
                                stlepoint = khelpstple1pro1m;
                                uslOboz.SetUseAndColor(UslObozType.uoPointPro, hellp1);
                            }
                        }
                        else
                        {
                            if (item.pntEnough == true)
                            {
                                hellp1 = khelp1proT1TCZU;
                                hellp2 = khelp1proT11TCZU;
                                stlepoint = khelpstple1proT1TCZU;
                                uslOboz.SetUseAndColor(UslObozType.uoPointProT, hellp1);
                            }
                            else
                            {
                                hellp1 = khelppro1mCZU;
                                hellp2 = khelp1pro1mCZU;
                                stlepoint = khelpstple1pro1mCZU;
                                uslOboz.SetUseAndColor(UslObozType.uoPointPro, hellp1);
                            }
                        }
                        stlepoin = stlepoint;
                        // Projected cvGR points mirror the existing ones, but outer contours take
                        // the red colours, inner ones take red with black labels, and ctOther uses
                        // red with style 86.
                        if (pVid == geomContourVid.cvGR)
                        {
                            if (pTypeCon == geomContourType.ctOuter)
                            {
                                sevcolo = khelppro1;
                                sevcol = khelpprol1;
                                stlepoint = 84;
                                uslOboz.SetUseAndColor(UslObozType.uoGrDownPro, sevcolo);
                            }
                            if (pTypeCon == geomContourType.ctInside)
                            {
                                sevcolo = khelppronew;
                                sevcol = khelporifnew;
                                stlepoint = 85;
                                uslOboz.SetUseAndColor(UslObozType.uoGrUpPro, sevcolo);
                            }
                            if (pTypeCon == geomContourType.ctOther)
                            {
                                sevcolo = Color.Red;
                                sevcol = Color.Red;
                                stlepoint = 86;
                            }
                        }
                    }
                    // The main object is created with the final style, which is the cvGR override
                    // if one was applied.
                    DocMapObject DmO = new DocMapObject(string.Empty, -1, stlepoint);
                    bool hasRadius = false;
                    // Only styles 84, 85 and 86 carry a radius, taken from pntRadius. Any
                    // settings-based style leaves hasRadius false and produces a single object.
                    switch (stlepoint)
                    {
                        case 84: case 85:
                        case 86:
                            DmO.Radius = item.pntRadius;
                            hasRadius = true;
                            break;
                    }

                    // For a radius point, a second object is added first. It uses the settings
                    // style stlepoin and the point's own colours, with ID set to the point Id. The
                    // main object that follows is then recoloured with sevcolo, so the point shows
                    // as a marker inside a styled ring.
                    if (hasRadius)
                    {

                        DocMapObject DmOsec = new DocMapObject(string.Empty, -1, stlepoin);
                        ObjContur pcsec = new ObjContur(hellp1, 2, hellp2, item);
                        pcsec.X.Add(item.pntX); pcsec.Y.Add(item.pntY);
                        DmOsec.ID = -1;
                        DmOsec.Name = "";
                        // The earlier assignment of -1 is overwritten here, so this inner object
                        // always carries the point Id.
                        DmOsec.ID = (Int32)item.Id;
                        pcsec.Color = hellp1;
                        pcsec.ColorLabel = hellp2;
                        DmOsec.objContur.Add(pcsec);
                        if (isGeomInfo)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(DmOsec);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(DmOsec);

                        // Only the marker colour switches to sevcolo. The label colour hellp2
                        // stays from the settings branch.
                        hellp1 = sevcolo;
                    }


                    // The main object is created with ID -1 and an empty name. It only receives
                    // the point's number and Id in the else branch below.
                    ObjContur pc = new ObjContur(hellp1, 2, hellp2, item);
                    pc.X.Add(item.pntX); pc.Y.Add(item.pntY);
                    DmO.ID = -1;


                    String NumRecPoint = item.pntNum;

                    // A point that is both marked deleted and existing keeps the empty name and ID
                    // -1. Its number is written as a separate map label with the last flag true,
                    // and the uoPointIsxDel entry is marked. Other points carry their number as
                    // the object's name.
                    if (item.pntIsDel == true && (item.pntStatus & geomPointStatus.pntIsExist) == geomPointStatus.pntIsExist)
                    {
                        uslOboz.SetUseAndColor(UslObozType.uoPointIsxDel, hellp1);
                        if (isGeomInfo)
                        {
                            KDFormDocMapG.SetLabelMap(item.pntNum, hellp2, item.pntX, item.pntY, true);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap((long)(Int32)item.Id, item.pntNum, hellp2, item.pntX, item.pntY, true);
                    }
                    else
                    {
                        DmO.Name = item.pntNum;
                        DmO.ID = (Int32)item.Id;
                    }

                    // The colours are set again after construction, so the main object uses hellp1
                    // as it stands after any radius recolouring.
                    pc.Color = hellp1;
                    pc.ColorLabel = hellp2;
                    DmO.objContur.Add(pc);

                    //объединяем точки из множества и помещаем в объект для чертежа
                    {
                        // The main object is added after the optional inner object, so both sit in
                        // the same point region in that order.
                        if (isGeomInfo)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(DmO);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(DmO);
                    }
                }
                #endregion
                #region Привязка
                // Selected objects are labelled in three parts: the object's own number, its
                // contour numbers, and its part numbers. Objects that match a source in
                // _dictSrcParcel are handled differently from those that do not.
                foreach (ALLObjectInfoItem item in arrObjSel)
                {
                    bool flagnso = false;
                    ALLObjectInfoItem itemsrc = null;
                    // Objects not found among the source parcels get their vellenixl number and
                    // contour numbers labelled here. flagnso chooses between the planned style
                    // (okstKNZUP, red by default) and the existing style (okstKNZU, black by
                    // default).
                    if (!FindFromSource(item, _dictSrcParcel.Values, out flagnso, out itemsrc))
                    {
                        // The object's label is placed at its CenterX and CenterY.
                        double pX = item.CenterX;
                        double pY = item.CenterY;
                        // Labels are only written for objects that have at least one point, so an
                        // object without geometry gets no number on the plan.
                        if (geomPointItem.GetObjectPoints(item.Id, true).Length > 0)
                        {
                            if (!flagnso)
                            {
                                uslOboz.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (isGeomInfo)
                                {
                                    // On the internal form, object labels use the negated object
                                    // Id as their key, while contour labels below all share
                                    // Int32.MinValue.
                                    KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), pX, pY, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap((-item.Id), GetKN1(item.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), pX, pY, false);
                            }
                            else
                            {
                                uslOboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (isGeomInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap((-item.Id), GetKN1(item.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, false);
                            }
                            // The contour list is fetched by the object's Id and its GetKN1
                            // number. Each contour label comes from cnNumberView1, which is given
                            // the total contour count.
                            geomContourItem[] tcont = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ObjectOKS, GetKN1(item.oksVellenixlNumber));
                            // Contour numbers are only labelled when the object has more than one
                            // contour. A single-contour object shows only its vellenixl number.
                            if (tcont.Length > 1)
                            {
                                foreach (geomContourItem paa in tcont)
                                {
                                    if (!flagnso)
                                    {
                                        uslOboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (isGeomInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), paa.CenterX, paa.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), paa.CenterX, paa.CenterY, false);
                                    }
                                    else
                                    {
                                        uslOboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (isGeomInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), paa.CenterX, paa.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), paa.CenterX, paa.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For an object that matches a source, the vellenixl number itself is
                        // labelled in the source loop further down. Here only the contours whose
                        // record number does not occur among the source's contours are labelled.
                        geomContourItem[] tcont = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ObjectOKS, GetKN1(item.oksVellenixlNumber));
                        // The source's contours are fetched the same way, using itemsrc from
                        // FindFromSource, to compare record numbers below.
                        geomContourItem[] tcontsrc = geomContourItem.GetContourList(itemsrc.Id, geomContourTypeObject.ObjectOKS, GetKN1(itemsrc.oksVellenixlNumber));
                        if (tcont.Length > 1)
                        {
                            foreach (geomContourItem paa in tcont)
                            {
                                // A contour counts as present in the source when any source
                                // contour has the same cnNumberRecord. The scan does not stop at
                                // the first match. Only contours with no match are labelled.
                                bool flagnol = false;
                                foreach (geomContourItem paaadd in tcontsrc)
                                {
                                    if (paa.cnNumberRecord == paaadd.cnNumberRecord) flagnol = true;
                                }
                                if (!flagnol)
                                {
                                    if (!flagnso)
                                    {
                                        uslOboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (isGeomInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), paa.CenterX, paa.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), Color.Red), paa.CenterX, paa.CenterY, false);
                                    }
                                    else
                                    {
                                        uslOboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (isGeomInfo)
                                        {
                                            KDFormDocMapG.SetLabelMap(paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), paa.CenterX, paa.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), paa.CenterX, paa.CenterY, false);
                                    }
                                }
                            }
                        }

                    }
                    //привязка частей
                    ALLObjPartInfoItem[] arrP = item.GetPartList();
                    // Each part is labelled "number/record" at its own centre. For example, a
                    // GetKN1 result followed by "/" and oksNumberRecord 3. This is done only when
                    // FindPartFromSource finds no match and the part has points. flagprov picks
                    // the red okstKNCZUP style or the black okstKNCZU style the same way flagnso
                    // does for objects.
                    foreach (ALLObjPartInfoItem apart in arrP)
                    {
                        bool flagprov = false;
                        if (!FindPartFromSource(apart, _dictSrcParcel.Values, out flagprov))
                        {
                            if (geomPointItem.GetObjectPartPoints(apart.Id, true).Length > 0)
                            {
                                if (!flagprov)
                                {
                                    uslOboz.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    if (isGeomInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber) + "/" + apart.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), Color.Red), apart.CenterX, apart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap((-apart.Id), GetKN1(item.oksVellenixlNumber) + "/" + apart.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), Color.Red), apart.CenterX, apart.CenterY, false);
                                }
                                else
                                {
                                    uslOboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (isGeomInfo)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber) + "/" + apart.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), apart.CenterX, apart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap((-apart.Id), GetKN1(item.oksVellenixlNumber) + "/" + apart.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), apart.CenterX, apart.CenterY, false);
                                }


                            }
                        }
                    }
                }
                //привязка источников

                foreach (ALLObjectInfoItem item in _dictSrcParcel.Values)
                {
                    // Every source object is labelled in the black okstKNZU style with no match
                    // test. This completes the labels that matched objects skipped above.
                    double pX = item.CenterX;
                    double pY = item.CenterY;

                    // As with selected objects, the number and contour labels are written only
                    // when the source has points. Its parts are checked separately below, whatever
                    // the result here.
                    if (geomPointItem.GetObjectPoints(item.Id, true).Length > 0)
                    {
                        uslOboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (isGeomInfo)
                        {
                            // assigmentNumVellenixl is never changed from false in this method, so
                            // source labels get the same last flag as ordinary labels.
                            KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, assigmentNumVellenixl);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN1(item.oksVellenixlNumber), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), pX, pY, assigmentNumVellenixl);

                        // Contour numbers are added only when the source has more than one
                        // contour, as for unmatched objects.
                        geomContourItem[] tcont = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ObjectOKS, GetKN1(item.oksVellenixlNumber));
                        if (tcont.Length > 1)
                        {
                            foreach (geomContourItem paa in tcont)
                            {
                                uslOboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (isGeomInfo)
                                {
                                    KDFormDocMapG.SetLabelMap(paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), paa.CenterX, paa.CenterY, assigmentNumVellenixl);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, paa.cnNumberView1(tcont.Length), GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), Color.Black), paa.CenterX, paa.CenterY, assigmentNumVellenixl);
                            }
                        }

                    }
                    // Source parts are all labelled in the black okstKNCZU style whenever they
                    // have points, with no match test.
                    ALLObjPartInfoItem[] arrP = item.GetPartList();
                    foreach (ALLObjPartInfoItem apart in arrP)
                    {
                        if (geomPointItem.GetObjectPartPoints(apart.Id, true).Length > 0)
                        {
                            uslOboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black));
                            if (isGeomInfo)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber) + "/" + apart.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), apart.CenterX, apart.CenterY, assigmentNumVellenixl);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-apart.Id, GetKN1(item.oksVellenixlNumber) + "/" + apart.oksNumberRecord, GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), Color.Black), apart.CenterX, apart.CenterY, assigmentNumVellenixl);
                        }
                    }
                }
                #endregion

                #endregion
                string pf = "";
                // A first page number of 0 means no number, so pf becomes an empty string.
                // Otherwise the number is passed as text, for example 5 gives "5".
                pf = FistPageNum != 0 ? FistPageNum.ToString() : "";

                if (isGeomInfo)
                {
                    // The MapInfo form is set up for format editing, titled, and told whether to
                    // print the legend from _mp.UO before it is shown modally.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж контура здания";
                    KDFormDocMapG.PrintUO = _mp.UO;

                    // A fresh ImageMapFile collects the image files and scales that the dialog
                    // produces. Its File and Scale lists are read in step below.
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // Cancelling the dialog returns false and nothing is written to the document.
                    // OK writes one plan sheet per produced image file.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        // The paper format is read once and applied to every sheet from this
                        // dialog.
                        int formatsize = KDFormDocMapG.FormatSize;
                        int i = 0;
                        // markbe starts as markbeg and is cleared after the first sheet, so only
                        // the first image file of this plan can get the start mark.
                        bool markbe = markbeg;
                        foreach (string itemm in KDFormDocMapG.ReturnMap.File)
                        {
                            i++;
                            // i counts from 1, so Scale[i - 1] pairs each file with its scale. The
                            // sheet name is "CHERTEJ", then index, "_" and i. For example, index 2
                            // and the second file give "CHERTEJ2_2". The multi-sheet flag is
                            // File.Count > 1, and the final flag is true only when i equals
                            // File.Count.
                            this.DOCX_GeoBuildingPlan_NMP2(document, formatsize, KDFormDocMapG.KDMapInfo.PathMapLocal,
                                itemm, pf, NumPage.ToString(),
                                KDFormDocMapG.ReturnMap.Scale[i - 1], dir,
                                "CHERTEJ" + index.ToString() + "_" + i.ToString(), uslOboz, KDFormDocMapG.ReturnMap.File.Count > 1,
                                i, _mp.UO, markbe, true, last, (KDFormDocMapG.ReturnMap.File.Count == i),eonnum);
                            markbe = false;
                        }
                        // Returns true after all files are written. The finally block still
                        // disposes the form.
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    // The internal form receives the label settings loaded from the XML file at
                    // the start, a fresh ImageMapFile, and the legend flag before it is shown.
                    KDFormDocMapVG.Text = "Настройка печати - Чертеж контура здания";

                    KDFormDocMapVG.mapControl.LSetup = Labs;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // objectId is set only when exactly one object is selected. With several
                    // objects it keeps whatever value the control already had.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;

                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // Here the format comes from the control's ReturnMap rather than the form,
                        // and the local map path comes from the form itself. Otherwise the sheet
                        // loop matches the MapInfo branch.
                        int formatsize = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int i = 0;
                        bool markbe = markbeg;
                        foreach (string itemm in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            i++;
                            // Same per-file sheet call as in the MapInfo branch, with the same
                            // naming, scale pairing and first and last flags.
                            this.DOCX_GeoBuildingPlan_NMP2(document, formatsize, KDFormDocMapVG.PathMapLocal,
                                itemm, pf, NumPage.ToString(),
                                KDFormDocMapVG.mapControl.ReturnMap.Scale[i - 1], dir,
                               "CHERTEJ" + index.ToString() + "_" + i.ToString(), uslOboz, KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1,
                               i, _mp.UO, markbe, true, last, (KDFormDocMapVG.mapControl.ReturnMap.File.Count == i),eonnum);
                            markbe = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or writing the plan shows the error text in a
                // message box and returns false. Sheets already written to the document stay
                // there.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The null assignment is a separate statement after the if, so the field is set to
                // null even when it was already null. Both fields end up null after every call,
                // whichever form was used.
                if (KDFormDocMapG != null)
                    KDFormDocMapG.Dispose(); KDFormDocMapG = null;
                if (KDFormDocMapVG != null)
                    KDFormDocMapVG.Dispose(); KDFormDocMapVG = null;
                // A full collection is forced after the forms are disposed, once per call to this
                // method.
                GC.Collect();
            }
        }
    }
}
