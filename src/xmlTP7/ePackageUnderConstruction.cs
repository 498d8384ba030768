/*
 * Builds a Package for objects under construction; the array constructor treats target codes "55"
 * to "58" of the first object's parent file as an existing object and lists every object under
 * NewUncompleteds otherwise, while the single-object constructor decides by the length of the
 * number check.
 */
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    public class ePackageUnderConstruction : BaseXML
    {
        public ePackageUnderConstruction(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, 
                                        string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            // All four codes lead to the same existing form, built from arrObj[0] only, so the
            // rest of the array is ignored there; the array must not be empty.
            if (arrObj[0].FileParent.flTargetCode == "55" || arrObj[0].FileParent.flTargetCode == "56" 
                || arrObj[0].FileParent.flTargetCode == "57" || arrObj[0].FileParent.flTargetCode == "58")
            {
                XmlNode xml = new eExistUnderConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY,  path).Node;
                Node.AppendChild(xml);

            }
            else
            {
                XmlNode xml = Doc.CreateElement("NewUncompleteds");
                foreach (ALLObjectInfoItem objbld in arrObj)
                {
                    var buildNode = new eNewUnderConstruction(Doc, objbld, CoordSys_GUID, changeXY, metod, path).Node;
                    xml.AppendChild(buildNode);
                }
                Node.AppendChild(xml);
            }
        }
        /// <summary>
        /// A vellenixl number check of 10 or more characters selects the existing form, and
        /// anything shorter selects the new one.
        /// </summary>
        public ePackageUnderConstruction(XmlDocument doc, ALLObjectInfoItem arrObj, string CoordSys_GUID, bool changeXY,
                                        string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj.oksVellenixlNumberCheck.Length >= 10)
            {
                XmlNode xml = new eExistUnderConstruction(Doc, arrObj, CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);
            }
            else
            {
                // The single-object form puts the new element straight into Package, without
                // NewUncompleteds, and oksVellenixlNumberCheck must be non-null since its Length
                // is read.
                XmlNode xml = new eNewUnderConstruction(Doc, arrObj, CoordSys_GUID, changeXY, metod, path).Node;
                Node.AppendChild(xml);

            }
        }
    }
}
