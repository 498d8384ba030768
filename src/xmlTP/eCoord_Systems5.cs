/*
 * Builds a CoordSystems element whose CoordSystem children have CsId values made of "Id" plus a
 * GUID, with an optional per-object suffix. UseAnalitik separately checks the measuring method of
 * object points.
 */
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP
{    
    public class eCoord_Systems5 : BaseXML
    {
        /// <summary>
        /// Returns true only when every point of every object has one of the two accepted method
        /// codes. A single other code makes it false, and empty object or point lists leave it
        /// true. Points are loaded per object through geomPointItem.GetObjectPoints.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool b = true;
            foreach (ALLObjectInfoItem o in objs)
            {
                geomPointItem[] pnts = geomPointItem.GetObjectPoints(o.Id,true);
                foreach (geomPointItem p in pnts)
                {
                    if (p.pntMethod != "692006000000" & p.pntMethod != "692003000000")
                    { b = false; }
                }
            }
            return b;
        }
        /// <summary>
        /// Для одного конкретного
        /// </summary>
        public eCoord_Systems5(XmlDocument doc, string GUID_coord_sys,string name, 
            string desc,ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");

            XmlNode n = Doc.CreateElement("CoordSystem");
                // For a single system, CsId is "Id" followed by the GUID; GUID "abc" gives
                // "Idabc".
                AddAttribute(Doc, n, "CsId", "Id"+GUID_coord_sys, false);
                AddAttribute(Doc, n, "Name", name, false);
            Node.AppendChild(n);
        }

        /// <summary>
        /// Для множества объектов - каждый с различной системой
        /// </summary>
        public eCoord_Systems5(XmlDocument doc, string GUID_coord_sys, ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");

            foreach (ALLObjectInfoItem o in arrObj)
            {
                XmlNode n = Doc.CreateElement("CoordSystem");
                // There is one entry per object, so the ids carry the object id: GUID "abc" and
                // object id 7 give "Idabc_7". Name comes from each object's own coordinate system
                // field.
                AddAttribute(Doc, n, "CsId", "Id"+GUID_coord_sys+"_"+o.Id.ToString(), false);
                AddAttribute(Doc, n, "Name", o.oksSystemCoord, false);
                Node.AppendChild(n);
            }
        }
    }
}
