/*
 * Gathers the geometry of the selected objects into one of three map forms, shows that form's
 * print-setup dialog, and hands each image file the dialog returns to
 * DOCX_GeoBuildingPlan_NMPConstruction1 for the DocX document. The flags useObjectLand and _use
 * pick the form: f3 when useObjectLand is set, f when only _use is set, and f2 otherwise. Every
 * drawing step below repeats that same three-way choice. Segments, the _segmentszu segments,
 * points, object labels, source-object labels and parcel labels are added in that order, and each
 * kind placed is also recorded in _fUO. The method returns true only when the dialog is confirmed.
 */
using System;
using System.Drawing;
using kiCommonType;
using aldeLia;
using garveRo;
using System.Windows.Forms;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Returns true after the dialog is confirmed and every returned file has been passed on,
        /// and false when the dialog is cancelled or an exception is caught. arrObjSel must hold at
        /// least one element, because arrObjSel[0] is read before the try block. With an empty
        /// array the exception reaches the caller instead of the error message box.
        /// </summary>
        public bool DOCX_PrintPositionDataMPConstruction(bool uncompleted, bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            bool IsSources = _mp.AllSrc;
            // _fUO gets a SetUseAndColor call for each kind of line, point or label placed below.
            // The same instance is passed with every output file, so it reflects all the loops
            // that ran before the dialog.
            UslOboz _fUO = new UslOboz();

            // useObjectLand is tested before _use everywhere in this method. When both are true,
            // only the f3 form receives data and is shown.
            bool _use = garveRo.MI.CheckMapInfo();
            bool useObjectLand = garveRo.MI.GetUseObjectLand();

            bool AllMade = false;

            // _points and _segments are fields shared with the rest of the class. They are cleared
            // here, before InitLinksParcel and InitPointsSegmentsMP run, and the loops below read
            // them afterwards. _segmentszu and _dictSrcParcel are not cleared here.
            _points.Clear();
            _segments.Clear();

            // f and f2 are both built from the selection up front. The branch below decides which
            // form, if either, gets configured and filled.
            _formGeomMI f = new _formGeomMI(arrObjSel);
            _formGeom f2 = new _formGeom(arrObjSel);

            ObjectStyle m_ObjStyle = new ObjectStyle();

            // f3 stays null unless useObjectLand is set. Every use of f3 below sits behind a
            // useObjectLand test.
            _formGeomOL f3 = null;
            // The label setup file path is the first object's document directory, a backslash, the
            // first object's Id and ".xml". For example, a directory X and Id 17 give X\17.xml.
            // m_Lb is used only by the f2 form.
            LabelSetup m_Lb = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            if (useObjectLand)
            {
                // m_ObjStyle must be filled before it is handed to the _formGeomOL constructor on
                // the next line. Its FT_ fields supply the object and text names for every line,
                // point and text object added to f3.ObjectLand.
                SetObjectStyleFromBase(m_ObjStyle);
                f3 = new _formGeomOL(arrObjSel[0].FileParent.flDir, m_ObjStyle);
                f3.Preview = true;
            }
            else if (_use)
            {
                // The MapInfo form is configured here, before any map data is added to it, and it
                // reads its data from the first object's flDir.
                f._server = arrObjSel[0].FileParent.flDir;
                f.VisibleGrid = false;
                f.MapSize = 4;
                f.SXM = true;
            }
            else
            {
                // In the fallback mode the f2 form takes its server path from the same flDir, and
                // its map control is put into preview mode.
                f2.PathServer = arrObjSel[0].FileParent.flDir;
                f2.mapControl._preview = true;
            }

            // Metka and OC are reused as loop variables. Every iteration assigns them new
            // instances before anything is added, so objects already handed to a form are not
            // changed later.
            DocMapObject Metka;
            ObjContur OC;
            try
            {
                // InitLinksParcel runs before InitPointsSegmentsMP, and both run inside the try
                // block. A failure in either one ends up in the error message box and a false
                // return.
                InitLinksParcel(arrObjSel, false);
                InitPointsSegmentsMP(false, arrObjSel);

                // Each segment case has a colour and a line type read by setting key, with
                // Color.Black for the source cases or Color.Red for the project cases passed as
                // the default. Key names ending in T are the ones chosen when the segment's Enough
                // flag is true.
                Color rgbIsxZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"), Color.Black);
                int typeIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"), 1);
                Color rgbIsxZu = GetColorFromParam(SetupParams.GetValue("okspIsxZu"), Color.Black);
                int typeIsxZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"), 1);
                Color rgbIsxCZuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"), Color.Black);
                int typeIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"), 1);
                Color rgbIsxCZu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"), Color.Black);
                int typeIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"), 1);
                Color rgbProZuT = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
                int typeProZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"), 1);
                Color rgbProZu = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
                int typeProZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"), 1);
                Color rgbProCZuT = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
                int typeProCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"), 1);
                Color rgbProCZu = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
                int typeProCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"), 1);

                // The KK colour and line type are used only for the _segmentszu segments.
                Color rgbKK = GetColorFromParam(SetupParams.GetValue("okspKK"), Color.Black);
                int typeKK = GetTypeLineFromParam(SetupParams.GetValue("okscbKK"), 1);
                // The gr colours are fixed rather than read from settings. They colour features
                // that lie on ctDown or ctUp contours, with gr2 and gr4 both red.
                Color gr1 = Color.Black;
                Color gr1context = Color.Black;
                Color gr2 = Color.Red;
                Color gr2context = Color.Red;
                Color gr3 = Color.Blue;
                Color gr3context = Color.Blue;
                Color gr4 = Color.Red;
                Color gr4context = Color.Red;

                // Each point case has three values: a symbol colour, a label text colour, and a
                // point type with 6 passed as the default. The PT variants are chosen when the
                // point's pntEnough flag is true.
                Color rgbIsxZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT"), Color.Black);
                Color rgbIsxZuPTtext = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT"), Color.Black);
                int typeIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT"), 6);
                Color rgbIsxZuP = GetColorFromParam(SetupParams.GetValue("okspIsxZuP"), Color.Black);
                Color rgbIsxZuPtext = GetColorFromParam(SetupParams.GetValue("okstIsxZuP"), Color.Black);
                int typeIsxZuP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP"), 6);
                Color rgbIsxCZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT"), Color.Black);
                Color rgbIsxCZuPTtext = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT"), Color.Black);
                int typeIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT"), 6);
                Color rgbIsxCZuP = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP"), Color.Black);
                Color rgbIsxCZuPtext = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP"), Color.Black);
                int typeIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP"), 6);
                Color rgbProZuPT = GetColorFromParam(SetupParams.GetValue("okspProZuPT"), Color.Black);
                Color rgbProZuPTtext = GetColorFromParam(SetupParams.GetValue("okstProZuPT"), Color.Black);
                int typeProZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT"), 6);
                Color rgbProZuP = GetColorFromParam(SetupParams.GetValue("okspProZuP"), Color.Black);
                Color rgbProZuPtext = GetColorFromParam(SetupParams.GetValue("okstProZuP"), Color.Black);
                int typeProZuP = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP"), 6);
                Color rgbProCZuPT = GetColorFromParam(SetupParams.GetValue("okspProCZuPT"), Color.Black);
                Color rgbProCZuPTtext = GetColorFromParam(SetupParams.GetValue("okstProCZuPT"), Color.Black);
                int typeProCZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT"), 6);
                Color rgbProCZuP = GetColorFromParam(SetupParams.GetValue("okspProCZuP"), Color.Black);
                Color rgbProCZuPtext = GetColorFromParam(SetupParams.GetValue("okstProCZuP"), Color.Black);
                int typeProCZuP = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP"), 6);

                string T;

                // Each segment becomes one two-vertex line. Its colour, line type, symbol entry
                // and object name depend on the sgProject status bit, the type of the contour it
                // starts in, and its CZU and Enough flags.
                foreach (geomSegmentItem segm in _segments)
                {
                    string ObjName = string.Empty;
                    string TextMetka = string.Empty;

                    // Segment map objects are created with type 1, and every segment uses
                    // FT_TEXT_ZU_ISX as its text name whatever branch is taken.
                    Metka = new DocMapObject("", -1, 1);
                    TextMetka = m_ObjStyle.FT_TEXT_ZU_ISX;
                    Color rgbSegments;
                    Color rgbSegmentsLabel;
                    int Type;

                    // The status is a bit set, so this test picks out the sgProject bit regardless
                    // of any other bits set alongside it.
                    if ((segm.segStatus & geomSegmentStatus.sgProject) == geomSegmentStatus.sgProject)
                    {
                        // The contour is looked up by the segment's begin point only. When no
                        // contour is found, the segment is treated as ctArea and falls through to
                        // the CZU and Enough choice.
                        geomContourItem N = geomContourItem.GetContourByPoint(segm.segBegPointId, "");

                        geomContourType ct = geomContourType.ctArea;
                        if (N != null)
                            ct = N.cnTypeContour;

                        // Segments on ctDown or ctUp contours get line types 84 or 85 and fixed
                        // colours. ObjName stays empty for them, so f3 receives an empty object
                        // name.
                        if (ct == geomContourType.ctDown)
                        {
                            Type = 84;
                            rgbSegments = gr1context;
                            rgbSegmentsLabel = gr1context;
                            _fUO.SetUseAndColor(UslObozType.uoGrDownIsx, rgbSegments);
                        }
                        else if (ct == geomContourType.ctUp)
                        {
                            Type = 85;
                            rgbSegments = gr3context;
                            rgbSegmentsLabel = gr3context;
                            _fUO.SetUseAndColor(UslObozType.uoGrUpIsx, rgbSegments);
                        }
                        else
                        {
                            // There are no braces around the if/else nesting. The first else binds
                            // to the Enough test and the second else binds to the CZU test. Keep
                            // this pairing if you restructure these lines.
                            if (!segm.CZU)
                                if (segm.Enough)
                                {
                                    rgbSegments = rgbIsxZuT;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeIsxZuT;
                                    _fUO.SetUseAndColor(UslObozType.uoGrIsxT, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_ZU_ISX_T;
                                }
                                else
                                {
                                    rgbSegments = rgbIsxZu;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeIsxZu;
                                    _fUO.SetUseAndColor(UslObozType.uoGrIsx, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_ZU_ISX_N;
                                }
                            else
                                if (segm.Enough)
                                {
                                    rgbSegments = rgbIsxCZuT;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeIsxCZuT;
                                    _fUO.SetUseAndColor(UslObozType.uoGrIsxT, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_CZU_ISX_T;
                                }
                                else
                                {
                                    rgbSegments = rgbIsxCZu;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeIsxCZu;
                                    _fUO.SetUseAndColor(UslObozType.uoGrIsx, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_CZU_ISX_N;
                                }
                        }
                    }
                    else
                    {
                        geomContourItem N = geomContourItem.GetContourByPoint(segm.segBegPointId, "");

                        geomContourType ct = geomContourType.ctArea;
                        if (N != null)
                            ct = N.cnTypeContour;

                        if (ct == geomContourType.ctDown)
                        {
                            Type = 84;
                            rgbSegments = gr2context;
                            rgbSegmentsLabel = gr2context;
                            _fUO.SetUseAndColor(UslObozType.uoGrDownPro, rgbSegments);
                        }
                        else if (ct == geomContourType.ctUp)
                        {
                            Type = 85;
                            rgbSegments = gr4context;
                            rgbSegmentsLabel = gr4context;
                            _fUO.SetUseAndColor(UslObozType.uoGrUpPro, rgbSegments);
                        }
                        else
                        {
                            // For example, a segment without the sgProject bit, on an area
                            // contour, with CZU false and Enough true, gets the okspProZuT colour
                            // (red by default), the okscbProZuT line type, the uoGrProT entry and
                            // the FT_GR_ZU_PRO_T name.
                            if (!segm.CZU)
                                if (segm.Enough)
                                {
                                    rgbSegments = rgbProZuT;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeProZuT;
                                    _fUO.SetUseAndColor(UslObozType.uoGrProT, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_ZU_PRO_T;
                                }
                                else
                                {
                                    rgbSegments = rgbProZu;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeProZu;
                                    _fUO.SetUseAndColor(UslObozType.uoGrPro, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_ZU_PRO_N;
                                }
                            else
                                if (segm.Enough)
                                {
                                    rgbSegments = rgbProCZuT;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeProCZuT;
                                    _fUO.SetUseAndColor(UslObozType.uoGrProT, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_CZU_PRO_T;
                                }
                                else
                                {
                                    rgbSegments = rgbProCZu;
                                    rgbSegmentsLabel = rgbSegments;
                                    Type = typeProCZu;
                                    _fUO.SetUseAndColor(UslObozType.uoGrPro, rgbSegments);
                                    ObjName = m_ObjStyle.FT_GR_CZU_PRO_N;
                                }
                        }
                    }

                    // The contour holds exactly two vertices, in order from the segment's begin
                    // point to its end point.
                    OC = new ObjContur(rgbSegments, Type);
                    OC.X.Add(segm.BegX);
                    OC.Y.Add(segm.BegY);
                    OC.X.Add(segm.EndX);
                    OC.Y.Add(segm.EndY);

                    Metka.objContur.Add(OC);

                    // With useObjectLand the segment goes to f3 as a line object with its
                    // coordinates. Otherwise the Metka map object is added to the objRegion list
                    // of f or of f2's map control.
                    if (useObjectLand)
                    {
                        f3.ObjectLand.AddLineObject(ObjName, TextMetka, string.Empty, segm.BegX, segm.BegY, segm.EndX, segm.EndY);
                    }
                    else
                        if (_use) { f.objMapData.objRegion.Add(Metka); }
                        else { f2.mapControl.objMapData.objRegion.Add(Metka); }
                }

                // The _segmentszu segments are all drawn with the KK colour and line type under
                // the FT_GR_ZU_ISX_T name. Unlike the loop above, they add no SetUseAndColor
                // entry.
                foreach (geomSegmentItem segm in _segmentszu)
                {
                    string ObjName = string.Empty;
                    string TextMetka = string.Empty;
                    Metka = new DocMapObject("", -1, 1);

                    TextMetka = m_ObjStyle.FT_TEXT_ZU_ISX;
                    Color rgbSegments = rgbKK;
                    Color rgbSegmentsLabel = rgbSegments;
                    int Type = typeKK;
                    ObjName = m_ObjStyle.FT_GR_ZU_ISX_T;
                    OC = new ObjContur(rgbSegments, Type);
                    OC.X.Add(segm.BegX);
                    OC.Y.Add(segm.BegY);
                    OC.X.Add(segm.EndX);
                    OC.Y.Add(segm.EndY);

                    Metka.objContur.Add(OC);

                    if (useObjectLand)
                    {
                        f3.ObjectLand.AddLineObject(ObjName, TextMetka, string.Empty, segm.BegX, segm.BegY, segm.EndX, segm.EndY);
                    }
                    else
                        if (_use) { f.objMapData.objRegion.Add(Metka); }
                        else { f2.mapControl.objMapData.objRegion.Add(Metka); }
                }

                // Each point first takes its settings from the sgPoint bit and its CZU and
                // pntEnough flags. Its contour can then override that choice. Only points that end
                // with type 84, 85 or 86 are actually placed on the map.
                foreach (geomPointItem pnt in _points)
                {
                    string ObjName = string.Empty;
                    string TextMetka = string.Empty;
                    Color rgbSegments;
                    Color rgbSegmentsLabel;
                    int Type;

                    // Both the contour vid and the contour type default to area values when the
                    // point belongs to no contour. In that case the contour override below is
                    // skipped.
                    geomContourItem N = geomContourItem.GetContourByPoint(pnt.Id, "");
                    geomContourVid ctv = geomContourVid.cnvArea;
                    if (N != null)
                        ctv = N.cnVidContour;
                    geomContourType ct = geomContourType.ctArea;
                    if (N != null)
                        ct = N.cnTypeContour;

                    // Points with the sgPoint bit use the Isx settings and Isx names. All other
                    // points use the Pro settings in the else branch.
                    if ((pnt.pntStatus & geomPointStatus.sgPoint) == geomPointStatus.sgPoint)
                    {
                        if (!pnt.CZU)
                            if (pnt.pntEnough)
                            {
                                rgbSegments = rgbIsxZuPT;
                                rgbSegmentsLabel = rgbIsxZuPTtext;
                                Type = typeIsxZuPT;
                                _fUO.SetUseAndColor(UslObozType.uoPointIsxT, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_ZU_ISX_T;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                rgbSegments = rgbIsxZuP;
                                rgbSegmentsLabel = rgbIsxZuPtext;
                                Type = typeIsxZuP;
                                _fUO.SetUseAndColor(UslObozType.uoPointIsx, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_ZU_ISX_N;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_ZU_ISX_N;
                            }
                        else
                            if (pnt.pntEnough)
                            {
                                rgbSegments = rgbIsxCZuPT;
                                rgbSegmentsLabel = rgbIsxCZuPTtext;
                                Type = typeIsxCZuPT;
                                _fUO.SetUseAndColor(UslObozType.uoPointIsxT, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_CZU_ISX_T;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                rgbSegments = rgbIsxCZuP;
                                rgbSegmentsLabel = rgbIsxCZuPtext;
                                Type = typeIsxCZuP;
                                _fUO.SetUseAndColor(UslObozType.uoPointIsx, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_CZU_ISX_N;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_CZU_ISX_N;
                            }

                        // For points on a contour of vid cnvContour, the type and colours are
                        // replaced by 84, 85 or 86 with fixed colours, while ObjName and TextMetka
                        // keep their values from above. For example, an sgPoint point on a ctDown
                        // contour gets gr1, label colour gr1context, type 84 and the uoGrDownIsx
                        // entry. The ctArea case adds no entry.
                        if (ctv == geomContourVid.cnvContour)
                        {
                            if (ct == geomContourType.ctDown)
                            {
                                rgbSegments = gr1;
                                rgbSegmentsLabel = gr1context;
                                Type = 84;
                                _fUO.SetUseAndColor(UslObozType.uoGrDownIsx, rgbSegments);
                            }
                            if (ct == geomContourType.ctUp)
                            {
                                rgbSegments = gr3;
                                rgbSegmentsLabel = gr3context;
                                Type = 85;
                                _fUO.SetUseAndColor(UslObozType.uoGrUpIsx, rgbSegments);
                            }
                            if (ct == geomContourType.ctArea)
                            {
                                rgbSegments = Color.Black;
                                rgbSegmentsLabel = Color.Black;
                                Type = 86;
                            }
                        }
                    }
                    else
                    {
                        if (!pnt.CZU)
                            if (pnt.pntEnough)
                            {
                                rgbSegments = rgbProZuPT;
                                rgbSegmentsLabel = rgbProZuPTtext;
                                Type = typeProZuPT;
                                _fUO.SetUseAndColor(UslObozType.uoPointProT, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_ZU_PRO_T;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                rgbSegments = rgbProZuP;
                                rgbSegmentsLabel = rgbProZuPtext;
                                Type = typeProZuP;
                                _fUO.SetUseAndColor(UslObozType.uoPointPro, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_ZU_PRO_N;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_ZU_PRO_N;
                            }
                        else
                            if (pnt.pntEnough)
                            {
                                rgbSegments = rgbProCZuPT;
                                rgbSegmentsLabel = rgbProCZuPTtext;
                                Type = typeProCZuPT;
                                _fUO.SetUseAndColor(UslObozType.uoPointProT, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_CZU_PRO_T;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                rgbSegments = rgbProCZuP;
                                rgbSegmentsLabel = rgbProCZuPtext;
                                Type = typeProCZuP;
                                _fUO.SetUseAndColor(UslObozType.uoPointPro, rgbSegments);
                                ObjName = m_ObjStyle.FT_PT_CZU_PRO_N;
                                TextMetka = m_ObjStyle.FT_TEXT_PT_CZU_PRO_N;
                            }


                        // This is the same override for points without the sgPoint bit. It uses
                        // gr2 and gr4, or red with type 86 for area contours.
                        if (ctv == geomContourVid.cnvContour)
                        {
                            if (ct == geomContourType.ctDown)
                            {
                                rgbSegments = gr2;
                                rgbSegmentsLabel = gr2context;
                                Type = 84;
                                _fUO.SetUseAndColor(UslObozType.uoGrDownPro, rgbSegments);
                            }
                            if (ct == geomContourType.ctUp)
                            {
                                rgbSegments = gr4;
                                rgbSegmentsLabel = gr4context;
                                Type = 85;
                                _fUO.SetUseAndColor(UslObozType.uoGrUpPro, rgbSegments);
                            }
                            if (ct == geomContourType.ctArea)
                            {
                                rgbSegments = Color.Red;
                                rgbSegmentsLabel = Color.Red;
                                Type = 86;
                            }
                        }
                    }

                    // The map object's type is the point's final Type, so the 84, 85 or 86 chosen
                    // above carries through to the object.
                    Metka = new DocMapObject(string.Empty, -1, Type);

                    // Points whose final Type is anything else produce no map object. The
                    // SetUseAndColor call already made for them above still stands.
                    if (Type == 84 || Type == 85 || Type == 86)
                    {
                        Metka.Radius = pnt.pntRadius;

                        // The point contour holds a single vertex at the point's coordinates and
                        // carries both its symbol colour and its label colour.
                        OC = new ObjContur(rgbSegments, 2, rgbSegmentsLabel, pnt);
                        OC.X.Add(pnt.pntX);
                        OC.Y.Add(pnt.pntY);

                        // A point that is marked deleted and has the sgPoint bit keeps ID -1 and
                        // the name given by the constructor. Every other point gets an empty name
                        // and its own Id, cast to int.
                        Metka.ID = -1;
                        string sNumNode = pnt.pntNum;
                        if ((pnt.pntIsDel) && ((pnt.pntStatus & geomPointStatus.sgPoint) == geomPointStatus.sgPoint))
                        {
                        }
                        else
                        {
                            Metka.Name = "";
                            Metka.ID = (int)pnt.Id;
                        }
                        OC.Color = rgbSegments;
                        OC.ColorLabel = rgbSegmentsLabel;

                        Metka.objContur.Add(OC);

                        // The point number is passed as label text only to f3. The other two forms
                        // receive the Metka map object in their objMapPoint list, which is kept
                        // apart from the segments' objMapData.
                        if (useObjectLand)
                            f3.ObjectLand.AddPointObject(ObjName, TextMetka, sNumNode, pnt.pntX, pnt.pntY);
                        else
                            if (_use) f.objMapPoint.objRegion.Add(Metka);
                            else f2.mapControl.objMapPoint.objRegion.Add(Metka);
                    }
                }

                // Labels each selected building that has points with its vellenixl number. When a
                // building has more than one contour, each contour also gets its own number.
                // Buildings that match a source object only label contours that the source does
                // not have.
                foreach (ALLObjectInfoItem oks in arrObjSel)
                {
                    bool isP = false;
                    ALLObjectInfoItem psrc = null;
                    // FindFromSource decides between two paths. When it returns false, the object
                    // is labelled in full. When it returns true, only contours missing from the
                    // matched source psrc are labelled. isP picks the colour set in both paths.
                    if (!FindFromSource(oks, _dictSrcParcel.Values, out isP, out psrc))
                    {
                        double X = oks.CenterX;
                        double Y = oks.CenterY;

                        // Objects with no points get no label on this path. The matched path below
                        // does not make this check.
                        if (geomPointItem.GetObjectPoints(oks.Id).Length > 0)
                        {
                            // When isP is false, labels use the okstKNZUP colour (red by default),
                            // the project entry and FT_TEXT_ZU_PRO. When it is true, they use
                            // okstKNZU (black by default), the source entry and FT_TEXT_ZU_ISX. In
                            // the f2 form, object labels pass the negated object Id as their first
                            // argument.
                            if (!isP)
                            {
                                _fUO.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                if (useObjectLand)
                                {
                                    f3.ObjectLand.AddTextObject(m_ObjStyle.FT_TEXT_ZU_PRO, GetKN1(oks.oksVellenixlNumber), X, Y);
                                }
                                else
                                    if (_use) { f.SetLabelMap(GetKN1(oks.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), X, Y, false); } else { f2.mapControl.SetLabelMap(-(oks.Id), GetKN1(oks.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), X, Y, false); }
                            }
                            else
                            {
                                _fUO.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (useObjectLand)
                                {
                                    f3.ObjectLand.AddTextObject(m_ObjStyle.FT_TEXT_ZU_ISX, GetKN1(oks.oksVellenixlNumber), X, Y);
                                }
                                else
                                    if (_use) { f.SetLabelMap(GetKN1(oks.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), X, Y, false); } else { f2.mapControl.SetLabelMap(-(oks.Id), GetKN1(oks.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), X, Y, false); }
                            }
                            geomContourItem[] conList = geomContourItem.GetContourList(oks.Id, geomContourTypeObject.ctoOKS, GetKN1(oks.oksVellenixlNumber));
                            // Contour numbers are shown only when there are two or more contours.
                            // A single-contour object is labelled only by its vellenixl number.
                            if (conList.Length > 1)
                            {
                                // cnNumberView1 is given the total contour count, so each
                                // contour's label text can depend on how many contours the object
                                // has. Contour labels in the f2 form pass int.MinValue instead of
                                // an Id.
                                foreach (geomContourItem con in conList)
                                {
                                    if (!isP)
                                    {
                                        _fUO.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (useObjectLand)
                                        {
                                            f3.ObjectLand.AddTextObject(m_ObjStyle.FT_TEXT_ZU_PRO, con.cnNumberView1(conList.Length), con.CenterX, con.CenterY);
                                        }
                                        else
                                            if (_use) { f.SetLabelMap(con.cnNumberView1(conList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), con.CenterX, con.CenterY, false); } else { f2.mapControl.SetLabelMap(int.MinValue, con.cnNumberView1(conList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), con.CenterX, con.CenterY, false); }
                                    }
                                    else
                                    {
                                        _fUO.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (useObjectLand)
                                        {
                                            f3.ObjectLand.AddTextObject(m_ObjStyle.FT_TEXT_ZU_ISX, con.cnNumberView1(conList.Length), con.CenterX, con.CenterY);
                                        }
                                        else
                                            if (_use) { f.SetLabelMap(con.cnNumberView1(conList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), con.CenterX, con.CenterY, false); } else { f2.mapControl.SetLabelMap(int.MinValue, con.cnNumberView1(conList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), con.CenterX, con.CenterY, false); }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch reads psrc.Id, so it depends on FindFromSource setting psrc
                        // whenever it returns true. The object's own number label is not placed
                        // here.
                        geomContourItem[] conListOKS = geomContourItem.GetContourList(oks.Id, geomContourTypeObject.ctoOKS, GetKN1(oks.oksVellenixlNumber));
                        geomContourItem[] conListSrc = geomContourItem.GetContourList(psrc.Id, geomContourTypeObject.ctoOKS, GetKN1(psrc.oksVellenixlNumber));
                        if (conListOKS.Length > 1)
                        {
                            foreach (geomContourItem conOKS in conListOKS)
                            {
                                bool exists = false;
                                foreach (geomContourItem conSrc in conListSrc)
                                {
                                    // Contours are matched by cnNumberRecord alone, and the inner
                                    // loop does not stop at a match. For example, object contours
                                    // with records 1, 2 and 3 against source records 1 and 2 leave
                                    // only contour 3 to be labelled.
                                    if (conOKS.cnNumberRecord == conSrc.cnNumberRecord)
                                        exists = true;
                                }

                                if (!exists)
                                {
                                    if (!isP)
                                    {
                                        _fUO.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
                                        if (useObjectLand)
                                            f3.ObjectLand.AddTextObject(m_ObjStyle.FT_TEXT_ZU_PRO, conOKS.cnNumberView1(conListOKS.Length), conOKS.CenterX, conOKS.CenterY);
                                        else
                                            if (_use) { f.SetLabelMap(conOKS.cnNumberView1(conListOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), conOKS.CenterX, conOKS.CenterY, false); } else { f2.mapControl.SetLabelMap(int.MinValue, conOKS.cnNumberView1(conListOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), conOKS.CenterX, conOKS.CenterY, false); }
                                    }
                                    else
                                    {
                                        _fUO.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                        if (useObjectLand)
                                            f3.ObjectLand.AddTextObject(m_ObjStyle.FT_TEXT_ZU_ISX, conOKS.cnNumberView1(conListOKS.Length), conOKS.CenterX, conOKS.CenterY);
                                        else
                                            if (_use) { f.SetLabelMap(conOKS.cnNumberView1(conListOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), conOKS.CenterX, conOKS.CenterY, false); } else { f2.mapControl.SetLabelMap(int.MinValue, conOKS.cnNumberView1(conListOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), conOKS.CenterX, conOKS.CenterY, false); }
                                    }
                                }
                            }
                        }
                    }
                }

                // Every source object that has points gets its number label, plus one label per
                // contour when there are two or more. All of these use the okstKNZU colour and
                // source entries regardless of isP.
                foreach (ALLObjectInfoItem oks in _dictSrcParcel.Values)
                {
                    double X = oks.CenterX;
                    double Y = oks.CenterY;

                    if (geomPointItem.GetObjectPoints(oks.Id).Length > 0)
                    {

                        _fUO.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                        if (useObjectLand)
                        {
                            // AllMade selects the FT_TEXT_ZU_ISX_DEL text name for f3. For the
                            // other two forms it is passed as the last argument of SetLabelMap.
                            string txtsrc = AllMade ? m_ObjStyle.FT_TEXT_ZU_ISX_DEL : m_ObjStyle.FT_TEXT_ZU_ISX;
                            f3.ObjectLand.AddTextObject(txtsrc, GetKN1(oks.oksVellenixlNumber), X, Y);
                        }
                        else
                            if (_use) { f.SetLabelMap(GetKN1(oks.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), X, Y, AllMade); } else { f2.mapControl.SetLabelMap(-(oks.Id), GetKN1(oks.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), X, Y, AllMade); }


                        geomContourItem[] conList = geomContourItem.GetContourList(oks.Id, geomContourTypeObject.ctoOKS, GetKN1(oks.oksVellenixlNumber));
                        if (conList.Length > 1)
                        {
                            foreach (geomContourItem con in conList)
                            {
                                _fUO.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                                if (useObjectLand)
                                {
                                    string txtsrc = AllMade ? m_ObjStyle.FT_TEXT_ZU_ISX_DEL : m_ObjStyle.FT_TEXT_ZU_ISX;
                                    f3.ObjectLand.AddTextObject(txtsrc, con.cnNumberView1(conList.Length), con.CenterX, con.CenterY);
                                }
                                else
                                    if (_use) { f.SetLabelMap(con.cnNumberView1(conList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), con.CenterX, con.CenterY, AllMade); } else { f2.mapControl.SetLabelMap(int.MinValue, con.cnNumberView1(conList.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), con.CenterX, con.CenterY, AllMade); }
                            }
                        }
                    }
                }

                // Only the parcels of the first selected object are labelled, and only those that
                // have points. Their labels are the parcel's own vellenixl number, without GetKN1.
                foreach (ALLParcelInfoItem zu in arrObjSel[0].GetParcelList())
                {
                    double X = zu.CenterX;
                    double Y = zu.CenterY;
                    if (geomPointItem.GetParcelPoints(zu.Id).Length > 0)
                    {
                        _fUO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
                        if (useObjectLand)
                        {
                            string txtsrc = m_ObjStyle.FT_TEXT_ZU_ISX;
                            f3.ObjectLand.AddTextObject(txtsrc, zu.zuVellenixlNumber, X, Y);
                        }
                        else
                            if (_use) { f.SetLabelMap(zu.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), X, Y, false); } else { f2.mapControl.SetLabelMap(-(zu.Id), zu.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), X, Y, false); }

                        // Parcel contours are listed with ctoParcel and labelled with
                        // cnNumberViewParcel. No SetUseAndColor entry is added for these contour
                        // labels.
                        geomContourItem[] conList = geomContourItem.GetContourList(zu.Id, geomContourTypeObject.ctoParcel, zu.zuVellenixlNumber);
                        if (conList.Length > 1)
                        {
                            foreach (geomContourItem con in conList)
                            {
                                if (useObjectLand)
                                {
                                    string txtsrc = m_ObjStyle.FT_TEXT_ZU_ISX;
                                    f3.ObjectLand.AddTextObject(txtsrc, con.cnNumberViewParcel, con.CenterX, con.CenterY);
                                }
                                else
                                    if (_use) { f.SetLabelMap(con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), con.CenterX, con.CenterY, false); } else { f2.mapControl.SetLabelMap(int.MinValue, con.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), con.CenterX, con.CenterY, false); }
                            }
                        }
                    }
                }

                // T is the first page number as text, or empty when FistPageNum is 0. For example,
                // 3 gives "3" and 0 gives "".
                T = FistPageNum != 0 ? (FistPageNum.ToString()) : "";
                if (useObjectLand)
                {

                    // The dialog title is set from a fixed string, and the entries to print come
                    // from _mp.UO. All drawing data has been added before the dialog opens.
                    f3.Text = @"Настройка печати - Схема расположения";
                    f3.PrintUO =
                        _mp.UO;

                    // On cancel the method returns false and writes nothing to the document, even
                    // though _fUO and the form already hold data.
                    if (f3.ShowDialog() == DialogResult.OK)
                    {
                        // Format and file list are read only after the dialog closes with OK,
                        // because they come from what the dialog returns.
                        int format = f3.ReturnMap.Format;
                        int c = 0;
                        bool tbeg = markbeg;
                        // c counts files from 1 to build the name "SXEMA" + index + "_" + c. For
                        // example, index 2 and the second file give SXEMA2_2. The call also
                        // receives whether there is more than one file and whether this file is
                        // the last one.
                        foreach (string filename in f3.ReturnMap.File)
                        {
                            c++;
                            // Only this f3 branch passes markend through. The f and f2 branches
                            // pass true in that position.
                            DOCX_GeoBuildingPlan_NMPConstruction1(document, format, f3.PathMapLocal, filename,
                                                                    T, NumPage.ToString(),
                                                                    Convert.ToString(f3.MapScale),
                                                                    dir, @"SXEMA" + index.ToString() + @"_" + (c).ToString(), _fUO, f3.ReturnMap.File.Count > 1, c, _mp.UO, tbeg, markend, last, (f3.ReturnMap.File.Count == c), template,
                                                                    eonnum);
                            // Only the first file receives markbeg. Every later file gets false.
                            tbeg = false;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                    if (_use)
                    {
                        // The MapInfo form receives _basepath, the page text T and NumPage as text
                        // through its param fields before it is shown.
                        f.FormatEdit = true;

                        f.Text = @"Настройка печати - Схема расположения";
                        f.param1 = _basepath;
                        f.param4 = T;
                        f.param6 = NumPage.ToString();
                        f.PrintUO =
                            _mp.UO;
                        // A new ImageMapFile is assigned before the dialog, so the file list read
                        // afterwards starts from a fresh object.
                        f.ReturnMap = new ImageMapFile();

                        int c = 0;

                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // In this mode the format comes from the form's FormatSize property,
                            // while the other two modes read ReturnMap.Format.
                            int format = f.FormatSize;
                            c = 0;
                            bool tbeg = markbeg;
                            foreach (string filename in f.ReturnMap.File)
                            {
                                c++;
                                // The map path comes from f.KDMapInfo.PathMapLocal. The file
                                // naming and flag pattern are the same as in the f3 loop.
                                DOCX_GeoBuildingPlan_NMPConstruction1(document, format, f.KDMapInfo.PathMapLocal, filename,
                                                                        T, NumPage.ToString(),
                                                                        Convert.ToString(f.MapScale),
                                                                        dir, @"SXEMA" + index.ToString() + @"_" + (c).ToString(), _fUO, f.ReturnMap.File.Count > 1, c, _mp.UO, tbeg, true, last, (f.ReturnMap.File.Count == c), template,
                                                                        eonnum);
                                tbeg = false;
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
                        f2.Text = @"Настройка печати - Схема расположения";
                        // The label setup built from the XML path is handed only to this fallback
                        // form.
                        f2.mapControl.LSetup = m_Lb;

                        f2.mapControl.ReturnMap = new ImageMapFile();
                        f2.mapControl.PrintUO = _mp.UO;
                        // objectId is set only when exactly one object is selected. With several
                        // objects it is left as the form has it.
                        if (arrObjSel.Length == 1) f2.mapControl.objectId = arrObjSel[0].Id;


                        if (f2.ShowDialog() == DialogResult.OK)
                        {
                            int format = f2.mapControl.ReturnMap.Format;
                            int c = 0;
                            bool tbeg = markbeg;
                            foreach (string filename in f2.mapControl.ReturnMap.File)
                            {
                                c++;
                                // The map path and scale come from f2 itself, while the format and
                                // file list come from its map control's ReturnMap.
                                DOCX_GeoBuildingPlan_NMPConstruction1(document, format, f2.PathMapLocal, filename,
                                                                        T, NumPage.ToString(),
                                                                        Convert.ToString(f2.MapScale),
                                                                        dir, @"SXEMA" + index.ToString() + @"_" + (c).ToString(), _fUO, f2.mapControl.ReturnMap.File.Count > 1, c, _mp.UO, tbeg, true, last, (f2.mapControl.ReturnMap.File.Count == c), template,
                                                                         eonnum);
                                tbeg = false;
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
                // Any exception from the setup, drawing or document calls shows the error text
                // with the exception message and makes the method return false.
                MessageBox.Show(@"Ошибка при выводе схемы расположения." + Environment.NewLine + ex.Message, @"Внимание!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // This runs after every return inside the try block and after the catch. It
                // disposes f and then forces a garbage collection.
                if (!(f == null))
                    f.Dispose();
                GC.Collect();
            }
        }
    }
}
