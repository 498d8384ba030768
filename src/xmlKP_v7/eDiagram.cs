/*
 * Builds XML fragments for a drawing's attached files and for the point-and-border geometry of an
 * object. eDiagram copies each existing linked file into dest under a numbered name and lists it
 * as an AppliedFile. eEntity_Spatial and eEntity_Spatial6 read points and segments and split them
 * into rings. Each ring becomes a SpatialElement of numbered units, and each segment becomes a
 * Border that names its ring and its two points. The EntitySpatial node is attached to Parent only
 * at the end of the constructor.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKP_v7
{
    /// <summary>
    /// Прикрепленный файл чертежа
    /// </summary>
    public class eDiagram : BaseXML
    {
        /// <summary>
        /// Конструктор класса. Прикрепленный файл чертежа
        /// </summary>
        public eDiagram(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;
            Node = Doc.CreateElement("Diagram");
            // j counts only the files actually copied, so skipped links leave no gaps. For
            // example, links {"", "a.png", missing path, "b.jpg"} give pfileDiagram1.png and
            // pfileDiagram2.jpg.
            int j = 1;
            foreach (string link in links)
            {
                if (link != string.Empty)
                {
                    if (System.IO.File.Exists(link))
                    {
                        XmlNode AppliedFile = Doc.CreateElement("AppliedFile");
                        // The extension is the text after the last dot of the last
                        // backslash-separated segment. A file name without a dot yields the whole
                        // name, so "plan" becomes "pfileDiagram1.plan".
                        string[] linksplit = link.Split('\\');
                        string[] ext = linksplit[linksplit.Length - 1].Split('.');
                        string name_file = "pfileDiagram" + j.ToString() + "." + ext[ext.Length - 1];
                        // The overwrite flag is true, so a file of the same name already in dest
                        // is replaced.
                        System.IO.File.Copy(link, dest + "\\" + name_file, true);
                        AddAttribute(doc, AppliedFile, "Kind", "01", false);
                        // Name holds a path under a fixed folder prefix followed by the generated
                        // file name; it is not built from dest.
                        AddAttribute(doc, AppliedFile, "Name", "Requests_GZK_Zone\\" + name_file, false);
                        Node.AppendChild(AppliedFile);
                        j++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Единственный объект с координатами
    /// </summary>
    public class eEntity_Spatial : BaseXML
    {
        /// <summary>
        /// Returns "-" for null or empty input and returns any other value unchanged, so every
        /// Definition gets some text.
        /// </summary>
        public string PB(string value)
        {
            if (value == null)
                return "-";
            else if (value == string.Empty)
                return "-";
            else
                return value;
        }

        /// <summary>
        /// Конструктор класса. Единственный объект с координатами
        /// </summary>
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            // EntSys uses the same "Id"+GUID form as the CsId written by eCoord_Systems.
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            XmlNode SpatialElement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            // obj takes precedence; part is used only when obj is null, so both must not be null.
            geomPointItem[] pointlist = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) : geomPointItem.GetObjectPartPoints(part.Id, true);
            // k is the 1-based SuNmb of a unit within the current SpatialElement and restarts at 1
            // for each ring.
            int k = 1;
            foreach (geomPointItem point in pointlist)
            {
                XmlNode SpelementUnit = Doc.CreateElement("Spa1", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
                AddAttribute(Doc, SpelementUnit, "SuNmb", k.ToString(), false);

                XmlNode Ordinate = Doc.CreateElement("Spa1", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                // With changeXY set, the stored Y goes into the X attribute and the stored X into
                // Y.
                if (changeXY)
                {
                    // Replace turns a culture's comma decimal separator into a dot, so "123,45"
                    // becomes "123.45".
                    AddAttribute(Doc, Ordinate, "X", point.pntY.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, Ordinate, "Y", point.pntX.ToString().Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, Ordinate, "X", point.pntX.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, Ordinate, "Y", point.pntY.ToString().Replace(',', '.'), false);
                }
                AddAttribute(Doc, Ordinate, "NumGeopoint", point.pntNum, false);
                // The "0.00" format always gives two decimals, so an error of 0.1 becomes "0.10".
                AddAttribute(Doc, Ordinate, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", point.pntMethod);
                AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointZacrep", point.pntKindText);
                SpelementUnit.AppendChild(Ordinate);

                k++;
                SpatialElement.AppendChild(SpelementUnit);

                // Bit 0 of pntStatus marks the last point of a ring. The first unit, with SuNmb 1,
                // is cloned onto the end so the ring closes. Points A, B, C with C flagged give
                // units 1, 2, 3, then 1 again. Only then is the element added to Node and a new
                // one started.
                if (((int)point.pntStatus & 1) == 1)
                {
                    XmlNode clone = SpatialElement.FirstChild.Clone();
                    SpatialElement.AppendChild(clone);
                    Node.AppendChild(SpatialElement);
                    k = 1;
                    SpatialElement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                }
            }

            XmlNode Borders = Doc.CreateElement("Spa1", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            geomSegmentItem[] segments = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) : geomSegmentItem.GetObjectPartSegments(part.Id, true);
            // k1 is the point number within the current ring and k2 is the 1-based ring number, in
            // the same order as the SpatialElements above.
            int k1 = 1;
            int k2 = 1;
            foreach (geomSegmentItem segment in segments)
            {
                XmlNode Border = Doc.CreateElement("Spa1", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, Border, "Spatial", k2.ToString(), false);
                AddAttribute(Doc, Border, "Point1", k1.ToString(), false);

                // A segment flagged in BegStatus closes its ring back to point 1. Three segments
                // with the third flagged give the pairs (1,2), (2,3), (3,1).
                if (((int)segment.BegStatus & 1) == 1)
                    AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                else
                    AddAttribute(Doc, Border, "Point2", (k1 + 1).ToString(), false);

                k1++;
                // After a closing segment, the next segment starts ring k2+1 at point 1.
                if (((int)segment.BegStatus & 1) == 1)
                {
                    k2++;
                    k1 = 1;
                }

                XmlNode Edge = Doc.CreateElement("Spa1", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                XmlNode Definition = Doc.CreateElement("Spa1", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                Definition.InnerText = PB(segment.segDescr);
                Edge.AppendChild(Definition);

                Border.AppendChild(Edge);
                Borders.AppendChild(Border);
            }
            Node.AppendChild(Borders);
            // Parent receives the node only after all rings and borders are built.
            Parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Единственный объект с координатами
    /// </summary>
    public class eEntity_Spatial6 : BaseXML
    {
        public string PB(string value)
        {
            if (value == null)
                return "-";
            else if (value == string.Empty)
                return "-";
            else
                return value;
        }

        /// <summary>
        /// Конструктор класса. Единственный объект с координатами
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);
            // Contours are read for obj, so obj must not be null here.
            geomContourItem[] contourlist = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.objStor, obj.zuVellenixlNumber);

            foreach (geomContourItem cn in contourlist)
            {
                // k restarts at 1 for every contour.
                int k = 1;
                XmlNode SpatialElement = Doc.CreateElement("Spa2", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                geomPointItem[] pointlist = cn.Points;

                foreach (geomPointItem point in pointlist)
                {
                    XmlNode SpelementUnit = Doc.CreateElement("Spa2", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
                    AddAttribute(Doc, SpelementUnit, "SuNmb", k.ToString(), false);

                    XmlNode Ordinate = Doc.CreateElement("Spa2", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    if (changeXY)
                    {
                        AddAttribute(Doc, Ordinate, "X", point.pntY.ToString().Replace(',', '.'), false);
                        AddAttribute(Doc, Ordinate, "Y", point.pntX.ToString().Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, Ordinate, "X", point.pntX.ToString().Replace(',', '.'), false);
                        AddAttribute(Doc, Ordinate, "Y", point.pntY.ToString().Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, Ordinate, "NumGeopoint", point.pntNum, false);
                    AddAttribute(Doc, Ordinate, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", point.pntMethod);
                    AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointZacrep", point.pntKindText);
                    SpelementUnit.AppendChild(Ordinate);

                    k++;
                    SpatialElement.AppendChild(SpelementUnit);

                    // Only externalUnclosed contours are split on flagged points and closed with a
                    // clone of their first unit.
                    if (((int)point.pntStatus & 1) == 1 && cn.cnVidContour == geomContourVid.externalUnclosed)
                    {
                        XmlNode clone = SpatialElement.FirstChild.Clone();
                        SpatialElement.AppendChild(clone);
                        Node.AppendChild(SpatialElement);
                        k = 1;
                        SpatialElement = Doc.CreateElement("Spa2", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    }
                }
                // An externalClosed contour puts all of its points into one SpatialElement with no
                // cloned closing unit. Contours of any other kind add no SpatialElement.
                if (cn.cnVidContour == geomContourVid.externalClosed)
                {
                    Node.AppendChild(SpatialElement);
                }
            }

            XmlNode Borders = Doc.CreateElement("Spa2", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
            // k2 runs across all contours so that each Spatial number matches the order of the
            // SpatialElements.
            int k2 = 1;
            foreach (geomContourItem cn in contourlist)
            {
                geomSegmentItem[] segments = cn.Segments;
                int k1 = 1;
                foreach (geomSegmentItem segment in segments)
                {
                    XmlNode Border = Doc.CreateElement("Spa2", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    AddAttribute(Doc, Border, "Spatial", k2.ToString(), false);
                    AddAttribute(Doc, Border, "Point1", k1.ToString(), false);

                    // A flagged segment points back to 1 whatever the contour kind.
                    if (((int)segment.BegStatus & 1) == 1)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                    else
                        AddAttribute(Doc, Border, "Point2", (k1 + 1).ToString(), false);

                    k1++;
                    // Only unclosed contours advance the ring number on flagged segments.
                    if (((int)segment.BegStatus & 1) == 1 && cn.cnVidContour == geomContourVid.externalUnclosed)
                    {
                        k2++;
                        k1 = 1;
                    }

                    XmlNode Edge = Doc.CreateElement("Spa2", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    XmlNode Definition = Doc.CreateElement("Spa2", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    Definition.InnerText = PB(segment.segDescr);
                    Edge.AppendChild(Definition);

                    Border.AppendChild(Edge);
                    Borders.AppendChild(Border);
                }
                // A closed contour counts as one ring. Its four segments give (1,2), (2,3), (3,4)
                // and then (4,1) if flagged or (4,5) if not, and k2 then advances once.
                if (cn.cnVidContour == geomContourVid.externalClosed)
                {
                    k2++;
                    k1 = 1;
                }
            }
            Node.AppendChild(Borders);
            Parent.AppendChild(Node);
        }
    }
}
