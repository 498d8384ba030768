/*
 * Writes a GeopointsOpred element that records, for every characteristic point, how its
 * coordinates were determined. It goes through each object's own contours first and then the
 * contours of each of the object's parts. Each point gives an Element with the point number, an
 * optional contour Number and a GeopointOpred text taken from pntMethod. Points with an empty
 * method are left out, and the element is attached to Parent only if at least one point was
 * written, which is also what ok reports to the caller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using kiCommonType;
using aldeLia;

namespace xmlTP6
{
    /// <summary>
    /// Информации о методе определения координат характерных точек
    /// </summary>
    public class eGeopoint_Opred : BaseXML
    {
        /// <summary>
        /// ok starts false and turns true with the first written point, so the caller can tell
        /// whether GeopointsOpred was added.
        /// </summary>
        public eGeopoint_Opred(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] objs, string GUID, bool changeXY, out bool ok)
        {
            Doc = doc;
            ok = false;

            Node = Doc.CreateElement("GeopointsOpred");

            dictGeopointOpredCode method = new dictGeopointOpredCode();
            foreach (ALLObjectInfoItem obj in objs)
            {
                // The object's own contours, keyed by its Id and oksVellenixlNumber.
                geomContourItem[] contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OBJECT, obj.oksVellenixlNumber);

                List<geomPointItem> points = new List<geomPointItem>();

                int citeRevIndex = 0;

                foreach (geomContourItem cont in contours)
                {
                    citeRevIndex++;

                    // The list is reused for every contour: it is cleared and then refilled, so
                    // each contour's points are written in their own order.
                    points.Clear();
                    foreach (geomPointItem p in cont.Points) points.Add(p);

                    foreach (geomPointItem pnt in points)
                    {
                        XmlNode element = Doc.CreateElement("Element");
                        // The Number attribute appears only when the object has more than one
                        // contour; with one contour an element carries just NumGeopoint.
                        if (contours.Length > 1)
                            AddAttribute(Doc, element, "Number", cont.cnNumberView(contours.Length), false);
                        AddAttribute(Doc, element, "NumGeopoint", pnt.pntNum, false);

                        XmlNode GeopointOpred = Doc.CreateElement("GeopointOpred");
                        GeopointOpred.InnerText = pnt.pntMethod;
                        element.AppendChild(GeopointOpred);

                        // The element is fully built first and then dropped when the method text
                        // is empty.
                        if (pnt.pntMethod != string.Empty)
                        {
                            Node.AppendChild(element);
                            ok = true;
                        }
                    }//pnt
                }//cont [1]

                // Part points come after all of the object's own points and carry no attribute
                // naming their part.
                ALLObjPartInfoItem[] parts = obj.GetPartList();
                foreach (ALLObjPartInfoItem part in parts)
                {
                    geomContourItem[] partContours = geomContourItem.GetContourList(part.Id, geomContourTypeObject.OBJPART, part.oksNumberRecord);

                    List<geomPointItem> partPoints = new List<geomPointItem>();

                    int revIndex = 0;

                    foreach (geomContourItem partCont in partContours)
                    {
                        revIndex++;

                        partPoints.Clear();
                        foreach (geomPointItem p in partCont.Points) partPoints.Add(p);

                        foreach (geomPointItem pnt in partPoints)
                        {
                            XmlNode element = Doc.CreateElement("Element");
                            // The contour count used here is that of the part, not of the object.
                            if (partContours.Length > 1)
                                AddAttribute(Doc, element, "Number", partCont.cnNumberView(partContours.Length), false);
                            AddAttribute(Doc, element, "NumGeopoint", pnt.pntNum, false);

                            XmlNode GeopointOpred = Doc.CreateElement("GeopointOpred");
                            GeopointOpred.InnerText = pnt.pntMethod;
                            element.AppendChild(GeopointOpred);
                            if (pnt.pntMethod != string.Empty)
                            {
                                Node.AppendChild(element);
                                ok = true;
                            }
                        }//pnt
                    }//cont [2]
                }//part
            }
            // No GeopointsOpred element is written when no point has a method.
            if (ok) Parent.AppendChild(Node);
        }
    }
}
