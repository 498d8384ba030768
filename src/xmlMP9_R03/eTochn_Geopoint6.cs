/*
 * Writes a TochnGeopointsParcels element with one entry for each distinct point formula of each
 * object in zc. The element is appended to Parent only when at least one entry was made, as ok
 * reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using alvaVel;

namespace xmlMP9_R03
{
    public class eTochn_Geopoint6 : BaseXML9
    {
        public eTochn_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("TochnGeopointsParcels");
            ok = false;
            foreach (ALLObjectInfoItem iZU in zc)
            {
                // Formulas already written are tracked per object. Point formulas F1, F1, F2 give
                // two entries, and the same formula may appear again under another object.
                List<string> listIdenShema = new List<string>();
                geomPointItem[] zuPnts = geomPointItem.GetObjectPoints(iZU.Id, true);
                foreach (geomPointItem pnt in zuPnts)
                {
                    XmlNode xmTP = this.Doc.CreateElement("TochnGeopointsParcel");
                    XmlNode zuTPF = this.Doc.CreateElement("VellenixlNumberDefinition");
                    zuTPF.InnerText = iZU.zuVellenixlNumber;
                    xmTP.AppendChild(zuTPF);
                    string ptFormula = pnt.pntFormula;
                    // Points with an empty or null formula add nothing, though their entry node is
                    // still created.
                    if (pnt.pntFormula != string.Empty && pnt.pntFormula != null && !listIdenShema.Contains(ptFormula))
                    {
                        XmlNode xmtpF = this.Doc.CreateElement("Formula");
                        xmtpF.InnerText = ptFormula;xmTP.AppendChild(xmtpF);
                        listIdenShema.Add(ptFormula);
                        Node.AppendChild(xmTP);
                        ok = true;
                    }
                }

            }
            if (ok) Parent.AppendChild(this.Node);
        }
    }
}
