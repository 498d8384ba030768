/*
 * Converts contour geometry into an EntitySpatial element. Each contour becomes a SpatialElement
 * with Number and Underground attributes; in the second overload, each simple contour produced by
 * FillContours does. Each SpatialElement holds one SpelementUnit per point, with an Ordinate
 * carrying the point number, coordinates and error, plus a radius for circles. Closed rings repeat
 * their first point at the end. The Ok out flag reports whether any SpatialElement was produced,
 * and only then is EntitySpatial appended to Parent.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP
{
     public class eEntity_Spatial_New : BaseXML
    {
        public eEntity_Spatial_New(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, 
            string GUID, bool changeXY,out bool Ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            // EntSys refers to the coordinate system by the same "Id" plus GUID form used for
            // CsId.
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            List <geomPointItem> pnts = new List<geomPointItem>();
            List<geomSegmentItem> segs = new List<geomSegmentItem>();

            // Stays false for an empty conts array, in which case nothing is attached to Parent.
            Ok = false;
            foreach (geomContourItem c in conts)
            {
                Ok = true;
                XmlNode cont = Doc.CreateElement("SpatialElement");
                // The Underground code is "1" for OpoTyp contours, "2" for Suc and "0" otherwise.
                string under = "0";
                if (c.cnTypeContour == geomContourType.OpoTyp) under = "1";
                if (c.cnTypeContour == geomContourType.Suc) under = "2";
                // notnull is true, so an empty number string leaves the attribute out. The total
                // contour count is passed to the numbering method.
                AddAttribute(Doc, cont, "Number",
                    c.cnNumberViewXMLOKSAll(conts.Length), true);
                AddAttribute(Doc, cont, "Underground", under, false);

                // The list is reused across contours, so it must be cleared before refilling.
                pnts.Clear();
                foreach (geomPointItem p in c.Points) pnts.Add(p);
                if (c.cnVidContour == geomContourVid.Okr) // точек
                {
                    // Closes the ring: a contour with 4 points yields 5 units numbered 1 to 5, the
                    // last repeating the first point's ordinate. The contour needs at least one
                    // point.
                    pnts.Add(c.Points[0]);
                }

                int units = 1;

                foreach (geomPointItem p in (pnts))
                {
                    XmlNode unit = Doc.CreateElement("SpelementUnit");

                    // Circle contours label each unit Окружность and add an R child with the
                    // radius; all other contours use Точка.
                    if (c.cnVidContour == geomContourVid.Suc) // окружности
                    {
                        AddAttribute(Doc, unit, "TypeUnit", "Окружность", false);
                    }
                    else AddAttribute(Doc, unit, "TypeUnit", "Точка", false);

                    AddAttribute(Doc, unit, "SuNmb", (units).ToString(), false);

                    XmlNode point = Doc.CreateElement("Ordinate");

                    AddAttribute(Doc, point, "NumGeopoint", p.pntNum, false);
                    // changeXY swaps the axes, writing pntY as X and pntX as Y.
                    if (!changeXY)
                    {
                        // Coordinates are fixed at two decimals. Replacing the comma keeps a dot
                        // separator under cultures that format 1234.5 as "1234,50", giving
                        // "1234.50".
                        AddAttribute(Doc, point, "X",
                            p.pntX.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, point, "Y",
                            p.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, point, "X",
                            p.pntY.ToString("0.00").Replace(',', '.'), false);
                        AddAttribute(Doc, point, "Y",
                            p.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    AddAttribute(Doc, point, "DeltaGeopoint",
                        p.pntError.ToString("0.00").Replace(',', '.'), false);
                    unit.AppendChild(point);

                    if (c.cnVidContour == geomContourVid.Suc) // окружности
                    {
                        XmlNode rad = Doc.CreateElement("R");
                        rad.InnerText = p.pntRadius.ToString("0.00").Replace(',', '.');
                        unit.AppendChild(rad);
                    }

                    // SuNmb counts from 1 within each SpatialElement.
                    units++;

                    cont.AppendChild(unit);
                }
                Node.AppendChild(cont);
                units = 1;
            }

            if (Ok) Parent.AppendChild(Node);
        }

        /// <summary>
        /// Produces the same output as the first overload, except that each contour is first split
        /// by FillContours. Each resulting simple contour gets its own SpatialElement, with the
        /// parent contour's Number and Underground.
        /// </summary>
        public eEntity_Spatial_New(XmlDocument doc, XmlNode Parent, geomContourItem[] conts,
            string GUID, bool changeXY, out bool Ok, bool usedirka)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            List<geomPointItem> pnts = new List<geomPointItem>();
            List<geomSegmentItem> segs = new List<geomSegmentItem>();

            Ok = false;
            foreach (geomContourItem c in conts)
            {
                // Must run before cnEasyContours is read, since that collection is what gets
                // iterated.
                c.FillContours();
                foreach (geomEasyContour ec in c.cnEasyContours)
                {
                    // Ok depends on simple contours here, so contours that yield none leave it
                    // false.
                    Ok = true;
                    XmlNode cont = Doc.CreateElement("SpatialElement");
                    string under = "0";
                    if (c.cnTypeContour == geomContourType.OpoTyp) under = "1";
                    if (c.cnTypeContour == geomContourType.Suc) under = "2";
                    AddAttribute(Doc, cont, "Number",
                        c.cnNumberViewXMLOKSAll(conts.Length), true);
                    AddAttribute(Doc, cont, "Underground", under, false);

                    pnts.Clear();
                    foreach (geomPointItem p in ec.PointArray) pnts.Add(p);
                    if (c.cnVidContour == geomContourVid.Okr) // точек
                    {
                        // Ring closure uses the simple contour's own first point, not the parent
                        // contour's.
                        pnts.Add(ec.PointArray[0]);
                    }

                    int units = 1;
                    foreach (geomPointItem p in (pnts))
                    {
                        XmlNode unit = Doc.CreateElement("SpelementUnit");

                        if (c.cnVidContour == geomContourVid.Suc) // окружности
                        {
                            AddAttribute(Doc, unit, "TypeUnit", "Окружность", false);
                        }
                        else AddAttribute(Doc, unit, "TypeUnit", "Точка", false);

                        AddAttribute(Doc, unit, "SuNmb", (units).ToString(), false);

                        XmlNode point = Doc.CreateElement("Ordinate");

                        AddAttribute(Doc, point, "NumGeopoint", p.pntNum, false);
                        if (!changeXY)
                        {
                            AddAttribute(Doc, point, "X",
                                p.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, point, "Y",
                                p.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, point, "X",
                                p.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, point, "Y",
                                p.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, point, "DeltaGeopoint",
                            p.pntError.ToString("0.00").Replace(',', '.'), false);
                        unit.AppendChild(point);

                        if (c.cnVidContour == geomContourVid.Suc) // окружности
                        {
                            XmlNode rad = Doc.CreateElement("R");
                            rad.InnerText = p.pntRadius.ToString("0.00").Replace(',', '.');
                            unit.AppendChild(rad);
                        }

                        units++;

                        cont.AppendChild(unit);
                    }
                    Node.AppendChild(cont);
                    units = 1;
                }
            }

            if (Ok) Parent.AppendChild(Node);
        }
    }
}
