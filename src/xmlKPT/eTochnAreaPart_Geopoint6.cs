/*
 * Collects the parts of the given objects into a TochnAreaSubParcels element with one
 * TochnAreaSubParcel per qualifying part, holding the object's number, the part formula, the
 * record number and the area. The container is attached to Parent only when at least one part
 * qualified, and ok tells the caller whether that happened.
 */
using System;

namespace xmlKPT
{
    public class eTochnAreaPart_Geopoint6 : BaseXML6
    {
        public eTochnAreaPart_Geopoint6(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnAreaSubParcels");
            // Reset first so that an empty object list, or parts that all fail the filter, report
            // false and leave Parent untouched.
            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem obj in zc)
            {
                kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem part in parts)
                {
                    // The element is built for every part, but it is kept only if it passes the
                    // check below.
                    System.Xml.XmlNode te = Doc.CreateElement("TochnAreaSubParcel");
                    System.Xml.XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition.InnerText = obj.zuVellenixlNumber;
                    te.AppendChild(VellenixlNumberDefinition);

                    System.Xml.XmlNode Formula = Doc.CreateElement("Formula");
                    Formula.InnerText = part.partFormula;
                    te.AppendChild(Formula);

                    System.Xml.XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                    NumberRecordDefinition.InnerText = part.partNumberRecord;
                    te.AppendChild(NumberRecordDefinition);

                    System.Xml.XmlNode SubParcelArea = Doc.CreateElement("Area");
                    System.Xml.XmlNode ssquare = Doc.CreateElement("Area");
                    System.Xml.XmlNode sunit = Doc.CreateElement("Unit");
                    // Commas become dots in the area text, e.g. "12,5" is written as "12.5".
                    ssquare.InnerText = part.dopSquareStr.Replace(',', '.');
                    sunit.InnerText = "055";
                    SubParcelArea.AppendChild(ssquare);
                    SubParcelArea.AppendChild(sunit);

                    te.AppendChild(SubParcelArea);

                    // Parts with an empty or null formula are skipped; the non-short-circuit &
                    // evaluates both comparisons, and neither throws on null.
                    if (part.partFormula != string.Empty & part.partFormula != null)
                    {
                        // Full parts are skipped too, so only parts with a formula that are not
                        // full are kept.
                        if (!part.partIsFull)
                        {
                            Node.AppendChild(te);
                            ok = true;
                        }
                    }
                }
            }
            // Attaching at the end, rather than up front, keeps an empty container out of Parent.
            if (ok) Parent.AppendChild(Node);
        }
    }
}
