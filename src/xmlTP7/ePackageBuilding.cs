/*
 * Builds a Package element describing buildings. The array constructor picks the layout from the
 * target code of the first object's parent file: an existing building, a sub-building, an
 * apartment house with its flats and parking spaces, or a list of new buildings. The single-object
 * constructor chooses between existing and new from the length of the object's number check. Node
 * is never attached to the document here.
 */
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    public class ePackageBuilding : BaseXML
    {
        /// <summary>
        /// arrObj must hold at least one element, since its first item is read before any branch;
        /// the existing, sub-building and apartment-house branches use only that first item and
        /// ignore the rest.
        /// </summary>
        public ePackageBuilding(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, 
                                string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj[0].FileParent.flTargetCode == "25" || arrObj[0].FileParent.flTargetCode == "26")
            {
                XmlNode xml = new eExistBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY,  path).Node;
                Node.AppendChild(xml);
            }
            else if (arrObj[0].FileParent.flTargetCode == "27" || arrObj[0].FileParent.flTargetCode == "28")
            {
                // The sub-building form also takes the first object's coordinate system and zone
                // key code.
                XmlNode xml = new eSubBuilding(Doc,
                                               arrObj[0],
                                               CoordSys_GUID,
                                               changeXY,
                                               path, 
                                               arrObj[0].oksSystemCoord, 
                                               arrObj[0].oksKeyCodeZON).Node;
                Node.AppendChild(xml);
            }
            else 
            {
                // With this assignation code the first object becomes an apartment house: one
                // building element followed by Flats and, when present, CarParkingSpaces.
                if (arrObj[0].oksAssignationCode == "204003000000")
                {
                    XmlNode xml = Doc.CreateElement("NewApartHouse");
                    {
                        var buildNode = new eNewBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY, metod, path, false).Node;
                        xml.AppendChild(buildNode);
                        ALLObjectInfoItem[] objflats = arrObj[0].GetChildFlatList(true);
                        // Flats is appended even when there are no flats, while CarParkingSpaces
                        // is appended only when at least one parking space exists.
                        var flatsNode = Doc.CreateElement("Flats");
                        foreach (ALLObjectInfoItem objflat in objflats)
                        {
                            // Flats without a vellenixl number are described in full. Flats with a
                            // vellenixl number are written as references to existing ones.
                            if (objflat.oksVellenixlNumber == string.Empty)
                            {
                                // Each new flat is given the first object's zuOrient.
                                var flatNode = new eFlat("Flat",Doc, objflat, CoordSys_GUID, changeXY, path, metod, arrObj[0].zuOrient).Node;
                                flatsNode.AppendChild(flatNode);
                            }
                            else
                            {
                                var exFlatNode = new eExFlat(Doc, objflat).Node;
                                flatsNode.AppendChild(exFlatNode);
                            }
                        }
                        xml.AppendChild(flatsNode);
                        ALLObjectInfoItem[] objpks = arrObj[0].GetChildParkList(true);
                        var carNode = Doc.CreateElement("CarParkingSpaces");
                        foreach (ALLObjectInfoItem objpk in objpks)
                        {
                            // Parking spaces follow the same rule as flats: an empty number gives
                            // a full eCar description, any other value a reference through eExCar.
                            if (objpk.oksVellenixlNumber == string.Empty)
                            {
                                var pkNode = new eCar("CarParkingSpace", Doc, objpk, CoordSys_GUID, changeXY, path, metod, arrObj[0].zuOrient).Node;
                                carNode.AppendChild(pkNode);
                            }
                            else
                            {
                                var exCarNode = new eExCar(Doc, objpk).Node;
                                carNode.AppendChild(exCarNode);
                            }
                        }
                        if(objpks.Length>0)
                            xml.AppendChild(carNode);
                    }
                    Node.AppendChild(xml);
                }
                else
                {
                    // Every object in the array becomes its own new-building element inside
                    // NewBuildings.
                    XmlNode xml = Doc.CreateElement("NewBuildings");
                    foreach (ALLObjectInfoItem objbld in arrObj)
                    {
                        var buildNode = new eNewBuilding(Doc, objbld, CoordSys_GUID, changeXY, metod, path,true).Node;
                        xml.AppendChild(buildNode);
                    }
                    Node.AppendChild(xml);
                }
            }
        }

        /// <summary>
        /// oksVellenixlNumberCheck must not be null, as its Length is read.
        /// </summary>
        public ePackageBuilding(XmlDocument doc, ALLObjectInfoItem arrObj, string CoordSys_GUID, bool changeXY,
                                string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            // A vellenixl number check of 10 or more characters is treated as an existing
            // building. Anything shorter is treated as new.
            if (arrObj.oksVellenixlNumberCheck.Length >= 10)
            {
                XmlNode xml = new eExistBuilding(Doc, arrObj, CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(xml);
            }
            else
            {
                // Unlike the array form, the new building goes directly into Package without a
                // NewBuildings wrapper.
                var buildNode = new eNewBuilding(Doc, arrObj, CoordSys_GUID, changeXY, metod, path,true).Node;
                Node.AppendChild(buildNode);
            }
        }
    }
}
