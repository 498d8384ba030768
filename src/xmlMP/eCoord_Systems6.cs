/*
 * Builds a CoordSystems XML element that lists each distinct coordinate system used by a set of
 * objects. It also checks separately whether every point of those objects uses one of two
 * point-method codes. The constructor first collects unique id|name pairs from the objects, then
 * turns each pair into a CoordSystem child in first-seen order.
 */
namespace xmlMP
{
    using kiCommonType;
    using aldeLia;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;

    public class eCoord_Systems6 : BaseXML6
    {
        /// <summary>
        /// Returns true only when every point of every object has one of the two accepted method
        /// codes; an empty object array, or objects with no points, yields true.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool allAnalytic = true;
            foreach (ALLObjectInfoItem item in objs)
            {
                geomPointItem[] instanceArray = geomPointItem.GetObjectPoints(((ALLBaseInfoItem) item).Id, true);
                foreach (geomPointItem item2 in instanceArray)
                {
                    if ((item2.pntMethod != "692006000000") & (item2.pntMethod != "692003000000"))
                    {
                        allAnalytic = false;
                    }
                }
            }
            return allAnalytic;
        }

        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            base.Doc = doc;
            base.Node = base.Doc.CreateElement("CoordSystems");
            List<string> list = new List<string>();
            foreach (ALLObjectInfoItem item in arrObj)
            {
                // The id defaults to the supplied GUID and is replaced by the second dot-separated
                // segment of zuNoteZON when there is one; for example, "A.B.C" gives "IdB".
                string csId = "Id" + GUID_coord_sys;
                string csName = item.zuSystemCoord;
                if (!string.IsNullOrEmpty(item.zuNoteZON))
                {
                    string[] strArray = item.zuNoteZON.Split(new char[] { '.' });
                    if (strArray.Length > 1)
                    {
                        csId = "Id" + strArray[1];
                    }
                }
                // Deduplication uses the combined key, so the same id with two different names
                // produces two elements.
                if (!list.Contains(csId + "|" + csName))
                {
                    list.Add(csId + "|" + csName);
                }
            }
            foreach (string pair in list)
            {
                string[] idAndName = pair.Split(new char[] { '|' });
                XmlNode node = base.Doc.CreateElement("CoordSystem");
                base.AddAttribute(base.Doc, node, "CsId", idAndName[0], false);
                base.AddAttribute(base.Doc, node, "Name", idAndName[1], false);
                base.Node.AppendChild(node);
            }
        }
    }
}
