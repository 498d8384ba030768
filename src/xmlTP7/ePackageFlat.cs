/*
 * Builds a Package for flats from the target code of the first object's parent file: "35" or "36"
 * gives an existing flat and "37" or "38" a sub-flat, both from arrObj[0] alone, and any other
 * code a NewFlats list with one element per object.
 */
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    public class ePackageFlat : BaseXML
    {
        public ePackageFlat(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj[0].FileParent.flTargetCode == "35" || arrObj[0].FileParent.flTargetCode == "36")
            {
                XmlNode xml = new eExistFlat(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);

            }
            else if (arrObj[0].FileParent.flTargetCode == "37" || arrObj[0].FileParent.flTargetCode == "38")
            {
                // Unlike the building and construction packages, the sub-flat gets no coordinate
                // system or zone key arguments.
                XmlNode xml = new eSubFlat(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);
            }
            else
            {
                XmlNode xml = Doc.CreateElement("NewFlats");
                foreach (ALLObjectInfoItem objbld in arrObj)
                {
                    var FlatNode = new eNewFlat(Doc, objbld, CoordSys_GUID, changeXY, path, metod).Node;
                    xml.AppendChild(FlatNode);
                }
                Node.AppendChild(xml);
            }
        }
    }
}
