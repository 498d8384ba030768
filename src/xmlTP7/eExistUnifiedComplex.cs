/*
 * Builds one ExistUnifiedComplex XML element from an object record and its related lists, and
 * leaves it in the inherited Node for the caller to attach; nothing here appends it to the
 * document. Data comes from lookups keyed by obj.Id, from the object's parcel list and address,
 * and from its project's object list. Each source becomes child elements in a fixed order: blocks,
 * old numbers, parent numbers, assignation name, name, locations, then composition. A section
 * whose source list is empty is left out entirely, while AssignationName and Locations are always
 * written.
 */
namespace xmlTP7
{
    using kiCommonType;
    using System;
    using System.Xml;

    /// <summary>
    /// Builds the ExistUnifiedComplex element for a complex that already has a vellenixl number. It
    /// mirrors eNewUnifiedComplex, but has no Method or PrevVellenixlNumbers.
    /// </summary>
    public class eExistUnifiedComplex : BaseXML
    {
        public eExistUnifiedComplex(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc is stored first because every CreateElement call below goes through it, and
            // nodes created by a different XmlDocument could not be appended to Node.
            Doc = doc;
            // The order of the AppendChild calls on Node below is the order of the children in the
            // output, so moving a block of code moves the element.
            Node = Doc.CreateElement("ExistUnifiedComplex");
            // The complex's own oksVellenixlNumber is written as an attribute, with the flag set
            // to true.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
            // Blocks come from the records of type icokNKO, and each one is written as its own
            // VellenixlBlock element.
            AllPrevVellenixlNumber[] prevVellenixlNumberArray = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icokNKO);
            // The wrapper is created only when there is at least one block, so an empty lookup
            // writes no VellenixlBlocks element at all rather than an empty one.
            if (prevVellenixlNumberArray.Length != 0)
            {
                XmlNode newChild = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber number in prevVellenixlNumberArray)
                {
                    XmlNode node2 = Doc.CreateElement("VellenixlBlock");
                    node2.InnerText = number.VellenixlNumber;
                    newChild.AppendChild(node2);
                }
                Node.AppendChild(newChild);
            }
            // Old numbers are looked up under icokZU, not the icokNKO type used for the blocks.
            // Each becomes an OldNumber element with four attributes, all passed with the flag set
            // to true, and no text content.
            AllOldNumber[] oldNumberArray = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icokZU);
            if (oldNumberArray.Length != 0)
            {
                XmlNode node3 = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber number2 in oldNumberArray)
                {
                    XmlNode node4 = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, node4, "Number", number2.Number, true);
                    AddAttribute(Doc, node4, "Type", number2.Type_Number, true);
                    AddAttribute(Doc, node4, "Date", number2.DateXML, true);
                    AddAttribute(Doc, node4, "Organ", number2.Organ, true);
                    node3.AppendChild(node4);
                }
                Node.AppendChild(node3);
            }
            // Parent parcels come from the object, and only each parcel's zuVellenixlNumber is
            // written.
            ALLParcelInfoItem[] parcelList = obj.GetParcelList();
            if (parcelList.Length != 0)
            {
                XmlNode newChild = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem item in parcelList)
                {
                    XmlNode node6 = Doc.CreateElement("VellenixlNumber");
                    node6.InnerText = item.zuVellenixlNumber;
                    newChild.AppendChild(node6);
                }
                Node.AppendChild(newChild);
            }
            // AssignationName is appended unconditionally, so an empty oksAssignationCode still
            // produces an empty element. Name, by contrast, is skipped when oksName equals the
            // empty string.
            XmlNode node13 = Doc.CreateElement("AssignationName");
            node13.InnerText = obj.oksAssignationCode;
            Node.AppendChild(node13);
            if (obj.oksName != string.Empty)
            {
                XmlNode node7 = Doc.CreateElement("Name");
                node7.InnerText = obj.oksName;
                Node.AppendChild(node7);
            }
            // Locations holds a single Address element. Its children go in a fixed sequence: FIAS,
            // PostalCode, country, Region, then the optional address levels from District down to
            // Apartment, then Other and Note.
            XmlNode locationsNode = Doc.CreateElement("Locations");
            XmlNode node8 = Doc.CreateElement("Address");
            // A true zuOrient gives "0" and a false one gives "1".
            AddAttribute(Doc, node8, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
            string fias = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, node8, "FIAS", fias, false);
            string postalCode = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, node8, "PostalCode", postalCode, false);
            AddNode(Doc, node8, "RussianFederation", "Российская Федерация", false);
            // The region code comes from the address and the complex's zuVellenixlNumber. It is
            // passed with the flag set to true, unlike the other parts.
            string regionCode = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, node8, "Region", regionCode, true);
            // Every address level below follows the same rule: its element is added only when
            // isEmptyName is false, and it carries NameLevel and TypeLevel. From District to
            // Street the text goes in a Name attribute; from Level1 to Apartment it goes in a
            // Value attribute.
            KLADRLevel level = refKLADR.XMLDistrict(obj.zuAddress);
            if (!level.isEmptyName)
            {
                XmlNode node9 = Doc.CreateElement("District");
                AddAttribute(Doc, node9, "Name", level.NameLevel, false);
                AddAttribute(Doc, node9, "Type", level.TypeLevel, false);
                node8.AppendChild(node9);
            }
            KLADRLevel level2 = refKLADR.XMLCity(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode node10 = Doc.CreateElement("City");
                AddAttribute(Doc, node10, "Name", level2.NameLevel, false);
                AddAttribute(Doc, node10, "Type", level2.TypeLevel, false);
                node8.AppendChild(node10);
            }
            KLADRLevel level3 = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode node11 = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, node11, "Name", level3.NameLevel, false);
                AddAttribute(Doc, node11, "Type", level3.TypeLevel, false);
                node8.AppendChild(node11);
            }
            KLADRLevel level4 = refKLADR.XMLSoviet(obj.zuAddress);
            if (!level4.isEmptyName)
            {
                XmlNode node12 = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, node12, "Name", level4.NameLevel, false);
                AddAttribute(Doc, node12, "Type", level4.TypeLevel, false);
                node8.AppendChild(node12);
            }
            KLADRLevel level5 = refKLADR.XMLLocation(obj.zuAddress);
            if (!level5.isEmptyName)
            {
                XmlNode node14 = Doc.CreateElement("Locality");
                AddAttribute(Doc, node14, "Name", level5.NameLevel, false);
                AddAttribute(Doc, node14, "Type", level5.TypeLevel, false);
                node8.AppendChild(node14);
            }
            KLADRLevel level6 = refKLADR.XMLStreet(obj.zuAddress);
            if (!level6.isEmptyName)
            {
                XmlNode node15 = Doc.CreateElement("Street");
                AddAttribute(Doc, node15, "Name", level6.NameLevel, false);
                AddAttribute(Doc, node15, "Type", level6.TypeLevel, false);
                node8.AppendChild(node15);
            }
            KLADRLevel level7 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level7.isEmptyName)
            {
                XmlNode node16 = Doc.CreateElement("Level1");
                AddAttribute(Doc, node16, "Value", level7.NameLevel, false);
                AddAttribute(Doc, node16, "Type", level7.TypeLevel, false);
                node8.AppendChild(node16);
            }
            KLADRLevel level8 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level8.isEmptyName)
            {
                XmlNode node17 = Doc.CreateElement("Level2");
                AddAttribute(Doc, node17, "Value", level8.NameLevel, false);
                AddAttribute(Doc, node17, "Type", level8.TypeLevel, false);
                node8.AppendChild(node17);
            }
            KLADRLevel level9 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level9.isEmptyName)
            {
                XmlNode node18 = Doc.CreateElement("Level3");
                AddAttribute(Doc, node18, "Value", level9.NameLevel, false);
                AddAttribute(Doc, node18, "Type", level9.TypeLevel, false);
                node8.AppendChild(node18);
            }
            KLADRLevel level10 = refKLADR.XMLApartment(obj.zuAddress);
            if (!level10.isEmptyName)
            {
                XmlNode node19 = Doc.CreateElement("Apartment");
                AddAttribute(Doc, node19, "Value", level10.NameLevel, false);
                AddAttribute(Doc, node19, "Type", level10.TypeLevel, false);
                node8.AppendChild(node19);
            }
            // Other and Note are added after all the levels, so they always come last inside
            // Address, whichever levels were present.
            string other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, node8, "Other", other, false);
            string note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, node8, "Note", note, false);
            locationsNode.AppendChild(node8);
            Node.AppendChild(locationsNode);
            // The composition list comes from the whole project, fetched with the argument true,
            // and not from this complex alone. If the list is non-empty, CompositionENK and
            // InsertEntryObjects are written even when every entry is skipped, which leaves
            // InsertEntryObjects with no children.
            ALLObjectInfoItem[] objectList = obj.Project.GetObjectList(true);
            if (objectList.Length != 0)
            {
                XmlNode node20 = Doc.CreateElement("CompositionENK");
                XmlNode node21 = Doc.CreateElement("InsertEntryObjects");
                foreach (ALLObjectInfoItem item2 in objectList)
                {
                    // An object whose objType converts to the integer -8 gets no InsertEntryObject
                    // at all.
                    if (((int) item2.objType) == -8)
                    {
                        continue;
                    }
                    XmlNode node22 = Doc.CreateElement("InsertEntryObject");
                    // The length test uses oksVellenixlNumberCheck, at 10 or more characters, but
                    // the number written is oksVellenixlNumber.
                    if (item2.oksVellenixlNumberCheck.Length >= 10)
                    {
                        // For example, a check value 12 characters long lands here and writes both
                        // ObjectType and VellenixlNumber, while a 9-character one goes to the else
                        // branch.
                        XmlNode node27 = Doc.CreateElement("ExistEntryObject");
                        XmlNode node28 = Doc.CreateElement("ObjectType");
                        node28.InnerText = item2.objTypeRealty;
                        node27.AppendChild(node28);
                        XmlNode node29 = Doc.CreateElement("VellenixlNumber");
                        node29.InnerText = item2.oksVellenixlNumber;
                        node27.AppendChild(node29);
                        node22.AppendChild(node27);
                    }
                    else
                    {
                        // Without a long enough check value, only the ObjectType is written,
                        // wrapped in NewEntryObject instead.
                        XmlNode node23 = Doc.CreateElement("NewEntryObject");
                        XmlNode node24 = Doc.CreateElement("ObjectType");
                        node24.InnerText = item2.objTypeRealty;
                        node23.AppendChild(node24);
                        node22.AppendChild(node23);
                    }
                    // Each InsertEntryObject holds exactly one of ExistEntryObject or
                    // NewEntryObject.
                    node21.AppendChild(node22);
                }
                node20.AppendChild(node21);
                Node.AppendChild(node20);
            }
        }
    }
}
