/*
 * Writes the EnSpa1 contours of an object whose location changed, giving each point both its
 * previous and its new coordinates. The constructor loads the object's location contours and those
 * of the object found by its zuVellenixlNumber, flags each contour by matching cnNumberRecord,
 * then emits one contour per own contour through AddChgContour. AddChgContour groups points into
 * spatial elements and closes each ring by repeating its first ordinate. Doc must be assigned
 * before AddChgContour runs, because every element is created through it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using kiCommonType;
using aldeLia;

namespace xmlKP_v7 {
    /// <summary>
    /// Контуры местоположения объекта с прежними и новыми координатами
    /// </summary>
    public class eBoundContoursLocationChangeV1 : BaseXML {
        /// <summary>
        /// Returns "-" for null or empty input and any other string unchanged, including
        /// whitespace.
        /// </summary>
        public string PB(string value) {
            if (value == null)
                return "-";

            if (value == string.Empty)
                return "-";

            return value;
        }

        /// <summary>
        /// Appends number_pp, definition from cnNumberRecord and entity_spatial, with sk_code from
        /// cnNumZone, to parent. When changeXY is true, x and y are swapped in both old and new
        /// ordinates.
        /// </summary>
        public void AddChgContour(System.Xml.XmlNode parent, int _ncontour, geomContourItem contour, bool changeXY) {
            System.Xml.XmlNode node1 = Doc.CreateElement("EnSpa1", "number_pp", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            node1.InnerText = _ncontour.ToString();
            parent.AppendChild(node1);

            System.Xml.XmlNode node2 = Doc.CreateElement("EnSpa1", "definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            node2.InnerText = contour.cnNumberRecord.ToString();
            parent.AppendChild(node2);

            XmlNode node3 = Doc.CreateElement("EnSpa1", "entity_spatial", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            XmlNode node31 = Doc.CreateElement("EnSpa1", "sk_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            node31.InnerText = contour.cnNumZone.ToString();
            node3.AppendChild(node31);

            // все точки
            System.Xml.XmlNode node33 = Doc.CreateElement("EnSpa1", "spatials_elements", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            // Numbers ordinates within one spatial element from 1, and restarts for each ring
            // closed below.
            int _nord = 1;

            // эл контура
            System.Xml.XmlNode node33_1 = Doc.CreateElement("EnSpa1", "spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            // The first element's type_unit is "01", or "02" for a Polyline contour. Elements
            // started after a ring closes are always "01", which only happens for Contour.
            XmlNode node331_11 = Doc.CreateElement("EnSpa1", "type_unit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_11.InnerText = "01"; if (contour.cnVidContour == geomContourVid.Polyline) node331_11.InnerText = "02";
            node33_1.AppendChild(node331_11);

            // все точки 
            XmlNode node33_2 = Doc.CreateElement("EnSpa1", "ordinates", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            // Each point yields one ordinate holding an optional old_ordinate and an always
            // present new_ordinate.
            foreach (geomPointItem gpt in contour.Points)
            {
                // одна точка
                XmlNode node33_11 = Doc.CreateElement("EnSpa1", "ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                /// GEO координаты
                if (gpt.pntNumView[0] != 1085 || gpt.pntUtPointId > 0)
                {
                    // old_ordinate is written unless the first pntNumView entry is 1085 and
                    // pntUtPointId is zero or less.
                    XmlNode node33_12 = Doc.CreateElement("EnSpa1", "old_ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode node331_121 = Doc.CreateElement("EnSpa1", "x", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode node331_122 = Doc.CreateElement("EnSpa1", "y", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    
                    if (changeXY)
                    {
                        // ToString follows the current culture, and the Replace turns a comma
                        // decimal separator into a point, so 123,45 becomes "123.45".
                        node331_121.InnerText = gpt.OldY.ToString().Replace(',', '.');
                        node331_122.InnerText = gpt.OldX.ToString().Replace(',', '.');
                    }
                    else
                    {
                        node331_121.InnerText = gpt.OldX.ToString().Replace(',', '.');
                        node331_122.InnerText = gpt.OldY.ToString().Replace(',', '.');
                    }

                    node33_12.AppendChild(node331_121);
                    node33_12.AppendChild(node331_122);
                    // Old and new ordinates share the same _nord, so both halves of a point carry
                    // the same ord_nmb.
                    XmlNode node331_123 = Doc.CreateElement("EnSpa1", "ord_nmb", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_123.InnerText = _nord.ToString();
                    node33_12.AppendChild(node331_123);
                    XmlNode node331_124 = Doc.CreateElement("EnSpa1", "num_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_124.InnerText = gpt.OldNum;
                    node33_12.AppendChild(node331_124);
                    // Two decimals are fixed, so an error of 0.1 is written as "0.10".
                    XmlNode node331_125 = Doc.CreateElement("EnSpa1", "delta_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_125.InnerText = gpt.OldError.ToString("0.00").Replace(',', '.');
                    node33_12.AppendChild(node331_125);
                    node33_11.AppendChild(node33_12);
                }
                /// MKA Координаты
                {
                    // The new ordinate also carries geopoint_zacrep from pntKindText and
                    // geopoint_opred from pntMethod, which the old one lacks.
                    XmlNode node33_12 = Doc.CreateElement("EnSpa1", "new_ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode node331_121 = Doc.CreateElement("EnSpa1", "x", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode node331_122 = Doc.CreateElement("EnSpa1", "y", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    if (changeXY)
                    {
                        node331_121.InnerText = gpt.pntY.ToString().Replace(',', '.');
                        node331_122.InnerText = gpt.pntX.ToString().Replace(',', '.');
                    }
                    else
                    {
                        node331_121.InnerText = gpt.pntX.ToString().Replace(',', '.');
                        node331_122.InnerText = gpt.pntY.ToString().Replace(',', '.');
                    }
                    node33_12.AppendChild(node331_121);
                    node33_12.AppendChild(node331_122);
                    XmlNode node331_123 = Doc.CreateElement("EnSpa1", "ord_nmb", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_123.InnerText = _nord.ToString();
                    node33_12.AppendChild(node331_123);
                    XmlNode node331_124 = Doc.CreateElement("EnSpa1", "num_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_124.InnerText = gpt.pntNum;
                    node33_12.AppendChild(node331_124);
                    XmlNode node331_125 = Doc.CreateElement("EnSpa1", "geopoint_zacrep", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_125.InnerText = gpt.pntKindText;
                    node33_12.AppendChild(node331_125);
                    XmlNode node331_126 = Doc.CreateElement("EnSpa1", "geopoint_opred", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_126.InnerText = gpt.pntMethod;
                    node33_12.AppendChild(node331_126);
                    XmlNode node331_127 = Doc.CreateElement("EnSpa1", "delta_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_127.InnerText = gpt.pntError.ToString("0.00").Replace(',', '.');
                    node33_12.AppendChild(node331_127);
                    node33_11.AppendChild(node33_12);
                }
                _nord++;

                node33_2.AppendChild(node33_11);

                // In a Contour, a point whose pntStatus has its lowest bit set ends the current
                // ring. For points A, B, C with C flagged, the ordinates become A(1), B(2), C(3),
                // then a copy of A that keeps ord_nmb 1. Polyline points never split here.
                if (((int)gpt.pntStatus & 1) == 1 && contour.cnVidContour == geomContourVid.Contour)
                {
                    // FirstChild is the current ring's first ordinate, because node33_2 is
                    // replaced with a fresh ordinates node after each close. Clone copies the
                    // ordinate together with its children.
                    XmlNode oNode = node33_2.FirstChild.Clone();
                    node33_2.AppendChild(oNode);

                    node33_1.AppendChild(node33_2);
                    node33.AppendChild(node33_1);

                    // Starts the next ring with numbering from 1 and a new spatial_element of type
                    // "01".
                    _nord = 1;
                    node33_1 = Doc.CreateElement("EnSpa1", "spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    node331_11 = Doc.CreateElement("EnSpa1", "type_unit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1"); node331_11.InnerText = "01";
                    node33_1.AppendChild(node331_11);

                    node33_2 = Doc.CreateElement("EnSpa1", "ordinates", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                }
            };
            // A Polyline goes out here as a single spatial element with all its points. For
            // Contour, ordinates reach the output only through the ring-closing branch above.
            if (contour.cnVidContour == geomContourVid.Polyline)
            {
                node33_1.AppendChild(node33_2);
                node33.AppendChild(node33_1);
            }
            node3.AppendChild(node33);

            parent.AppendChild(node3);
        }

        /// <summary>
        /// Writes a contours node for every location contour of the object, numbered from 1 in list
        /// order, and first flags each contour against the parent object with the same vellenixl
        /// number.
        /// </summary>
        public eBoundContoursLocationChangeV1(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY) {
            
            /// Список всех контуров
            List<geomContourItem> lcnts = new List<geomContourItem>();
            // Loads the object's own location contours, keyed by its Id and zuVellenixlNumber.
            lcnts.AddRange(geomContourItem.GetContourList(obj.Id, geomContourTypeObject.МестоРасположенияОбъекта, obj.zuVellenixlNumber));

            /// Список всех контуров родителя
            List<geomContourItem> lcntsdata = new List<geomContourItem>();
            // Finds the object whose cadastral number equals obj.zuVellenixlNumber. If none is
            // found, lcntsdata stays empty and every own contour is flagged as new.
            ALLObjectInfoItem pboi = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            if (pboi != null)
            {
                lcntsdata.AddRange(geomContourItem.GetContourList(pboi.Id, geomContourTypeObject.МестоРасположенияОбъекта, pboi.zuVellenixlNumber));
            }

            /// Смотрим изменения
            {
                foreach (geomContourItem cnt in lcnts)
                {
                    // Contours match by cnNumberRecord only. An own contour found in the other
                    // list gets isChgContour, otherwise isNewContour.
                    geomContourItem cntf = lcntsdata.Find(x => x.cnNumberRecord == cnt.cnNumberRecord);
                    if (cntf != null) cnt.isChgContour = true;
                    else cnt.isNewContour = true;
                }
                foreach (geomContourItem cnt in lcntsdata)
                {
                    geomContourItem cntf = lcnts.Find(x => x.cnNumberRecord == cnt.cnNumberRecord);
                    // Contours present only in the other list get isDltContour. Only lcnts is
                    // written below, so these receive no XML here.
                    if (cntf == null) cnt.isDltContour = true;
                }
            }

            // Doc is assigned here, after the flags are set and before AddChgContour, which needs
            // it.
            Doc = doc;
            XmlNode node1 = Doc.CreateElement("EnSpa1", "contours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            int _ncontour = 0;
            foreach (geomContourItem cnt in lcnts)
            {
                _ncontour++;
                XmlNode node2 = Doc.CreateElement("EnSpa1", "contour", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                // Each contour element is filled by AddChgContour with its running number and the
                // shared changeXY choice.
                AddChgContour(node2, _ncontour, cnt, changeXY);
                node1.AppendChild(node2);
            }
            // The finished contours element goes under the caller's parent node.
            parent.AppendChild(node1);
        }

    }
}
