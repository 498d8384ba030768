/*
 * Builds a SpecificLocation XML element for one object from its stored boundary-mark measurements,
 * segment lengths, characteristic points and stored mark/basis position offsets, and attaches it
 * to the given parent node. The constructor first loads the measurements and collects their
 * distinct paths and their distinct reference marks. It then emits four groups in a fixed order:
 * mark-to-point distances, point-to-point lengths, mark coordinates and boundary-point
 * coordinates. The two distance groups are always added to the element. The two coordinate groups
 * are added only when they received at least one entry. The whole element reaches the parent only
 * if some group produced an entry; the changeXY flag swaps the X and Y values in every coordinate
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP7
{
    /// <summary>
    /// Пункты межевых знаков и смежные закрепляющие точки (описание местоположения)
    /// </summary>
    public class eSpecificLocation : BaseXML
    {
        /// <summary>
        /// Создает Пункты межевых знаков и смежные закрепляющие точки (описание местоположения)
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="parent">Родительский узел</param>
        /// <param name="obj">Объект</param>
        /// <param name="changeXY">Поменять X и Y местами</param>
        public eSpecificLocation(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
            : base()
        {

            // Node is assigned even when nothing is filled, so a caller can still read it although
            // it was never attached to the parent.
            this.Doc = doc;
            Node = Doc.CreateElement("SpecificLocation");

            // Set by every loop that emits an entry; the final check uses it to decide whether the
            // element is attached at all.
            bool isFill = false;

            //координаты межевых знаков
            List<geomMeasureItem> measures = new List<geomMeasureItem>();
            // Every later measurement lookup works on this one list, which is loaded once per
            // object.
            measures.AddRange(geomMeasureItem.GetMeasures(obj.Project.Id, obj.Id));

            // paths keeps each distinct measPath in first-seen order; refAllMarks keeps one
            // reference-mark measurement per point name.
            List<string> paths = new List<string>();  //отдельно обрабатываем каждый путь по линии
            List<geomMeasureItem> refAllMarks = new List<geomMeasureItem>();   //помечанные межевые знаки

            //характерные точки объекта
            List<geomPointItem> points = new List<geomPointItem>();
            points.AddRange(geomPointItem.GetObjectPoints(obj.Id, true));

            // A single pass fills both lists. For example, measurements on paths A, A, B give
            // paths [A, B].
            foreach (geomMeasureItem gmi in measures)
            {
                if (!paths.Contains(gmi.measPath))
                    paths.Add(gmi.measPath);

                if (gmi.measTypePoint == geomMeasurePointType.pointMetkaRefer)
                {
                    // Deduplicates by measPointName and keeps the first occurrence. A mark seen on
                    // two paths therefore gets only one coordinate entry further down.
                    if (refAllMarks.Find(x => x.measPointName == gmi.measPointName) == null)
                        refAllMarks.Add(gmi);
                }
            }

            // The coordinate-system code defaults to the object's own zone code and is replaced by
            // the zone number of the first contour when any contour exists. Both coordinate groups
            // carry it as CsCode.
            var contourList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.contObject, obj.oksVellenixlNumber);
            string csCode = obj.oksKeyCodeZON;
            if (contourList.Length > 0)
                csCode = contourList[0].cnNumZone;

            #region Расстояния до точек согласования
            // This container is appended later even when it has no children.
            XmlNode distMarkNode = Doc.CreateElement("SpecificMarkDistances");

            foreach (string path in paths)
            {
                // Only the first reference mark and the first on-line point of each path are
                // paired. Any further measurements of those types on the same path are ignored
                // here.
                geomMeasureItem mark = measures.Find(x => x.measPath == path && x.measTypePoint == geomMeasurePointType.pointMetkaRefer);  //уголок
                geomMeasureItem segm = measures.Find(x => x.measPath == path && x.measTypePoint == geomMeasurePointType.poinOnLine);      //точка на участке

                // A path that lacks either a reference mark or an on-line point produces no
                // distance entry.
                if (mark != null && segm != null)
                {
                    isFill = true;
                    XmlNode specMarkDistNode = Doc.CreateElement("SpecificMarkDistance");

                    //SpecificMarkDistance
                    //NumberMark (номер метки)
                    XmlNode numbMark = Doc.CreateElement("NumberMark");
                    numbMark.InnerText = mark.measPointName;

                    //NumberPoint (номер точки)
                    XmlNode numPoint = Doc.CreateElement("NumberPoint");
                    // Every "н" in the name is removed, so a point named "н12" is written as "12".
                    // The segment endpoints below are handled the same way.
                    numPoint.InnerText = segm.measPointName.Replace("н", "");

                    //Distance (расстояние)
                    XmlNode dist = Doc.CreateElement("Distance");
                    // The distance uses default ToString with no format, and like the coordinates
                    // below its decimal separator is swapped to a point.
                    dist.InnerText = mark.measDistance.ToString().Replace(',', '.');


                    specMarkDistNode.AppendChild(numbMark);
                    specMarkDistNode.AppendChild(numPoint);
                    specMarkDistNode.AppendChild(dist);

                    distMarkNode.AppendChild(specMarkDistNode);
                }
            }


            #region расстояния смещения до пунктов опорной сети
            // Stored offsets of the Metka type add more mark distance entries after the measured
            // ones. Their mark and point numbers are written as stored, with no "н" removal.
            foreach (var posDelta in ALLCarPositionDelta.GetList(obj, CarPositionTypePoint.Metka))
            {
                isFill = true;
                XmlNode specMarkDistNode = Doc.CreateElement("SpecificMarkDistance");

                //SpecificMarkDistance
                //NumberMark (номер метки)
                XmlNode numbMark = Doc.CreateElement("NumberMark");
                numbMark.InnerText = posDelta.NUM_METKA;

                //NumberPoint (номер точки)
                XmlNode numPoint = Doc.CreateElement("NumberPoint");
                numPoint.InnerText = posDelta.NUM_POINT;

                //Distance (расстояние)
                XmlNode dist = Doc.CreateElement("Distance");
                // DELTA goes through culture-dependent ToString with no fixed format. Under a
                // comma-decimal culture, 3,25 becomes "3.25".
                dist.InnerText = posDelta.DELTA.ToString().Replace(',', '.');


                specMarkDistNode.AppendChild(numbMark);
                specMarkDistNode.AppendChild(numPoint);
                specMarkDistNode.AppendChild(dist);

                distMarkNode.AppendChild(specMarkDistNode);
            }
            #endregion

            // The distances container is appended unconditionally. An object with no pairs and no
            // offsets still gets an empty SpecificMarkDistances here, although the whole element
            // may still be dropped at the end.
            Node.AppendChild(distMarkNode);
            #endregion

            #region Длины линий до точек круговой сети или опорной сети
            // Like the mark distances, this container is always appended to Node, even when it is
            // empty.
            XmlNode distPointNode = Doc.CreateElement("CharacterPointDistances");
            // Each segment of the object produces one length entry, running from BegNum to EndNum.
            var segList = geomSegmentItem.GetObjectSegments(obj.Id, true);
            foreach (var seg in segList)
            {
                isFill = true;
                XmlNode characPointDistNode = Doc.CreateElement("CharacterPointDistance");

                //NumberPoint1 (первый номер точки)
                XmlNode numPoint1 = Doc.CreateElement("NumberPoint1");
                numPoint1.InnerText = seg.BegNum.Replace("н", "");

                //NumberPoint2 (второй номер точки)
                XmlNode numPoint2 = Doc.CreateElement("NumberPoint2");
                numPoint2.InnerText = seg.EndNum.Replace("н", "");

                //Distance (расстояние)
                XmlNode dist = Doc.CreateElement("Distance");
                // Segment length is written like the mark distances, with a point.
                dist.InnerText = seg.segHzProlozh.ToString().Replace(',', '.');

                characPointDistNode.AppendChild(numPoint1);
                characPointDistNode.AppendChild(numPoint2);
                characPointDistNode.AppendChild(dist);

                distPointNode.AppendChild(characPointDistNode);
            }

            #region длина смещений до пунктов опорной сети
            // Stored offsets of the Basis type add length entries. Their NUM_METKA is written into
            // NumberPoint1 and their NUM_POINT into NumberPoint2.
            foreach (var posDelta in ALLCarPositionDelta.GetList(obj, CarPositionTypePoint.Basis))
            {
                isFill = true;
                XmlNode characPointDistNode = Doc.CreateElement("CharacterPointDistance");

                //NumberPoint1 (первый номер точки)
                XmlNode numPoint1 = Doc.CreateElement("NumberPoint1");
                numPoint1.InnerText = posDelta.NUM_METKA;

                //NumberPoint2 (второй номер точки)
                XmlNode numPoint2 = Doc.CreateElement("NumberPoint2");
                numPoint2.InnerText = posDelta.NUM_POINT;

                //Distance (расстояние)
                XmlNode dist = Doc.CreateElement("Distance");
                dist.InnerText = posDelta.DELTA.ToString().Replace(',', '.');

                characPointDistNode.AppendChild(numPoint1);
                characPointDistNode.AppendChild(numPoint2);
                characPointDistNode.AppendChild(dist);

                distPointNode.AppendChild(characPointDistNode);
            }
            #endregion

            Node.AppendChild(distPointNode);
            #endregion

            #region Координаты и разности координат межевых знаков
            // CsCode is the zone code worked out above. The element itself is attached only if at
            // least one mark was written.
            XmlNode markCoord = Doc.CreateElement("SpecificMarksLocation");
            AddAttribute(Doc, markCoord, "CsCode", csCode);

            XmlNode refsMarkNode = Doc.CreateElement("SpecificMarks");
            bool isFillRefsMarks = false;
            foreach (var masurePointRefs in refAllMarks)
            {
                isFillRefsMarks = true;
                isFill = true;
                XmlNode refMarkNode = Doc.CreateElement("SpecificMark");

                // Every mark entry gets the same fixed TypeUnit value.
                AddAttribute(Doc, refMarkNode, "TypeUnit", "Точка", true);
                XmlNode markOrt = Doc.CreateElement("MarkOrdinate");
                // With changeXY true, the stored Y is written as X and the stored X as Y. "0.00"
                // rounds to two decimals, so 1234.567 becomes "1234.57" before any comma is turned
                // into a point.
                if (!changeXY)
                {
                    AddAttribute(Doc, markOrt, "X", masurePointRefs.measX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, markOrt, "Y", masurePointRefs.measY.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, markOrt, "X", masurePointRefs.measY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, markOrt, "Y", masurePointRefs.measX.ToString("0.00").Replace(',', '.'));
                }
                AddAttribute(Doc, markOrt, "Number", masurePointRefs.measPointName);
                // For measured marks, DeltaGeopoint takes the stored measVid text unchanged,
                // unlike the numeric deltas formatted elsewhere.
                AddAttribute(Doc, markOrt, "DeltaGeopoint", masurePointRefs.measVid);
                // Formula goes through a separate helper from the one used for the other
                // attributes, and measSK is passed as its value.
                AddAttributeIfNotEmpty(Doc, markOrt, "Formula", masurePointRefs.measSK);

                refMarkNode.AppendChild(markOrt);

                refsMarkNode.AppendChild(refMarkNode);
            }

            // Stored Metka positions are added to the same SpecificMarks list after the measured
            // reference marks. Their numeric DELTA is formatted with "0.00".
            foreach (var posDelta in ALLCarPositionPoint.GetList(obj, CarPositionTypePoint.Metka))
            {
                isFillRefsMarks = true;
                isFill = true;
                XmlNode refMarkNode = Doc.CreateElement("SpecificMark");

                AddAttribute(Doc, refMarkNode, "TypeUnit", "Точка", true);
                XmlNode markOrt = Doc.CreateElement("MarkOrdinate");
                if (!changeXY)
                {
                    AddAttribute(Doc, markOrt, "X", posDelta.X.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, markOrt, "Y", posDelta.Y.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, markOrt, "X", posDelta.Y.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, markOrt, "Y", posDelta.X.ToString("0.00").Replace(',', '.'));
                }
                AddAttribute(Doc, markOrt, "Number", posDelta.NUM_POINT);
                AddAttribute(Doc, markOrt, "DeltaGeopoint", posDelta.DELTA.ToString("0.00").Replace(',', '.'));

                refMarkNode.AppendChild(markOrt);

                refsMarkNode.AppendChild(refMarkNode);
            }
            // The inner list is always attached to its wrapper. The wrapper reaches Node only when
            // at least one mark came from either source.
            markCoord.AppendChild(refsMarkNode);
            if (isFillRefsMarks)
                Node.AppendChild(markCoord);
            #endregion

            #region Координаты и разности координат характерных точек границ
            // Boundary points use the same CsCode and the same rule of being attached only when
            // filled as the mark coordinates.
            XmlNode flatCoord = Doc.CreateElement("ContoursLocationFlat");
            AddAttribute(Doc, flatCoord, "CsCode", csCode);

            XmlNode charPntCoord = Doc.CreateElement("CharacterPointsFlat");
            bool isFillPoints = false;
            // Characteristic points come first, in the order the loader returned them, and stored
            // Basis positions follow.
            foreach (var point in points)
            {
                isFillPoints = true;
                isFill = true;
                XmlNode charPnt = Doc.CreateElement("CharacterPointFlat");

                AddAttribute(Doc, charPnt, "TypeUnit", "Точка", true);
                XmlNode ort = Doc.CreateElement("PointOrdinate");
                if (!changeXY)
                {
                    AddAttribute(Doc, ort, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, ort, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, ort, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, ort, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                }
                AddAttribute(Doc, ort, "Number", point.pntNum);
                // Point accuracy is rounded to two decimals and has its separator swapped, like the
                // stored positions.
                AddAttribute(Doc, ort, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'));
                // The point's formula is passed through the same separate helper that the marks
                // used for Formula.
                AddAttributeIfNotEmpty(Doc, ort, "Formula", point.pntFormula);

                charPnt.AppendChild(ort);

                charPntCoord.AppendChild(charPnt);
            }

            // Basis-type stored positions are written as extra characteristic points, with their
            // offset used as DeltaGeopoint.
            foreach (var posDelta in ALLCarPositionPoint.GetList(obj, CarPositionTypePoint.Basis))
            {
                isFillPoints = true;
                isFill = true;
                XmlNode charPnt = Doc.CreateElement("CharacterPointFlat");

                AddAttribute(Doc, charPnt, "TypeUnit", "Точка", true);
                XmlNode ort = Doc.CreateElement("PointOrdinate");
                if (!changeXY)
                {
                    AddAttribute(Doc, ort, "X", posDelta.X.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, ort, "Y", posDelta.Y.ToString("0.00").Replace(',', '.'));
                }
                else
                {
                    AddAttribute(Doc, ort, "X", posDelta.Y.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, ort, "Y", posDelta.X.ToString("0.00").Replace(',', '.'));
                }
                AddAttribute(Doc, ort, "Number", posDelta.NUM_POINT);
                AddAttribute(Doc, ort, "DeltaGeopoint", posDelta.DELTA.ToString("0.00").Replace(',', '.'));

                charPnt.AppendChild(ort);
                charPntCoord.AppendChild(charPnt);
            }
            // If the object has no characteristic points and no Basis positions,
            // ContoursLocationFlat is built but never attached.
            flatCoord.AppendChild(charPntCoord);
            if (isFillPoints)
                Node.AppendChild(flatCoord);
            #endregion

            // The element is attached only if at least one distance, length, mark or point entry
            // was written. Otherwise the parent is left unchanged.
            if (isFill)
                parent.AppendChild(Node);
        }
    }
}
