/*
 * Writes TochnGeopointsObject, one Element per characteristic point on each object's own contours
 * (not its parts). Each Element holds the point number, a contour Number when the object has
 * several contours, and the accuracy Formula text from pntFormula. Points with an empty formula
 * are left out, and the element is attached to Parent only when ok turned true.
 */
using kiCommonType;
using aldeLia;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace xmlTP6
{
    /// <summary>
    /// Формула вычисления погрешности положения характерных точек на основном объекте
    /// </summary>
    public class eTochn_Geopoint : BaseXML
    {
        public eTochn_Geopoint(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] objs, string GUID, bool changeXY, out bool ok, ALLFileType ftype)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnGeopointsObject");
            ok = false;

            foreach (ALLObjectInfoItem obj in objs)
            {
                geomContourItem[] contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OBJECT, obj.oksVellenixlNumber);

                List<geomPointItem> points = new List<geomPointItem>();

                int revIndex = 0;

                foreach (geomContourItem cont in contours)
                {
                    revIndex++;

                    points.Clear();
                    foreach (geomPointItem p in cont.Points) points.Add(p);

                    foreach (geomPointItem pnt in points)
                    {
                        XmlNode element = Doc.CreateElement("Element");
                        // Number is added only when there is more than one contour, and its value
                        // comes from cnNumberView with the contour count.
                        if (contours.Length > 1)
                            AddAttribute(Doc, element, "Number", cont.cnNumberView(contours.Length), false);
                        AddAttribute(Doc, element, "NumGeopoint", pnt.pntNum, false);


                        XmlNode Formula = Doc.CreateElement("Formula");
                        Formula.InnerText = pnt.pntFormula;
                        element.AppendChild(Formula);
                        // An empty formula drops the point, but the rest of the contour is still
                        // processed.
                        if (pnt.pntFormula != string.Empty)
                        {
                            Node.AppendChild(element);
                            ok = true;
                        }
                    }//pnt
                }//cont
            }
            // When no point has a formula, Parent receives nothing.
            if (ok) Parent.AppendChild(Node);
        }
    }
}
