/*
 * Writes TochnGeopointsSubObject, one Element per characteristic point on the contours of every
 * part of each object. Each Element holds NumGeopoint, an optional contour Number and the part's
 * oksNumberRecord, plus the Formula text from pntFormula. Points with an empty formula are
 * skipped, and the element is attached to Parent only when ok is true.
 */
using kiCommonType;
using aldeLia;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace xmlTP6
{
    /// <summary>
    /// Формула вычисления погрешности положения характерных точек части(ей)
    /// </summary>
    public class eTochn_SubGeopoint : BaseXML
    {
        public eTochn_SubGeopoint(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] objs, string GUID, bool changeXY, out bool ok, ALLFileType ftype)
        {
            Doc = doc;
            // Each of these three file types gives the same element name; for any other ftype,
            // Node is not assigned here.
            if (ftype == ALLFileType.MP) Node = Doc.CreateElement("TochnGeopointsSubObject");
            if (ftype == ALLFileType.MP_OBJINMP) Node = Doc.CreateElement("TochnGeopointsSubObject");
            if (ftype == ALLFileType.TP) Node = Doc.CreateElement("TochnGeopointsSubObject");

            ok = false;

            foreach (ALLObjectInfoItem obj in objs)
            {
                ALLObjPartInfoItem[] parts = obj.GetPartList();
                foreach (ALLObjPartInfoItem part in parts)
                {
                    // Contours are keyed by the part's Id and record number, so each part
                    // contributes only its own points.
                    geomContourItem[] contours = geomContourItem.GetContourList(part.Id, geomContourTypeObject.OBJPART, part.oksNumberRecord);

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
                            // Number depends on how many contours this part has; with a single
                            // contour it is omitted.
                            if (contours.Length > 1)
                                AddAttribute(Doc, element, "Number", cont.cnNumberView(contours.Length), false);
                            AddAttribute(Doc, element, "NumGeopoint", pnt.pntNum, false);
                            // The part's record number tells apart points that share a NumGeopoint
                            // but belong to different parts.
                            AddAttribute(Doc, element, "NumberRecordDefinition", part.oksNumberRecord, false);

                            XmlNode Formula = Doc.CreateElement("Formula");
                            Formula.InnerText = pnt.pntFormula;
                            element.AppendChild(Formula);
                            // Only points with a formula are kept, and the first one sets ok.
                            if (pnt.pntFormula != string.Empty)
                            {
                                Node.AppendChild(element);
                                ok = true;
                            }
                        }
                    }
                }
            }
            // Parent receives the element only if at least one part point had a formula.
            if (ok) Parent.AppendChild(Node);
        }
    }
}
