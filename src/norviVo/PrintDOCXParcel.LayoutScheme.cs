/*
 * Builds the layout-scheme section of a DOCX document for a set of selected parcels. It fills a
 * map form with segments, numbered boundary points and number labels, shows that form as a dialog,
 * and passes every map image the dialog returns to DOCX_SZEMAZU_NMP. MI.CheckMapInfo() picks one
 * of two map back ends once per call: the _formGeomMI form held in KDFormDocMapG or the _formGeom
 * form held in KDFormDocMapVG, and every drawing step goes to whichever one was created. The
 * method clears the shared fields _cnb, _points and _segments, calls InitLinksParcel and
 * InitPointsSegmentsParcel, then reads _segments and _dictSrcParcel to draw. A UslOboz object
 * records each symbol type and colour applied through SetUseAndColor and is handed to the writer
 * with every image.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Novacode;
using System.Drawing;


using allCommonTypeObmen;
using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        /// <summary>
        /// Returns true once the dialog is confirmed with OK and every returned image has been
        /// passed to DOCX_SZEMAZU_NMP. Returns false when the dialog is cancelled or when an
        /// exception inside the try block is caught and shown. arrObjSel must hold at least one
        /// item, because arrObjSel[0] supplies the operation, file parent and project. An empty or
        /// null array throws before the try block, so that exception is not caught here. markbeg
        /// reaches only the first image, while dir, last and prChange are forwarded unchanged.
        /// </summary>
        public bool DOCX_SZEMAZUMP(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last, bool prChange)
        {
            // The same instance collects styles from every drawing step below and is passed to
            // each DOCX_SZEMAZU_NMP call.
            UslOboz USLOBOZ = new UslOboz();

            // Evaluated once, and every later drawing or dialog step branches on it, so only one
            // of the two form fields is assigned in a call.
            bool useMI = MI.CheckMapInfo();
            // True when the first parcel's operation is doSplit, doMerge or doRefine. For doSplit
            // the inner conjunction is false, so its negation is true. For any other operation
            // besides doRefine, both halves are false. Only arrObjSel[0] is consulted.
            bool markSource = !(arrObjSel[0].zuOperation != ALLZUOperation.doSplit && arrObjSel[0].zuOperation != ALLZUOperation.doMerge) || arrObjSel[0].zuOperation == ALLZUOperation.doRefine;

            // Resets shared state before the Init calls, so segments and points from an earlier
            // call are not drawn again.
            _cnb = null;
            _points.Clear();
            _segments.Clear();

            // Label settings come from an XML file named after the parent file's Id in its
            // document directory; for example, Id 42 gives <docdir>\42.xml. Only the _formGeom
            // branch assigns this object, to LSetup.
            LabelSetup KDLabelSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);
            if (useMI)
            {
                // MapInfo branch: the grid is hidden, MapSize is set to 4, and _server is set to
                // the parent file's directory.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // Non-MapInfo branch: the map control is put in preview mode, and PathServer is
                // set to the parent file's directory.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }

            // From here on, the catch reports any error and returns false, and the finally
            // disposes whichever form exists.
            try
            {
                bool newimg = true;
                List<geomMeasureItem> listMeasure = new List<geomMeasureItem>();
                if (newimg == true)
                {
                    InitLinksParcel(arrObjSel, false);
                }
                else
                    InitLinksParcel(arrObjSel, false);
                // Runs after InitLinksParcel. The drawing loops below read _segments and
                // _dictSrcParcel as these calls leave them.
                InitPointsSegmentsParcel(false);

                // Each style is read from a setup parameter, with the second argument as the
                // default. Isx keys default to black and Pro keys to red. Line type defaults to 1
                // for the T variants and 2 otherwise. Keys containing CZu serve segments flagged
                // CZU, and T variants serve segments flagged Enough.
                Color pIsxZuTColor = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                int cbIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);
                Color pIsxZuColor = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
                int cbIsxZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);
                Color pIsxCZuTColor = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                int cbIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);
                Color pIsxCZuColor = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
                int cbIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);
                Color pProZuTColor = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                int cbProZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);
                Color pProZuColor = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
                int cbProZu = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);
                Color pProCZuTColor = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                int cbProCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);
                Color pProCZuColor = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
                int cbProCZu = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);
                // Point styles use the same key scheme with separate fill and text colours,
                // defaulting to point types 6 and 9. cbIsxZuPT sets the point type of every
                // boundary point drawn below.
                Color pIsxZuPTColor = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                Color tIsxZuPTColor = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                int cbIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);
                Color pIsxZuPColor = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                Color tIsxZuPColor = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                int cbIsxZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);
                Color pIsxCZuPTColor = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                Color tIsxCZuPTColor = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                int cbIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                Color pIsxCZuPColor = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                Color tIsxCZuPColor = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                int cbIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);
                Color pProZuPTColor = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                Color tProZuPTColor = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                int cbProZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                Color pProZuPColor = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                Color tProZuPColor = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                int cbProZuP = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);
                Color pProCZuPTColor = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                Color tProCZuPTColor = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                int cbProCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);
                Color pProCZuPColor = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                Color tProCZuPColor = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                int cbProCZuP = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);

                geomPointItem[] pnts = ALLFileInfoItem.GetSourcePoints(arrObjSel[0].FileParent.Id, true, ":");

                if (newimg == true)
                {
                    DocMapObject dm;
                    ObjContur cnt;

                    // Each segment becomes its own DocMapObject holding one two-vertex contour
                    // from (BegX, BegY) to (EndX, EndY). Segments with the exist bit take Isx
                    // styles and record uoGrIsxTSxema. All others take Pro styles and record
                    // uoGrProTSxema.
                    foreach (geomSegmentItem seg in _segments)
                    {
                        dm = new DocMapObject("", -1, 1);
                        // Bitmask test, so a status that has other bits set besides exist still
                        // counts as existing.
                        if ((seg.segStatus & geomSegmentStatus.exist) == geomSegmentStatus.exist)
                        {
                            Color cl, cnl;
                            int tl;
                            // Four-way choice, by CZU and then by Enough. For example, CZU false
                            // with Enough true gives pIsxZuTColor with line type cbIsxZuT, while
                            // CZU true with Enough false gives pIsxCZuColor with cbIsxCZu.
                            if (seg.CZU == false)
                            {
                                if (seg.Enough == true)
                                {
                                    cl = pIsxZuTColor;
                                    cnl = cl;
                                    tl = cbIsxZuT;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrIsxTSxema, cl);
                                }
                                else
                                {
                                    cl = pIsxZuColor;
                                    cnl = cl;
                                    tl = cbIsxZu;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrIsxTSxema, cl);
                                }
                            }
                            else
                            {
                                if (seg.Enough == true)
                                {
                                    cl = pIsxCZuTColor;
                                    cnl = cl;
                                    tl = cbIsxCZuT;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrIsxTSxema, cl);
                                }
                                else
                                {
                                    cl = pIsxCZuColor;
                                    cnl = cl;
                                    tl = cbIsxCZu;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrIsxTSxema, cl);
                                }
                            }

                            // The contour is built from the chosen colour and line type and holds
                            // just the segment's two end vertices.
                            cnt = new ObjContur(cl, tl);
                            cnt.X.Add(seg.BegX); cnt.Y.Add(seg.BegY);
                            cnt.X.Add(seg.EndX); cnt.Y.Add(seg.EndY);
                            dm.objContur.Add(cnt);
                        }
                        else
                        {
                            // Segments without the exist bit go through the same CZU and Enough
                            // split, using the Pro colours and line types.
                            Color cl, cnl;
                            int tl;
                            if (seg.CZU == false)
                            {
                                if (seg.Enough == true)
                                {
                                    cl = pProZuTColor;
                                    cnl = cl;
                                    tl = cbProZuT;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrProTSxema, cl);
                                }
                                else
                                {
                                    cl = pProZuColor;
                                    cnl = cl;
                                    tl = cbProZu;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrProTSxema, cl);
                                }
                            }
                            else
                            {
                                if (seg.Enough == true)
                                {
                                    cl = pProCZuTColor;
                                    cnl = cl;
                                    tl = cbProCZuT;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrProTSxema, cl);
                                }
                                else
                                {
                                    cl = pProCZuColor;
                                    cnl = cl;
                                    tl = cbProCZu;
                                    USLOBOZ.SetUseAndColor(UslObozType.uoGrProTSxema, cl);
                                }
                            }
                            // Same two-vertex contour as the existing case, but with the Pro style
                            // chosen above.
                            cnt = new ObjContur(cl, tl);
                            cnt.X.Add(seg.BegX); cnt.Y.Add(seg.BegY);
                            cnt.X.Add(seg.EndX); cnt.Y.Add(seg.EndY);
                            dm.objContur.Add(cnt);
                        }

                        // Segments go into objMapData on either form, apart from the point layer
                        // objMapPoint filled next.
                        if (useMI == true)
                        {
                            KDFormDocMapG.objMapData.objRegion.Add(dm);
                        }
                        else
                        {
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(dm);
                        }
                    }
                    // Boundary points of every selected parcel are added as black single-vertex
                    // objects of type cbIsxZuPT, each recorded as uoPointIsxTSxema.
                    foreach (ALLObjectInfoItem zu in arrObjSel)
                    {
                        geomPointItem[] zupnts = geomPointItem.GetObjectPoints(zu.Id, true);

                        // The counter restarts for each parcel, so a parcel with 3 points yields
                        // names 1, 2, 3, and the next parcel starts again at 1.
                        int i = 1;
                        foreach (geomPointItem pnt in zupnts)
                        {
                            double X = pnt.pntX;
                            double Y = pnt.pntY;

                            string Name = i.ToString();
                            int TypePoint = cbIsxZuPT;
                            Color cl = Color.Black;
                            Color cnl = Color.Black;
                            USLOBOZ.SetUseAndColor(UslObozType.uoPointIsxTSxema, cl);
                            dm = new DocMapObject(string.Empty, -1, TypePoint);

                            // This overload also receives the point item pnt along with the fill
                            // colour, the value 2 and the label colour.
                            cnt = new ObjContur(cl, 2, cnl, pnt);
                            cnt.X.Add(X);
                            cnt.Y.Add(Y);
                            dm.ID = -1;
                            dm.Name = Name;
                            // The object's ID becomes the point's Id cast to int, while its Name
                            // stays the per-parcel ordinal set above.
                            dm.ID = (int)pnt.Id;
                            cnt.Color = cl;
                            cnt.ColorLabel = cnl;
                            i++;
                            dm.objContur.Add(cnt);
                            if (useMI == true)
                            {
                                KDFormDocMapG.objMapPoint.objRegion.Add(dm);
                            }
                            else
                                KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dm);
                        }
                    }
                    // Labels for the selected parcels themselves are placed only when more than
                    // one parcel is selected. With a single parcel, only the source parcels in the
                    // next loop get labels.
                    if (arrObjSel.Length > 1)
                    {
                        foreach (ALLObjectInfoItem zu in arrObjSel)
                        {
                            bool prsource = false;
                            // Parcels matched by FindFromSource against the source parcels are
                            // skipped here. For the rest, prsource picks the Pro style (tKNZUP,
                            // red default, uoZuPro) or the Isx style (tKNZU, black default,
                            // uoZuIsx).
                            bool fl = FindFromSource(zu, _dictSrcParcel.Values, out prsource);
                            if (fl == false)
                            {
                                double X = zu.CenterX;
                                double Y = zu.CenterY;
                                // A parcel with no points gets neither a parcel label nor contour
                                // labels.
                                if (zu.Points.Length != 0)
                                {
                                    if (prsource == false)
                                    {
                                        USLOBOZ.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                        if (useMI == true)
                                        {
                                            // The MapInfo form takes no identifier, while the
                                            // _formGeom control receives the negated parcel Id,
                                            // -zu.Id. Both are given the GetKNSource text at the
                                            // parcel centre, unmarked.
                                            KDFormDocMapG.SetLabelMap(GetKNSource(zu.zuVellenixlBlock, zu.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), X, Y, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-zu.Id, GetKNSource(zu.zuVellenixlBlock, zu.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), X, Y, false);
                                    }
                                    else
                                    {
                                        USLOBOZ.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                        if (useMI == true)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKNSource(zu.zuVellenixlBlock, zu.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-zu.Id, GetKNSource(zu.zuVellenixlBlock, zu.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, false);
                                    }

                                    // Contours are read by parcel Id, as coSource, and by the
                                    // parcel's zuVellenixlNumber.
                                    geomContourItem[] cntArr =
                                        geomContourItem.GetContourList(zu.Id,
                                           geomContourTypeObject.coSource, zu.zuVellenixlNumber);

                                    // Contour labels are added only when more than one contour
                                    // comes back. Each uses cnNumberViewParcel at the contour
                                    // centre and gets int.MinValue as its identifier on the
                                    // _formGeom control.
                                    if (cntArr.Length > 1)
                                    {
                                        foreach (geomContourItem ctr in cntArr)
                                        {
                                            if (prsource == false)
                                            {
                                                USLOBOZ.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                                if (useMI == true)
                                                {
                                                    KDFormDocMapG.SetLabelMap(ctr.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), ctr.CenterX, ctr.CenterY, false);
                                                }
                                                else
                                                    KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, ctr.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), ctr.CenterX, ctr.CenterY, false);
                                            }
                                            else
                                            {
                                                USLOBOZ.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                                if (useMI == true)
                                                {
                                                    KDFormDocMapG.SetLabelMap(ctr.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ctr.CenterX, ctr.CenterY, false);
                                                }
                                                else
                                                    KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, ctr.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ctr.CenterX, ctr.CenterY, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // markSource is restored for each source parcel. A source parcel that matches
                    // a selected parcel or a project object by vellenixl number is drawn unmarked.
                    bool markSourceBase = markSource;
                    // Every source parcel is labelled in the Isx style through GetKN, whatever the
                    // selection size. For example, with doSplit, a source parcel sharing a number
                    // with a selected parcel gets markSource false, and the others keep true.
                    foreach (ALLObjectInfoItem zu in _dictSrcParcel.Values)
                    {
                        double X = zu.CenterX;
                        double Y = zu.CenterY;
                        markSource = markSourceBase;
                        foreach (ALLObjectInfoItem zi in arrObjSel)
                        {
                            if (zu.zuVellenixlNumber == zi.zuVellenixlNumber)
                                markSource = false;
                        }
                        // Objects of the project owning the first selected parcel are checked as
                        // well, by zuVellenixlNumber only.
                        ALLObjectInfoItem[] olist = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem zi in olist)
                        {
                            if (zu.zuVellenixlNumber == zi.zuVellenixlNumber)
                                markSource = false;
                        }
                        // Source parcels without points are skipped entirely, including their
                        // contour labels.
                        if (zu.Points.Length != 0)
                        {
                            USLOBOZ.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (useMI == true)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(zu.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, markSource);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-zu.Id, GetKN(zu.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), X, Y, markSource);

                            geomContourItem[] cntArr = geomContourItem.GetContourList(zu.Id,
                            geomContourTypeObject.coSource, zu.zuVellenixlNumber);

                            // Contour labels of a source parcel carry the same markSource value as
                            // its parcel label and appear only when there is more than one
                            // contour.
                            if (cntArr.Length > 1)
                            {
                                foreach (geomContourItem ctr in cntArr)
                                {
                                    USLOBOZ.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (useMI == true)
                                    {
                                        KDFormDocMapG.SetLabelMap(ctr.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ctr.CenterX, ctr.CenterY, markSource);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, ctr.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ctr.CenterX, ctr.CenterY, markSource);
                                }
                            }
                        }
                    }
                }
                // Stays empty and is passed, together with another empty string, to every
                // DOCX_SZEMAZU_NMP call.
                string _nominal = "";

                if (useMI == true)
                {
                    // ReturnMap is a new ImageMapFile that is read after OK. File lists the
                    // images, and Scale holds a scale for each image at the same position.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема расположения";
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = false;
                    // Any result other than OK returns false and writes nothing to the document.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int format = KDFormDocMapG.FormatSize;
                        int i = 0;
                        // Images are written in order, named POSTROENIE{index}_{i}; for example,
                        // index 2 and the second image give POSTROENIE2_2. The multi-image flag is
                        // File.Count > 1, and the last-image flag is true only when i equals
                        // File.Count.
                        foreach (string str in KDFormDocMapG.ReturnMap.File)
                        {
                            i++;
                            DOCX_SZEMAZU_NMP(document, arrObjSel, format, KDFormDocMapG.KDMapInfo.PathMapLocal, str, _nominal, "", KDFormDocMapG.ReturnMap.Scale[i - 1], dir, "POSTROENIE" + index.ToString() + "_" + i.ToString(), USLOBOZ, (KDFormDocMapG.ReturnMap.File.Count > 1), i, false, markbeg, true, last, KDFormDocMapG.ReturnMap.File.Count == i, prChange);
                            // Cleared after the first image, so only that image is written with
                            // the caller's begin flag.
                            markbeg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Схема расположения";
                    // Only this branch receives the label setup read earlier. When exactly one
                    // parcel is selected, it also receives that parcel's Id as objectId.
                    KDFormDocMapVG.mapControl.LSetup = KDLabelSetup;
                    KDFormDocMapVG.mapControl.PrintUO = false;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // The format comes from ReturnMap.Format rather than a FormatSize
                        // property, and the map path comes from PathMapLocal on the form itself.
                        int format = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int i = 0;
                        foreach (string str in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            i++;
                            // Same per-image call and naming as the MapInfo branch, using this
                            // form's ReturnMap and scales.
                            DOCX_SZEMAZU_NMP(document, arrObjSel, format, KDFormDocMapVG.PathMapLocal, str, _nominal, "", KDFormDocMapVG.mapControl.ReturnMap.Scale[i - 1], dir, "POSTROENIE" + index.ToString() + "_" + i.ToString(), USLOBOZ, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), i, false, markbeg, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == i, prChange);
                            markbeg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception exp)
            {
                // Errors from reading settings, drawing, the dialog or the document writer all end
                // here. The result is false, the same value a cancelled dialog returns.
                MessageBox.Show("Ошибка при выводе схемы расположения." + Environment.NewLine + exp.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success, cancel and error alike. The null checks skip the form not
                // created in this call, and nulling both fields keeps a later call from reaching a
                // disposed form.
                if (KDFormDocMapG != null)
                    KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null)
                    KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;
            }
        }
    }
}
