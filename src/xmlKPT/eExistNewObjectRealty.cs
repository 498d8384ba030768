/*
 * Builds an ExistNewObjectRealty XML element for one realty object and leaves it in Node without
 * attaching it to Doc. The constructor appends children in a fixed order. First come the object's
 * vellenixl number and type. Then come the optional lists of previous block numbers, old numbers
 * and parent parcel numbers, and an Address block built from refKLADR lookups on obj.zuAddress.
 * Last is the geometry, which goes to eContours6 or eEntity_Spatial6 depending on how many
 * contours the object has. Doc must be set first because every element is created from it.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlKPT
{
    public class eExistNewObjectRealty : BaseXML6
    {
        /// <summary>
        /// All work happens in the constructor, and Doc and Node are the fields inherited from
        /// BaseXML6. Node is created here but never appended to Doc, so it reaches the output only
        /// if the caller attaches it. frm and dest are only forwarded to eContours6.
        /// </summary>
        public eExistNewObjectRealty(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, xmlMP.frmRubric frm, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExistNewObjectRealty");

            geomContourItem[] includeContours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ForObject, obj.zuVellenixlNumber);

            // The object's own vellenixl number is the first child, and the same value also drives
            // the region and contour lookups further down.
            System.Xml.XmlNode nodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
            nodeVellenixlNumber.InnerText = obj.zuVellenixlNumber;
            Node.AppendChild(nodeVellenixlNumber);

            System.Xml.XmlNode objType = Doc.CreateElement("ObjectType");
            objType.InnerText = obj.objTypeRealty;
            Node.AppendChild(objType);

            // Ранее присвоенный номер (кадастровые кварталы)
            AllPrevVellenixlNumber[] prevVellenixlNumberList = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.IsXMLRel);
            // Each optional wrapper element is emitted only when its list is non-empty, so an
            // object with no data gets no empty VellenixlBlocks, OldNumbers or
            // ParentVellenixlNumbers.
            if (prevVellenixlNumberList.Length > 0)
            {
                // For example, two earlier numbers yield one VellenixlBlocks with two
                // VellenixlBlock children, in the order the lookup returns them.
                var nodePrevVellenixlNumber = Doc.CreateElement("VellenixlBlocks");
                foreach (var item in prevVellenixlNumberList)
                {
                    var node = Doc.CreateElement("VellenixlBlock");
                    node.InnerText = item.VellenixlNumber;
                    nodePrevVellenixlNumber.AppendChild(node);
                }
                Node.AppendChild(nodePrevVellenixlNumber);
            }

            // Условный номер
            AllOldNumber[] arrOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.IsXML);
            if (arrOldNumber.Length > 0)
            {
                XmlNode nodeOldNumbers = Doc.CreateElement("OldNumbers");

                foreach (AllOldNumber item in arrOldNumber)
                {
                    XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");

                    // Each OldNumber carries its data as four attributes rather than child
                    // elements, and all four calls pass true as the last flag, unlike most of the
                    // address attributes below.
                    AddAttribute(Doc, nodeOldNumber, "Number", item.Number, true);
                    AddAttribute(Doc, nodeOldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, nodeOldNumber, "Date", item.DateXML, true);
                    AddAttribute(Doc, nodeOldNumber, "Organ", item.Organ, true);
                    nodeOldNumbers.AppendChild(nodeOldNumber);
                }

                Node.AppendChild(nodeOldNumbers);
            }

            // Кадастровый(е) номер(а) вышестоящей недвижимости
            ALLParcelInfoItem[] arrAvailableNumbers = obj.GetParcelList();
            if (arrAvailableNumbers.Length > 0)
            {
                var nodeAvailableNumbers = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (var item in arrAvailableNumbers)
                {
                    // Parent numbers reuse the element name VellenixlNumber, but they sit inside
                    // ParentVellenixlNumbers, so they stay apart from the object's own number at
                    // the top level.
                    var node = Doc.CreateElement("VellenixlNumber");
                    node.InnerText = item.zuVellenixlNumber;
                    nodeAvailableNumbers.AppendChild(node);
                }
                Node.AppendChild(nodeAvailableNumbers);
            }

            // Адрес (местоположение)
            bool isAddress = false;
            XmlNode nodeLocation = Doc.CreateElement("Address");
            // zuOrient true writes "0" and false writes "1".
            AddAttribute(Doc, nodeLocation, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
            string address = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, nodeLocation, "OKATO", address, false);
            address = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, nodeLocation, "KLADR", address, true);
            if (address != String.Empty) isAddress = true;
            address = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, nodeLocation, "PostalCode", address, false);

            // The region code takes the vellenixl number as well as the address.
            string strRegion = refKLADR.XMLRegionCode(obj.zuAddress,obj.zuVellenixlNumber);
            AddNode(Doc, nodeLocation, "Region", strRegion, true);

            KLADRLevel XMLDistrict = refKLADR.XMLDistrict(obj.zuAddress);
            // Each sub-level element is emitted only when its name is non-empty. An address with
            // just a city and a street gets only City and Street between Region and Other.
            if (!XMLDistrict.isEmptyName)
            {
                XmlNode nodeDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, nodeDistrict, "Name", XMLDistrict.NameLevel, false);
                AddAttribute(Doc, nodeDistrict, "Type", XMLDistrict.TypeLevel, false);
                nodeLocation.AppendChild(nodeDistrict);
            }

            KLADRLevel XMLCity = refKLADR.XMLCity(obj.zuAddress);
            if (!XMLCity.isEmptyName)
            {
                XmlNode nodeCity = Doc.CreateElement("City");
                AddAttribute(Doc, nodeCity, "Name", XMLCity.NameLevel, false);
                AddAttribute(Doc, nodeCity, "Type", XMLCity.TypeLevel, false);
                nodeLocation.AppendChild(nodeCity);
            }

            KLADRLevel XMLUrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!XMLUrbanDistrict.isEmptyName)
            {
                XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nodeUrbanDistrict, "Name", XMLUrbanDistrict.NameLevel, false);
                AddAttribute(Doc, nodeUrbanDistrict, "Type", XMLUrbanDistrict.TypeLevel, false);
                nodeLocation.AppendChild(nodeUrbanDistrict);
            }

            KLADRLevel XMLSoviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!XMLSoviet.isEmptyName)
            {
                XmlNode nodeSoviet = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nodeSoviet, "Name", XMLSoviet.NameLevel, false);
                AddAttribute(Doc, nodeSoviet, "Type", XMLSoviet.TypeLevel, false);
                nodeLocation.AppendChild(nodeSoviet);
            }

            KLADRLevel XMLLocation = refKLADR.XMLLocation(obj.zuAddress);
            if (!XMLLocation.isEmptyName)
            {
                XmlNode nodeLocality = Doc.CreateElement("Locality");
                AddAttribute(Doc, nodeLocality, "Name", XMLLocation.NameLevel, false);
                AddAttribute(Doc, nodeLocality, "Type", XMLLocation.TypeLevel, false);
                nodeLocation.AppendChild(nodeLocality);
            }

            KLADRLevel XMLStreet = refKLADR.XMLStreet(obj.zuAddress);
            if (!XMLStreet.isEmptyName)
            {
                XmlNode nodeStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, nodeStreet, "Name", XMLStreet.NameLevel, false);
                AddAttribute(Doc, nodeStreet, "Type", XMLStreet.TypeLevel, false);
                nodeLocation.AppendChild(nodeStreet);
            }

            // Level1 to Level3 and Apartment put the name into a Value attribute instead of Name,
            // with the type still in Type.
            KLADRLevel XMLLevel1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!XMLLevel1.isEmptyName)
            {
                XmlNode nodeLevel1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, nodeLevel1, "Value", XMLLevel1.NameLevel, false);
                AddAttribute(Doc, nodeLevel1, "Type", XMLLevel1.TypeLevel, false);
                nodeLocation.AppendChild(nodeLevel1);
            }

            KLADRLevel XMLLevel2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!XMLLevel2.isEmptyName)
            {
                XmlNode nodeLevel2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, nodeLevel2, "Value", XMLLevel2.NameLevel, false);
                AddAttribute(Doc, nodeLevel2, "Type", XMLLevel2.TypeLevel, false);
                nodeLocation.AppendChild(nodeLevel2);
            }

            KLADRLevel XMLLevel3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!XMLLevel3.isEmptyName)
            {
                XmlNode nodeLevel3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, nodeLevel3, "Value", XMLLevel3.NameLevel, false);
                AddAttribute(Doc, nodeLevel3, "Type", XMLLevel3.TypeLevel, false);
                nodeLocation.AppendChild(nodeLevel3);
            }

            KLADRLevel XMLApartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!XMLApartment.isEmptyName)
            {
                XmlNode nodeAprtment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nodeAprtment, "Value", XMLApartment.NameLevel, false);
                AddAttribute(Doc, nodeAprtment, "Type", XMLApartment.TypeLevel, false);
                nodeLocation.AppendChild(nodeAprtment);
            }

            string strOther = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, nodeLocation, "Other", strOther, false);

            string strNote = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, nodeLocation, "Note", strNote, false);
            // Appended only after all its children are built, so Address lands after
            // ParentVellenixlNumbers and before any geometry.
            if (isAddress) Node.AppendChild(nodeLocation);

            //========================================================
            //Контура, геопорделы, сведения о местоположении и границах объекта недвижимости (для каждого контура объекта недвижимости - свой раздел)

            geomContourItem[] includeOldContours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ForObject, obj.zuVellenixlNumber);
            // Looks up the root object with the same vellenixl number in the parent file; its
            // contours, if found, are passed alongside the object's own.
            ALLObjectInfoItem objroot = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // Stays null when the parent file has no root object with this number, and eContours6
            // then receives null for the root contours.
            geomContourItem[] includeRootContours = null;
            if (objroot != null)
            {
                includeRootContours = geomContourItem.GetContourList(objroot.Id, geomContourTypeObject.ForObject, objroot.zuVellenixlNumber);
            }

            // Two or more contours go to eContours6 together with the root contours, and exactly
            // one goes to eEntity_Spatial6 with the root contours left out. With zero contours no
            // geometry is emitted. For example, a three-contour object takes the first branch and
            // a single-contour object the second. The constructed objects are not stored, so only
            // what their constructors do with Doc and Node has any effect.
            if (includeOldContours.Length > 1)
                new eContours6(Doc, Node, includeOldContours, includeRootContours, CoordSys_GUID, changeXY, obj, frm, dest, true);

            else if (includeOldContours.Length != 0)
            {
                // The sole contour is used, obj is passed along, and the slot after it gets null.
                new eEntity_Spatial6(Doc, Node, includeOldContours[0], obj, null, CoordSys_GUID, changeXY, false, false);
            }
        }
    }
}
