/*
 * Writes a TochnAreaParcels element with one entry for each object in zc that has a formula,
 * giving its number, formula and area with unit code "055". The element is appended to Parent only
 * if ok became true.
 */
using System.Xml;
using kiCommonType;
using alvaVel;

namespace xmlMP9_R03
{
    public class eTochnArea_Geopoint6 : BaseXML9
    {
        public eTochnArea_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("TochnAreaParcels");
            ok = false;
            foreach (ALLObjectInfoItem iZU in zc)
            {
                XmlNode xmTP = this.Doc.CreateElement("TochnAreaParcel");
                XmlNode zuTPF = this.Doc.CreateElement("VellenixlNumberDefinition");
                zuTPF.InnerText = iZU.zuVellenixlNumber;
                xmTP.AppendChild(zuTPF);
                XmlNode zuTFormula = this.Doc.CreateElement("Formula");
                zuTFormula.InnerText = iZU.zuFormula;
                xmTP.AppendChild(zuTFormula);
                XmlNode zuTAreaAverage = this.Doc.CreateElement("Area");
                XmlNode zuTAA1 = this.Doc.CreateElement("Area");
                XmlNode zuTAA2 = this.Doc.CreateElement("Unit");
                // The area is formatted with the "0" pattern, which rounds to a whole number:
                // 1234.6 gives "1235".
                zuTAA1.InnerText = iZU.zuSquare.ToString("0");
                zuTAA2.InnerText = "055";
                zuTAreaAverage.AppendChild(zuTAA1);
                zuTAreaAverage.AppendChild(zuTAA2);
                xmTP.AppendChild(zuTAreaAverage);
                // An entry whose formula is null or empty is built but discarded.
                if (iZU.zuFormula != string.Empty && iZU.zuFormula != null)
                {
                    Node.AppendChild(xmTP);

                    ok = true;
                }

            }


            if (ok) Parent.AppendChild(this.Node);

        }
    }
}
