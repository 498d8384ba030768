/*
 * Builds the TochnGeopointsSubParcels element from the part points of the given plots. The
 * constructor walks plots, then their parts, then each part's points, and writes one entry per
 * distinct non-empty formula. The container is attached to the parent only when at least one entry
 * was written, and ok reports whether that happened.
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
    /// <summary>
    /// Same as the plot version, per part: each entry also carries the part record number, and
    /// repeats are dropped per part.
    /// </summary>
    public class eTochnPart_Geopoint6 : BaseXML9
    {
        /// <summary>
        /// ok stays false when no part yields a formula, including when zc is empty, so the caller
        /// can tell that nothing was added.
        /// </summary>
        public eTochnPart_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("TochnGeopointsSubParcels");
            ok = false;
            foreach (ALLObjectInfoItem iZU in zc)
            {
                ALLObjPartInfoItem[] parts = iZU.GetPartList();
                foreach (ALLObjPartInfoItem opart in parts)
                {
                    // Reset for each part, so a formula F used on two parts gives two entries, one
                    // under each part's record number.
                    List<string> listIdenShema = new List<string>();
                    geomPointItem[] zuPnts = geomPointItem.GetObjectPartPoints(opart.Id, true);
                    foreach (geomPointItem pnt in zuPnts)
                    {
                        XmlNode xmTP = this.Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode zuTPF = this.Doc.CreateElement("VellenixlNumberDefinition");
                        // Only the plot's number goes here; the part is told apart by
                        // NumberRecordDefinition.
                        zuTPF.InnerText = iZU.zuVellenixlNumber;
                        xmTP.AppendChild(zuTPF);
                        string ptFormula = pnt.pntFormula;
                        // A point adds nothing when it has no formula or when its formula was
                        // already written for this part; the node built for it is not attached.
                        if (pnt.pntFormula != string.Empty && pnt.pntFormula != null && !listIdenShema.Contains(ptFormula))
                        {
                            XmlNode xmtpF = this.Doc.CreateElement("Formula");
                            xmtpF.InnerText = ptFormula; xmTP.AppendChild(xmtpF);
                            listIdenShema.Add(ptFormula);
                            XmlNode xmtpFNumberRecordDefinition = this.Doc.CreateElement("NumberRecordDefinition");
                            xmtpFNumberRecordDefinition.InnerText = opart.partNumberRecord;
                            xmTP.AppendChild(xmtpFNumberRecordDefinition);
                            Node.AppendChild(xmTP);

                            ok = true;
                        }
                    }
                }
            }
            if (ok) Parent.AppendChild(this.Node);
        }
    }
}
