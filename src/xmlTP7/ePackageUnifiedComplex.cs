/*
 * Builds a Package for unified complexes: target codes "405" to "408" of the first object's parent
 * file give one existing complex from arrObj[0], and any other code gives one new complex per
 * object.
 */
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    public class ePackageUnifiedComplex : BaseXML
    {
        public ePackageUnifiedComplex(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, 
                                        string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj[0].FileParent.flTargetCode == "405" || arrObj[0].FileParent.flTargetCode == "406"
                || arrObj[0].FileParent.flTargetCode == "407" || arrObj[0].FileParent.flTargetCode == "408")
            {
                XmlNode xml = new eExistUnifiedComplex(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);

            }
            else
            {
                // New complexes are appended straight to Package, with no wrapper element such as
                // the other packages use.
                foreach (ALLObjectInfoItem objbld in arrObj)
                {
                    var buildNode = new eNewUnifiedComplex(Doc, objbld, CoordSys_GUID, changeXY, metod, path).Node;
                    Node.AppendChild(buildNode);
                }
            }
        }
    }
}
