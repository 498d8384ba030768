/*
 * Builds the row data for the new-plot scheme tables and passes it to DOCX_NewZuData_NMP, which
 * writes it into the document. DOCX_PrintNewZuDataMP reads two contour sets of the selected
 * object: oksZU contours go into ElNewSxZU and oksSCHLandCreated contours go into ElNewSxZU2, as
 * point rows placed through GetContourZU. It then fills one CZU_NMP per part or car place with
 * measurement, length and coordinate tables. Every table that would stay empty gets a single row
 * of dashes. Throughout, _mp.XY decides whether X or Y comes first in coordinate columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using aldeLia;
using Novacode;

namespace norviVo
{
	public partial class PrintObjOKS9 
	{
        /// <summary>
        /// Печатает Новые схемы
        /// </summary>
        /// <param name="document">documet docx</param>
        /// <param name="ObjSel">Объект</param>
        /// <param name="_cb">чекбокс опций</param>
        /// <param name="_mp">таблица источников получения точек</param>
        /// <param name="FistPageNum">номер первой страницы Схемы</param>
        /// <param name="eonnum">Кадастровый номер ЕОН</param>
        /// <returns></returns>
        public T DOCX_PrintNewZuDataMP<T>(DocX document, ALLObjectInfoItem ObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, String eonnum)
        {
            // ElNewSxZU collects the oksZU contour points and, later, DataZU with its part tables;
            // ElNewSxZU2 collects only the oksSCHLandCreated contour points. Both go to the writer
            // together at the end.
            NewZuData_NMP ElNewSxZU = new NewZuData_NMP();
            NewZuData_NMP ElNewSxZU2 = new NewZuData_NMP();
            // PointZU records whether the current contour pass added any point row; it is reset
            // before the second pass so each set gets its own dash placeholder when empty.
            Boolean PointZU = false;
            ALLObjectInfoItem _objInfo = ObjSel;


            // result is boxed as object so it can be cast to T at the return; T has to be bool or
            // a type a boxed bool converts to, such as object, otherwise the cast throws
            // InvalidCastException.
            object result;
            // DataZU holds the object-wide heights, zone and coordinate-system values and, further
            // down, the list of part tables; it is added to ElNewSxZU.lstZU, not to the per-zone
            // objects returned by GetContourZU.
            ZU_NMP DataZU = new ZU_NMP();
            DataZU.MinDown = DTND(ObjSel.oksMinDown);
            DataZU.MaxUp = DTND(ObjSel.oksMaxUp);
            DataZU.KN_ZON = ObjSel.oksKeyCodeZON;
            DataZU.KN_SK = ObjSel.oksSystemCoord;

            //заполняем данные о контурах
            //если Конт ЗУ имееет участки то печатаем их
            PointZU = false;
            Int32 count = 0;
            // tempNewZu keeps the row of the point that opens the current ring, so that row can be
            // appended again when the ring is closed.
            string[] tempNewZu = new string[11];
            // first is true when the next point opens a ring: at the start of each contour and
            // right after a point flagged isFirst.
            Boolean first = true;
            
            #region заполняем эл-ты модели
            // Contours are read even for a part, but they are only used when the object is not a
            // part.
            geomContourItem[] lstCont = geomContourItem.GetContourList(_objInfo.Id, geomContourTypeObject.oksZU, _objInfo.zuVellenixlNumber);
            // A part prints no contour points here; both passes are skipped and the dash
            // placeholders below fill the tables.
            if (!(ObjSel.objType == ALLObjectType.ObjPart))
            {
                foreach (geomContourItem lCont in lstCont)
                {
                    first = true;
                    // GetContourZU returns the ZU_NMP for the contour's zone; if it comes back
                    // with firstContour already cleared, an earlier contour was written into it,
                    // and an empty 11-column row separates the two.
                    ZU_NMP DataZU1 = ElNewSxZU.GetContourZU(lCont.cnNumZone);
                    DataZU1.KN_SK = lCont.cnSystemCoordinat;
                    DataZU1.KN_ZON = lCont.cnNumZone;
                    if (!DataZU1.firstContour)
                        DataZU1.PointList11.AddRow(new String[] { "", "", "", "", "", "", "", "", "", "", "" });
                    DataZU1.firstContour = false;

                    foreach (geomPointItem lPt in lCont.Points)
                    {
                        // The radius is printed with two decimals only for LineArc contours; every
                        // other contour kind shows "-".
                        String Rad = lPt.pntRadius.ToString("0.00");
                        if (lCont.cnVidContour != geomContourVid.LineArc)
                            Rad = "-";

                        // Level defaults to the ground label and is replaced by the underground or
                        // above-ground label according to cnTypeContour.
                        String Level = "Наземный";
                        if (lCont.cnTypeContour == geomContourType.Underground)
                            Level = "Подземный";
                        if (lCont.cnTypeContour == geomContourType.Above)
                            Level = "Надземный";

                        // The opening point of a ring is stored with the same 11 columns as the
                        // row added below, so the repeated closing row matches it exactly.
                        if (first)
                        {
                            // With _mp.XY set, Y is written in the fifth column and X in the
                            // sixth; otherwise X comes first.
                            if (!_mp.XY)
                                tempNewZu = new String[] { lCont.cnNumberView1(lstCont.Length), Level, lPt.pntNum, lPt.pntMethodText, lPt.pntX.ToString("0.00"), lPt.pntY.ToString("0.00"), Rad, lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp) };
                            else
                                tempNewZu = new String[] { lCont.cnNumberView1(lstCont.Length), Level, lPt.pntNum, lPt.pntMethodText, lPt.pntY.ToString("0.00"), lPt.pntX.ToString("0.00"), Rad, lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp) };
                            first = false;
                        }
                        count++;
                        if (!_mp.XY)
                            DataZU1.PointList11.AddRow(new String[] { lCont.cnNumberView1(lstCont.Length), Level, lPt.pntNum, lPt.pntMethodText, lPt.pntX.ToString("0.00"), lPt.pntY.ToString("0.00"), Rad, lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp) });
                        else
                            DataZU1.PointList11.AddRow(new String[] { lCont.cnNumberView1(lstCont.Length), Level, lPt.pntNum, lPt.pntMethodText, lPt.pntY.ToString("0.00"), lPt.pntX.ToString("0.00"), Rad, lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp) });


                        PointZU = true;
                        // A point flagged isFirst closes the ring: the saved opening row is
                        // appended after it and the next point starts a new ring. For points A, B,
                        // C and D with only D flagged, the rows are A, B, C, D, A.
                        if ((lPt.pntStatus & geomPointStatus.isFirst) == geomPointStatus.isFirst)
                        {
                            DataZU1.PointList11.AddRow(tempNewZu);
                            first = true;
                        }
                    }
                }
            }
            // If no oksZU point was added, a single dash row goes into the ZU_NMP obtained for an
            // empty zone, so this table is never empty.
            if (!PointZU)
            {
                ZU_NMP DataZU1 = ElNewSxZU.GetContourZU(string.Empty);  //Для кадастровый номер кв
                DataZU1.PointList11.AddRow(new String[] { "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            }

            PointZU = false;
            if (!(ObjSel.objType == ALLObjectType.ObjPart))
            {
                
                lstCont = geomContourItem.GetContourList(_objInfo.Id, geomContourTypeObject.oksSCHLandCreated, _objInfo.zuVellenixlNumber);
                foreach (geomContourItem lCont in lstCont)
                {
                    first = true;
                    // Second pass, with the same ring-closing logic: rows go into the ZU_NMP that
                    // ElNewSxZU2 returns for the contour's zone, with the same blank separator
                    // rule as the first pass.
                    ZU_NMP DataZU1 = ElNewSxZU2.GetContourZU(lCont.cnNumZone);
                    DataZU1.KN_SK = lCont.cnSystemCoordinat;
                    DataZU1.KN_ZON = lCont.cnNumZone;
                    if (!DataZU1.firstContour)
                        DataZU1.PointList11.AddRow(new String[] { "", "", "", "", "", "", "", "", "", "", "" });
                    DataZU1.firstContour = false;

                    foreach (geomPointItem lPt in lCont.Points)
                    {
                        String Level = "Наземный";
                        if (lCont.cnTypeContour == geomContourType.Underground)
                            Level = "Подземный";
                        if (lCont.cnTypeContour == geomContourType.Above)
                            Level = "Надземный";

                        if (first)
                        {
                            // These rows use cnNumberRecord as the first column, have no radius
                            // column and end with a fixed "-", which keeps the width at 11
                            // columns.
                            if (!_mp.XY)
                                tempNewZu = new String[] { lCont.cnNumberRecord, Level, lPt.pntNum, lPt.pntMethodText, lPt.pntX.ToString("0.00"), lPt.pntY.ToString("0.00"), lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp), "-" };
                            else
                                tempNewZu = new String[] { lCont.cnNumberRecord, Level, lPt.pntNum, lPt.pntMethodText, lPt.pntY.ToString("0.00"), lPt.pntX.ToString("0.00"), lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp), "-" };
                            first = false;
                        }
                        count++;
                        if (!_mp.XY)
                            DataZU1.PointList11.AddRow(new String[] { lCont.cnNumberRecord, Level, lPt.pntNum, lPt.pntMethodText, lPt.pntX.ToString("0.00"), lPt.pntY.ToString("0.00"), lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp), "-" });
                        else
                            DataZU1.PointList11.AddRow(new String[] { lCont.cnNumberRecord, Level, lPt.pntNum, lPt.pntMethodText, lPt.pntY.ToString("0.00"), lPt.pntX.ToString("0.00"), lPt.pntFormula, DTN(lPt.pntError.ToString("0.00")), DTND(lPt.pntHDown), DTND(lPt.pntHUp), "-" });

                        PointZU = true;
                        if ((lPt.pntStatus & geomPointStatus.isFirst) == geomPointStatus.isFirst)
                        {
                            DataZU1.PointList11.AddRow(tempNewZu);
                            first = true;
                        }
                    }
                }
            }
            if (!PointZU)
            {
                ZU_NMP DataZU1 = ElNewSxZU2.GetContourZU(string.Empty);  //Для кадастровый номер кв
                DataZU1.PointList11.AddRow(new String[] { "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            }

            // DataZU gets a single dash row in PointListP11 before it is added to ElNewSxZU.lstZU.
            DataZU.PointListP11.AddRow(new String[] { "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            ElNewSxZU.lstZU.Add(DataZU);
            #endregion

            #region заполняем эл-ты ЧЗУ
            List<ALLObjectInfoItem> lstCzu = new List<ALLObjectInfoItem>();
            // A part or car place is reported on its own; any other object reports the children
            // returned by GetChildParkList(true).
            if (ObjSel.objType == ALLObjectType.ObjPart || ObjSel.oksFlatCar == "CarPlace")
                lstCzu.Add(ObjSel);
            else lstCzu.AddRange(ObjSel.GetChildParkList(true));

            if (lstCzu.Count > 0)
            {
                foreach (ALLObjectInfoItem obj in lstCzu)
                {
                    CZU_NMP DataZU1 = new CZU_NMP();
                    // A vellenixl number is shown only for a part or a car place. An empty number
                    // prints as "-".
                    if (obj.objType == ALLObjectType.ObjPart || obj.oksFlatCar == "CarPlace")
                    {
                        DataZU1.KN = obj.oksVellenixlNumber;
                        if (DataZU1.KN == string.Empty) DataZU1.KN = "-";
                    }
                    else
                    {
                        DataZU1.KN = "-";
                    }

                    // All measurements of the object within its project; they feed the distance
                    // table and the measured-point coordinate table below.
                    List<geomMeasureItem> MeasFil = new List<geomMeasureItem>(geomMeasureItem.GetMeasures(obj.Project.Id, obj.Id));
                    List<String> lstPath = new List<string>();
                    List<geomMeasureItem> _lastMeasure = new List<geomMeasureItem>();
                    List<geomPointItem> lstPointObj = new List<geomPointItem>();
                    // lstPointObj holds the object's points from GetObjectPoints(obj.Id, true),
                    // which are printed in table 2_3.
                    lstPointObj.AddRange(geomPointItem.GetObjectPoints(obj.Id, true));
                    // lstPath gathers each distinct measPath in the order first met; _lastMeasure
                    // keeps only the first SK42_dopl measurement for each point name, and later
                    // ones with the same name are skipped.
                    foreach (geomMeasureItem item in MeasFil)
                    {
                        if (!lstPath.Contains(item.measPath)) lstPath.Add(item.measPath);
                        if (item.measTypePoint == geomMeasurePointType.SK42_dopl)
                        {
                            if (_lastMeasure.Find(x => x.measPointName == item.measPointName) == null)
                                _lastMeasure.Add(item);
                        }
                    }

                    ///заполняем данные для таблицы контура
                    geomContourItem[] conList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.oksZU, obj.oksVellenixlNumber);
                    String numCadLot = string.Empty;
                    if (conList.Length > 0) numCadLot = conList[0].cnNumZone;

                    foreach (String path in lstPath)
                    {

                        // For each path, the first SK42_dopl measurement and the first
                        // SpecialPoint measurement are paired; a path lacking either adds no row.
                        geomMeasureItem _LastMs = MeasFil.Find(x => x.measPath == path && x.measTypePoint == geomMeasurePointType.SK42_dopl);
                        geomMeasureItem _1Ms = MeasFil.Find(x => x.measPath == path && x.measTypePoint == geomMeasurePointType.SpecialPoint);
                        if (_LastMs != null && _1Ms != null)
                        {
                            // The special point name loses every "н" character, so "н5" prints as
                            // "5"; the distance comes from the SK42_dopl measurement.
                            DataZU1.PointList_2_1_1.AddRow(new string[] { _LastMs.measPointName, _1Ms.measPointName.Replace("н", ""), _LastMs.measDistance.ToString() });
                        }
                    }
                    /// расчетные длины сторон
                    List<ALLCarPositionDelta> _lstPositionDelta = ALLCarPositionDelta.GetList(obj, CarPositionTypePoint.KV);
                    foreach (ALLCarPositionDelta item in _lstPositionDelta)
                    {
                        // Computed KV deltas follow the measured distances in the same 3-column
                        // table.
                        DataZU1.PointList_2_1_1.AddRow(new string[] { item.NUM_METKA, item.NUM_POINT, NullConvertorMS.DoubleToString(item.DELTA) });
                    }
                    //отрезки габаритов
                    geomSegmentItem[] _lstSegmentTab = geomSegmentItem.GetObjectSegments(obj.Id, true);
                    foreach (geomSegmentItem segmentItem in _lstSegmentTab)
                    {
                        // Segment end names are stripped of "н" the same way; segHzProlozh is
                        // printed with default ToString formatting.
                        DataZU1.PointList_2_1_2.AddRow(new string[] { segmentItem.BegNum.Replace("н", ""), segmentItem.EndNum.Replace("н", ""), segmentItem.segHzProlozh.ToString() });
                    }
                    //расчетная длина отрезка
                    List<ALLCarPositionDelta> _lstPositionDeltaMass = ALLCarPositionDelta.GetList(obj, CarPositionTypePoint.MassOfPart);


                    foreach (ALLCarPositionDelta item in _lstPositionDeltaMass)
                    {
                        // MassOfPart deltas are appended after the segments in table 2_1_2.
                        DataZU1.PointList_2_1_2.AddRow(new string[] { item.NUM_METKA, item.NUM_POINT, NullConvertorMS.DoubleToString(item.DELTA) });
                    }

                    foreach (geomMeasureItem item in _lastMeasure)
                    {
                        if (!_mp.XY)
                        {
                            // ToString("0.00") follows the current culture, so a decimal comma is
                            // replaced by a dot; with _mp.XY the two coordinates swap places.
                            DataZU1.PointList_2_2.AddRow(new string[] { item.measPointName, item.measX.ToString("0.00").Replace(',', '.'), item.measY.ToString("0.00").Replace(',', '.'), item.measVid });
                        }
                        else
                        {
                            DataZU1.PointList_2_2.AddRow(new string[] { item.measPointName, item.measY.ToString("0.00").Replace(',', '.'), item.measX.ToString("0.00").Replace(',', '.'), item.measVid });
                        }
                    }
                    //проецируемые точки
                    //заполняем таблицу координат проецируземых точек
                    List<ALLCarPositionPoint> _lstProectPointKV = ALLCarPositionPoint.GetList(obj, CarPositionTypePoint.KV);
                    foreach (ALLCarPositionPoint item in _lstProectPointKV)
                    {
                        if (!_mp.XY)
                        {
                            // Projected KV points share table 2_2 with the measured points. Their
                            // fourth column is DELTA instead of measVid, and their values go
                            // through NullConvertorMS.DoubleToString without the comma
                            // replacement.
                            DataZU1.PointList_2_2.AddRow(new string[] { item.NUM_POINT, NullConvertorMS.DoubleToString(item.X), NullConvertorMS.DoubleToString(item.Y), NullConvertorMS.DoubleToString(item.DELTA) });
                        }
                        else
                        {
                            DataZU1.PointList_2_2.AddRow(new string[] { item.NUM_POINT, NullConvertorMS.DoubleToString(item.Y), NullConvertorMS.DoubleToString(item.X), NullConvertorMS.DoubleToString(item.DELTA) });
                        }
                    }

                    foreach (geomPointItem lPt in lstPointObj)
                    {
                        if (!_mp.XY)
                        {
                            // Object points fill table 2_3; pntError is printed with default
                            // formatting, unlike the two-decimal coordinates.
                            DataZU1.PointList_2_3.AddRow(new string[] { lPt.pntNum, lPt.pntX.ToString("0.00").Replace(',', '.'), lPt.pntY.ToString("0.00").Replace(',', '.'), lPt.pntError.ToString() });
                        }
                        else
                        {
                            DataZU1.PointList_2_3.AddRow(new string[] { lPt.pntNum, lPt.pntY.ToString("0.00").Replace(',', '.'), lPt.pntX.ToString("0.00").Replace(',', '.'), lPt.pntError.ToString() });
                        }
                    }

                    List<ALLCarPositionPoint> _lstProectPointMassOfPart = ALLCarPositionPoint.GetList(obj, CarPositionTypePoint.MassOfPart);
                    foreach (ALLCarPositionPoint item in _lstProectPointMassOfPart)
                    {
                        if (!_mp.XY)
                        {
                            // Projected MassOfPart points follow the object points in table 2_3,
                            // with DELTA in the fourth column.
                            DataZU1.PointList_2_3.AddRow(new string[] { item.NUM_POINT, NullConvertorMS.DoubleToString(item.X), NullConvertorMS.DoubleToString(item.Y), NullConvertorMS.DoubleToString(item.DELTA) });
                        }
                        else
                        {
                            DataZU1.PointList_2_3.AddRow(new string[] { item.NUM_POINT, NullConvertorMS.DoubleToString(item.Y), NullConvertorMS.DoubleToString(item.X), NullConvertorMS.DoubleToString(item.DELTA) });
                        }
                    }
                    // Each table that received no rows gets one dash row matching its width: three
                    // columns for 2_1_1 and 2_1_2, four for 2_2 and 2_3.
                    if (DataZU1.PointList_2_1_1.Row.Count == 0)
                        DataZU1.PointList_2_1_1.AddRow(new String[] { "-", "-", "-" });

                    if (DataZU1.PointList_2_1_2.Row.Count == 0)
                        DataZU1.PointList_2_1_2.AddRow(new String[] { "-", "-", "-" });

                    if (DataZU1.PointList_2_2.Row.Count == 0)
                        DataZU1.PointList_2_2.AddRow(new String[] { "-", "-", "-", "-" });

                    if (DataZU1.PointList_2_3.Row.Count == 0)
                        DataZU1.PointList_2_3.AddRow(new String[] { "-", "-", "-", "-" });

                    // Each part's tables go into DataZU.lstCZU, which reaches the writer through
                    // ElNewSxZU.lstZU.
                    DataZU.lstCZU.Add(DataZU1);

                }
            }
            else
            {
                // With no part to report, one CZU_NMP with dash rows in all four tables is still
                // added.
                CZU_NMP DataZU1 = new CZU_NMP();
                if (ObjSel.objType == ALLObjectType.ObjPart)
                {
                    DataZU1.KN = ObjSel.oksVellenixlNumber;
                }
                else
                {
                    DataZU1.KN = "-";
                }
                DataZU1.PointList_2_1_1.AddRow(new String[] { "-", "-", "-" });
                DataZU1.PointList_2_1_2.AddRow(new String[] { "-", "-", "-" });
                DataZU1.PointList_2_2.AddRow(new String[] { "-", "-", "-", "-" });
                DataZU1.PointList_2_3.AddRow(new String[] { "-", "-", "-", "-" });
                DataZU.lstCZU.Add(DataZU1);
            }

            #endregion

            ElNewSxZU.N_Page = "";
            // Both scheme sets and the vellenixl number eonnum are passed on here to be written
            // into the document.
            DOCX_NewZuData_NMP(document, ElNewSxZU, ElNewSxZU2, true, true, eonnum);

            result = true;

            // The method always returns true; failures surface only as exceptions from the calls
            // above.
            return (T)result;
        
        }

    }
}
