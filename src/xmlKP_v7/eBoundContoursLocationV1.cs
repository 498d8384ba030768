/*
 * Writes the geometry of a land object into XML as two sibling sections under a parent node that
 * the caller supplies. The first is a contours element listing each contour with its spatial
 * elements and ordinates. The second is a borders element listing each segment. The constructor
 * fetches the contour list once and walks it twice: first over each contour's Points, then over
 * its Segments. Point and segment status flags decide where one spatial element ends and the next
 * begins. In borders, the numbers for spatial element and point come from separate counters in the
 * second pass; they are not read back from the contours section.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKP_v7
{

    public class eBoundContoursLocationV1 : BaseXML
    {
        /// <summary>
        /// Returns "-" for a null or empty string and the value itself otherwise, so every border
        /// definition gets non-empty text.
        /// </summary>
        public string PB(string value)
        {
            if (value == null) return "-";
            else if (value == string.Empty) return "-";
            else return value;
        }

        public eBoundContoursLocationV1(XmlDocument doc,XmlNode parent, ALLObjectInfoItem obj,bool changeXY)
        {
            // The same array feeds both passes, so contour numbers in both sections follow the
            // array order, starting at 1.
            geomContourItem[] mas = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ZUGroup, obj.zuVellenixlNumber);

          
            // Doc must be set before any element is created. Every CreateElement below goes
            // through it, so it has to be the document that owns parent.
            Doc = doc;

            XmlNode nodeF = Doc.CreateElement("EnSpa1", "contours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            int numb = 0;
            foreach (geomContourItem t in mas)
            {
                numb += 1;
                XmlNode nodeRec = Doc.CreateElement("EnSpa1", "contour", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                XmlNode nodeRecN = Doc.CreateElement("EnSpa1", "number_pp", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                nodeRecN.InnerText = numb.ToString();
                nodeRec.AppendChild(nodeRecN);

                XmlNode nodeRecD = Doc.CreateElement("EnSpa1", "definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                nodeRecD.InnerText = t.cnNumberRecord.ToString();
                nodeRec.AppendChild(nodeRecD);

                XmlNode node_Entity = Doc.CreateElement("EnSpa1", "entity_spatial", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                XmlNode nodeSk = Doc.CreateElement("EnSpa1", "sk_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                nodeSk.InnerText = t.cnNumZone.ToString();
                node_Entity.AppendChild(nodeSk);



                XmlNode nodePoints = Doc.CreateElement("EnSpa1", "spatials_elements", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                // numPoint is the ord_nmb counter within the current spatial element. It restarts
                // at 1 whenever an outline ring is closed.
                int numPoint = 1;

                XmlNode nodeUnit = Doc.CreateElement("EnSpa1", "spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                XmlNode nodeUnyt_type = Doc.CreateElement("EnSpa1", "type_unit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                // Each contour starts with one open spatial element of type "01", which becomes
                // "02" when the contour is a hole.
                nodeUnyt_type.InnerText = "01";
                if (t.cnVidContour == geomContourVid.Hole) nodeUnyt_type.InnerText = "02";
                nodeUnit.AppendChild(nodeUnyt_type);

                XmlNode nodeOrds = Doc.CreateElement("EnSpa1", "ordinates", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");



                geomPointItem[] points = t.Points;
                foreach (geomPointItem p in points)
                {
                    XmlNode nOrd = Doc.CreateElement("EnSpa1", "ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode nOrdX = Doc.CreateElement("EnSpa1", "x", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode nOrdY = Doc.CreateElement("EnSpa1", "y", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    // With changeXY set, the stored Y is written into x and the stored X into y.
                    // Replacing the comma with a dot keeps a dot as the decimal separator even
                    // under a culture that formats numbers with a comma.
                    if (changeXY)
                    {
                        nOrdX.InnerText = p.pntY.ToString().Replace(',', '.');
                        nOrdY.InnerText = p.pntX.ToString().Replace(',', '.');
                    }
                    else
                    {
                        nOrdX.InnerText = p.pntX.ToString().Replace(',', '.');
                        nOrdY.InnerText = p.pntY.ToString().Replace(',', '.');
                    }
                    nOrd.AppendChild(nOrdX);
                    nOrd.AppendChild(nOrdY);

                    XmlNode nOrdN = Doc.CreateElement("EnSpa1", "ord_nmb", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nOrdN.InnerText = numPoint.ToString();
                    nOrd.AppendChild(nOrdN);

                    XmlNode nOrdNumGe = Doc.CreateElement("EnSpa1", "num_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nOrdNumGe.InnerText = p.pntNum;
                    nOrd.AppendChild(nOrdNumGe);

                    XmlNode nOrdGeK = Doc.CreateElement("EnSpa1", "geopoint_zacrep", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nOrdGeK.InnerText = p.pntKindText;
                    nOrd.AppendChild(nOrdGeK);

                    XmlNode nOrdOp = Doc.CreateElement("EnSpa1", "geopoint_opred", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nOrdOp.InnerText = p.pntMethod;
                    nOrd.AppendChild(nOrdOp);

                    XmlNode nPointMt = Doc.CreateElement("EnSpa1", "delta_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    // The error is written with exactly two decimals; for example, 0.1 becomes
                    // "0.10".
                    nPointMt.InnerText = p.pntError.ToString("0.00").Replace(',', '.');
                    nOrd.AppendChild(nPointMt);

                    numPoint += 1;
                    nodeOrds.AppendChild(nOrd);

                    // On an outline contour, a point flagged BegUnit closes the current ring. The
                    // first ordinate is deep-cloned and appended as a closing copy, keeping its
                    // ord_nmb of 1. The ring is then attached, and a fresh "01" element begins.
                    // For example, points A, B and C with C flagged give A(1), B(2), C(3), A(1).
                    if ((p.pntStatus & geomPointStatus.BegUnit) == geomPointStatus.BegUnit && t.cnVidContour == geomContourVid.Outline)
                    {
                        XmlNode nOrdTmp = nodeOrds.FirstChild.Clone();
                        nodeOrds.AppendChild(nOrdTmp);

                        nodeUnit.AppendChild(nodeOrds);
                        nodePoints.AppendChild(nodeUnit);

                        numPoint = 1;
                        // This new element is not attached yet. On an outline contour, it reaches
                        // spatials_elements only when a later BegUnit point closes it.
                        nodeUnit = Doc.CreateElement("EnSpa1", "spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                        nodeUnyt_type = Doc.CreateElement("EnSpa1", "type_unit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                        nodeUnyt_type.InnerText = "01";
                        nodeUnit.AppendChild(nodeUnyt_type);
                        nodeOrds = Doc.CreateElement("EnSpa1", "ordinates", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                    }
                }
                // Hole contours ignore BegUnit splitting. All their points sit in the single
                // element opened above, which is attached here without a closing copy of the first
                // ordinate.
                if (t.cnVidContour == geomContourVid.Hole)
                {
                    nodeUnit.AppendChild(nodeOrds);
                    nodePoints.AppendChild(nodeUnit);
                }

                node_Entity.AppendChild(nodePoints);

                nodeRec.AppendChild(node_Entity);

                nodeF.AppendChild(nodeRec);


            }
            // contours is attached before borders is built, so contours comes first under parent.
            parent.AppendChild(nodeF);

            XmlNode nodeSegments = Doc.CreateElement("EnSpa1", "borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            // nUnit is never reset, so spatial_element numbers in borders keep counting across
            // contours. numb is reset so that contour numbers restart at 1, as in the first pass.
            int nUnit = 1;
            numb = 0;
            foreach (geomContourItem t in mas)
            {
                numb += 1;
                geomSegmentItem[] segments = t.Segments;

                int nPoint = 1;
                foreach (geomSegmentItem s in segments)
                {
                    XmlNode nodeSegment = Doc.CreateElement("EnSpa1", "border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                    XmlNode nodeSegContNum = Doc.CreateElement("EnSpa1", "nmb_contour", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nodeSegContNum.InnerText = numb.ToString();
                    nodeSegment.AppendChild(nodeSegContNum);

                    XmlNode nodeSegUnit = Doc.CreateElement("EnSpa1", "spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nodeSegUnit.InnerText = nUnit.ToString();
                    nodeSegment.AppendChild(nodeSegUnit);

                    // Граница
                    XmlNode nodeStart = Doc.CreateElement("EnSpa1", "point1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nodeStart.InnerText = nPoint.ToString();
                    nodeSegment.AppendChild(nodeStart);

                    XmlNode nodeEnd = Doc.CreateElement("EnSpa1", "point2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    nodeEnd.InnerText = nPoint.ToString();
                    // When the segment's BegStatus has BegUnit, point2 goes back to 1 and closes
                    // the ring; otherwise point2 is the next number. For example, three segments
                    // with the last one flagged give 1-2, 2-3, 3-1.
                    if ((s.BegStatus & geomPointStatus.BegUnit) == geomPointStatus.BegUnit) nodeEnd.InnerText = (1).ToString();
                    else nodeEnd.InnerText = (nPoint + 1).ToString();
                    nodeSegment.AppendChild(nodeEnd);
                    nPoint += 1;
                    // Only outline contours move to a new spatial element after a closing segment;
                    // on a hole the counters carry on.
                    if ((s.BegStatus & geomPointStatus.BegUnit) == geomPointStatus.BegUnit && t.cnVidContour == geomContourVid.Outline)
                    {
                        nUnit += 1;
                        nPoint = 1;
                    }

                    XmlNode nodeDefiniton = Doc.CreateElement("EnSpa1", "definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    // Missing segment descriptions become "-" through PB.
                    nodeDefiniton.InnerText = PB(s.segDescr);
                    nodeSegment.AppendChild(nodeDefiniton);

                    nodeSegments.AppendChild(nodeSegment);

                }

                // After a hole's segments, the next contour's borders start with a spatial_element
                // number one higher.
                if (t.cnVidContour == geomContourVid.Hole)
                {
                    nUnit += 1;
                    nPoint = 1;
                }
            }
            parent.AppendChild(nodeSegments);
        }
    }


}
