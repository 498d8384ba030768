/*
 * Writes a TochnAreaSubParcels element covering the parts of every object in zc. Each entry gives
 * the part's formula, its record number and its area with unit code "055". Only parts that have a
 * formula and are not marked full are kept. The container goes into Parent only when at least one
 * part was kept, which ok reports.
 */
using System;
using System.Xml;
using kiCommonType;
using alvaVel;

namespace xmlMP9_R03
{
    public class eTochnAreaPart_Geopoint6: BaseXML9
    {
        public eTochnAreaPart_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("TochnAreaSubParcels");
            ok = false;
            foreach (ALLObjectInfoItem iZU in zc)
            {
                ALLObjPartInfoItem[] parts = iZU.GetPartList();
                foreach (ALLObjPartInfoItem opart in parts)
                {
                    // The entry is built for every part but appended only when the check below
                    // passes. It carries the object's number, and NumberRecordDefinition tells the
                    // part apart.
                    XmlNode xmTP = this.Doc.CreateElement("TochnAreaSubParcel");
                    XmlNode zuTPF = this.Doc.CreateElement("VellenixlNumberDefinition");
                    zuTPF.InnerText = iZU.zuVellenixlNumber;
                    xmTP.AppendChild(zuTPF);
                    XmlNode zuTFormula = this.Doc.CreateElement("Formula");
                    zuTFormula.InnerText = opart.partFormula;
                    xmTP.AppendChild(zuTFormula);
                    XmlNode zuTNumberRecordDefinition = this.Doc.CreateElement("NumberRecordDefinition");
                    zuTNumberRecordDefinition.InnerText = opart.partNumberRecord;
                    xmTP.AppendChild(zuTNumberRecordDefinition);
                    XmlNode zuTAreaAverage = this.Doc.CreateElement("Area");
                    XmlNode zuTAA1 = this.Doc.CreateElement("Area");
                    XmlNode zuTAA2 = this.Doc.CreateElement("Unit");
                    // The area text has its comma changed to a dot, so "12,5" becomes "12.5".
                    zuTAA1.InnerText = opart.dopSquareStr.Replace(',', '.');
                    zuTAA2.InnerText = "055";
                    zuTAreaAverage.AppendChild(zuTAA1);
                    zuTAreaAverage.AppendChild(zuTAA2);
                    xmTP.AppendChild(zuTAreaAverage);
                    if (opart.partFormula != string.Empty && opart.partFormula != null && !opart.partIsFull)
                    {
                        Node.AppendChild(xmTP);

                        ok = true;
                    }

                }
            }


            if (ok) Parent.AppendChild(this.Node);
        }
    }
}
