/*
 * Builds a Package for parking spaces: target code "73" of the first object's parent file yields
 * one existing-parking element from arrObj[0], and any other code wraps a new-parking element for
 * each object in NewCarParkingSpaces. arrObj must be non-empty, and path comes before metod in
 * this constructor.
 */
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    public class ePackageCarParking : BaseXML
    {
        public ePackageCarParking(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj[0].FileParent.flTargetCode == "73")
            {
                XmlNode xml = new eExistCarParking(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);

            }
            else
            {
                XmlNode xml = Doc.CreateElement("NewCarParkingSpaces");
                foreach (ALLObjectInfoItem objbld in arrObj)
                {
                    var CarNode = new eNewCarParking(Doc, objbld, CoordSys_GUID, changeXY, path, metod).Node;
                    xml.AppendChild(CarNode);
                }
                Node.AppendChild(xml);
            }
        }
    }

}
