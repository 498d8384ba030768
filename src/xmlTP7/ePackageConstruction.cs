/*
 * Builds a Package for constructions, choosing the form the same way as the building package:
 * target codes of the first object's parent file in the array constructor, and the length of the
 * number check in the single-object one.
 */
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    public class ePackageConstruction : BaseXML
    {
        public ePackageConstruction(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, 
                                    string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            // Codes "45" and "46" describe an existing construction and "47" and "48" a
            // sub-construction, both built from arrObj[0] only; any other code lists every object
            // under NewConstructions.
            if (arrObj[0].FileParent.flTargetCode == "45" || arrObj[0].FileParent.flTargetCode == "46")
            {
                XmlNode xml = new eExistConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);

            }
            else if (arrObj[0].FileParent.flTargetCode == "47" || arrObj[0].FileParent.flTargetCode == "48")
            {
                // The sub-construction also takes the first object's coordinate system and zone
                // key code.
                XmlNode xml = new eSubConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path, arrObj[0].oksSystemCoord, arrObj[0].oksKeyCodeZON).Node;
                Node.AppendChild(xml);
            }
            else
            {
                XmlNode xml = Doc.CreateElement("NewConstructions");
                foreach (ALLObjectInfoItem objbld in arrObj)
                {
                    var buildNode = new eNewConstruction(Doc, objbld, CoordSys_GUID, changeXY, metod ,path).Node;
                    xml.AppendChild(buildNode);
                }
                Node.AppendChild(xml);
            }
        }
        /// <summary>
        /// The single-object form treats a vellenixl number check of 10 or more characters as
        /// existing.
        /// </summary>
        public ePackageConstruction(XmlDocument doc, ALLObjectInfoItem arrObj, string CoordSys_GUID, bool changeXY,
                                    string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj.oksVellenixlNumberCheck.Length >= 10)
            {
                XmlNode xml = new eExistConstruction(Doc, arrObj, CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);
            }
            else
            {
                // Here the new construction is placed directly in Package, without the
                // NewConstructions wrapper used by the array form.
                XmlNode xml = new eNewConstruction(Doc, arrObj, CoordSys_GUID, changeXY, metod, path).Node;
                Node.AppendChild(xml);

            }
        }
    }

}
