/*
 * Builds a geodetic-construction diagram for the selected objects and inserts it into a DOCX
 * document. It clears and refills the shared _points and _segments lists through
 * InitPointsSegmentsMP. It then draws measurement lines, measurement points, boundary segments,
 * boundary points and number labels onto one of three map forms chosen from MI flags: an
 * ObjectLand form, a MapInfo form or the built-in vector form. Each drawn item marks its legend
 * entry in one UslOboz. The chosen form is shown as a print-settings dialog, and each image file
 * it returns becomes a page through DOCX_GeoBuildingPlan_NMP. The result is true when pages were
 * written and false on cancel or a caught error.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Печать схемы геодезических построений для многоконтурных проектов
        /// </summary>
        public bool DOCX_PrintGeoBuildingDataMP(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            // Everything from here to the start of the try block runs unguarded, so an exception
            // thrown here, such as an empty arrObjSel failing at the arrObjSel[0] accesses below,
            // reaches the caller instead of the error message box in the catch block.
            bool _useCoord = _mp.AllSrc;
            // oboz collects the legend. Every SetUseAndColor call below marks one legend symbol
            // type as used and gives it a colour. The same instance is passed to every page
            // written at the end, so each page's legend covers everything drawn in any of the
            // passes.
            UslOboz oboz = new UslOboz();
            // The two flags pick the drawing backend. useOL is tested first everywhere below, so
            // when both are true the ObjectLand form wins and the MapInfo form is never created.
            bool useMap = MI.CheckMapInfo();
            bool useOL = MI.GetUseObjectLand();
            bool OldDelExistContour = false;
            // The shared lists are emptied before InitPointsSegmentsMP refills them. Without this,
            // points and segments left from an earlier print would be drawn again, and the
            // duplicate check against _points in the measurement pass would compare against stale
            // entries.
            _points.Clear();
            _segments.Clear();
            // OL supplies the FT_ string names (layer, legend and text-style names) that are
            // passed to every ObjectLand call below. It is also read on the other two backends,
            // for example for s_dirlabel, though there the values only end up in the
            // ObjectLand-side objects.
            ObjectStyle OL = new ObjectStyle();
            // Unlike KDFormDocMapG and KDFormDocMapVG, which are class fields released in the
            // finally block, the ObjectLand form is held in this local only.
            _formGeomOL KDFormOLMapG = null;
            // The label settings file path is the first selected object's document directory plus
            // its parent id with an .xml extension. The result is handed to the vector form's map
            // control just before its dialog opens.
            LabelSetup LSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            if (useOL)
            {
                // The style is loaded first because the ObjectLand form takes OL in its
                // constructor and is built from the parent's flDir.
                SetObjectStyleFromBase(OL);
                KDFormOLMapG = new _formGeomOL(arrObjSel[0].FileParent.flDir, OL);
                KDFormOLMapG.Preview = true;
            }
            else if (useMap)
            {
                // The MapInfo form gets the whole selection, points at the parent's flDir as its
                // server, hides the grid and uses map size 4.
                KDFormDocMapG = new _formGeomMI(arrObjSel);
                KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapG.VisibleGrid = false;
                KDFormDocMapG.MapSize = 4;
            }
            else
            {
                // The vector form is put in preview mode on its map control and reads its data
                // from the parent's flDir.
                KDFormDocMapVG = new _formGeom(arrObjSel);
                KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapVG.mapControl._preview = true;
            }
            // Every drawn item is built twice: as a DocMapObject with ObjContur for the MapInfo
            // and vector forms, and as an actDocMapObject with actObjContur for the ObjectLand
            // form. Only the pair that matches the active backend is added to a map.
            DocMapObject DocMapObj;
            ObjContur OC;
            allCommonTypeObmen.actDocMapObject dmo;
            allCommonTypeObmen.actObjContur oc;
            // ContAddAll is read only in the finally block, where it can force the vector form to
            // be disposed.
            bool ContAddAll = false;
            try
            {
                // Parcel links are set up first, before the point and segment lists are built and
                // before _dictSrcParcel is read in the label passes further down.
                InitLinksParcel(arrObjSel, false);

                List<geomMeasureItem> AllMeasures = new List<geomMeasureItem>();
                // This fills _points and _segments, which the segment pass, the point pass and the
                // duplicate check in the measurement pass all read.
                InitPointsSegmentsMP(true, arrObjSel);
                // Boundary styles come from setup keys. GetColorFromParam falls back to the given
                // colour and GetTypeLineFromParam to line type 1 when a setting cannot be used.
                // Keys with a C after Isx are used for segments flagged CZU, and keys ending in T
                // for segments flagged Enough. The result is four style pairs for existing
                // boundaries.
                Color ColZUIK = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);//Характерная точка существующего контура
                int TypeLZUIK = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
                Color ColLZUIK = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black); //Граници и условные обозначения существующего контура
                int TypeLLZUIK = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);
                Color ColZUIKC = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);//Характерная точка существующего контура
                int TypeLZUIKC = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
                Color ColLZUIKC = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black); //Граници и условные обозначения существующего контура
                int TypeLLZUIKC = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);

                // The same four-way split applies to project boundaries, with red as the fallback
                // colour instead of black.
                Color ColZUPRO = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);   //Характерная точка проектного контура
                int TypeLZUPRO = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
                Color ColLZUPRO = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);   //Граници и условные обозначения проектного контура
                int TypeLLZUPRO = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);
                Color ColZUPROC = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);   //Характерная точка проектного контура
                int TypeLZUPROC = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
                Color ColLZUPROC = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);   //Граници и условные обозначения проектного контура
                int TypeLLZUPROC = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);

                // Slope-boundary colours are fixed here and are not read from settings. They are
                // used for contours of type down or up and for highland points.
                Color ColPISX = Color.Black;          //Пикет - Граница склона существующего ЗУ - падение
                Color ColPISXT = Color.Black;         //Пикет - Граница склона существующего ЗУ - имя
                Color ColPPRO = Color.Red;            //Пикет - Граница склона проектного ЗУ - падение
                Color ColPPROT = Color.Red;           //Пикет - Граница склона проектного ЗУ - имя
                Color ColPISXU = Color.Blue;          //Пикет - Граница склона существующего ЗУ - подоснова
                Color ColPISXTU = Color.Blue;         //Пикет - Граница склона существующего ЗУ - подоснова
                Color ColPPROU = Color.Red;           //Пикет - Граница склона существующего ЗУ - подоснова
                Color ColPPROTU = Color.Red;          //Пикет - Граница склона существующего ЗУ - подоснова

                // Each point style is a triple: symbol colour, label text colour and symbol type,
                // with 6 as the fallback type. The PT keys serve points flagged pntEnough, the P
                // keys all other points, and the C variants points flagged CZU.
                Color ColZUIKPT = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);     //Точка существующего контура
                Color TextColorFormZUIKPT = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);     //Указатель - текст
                int TypeZUIKPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);      //Указатель -
                Color ColZUIKP = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);      //Точка без признака характерной Существующий контур
                Color TextColorFormZUIKP = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);      //Указатель - текст
                int TypeZUIKP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

                Color ColZUIKCPT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);  //Точка существующего контура
                Color TextColorFormZUIKCPT = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);  //Указатель - текст
                int TypeZUIKCPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);   //Указатель -
                Color ColZUIKCP = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);   //Точка без признака характерной Существующий контур
                Color TextColorFormZUIKCP = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);   //Указатель - текст
                int TypeZUIKCP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);

                Color ColZUPROPT = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);      //Точка проектного контура
                Color TextColorFormZUPROPT = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);      //Указатель - текст
                int TypeZUPROPT = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);       //Указатель -
                Color ColZUPROP = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);       //Точка без признака характерной Проектный контур
                Color TextColorFormZUPROP = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);       //Указатель - текст
                int TypeZUPROP = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

                Color ColZUPROCPT = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);   //Точка проектного контура
                Color TextColorFormZUPROCPT = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);   //Указатель - текст
                int TypeZUPROCPT = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);    //Указатель -
                Color ColZUPROCP = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);    //Точка без признака характерной Проектный контур
                Color TextColorFormZUPROCP = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);    //Указатель - текст
                int TypeZUPROCP = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);
                // These lists record objects already added to a map, so FindPointOMS and
                // FindLineOMS can skip repeats across all selected objects and all measurement
                // sequences.
                List<DocMapObject> dmo_gis_list = new List<DocMapObject>();
                dmo_gis_list.Clear();
                List<DocMapObject> dmo_list_lines = new List<DocMapObject>();
                dmo_list_lines.Clear();

                // First pass: the measurement data of each selected object, keyed by project id
                // and object id, is drawn as distance-labelled lines between consecutive points,
                // then as point symbols.
                foreach (ALLObjectInfoItem okso in arrObjSel)
                {
                    //измерения
                    SortedDictionary<string, List<geomMeasureItem>> LinesGG = geomMeasureItem.GetMeasuresDict(_project.Id, okso.Id);
                    // Each dictionary value is one ordered sequence of measurement points.
                    // Neighbours in the sequence form a measured line, and the sequences are
                    // visited in key order.
                    foreach (var value in LinesGG)
                    {
                        // The bound Count - 1 pairs each item with the next one. A sequence of 3
                        // points gives 2 lines, and a sequence of 0 or 1 points draws no line.
                        for (int ii = 0; ii < value.Value.Count - 1; ii++)
                        {

                            geomMeasureItem geomMeasBegin = value.Value[ii];
                            geomMeasureItem geomMeasEnd = value.Value[ii + 1];
                            // The label is the plane distance, formatted with at most two decimals
                            // in the current culture. For (0,0) to (3,4) it is sqrt(9+16) = 5,
                            // giving "5". For (0,0) to (1,1.5) it is sqrt(3.25) ≈ 1.80278, giving
                            // "1.8".
                            string measStr = Math.Sqrt((geomMeasBegin.measX - geomMeasEnd.measX) * (geomMeasBegin.measX - geomMeasEnd.measX) + (geomMeasBegin.measY - geomMeasEnd.measY) * (geomMeasBegin.measY - geomMeasEnd.measY)).ToString("0.##");
                            // Both representations are named after the distance, with id
                            // int.MinValue and object type 1.
                            DocMapObj = new DocMapObject(measStr, int.MinValue, 1);
                            dmo = new allCommonTypeObmen.actDocMapObject(measStr, int.MinValue, 1);
                            string s_linelabel = String.Empty;
                            // The direction text name defaults to OL.FT_TEXT_STEP for every
                            // measured line.
                            string s_dirlabel = OL.FT_TEXT_STEP;
                            if (geomMeasBegin.measTypePoint == geomMeasurePointType.existing & geomMeasEnd.measTypePoint == geomMeasurePointType.existing)
                            {
                                oboz.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
								OC = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
								oc = new allCommonTypeObmen.actObjContur();
                                s_linelabel = OL.FT_STEP_LINE_TWO;
                            }
                            // When the end point is of type newISX, the line gets style code 5 and
                            // label name FT_STEP_LINE_ONE. Any other end type gets style code 1
                            // with the same label name. The legend entry for both cases is
                            // uookspromer in the okspPromer colour.
                            if (geomMeasEnd.measTypePoint == geomMeasurePointType.newISX)
                            {
                                oboz.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                OC = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 5, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
                                oc = new allCommonTypeObmen.actObjContur();
                                s_linelabel = OL.FT_STEP_LINE_ONE;
                            }
                            else
                            {
                                oboz.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                OC = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 1, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
                                oc = new allCommonTypeObmen.actObjContur();
                                s_linelabel = OL.FT_STEP_LINE_ONE;
                            }
                            // Line and label colours are applied again from the okspPromer and
                            // okstPromer settings, so every measured line ends up in these two
                            // colours whatever its style code.
                            OC.Color = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue);
                            OC.ColorLabel = GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue);
                            OC.X.Add(geomMeasBegin.measX);
                            OC.Y.Add(geomMeasBegin.measY);
                            OC.X.Add(geomMeasEnd.measX);
                            OC.Y.Add(geomMeasEnd.measY);
                            // For ObjectLand lines, Num carries three strings in a fixed order:
                            // the line legend name, the direction text name and an empty third
                            // slot. Point objects later reuse the same three slots for legend,
                            // text name and type code.
                            oc.Num.Add(s_linelabel);
                            oc.Num.Add(s_dirlabel);
                            oc.Num.Add("");
                            oc.X.Add(geomMeasBegin.measX);
                            oc.Y.Add(geomMeasBegin.measY);
                            oc.X.Add(geomMeasEnd.measX);
                            oc.Y.Add(geomMeasEnd.measY);
                            dmo.objContur.Add(oc);
                            DocMapObj.objContur.Add(OC);
                            // A line is added only the first time FindLineOMS fails to find it in
                            // dmo_list_lines. Only added lines are recorded there, so a line
                            // measured in two sequences or for two objects is drawn once.
                            if (!FindLineOMS(dmo_list_lines, DocMapObj))
                            {
                                if (useOL)
                                {
                                    KDFormOLMapG.ObjectLand.objMapProl.objRegion.Add(dmo);
                                }
                                else if (useMap)
                                    KDFormDocMapG.objMapProl.objRegion.Add(DocMapObj);
                                else
                                {
                                    KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(DocMapObj);
                                }
                                dmo_list_lines.Add(DocMapObj);
                            }
                        }
                        // Second loop over the same sequence: every measurement point, including
                        // the first and last, may get a symbol.
                        foreach (geomMeasureItem geomMeasBegin in value.Value)
                        {
                            int GObjType;
                            Color color;
                            string _label;
                            UslObozType _dop_type;
                            // GetTypePointMeasure turns the measurement point type and name into a
                            // symbol code, colour, label text and legend type, all used below.
                            GetTypePointMeasure(geomMeasBegin.measTypePoint, oboz, geomMeasBegin.measPointNameOKS,
                                out GObjType, out color, out _label, out _dop_type);
                            // A measurement point is skipped when _points already holds a boundary
                            // point with the same number and exactly equal X and Y. The comparison
                            // uses plain double equality, so coordinates that differ in the last
                            // digit count as different points.
                            bool Added = true;
                            foreach (geomPointItem polg in _points)
                            {
                                if (geomMeasBegin.measPointNameOKS == polg.pntNum &
                                    geomMeasBegin.measX == polg.pntX & geomMeasBegin.measY == polg.pntY)
                                    Added = false;
                            }
                            if (Added)
                            {

                                // The legend is marked only for points that pass the check, so
                                // skipped points add no legend entry.
                                oboz.SetUseAndColor(_dop_type, color, geomMeasBegin.measTypePoint);
                                DocMapObj = new DocMapObject(_label, int.MinValue, GObjType);
                                OC = new ObjContur(color, 1, color);
                                OC.X.Add(geomMeasBegin.measX);
                                OC.Y.Add(geomMeasBegin.measY);
                                DocMapObj.objContur.Add(OC);

                                dmo = new allCommonTypeObmen.actDocMapObject(_label, int.MinValue, GObjType);
                                oc = new allCommonTypeObmen.actObjContur();
                                oc.X.Add(geomMeasBegin.measX);
                                oc.Y.Add(geomMeasBegin.measY);
                                // Only the vector form draws an arc at the point. Its radius is a
                                // tenth of measDistance, so a distance of 25 gives 2.5, and it
                                // uses measDirAngle and the okspPromer colour. The ObjectLand and
                                // MapInfo backends skip this step.
                                if (useOL)
                                {
                                }
                                else if (!useMap)
                                {
                                    KDFormDocMapVG.mapControl.SetAngleArc(geomMeasBegin.measX, geomMeasBegin.measY, geomMeasBegin.measDistance / 10.0, geomMeasBegin.measDirAngle, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
                                }
                                // FindPointOMS against dmo_gis_list keeps a point symbol from
                                // being drawn twice when it appears in several sequences or
                                // objects.
                                if (!FindPointOMS(dmo_gis_list, DocMapObj))
                                {
                                    if (useOL)
                                    {
                                        string ss_point_legend = string.Empty;
                                        string ss_point_text = OL.FT_TEXT_STEP;
                                        // The symbol code selects the ObjectLand legend name and a
                                        // first text name. Codes not listed here keep an empty
                                        // legend and the FT_TEXT_STEP text.
                                        switch (GObjType)
                                        {
                                            case 12:
                                                ss_point_legend = OL.FT_PT_STEP_GPS;
                                                ss_point_text = OL.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case 11:
                                                ss_point_legend = OL.FT_PT_STEP_MZ;
                                                ss_point_text = OL.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case 4:
                                                ss_point_legend = OL.FT_PT_STEP_OMS;
                                                ss_point_text = OL.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case 13:
                                                ss_point_legend = OL.FT_PT_STEP_SO;
                                                ss_point_text = OL.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case 14:
                                                ss_point_legend = OL.FT_PT_STEP_TS;
                                                ss_point_text = OL.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case 15:
                                                ss_point_legend = string.Empty;
                                                ss_point_text = OL.FT_TEXT_STEP;
                                                break;
                                        }
                                        // The text name is then chosen again from the measurement
                                        // point type, replacing what the first switch set, while
                                        // the legend name from the first switch stays. For
                                        // example, code 12 with type existing gives legend
                                        // FT_PT_STEP_GPS and text FT_TEXT_PT_STEP_OMS.
                                        switch (geomMeasBegin.measTypePoint)
                                        {
                                            case geomMeasurePointType.GPS:
                                                ss_point_text = OL.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case geomMeasurePointType.MZ:
                                                ss_point_text = OL.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case geomMeasurePointType.existing:
                                                ss_point_text = OL.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case geomMeasurePointType.thropisx:
                                                ss_point_text = OL.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case geomMeasurePointType.nothing:
                                                ss_point_text = OL.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case geomMeasurePointType.newISX:
                                                ss_point_text = OL.FT_TEXT_STEP;
                                                break;
                                        }

                                        // The third Num slot carries the symbol code as text, for
                                        // example "12".
                                        oc.Num.Add(ss_point_legend);
                                        oc.Num.Add(ss_point_text);
                                        oc.Num.Add(GObjType.ToString());
                                        dmo.objContur.Add(oc);
                                        KDFormOLMapG.ObjectLand.objMapOMS.objRegion.Add(dmo);
                                    }
                                    else if (useMap)
                                        KDFormDocMapG.objMapOMC.objRegion.Add(DocMapObj);
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(DocMapObj);
                                    }
                                    dmo_gis_list.Add(DocMapObj);
                                }
                            }
                        }
                    }
                }
                // Second pass: each boundary segment is styled from its status flag, the type of
                // the contour holding its start point, and its CZU and Enough flags, then drawn
                // with a length label.
                foreach (geomSegmentItem geomSeg in _segments)
                {
                    string NameType = string.Empty;
                    string label_ZU = string.Empty;
                    // The holder has an empty name, id -1 and type 1, and it receives the single
                    // segment contour built after the style is chosen.
                    DocMapObj = new DocMapObject("", -1, 1);
                    // label_ZU is the text layer name handed to AddLineObject in the ObjectLand
                    // branch.
                    label_ZU = OL.FT_TEXT_ZU_ISX;
                    Color ColorLine, ColorLineLabel;
                    int TypeLine;
                    // A segment counts as existing when the Existing bit is set in segStatus. Any
                    // segment without that bit takes the project branch below.
                    if ((geomSeg.segStatus & geomSegmentStatus.Existing) == geomSegmentStatus.Existing)
                    {
                        // The contour is found from the segment's start point only. When no
                        // contour is found, the type stays plan, so such a segment uses the
                        // regular boundary styles.
                        geomContourItem mGC = geomContourItem.GetContourByPoint(geomSeg.segBegPointId);
                        geomContourType cTyp1 = geomContourType.plan;
                        if (mGC != null) cTyp1 = mGC.cnTypeContour;
                        // down and up contours get fixed line types 84 and 85 with the slope
                        // colours. NameType stays empty on these paths, so ObjectLand receives an
                        // empty line name for them.
                        if (cTyp1 == geomContourType.down)
                        {
                            TypeLine = 84;
                            ColorLine = ColPISX;
                            ColorLineLabel = ColPISXT;
                            oboz.SetUseAndColor(UslObozType.uoGrDownIsx, ColorLine);
                        }
                        else if (cTyp1 == geomContourType.up)
                        {
                            TypeLine = 85;
                            ColorLine = ColPISXU;
                            ColorLineLabel = ColPISXTU;
                            oboz.SetUseAndColor(UslObozType.uoGrUpIsx, ColorLine);
                        }
                        else
                        {
                            // Plan contours pick one of four style sets: CZU or not, crossed with
                            // Enough or not. Enough segments use the T settings and the uoGrIsxT
                            // legend, and the others use uoGrIsx.
                            if (!geomSeg.CZU)
                            {
                                if (geomSeg.Enough)
                                {
                                    ColorLine = ColZUIK;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLZUIK;
                                    oboz.SetUseAndColor(UslObozType.uoGrIsxT, ColorLine);
                                    NameType = OL.FT_GR_ZU_ISX_T;
                                }
                                else
                                {
                                    ColorLine = ColLZUIK;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLLZUIK;
                                    oboz.SetUseAndColor(UslObozType.uoGrIsx, ColorLine);
                                    NameType = OL.FT_GR_ZU_ISX_N;
                                }
                            }
                            else
                            {
                                if (geomSeg.Enough)
                                {
                                    ColorLine = ColZUIKC;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLZUIKC;
                                    oboz.SetUseAndColor(UslObozType.uoGrIsxT, ColorLine);
                                    NameType = OL.FT_GR_CZU_ISX_T;
                                }
                                else
                                {
                                    ColorLine = ColLZUIKC;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLLZUIKC;
                                    oboz.SetUseAndColor(UslObozType.uoGrIsx, ColorLine);
                                    NameType = OL.FT_GR_CZU_ISX_N;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Project segments follow the same rules as existing ones, with the
                        // project colour and type settings and the Pro legend and name constants.
                        geomContourItem mGC = geomContourItem.GetContourByPoint(geomSeg.segBegPointId);
                        geomContourType cTyp1 = geomContourType.plan;
                        if (mGC != null) cTyp1 = mGC.cnTypeContour;
                        if (cTyp1 == geomContourType.down)
                        {
                            TypeLine = 84;
                            ColorLine = ColPPRO;
                            ColorLineLabel = ColPPROT;
                            oboz.SetUseAndColor(UslObozType.uoGrDownPro, ColorLine);
                        }
                        else if (cTyp1 == geomContourType.up)
                        {
                            TypeLine = 85;
                            ColorLine = ColPPROU;
                            ColorLineLabel = ColPPROTU;
                            oboz.SetUseAndColor(UslObozType.uoGrUpPro, ColorLine);
                        }
                        else
                        {
                            if (!geomSeg.CZU)
                            {
                                if (geomSeg.Enough)
                                {
                                    ColorLine = ColZUPRO;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLZUPRO;
                                    oboz.SetUseAndColor(UslObozType.uoGrProT, ColorLine);
                                    NameType = OL.FT_GR_ZU_PRO_T;
                                }
                                else
                                {
                                    ColorLine = ColLZUPRO;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLLZUPRO;
                                    oboz.SetUseAndColor(UslObozType.uoGrPro, ColorLine);
                                    NameType = OL.FT_GR_ZU_PRO_N;
                                }
                            }
                            else
                            {
                                if (geomSeg.Enough)
                                {
                                    ColorLine = ColZUPROC;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLZUPROC;
                                    oboz.SetUseAndColor(UslObozType.uoGrProT, ColorLine);
                                    NameType = OL.FT_GR_CZU_PRO_T;
                                }
                                else
                                {
                                    ColorLine = ColLZUPROC;
                                    ColorLineLabel = ColorLine;
                                    TypeLine = TypeLLZUPROC;
                                    oboz.SetUseAndColor(UslObozType.uoGrPro, ColorLine);
                                    NameType = OL.FT_GR_CZU_PRO_N;
                                }
                            }
                        }
                    }
                    // The segment is drawn as a two-point ObjContur from BegX,BegY to EndX,EndY.
                    OC = new ObjContur(ColorLine, TypeLine);
                    OC.X.Add(geomSeg.BegX);
                    OC.Y.Add(geomSeg.BegY);
                    OC.X.Add(geomSeg.EndX);
                    OC.Y.Add(geomSeg.EndY);
                    DocMapObj.objContur.Add(OC);
                    // ObjectLand takes the coordinates straight through AddLineObject, so the
                    // DocMapObj built above is not used there. The other two backends add it to
                    // objMapData.
                    if (useOL)
                        KDFormOLMapG.ObjectLand.AddLineObject(NameType, label_ZU, string.Empty, geomSeg.BegX, geomSeg.BegY, geomSeg.EndX, geomSeg.EndY);
                    else if (useMap)
                    {
                        // The length label sits at the midpoint. A segment from (0,0) to (6,8)
                        // gets label "10" at (3,4), in the label colour chosen above.
                        string sLabel = Math.Sqrt((geomSeg.BegX - geomSeg.EndX) * (geomSeg.BegX - geomSeg.EndX) + (geomSeg.BegY - geomSeg.EndY) * (geomSeg.BegY - geomSeg.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(DocMapObj);
                        KDFormDocMapG.SetLabelPromer(sLabel, ColorLineLabel, (geomSeg.BegX + geomSeg.EndX) / 2.0, (geomSeg.BegY + geomSeg.EndY) / 2.0);
                    }
                    else
                    {
                        string sLabel = Math.Sqrt((geomSeg.BegX - geomSeg.EndX) * (geomSeg.BegX - geomSeg.EndX) + (geomSeg.BegY - geomSeg.EndY) * (geomSeg.BegY - geomSeg.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(DocMapObj);
                        KDFormDocMapVG.mapControl.SetLabelPromer(sLabel, ColorLineLabel, (geomSeg.BegX + geomSeg.EndX) / 2.0, (geomSeg.BegY + geomSeg.EndY) / 2.0);
                    }
                }
                // Third pass: each boundary point gets a symbol styled by existing or project
                // status, CZU and pntEnough. Points on highland contours also get an extra slope
                // symbol.
                foreach (geomPointItem geomPnt in _points)
                {
                    string label_ZU = string.Empty;
                    string label_point = string.Empty;
                    Color ColorLabel;
                    Color ColorP;
                    Color ColorPD = Color.Black;
                    Color ColorLabelD = Color.Black;
                    int titul, titul1;
                    // The point's own contour gives its kind and type. With no contour found, the
                    // kind stays main and the type plan, so the highland override below does not
                    // apply.
                    geomContourItem Contour = geomContourItem.GetContourByPoint(geomPnt.Id);
                    geomContourVid cvid = geomContourVid.main;
                    if (Contour != null) cvid = Contour.cnVidContour;
                    geomContourType cTyp1 = geomContourType.plan;
                    if (Contour != null) cTyp1 = Contour.cnTypeContour;
                    // A point is existing when the Exist bit is set in pntStatus. Any point
                    // without it takes the project branch.
                    if ((geomPnt.pntStatus & geomPointStatus.Exist) == geomPointStatus.Exist)
                    {
                        if (!geomPnt.CZU)
                        {
                            if (geomPnt.pntEnough)
                            {
                                ColorP = ColZUIKPT;
                                ColorLabel = TextColorFormZUIKPT;
                                titul = TypeZUIKPT;
                                oboz.SetUseAndColor(UslObozType.uoPointIsxT, ColorP);
                                label_ZU = OL.FT_PT_ZU_ISX_T;
                                label_point = OL.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                ColorP = ColZUIKP;
                                ColorLabel = TextColorFormZUIKP;
                                titul = TypeZUIKP;
                                oboz.SetUseAndColor(UslObozType.uoPointIsx, ColorP);
                                label_ZU = OL.FT_PT_ZU_ISX_N;
                                label_point = OL.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (geomPnt.pntEnough)
                            {
                                ColorP = ColZUIKCPT;
                                ColorLabel = TextColorFormZUIKCPT;
                                titul = TypeZUIKCPT;
                                oboz.SetUseAndColor(UslObozType.uoPointIsxT, ColorP);
                                label_ZU = OL.FT_PT_CZU_ISX_T;
                                label_point = OL.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                ColorP = ColZUIKCP;
                                ColorLabel = TextColorFormZUIKCP;
                                titul = TypeZUIKCP;
                                oboz.SetUseAndColor(UslObozType.uoPointIsx, ColorP);
                                label_ZU = OL.FT_PT_CZU_ISX_N;
                                label_point = OL.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }
                        // titul1 keeps the regular symbol type before the highland override may
                        // replace titul with 84, 85 or 86. It is needed for the second symbol
                        // drawn below.
                        titul1 = titul;
                        // On highland contours the symbol type and the slope colours ColorPD and
                        // ColorLabelD come from the contour type. A highland type other than down,
                        // up or plan leaves titul unchanged.
                        if (cvid == geomContourVid.highland)
                        {
                            if (cTyp1 == geomContourType.down)
                            {
                                ColorPD = ColPISX;
                                ColorLabelD = ColPISXT;
                                titul = 84;
                                oboz.SetUseAndColor(UslObozType.uoGrDownIsx, ColorPD);
                            }
                            if (cTyp1 == geomContourType.up)
                            {
                                ColorPD = ColPISXU;
                                ColorLabelD = ColPISXTU;
                                titul = 85;
                                oboz.SetUseAndColor(UslObozType.uoGrUpIsx, ColorPD);
                            }
                            if (cTyp1 == geomContourType.plan)
                            {
                                ColorPD = Color.Black;
                                ColorLabelD = Color.Black;
                                titul = 86; //существующий план
                            }
                        }
                    }
                    else
                    {
                        if (!geomPnt.CZU)
                        {
                            if (geomPnt.pntEnough)
                            {
                                ColorP = ColZUPROPT;
                                ColorLabel = TextColorFormZUPROPT;
                                titul = TypeZUPROPT;
                                oboz.SetUseAndColor(UslObozType.uoPointProT, ColorP);
                                label_ZU = OL.FT_PT_ZU_PRO_T;
                                label_point = OL.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                ColorP = ColZUPROP;
                                ColorLabel = TextColorFormZUPROP;
                                titul = TypeZUPROP;
                                oboz.SetUseAndColor(UslObozType.uoPointPro, ColorP);
                                label_ZU = OL.FT_PT_ZU_PRO_N;
                                label_point = OL.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (geomPnt.pntEnough)
                            {
                                ColorP = ColZUPROCPT;
                                ColorLabel = TextColorFormZUPROCPT;
                                titul = TypeZUPROCPT;
                                oboz.SetUseAndColor(UslObozType.uoPointProT, ColorP);
                                label_ZU = OL.FT_PT_CZU_PRO_T;
                                label_point = OL.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                ColorP = ColZUPROCP;
                                ColorLabel = TextColorFormZUPROCP;
                                titul = TypeZUPROCP;
                                oboz.SetUseAndColor(UslObozType.uoPointPro, ColorP);
                                label_ZU = OL.FT_PT_CZU_PRO_N;
                                label_point = OL.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }
                        // Project points use the same rules as existing ones. A highland plan
                        // contour gives red here, where the existing branch gives black.
                        titul1 = titul;
                        if (cvid == geomContourVid.highland)
                        {
                            if (cTyp1 == geomContourType.down)
                            {
                                ColorPD = ColPPRO;
                                ColorLabelD = ColPPROT;
                                titul = 84;
                                oboz.SetUseAndColor(UslObozType.uoGrDownPro, ColorPD);
                            }
                            if (cTyp1 == geomContourType.up)
                            {
                                ColorPD = ColPPROU;
                                ColorLabelD = ColPPROTU;
                                titul = 85;
                                oboz.SetUseAndColor(UslObozType.uoGrUpPro, ColorPD);
                            }
                            if (cTyp1 == geomContourType.plan)
                            {
                                ColorPD = Color.Red;
                                ColorLabelD = Color.Red;
                                titul = 86; //проектный план
                            }
                        }
                    }
                    // The main object takes titul, which is the slope type for highland points and
                    // the regular type otherwise.
                    DocMapObj = new DocMapObject(string.Empty, -1, titul);
                    // Highland points are drawn twice: first with the regular symbol titul1 in the
                    // point colours, then through the code below with the slope symbol titul, the
                    // contour's pntRadius and the slope colour ColorPD.
                    if (titul == 84 || titul == 85 || titul == 86)
                    {
                        DocMapObj.Radius = geomPnt.pntRadius;
                        DocMapObject DocMapObj1 = new DocMapObject(string.Empty, -1, titul1);
                        ObjContur OC1 = new ObjContur(ColorP, 2, ColorLabel, geomPnt);
                        OC1.X.Add(geomPnt.pntX);
                        OC1.Y.Add(geomPnt.pntY);
                        // The id is first set to -1 and then replaced by the point's own Id, so
                        // this base symbol always carries the point id.
                        DocMapObj1.ID = -1;
                        DocMapObj1.Name = "";
                        DocMapObj1.ID = (int)geomPnt.Id;
                        OC1.Color = ColorP;
                        OC1.ColorLabel = ColorLabel;
                        DocMapObj1.objContur.Add(OC1);
                        if (useOL)
                        {
                            // In ObjectLand the base symbol is added without a figure text. The
                            // later AddPointObject call adds the point again with its number, so a
                            // highland point becomes two ObjectLand entries.
                            KDFormOLMapG.ObjectLand.AddPointObject(label_ZU, label_point, string.Empty, geomPnt.pntX, geomPnt.pntY);
						}
                        else if (useMap)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(DocMapObj1);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(DocMapObj1);
                        // The colour is switched after the base symbol is queued, so the second
                        // object below is drawn in the slope colour while its label colour stays
                        // ColorLabel.
                        ColorP = ColorPD;
                    }

                    OC = new ObjContur(ColorP, 2, ColorLabel, geomPnt);
                    OC.X.Add(geomPnt.pntX);
                    OC.Y.Add(geomPnt.pntY);
                    // The id stays -1 for deleted existing points. Other points get their name and
                    // id just below, and the name is what produces their map label.
                    DocMapObj.ID = -1;
                    string ss_figure = geomPnt.pntNum;
                    // A point is drawn as deleted only when pntIsDel is set and the point is also
                    // existing. Project points flagged deleted go to the else branch and are
                    // labelled normally.
                    if (geomPnt.pntIsDel & (geomPnt.pntStatus & geomPointStatus.Exist) == geomPointStatus.Exist)
                    {
                        // For a deleted existing point the legend gets uoPointIsxDel, and the
                        // ObjectLand text name becomes FT_TEXT_ZU_ISX_DEL. On the MapInfo and
                        // vector forms its number is placed by an explicit SetLabelMap call with
                        // the final flag true.
                        oboz.SetUseAndColor(UslObozType.uoPointIsxDel, ColorP);
                        label_point = OL.FT_TEXT_ZU_ISX_DEL;
                        if (useOL)
                        {
                        }
                        else if (useMap)
                        {
                            // The final SetLabelMap argument here is true. It is the same
                            // parameter that receives OldDelExistContour in the source-parcel
                            // labels further down.
                            KDFormDocMapG.SetLabelMap(geomPnt.pntNum, ColorLabel, geomPnt.pntX, geomPnt.pntY, true);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap((int)geomPnt.Id, geomPnt.pntNum, ColorLabel, geomPnt.pntX, geomPnt.pntY, true);
                    }
                    else
                    {
                        DocMapObj.Name = geomPnt.pntNum;//по нему создается метка!
                        DocMapObj.ID = (int)geomPnt.Id;
                    }
                    // The colours are applied to the contour again, so the final ColorP, which is
                    // the slope colour for highland points, is what gets drawn.
                    OC.Color = ColorP;
                    OC.ColorLabel = ColorLabel;
                    DocMapObj.objContur.Add(OC);
                    // ObjectLand receives the point with its number as figure text, while the
                    // other backends add DocMapObj to their point layer.
                    if (useOL)
						KDFormOLMapG.ObjectLand.AddPointObject(label_ZU, label_point, ss_figure, geomPnt.pntX, geomPnt.pntY);
					else if (useMap)
                    {
                        KDFormDocMapG.objMapPoint.objRegion.Add(DocMapObj);
                    }
                    else
                    {
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(DocMapObj);
                    }
                }
                // Fourth pass: number labels. Each selected object, its contours and its parts are
                // labelled at their centres, with source-parcel matches deciding what to skip and
                // which colour to use.
                foreach (ALLObjectInfoItem okso in arrObjSel)
                {
                    bool se = false;
                    ALLObjectInfoItem objSrc = null;
                    // Objects without a source parcel get their own vellenixl-number label. The se
                    // output from FindFromSource selects the existing (black, "okstKNZU") or
                    // project (red, "okstKNZUP") style.
                    if (!FindFromSource(okso, _dictSrcParcel.Values, out se, out objSrc))
                    {
                        // The label anchors at the object's centre, and it is placed only when the
                        // object has at least one point of its own.
                        double x1 = okso.CenterX;
                        double y1 = okso.CenterY;
                        if (geomPointItem.GetObjectPoints(okso.Id).Length != 0)
                        {
                            if (!se)
                            {
                                // The vector form gets -okso.Id as the label id, while
                                // deleted-point labels above pass the positive point Id.
                                oboz.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                if (useOL)
                                {
                                    KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_ZU_PRO, GetKN1(okso.oksVellenixlNumber), x1, y1);
                                }
                                else if (useMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(okso.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x1, y1);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-okso.Id, GetKN1(okso.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x1, y1);
                            }
                            else
                            {
                                oboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                if (useOL)
                                {
                                    KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_ZU_ISX, GetKN1(okso.oksVellenixlNumber), x1, y1);
                                }
                                else if (useMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(okso.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x1, y1);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-okso.Id, GetKN1(okso.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x1, y1);
                            }

                            // Contour labels are added only when the object has more than one
                            // contour. Each label shows cnNumberView1 with the contour count at
                            // the contour's centre, and the vector form gets int.MinValue as its
                            // id. An object with one contour shows only its object label.
                            geomContourItem[] contoursOKS = geomContourItem.GetContourList(okso.Id, geomContourTypeObject.oks,GetKN1(okso.oksVellenixlNumber));
                            if (contoursOKS.Length > 1)
                            {
                                foreach (geomContourItem contourOKS in contoursOKS)
                                {
                                    if (!se)
                                    {
                                        oboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (useOL)
                                        {
                                            KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_ZU_PRO, contourOKS.cnNumberView1(contoursOKS.Length), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else if (useMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(+int.MinValue, contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contourOKS.CenterX, contourOKS.CenterY);
                                    }
                                    else
                                    {
                                        oboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (useOL)
                                        {
                                            KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_ZU_ISX, contourOKS.cnNumberView1(contoursOKS.Length), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else if (useMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(+int.MinValue, contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contourOKS.CenterX, contourOKS.CenterY);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This object has a matching source parcel. Its vellenixl-number label is
                        // drawn by the source-parcel loop further down. Here only contours whose
                        // record number is absent from the source parcel get a number label, so
                        // unchanged contours are not labelled twice.
                        geomContourItem[] contoursOKS = geomContourItem.GetContourList(okso.Id, geomContourTypeObject.oks, GetKN1(okso.oksVellenixlNumber));
                        // objSrc is the matching source object returned by FindFromSource, and its
                        // contours are looked up the same way as the object's own.
                        geomContourItem[] contoursOKSSrc = geomContourItem.GetContourList(objSrc.Id, geomContourTypeObject.oks, GetKN1(objSrc.oksVellenixlNumber));
                        if (contoursOKS.Length > 1)
                        {
                            foreach (geomContourItem contourOKS in contoursOKS)
                            {
                                // se1 is true when any source contour has the same record number.
                                // The nested scan compares every pair, so an object with 3
                                // contours and a source with 4 makes 12 comparisons.
                                bool se1 = false;
                                foreach (geomContourItem contourOKSSrc in contoursOKSSrc)
                                {
                                    if (contourOKS.cnNumberRecord == contourOKSSrc.cnNumberRecord) se1 = true;
                                }
                                if (!se1)
                                {
                                    if (!se)
                                    {
                                        oboz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
                                        if (useOL)
                                        {
                                            KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_ZU_PRO, contourOKS.cnNumberView1(contoursOKS.Length), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else if (useMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(+int.MinValue, contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contourOKS.CenterX, contourOKS.CenterY);
                                    }
                                    else
                                    {
                                        oboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                        if (useOL)
                                        {
                                            KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_ZU_ISX, contourOKS.cnNumberView1(contoursOKS.Length), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else if (useMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contourOKS.CenterX, contourOKS.CenterY);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(+int.MinValue, contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contourOKS.CenterX, contourOKS.CenterY);
                                    }
                                }
                            }
                        }
                    }

                    // Parts are checked for every selected object, matched or not. A part found in
                    // a source parcel gets no label here.
                    foreach (ALLObjPartInfoItem ObjPart in okso.GetPartList())
                    {
                        bool se1 = false;
                        if (!FindPartFromSource(ObjPart, _dictSrcParcel.Values, out se1))
                        {
                            // A part label is "number/record", built from GetKN1 plus '/' plus
                            // oksNumberRecord, so GetKN1 "A" and record 2 give "A/2". It is placed
                            // only when the part has at least one point.
                            if (geomPointItem.GetObjectPartPoints(ObjPart.Id).Length != 0)
                            {
                                if (!se1)
                                {
                                    oboz.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
                                    if (useOL)
                                    {
                                        KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_CZU_PRO, GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, ObjPart.CenterX, ObjPart.CenterY);
                                    }
                                    else if (useMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), ObjPart.CenterX, ObjPart.CenterY);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-ObjPart.Id, GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), ObjPart.CenterX, 
                                            ObjPart.CenterY);
                                }
                                else
                                {
                                    oboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                    if (useOL)
                                    {
                                        KDFormOLMapG.ObjectLand.AddTextObject(OL.FT_TEXT_CZU_ISX, GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, ObjPart.CenterX, ObjPart.CenterY);
                                    }
                                    else if (useMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ObjPart.CenterX, ObjPart.CenterY);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-ObjPart.Id, GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ObjPart.CenterX, ObjPart.CenterY);
                                }
                            }
                        }
                    }
                }
                // Fifth pass: source parcels are labelled in the existing black style, as object,
                // contour and part labels, each shown only when it has points or, for contours,
                // when there is more than one.
                foreach (ALLObjectInfoItem okso in _dictSrcParcel.Values)
                {
                    double x1 = okso.CenterX;
                    double y1 = okso.CenterY;
                    if (geomPointItem.GetObjectPoints(okso.Id).Length != 0)
                    {
                        oboz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                        if (useOL)
                        {
                            // OldDelExistContour, set to false at the top, selects the deleted or
                            // the regular text name for ObjectLand and is passed as the final flag
                            // to the other backends.
                            string ss = OldDelExistContour ? OL.FT_TEXT_ZU_ISX_DEL : OL.FT_TEXT_ZU_ISX;
                            KDFormOLMapG.ObjectLand.AddTextObject(ss, GetKN1(okso.oksVellenixlNumber), x1, y1);
                        }
                        else if (useMap)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN1(okso.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x1, y1, OldDelExistContour);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-okso.Id, GetKN1(okso.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x1, y1, OldDelExistContour);


                        geomContourItem[] contoursOKS = geomContourItem.GetContourList(okso.Id, geomContourTypeObject.oks, GetKN1(okso.oksVellenixlNumber));
                        if (contoursOKS.Length > 1)
                        {
                            foreach (geomContourItem contourOKS in contoursOKS)
                            {
                                {
                                    oboz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
                                    if (useOL)
                                    {
                                        string ss = OldDelExistContour ? OL.FT_TEXT_ZU_ISX_DEL : OL.FT_TEXT_ZU_ISX;
                                        KDFormOLMapG.ObjectLand.AddTextObject(ss, contourOKS.cnNumberView1(contoursOKS.Length), contourOKS.CenterX, contourOKS.CenterY);
                                    }
                                    else if (useMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contourOKS.CenterX, contourOKS.CenterY, OldDelExistContour);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(+int.MinValue, contourOKS.cnNumberView1(contoursOKS.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contourOKS.CenterX, contourOKS.CenterY, OldDelExistContour);
                                }
                            }
                        }
                    }

                    // Unlike the part labels for selected objects, source-parcel parts are
                    // labelled without any source lookup, as long as they have points.
                    foreach (ALLObjPartInfoItem ObjPart in okso.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(ObjPart.Id).Length != 0)
                        {
                            {
                                oboz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
                                if (useOL)
                                {
                                    // For parts the regular ObjectLand text name is
                                    // FT_TEXT_CZU_ISX, while the deleted case uses the
                                    // object-level FT_TEXT_ZU_ISX_DEL.
                                    string ss = OldDelExistContour ? OL.FT_TEXT_ZU_ISX_DEL : OL.FT_TEXT_CZU_ISX;
                                    KDFormOLMapG.ObjectLand.AddTextObject(ss, GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, ObjPart.CenterX, ObjPart.CenterY);
                                }
                                else if (useMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ObjPart.CenterX, ObjPart.CenterY,OldDelExistContour);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-ObjPart.Id, GetKN1(okso.oksVellenixlNumber) + '\u002F' + ObjPart.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ObjPart.CenterX, ObjPart.CenterY,OldDelExistContour);
                            }
                        }
                    }
                }

                // A first page number of 0 gives an empty string, and 5 gives "5". slastpagenum
                // stays empty, so the page text passed below is just PageNum.
                string sfirstpagenum = FistPageNum != 0 ? FistPageNum.ToString() : "";
                string slastpagenum = "";
                //прорисовка
                if (useOL)
                {
                    // The ObjectLand form opens as a modal print-settings dialog showing the
                    // objects queued above. It prints the legend according to _mp.UO.
                    KDFormOLMapG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormOLMapG.PrintUO = _mp.UO;

                    // Only an OK result writes pages. Any other result returns false and leaves
                    // the document untouched by this method.
                    if (KDFormOLMapG.ShowDialog() == DialogResult.OK)
                    {
                        // Each file returned by the dialog becomes one page. j counts from 1 and
                        // names the page "POSTROENIE" + index + "_" + j, so index 2 with two files
                        // gives POSTROENIE2_1 and POSTROENIE2_2.
                        int _format = KDFormOLMapG.ReturnMap.Format;
                        int j = 0;
                        // The begin mark goes only to the first page, because beg is cleared after
                        // each call. The multi-page flag is set when there is more than one file,
                        // and the last-page flag when j equals the file count.
                        bool beg = markbeg;
                        foreach (string s_file in KDFormOLMapG.ReturnMap.File)
                        {
                            j++;
                            // This branch passes markend through and uses the form's single
                            // MapScale for every page. The other two branches pass true for that
                            // argument.
                            DOCX_GeoBuildingPlan_NMP(document, _format,KDFormOLMapG.PathMapLocal
                                , s_file, sfirstpagenum, PageNum.ToString() + slastpagenum, Convert.ToString(KDFormOLMapG.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + j.ToString(), oboz, KDFormOLMapG.ReturnMap.File.Count > 1,
                                   j, _mp.UO, beg, markend, last, KDFormOLMapG.ReturnMap.File.Count == j, eonnum);
                            beg = false;
                        }
                        return true;
                    }
                    else return false;
                }
                else if (useMap)
                {
                    // The MapInfo form is given a fresh ImageMapFile before the dialog, and the
                    // loop below reads its File and Scale lists afterwards.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int _format = KDFormDocMapG.FormatSize;
                        int j = 0;
                        bool beg = markbeg;
                        foreach (string s_file in KDFormDocMapG.ReturnMap.File)
                        {
                            j++;
                            DOCX_GeoBuildingPlan_NMP(document, _format,
                                KDFormDocMapG.KDMapInfo.PathMapLocal,
                                s_file, sfirstpagenum, PageNum.ToString() + slastpagenum,
                                KDFormDocMapG.ReturnMap.Scale[j - 1], dir, "POSTROENIE" + index.ToString() + "_" + j.ToString(),
                                oboz, KDFormDocMapG.ReturnMap.File.Count > 1,
                                   j, _mp.UO, beg, true, last, KDFormDocMapG.ReturnMap.File.Count == j, eonnum);
                            beg = false;
                        }
                        return true;
                    }
                    else return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    // The vector map control gets the label settings loaded from the parent's xml
                    // file at the start of the method.
                    KDFormDocMapVG.mapControl.LSetup = LSetup;
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    // A single selected object's id goes to the map control. With several objects,
                    // objectId is left as it was.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // The format and file list are read from the map control's ReturnMap,
                        // which was replaced with a fresh ImageMapFile before the dialog opened.
                        int _format = KDFormDocMapVG.mapControl.ReturnMap.Format;
                        int j = 0;
                        bool beg = markbeg;
                        foreach (string s_file in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            j++;
                            DOCX_GeoBuildingPlan_NMP(document, _format,
                                KDFormDocMapVG.PathMapLocal,
                                s_file, sfirstpagenum, PageNum.ToString() + slastpagenum,
                                Convert.ToString(KDFormDocMapVG.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + j.ToString(),
                                oboz, KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1,
                                   j, _mp.UO, beg, true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == j, eonnum);
                            beg = false;
                        }
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception after the forms are set up is reported in a message box and turns
                // into false. Pages already inserted by earlier iterations of a page loop stay in
                // the document.
                System.Windows.Forms.MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The MapInfo form is always disposed and the field cleared, whether the method
                // succeeded, was cancelled or failed.
                if (KDFormDocMapG != null)
                {
                    if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                // && binds tighter than ||, so the vector form is disposed when it exists and
                // _mp.Tabl11 is false, or when index is not 0, or when ContAddAll is set. With
                // Tabl11 true and index 0, the form stays in KDFormDocMapVG after this call.
                if ((KDFormDocMapVG != null && !_mp.Tabl11 || index != 0) || ContAddAll)
                {
                    if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
    }
}
