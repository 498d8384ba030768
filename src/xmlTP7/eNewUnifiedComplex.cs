/*
 * Builds one NewUnifiedComplex XML element from the same kinds of sources as eExistUnifiedComplex,
 * and leaves it in the inherited Node for the caller to attach. Block numbers and previous numbers
 * are looked up by obj.Id under two different record types. Parcels, method, name and address are
 * read from the object, and the project's objects are listed as composition entries. Children are
 * appended in a fixed order: blocks, old numbers, parent numbers, Method, previous numbers,
 * assignation name, name, locations, then composition. Any section whose source is empty is left
 * out, except AssignationName and Locations, which are always written.
 */
namespace xmlTP7
{
    using kiCommonType;
    using System;
    using System.Xml;

    public class eNewUnifiedComplex : BaseXML
    {
        public eNewUnifiedComplex(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            // Doc is set first because every element below is created through it, and nodes from a
            // different XmlDocument could not be appended to Node.
            Doc = doc;
            Node = Doc.CreateElement("NewUnifiedComplex");
            // blockPrefix starts as "00" and keeps that value when there are no blocks.
            string blockPrefix = "00";
            // The complex's own records of type icokNKO supply the vellenixl blocks. Each block
            // number goes into its own VellenixlBlock element.
            AllPrevVellenixlNumber[] prevVellenixlNumberArray = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icokNKO);
            if (prevVellenixlNumberArray.Length != 0)
            {
                XmlNode newChild = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber number2 in prevVellenixlNumberArray)
                {
                    XmlNode node3 = Doc.CreateElement("VellenixlBlock");
                    node3.InnerText = number2.VellenixlNumber;
                    // After the loop, blockPrefix holds the first two characters of the last block
                    // number. A block number shorter than two characters makes Substring throw
                    // ArgumentOutOfRangeException, which ends the build.
                    blockPrefix = number2.VellenixlNumber.Substring(0, 2);
                    newChild.AppendChild(node3);
                }
                Node.AppendChild(newChild);
            }
            // Old numbers are keyed by the icokZU type. Each OldNumber carries Number, Type, Date
            // and Organ attributes, all passed with the flag set to true, and has no text.
            AllOldNumber[] oldNumberArray = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icokZU);
            if (oldNumberArray.Length != 0)
            {
                XmlNode node4 = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber number3 in oldNumberArray)
                {
                    XmlNode node5 = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, node5, "Number", number3.Number, true);
                    AddAttribute(Doc, node5, "Type", number3.Type_Number, true);
                    AddAttribute(Doc, node5, "Date", number3.DateXML, true);
                    AddAttribute(Doc, node5, "Organ", number3.Organ, true);
                    node4.AppendChild(node5);
                }
                Node.AppendChild(node4);
            }
            // Parent parcels come from the object itself. Only each parcel's zuVellenixlNumber is
            // written, in the order of the list.
            ALLParcelInfoItem[] parcelList = obj.GetParcelList();
            if (parcelList.Length != 0)
            {
                XmlNode newChild = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem item in parcelList)
                {
                    XmlNode node7 = Doc.CreateElement("VellenixlNumber");
                    node7.InnerText = item.zuVellenixlNumber;
                    newChild.AppendChild(node7);
                }
                Node.AppendChild(newChild);
            }
            // Method comes from obj.oksGetMetod and is left out when that is the empty string. Its
            // place between the parent numbers and the previous numbers is fixed by this position
            // in the code.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode node8 = Doc.CreateElement("Method");
                node8.InnerText = obj.oksGetMetod;
                Node.AppendChild(node8);
            }
            // Previous numbers use type icokZU, while the blocks above used icokNKO for the same
            // object. Each number goes into PrevVellenixlNumbers.
            AllPrevVellenixlNumber[] numberArray2 = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icokZU);
            if (numberArray2.Length != 0)
            {
                XmlNode node9 = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber number4 in numberArray2)
                {
                    XmlNode node10 = Doc.CreateElement("VellenixlNumber");
                    node10.InnerText = number4.VellenixlNumber;
                    node9.AppendChild(node10);
                }
                Node.AppendChild(node9);
            }
            // AssignationName is always appended, even with an empty code, whereas Name is left
            // out when oksName is the empty string.
            XmlNode node15 = Doc.CreateElement("AssignationName");
            node15.InnerText = obj.oksAssignationCode;
            Node.AppendChild(node15);
            if (obj.oksName != string.Empty)
            {
                XmlNode node11 = Doc.CreateElement("Name");
                node11.InnerText = obj.oksName;
                Node.AppendChild(node11);
            }
            // Locations holds a single Address element. Its children go in order: FIAS,
            // PostalCode, country, Region, then the optional address levels from District down to
            // Apartment, then Other and Note.
            XmlNode locationsNode = Doc.CreateElement("Locations");
            XmlNode node12 = Doc.CreateElement("Address");
            // A true zuOrient gives "0" and a false one gives "1".
            AddAttribute(Doc, node12, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
            string fias = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, node12, "FIAS", fias, false);
            string postalCode = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, node12, "PostalCode", postalCode, false);
            AddNode(Doc, node12, "RussianFederation", "Российская Федерация", false);
            // The region code is worked out from both the address and the complex's
            // zuVellenixlNumber. Unlike the other address parts, it is passed with the flag set to
            // true.
            string regionCode = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, node12, "Region", regionCode, true);
            // Each address level below is added only when isEmptyName is false, with NameLevel and
            // TypeLevel as attributes. District through Street use a Name attribute; Level1
            // through Apartment use a Value attribute.
            KLADRLevel level = refKLADR.XMLDistrict(obj.zuAddress);
            if (!level.isEmptyName)
            {
                XmlNode node13 = Doc.CreateElement("District");
                AddAttribute(Doc, node13, "Name", level.NameLevel, false);
                AddAttribute(Doc, node13, "Type", level.TypeLevel, false);
                node12.AppendChild(node13);
            }
            KLADRLevel level2 = refKLADR.XMLCity(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode node14 = Doc.CreateElement("City");
                AddAttribute(Doc, node14, "Name", level2.NameLevel, false);
                AddAttribute(Doc, node14, "Type", level2.TypeLevel, false);
                node12.AppendChild(node14);
            }
            KLADRLevel level3 = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode node16 = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, node16, "Name", level3.NameLevel, false);
                AddAttribute(Doc, node16, "Type", level3.TypeLevel, false);
                node12.AppendChild(node16);
            }
            KLADRLevel level4 = refKLADR.XMLSoviet(obj.zuAddress);
            if (!level4.isEmptyName)
            {
                XmlNode node17 = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, node17, "Name", level4.NameLevel, false);
                AddAttribute(Doc, node17, "Type", level4.TypeLevel, false);
                node12.AppendChild(node17);
            }
            KLADRLevel level5 = refKLADR.XMLLocation(obj.zuAddress);
            if (!level5.isEmptyName)
            {
                XmlNode node18 = Doc.CreateElement("Locality");
                AddAttribute(Doc, node18, "Name", level5.NameLevel, false);
                AddAttribute(Doc, node18, "Type", level5.TypeLevel, false);
                node12.AppendChild(node18);
            }
            KLADRLevel level6 = refKLADR.XMLStreet(obj.zuAddress);
            if (!level6.isEmptyName)
            {
                XmlNode node19 = Doc.CreateElement("Street");
                AddAttribute(Doc, node19, "Name", level6.NameLevel, false);
                AddAttribute(Doc, node19, "Type", level6.TypeLevel, false);
                node12.AppendChild(node19);
            }
            KLADRLevel level7 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level7.isEmptyName)
            {
                XmlNode node20 = Doc.CreateElement("Level1");
                AddAttribute(Doc, node20, "Value", level7.NameLevel, false);
                AddAttribute(Doc, node20, "Type", level7.TypeLevel, false);
                node12.AppendChild(node20);
            }
            KLADRLevel level8 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level8.isEmptyName)
            {
                XmlNode node21 = Doc.CreateElement("Level2");
                AddAttribute(Doc, node21, "Value", level8.NameLevel, false);
                AddAttribute(Doc, node21, "Type", level8.TypeLevel, false);
                node12.AppendChild(node21);
            }
            KLADRLevel level9 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level9.isEmptyName)
            {
                XmlNode node22 = Doc.CreateElement("Level3");
                AddAttribute(Doc, node22, "Value", level9.NameLevel, false);
                AddAttribute(Doc, node22, "Type", level9.TypeLevel, false);
                node12.AppendChild(node22);
            }
            KLADRLevel level10 = refKLADR.XMLApartment(obj.zuAddress);
            if (!level10.isEmptyName)
            {
                XmlNode node23 = Doc.CreateElement("Apartment");
                AddAttribute(Doc, node23, "Value", level10.NameLevel, false);
                AddAttribute(Doc, node23, "Type", level10.TypeLevel, false);
                node12.AppendChild(node23);
            }
            // Other and Note are added after every level, so they always end the Address element.
            string other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, node12, "Other", other, false);
            string note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, node12, "Note", note, false);
            locationsNode.AppendChild(node12);
            Node.AppendChild(locationsNode);
            // The list covers the whole project, fetched with the argument true. When it is
            // non-empty, CompositionENK and InsertEntryObjects are written even if every entry is
            // skipped, leaving InsertEntryObjects with no children.
            ALLObjectInfoItem[] objectList = obj.Project.GetObjectList(true);
            if (objectList.Length != 0)
            {
                XmlNode node24 = Doc.CreateElement("CompositionENK");
                XmlNode node25 = Doc.CreateElement("InsertEntryObjects");
                foreach (ALLObjectInfoItem item2 in objectList)
                {
                    // An object whose objType converts to the integer -8 produces no
                    // InsertEntryObject.
                    if (((int) item2.objType) == -8)
                    {
                        continue;
                    }
                    XmlNode node26 = Doc.CreateElement("InsertEntryObject");
                    // The check is on oksVellenixlNumberCheck, at 10 or more characters. The value
                    // written is oksVellenixlNumber, a different member.
                    if (item2.oksVellenixlNumberCheck.Length >= 10)
                    {
                        // For example, a check value 11 characters long comes here and writes
                        // ObjectType followed by VellenixlNumber; one with 9 characters takes the
                        // else branch.
                        XmlNode node31 = Doc.CreateElement("ExistEntryObject");
                        XmlNode node32 = Doc.CreateElement("ObjectType");
                        node32.InnerText = item2.objTypeRealty;
                        node31.AppendChild(node32);
                        XmlNode node33 = Doc.CreateElement("VellenixlNumber");
                        node33.InnerText = item2.oksVellenixlNumber;
                        node31.AppendChild(node33);
                        node26.AppendChild(node31);
                    }
                    else
                    {
                        // A new entry object carries only its ObjectType and has no vellenixl
                        // number.
                        XmlNode node27 = Doc.CreateElement("NewEntryObject");
                        XmlNode node28 = Doc.CreateElement("ObjectType");
                        node28.InnerText = item2.objTypeRealty;
                        node27.AppendChild(node28);
                        node26.AppendChild(node27);
                    }
                    // Each InsertEntryObject therefore wraps exactly one of ExistEntryObject or
                    // NewEntryObject, in the same order as the project list.
                    node25.AppendChild(node26);
                }
                node24.AppendChild(node25);
                Node.AppendChild(node24);
            }
        }
    }
}
