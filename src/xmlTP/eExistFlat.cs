/*
 * Builds the ExistFlat XML element for one flat record, reading lookups keyed by the record's Id
 * and parsing address strings through refKLADR. All the work happens in the constructor, which
 * appends children to Node in a fixed order: previous-number block, old numbers, parent reference,
 * assignation, area, address, then position with plans, and finally passes Node to eExtSubFlat.
 * Plan image files found in the record's document folder are copied into the folder given by path,
 * and each Plan element names its copy. Optional parts are skipped when their lookup returns
 * nothing, while ParentVellenixlNumber is always written.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace xmlTP
{
    /// <summary>
    /// Writer for one ExistFlat element; Doc and Node come from BaseXML and are set by the
    /// constructor below.
    /// </summary>
    public class eExistFlat : BaseXML
    {
        /// <summary>
        /// Builds the element immediately; there are no other members to call. doc is the owning
        /// document, obj supplies every value, path is the folder that receives copied plan images,
        /// and CoordSys_GUID and changeXY are used only by eExtSubFlat at the end.
        /// </summary>
        public eExistFlat(XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
            : base()
        {
            // Doc must be assigned before Node, because every element, including Node itself, is
            // created through Doc. Node is not inserted into the document anywhere in this
            // constructor.
            Doc = doc;
            Node = Doc.CreateElement("ExistFlat");

            // The vellenixl number attribute is always written first, before any optional child
            // elements.
            AddAttribute(Doc,Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

            // Previous numbers for this block are looked up with the OKS_FLAT file type, while the
            // old numbers below use OKS; the two lookups are independent.
            kiCommonType.AllPrevVellenixlNumber[] arrPrevCNparcel = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.OKS_FLAT);
            // No VellenixlBlock element is written when there are no previous numbers.
            if (arrPrevCNparcel.Length > 0)
            {
                // The block element is created only after the length check, so an empty result
                // leaves no trace in the output.
                XmlNode nodePrevCadasralBlock = Doc.CreateElement("VellenixlBlock");
                foreach (kiCommonType.AllPrevVellenixlNumber item in arrPrevCNparcel)
                {
                    nodePrevCadasralBlock.InnerText = item.VellenixlNumber;
                }
                // VellenixlBlock, when present, precedes OldNumbers and everything else, because
                // children are appended in the order the code runs.
                Node.AppendChild(nodePrevCadasralBlock);
            }

            // Old numbers of the flat itself; an empty array means no OldNumbers wrapper at all,
            // rather than an empty one.
            kiCommonType.AllOldNumber[] arrONparcel = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.OKS);
            if (arrONparcel.Length > 0)
            {
                // One OldNumber child is added per array entry, keeping the order the lookup
                // returns.
                XmlNode nodeOldNumbersParcel = Doc.CreateElement("OldNumbers");
                foreach (kiCommonType.AllOldNumber item in arrONparcel)
                {
                    XmlNode nodeOldNumberParcel = Doc.CreateElement("OldNumber");
                    // Each OldNumber carries the same four attributes, Number, Type, Date and
                    // Organ, all passed with the flag set to true.
                    AddAttribute(Doc,nodeOldNumberParcel, "Number", item.Number, true);
                    AddAttribute(Doc,nodeOldNumberParcel, "Type", item.Type_Number, true);
                    AddAttribute(Doc,nodeOldNumberParcel, "Date", item.DateXML, true);
                    AddAttribute(Doc,nodeOldNumberParcel, "Organ", item.Organ, true);

                    nodeOldNumbersParcel.AppendChild(nodeOldNumberParcel);
                }

                Node.AppendChild(nodeOldNumbersParcel);
            }

            // ParentVellenixlNumber takes the first source that has data, in this order: a
            // previous number of the building (OKS_BUILD), then old numbers, then the building
            // address. If all are empty, the element is still appended, holding at most
            // VellenixlNumberFlat.
            XmlNode nodeParent = Doc.CreateElement("ParentVellenixlNumber");
            // All four parent sources are fetched before the if/else chain runs, so every lookup
            // is made even when the first one already decides the result.
            kiCommonType.AllPrevVellenixlNumber[] arrPCNParentZU = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.OKS_BUILD);
            // Old numbers for the parent use the ZU file type, not OKS as for the flat's own old
            // numbers above.
            kiCommonType.AllOldNumber[] arrONParentZU = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.ZU);
            // The parent address string is taken from the flat's building-address field; it is
            // compared against string.Empty, not parsed, to decide whether the address branch
            // runs.
            string sAddrParent = obj.oksAdressBuildFlat;
            // Fetched here but used only after the chain, for VellenixlNumberFlat.
            kiCommonType.AllPrevVellenixlNumber [] arrPrevCNParentObj = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.ZU);
            // Only the first previous number is written, however many the lookup returns; any
            // further entries are ignored.
            if (arrPCNParentZU.Length > 0)
            {
                XmlNode nodeCadNum = Doc.CreateElement("VellenixlNumberOKS");
                nodeCadNum.InnerText = arrPCNParentZU[0].VellenixlNumber;
                nodeParent.AppendChild(nodeCadNum);
            }
            else if (arrONParentZU.Length > 0)
            {
                // Reached only when there is no OKS_BUILD previous number but at least one ZU old
                // number; every ZU old number is then written, not just the first.
                XmlNode nodeOldNumberParent = Doc.CreateElement("OldNumbersOKS");
                foreach (kiCommonType.AllOldNumber arONParZU in arrONParentZU)
                {
                    XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, nodeOldNumber, "Number", arONParZU.Number, true);
                    AddAttribute(Doc, nodeOldNumber, "Type", arONParZU.Type_Number, true);
                    AddAttribute(Doc, nodeOldNumber, "Date", arONParZU.DateXML, true);
                    AddAttribute(Doc, nodeOldNumber, "Organ", arONParZU.Organ, true);
                    nodeOldNumberParent.AppendChild(nodeOldNumber);
                }
                nodeParent.AppendChild(nodeOldNumberParent);
            }
            else if (sAddrParent != string.Empty )
            {
                XmlNode nodeAddr = Doc.CreateElement("Address");

                // Each address component below is parsed separately from the same raw string by
                // its own refKLADR call, so the string is read once per element.
                string okato = kiCommonType.refKLADR.XMLOKATO(sAddrParent);
                // OKATO and PostalCode pass false as the last flag while KLADR and Region pass
                // true; the flag is forwarded to AddNode unchanged.
                AddNode(Doc, nodeAddr, "OKATO", okato,false);

                string kladr = kiCommonType.refKLADR.XMLKLADR(sAddrParent);
                AddNode(Doc, nodeAddr, "KLADR", kladr, true);

                string index = kiCommonType.refKLADR.XMLIndex(sAddrParent);
                AddNode(Doc, nodeAddr, "PostalCode", index, false);

                // The region is resolved from the address alone; no vellenixl number is passed
                // here, unlike for the object's own address below.
                string regioncode = kiCommonType.refKLADR.XMLRegionCode(sAddrParent, "");
                AddNode(Doc, nodeAddr, "Region", regioncode, true);

                // Declared without a value and assigned on the next line; only the district uses
                // this shared variable, the later levels each get their own.
                kiCommonType.KLADRLevel level;

                // Each address level is appended only when its name is not empty, so absent levels
                // are left out rather than written blank. The element order is fixed: District,
                // City, UrbanDistrict, SovietVillage, Locality, Street, Level1, Level2, Level3,
                // Apartment.
                level = kiCommonType.refKLADR.XMLDistrict(sAddrParent);
                if (!level.isEmptyName)
                {
                    XmlNode nodeDistrict = Doc.CreateElement("District");
                    AddAttribute(Doc, nodeDistrict, "Name", level.NameLevel, false);
                    AddAttribute(Doc, nodeDistrict, "Type", level.TypeLevel, false);
                    nodeAddr.AppendChild(nodeDistrict);
                }
                kiCommonType.KLADRLevel levelCITY1 = kiCommonType.refKLADR.XMLCity(sAddrParent);
                if (!levelCITY1.isEmptyName)
                {
                    XmlNode nodeCity = Doc.CreateElement("City");
                    AddAttribute(Doc, nodeCity, "Name", levelCITY1.NameLevel, false);
                    AddAttribute(Doc, nodeCity, "Type", levelCITY1.TypeLevel, false);
                    nodeAddr.AppendChild(nodeCity);
                }

                kiCommonType.KLADRLevel levelUrbanDistrict1 = kiCommonType.refKLADR.XMLUrbanDistrict(sAddrParent);
                if (!levelUrbanDistrict1.isEmptyName)
                {
                    XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                    AddAttribute(Doc, nodeUrbanDistrict, "Name", levelUrbanDistrict1.NameLevel, false);
                    AddAttribute(Doc, nodeUrbanDistrict, "Type", levelUrbanDistrict1.TypeLevel, false);
                    nodeAddr.AppendChild(nodeUrbanDistrict);
                }

                kiCommonType.KLADRLevel levelSoviet1 = kiCommonType.refKLADR.XMLSoviet(sAddrParent);
                if (!levelSoviet1.isEmptyName)
                {
                    XmlNode nodeSovietVillage = Doc.CreateElement("SovietVillage");
                    AddAttribute(Doc, nodeSovietVillage, "Name", levelSoviet1.NameLevel, false);
                    AddAttribute(Doc, nodeSovietVillage, "Type", levelSoviet1.TypeLevel, false);
                    nodeAddr.AppendChild(nodeSovietVillage);
                }
                kiCommonType.KLADRLevel levelLocation1 = kiCommonType.refKLADR.XMLLocation(sAddrParent);
                if (!levelLocation1.isEmptyName)
                {
                    XmlNode nodeLocality = Doc.CreateElement("Locality");
                    AddAttribute(Doc, nodeLocality, "Name", levelLocation1.NameLevel, false);
                    AddAttribute(Doc, nodeLocality, "Type", levelLocation1.TypeLevel, false);
                    nodeAddr.AppendChild(nodeLocality);
                }
                kiCommonType.KLADRLevel levelStreet1 = kiCommonType.refKLADR.XMLStreet(sAddrParent);
                if (!levelStreet1.isEmptyName)
                {
                    XmlNode nodeStreet = Doc.CreateElement("Street");
                    AddAttribute(Doc, nodeStreet, "Name", levelStreet1.NameLevel, false);
                    AddAttribute(Doc, nodeStreet, "Type", levelStreet1.TypeLevel, false);
                    nodeAddr.AppendChild(nodeStreet);
                }
                // From Level1 on, the level's name goes into a Value attribute instead of Name;
                // District through Street use Name.
                kiCommonType.KLADRLevel levelL11 = kiCommonType.refKLADR.XMLLevel1(sAddrParent);
                if (!levelL11.isEmptyName)
                {
                    XmlNode nodelevelL1 = Doc.CreateElement("Level1");
                    AddAttribute(Doc, nodelevelL1, "Value", levelL11.NameLevel, false);
                    AddAttribute(Doc, nodelevelL1, "Type", levelL11.TypeLevel, false);
                    nodeAddr.AppendChild(nodelevelL1);
                }
                kiCommonType.KLADRLevel levelL21 = kiCommonType.refKLADR.XMLLevel2(sAddrParent);
                if (!levelL21.isEmptyName)
                {
                    XmlNode nodelevelL2 = Doc.CreateElement("Level2");
                    AddAttribute(Doc, nodelevelL2, "Value", levelL21.NameLevel, false);
                    AddAttribute(Doc, nodelevelL2, "Type", levelL21.TypeLevel, false);
                    nodeAddr.AppendChild(nodelevelL2);
                }
                kiCommonType.KLADRLevel levelL31 = kiCommonType.refKLADR.XMLLevel3(sAddrParent);
                if (!levelL31.isEmptyName)
                {
                    XmlNode nodelevelL3 = Doc.CreateElement("Level3");
                    AddAttribute(Doc, nodelevelL3, "Value", levelL31.NameLevel, false);
                    AddAttribute(Doc, nodelevelL3, "Type", levelL31.TypeLevel, false);
                    nodeAddr.AppendChild(nodelevelL3);
                }
                // Apartment follows the same Value and Type pattern as Level1 to Level3 and is the
                // last structured level.
                kiCommonType.KLADRLevel levelapp1 = kiCommonType.refKLADR.XMLApartment(sAddrParent);
                if (!levelapp1.isEmptyName)
                {
                    XmlNode nodelevelapp = Doc.CreateElement("Apartment");
                    AddAttribute(Doc, nodelevelapp, "Value", levelapp1.NameLevel, false);
                    AddAttribute(Doc, nodelevelapp, "Type", levelapp1.TypeLevel, false);
                    nodeAddr.AppendChild(nodelevelapp);
                }

                // Other and Note come after all levels and are passed to AddNode with the flag
                // false, like OKATO and PostalCode.
                string other = kiCommonType.refKLADR.XMLOther(sAddrParent);
                AddNode(Doc, nodeAddr, "Other", other, false);
                string note = kiCommonType.refKLADR.XMLNote(sAddrParent);
                AddNode(Doc, nodeAddr, "Note", note, false);

                // The parent Address is appended whole once all of its children are in place.
                nodeParent.AppendChild(nodeAddr);
            }
            // This check sits outside the if/else chain, so VellenixlNumberFlat is added after
            // whichever parent form was chosen. It uses only the first entry of the ZU previous
            // numbers.
            if (arrPrevCNParentObj.Length > 0)
            {
                // Because this follows the chain, the parent can hold both a building reference
                // and this flat number, in that order.
                XmlNode nodeCadNum = Doc.CreateElement("VellenixlNumberFlat");
                nodeCadNum.InnerText = arrPrevCNParentObj[0].VellenixlNumber;
                nodeParent.AppendChild(nodeCadNum);
            }
            // Appended unconditionally, so when no source has data the output still contains an
            // empty ParentVellenixlNumber element.
            Node.AppendChild(nodeParent);

            // The assignation code decides which Assignation element, if any, is written. Each if
            // below tests a different literal, so at most one of them matches and at most one
            // Assignation is added; any other code adds none.
            string assign = obj.oksAssignationCode;
            // All eleven listed codes collapse to the single AssignationCode 206002000000 with no
            // AssignationType, so the original code is not kept in the output.
            if (assign == "206002000000" || assign == "205003000000" || assign == "205004000000" ||
                assign == "205005000000" || assign == "205006000000" || assign == "205007000000" || assign == "205008000000" ||
                assign == "205009000000" || assign == "205010000000" || assign == "205011000000" || assign == "205012000000")
            {
                XmlNode nodeAssignation = Doc.CreateElement("Assignation");
                XmlNode nodeAC = Doc.CreateElement("AssignationCode");
                nodeAC.InnerText = "206002000000";
                nodeAssignation.AppendChild(nodeAC);
                Node.AppendChild(nodeAssignation);
            }

            // Here the code 205001000000 is kept as AssignationType under AssignationCode
            // 206002000000, unlike the eleven codes above.
            if (assign == "205001000000")
            {
                XmlNode nodeAssignation = Doc.CreateElement("Assignation");

                XmlNode nodeAC = Doc.CreateElement("AssignationCode");
                nodeAC.InnerText = "206002000000";
                nodeAssignation.AppendChild(nodeAC);

                XmlNode nodeAT = Doc.CreateElement("AssignationType");
                nodeAT.InnerText = "205001000000";
                nodeAssignation.AppendChild(nodeAT);

                Node.AppendChild(nodeAssignation);

            }
            // Same shape as the previous case, writing 205002000000 as the AssignationType.
            if (assign == "205002000000")
            {
                XmlNode nodeAssignation = Doc.CreateElement("Assignation");

                XmlNode nodeAC = Doc.CreateElement("AssignationCode");
                nodeAC.InnerText = "206002000000";
                nodeAssignation.AppendChild(nodeAC);

                XmlNode nodeAT = Doc.CreateElement("AssignationType");
                nodeAT.InnerText = "205002000000";
                nodeAssignation.AppendChild(nodeAT);

                Node.AppendChild(nodeAssignation);
            }
            // The plain twelve-digit 206001000000 writes only the code, with no TotalAssets child.
            if (assign == "206001000000")
            {
                XmlNode nodeAssignation = Doc.CreateElement("Assignation");

                XmlNode nodeAC = Doc.CreateElement("AssignationCode");
                nodeAC.InnerText = "206001000000";
                nodeAssignation.AppendChild(nodeAC);

                Node.AppendChild(nodeAssignation);
            }

            // These two thirteen-digit values are 206001000000 with one extra digit; the extra 1
            // writes TotalAssets true and, in the next case, the extra 0 writes false. Either way
            // the written code is the twelve-digit 206001000000.
            if (assign == "2060010000001")
            {
                XmlNode nodeAssignation = Doc.CreateElement("Assignation");

                XmlNode nodeAC = Doc.CreateElement("AssignationCode");
                nodeAC.InnerText = "206001000000";
                nodeAssignation.AppendChild(nodeAC);

                XmlNode nodeTAS = Doc.CreateElement("TotalAssets");
                nodeTAS.InnerText = "true";
                nodeAssignation.AppendChild(nodeTAS);

                Node.AppendChild(nodeAssignation);
            }

            if (assign == "2060010000000")
            {
                XmlNode nodeAssignation = Doc.CreateElement("Assignation");

                XmlNode nodeAC = Doc.CreateElement("AssignationCode");
                nodeAC.InnerText = "206001000000";
                nodeAssignation.AppendChild(nodeAC);

                XmlNode nodeTAS = Doc.CreateElement("TotalAssets");
                nodeTAS.InnerText = "false";
                nodeAssignation.AppendChild(nodeTAS);

                Node.AppendChild(nodeAssignation);
            }

            XmlNode areaNode = Doc.CreateElement("Area");
            // The area is rounded to one decimal and any comma becomes a dot, so a culture that
            // writes 45,7 still produces 45.7; for example 45.67 gives 45.7 and 12 gives 12.0.
            areaNode.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            // double.MinValue marks a missing area. The text is formatted first but the element is
            // appended only when the area is set.
            if (obj.oksSquare != double.MinValue) Node.AppendChild(areaNode);

            XmlNode areaAddressNode = Doc.CreateElement("Address");

            // Only a non-empty KLADR code sets this flag, so an address with OKATO, postal code or
            // levels but no KLADR is built and then dropped.
            bool isAddr = false;

            // This address is parsed from the land plot address field, not from the building
            // address used for the parent.
            string zuOKATO = kiCommonType.refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, areaAddressNode, "OKATO", zuOKATO, false);

            string zuKLADR = kiCommonType.refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, areaAddressNode, "KLADR", zuKLADR, true);
            if (zuKLADR != string.Empty) isAddr = true;

            string zuIndex = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, areaAddressNode, "PostalCode", zuIndex, false);

            // Unlike the parent address, the region here can also draw on the land plot's
            // vellenixl number.
            string zuRegion = kiCommonType.refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, areaAddressNode, "Region", zuRegion, true);

            // The levels repeat the parent address pattern: same element names, same order, and
            // each is added only when its name is not empty.
            kiCommonType.KLADRLevel land = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            if (!land.isEmptyName)
            {
                XmlNode nodeDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, nodeDistrict, "Name", land.NameLevel, false);
                AddAttribute(Doc, nodeDistrict, "Type", land.TypeLevel, false);
                areaAddressNode.AppendChild(nodeDistrict);
            }
            kiCommonType.KLADRLevel levelCITY = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (!levelCITY.isEmptyName)
            {
                XmlNode nodeCity = Doc.CreateElement("City");
                AddAttribute(Doc, nodeCity, "Name", levelCITY.NameLevel, false);
                AddAttribute(Doc, nodeCity, "Type", levelCITY.TypeLevel, false);
                areaAddressNode.AppendChild(nodeCity);
            }

            kiCommonType.KLADRLevel levelUrbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!levelUrbanDistrict.isEmptyName)
            {
                XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nodeUrbanDistrict, "Name", levelUrbanDistrict.NameLevel, false);
                AddAttribute(Doc, nodeUrbanDistrict, "Type", levelUrbanDistrict.TypeLevel, false);
                areaAddressNode.AppendChild(nodeUrbanDistrict);
            }

            kiCommonType.KLADRLevel levelSoviet = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (!levelSoviet.isEmptyName)
            {
                XmlNode nodeSovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nodeSovietVillage, "Name", levelSoviet.NameLevel, false);
                AddAttribute(Doc, nodeSovietVillage, "Type", levelSoviet.TypeLevel, false);
                areaAddressNode.AppendChild(nodeSovietVillage);
            }
            kiCommonType.KLADRLevel levelLocation = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (!levelLocation.isEmptyName)
            {
                XmlNode nodeLocality = Doc.CreateElement("Locality");
                AddAttribute(Doc, nodeLocality, "Name", levelLocation.NameLevel, false);
                AddAttribute(Doc, nodeLocality, "Type", levelLocation.TypeLevel, false);
                areaAddressNode.AppendChild(nodeLocality);
            }
            kiCommonType.KLADRLevel levelStreet = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (!levelStreet.isEmptyName)
            {
                XmlNode nodeStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, nodeStreet, "Name", levelStreet.NameLevel, false);
                AddAttribute(Doc, nodeStreet, "Type", levelStreet.TypeLevel, false);
                areaAddressNode.AppendChild(nodeStreet);
            }
            // As in the parent address, Level1 to Level3 and Apartment store the name in a Value
            // attribute.
            kiCommonType.KLADRLevel levelL1 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            if (!levelL1.isEmptyName)
            {
                XmlNode nodelevelL1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, nodelevelL1, "Value", levelL1.NameLevel, false);
                AddAttribute(Doc, nodelevelL1, "Type", levelL1.TypeLevel, false);
                areaAddressNode.AppendChild(nodelevelL1);
            }
            kiCommonType.KLADRLevel levelL2 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (!levelL2.isEmptyName)
            {
                XmlNode nodelevelL2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, nodelevelL2, "Value", levelL2.NameLevel, false);
                AddAttribute(Doc, nodelevelL2, "Type", levelL2.TypeLevel, false);
                areaAddressNode.AppendChild(nodelevelL2);
            }
            kiCommonType.KLADRLevel levelL3 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (!levelL3.isEmptyName)
            {
                XmlNode nodelevelL3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, nodelevelL3, "Value", levelL3.NameLevel, false);
                AddAttribute(Doc, nodelevelL3, "Type", levelL3.TypeLevel, false);
                areaAddressNode.AppendChild(nodelevelL3);
            }
            kiCommonType.KLADRLevel levelapp = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (!levelapp.isEmptyName)
            {
                XmlNode nodelevelapp = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nodelevelapp, "Value", levelapp.NameLevel, false);
                AddAttribute(Doc, nodelevelapp, "Type", levelapp.TypeLevel, false);
                areaAddressNode.AppendChild(nodelevelapp);
            }

            // Other and Note are added last, and only after them is the flag checked, so the
            // finished element is either appended whole or dropped whole.
            string zuOther = kiCommonType.refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, areaAddressNode, "Other", zuOther, false);
            string zuNote = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, areaAddressNode, "Note", zuNote, false);

            // The address, when kept, goes after Area and before PositionInObject.
            if (isAddr) Node.AppendChild(areaAddressNode);

            // This array is used only to decide whether any PositionInObject is written; its
            // entries are not read.
            kiCommonType.AllPositionInObject[] arAllPositionInObject = kiCommonType.AllPositionInObject.GetPositionInObject(obj.Id, kiCommonType.ALLTypePositionInObject.InObject);
            if (arAllPositionInObject.Length > 0)
            {
                // PositionInObject gets one of two shapes: a single Position when GetPosition
                // finds one, or a Levels list otherwise. nodeLevels is attached only in the second
                // case.
                XmlNode nodePosInObject = Doc.CreateElement("PositionInObject");
                XmlNode nodeLevels = Doc.CreateElement("Levels");

                XmlNode nodePosition = Doc.CreateElement("Position");

                // Both the single position and the level list are fetched up front; the level list
                // is used only when the single position is null.
                kiCommonType.AllPositionInObject allPos = kiCommonType.AllPositionInObject.GetPosition(obj.Id, kiCommonType.ALLTypePositionInObject.InObject);
                kiCommonType.AllPositionInObject[] arAllPositionInObject2 = kiCommonType.AllPositionInObject.GetLevels(obj.Id, kiCommonType.ALLTypePositionInObject.InObject);
                if (allPos != null)
                {
                    // The single-position form writes NumberOnPlan directly on Position with no
                    // Level wrapper.
                    AddAttribute(Doc, nodePosition, "NumberOnPlan", allPos.NumberOnPlan, false);
                    string dir = obj.FileParent.GetDocDir(true);
                    // Plan images are matched by "PlanPosition" plus the position id, then '#' or
                    // the extension, searching only the top of the document folder. A missing
                    // folder makes GetFiles throw, which aborts building this element.
                    string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, allPos.Id, "*.*");
                    // Plans is added only when at least one matching file exists; a position
                    // without images gets no Plans element.
                    if (files.Length > 0)
                    {
                        XmlNode nodePlans = Doc.CreateElement("Plans");
                        foreach (string file in files)
                        {
                            // Splitting on backslash and taking the last piece leaves the bare
                            // file name, for example C:\docs\plan.png gives plan.png.
                            string[] s2 = file.Split(new char[] { '\\' });
                            string file1 = s2[s2.Length - 1];
                            // The source path is rebuilt from dir and the bare name rather than
                            // used as returned.
                            string file2 = dir + "\\" + file1;
                            // The copy replaces every '#' with '_' and overwrites an existing
                            // target, so two sources whose names differ only by '#' versus '_' end
                            // as one file. File.Copy throws if the folder given by path does not
                            // exist.
                            System.IO.File.Copy(file2, path + "\\" + file1.Replace('#', '_'), true);

                            XmlNode nodePlan = Doc.CreateElement("Plan");
                            // The Name attribute applies the same '#' to '_' replacement, so it
                            // matches the name of the copied file.
                            AddAttribute(Doc, nodePlan, "Name", "Requests_GZK_Realty\\" + file1.Replace('#', '_'), false);
                            // The scale comes from the original name split on '#'. Only exactly
                            // two '#' characters give three pieces, and the middle piece becomes
                            // the ratio: A#200#B.png gives 1:200. Any other count, including one
                            // '#', leaves the default 1:1.
                            string[] NumReq = file1.Split(new char[] { '#' });
                            string masshtab = "1:1";
                            if (NumReq.Length == 3) masshtab = "1:" + NumReq[1];
                            AddAttribute(Doc, nodePlan, "Scale", masshtab, false);

                            nodePlans.AppendChild(nodePlan);
                        }
                        nodePosition.AppendChild(nodePlans);
                    }

                    // Position is attached only after its Plans, so plans always come inside the
                    // position they belong to.
                    nodePosInObject.AppendChild(nodePosition);
                    Node.AppendChild(nodePosInObject);
                }
                else
                {
                    // In the level form, each entry becomes a Level holding its own Position and
                    // plans, in the order GetLevels returns. If GetLevels returns nothing, the
                    // output holds an empty Levels element.
                    foreach (kiCommonType.AllPositionInObject item in arAllPositionInObject2)
                    {
                        XmlNode nodeLevel = Doc.CreateElement("Level");
                        AddAttribute(Doc, nodeLevel, "Number", item.NumberLevel, false);
                        AddAttribute(Doc, nodeLevel, "Type", item.TypeLevelCode, false);

                        XmlNode nodePositon2 = Doc.CreateElement("Position");
                        AddAttribute(Doc, nodePositon2, "NumberOnPlan", item.NumberOnPlan, false);

                        // The document folder is read again for every level, and files are matched
                        // by each level's own Id.
                        string dir = obj.FileParent.GetDocDir(true);
                        string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, item.Id, "*.*");

                        // Copy, naming and scale rules below are the same as in the
                        // single-position branch.
                        if (files.Length > 0)
                        {
                            XmlNode nodePlans = Doc.CreateElement("Plans");
                            foreach (string file in files)
                            {
                                string[] s2 = file.Split(new char[] { '\\' });
                                string file1 = s2[s2.Length - 1];
                                string file2 = dir + "\\" + file1;
                                System.IO.File.Copy(file2, path + "\\" + file1.Replace('#', '_'), true);

                                XmlNode nodePlan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, nodePlan, "Name", "Requests_GZK_Realty\\" + file1.Replace('#', '_'), false);
                                string[] NumReq = file1.Split(new char[] { '#' });
                                string masshtab = "1:1";
                                if (NumReq.Length == 3) masshtab = "1:" + NumReq[1];
                                AddAttribute(Doc, nodePlan, "Scale", masshtab, false);

                                nodePlans.AppendChild(nodePlan);
                            }
                            nodePositon2.AppendChild(nodePlans);
                        }

                        // Each Level holds exactly one Position, attached after that position's
                        // plans are complete.
                        nodeLevel.AppendChild(nodePositon2);

                        nodeLevels.AppendChild(nodeLevel);
                    }
                    nodePosInObject.AppendChild(nodeLevels);
                    Node.AppendChild(nodePosInObject);
                }
            }

            // Runs last and receives Node after all the children above have been appended, so
            // whatever it writes under Node follows PositionInObject. CoordSys_GUID, changeXY and
            // path are passed on unchanged.
            eExtSubFlat str = new eExtSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }
}
