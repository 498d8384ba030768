/*
 * Builds the CoordSystems element listing coordinate systems, either one shared entry or one entry
 * per object, and offers a check of how the objects' points were measured.
 */
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP7
{
    public class eCoord_Systems5 : BaseXML
    {
        /// <summary>
        /// Returns true only when every point of every object carries one of the two accepted
        /// method codes; an empty array or objects without points give true. After a mismatch the
        /// inner loop stops, but the outer loop keeps running with the result already false.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool useanalit = true;
            foreach (ALLObjectInfoItem o in objs)
            {
                geomPointItem[] pnts = geomPointItem.GetObjectPoints(o.Id,true);
                foreach (geomPointItem gp in pnts)
                {
                    if (gp.pntMethod != "692006000000" & gp.pntMethod != "692003000000")
                    {
                        useanalit = false; break;
                    }
                }
            }
            return useanalit;
        }
        public eCoord_Systems5(XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode cs = Doc.CreateElement("CoordSystem");
            AddAttribute(Doc, cs, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, cs, "Name", name, false);
            Node.AppendChild(cs);
        }

        public eCoord_Systems5(XmlDocument doc, string GUID_coord_sys, ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            foreach (ALLObjectInfoItem o in arrObj)
            {
                XmlNode cs = Doc.CreateElement("CoordSystem");
                // For GUID "g" and object Id 7 the CsId is "Idg_7", so each object gets its own
                // identifier.
                AddAttribute(Doc, cs, "CsId", "Id" + GUID_coord_sys + "_" + o.Id.ToString(), false);
                AddAttribute(Doc, cs, "Name", o.oksSystemCoord, false);
                Node.AppendChild(cs);
            }
        }
    }
}
