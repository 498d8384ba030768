/*
 * Builds a CoordSystems element holding one CoordSystem child with CsId and Name attributes, and
 * separately checks which point-method codes the objects' points carry. The constructor keeps the
 * result in Node on the shared document, so the caller decides where it is attached.
 */
using kiCommonType;
using aldeLia;

namespace xmlKPT
{
    /// <summary>
    /// Системы координат
    /// </summary>
    public class eCoord_Systems6 : BaseXML6
    {
        /// <summary>
        /// Проверяет используется ли аналитический метод среди объектов
        /// </summary>
        /// <param name="objs"></param>
        /// <returns></returns>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            // Starts true and only ever turns false, so an empty object array or objects without
            // points yield true; any single point whose code is neither of the two listed ones
            // makes the result false.
            bool useask = true;
            foreach (ALLObjectInfoItem o in objs)
            {
                geomPointItem[] points = geomPointItem.GetObjectPoints(o.Id, true);
                foreach (geomPointItem p in points)
                {
                    if (p.pntMethod != "692006000000" && p.pntMethod != "692003000000")
                    {
                        useask = false;
                    }
                }
            }
            return useask;
        }
        public eCoord_Systems6(System.Xml.XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            System.Xml.XmlNode tCS = Doc.CreateElement("CoordSystem");
            // The id is the GUID with an "Id" prefix, e.g. "abc" becomes "Idabc".
            AddAttribute(Doc, tCS, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, tCS, "Name", name, false);
            Node.AppendChild(tCS);
        }
    }
}
