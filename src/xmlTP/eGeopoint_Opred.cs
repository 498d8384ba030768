/*
 * Collects the method of determination recorded on each geopoint of a set of objects and writes it
 * into a GeopointsOpred element. For each object, points of its own contours are written first,
 * then points of each of its parts' contours. Every point becomes an Element with an optional
 * contour Number, its NumGeopoint and a GeopointOpred child. Points without a method are skipped,
 * and the container reaches Parent only when at least one point was written, which ok reports to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP
{
    public class eGeopoint_Opred : BaseXML 
    {
        /// <summary>
        /// ok starts false and turns true on the first point that has a method, so an empty objs
        /// array leaves ok false and Parent unchanged.
        /// </summary>
        public eGeopoint_Opred(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem[] objs,
         string GUID, bool changeXY, out bool ok)
        {
          
            Doc = doc;
            ok = false;
            Node = Doc.CreateElement("GeopointsOpred");
            kiCommonType.dictGeopointOpredCode geopointOpredCodeDictionary = new kiCommonType.dictGeopointOpredCode();
            foreach (kiCommonType.ALLObjectInfoItem obj in objs)
            {

                kiCommonType.geomContourItem[] contours = kiCommonType.geomContourItem.GetContourList(obj.Id, kiCommonType.geomContourTypeObject.Object, obj.oksVellenixlNumber);
                // The list is reused across contours and cleared before each one, so it only ever
                // holds the current contour's points.
                System.Collections.Generic.List<aldeLia.geomPointItem> lstPoints = new System.Collections.Generic.List<geomPointItem>();
                int i = 0;
                foreach (kiCommonType.geomContourItem contour in contours)
                {
                    i = i + 1;
                    lstPoints.Clear();
                    foreach (aldeLia.geomPointItem item in contour.Points)
                        lstPoints.Add(item);

                    foreach (aldeLia.geomPointItem point in lstPoints)
                    {
                        XmlNode ePointElement = Doc.CreateElement("Element");
                        
                        // Number is added only when the object has more than one contour; with a
                        // single contour, points carry just NumGeopoint.
                        if (contours.Length > 1)
                            awrXmlBase.AddAttribute(Doc, ePointElement, "Number", contour.cnNumberView(contours.Length));

                        awrXmlBase.AddAttribute(Doc, ePointElement, "NumGeopoint", point.pntNum);
                        XmlNode ePointOpred = Doc.CreateElement("GeopointOpred");
                        ePointOpred.InnerText = point.pntMethod;
                        ePointElement.AppendChild(ePointOpred);

                        // The element is built before the test and simply dropped when pntMethod
                        // is empty, so such points leave no trace in the output.
                        if (point.pntMethod != string.Empty)
                        {
                            Node.AppendChild(ePointElement);
                            ok = true;
                        }
                    }
                }

                kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem part in parts)
                {
                    // Part contours are fetched by the part's Id and record number, and each
                    // part's points follow all of the object's own points.
                    kiCommonType.geomContourItem[] subcontours = kiCommonType.geomContourItem.GetContourList(part.Id, kiCommonType.geomContourTypeObject.Part, part.oksNumberRecord);
                    System.Collections.Generic.List<aldeLia.geomPointItem> lstSubPoints = new System.Collections.Generic.List<geomPointItem>();
                    int ip = 0;
                    foreach (kiCommonType.geomContourItem contour in subcontours)
                    {
                        ip = ip + 1;
                        lstSubPoints.Clear();
                        foreach (aldeLia.geomPointItem item in contour.Points)
                            lstSubPoints.Add(item);

                        foreach (aldeLia.geomPointItem pointitem in lstSubPoints)
                        {

                            XmlNode ePointElement = Doc.CreateElement("Element");
                            // For parts the contour Number comes from cnNumberView, as for whole
                            // objects.
                            if (subcontours.Length > 1)
                                awrXmlBase.AddAttribute(Doc, ePointElement, "Number", contour.cnNumberView(subcontours.Length));

                            awrXmlBase.AddAttribute(Doc, ePointElement, "NumGeopoint", pointitem.pntNum);
                            XmlNode ePointOpred = Doc.CreateElement("GeopointOpred");
                            ePointOpred.InnerText = pointitem.pntMethod;
                            ePointElement.AppendChild(ePointOpred);
                            if (pointitem.pntMethod != string.Empty)
                            {
                                Node.AppendChild(ePointElement);
                                ok = true;
                            }
                        }
                    }
                }
        }
            // Node is attached once, after all objects, and only if something was written.
            if (ok)
               Parent.AppendChild(Node);


        }
    }
}
