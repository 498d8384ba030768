/*
 * Builds the Package element for buildings, flats, constructions and unfinished objects. Each
 * class reads the target code of the first object's parent file. One pair of codes writes a single
 * existing-object block and another pair a single sub-object block; for unfinished objects, a set
 * of four codes selects the existing block. Any other code writes a "New…" list with one child per
 * object. arrObj must hold at least one object, since element 0 is read unconditionally. Package
 * itself is left for the caller to attach.
 */
using System.Xml;
using kiCommonType;
using ellaLix;

namespace xmlTP
{
    public class ePackageBuilding : BaseXML
    {
        public ePackageBuilding(XmlDocument doc, ALLObjectInfoItem[] arrObj,
            string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");

            // Only arrObj[0] is used in the existing and sub branches; any further objects are not
            // written there.
            if (arrObj[0].FileParent.flTargetCode == "25" ||
                arrObj[0].FileParent.flTargetCode == "26")
            {
                XmlNode xn = new eExistBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY,path).Node;
                Node.AppendChild(xn);
            }
            else if (arrObj[0].FileParent.flTargetCode == "27" ||
                arrObj[0].FileParent.flTargetCode == "28")
            {
                XmlNode xn = new eSubBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY,path).Node;
                Node.AppendChild(xn);
            }
            else
            {
                // With this assignation code, only the first object is written, as a house
                // followed by its flats. Otherwise every object becomes a NewBuildings child.
                if (arrObj[0].oksAssignationCode == "204003000000")
                {
                    XmlNode nh = Doc.CreateElement("NewApartHouse");
                    //дом
                    XmlNode n1 = new eNewBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY, metod,path).Node;
                    nh.AppendChild(n1);
                    //квартиры
                    ALLObjectInfoItem[] arrF = arrObj[0].GetChildFlatList(true);
                    XmlNode n2 = Doc.CreateElement("Flats");
                    foreach (ALLObjectInfoItem ok in arrF)
                    {
                        // Flats without a vellenixl number are new and get geometry; those with
                        // one are written as existing flats.
                        if (ok.oksVellenixlNumber == string.Empty)
                        {
                            // eFlat takes path before metod, the reverse of eNewBuilding.
                            XmlNode n3 = new eFlat(Doc, ok, CoordSys_GUID, changeXY, path, metod).Node;
                            n2.AppendChild(n3);
                        }
                        else
                        {//существующая
                            XmlNode n3 = new eExFlat(Doc, ok).Node;
                            n2.AppendChild(n3);
                        }
                    }
                    nh.AppendChild(n2);

                    Node.AppendChild(nh);
                }
                else
                {
                    // The children appear in arrObj order.
                    XmlNode n2 = Doc.CreateElement("NewBuildings");
                    foreach (ALLObjectInfoItem ok in arrObj)
                    {
                        XmlNode n1 = new eNewBuilding(Doc, ok, CoordSys_GUID, changeXY,metod, path).Node;
                        n2.AppendChild(n1);
                    }
                    Node.AppendChild(n2);
                }
            }
        }
    }

    public class ePackageFlat :BaseXML
    {
        /// <summary>
        /// The parameter order is path, then metod, the reverse of the building and construction
        /// package builders.
        /// </summary>
        public ePackageFlat(XmlDocument doc, ALLObjectInfoItem[] arrObj,
            string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");

            if (arrObj[0].FileParent.flTargetCode == "35" ||
                arrObj[0].FileParent.flTargetCode == "36")
            {
                XmlNode xn = new eExistFlat(Doc, arrObj[0], CoordSys_GUID, changeXY,path).Node;
                Node.AppendChild(xn);
            }
            else if (arrObj[0].FileParent.flTargetCode == "37" ||
                arrObj[0].FileParent.flTargetCode == "38")
            {
                XmlNode xn = new eSubFlat(Doc, arrObj[0], CoordSys_GUID, changeXY,path).Node;
                Node.AppendChild(xn);
            }
            else
            {
                    XmlNode n2 = Doc.CreateElement("NewFlats");
                    foreach (ALLObjectInfoItem ok in arrObj)
                    {
                        // eNewFlat, like eFlat, takes path before metod.
                        XmlNode n1 = new eNewFlat(Doc, ok, CoordSys_GUID,changeXY,path,metod).Node;
                        n2.AppendChild(n1);
                    }
                    Node.AppendChild(n2);
            }
        }
    }
    public class ePackageConstruction : BaseXML
    {
        public ePackageConstruction(XmlDocument doc, ALLObjectInfoItem[] arrObj,
    string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");

            if (arrObj[0].FileParent.flTargetCode == "45" ||
                arrObj[0].FileParent.flTargetCode == "46")
            {
                XmlNode xn = new eExistConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xn);
            }
            else if (arrObj[0].FileParent.flTargetCode == "47" ||
                arrObj[0].FileParent.flTargetCode == "48")
            {
                XmlNode xn = new eSubConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xn);
            }
            else
            {
                XmlNode n2 = Doc.CreateElement("NewConstructions");
                foreach (ALLObjectInfoItem ok in arrObj)
                {
                    XmlNode n1 = new eNewConstruction(Doc, ok, CoordSys_GUID, changeXY,metod, path).Node;
                    n2.AppendChild(n1);
                }
                Node.AppendChild(n2);
            }
        }
    }

    public class ePackageUnderConstruction : BaseXML
    {
        /// <summary>
        /// This builder has no path parameter, and the unfinished-object builders are called
        /// without one.
        /// </summary>
        public ePackageUnderConstruction(XmlDocument doc, ALLObjectInfoItem[] arrObj,
            string CoordSys_GUID, bool changeXY, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");

            // All four codes go to the existing-object block; there is no separate sub-object
            // branch here.
            if (arrObj[0].FileParent.flTargetCode == "55" ||
                arrObj[0].FileParent.flTargetCode == "56" ||
                arrObj[0].FileParent.flTargetCode == "57" ||
                arrObj[0].FileParent.flTargetCode == "58")
            {
                XmlNode xn = new eExistUnderConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY).Node;
                Node.AppendChild(xn);
            }
            else
            {
                XmlNode n2 = Doc.CreateElement("NewUncompleteds");
                foreach (ALLObjectInfoItem ok in arrObj)
                {
                    XmlNode n1 = new eNewUnderConstruction(Doc, ok, CoordSys_GUID, changeXY,metod).Node;
                    n2.AppendChild(n1);
                }
                Node.AppendChild(n2);
            }
        }
    }
}
