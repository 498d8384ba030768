/*
 * Builds a CoordSystems element that lists each distinct coordinate system used by the given
 * objects, with one CoordSystem child for each distinct pair of CsId and Name. UseAnalitik is a
 * separate check over the objects' points, and the constructor does not call it. The built element
 * is kept in Node but not attached to doc, so the caller must append it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using xmlMP;

namespace xmlMP9Old
{
    public class eCoord_Systems6 : BaseXML9
    {
            /// <summary>
            /// Returns true only when every point of every object has one of the two accepted
            /// method codes. An empty array, or objects with no points, give true.
            /// </summary>
            public bool UseAnalitik(kiCommonType.ALLObjectInfoItem[] objs)
            {
                bool b = true;
                foreach (kiCommonType.ALLObjectInfoItem Obj in objs)
                {
                    aldeLia.geomPointItem[] gps = aldeLia.geomPointItem.GetObjectPoints(Obj.Id, true);
                    foreach (aldeLia.geomPointItem gp in gps)
                    {
                        if (gp.pntMethod != "692006000000" & gp.pntMethod != "692003000000")
                        {
                            b = false; break;
                        }
                    }
                }
                return b;
            }
            public eCoord_Systems6(XmlDocument doc,string GUID_coord_sys,
            string name, string desc, kiCommonType.ALLObjectInfoItem[] arrObj)
            {

            Doc = doc;

            Node = Doc.CreateElement("CoordSystems");

            List<string> sys1 = new List<string>();

            foreach (kiCommonType.ALLObjectInfoItem Obj in arrObj)
            {
                // The default id comes from GUID_coord_sys. A zuNoteZON with at least one dot
                // overrides it with its second dot-separated part, so a value like A.B.C gives
                // IdB.
                string id = "Id" + GUID_coord_sys;

                string name2 = Obj.zuSystemCoord;

                if (!String.IsNullOrEmpty(Obj.zuNoteZON))
                {
                    string[] ss = Obj.zuNoteZON.Split('.');

                    if (ss.Length > 1 )
                    id = "Id" + ss[1];
                }

                // Pairs are joined with a pipe so that duplicates collapse, and the loop below
                // splits them back into CsId and Name.
                if (!sys1.Contains(id + "|" + name2))
                sys1.Add(id + "|" + name2);
            }

            foreach (string s in sys1)
            {

            string[] ss = s.Split('|');

            System.Xml.XmlNode nodeCS_1 = Doc.CreateElement("CoordSystem");

                AddAttribute(Doc, nodeCS_1, "CsId", ss[0], false);   

                AddAttribute(Doc, nodeCS_1, "Name", ss[1], false);   

            Node.AppendChild(nodeCS_1);
            
            }


        }
    }
}
