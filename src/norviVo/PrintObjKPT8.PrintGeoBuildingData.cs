/*
 * Fills a map form with the geodetic-construction drawing for the selected objects, shows that
 * form as a print dialog, and inserts every image it returns into the DocX document through
 * DOCX_GeoBuildingPlan_NMP. One of three map backends is chosen at the start and used throughout:
 * an ObjectLand form held in a local, a MapInfo-style form in the KDFormDocMapG field, or a plain
 * geometry form in the KDFormDocMapVG field. The drawing order is measurement lines and points,
 * then boundary segments and points from the shared _points and _segments fields, then number
 * labels for the selected objects, their contours and parts, and for the objects in
 * _dictSrcParcel. Every drawn kind is recorded in a UslObozKPT instance, which goes with each
 * image insertion. The finally block releases the field-held forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Novacode;

using alvaVel;
using kiCommonType;
using aldeLia;
using garveRo;

using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintObjKPT8
    {

        #region Второй раздел
        //Схема геодезических построений
        public bool DOCX_PrintGeoBuildingDataMP(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavKTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
        {
            // The method returns true only when the print dialog closes with OK and each returned
            // image has been passed to DOCX_GeoBuildingPlan_NMP. A cancelled dialog gives false,
            // and so does any exception thrown inside the try block.
            bool allsrc = _mp.AllSrc;
            // Each SetUseAndColor call below records a drawn kind (an UslObozType) with its colour
            // in this object, and sometimes a measurement point type as well. The same instance is
            // passed to every image insertion at the end, so it must collect entries from every
            // drawing section first.
            UslObozKPT uslobozkpt = new UslObozKPT();
            // The two flags pick the backend. UseObjectLand is tested first everywhere, so
            // useDocMap only matters when UseObjectLand is false. In that case useDocMap picks
            // KDFormDocMapG, and its absence picks KDFormDocMapVG.
            bool useDocMap = garveRo.MI.CheckMapInfo();
            bool UseObjectLand = garveRo.MI.GetUseObjectLand();
            bool Zipisano = false;

            // _points and _segments are class fields shared with the init calls and the loops
            // below. They are emptied first so that entries left from an earlier call are not
            // drawn again.
            _points.Clear();
            _segments.Clear();
            // os supplies the FT_* style and text-step names. Only the ObjectLand branch fills it
            // from the base through SetObjectStyleFromBase, but the measurement-line code reads
            // os.FT_TEXT_STEP and the FT_STEP_LINE_* names on every backend.
            ObjectStyle os = new ObjectStyle();

            _formGeomOL KDFormDocMapOL = null;
            // This line runs before the try block, so arrObjSel must hold at least one item. An
            // empty array or a missing FileParent throws here, and the exception reaches the
            // caller instead of the message box below. The settings path is the document directory
            // of the first object's file plus its Id and ".xml", and only the plain-form backend
            // uses it.
            LabelSetup labelSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id.ToString() + @".xml", true);

            // The ObjectLand form is a local and is never stored in a field. It starts in preview
            // mode, and its style names come from the os object filled just before it.
            if (UseObjectLand)
            {
                SetObjectStyleFromBase(os);
                KDFormDocMapOL = new _formGeomOL(arrObjSel[0].FileParent.flDir, os);
                KDFormDocMapOL.Preview = true;
            }
            else
            {
                // The MapInfo-style form receives the selected objects and the file's directory as
                // its server path. Its grid is hidden and MapSize is set to 4 before anything is
                // drawn.
                if (useDocMap)
                {
                    KDFormDocMapG = new _formGeomMI(arrObjSel);
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapG.VisibleGrid = false;
                    KDFormDocMapG.MapSize = 4;
                }
                else
                {
                    // The plain geometry form gets the same server path and is switched into
                    // preview mode on its map control.
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
            }

            DocMapObject DocObj;
            ObjContur Obj;
            actDocMapObject actDocObj;
            actObjContur actObj;
            bool onlyOne = false;
            bool t11four = false;
            // Link initialisation, drawing and image insertion all run inside this try block. Any
            // exception ends in a message box and a false result, and the finally block then
            // releases the field-held forms whether the method succeeded or not.
            try
            {
                //Инициализация группы Связанный ЗУ до <1> 
                InitLinksParcel(arrObjSel, t11four);

                List<geomMeasureItem> measList = new List<geomMeasureItem>();

                //инициализация массива точек и сегментов для объекта недв
                InitPointsSegmentsMP(true, arrObjSel, t11four);
                #region Чтение настроек
                // Eight line-style pairs follow. Each pair reads a colour from an "oksp…" key and
                // a line type from the matching "okscb…" key, with Black or Red and type 1 passed
                // as defaults. The key parts Isx/Pro, Zu/CZu and a trailing T give the eight
                // combinations, and the segment loop picks one of them from opSource, segm.CZU and
                // segm.Enough.
                Color okspfromokscbIsxZuT = GetColorFromParam(SetupParams.GetValue(@"okspIsxZuT", true), Color.Black);
                int okstfromokscbIsxZuT = GetTypeLineFromParam(SetupParams.GetValue(@"okscbIsxZuT", true), 1);

                Color okspfromokscbIsxZu = GetColorFromParam(SetupParams.GetValue(@"okspIsxZu", true), Color.Black);
                int okstfromokscbIsxZu = GetTypeLineFromParam(SetupParams.GetValue(@"okscbIsxZu", true), 1);

                Color okspfromokscbIsxCZuT = GetColorFromParam(SetupParams.GetValue(@"okspIsxCZuT", true), Color.Black);
                int okstfromokscbIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue(@"okscbIsxCZuT", true), 1);

                Color okspfromokscbIsxCZu = GetColorFromParam(SetupParams.GetValue(@"okspIsxCZu", true), Color.Black);
                int okstfromokscbIsxCZu = GetTypeLineFromParam(SetupParams.GetValue(@"okscbIsxCZu", true), 1);

                Color okspfromokscbProZuT = GetColorFromParam(SetupParams.GetValue(@"okspProZuT", true), Color.Red);
                int okstfromokscbProZuT = GetTypeLineFromParam(SetupParams.GetValue(@"okscbProZuT", true), 1);

                Color okspfromokscbProZu = GetColorFromParam(SetupParams.GetValue(@"okspProZu", true), Color.Red);
                int okstfromokscbProZu = GetTypeLineFromParam(SetupParams.GetValue(@"okscbProZu", true), 1);

                Color okspfromokscbProCZuT = GetColorFromParam(SetupParams.GetValue(@"okspProCZuT", true), Color.Red);
                int okstfromokscbProCZuT = GetTypeLineFromParam(SetupParams.GetValue(@"okscbProCZuT", true), 1);

                Color okspfromokscbProCZu = GetColorFromParam(SetupParams.GetValue(@"okspProCZu", true), Color.Red);
                int okstfromokscbProCZu = GetTypeLineFromParam(SetupParams.GetValue(@"okscbProCZu", true), 1);

                // These eight colours are fixed and not read from settings. The segment and point
                // loops use them only for contours of type ctTypeDown or ctTypeUp and for angle
                // points.
                Color okscOGRUVIsx = Color.Black;
                Color okscOGRDVIsx = Color.Black;
                Color okscOGRUVPro = Color.Red;
                Color okscOGRDVPro = Color.Red;
                Color okscOGNVIsx = Color.Blue;
                Color okscOGNVPro = Color.Blue;
                Color okscOGIVIsx = Color.Red;
                Color okscOGIVPro = Color.Red;

                // Eight point-style triples follow. Each triple holds a symbol colour from
                // "oksp…", a label colour from "okst…" and a point symbol type from "okscb…" with
                // 6 as the default. The point loop picks one triple from the opDelta flag, pnt.CZU
                // and pnt.pntEnough.
                Color okspfromokscbIsxZuPT = GetColorFromParam(SetupParams.GetValue(@"okspIsxZuPT", true), Color.Black); ;
                Color okstfromokscbIsxZuPT = GetColorFromParam(SetupParams.GetValue(@"okstIsxZuPT", true), Color.Black);
                int okpfromcbIsxZuPT = GetTypePointFromParam(SetupParams.GetValue(@"okscbIsxZuPT", true), 6);

                Color okspfromokscbIsxZuP = GetColorFromParam(SetupParams.GetValue(@"okspIsxZuP", true), Color.Black);
                Color okstfromokscbIsxZuP = GetColorFromParam(SetupParams.GetValue(@"okstIsxZuP", true), Color.Black);
                int okpfromcbIsxZuP = GetTypePointFromParam(SetupParams.GetValue(@"okscbIsxZuP", true), 6);

                Color okspfromokscbIsxCZuPT = GetColorFromParam(SetupParams.GetValue(@"okspIsxCZuPT", true), Color.Black);
                Color okstfromokscbIsxCZuPT = GetColorFromParam(SetupParams.GetValue(@"okstIsxCZuPT", true), Color.Black);
                int okpfromcbIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue(@"okscbIsxCZuPT", true), 6);

                Color okspfromokscbIsxCZuP = GetColorFromParam(SetupParams.GetValue(@"okspIsxCZuP", true), Color.Black);
                Color okstfromokscbIsxCZuP = GetColorFromParam(SetupParams.GetValue(@"okstIsxCZuP", true), Color.Black);
                int okpfromcbIsxCZuP = GetTypePointFromParam(SetupParams.GetValue(@"okscbIsxCZuP", true), 6);

                Color okspfromokscbProZuPT = GetColorFromParam(SetupParams.GetValue(@"okspProZuPT", true), Color.Black);
                Color okstfromokscbProZuPT = GetColorFromParam(SetupParams.GetValue(@"okstProZuPT", true), Color.Black);
                int okpfromcbProZuPT = GetTypePointFromParam(SetupParams.GetValue(@"okscbProZuPT", true), 6);

                Color okspfromokscbProZuP = GetColorFromParam(SetupParams.GetValue(@"okspProZuP", true), Color.Black);
                Color okstfromokscbProZuP = GetColorFromParam(SetupParams.GetValue(@"okstProZuP", true), Color.Black);
                int okpfromcbProZuP = GetTypePointFromParam(SetupParams.GetValue(@"okscbProZuP", true), 6);

                Color okspfromokscbProCZuPT = GetColorFromParam(SetupParams.GetValue(@"okspProCZuPT", true), Color.Black);
                Color okstfromokscbProCZuPT = GetColorFromParam(SetupParams.GetValue(@"okstProCZuPT", true), Color.Black);
                int okpfromcbProCZuPT = GetTypePointFromParam(SetupParams.GetValue(@"okscbProCZuPT", true), 6);

                Color okspfromokscbProCZuP = GetColorFromParam(SetupParams.GetValue(@"okspProCZuP", true), Color.Black);
                Color okstfromokscbProCZuP = GetColorFromParam(SetupParams.GetValue(@"okstProCZuP", true), Color.Black);
                int okpfromcbProCZuP = GetTypePointFromParam(SetupParams.GetValue(@"okscbProCZuP", true), 6);
                #endregion
                // Both lists are created before the loop over objects, so duplicate checks span
                // all selected objects and all measurement groups. objOGN collects measurement
                // lines and is checked with FindLineOMS. objOMS collects measurement points and is
                // checked with FindPointOMS.
                List<DocMapObject> objOMS = new List<DocMapObject>();
                objOMS.Clear();
                List<DocMapObject> objOGN = new List<DocMapObject>();
                objOGN.Clear();
                foreach (ALLObjectInfoItem objInfo in arrObjSel)
                {
                    #region Рисуем измерения
                    // Measurements of one object in the current project come grouped under string
                    // keys. Within a group the list order defines the chain of lines drawn between
                    // consecutive measurements.
                    SortedDictionary<string, List<geomMeasureItem>> dictMeasures = geomMeasureItem.GetMeasuresDict(_project.Id, objInfo.Id);
                    foreach (KeyValuePair<string, List<geomMeasureItem>> kvp in dictMeasures)
                    {
                        int i;
                        // Only neighbouring pairs are joined, so a group of n measurements gives
                        // n-1 lines. A group with one measurement gives no line, and an empty
                        // group gives none either because the bound becomes -1.
                        for (i = 0; i < kvp.Value.Count - 1; i++)
                        {
                            geomMeasureItem measBeg = (geomMeasureItem)kvp.Value[i];
                            geomMeasureItem measEnd = (geomMeasureItem)kvp.Value[i + 1];
                            // The label is the plane distance between the two measurements,
                            // formatted with at most two decimals. For example, (0,0) and (3,4)
                            // give "5", and a distance of 2.456 gives "2.46".
                            string strDist = Math.Sqrt((measBeg.measX - measEnd.measX) * (measBeg.measX - measEnd.measX) +
                                (measBeg.measY - measEnd.measY) * (measBeg.measY - measEnd.measY)).ToString("0.##");
                            // Every line is built twice with identical coordinates. DocObj serves
                            // the MapInfo and plain backends, while actDocObj serves ObjectLand,
                            // so the code can use whichever one the backend needs. The literal
                            // -2147483648 is the same value as Int32.MinValue on the next line.
                            DocObj = new DocMapObject(strDist, -2147483648, 1);
                            actDocObj = new actDocMapObject(strDist, Int32.MinValue, 1);
                            string FStep = string.Empty;
                            string TStep = os.FT_TEXT_STEP;
                            // When both ends are OMS measurement points, the line gets contour
                            // type 4, the uoBase entry and the FT_STEP_LINE_TWO style. Every other
                            // pair gets type 1, the uookspromer entry and FT_STEP_LINE_ONE. The
                            // non-short-circuit & evaluates both comparisons, which changes
                            // nothing here.
                            if ((measBeg.measTypePoint == geomMeasurePointType.mtpointOMS) &
                                (measEnd.measTypePoint == geomMeasurePointType.mtpointOMS))
                            {
                                uslobozkpt.SetUseAndColor(UslObozType.uoBase,
                                    GetColorFromParam(SetupParams.GetValue(@"okspPromer", true), Color.DarkBlue));
                                Obj = new ObjContur(GetColorFromParam(SetupParams.GetValue(@"okspPromer", true), Color.DarkBlue), 4,
                                    GetColorFromParam(SetupParams.GetValue(@"okstPromer", true), Color.DarkBlue));
                                actObj = new actObjContur();
                                FStep = os.FT_STEP_LINE_TWO;
                            }
                            else
                            {
                                uslobozkpt.SetUseAndColor(UslObozType.uookspromer,
                                    GetColorFromParam(SetupParams.GetValue(@"okspPromer", true), Color.DarkBlue));
                                Obj = new ObjContur(GetColorFromParam(SetupParams.GetValue(@"okspPromer", true), Color.DarkBlue), 1,
                                    GetColorFromParam(SetupParams.GetValue(@"okstPromer", true), Color.DarkBlue));
                                actObj = new actObjContur();
                                FStep = os.FT_STEP_LINE_ONE;
                            }
                            // Both colours are assigned again from the same okspPromer and
                            // okstPromer keys that the constructor received. The line therefore
                            // uses these two settings whichever branch above built it.
                            Obj.Color = GetColorFromParam(SetupParams.GetValue(@"okspPromer", true), Color.DarkBlue);
                            Obj.ColorLabel = GetColorFromParam(SetupParams.GetValue(@"okstPromer", true), Color.DarkBlue);
                            Obj.X.Add(measBeg.measX);
                            Obj.Y.Add(measBeg.measY);
                            Obj.X.Add(measEnd.measX);
                            Obj.Y.Add(measEnd.measY);
                            // For ObjectLand, Num carries three entries in fixed order: the line
                            // style, the text style and an empty label. The measurement-point code
                            // below fills Num in the same order, with the type id as text in the
                            // third place.
                            actObj.Num.Add(FStep);
                            actObj.Num.Add(TStep);
                            actObj.Num.Add("");
                            actObj.X.Add(measBeg.measX);
                            actObj.Y.Add(measBeg.measY);
                            actObj.X.Add(measEnd.measX);
                            actObj.Y.Add(measEnd.measY);
                            actDocObj.objContur.Add(actObj);
                            DocObj.objContur.Add(Obj);

                            // A line is added to the map only if FindLineOMS does not already find
                            // an equal one in objOGN. Only newly added lines are recorded, so a
                            // line measured in two groups or for two objects is drawn once.
                            if (!this.FindLineOMS(objOGN, DocObj))
                            {
                                if (UseObjectLand)
                                    KDFormDocMapOL.ObjectLand.objMapProl.objRegion.Add(actDocObj); else
                                    if (useDocMap)
                                        KDFormDocMapG.objMapProl.objRegion.Add(DocObj); else
                                        KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(DocObj);
                                objOGN.Add(DocObj);
                            }
                        }

                        // A second pass over the same group draws the measurement points
                        // themselves, after all lines of that group.
                        foreach (geomMeasureItem measItem in kvp.Value)
                        {
                            int TypeObj;
                            Color col;
                            string addtext;
                            UslObozType vid;
                            // GetTypePointMeasure maps the point's measurement type and name to a
                            // map symbol type, a colour, a label text and the UslObozType entry
                            // for that symbol.
                            GetTypePointMeasure(measItem.measTypePoint, uslobozkpt, measItem.measPointNameOKS, out TypeObj, out col, out addtext, out vid);
                            // A measurement point is skipped when _points already holds a point
                            // with the same number and exactly the same X and Y, because the
                            // boundary-point section draws that point anyway. The comparison uses
                            // exact double equality, so coordinates of 100.0 and 100.0000001 count
                            // as different and both points are drawn.
                            bool flpnt = true;
                            foreach (geomPointItem pnt in _points)
                            {
                                if ((measItem.measPointNameOKS == pnt.pntNum) &
                                    (measItem.measX == pnt.pntX) &
                                    (measItem.measY == pnt.pntY))
                                    flpnt = false;
                            }
                            if (flpnt)
                            {
                                // The drawn-kind entry is recorded only for points that pass the
                                // duplicate check above, so skipped points add nothing to
                                // uslobozkpt.
                                uslobozkpt.SetUseAndColor(vid, col, measItem.measTypePoint);
                                DocObj = new DocMapObject(addtext, -2147483648, TypeObj);
                                Obj = new ObjContur(col, 1, col);
                                Obj.X.Add(measItem.measX);
                                Obj.Y.Add(measItem.measY);
                                DocObj.objContur.Add(Obj);
                                actDocObj = new actDocMapObject(addtext, Int32.MinValue, TypeObj);
                                actObj = new actObjContur();
                                actObj.X.Add(measItem.measX);
                                actObj.Y.Add(measItem.measY);
                                if (UseObjectLand)
                                {
                                    // Т.к. точки всеравно отрисовываются ниже по тексту
                                }
                                else
                                {
                                    // Only the plain-form backend draws the direction arc. Its
                                    // radius is a tenth of the measured distance, so 25 gives 2.5,
                                    // and it is drawn at measDirAngle in the okspPromer colour.
                                    if (!useDocMap)
                                        KDFormDocMapVG.mapControl.SetAngleArc(measItem.measX, measItem.measY, measItem.measDistance / 10,
                                            measItem.measDirAngle, GetColorFromParam(SetupParams.GetValue(@"okspPromer", true), Color.DarkBlue));
                                }

                                // FindPointOMS checks objOMS, so a point already drawn for an
                                // earlier group or object is not added a second time.
                                if (!this.FindPointOMS(objOMS, DocObj))
                                {
                                    if (UseObjectLand)
                                    {
                                        // For ObjectLand the style name comes from TypeObj, read
                                        // as a geomMeasureType. The text step starts at
                                        // FT_TEXT_STEP and is set per type. A type not listed
                                        // keeps an empty style, and mtObjectLineMeasure also
                                        // leaves the style empty.
                                        string TStyle = string.Empty;
                                        string TStep = os.FT_TEXT_STEP;
                                        switch (TypeObj)
                                        {
                                            case (int)geomMeasureType.mtPoingMeasureGPS:
                                                TStyle = os.FT_PT_STEP_GPS;
                                                TStep = os.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case (int)geomMeasureType.mtPointMeasureMZSPZ:
                                                TStyle = os.FT_PT_STEP_MZ;
                                                TStep = os.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case (int)geomMeasureType.mtPointMeasureOMS:
                                                TStyle = os.FT_PT_STEP_OMS;
                                                TStep = os.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case (int)geomMeasureType.mtPointMeasureSK:
                                                TStyle = os.FT_PT_STEP_SO;
                                                TStep = os.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case (int)geomMeasureType.mtPointMeasureTS:
                                                TStyle = os.FT_PT_STEP_TS;
                                                TStep = os.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case (int)geomMeasureType.mtObjectLineMeasure:
                                                TStyle = string.Empty;
                                                TStep = os.FT_TEXT_STEP;
                                                break;
                                            default:
                                                break;
                                        }
                                        // This second switch overrides only the text step, based
                                        // on the point's own measurement type. For example, an
                                        // mtpointOMS point always gets FT_TEXT_PT_STEP_OMS
                                        // whatever TypeObj was, while TStyle keeps the value from
                                        // the first switch. Any unlisted point type keeps the
                                        // earlier text step.
                                        switch (measItem.measTypePoint)
                                        {
                                            case geomMeasurePointType.mtpointGPS:
                                                TStep = os.FT_TEXT_PT_STEP_GPS;
                                                break;
                                            case geomMeasurePointType.mtpointMZSPZ:
                                                TStep = os.FT_TEXT_PT_STEP_MZ;
                                                break;
                                            case geomMeasurePointType.mtpointOMS:
                                                TStep = os.FT_TEXT_PT_STEP_OMS;
                                                break;
                                            case geomMeasurePointType.mtpointSK:
                                                TStep = os.FT_TEXT_PT_STEP_SO;
                                                break;
                                            case geomMeasurePointType.mtpointTS:
                                                TStep = os.FT_TEXT_PT_STEP_TS;
                                                break;
                                            case geomMeasurePointType.mtpointPlaneMeasurement:
                                                TStep = os.FT_TEXT_STEP;
                                                break;
                                            default:
                                                break;
                                        }
                                        // The three Num entries are, in order, the point style,
                                        // the text step and the symbol type as text.
                                        actObj.Num.Add(TStyle);
                                        actObj.Num.Add(TStep);
                                        actObj.Num.Add(TypeObj.ToString());

                                        actDocObj.objContur.Add(actObj);
                                        KDFormDocMapOL.ObjectLand.objMapOMS.objRegion.Add(actDocObj);
                                    }
                                    else
                                    {
                                        // The MapInfo and plain backends put measurement points on
                                        // their objMapOMC layer, while ObjectLand uses objMapOMS
                                        // above.
                                        if (useDocMap)
                                            KDFormDocMapG.objMapOMC.objRegion.Add(DocObj);
                                        else
                                            KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(DocObj);
                                    }
                                    // DocObj is recorded on every backend, including ObjectLand.
                                    // This keeps duplicate checks based on the DocMapObject copy
                                    // even when only actDocObj was drawn.
                                    objOMS.Add(DocObj);
                                }
                            }
                        }
                    }
                    #endregion
                }
                #region Отрезки
                // Each boundary segment becomes a two-vertex line with id -1 and contour type 1.
                // The text step is always FT_TEXT_ZU_ISX, and only FTStyle, the colours and the
                // line type depend on the segment.
                foreach (geomSegmentItem segm in _segments)
                {
                    string FTStyle = string.Empty;
                    string TStep = string.Empty;
                    DocObj = new DocMapObject(@"", -1, 1);
                    TStep = os.FT_TEXT_ZU_ISX;

                    Color okscForObj, okscOGR;
                    int okstfromokscb;
                    // Segments with the opSource bit use the Isx settings. The contour is looked
                    // up through the segment's beginning point only. When no contour is found, the
                    // type defaults to ctTypeFP, so the choice falls through to the CZU and Enough
                    // tests.
                    if ((segm.segStatus & geomSegmentStatus.opSource) == geomSegmentStatus.opSource)
                    {
                        geomContourItem CI = geomContourItem.GetContourByPoint(segm.segBegPointId, @"");
                        geomContourType typContour = geomContourType.ctTypeFP;
                        if (CI != null)
                            typContour = CI.cnTypeContour;
                        // Down and Up contours replace the line type with the razrez object codes
                        // and the fixed colours. FTStyle stays empty in these cases, so ObjectLand
                        // receives an empty style for such segments.
                        if (typContour == geomContourType.ctTypeDown)
                        {
                            okstfromokscb = (int)geomObjType.otDownRazrez;
                            okscForObj = okscOGRDVIsx;
                            okscOGR = okscOGRDVIsx;
                            uslobozkpt.SetUseAndColor(UslObozType.uoGrDownIsx, okscForObj);
                        }
                        else if (typContour == geomContourType.ctTypeUp)
                        {
                            okstfromokscb = (int)geomObjType.otUpRazrez;
                            okscForObj = okscOGNVIsx;
                            okscOGR = okscOGNVIsx;
                            uslobozkpt.SetUseAndColor(UslObozType.uoGrUpIsx, okscForObj);
                        }
                        else if (!segm.CZU)
                        {
                            if (segm.Enough)
                            {
                                okscForObj = okspfromokscbIsxZuT;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbIsxZuT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrIsxT, okscForObj);
                                FTStyle = os.FT_GR_ZU_ISX_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbIsxZu;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbIsxZu;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrIsx, okscForObj);
                                FTStyle = os.FT_GR_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (segm.Enough)
                            {
                                okscForObj = okspfromokscbIsxCZuT;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbIsxCZuT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrIsxT, okscForObj);
                                FTStyle = os.FT_GR_CZU_ISX_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbIsxCZu;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbIsxCZu;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrIsx, okscForObj);
                                FTStyle = os.FT_GR_CZU_ISX_N;
                            }
                        }
                    }
                    else
                    {
                        // Segments without the opSource bit go through the same decision tree, but
                        // with the Pro settings, the Pro entry kinds and the PRO style names.
                        geomContourItem CI = geomContourItem.GetContourByPoint(segm.segBegPointId, @"");
                        geomContourType typContour = geomContourType.ctTypeFP;
                        if (CI != null)
                            typContour = CI.cnTypeContour;
                        if (typContour == geomContourType.ctTypeDown)
                        {
                            okstfromokscb = (int)geomObjType.otDownRazrez;
                            okscForObj = okscOGRDVPro;
                            okscOGR = okscOGRDVPro;
                            uslobozkpt.SetUseAndColor(UslObozType.uoGrDownPro, okscForObj);
                        }
                        else if (typContour == geomContourType.ctTypeUp)
                        {
                            okstfromokscb = (int)geomObjType.otUpRazrez;
                            okscForObj = okscOGIVIsx;
                            okscOGR = okscOGIVPro;
                            uslobozkpt.SetUseAndColor(UslObozType.uoGrUpPro, okscForObj);
                        }
                        else if (!segm.CZU)
                        {
                            if (segm.Enough)
                            {
                                okscForObj = okspfromokscbProZuT;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbProZuT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrProT, okscForObj);
                                FTStyle = os.FT_GR_ZU_PRO_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbProZu;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbProZu;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrPro, okscForObj);
                                FTStyle = os.FT_GR_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (segm.Enough)
                            {
                                okscForObj = okspfromokscbProCZuT;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbProCZuT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrProT, okscForObj);
                                FTStyle = os.FT_GR_CZU_PRO_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbProCZu;
                                okscOGR = okscForObj;
                                okstfromokscb = okstfromokscbProCZu;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrPro, okscForObj);
                                FTStyle = os.FT_GR_CZU_PRO_N;
                            }
                        }
                    }
                    // The colour and line type chosen above become a single two-vertex contour
                    // running from the segment's beginning to its end.
                    Obj = new ObjContur(okscForObj, okstfromokscb);
                    Obj.X.Add(segm.BegX);
                    Obj.Y.Add(segm.BegY);
                    Obj.X.Add(segm.EndX);
                    Obj.Y.Add(segm.EndY);
                    DocObj.objContur.Add(Obj);
                    // ObjectLand gets the line by style name and draws no distance label. The
                    // other two backends add the contour and place a distance label at the
                    // midpoint.
                    if (UseObjectLand)
                    {
                        KDFormDocMapOL.ObjectLand.AddLineObject(FTStyle, TStep, string.Empty, segm.BegX, segm.BegY, segm.EndX, segm.EndY);
                    }
                    else if (useDocMap)
                    {
                        // For example, a segment from (10,20) to (13,24) gets the label "5" at
                        // (11.5, 22) in the okscOGR colour. The last argument false is passed to
                        // every segment label.
                        string Dist = Math.Sqrt((segm.BegX - segm.EndX) * (segm.BegX - segm.EndX) +
                            (segm.BegY - segm.EndY) * (segm.BegY - segm.EndY)).ToString("0.##");
                        KDFormDocMapG.objMapData.objRegion.Add(DocObj);
                        KDFormDocMapG.SetLabelPromer(Dist, okscOGR, (segm.BegX + segm.EndX) / 2, (segm.BegY + segm.EndY) / 2, false);
                    }
                    else
                    {
                        string Dist = Math.Sqrt((segm.BegX - segm.EndX) * (segm.BegX - segm.EndX) +
                            (segm.BegY - segm.EndY) * (segm.BegY - segm.EndY)).ToString("0.##");
                        KDFormDocMapVG.mapControl.objMapData.objRegion.Add(DocObj);
                        KDFormDocMapVG.mapControl.SetLabelPromer(Dist, okscOGR, (segm.BegX + segm.EndX) / 2, (segm.BegY + segm.EndY) / 2, false);
                    }
                }
                #endregion Отрезки
                #region Точки
                // Each boundary point is drawn with styles chosen from its opDelta flag, CZU,
                // pntEnough and the kind and type of the contour it belongs to.
                foreach (geomPointItem pnt in _points)
                {
                    string FTStyle = string.Empty;
                    string TStep = string.Empty;

                    Color okscForObj, okscOGR;
                    Color okscAngle = Color.Black;
                    Color okscAngleLabel = Color.Black;
                    int okstfromokscb, kospfromokscb;
                    // The contour is looked up once per point. When none is found, the kind
                    // defaults to cvLine and the type to ctTypeFP, which means no angle override
                    // happens below.
                    geomContourItem CI = geomContourItem.GetContourByPoint(pnt.Id, @"");
                    geomContourVid vidContour = geomContourVid.cvLine;
                    if (CI != null)
                        vidContour = CI.cnVidContour;
                    geomContourType typContour = geomContourType.ctTypeFP;
                    if (CI != null)
                        typContour = CI.cnTypeContour;
                    // Points with the opDelta bit use the Isx point triples. The symbol colour,
                    // the label colour, the symbol type and the ObjectLand style and text names
                    // are all chosen together.
                    if ((pnt.pntStatus & geomPointStatus.opDelta) == geomPointStatus.opDelta)
                    {
                        if (!pnt.CZU)
                        {
                            if (pnt.pntEnough)
                            {
                                okscForObj = okspfromokscbIsxZuPT;
                                okscOGR = okstfromokscbIsxZuPT;
                                okstfromokscb = okpfromcbIsxZuPT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointIsxT, okscForObj);
                                FTStyle = os.FT_PT_ZU_ISX_T;
                                TStep = os.FT_TEXT_PT_ZU_ISX_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbIsxZuP;
                                okscOGR = okstfromokscbIsxZuP;
                                okstfromokscb = okpfromcbIsxZuP;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointIsx, okscForObj);
                                FTStyle = os.FT_PT_ZU_ISX_N;
                                TStep = os.FT_TEXT_PT_ZU_ISX_N;
                            }
                        }
                        else
                        {
                            if (pnt.pntEnough)
                            {
                                okscForObj = okspfromokscbIsxCZuPT;
                                okscOGR = okstfromokscbIsxCZuPT;
                                okstfromokscb = okpfromcbIsxCZuPT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointIsxT, okscForObj);
                                FTStyle = os.FT_PT_CZU_ISX_T;
                                TStep = os.FT_TEXT_PT_CZU_ISX_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbIsxCZuP;
                                okscOGR = okstfromokscbIsxCZuP;
                                okstfromokscb = okpfromcbIsxCZuP;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointIsx, okscForObj);
                                FTStyle = os.FT_PT_CZU_ISX_N;
                                TStep = os.FT_TEXT_PT_CZU_ISX_N;
                            }
                        }
                        // kospfromokscb keeps the point symbol type before the angle override
                        // below can replace okstfromokscb. The supporting object drawn later needs
                        // that original type.
                        kospfromokscb = okstfromokscb;
                        // Only angle points change here. Down, Up and FP contour types replace the
                        // symbol type with otDownRazrez, otUpRazrez or otSED and set the angle
                        // colours. These are separate if statements, but at most one can match a
                        // given contour type.
                        if (vidContour == geomContourVid.cvPointAngle)
                        {
                            if (typContour == geomContourType.ctTypeDown)
                            {
                                okscAngle = okscOGRUVIsx;
                                okscAngleLabel = okscOGRDVIsx;
                                okstfromokscb = (int)geomObjType.otDownRazrez;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrDownIsx, okscAngle);
                            }
                            if (typContour == geomContourType.ctTypeUp)
                            {
                                okscAngle = okscOGNVIsx;
                                okscAngleLabel = okscOGNVPro;
                                okstfromokscb = (int)geomObjType.otUpRazrez;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrUpIsx, okscAngle);
                            }
                            if (typContour == geomContourType.ctTypeFP)
                            {
                                okscAngle = Color.Black;
                                okscAngleLabel = Color.Black;
                                okstfromokscb = (int)geomObjType.otSED;
                            }
                        }
                    }
                    else
                    {
                        // Points without the opDelta bit use the Pro triples. The CZU and
                        // pntEnough tree and the angle overrides follow the branch above, except
                        // that the FP angle colour is Red instead of Black.
                        if (!pnt.CZU)
                        {
                            if (pnt.pntEnough)
                            {
                                okscForObj = okspfromokscbProZuPT;
                                okscOGR = okstfromokscbProZuPT;
                                okstfromokscb = okpfromcbProZuPT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointProT, okscForObj);
                                FTStyle = os.FT_PT_ZU_PRO_T;
                                TStep = os.FT_TEXT_PT_ZU_PRO_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbProZuP;
                                okscOGR = okstfromokscbProZuP;
                                okstfromokscb = okpfromcbProZuP;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointPro, okscForObj);
                                FTStyle = os.FT_PT_ZU_PRO_N;
                                TStep = os.FT_TEXT_PT_ZU_PRO_N;
                            }
                        }
                        else
                        {
                            if (pnt.pntEnough)
                            {
                                okscForObj = okspfromokscbProCZuPT;
                                okscOGR = okstfromokscbProCZuPT;
                                okstfromokscb = okpfromcbProCZuPT;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointProT, okscForObj);
                                FTStyle = os.FT_PT_CZU_PRO_T;
                                TStep = os.FT_TEXT_PT_CZU_PRO_T;
                            }
                            else
                            {
                                okscForObj = okspfromokscbProCZuP;
                                okscOGR = okstfromokscbProCZuP;
                                okstfromokscb = okpfromcbProCZuP;
                                uslobozkpt.SetUseAndColor(UslObozType.uoPointPro, okscForObj);
                                FTStyle = os.FT_PT_CZU_PRO_N;
                                TStep = os.FT_TEXT_PT_CZU_PRO_N;
                            }
                        }
                        kospfromokscb = okstfromokscb;
                        if (vidContour == geomContourVid.cvPointAngle)
                        {
                            if (typContour == geomContourType.ctTypeDown)
                            {
                                okscAngle = okscOGRUVPro;
                                okscAngleLabel = okscOGRDVPro;
                                okstfromokscb = (int)geomObjType.otDownRazrez;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrDownPro, okscAngle);
                            }
                            if (typContour == geomContourType.ctTypeUp)
                            {
                                okscAngle = okscOGIVIsx;
                                okscAngleLabel = okscOGIVPro;
                                okstfromokscb = (int)geomObjType.otUpRazrez;
                                uslobozkpt.SetUseAndColor(UslObozType.uoGrUpPro, okscAngle);
                            }
                            if (typContour == geomContourType.ctTypeFP)
                            {
                                okscAngle = Color.Red;
                                okscAngleLabel = Color.Red;
                                okstfromokscb = (int)geomObjType.otSED;
                            }
                        }
                    }
                    // The main point object takes the possibly overridden type, so an angle point
                    // is drawn as a razrez or SED object.
                    DocObj = new DocMapObject(string.Empty, -1, okstfromokscb);
                    // When the type was overridden, two objects are drawn at the same place. One
                    // is a supporting object with the original symbol type and the point colours.
                    // The other is the main object with the point's radius and the angle colour.
                    // For example, an opDelta angle point on a ctTypeDown contour gets a
                    // supporting symbol with the Isx triple and a main otDownRazrez object in
                    // fixed black.
                    if ((okstfromokscb == (int)geomObjType.otDownRazrez) |
                        (okstfromokscb == (int)geomObjType.otUpRazrez) |
                        (okstfromokscb == (int)geomObjType.otSED))
                    {
                        DocObj.Radius = pnt.pntRadius;
                        DocMapObject vDocObj = new DocMapObject(string.Empty, -1, kospfromokscb);
                        ObjContur vObj = new ObjContur(okscForObj, (int)geomObjType.otPointInformation, okscOGR, pnt);
                        vObj.X.Add(pnt.pntX);
                        vObj.Y.Add(pnt.pntY);
                        // The supporting object ends with the point's Id and an empty name, so it
                        // carries no number label.
                        vDocObj.ID = -1;
                        vDocObj.Name = "";
                        vDocObj.ID = (int)pnt.Id;
                        vObj.Color = okscForObj;
                        vObj.ColorLabel = okscOGR;
                        vDocObj.objContur.Add(vObj);
                        // In ObjectLand this first AddPointObject call passes an empty label. The
                        // number appears only from the second call made after the deletion check.
                        if (UseObjectLand)
                            KDFormDocMapOL.ObjectLand.AddPointObject(FTStyle, TStep, string.Empty, pnt.pntX, pnt.pntY);
                        else
                            if (useDocMap)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(vDocObj);
                        }
                        else
                            KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(vDocObj);
                        // After the supporting object is queued, okscForObj switches to the angle
                        // colour. The main object and any deletion entry recorded below then use
                        // that colour.
                        okscForObj = okscAngle;
                    }
                    Obj = new ObjContur(okscForObj, (int)geomObjType.otPointInformation, okscOGR, pnt);
                    Obj.X.Add(pnt.pntX);
                    Obj.Y.Add(pnt.pntY);
                    string rasp = pnt.pntNum;
                    DocObj.ID = -1;

                    // A deleted point with the opDelta bit is recorded with the deletion entry and
                    // the FT_TEXT_ZU_ISX_DEL text step. Its map object keeps id -1 and no name,
                    // and the MapInfo or plain backend places its number as a separate label with
                    // the last flag set to true. In ObjectLand the changed text step reaches the
                    // AddPointObject call below.
                    if (pnt.pntIsDel & ((pnt.pntStatus & geomPointStatus.opDelta) == geomPointStatus.opDelta))
                    {
                        uslobozkpt.SetUseAndColor(UslObozType.uoPointIsxDel, okscForObj);
                        TStep = os.FT_TEXT_ZU_ISX_DEL;
                        if (UseObjectLand)
                        { }
                        else
                            if (useDocMap)
                        {
                            KDFormDocMapG.SetLabelMap(pnt.pntNum, okscOGR,
                                pnt.pntX, pnt.pntY, true);
                        }
                        else
                        KDFormDocMapVG.mapControl.SetLabelMap((long)pnt.Id, pnt.pntNum, okscOGR,
                            pnt.pntX, pnt.pntY, true);
                    }
                    else
                    {
                        // For every other point, the map object itself carries the number and the
                        // Id, so no separate label is placed for it.
                        DocObj.Name = pnt.pntNum;
                        DocObj.ID = (int) pnt.Id;
                    }
                    Obj.Color = okscForObj;
                    Obj.ColorLabel = okscOGR;
                    DocObj.objContur.Add(Obj);
                    // The point goes to the chosen backend. ObjectLand gets it by style and
                    // text-step names with the number as its label, while the other two receive
                    // the DocMapObject on their point layer.
                    if (UseObjectLand)
                        KDFormDocMapOL.ObjectLand.AddPointObject(FTStyle, TStep, rasp, pnt.pntX, pnt.pntY);
                    else
                        if (useDocMap)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(DocObj);
                        }
                        else
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(DocObj);
                }
                #endregion Точки
                #region #19787 Подпись номеров объектов
                // Number labels are placed for each selected object: for the object itself, for
                // its contours when it has more than one, and for its parts.
                foreach (ALLObjectInfoItem parcel in arrObjSel)
                {
                    #region Объект и его контура
                    bool fl = false;
                    ALLObjectInfoItem parent = null;
                    // When FindFromSource returns false, the object is labelled. The fl output
                    // picks the colours and styles: false gives the red Pro look (okstKNZUP), and
                    // true gives the black Isx look (okstKNZU). The parent output is used only in
                    // the else branch.
                    if (!FindFromSource(parcel, _dictSrcParcel.Values, out fl, out parent))
                    {
                        double X = parcel.CenterX;
                        double Y = parcel.CenterY;
                        // Only objects that have at least one point get a label. The label sits at
                        // the object's CenterX and CenterY.
                        if (geomPointItem.GetObjectPoints(parcel.Id, true).Length > 0)
                        {
                            if (!fl)
                            {
                                uslobozkpt.SetUseAndColor(UslObozType.uoOKSPro,
                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red));
                                if (UseObjectLand)
                                {
                                    KDFormDocMapOL.ObjectLand.AddTextObject(
                                        os.FT_TEXT_ZU_PRO,
                                        GetKN1(parcel.oksVellenixlNumber),
                                        X,
                                        Y);
                                }
                                else
                                    if (useDocMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber),
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red), X, Y, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-parcel.Id, GetKN1(parcel.oksVellenixlNumber),
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red), X, Y, false);
                            }
                            else
                            {
                                uslobozkpt.SetUseAndColor(UslObozType.uoOKSIsx,
                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black));
                                if (UseObjectLand)
                                {
                                    KDFormDocMapOL.ObjectLand.AddTextObject(
                                        os.FT_TEXT_ZU_ISX,
                                        GetKN1(parcel.oksVellenixlNumber),
                                        X,
                                        Y);
                                }
                                else
                                    if (useDocMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber),
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), X, Y, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-parcel.Id, GetKN1(parcel.oksVellenixlNumber),
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), X, Y, false);
                            }
                            // Contour numbers are added only when the object has more than one
                            // contour, so a single-contour object gets just its object label.
                            // cnNumberView1 receives the contour count.
                            geomContourItem[] ci = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.ctZU, GetKN1(parcel.oksVellenixlNumber));
                            if (ci.Length > 1)
                            { // Отрисовываем контура
                                foreach (geomContourItem CI in ci)
                                {
                                    if (!fl)
                                    {
                                        uslobozkpt.SetUseAndColor(UslObozType.uoContOKSPro,
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red));
                                        if (UseObjectLand)
                                        {
                                            KDFormDocMapOL.ObjectLand.AddTextObject(
                                                os.FT_TEXT_ZU_PRO,
                                                CI.cnNumberView1(ci.Length),
                                                CI.CenterX,
                                                CI.CenterY);
                                        }
                                        else
                                            if (useDocMap)
                                            {
                                                KDFormDocMapG.SetLabelMap(CI.cnNumberView1(ci.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red), CI.CenterX, CI.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, CI.cnNumberView1(ci.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red), CI.CenterX, CI.CenterY, false);
                                    }
                                    else
                                    {
                                        uslobozkpt.SetUseAndColor(UslObozType.uoContOKSIsx,
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black));
                                        if (UseObjectLand)
                                        {
                                            KDFormDocMapOL.ObjectLand.AddTextObject(
                                                os.FT_TEXT_ZU_ISX,
                                                CI.cnNumberView1(ci.Length),
                                                CI.CenterX,
                                                CI.CenterY);
                                        }
                                        else
                                            if (useDocMap)
                                            {
                                                KDFormDocMapG.SetLabelMap(CI.cnNumberView1(ci.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), CI.CenterX, CI.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, CI.cnNumberView1(ci.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), CI.CenterX, CI.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    else
                    {
                        // For an object found in the source set, the object's own number is not
                        // labelled. Only contours whose cnNumberRecord does not appear among the
                        // parent's contours are labelled. For example, if the object's contours
                        // are records 1, 2 and 3 and the parent's are 1 and 2, only contour 3 is
                        // labelled. This also happens only when the object has more than one
                        // contour.
                        geomContourItem[] ciForCh = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.ctZU, GetKN1(parcel.oksVellenixlNumber));
                        geomContourItem[] ciINCh = geomContourItem.GetContourList(parent.Id, geomContourTypeObject.ctZU, GetKN1(parent.oksVellenixlNumber));
                        if (ciForCh.Length > 1)
                        { // Отрисовываем контура
                            foreach (geomContourItem CI in ciForCh)
                            {
                                bool flfind = false;
                                // The inner loop does not stop at the first match, but any
                                // matching record sets flfind, so the result is the same.
                                foreach (geomContourItem CI1 in ciINCh)
                                {
                                    if (CI.cnNumberRecord == CI1.cnNumberRecord)
                                        flfind = true;
                                }
                                if (!flfind)
                                {
                                    if (!fl)
                                    {
                                        uslobozkpt.SetUseAndColor(UslObozType.uoContOKSPro,
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red));
                                        if (UseObjectLand)
                                        {
                                            KDFormDocMapOL.ObjectLand.AddTextObject(
                                                os.FT_TEXT_ZU_PRO,
                                                CI.cnNumberView1(ciForCh.Length),
                                                CI.CenterX,
                                                CI.CenterY);
                                        }
                                        else
                                            if (useDocMap)
                                            {
                                                KDFormDocMapG.SetLabelMap(CI.cnNumberView1(ciForCh.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red), CI.CenterX, CI.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, CI.cnNumberView1(ciForCh.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZUP", true), Color.Red), CI.CenterX, CI.CenterY, false);
                                    }
                                    else
                                    {
                                        uslobozkpt.SetUseAndColor(UslObozType.uoContOKSIsx,
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black));
                                        if (UseObjectLand)
                                        {
                                            KDFormDocMapOL.ObjectLand.AddTextObject(
                                                os.FT_TEXT_ZU_ISX,
                                                CI.cnNumberView1(ciForCh.Length),
                                                CI.CenterX,
                                                CI.CenterY);
                                        }
                                        else
                                            if (useDocMap)
                                            {
                                                KDFormDocMapG.SetLabelMap(CI.cnNumberView1(ciForCh.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), CI.CenterX, CI.CenterY, false);
                                            }
                                            else
                                                KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, CI.cnNumberView1(ciForCh.Length),
                                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), CI.CenterX, CI.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    #region Части
                    // Parts of every selected object are checked, whether or not the object itself
                    // was found in the source set. A part is labelled when FindPartFromSource
                    // returns false, and fll chooses between the red okstKNCZUP look and the black
                    // okstKNCZU look.
                    foreach (ALLObjPartInfoItem part in parcel.GetPartList())
                    {
                        bool fll = false;
                        if (!FindPartFromSource(part, _dictSrcParcel.Values, out fll))
                        {
                            if (geomPointItem.GetObjectPartPoints(part.Id, true).Length > 0)
                            {
                                if (!fll)
                                {
                                    uslobozkpt.SetUseAndColor(UslObozType.uoCOKSPro,
                                        GetColorFromParam(SetupParams.GetValue(@"okstKNCZUP", true), Color.Red));
                                    if (UseObjectLand)
                                    {
                                        // A part label is the GetKN1 text of its object, a slash,
                                        // and the part's record number. For example, if GetKN1
                                        // returns "N" and the record is 2, the label is "N/2". The
                                        // label sits at the part's centre.
                                        KDFormDocMapOL.ObjectLand.AddTextObject(
                                            os.FT_TEXT_CZU_PRO,
                                            GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                            part.CenterX,
                                            part.CenterY);
                                    }
                                    else
                                        if (useDocMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue(@"okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue(@"okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY, false);
                                }
                                else
                                {
                                    uslobozkpt.SetUseAndColor(UslObozType.uoCOKSIsx,
                                        GetColorFromParam(SetupParams.GetValue(@"okstKNCZU", true), Color.Black));
                                    if (UseObjectLand)
                                    {
                                        KDFormDocMapOL.ObjectLand.AddTextObject(
                                            os.FT_TEXT_CZU_ISX,
                                            GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                            part.CenterX,
                                            part.CenterY);
                                    }
                                    else
                                        if (useDocMap)
                                        {
                                            KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue(@"okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                                GetColorFromParam(SetupParams.GetValue(@"okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, false);
                                }
                            }
                        }
                    }
                    #endregion
                }
                #region Рисуем недвиг которые будут удаляться
                // Every object in _dictSrcParcel is labelled in the black Isx colours with the
                // same rules: a label only if the object has points, contour numbers only for more
                // than one contour, and labels for parts that have points. The ObjectLand style
                // and the last SetLabelMap flag follow Zipisano, which is set to false at the top
                // of the method.
                foreach (ALLObjectInfoItem parcel in _dictSrcParcel.Values)
                {
                    double X = parcel.CenterX;
                    double Y = parcel.CenterY;
                    if (geomPointItem.GetObjectPoints(parcel.Id, true).Length > 0)
                    {
                        uslobozkpt.SetUseAndColor(UslObozType.uoOKSIsx,
                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black));
                        if (UseObjectLand)
                        {
                            string TSt = Zipisano ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_ZU_ISX;
                            KDFormDocMapOL.ObjectLand.AddTextObject(
                                TSt,
                                GetKN1(parcel.oksVellenixlNumber),
                                X,
                                Y);
                        }
                        else
                            if (useDocMap)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber),
                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), X, Y, Zipisano);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-parcel.Id, GetKN1(parcel.oksVellenixlNumber),
                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), X, Y, Zipisano);

                        geomContourItem[] ci = geomContourItem.GetContourList(parcel.Id, geomContourTypeObject.ctZU,
                            GetKN1(parcel.oksVellenixlNumber));
                        if (ci.Length > 1)
                        { // Отрисовываем контура
                            foreach (geomContourItem CI in ci)
                            {
                                uslobozkpt.SetUseAndColor(UslObozType.uoContOKSIsx,
                                    GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black));
                                if (UseObjectLand)
                                {
                                    string TSt = Zipisano ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_ZU_ISX;
                                    KDFormDocMapOL.ObjectLand.AddTextObject(
                                        TSt,
                                        CI.cnNumberView1(ci.Length),
                                        CI.CenterX,
                                        CI.CenterY);
                                }
                                else
                                    if (useDocMap)
                                    {
                                        KDFormDocMapG.SetLabelMap(CI.cnNumberView1(ci.Length),
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), CI.CenterX, CI.CenterY, Zipisano);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, CI.cnNumberView1(ci.Length),
                                            GetColorFromParam(SetupParams.GetValue(@"okstKNZU", true), Color.Black), CI.CenterX, CI.CenterY, Zipisano);
                            }
                        }
                    }
                    //Части
                    foreach (ALLObjPartInfoItem part in parcel.GetPartList())
                    {
                        if (geomPointItem.GetObjectPartPoints(part.Id, true).Length > 0)
                        {
                            uslobozkpt.SetUseAndColor(UslObozType.uoCOKSIsx,
                                GetColorFromParam(SetupParams.GetValue(@"okstKNCZU", true), Color.Black));
                            if (UseObjectLand)
                            {
                                // For parts, a true Zipisano would select the FT_TEXT_ZU_ISX_DEL
                                // style. Otherwise the part style FT_TEXT_CZU_ISX is used.
                                string TSt = Zipisano ? os.FT_TEXT_ZU_ISX_DEL : os.FT_TEXT_CZU_ISX;
                                KDFormDocMapOL.ObjectLand.AddTextObject(
                                    TSt,
                                    GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                    part.CenterX,
                                    part.CenterY);
                            }
                            else
                                if (useDocMap)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                        GetColorFromParam(SetupParams.GetValue(@"okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, Zipisano);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, GetKN1(parcel.oksVellenixlNumber) + @"/" + part.oksNumberRecord,
                                        GetColorFromParam(SetupParams.GetValue(@"okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, Zipisano);
                        }
                    }
                }
                #endregion Недвиги которые будут удаляться
                #endregion Подпись номеров объектов
                #region Титулы
                // A first page number of 0 gives an empty string, and any other value is printed
                // as is, so 5 gives "5".
                string FP = FistPageNum != 0 ? FistPageNum.ToString() : "";
                // NP is empty, so the page text passed below is just PageNum as a string, for
                // example "7".
                string NP = "";
                #endregion Титулы
                #region Печать
                // Each backend shows its form as a modal dialog. Only OK leads to image insertion
                // and a true result, and any other result returns false without touching the
                // document.
                if (UseObjectLand)
                {
                    KDFormDocMapOL.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapOL.PrintUO = _mp.UO;
                    if (KDFormDocMapOL.ShowDialog() == DialogResult.OK)
                    {
                        // ObjectLand reports the image format on its ReturnMap. The MapInfo form
                        // reports it through FormatSize, and the plain form through its map
                        // control's ReturnMap.
                        int ImageFormat = KDFormDocMapOL.ReturnMap.Format;

                        //Вставка изображений
                        int x = 0;
                        // Only the first image receives the caller's markbeg value, and each later
                        // image receives false. A multi-page scheme therefore opens the marked
                        // block once.
                        bool markbegnew = markbeg;
                        foreach (string s in KDFormDocMapOL.ReturnMap.File)
                        {
                            x++;
                            // Each returned file is inserted in order. Its name is POSTROENIE, the
                            // index, an underscore and a 1-based counter, so index 2 and the
                            // second file give "POSTROENIE2_2". The call also receives whether
                            // there is more than one file, the counter, and whether this is the
                            // last file. ObjectLand alone passes the caller's markend through.
                            DOCX_GeoBuildingPlan_NMP(document,
                                ImageFormat,
                                KDFormDocMapOL.PathMapLocal,
                                s,
                                FP,
                                PageNum.ToString() + NP,
                                KDFormDocMapOL.MapScale.ToString(),
                                dir,
                                @"POSTROENIE" + index.ToString() + "_" + x.ToString(),
                                uslobozkpt,
                                KDFormDocMapOL.ReturnMap.File.Count > 1,
                                x,
                                _mp.UO,
                                markbegnew,
                                markend,
                                last,
                                KDFormDocMapOL.ReturnMap.File.Count == x,
                                eonnum);
                            markbegnew = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    if (useDocMap)
                {
                    // The MapInfo form gets a new empty ReturnMap before the dialog, so the file
                    // list read afterwards holds only what this dialog produced. FormatEdit, Used
                    // and PrintUO are set before it is shown.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    KDFormDocMapG.PrintUO = _mp.UO;
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        int ImageFormat = KDFormDocMapG.FormatSize;

                        //Вставка изображений
                        int x = 0;
                        bool markbegnew = markbeg;
                        foreach (string s in KDFormDocMapG.ReturnMap.File)
                        {
                            x++;
                            // The scale text is taken per file from ReturnMap.Scale at the same
                            // position as the file. The Scale list must therefore have at least as
                            // many entries as File.
                            DOCX_GeoBuildingPlan_NMP(document,
                                ImageFormat,
                                KDFormDocMapG.KDMapInfo.PathMapLocal,
                                s,
                                FP,
                                PageNum.ToString() + NP,
                                KDFormDocMapG.ReturnMap.Scale[x - 1],
                                dir,
                                @"POSTROENIE" + index.ToString() + "_" + x.ToString(),
                                uslobozkpt,
                                KDFormDocMapG.ReturnMap.File.Count > 1,
                                x,
                                _mp.UO,
                                markbegnew,
                                true,
                                last,
                                KDFormDocMapG.ReturnMap.File.Count == x,
                                eonnum);
                            markbegnew = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
                    // The plain form receives the label settings loaded from the XML path built at
                    // the top of the method and a fresh ReturnMap. objectId is set only when
                    // exactly one object is selected.
                    KDFormDocMapVG.mapControl.LSetup = labelSetup;
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        int ImageFormat = KDFormDocMapVG.mapControl.ReturnMap.Format;

                        //Вставка изображений
                        int x = 0;
                        bool markbegnew = markbeg;
                        foreach (string s in KDFormDocMapVG.mapControl.ReturnMap.File)
                        {
                            x++;
                            DOCX_GeoBuildingPlan_NMP(document,
                                ImageFormat,
                                KDFormDocMapVG.PathMapLocal,
                                s,
                                FP,
                                PageNum.ToString() + NP,
                                KDFormDocMapVG.MapScale.ToString(),
                                dir,
                                @"POSTROENIE" + index.ToString() + "_" + x.ToString(),
                                uslobozkpt,
                                KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1,
                                x,
                                _mp.UO,
                                markbegnew,
                                true,
                                last,
                                KDFormDocMapVG.mapControl.ReturnMap.File.Count == x,
                                eonnum);
                            markbegnew = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                #endregion Печать
            }
            catch (Exception ex)
            {
                // The message shows the exception text under a fixed heading. Images already
                // inserted before the failure are not removed by this method.
                MessageBox.Show(@"Ошибка при выводе схемы геодезических построений." +
                    Environment.NewLine + ex.Message, @"Внимание!",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The MapInfo form field is always disposed and cleared here, on success, on
                // cancel and after an error.
                if (KDFormDocMapG != null) {
                    KDFormDocMapG.Dispose();
                    KDFormDocMapG = null;
                }
                
                // The plain form is released when it exists and _mp.Tabl11 is false, or when index
                // is not 0, or when onlyOne is set. The non-short-circuit | evaluates all three
                // terms, so the inner null check is needed for the index case. For example, with
                // index 0 and Tabl11 true, the form stays in KDFormDocMapVG after the method
                // returns, while index 1 disposes it.
                if ((KDFormDocMapVG != null && !_mp.Tabl11) | index != 0 | onlyOne)
                {
                    if (KDFormDocMapVG != null)
                        KDFormDocMapVG.Dispose();
                    KDFormDocMapVG = null;
                }
            }
        }
        #endregion Второй раздел
    }
}
