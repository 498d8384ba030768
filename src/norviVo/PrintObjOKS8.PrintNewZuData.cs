/*
 * Collects a selected object's geometry into report data and passes it to DOCX_NewZuData_NMP to
 * render into the given Word document. First it fills two point tables: one from the object's own
 * contours and one from its parcel-part contours. Each goes into a NewZuData_NMP holder, grouped
 * by coordinate zone through GetContourZU. Then it builds a ZU_NMP with one CZU_NMP per object
 * (the selection itself, or its children). Each CZU_NMP gets four sub-tables: offsets, segment
 * lengths, a coordinate catalog and source points. Sections that end up without data get rows of
 * dashes as placeholders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// The result is the dynamic value true converted to T at runtime. That succeeds for T of
        /// bool or object, and the runtime binder throws for a T with no conversion from bool.
        /// _mp.XY decides the column order of every coordinate pair written below.
        /// </summary>
        public T DOCX_PrintNewZuDataMP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem ObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, string eonnum)
        {
            // Holds the object-contour point tables and, via lstZU, the per-object sub-tables. The
            // parcel-part tables go to the second holder, and both are rendered together at the
            // end.
            NewZuData_NMP oCadNoukaData = new NewZuData_NMP();//Кадастровое дело
            NewZuData_NMP oCadNoukaDataPP = new NewZuData_NMP();//Кадастровое дело по СО ПП
            // Reset before each contour section and set once any point row is written, so a
            // section with no points can be detected afterwards.
            bool __notData = false;

            kiCommonType.ALLObjectInfoItem OBJ = ObjSel;
            dynamic result;

            // Carries the selected object's height range, zone and coordinate system. The
            // per-object sub-tables built further down are collected here too.
            ZU_NMP lstZU = new ZU_NMP();
            lstZU.MinDown = DTND(ObjSel.oksMinDown);
            lstZU.MaxUp = DTND(ObjSel.oksMaxUp);

            lstZU.KN_ZON =ObjSel.oksKeyCodeZON;
            lstZU.KN_SK = ObjSel.oksSystemCoord;

            //ОСНОВНЫЕ ПО СО ОПИСАНИЯ ХАР-К
            __notData = false;
            int N11 = 0;

            // Holds the full row of the first point of the current ring, so that row can be
            // repeated when the ring closes. It is reassigned at the first point of every contour
            // before any coupling check can append it, so the initial array of eleven nulls is
            // never written.
            string[] __PointList_81 = new string[11];
            bool _first = true;
            kiCommonType.geomContourItem[] __ContourList = kiCommonType.geomContourItem.GetContourList(OBJ.Id, kiCommonType.geomContourTypeObject.Object, OBJ.zuVellenixlNumber);
            // Parcels get no contour point rows in either section; they fall through to the dash
            // placeholders.
            if (!(ObjSel.objType == aldeLia.ALLObjectType.Parcel))
            {
                foreach (kiCommonType.geomContourItem __geomContourItem in __ContourList)
                {
                    _first = true;
                    // Contours with the same zone number share one holder and therefore one table,
                    // whatever their order in the list.
                    var _oksnt = oCadNoukaData.GetContourZU(__geomContourItem.cnNumZone);

                    _oksnt.KN_SK = __geomContourItem.cnSystemCoordinat;
                    _oksnt.KN_ZON = __geomContourItem.cnNumZone;

                    // firstContour separates contours inside one zone table. The first contour
                    // goes in directly, and every later one is preceded by a row of eleven empty
                    // cells.
                    if (_oksnt.firstContour) { }//нет таблицы не создаем
                    else { _oksnt.PointList11.AddRow("", "", "", "", "", "", "", "", "", "", ""); }

                    _oksnt.firstContour = false;
                    foreach (aldeLia.geomPointItem __geomPointItem in __geomContourItem.Points)
                    {
                        // The radius is printed with two decimals only for Mark contours; every
                        // other kind shows "-".
                        String _R = __geomPointItem.pntRadius.ToString("0.00");
                        if (__geomContourItem.cnVidContour != kiCommonType.geomContourVid.Mark) _R = "-";

                        // The ground label is the default. Only Underground and Aboveground
                        // replace it, so any other contour type is printed as ground.
                        String _TypeContour = "Наземный";
                        if (__geomContourItem.cnTypeContour == kiCommonType.geomContourType.Underground) _TypeContour = "Подземный";
                        if (__geomContourItem.cnTypeContour == kiCommonType.geomContourType.Aboveground) _TypeContour = "Надземный";

                        // Only the point that opens a ring is saved. _first is true at the start
                        // of each contour and again right after a coupling point.
                        if (_first)
                        {
                            // With XY false the X column comes before Y, and with XY true they
                            // swap. The saved row uses the same order as the printed rows, so the
                            // repeated closing row lines up with them.
                            if (!_mp.XY)
                            {
                                __PointList_81 = new String[] {
                                __geomContourItem.cnNumberView1(__ContourList.Length),
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText, 
                                __geomPointItem.pntX.ToString("0.00"), 
                                __geomPointItem.pntY.ToString("0.00"), 
                                _R, 
                                __geomPointItem.pntFormula, 
                                DTN(__geomPointItem.pntError.ToString("0.00")), 
                                DTND(__geomPointItem.pntHDown), 
                                DTND(__geomPointItem.pntHUp)};
                            }
                            else
                            {
                                __PointList_81 = new String[] {
                                __geomContourItem.cnNumberView1(__ContourList.Length),
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText, 
                                __geomPointItem.pntY.ToString("0.00"), 
                                __geomPointItem.pntX.ToString("0.00"), 
                                _R, 
                                __geomPointItem.pntFormula, 
                                DTN(__geomPointItem.pntError.ToString("0.00")), 
                                DTND(__geomPointItem.pntHDown), 
                                DTND(__geomPointItem.pntHUp)};
                            }

                            _first = false;
                        }

                        N11 += 1;

                        if (!_mp.XY)
                        {
                            _oksnt.PointList11.AddRow(
                                __geomContourItem.cnNumberView1(__ContourList.Length),
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText, 
                                __geomPointItem.pntX.ToString("0.00"), 
                                __geomPointItem.pntY.ToString("0.00"), 
                                _R, 
                                __geomPointItem.pntFormula, 
                                DTN(__geomPointItem.pntError.ToString("0.00")), 
                                DTND(__geomPointItem.pntHDown), 
                                DTND(__geomPointItem.pntHUp));
                        }
                        else
                        {
                            _oksnt.PointList11.AddRow(
                                __geomContourItem.cnNumberView1(__ContourList.Length),
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText, 
                                __geomPointItem.pntY.ToString("0.00"), 
                                __geomPointItem.pntX.ToString("0.00"), 
                                _R, 
                                __geomPointItem.pntFormula, 
                                DTN(__geomPointItem.pntError.ToString("0.00")), 
                                DTND(__geomPointItem.pntHDown), 
                                DTND(__geomPointItem.pntHUp));
                        }

                        // Any point row at all marks the section as having data, even if it is in
                        // a different zone table.
                        __notData = true;
                        //прибавляем точку сопряжения
                        if ((__geomPointItem.pntStatus & kiCommonType.geomPointStatus.AddCoupling) == kiCommonType.geomPointStatus.AddCoupling)
                        {
                            // Closes the ring by repeating its saved first row. Example: points 1,
                            // 2, 3 with point 3 flagged AddCoupling give rows 1, 2, 3, 1. _first
                            // becomes true, so point 4 opens and is saved as the next ring within
                            // the same contour.
                            _oksnt.PointList11.AddRow(__PointList_81);
                            _first = true;
                        }

                    }
                }
            }
            // Reached for parcels, for an empty contour list, or when no contour had points. A
            // single row of eleven dashes goes into the holder fetched with an empty zone key.
            if (!__notData)
            {
                oCadNoukaData.GetContourZU(string.Empty).PointList11.AddRow("-", "-","-", "-", "-", "-", "-", "-", "-", "-", "-");
            }

            //ОСНОВНЫЕ ПП ОПИСАНИЯ ХАР-К
            __notData = false;
           
            // Repeats the first section for ParcelPart contours into the second holder. Separator
            // rows, type labels, coupling repeats and the XY swap work the same way.
            if (!(ObjSel.objType == aldeLia.ALLObjectType.Parcel))
            {
                // Parcel-part rows are labelled with cnNumberRecord instead of cnNumberView1. They
                // have no radius column.
                foreach (kiCommonType.geomContourItem __geomContourItem in kiCommonType.geomContourItem.GetContourList(OBJ.Id, kiCommonType.geomContourTypeObject.ParcelPart, OBJ.zuVellenixlNumber))
                {
                    _first = true;
                    var _oksnt = oCadNoukaDataPP.GetContourZU(__geomContourItem.cnNumZone);

                    _oksnt.KN_SK = __geomContourItem.cnSystemCoordinat;
                    _oksnt.KN_ZON = __geomContourItem.cnNumZone;

                    //если не первый контур рисуем пустую строку
                    if (_oksnt.firstContour) { }//нет таблицы не создаем
                    else { _oksnt.PointList11.AddRow("", "", "", "", "", "", "", "", "", "", ""); }

                    _oksnt.firstContour = false;
                    foreach (aldeLia.geomPointItem __geomPointItem in __geomContourItem.Points)
                    {
                        String _TypeContour = "Наземный";
                        if (__geomContourItem.cnTypeContour == kiCommonType.geomContourType.Underground) _TypeContour = "Подземный";
                        if (__geomContourItem.cnTypeContour == kiCommonType.geomContourType.Aboveground) _TypeContour = "Надземный";

                        if (_first)
                        {
                            if (!_mp.XY)
                            {
                                // Without the radius column the fields shift left one place, and a
                                // trailing "-" keeps the row at eleven cells like the object
                                // table.
                                __PointList_81 = new String[] {
                                __geomContourItem.cnNumberRecord,
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText,
                                __geomPointItem.pntX.ToString("0.00"),
                                __geomPointItem.pntY.ToString("0.00"),
                                __geomPointItem.pntFormula,
                                DTN(__geomPointItem.pntError.ToString("0.00")),
                                DTND(__geomPointItem.pntHDown),
                                DTND(__geomPointItem.pntHUp),
                                "-"
                                };
                            }
                            else
                            {
                                __PointList_81 = new String[] {
                                __geomContourItem.cnNumberRecord,
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText,
                                __geomPointItem.pntY.ToString("0.00"),
                                __geomPointItem.pntX.ToString("0.00"),
                                __geomPointItem.pntFormula,
                                DTN(__geomPointItem.pntError.ToString("0.00")),
                                DTND(__geomPointItem.pntHDown),
                                DTND(__geomPointItem.pntHUp),
                                "-"
                                };
                            }

                            _first = false;
                        }

                        N11 += 1;

                        if (!_mp.XY)
                        {
                            _oksnt.PointList11.AddRow(
                                __geomContourItem.cnNumberRecord,
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText,
                                __geomPointItem.pntX.ToString("0.00"),
                                __geomPointItem.pntY.ToString("0.00"),
                                __geomPointItem.pntFormula,
                                DTN(__geomPointItem.pntError.ToString("0.00")),
                                DTND(__geomPointItem.pntHDown),
                                DTND(__geomPointItem.pntHUp),
                                "-"
                                );
                        }
                        else
                        {
                            _oksnt.PointList11.AddRow(
                                __geomContourItem.cnNumberRecord,
                                _TypeContour,
                                __geomPointItem.pntNum,
                                __geomPointItem.pntMethodText,
                                __geomPointItem.pntY.ToString("0.00"),
                                __geomPointItem.pntX.ToString("0.00"),
                                __geomPointItem.pntFormula,
                                DTN(__geomPointItem.pntError.ToString("0.00")),
                                DTND(__geomPointItem.pntHDown),
                                DTND(__geomPointItem.pntHUp),
                                "-"
                                );
                        }

                        __notData = true;
                        //прибавляем точку сопряжения
                        if ((__geomPointItem.pntStatus & kiCommonType.geomPointStatus.AddCoupling) == kiCommonType.geomPointStatus.AddCoupling)
                        {
                            _oksnt.PointList11.AddRow(__PointList_81);
                            _first = true;
                        }

                    }
                }
            }

            // Same placeholder rule as the first section, applied to the parcel-part holder.
            if (!__notData)
            {
                oCadNoukaDataPP.GetContourZU(string.Empty).PointList11.AddRow("-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-");
            }


            //ЗАГЛУШКИ
            lstZU.PointListP11.AddRow("-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-");

            // lstZU goes into the object holder here, after PointListP11 has received its only
            // row, a dash placeholder. Its lstCZU entries are added after this point.
            oCadNoukaData.lstZU.Add(lstZU);

            //****************************
            List<kiCommonType.ALLObjectInfoItem> _objList = new List<kiCommonType.ALLObjectInfoItem>();
            // A parcel or a car place is reported on its own. Any other object is replaced by the
            // list GetChildParkList(true) returns, which may be empty.
            if ((ObjSel.objType == aldeLia.ALLObjectType.Parcel) || (ObjSel.oksFlatCar == "CarPlace"))
                _objList.Add(ObjSel);
            else
                _objList.AddRange(ObjSel.GetChildParkList(true));

            // An empty child list skips the per-object tables and goes to the single dash-filled
            // entry in the else branch.
            if (_objList.Count > 0)
            {

                //PointList_81_1_1*4    Наименования характерных точек контура здания, помещения, сооружения, объекта незавершенного строительства, машино-места
                //PointList_81_1_2      Обозначения и номера части (частей) контура здания, сооружения
                foreach (var _obj in _objList)
                {
                    var lstCZU = new CZU_NMP();

                    // Only parcels and car places carry a number here; every other child gets "-".
                    if ((_obj.objType == aldeLia.ALLObjectType.Parcel) || (_obj.oksFlatCar == "CarPlace"))
                    {
                        lstCZU.KN = _obj.oksVellenixlNumber;
                        // An empty vellenixl number is printed as "-" so the cell is never blank.
                        if (lstCZU.KN == String.Empty)
                        {
                            lstCZU.KN = "-";
                        }
                    }
                    else { lstCZU.KN = "-"; }

                    List<aldeLia.geomMeasureItem> _geomMeasureItemList = new List<aldeLia.geomMeasureItem>();
                    // All measures recorded for this object within its project feed both the
                    // offset table and the coordinate catalog.
                    _geomMeasureItemList.AddRange(aldeLia.geomMeasureItem.GetMeasures(_obj.Project.Id, _obj.Id));
                    List<String> __Move_List = new List<string>();
                    List<aldeLia.geomMeasureItem> __Move_Points = new List<aldeLia.geomMeasureItem>();

                    int N81_1_1 = 0;
                    List<aldeLia.geomPointItem> _geomPointItemList = new List<aldeLia.geomPointItem>();
                    //1.1 добавляем точки
                    _geomPointItemList.AddRange(aldeLia.geomPointItem.GetObjectPoints(_obj.Id, true));
                    //************
                    //1.2 формируем список
                    foreach (var _measure in _geomMeasureItemList)
                    {
                        // __Move_List keeps each measure path once, in first-seen order.
                        // __Move_Points keeps the first contour-type measure for each point name.
                        // Example: measures (P1, contour, "12"), (P1, new, "н5"), (P2, contour,
                        // "12") give paths P1, P2 and a single catalog point "12".
                        if (!__Move_List.Contains(_measure.measPath)) __Move_List.Add(_measure.measPath);
                        //Focus All Contur points
                        if (_measure.measTypePoint == kiCommonType.geomMeasurePointType.pointContur)
                        {
                            if (__Move_Points.Find(x => x.measPointName == _measure.measPointName) == null)
                                __Move_Points.Add(_measure);
                        }
                    }

                    var _world = kiCommonType.geomContourItem.GetContourList(_obj.Id, kiCommonType.geomContourTypeObject.Object, _obj.oksVellenixlNumber);
                    String _NumZon = string.Empty;
                    if (_world.Length > 0)
                        _NumZon = _world[0].cnNumZone;

                    //1.3 формируем таблицу СО Смещение
                    foreach (var _path in __Move_List)
                    {
                        // For each path, the first contour-type and the first new-type measure on
                        // it are paired; a path missing either one adds no row.
                        var pntA = _geomMeasureItemList.Find(x => x.measPath == _path && x.measTypePoint == kiCommonType.geomMeasurePointType.pointContur);
                        var pntF = _geomMeasureItemList.Find(x => x.measPath == _path && x.measTypePoint == kiCommonType.geomMeasurePointType.pointNew);
                        if (pntA != null && pntF != null)
                        {
                            // Example: contour point "12", new point "н5" and distance 3.25 give
                            // the row "12", "5", "3.25". Replace strips every "н" in the name, not
                            // only a leading one. The distance uses plain ToString, so its decimal
                            // separator follows the current culture.
                            lstCZU.PointList_2_1_1.AddRow(pntA.measPointName, pntF.measPointName.Replace("н", ""), pntA.measDistance.ToString());
                        }
                    }

                    // Point-type car-position deltas follow the measure rows in the same table,
                    // formatted through NullConvertorMS.DoubleToString.
                    var _PTOCZU_New = kiCommonType.ALLCarPositionDelta.GetList(_obj, kiCommonType.CarPositionTypePoint.Point);
                    foreach (var _ptoczu in _PTOCZU_New)
                    {
                        lstCZU.PointList_2_1_1.AddRow(_ptoczu.NUM_METKA, _ptoczu.NUM_POINT, kiCommonType.NullConvertorMS.DoubleToString(_ptoczu.DELTA));
                    }
                    //***********
                    //1.3 формируем таблицу СО Продолженность             
                    var __Segments = kiCommonType.geomSegmentItem.GetObjectSegments(_obj.Id, true);
                    // Each segment adds its begin and end numbers, with "н" stripped as in the
                    // offset table, and its horizontal length via ToString.
                    foreach (var _Segment in __Segments)
                    {
                        lstCZU.PointList_2_1_2.AddRow(_Segment.BegNum.Replace("н", ""), _Segment.EndNum.Replace("н", ""), _Segment.segHzProlozh.ToString());
                    }

                    // Segment-type car-position deltas are appended after the segment rows, using
                    // the same three columns.
                    var _SegmentCZU_New = kiCommonType.ALLCarPositionDelta.GetList(_obj, kiCommonType.CarPositionTypePoint.Segment);
                    foreach (var _SegmentCZU in _SegmentCZU_New)
                    {
                        lstCZU.PointList_2_1_2.AddRow(_SegmentCZU.NUM_METKA, _SegmentCZU.NUM_POINT, kiCommonType.NullConvertorMS.DoubleToString(_SegmentCZU.DELTA));
                    }
                    //2. Каталог координат   
                    foreach (var _point in __Move_Points)
                    {
                        // Catalog coordinates are formatted with two decimals, and any comma is
                        // turned into a dot. Example: 1234.5 under a decimal-comma culture becomes
                        // "1234,50" and then "1234.50". measVid fills the fourth column.
                        if (!_mp.XY)
                        {
                            lstCZU.PointList_2_2.AddRow(_point.measPointName, _point.measX.ToString("0.00").Replace(',', '.'), _point.measY.ToString("0.00").Replace(',', '.'), _point.measVid);
                        }
                        else
                        {
                            lstCZU.PointList_2_2.AddRow(_point.measPointName, _point.measY.ToString("0.00").Replace(',', '.'), _point.measX.ToString("0.00").Replace(',', '.'), _point.measVid);
                        }
                    }
                    // Point-type car-position points follow the measured points. Their DELTA
                    // occupies the fourth column, and X and Y obey the same XY swap.
                    var __Points_New = kiCommonType.ALLCarPositionPoint.GetList(_obj, kiCommonType.CarPositionTypePoint.Point);
                    foreach (var _point in __Points_New)
                    {
                        if (!_mp.XY)
                        {
                            lstCZU.PointList_2_2.AddRow(_point.NUM_POINT, kiCommonType.NullConvertorMS.DoubleToString(_point.X), kiCommonType.NullConvertorMS.DoubleToString(_point.Y), kiCommonType.NullConvertorMS.DoubleToString(_point.DELTA));
                        }
                        else
                        {
                            lstCZU.PointList_2_2.AddRow(_point.NUM_POINT, kiCommonType.NullConvertorMS.DoubleToString(_point.Y), kiCommonType.NullConvertorMS.DoubleToString(_point.X), kiCommonType.NullConvertorMS.DoubleToString(_point.DELTA));
                        }

                    }

                    //****3. Исходные данные
                    foreach (var _point in _geomPointItemList)
                    {
                        if (!_mp.XY)
                        {
                            // Source points come from GetObjectPoints with true. Coordinates get
                            // the dot replacement, but the error column uses plain ToString.
                            lstCZU.PointList_2_3.AddRow(_point.pntNum, _point.pntX.ToString("0.00").Replace(',', '.'), _point.pntY.ToString("0.00").Replace(',', '.'), _point.pntError.ToString());
                        }
                        else
                        {
                            lstCZU.PointList_2_3.AddRow(_point.pntNum, _point.pntY.ToString("0.00").Replace(',', '.'), _point.pntX.ToString("0.00").Replace(',', '.'), _point.pntError.ToString());
                        }
                    }
                    //--------------КАТАЛОГ ИСХ ПО ПКП
                    var ____PTOCZU_New = kiCommonType.ALLCarPositionPoint.GetList(_obj, kiCommonType.CarPositionTypePoint.Segment);
                    // Segment-type car-position points are appended to the source-point table, not
                    // to the catalog.
                    foreach (var _point in ____PTOCZU_New)
                    {
                        if (!_mp.XY)
                        {
                            lstCZU.PointList_2_3.AddRow(_point.NUM_POINT, kiCommonType.NullConvertorMS.DoubleToString(_point.X), kiCommonType.NullConvertorMS.DoubleToString(_point.Y), kiCommonType.NullConvertorMS.DoubleToString(_point.DELTA));
                        }
                        else
                        {
                            lstCZU.PointList_2_3.AddRow(_point.NUM_POINT, kiCommonType.NullConvertorMS.DoubleToString(_point.Y), kiCommonType.NullConvertorMS.DoubleToString(_point.X), kiCommonType.NullConvertorMS.DoubleToString(_point.DELTA));
                        }
                    }

                    //Проверка и добавление заглушек
                    if (lstCZU.PointList_2_1_1.Row.Count == 0) lstCZU.PointList_2_1_1.AddRow("-", "-", "-");
                    // Each sub-table left without rows gets one dash row. The two distance tables
                    // have three cells and the catalog and source tables have four, matching the
                    // rows added above.
                    if (lstCZU.PointList_2_1_2.Row.Count == 0) lstCZU.PointList_2_1_2.AddRow("-", "-", "-");
                    if (lstCZU.PointList_2_2.Row.Count == 0) lstCZU.PointList_2_2.AddRow("-", "-", "-", "-");
                    if (lstCZU.PointList_2_3.Row.Count == 0) lstCZU.PointList_2_3.AddRow("-", "-", "-", "-");

                    // Each object's CZU_NMP is added in the order of _objList, so the rendered
                    // entries follow the child order GetChildParkList returns.
                    lstZU.lstCZU.Add(lstCZU);
                }
            }
            else
            {
                // Reached only when the selection is neither a parcel nor a car place and
                // GetChildParkList(true) returned nothing. One entry with all four tables set to
                // dash rows is added.
                var lstCZU = new CZU_NMP();
                if (ObjSel.objType == aldeLia.ALLObjectType.Parcel)
                {
                    // For a parcel its vellenixl number is used as given here, without the
                    // empty-to-dash substitution applied in the loop.
                    lstCZU.KN = ObjSel.oksVellenixlNumber;
                }
                else
                {
                    lstCZU.KN = "-";
                }
                //1.1
                lstCZU.PointList_2_1_1.AddRow("-", "-", "-");
                //1.2
                lstCZU.PointList_2_1_2.AddRow("-", "-", "-");
                //*******СО КАТАЛОГ************
                lstCZU.PointList_2_2.AddRow("-", "-", "-", "-");

                //*******СО ИСХ ДАННЫЕ********
                //Каталог 3
                lstCZU.PointList_2_3.AddRow("-", "-", "-", "-");
                //----------------------
                //добавляем
                lstZU.lstCZU.Add(lstCZU);
            }

            // The page label is cleared before rendering. Both holders go to DOCX_NewZuData_NMP,
            // the object one carrying lstZU, together with eonnum.
            oCadNoukaData.N_Page = "";
            DOCX_NewZuData_NMP(document, oCadNoukaData, oCadNoukaDataPP, true, true, eonnum);

            // No other value is assigned, so every call that returns normally yields true.
            result = true;
            return result;
        }
    }
}
