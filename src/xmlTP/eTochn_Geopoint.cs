/*
 * Writes the formula recorded on each point of the objects' own contours into a container whose
 * name depends on the file type: building, construction or uncompleted. Each point becomes an
 * Element with an optional contour Number, its NumGeopoint and a Formula child, and only points
 * with a non-empty formula are kept. Part contours are not visited here. ok tells the caller
 * whether anything was written, and only then is the container attached to Parent.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP
{
    public class eTochn_Geopoint: BaseXML
    {
        public eTochn_Geopoint(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem[] objs, 
         string  GUID,bool changeXY, out bool ok,kiCommonType.ALLFileType ftype)
        {
            Doc = doc;
            
            // The three checks are independent, and each of these file types picks its own element
            // name.
            if (ftype == ALLFileType.Building)
                Node = Doc.CreateElement("TochnGeopointsBuilding");
            if (ftype == ALLFileType.Construction)
                Node = Doc.CreateElement("TochnGeopointsConstruction");
            if (ftype == ALLFileType.Uncompleted)
                Node = Doc.CreateElement("TochnGeopointsUncompleted");


            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem  obj in objs)
            {

                kiCommonType.geomContourItem[] contours = kiCommonType.geomContourItem.GetContourList(obj.Id, kiCommonType.geomContourTypeObject.Object, obj.oksVellenixlNumber);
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

                        // Number appears only when the object has several contours.
                        if (contours.Length > 1)
                            awrXmlBase.AddAttribute(Doc, ePointElement, "Number", contour.cnNumberView(contours.Length));

                        awrXmlBase.AddAttribute(Doc, ePointElement, "NumGeopoint", point.pntNum);
                        XmlNode eFormula = Doc.CreateElement("Formula");
                        eFormula.InnerText = point.pntFormula;
                        ePointElement.AppendChild(eFormula);

                        // Points with an empty formula are built but then discarded, and ok turns
                        // true on the first point that is kept.
                        if (point.pntFormula != string.Empty)
                        {
                            Node.AppendChild(ePointElement);
                            ok = true;
                        }
                    }
                }
            } 
            
            if (ok)
                Parent.AppendChild(Node);
        }
    }
}
