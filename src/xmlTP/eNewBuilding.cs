/*
 * Builds a NewBuilding XML element for one ALLObjectInfoItem, using lookups keyed by obj.Id, obj's
 * own fields and the metod string passed in. Compared with eExistBuilding, it adds Method and
 * PrevVellenixlNumbers and always writes the purpose code, the years, the area and the address.
 * The name, walls, floors and lookup lists are still written only when they have data. The address
 * is assembled through refKLADR from obj.zuAddress, eEntity_Spatial_OLD attaches the spatial data
 * directly under this Node, and eNewSubBuilding is handed Node last.
 */
using System;
using kiCommonType;

namespace xmlTP
{
    /// <summary>
    /// Writes a NewBuilding element. Children are appended in a fixed order: vellenixl blocks, old
    /// numbers, parcels, method, previous numbers, purpose, name, walls, years, floors, area,
    /// address, spatial data, then sub-buildings. Changing the order changes the XML the consumer
    /// receives.
    /// </summary>
    public class eNewBuilding : BaseXML
    {
        /// <summary>
        /// Node is built here but not appended to any parent by this constructor.
        /// </summary>
        public eNewBuilding(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            // Создает объект XML
            // Создаем корневой атрибут
            Doc = doc;
            Node = Doc.CreateElement("NewBuilding");

            // xml is reused for several elements in turn, and each one is appended to Node before
            // xml is reassigned. Moving an AppendChild below the next CreateElement would lose
            // that element.
            System.Xml.XmlNode xml;

            // Если это объект расширения - то записываем предыдущие кад номера
            AllPrevVellenixlNumber[] CadNums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.tLevel);
            // An empty lookup adds no wrapper, so VellenixlBlocks never appears without children.
            if (CadNums.Length > 0)
            {
                // The tLevel numbers are written as VellenixlBlock entries, while the tCad numbers
                // further down are written as PrevVellenixlNumbers.
                System.Xml.XmlNode PrevCadNum = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber p in CadNums)
                {
                    System.Xml.XmlNode a = Doc.CreateElement("VellenixlBlock");
                    a.InnerText = p.VellenixlNumber;
                    PrevCadNum.AppendChild(a);
                }
                Node.AppendChild(PrevCadNum);
            }

            // Если есть старые номера - то записываем
            AllOldNumber[] ONums = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.tCad);
            // Each old number becomes one OldNumber with Number, Type, Date and Organ attributes;
            // with none, OldNumbers is omitted.
            if (ONums.Length > 0)
            {
                System.Xml.XmlNode Nums = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber n in ONums)
                {
                    System.Xml.XmlNode a = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, a, "Number", n.Number, true);
                    AddAttribute(Doc, a, "Type", n.Type_Number, true);
                    AddAttribute(Doc, a, "Date", n.DateXML, true);
                    AddAttribute(Doc, a, "Organ", n.Organ, true);

                    Nums.AppendChild(a);
                }
                Node.AppendChild(Nums);
            }

            // Если новое ОКС - указываем кад. номера ЗУ, на которых они располагаются
            ALLParcelInfoItem[] zus = obj.GetParcelList();
            // Lists the vellenixl numbers of the parcels returned for this object, in the order
            // GetParcelList returns them.
            if (zus.Length > 0)
            {
                System.Xml.XmlNode zuL = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem zu in zus)
                {
                    System.Xml.XmlNode n = Doc.CreateElement("VellenixlNumber");
                    n.InnerText = zu.zuVellenixlNumber;
                    zuL.AppendChild(n);
                }
                Node.AppendChild(zuL);
            }

            // Если есть строка метод - то записываем
            if (metod != String.Empty)
            {
                // Method carries the metod argument as its text and is added only when that string
                // is not empty.
                System.Xml.XmlNode mm = Doc.CreateElement("Method");
                mm.InnerText = metod;
                Node.AppendChild(mm);
            }

            // This is a second lookup for the same obj.Id. An empty result leaves
            // PrevVellenixlNumbers out; otherwise each number becomes a VellenixlNumber child.
            AllPrevVellenixlNumber[] nums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.tCad);
            if (nums.Length > 0)
            {
                System.Xml.XmlNode PrevNodes = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber n in nums)
                {
                    System.Xml.XmlNode PrevNode = Doc.CreateElement("VellenixlNumber");
                    PrevNode.InnerText = n.VellenixlNumber;
                    PrevNodes.AppendChild(PrevNode);
                }
                Node.AppendChild(PrevNodes);
            }

            // AssignationBuilding is always written, even when oksAssignationCode is empty, in
            // which case the element has empty text.
            xml = Doc.CreateElement("AssignationBuilding");
            string temp = obj.oksAssignationCode;
            // Two specific codes are replaced by one shared code; all others, including the shared
            // code itself, pass through unchanged.
            if (temp == "204005000000") temp = "204001000000"; // Переводим сооружения в ОКС
            if (temp == "204004000000") temp = "204001000000";

            xml.InnerText = temp;
            Node.AppendChild(xml);

            // Name, unlike the purpose code, is skipped for an empty oksName.
            if (obj.oksName != string.Empty)
            {
                xml = Doc.CreateElement("Name");
                xml.InnerText = obj.oksName;
                Node.AppendChild(xml);
            }

            // Есть код материала стены?
            string SWallCode = obj.oksWallCode;
            if (SWallCode != string.Empty)
            {
                // Each '|'-separated part becomes its own Material element: "a|b" gives Wall="a"
                // then Wall="b". Split keeps empty parts, so "a||b" yields an empty Wall between
                // them.
                string[] tt = SWallCode.Split('|');
                xml = Doc.CreateElement("ElementsConstruct");
                foreach (string code in tt)
                {
                    System.Xml.XmlNode MaterialNode = Doc.CreateElement("Material");
                    AddAttribute(Doc, MaterialNode, "Wall", code, false);
                    xml.AppendChild(MaterialNode);
                }
                Node.AppendChild(xml);
            }

            // ExploitationChar is always written here, with both year attributes passed to
            // AddAttribute whether or not they are empty; eExistBuilding writes it only when one
            // year is set.
            xml = Doc.CreateElement("ExploitationChar");
            AddAttribute(Doc, xml, "YearBuilt", obj.oksYearBuilt, true);
            AddAttribute(Doc, xml, "YearUsed", obj.oksYearUsed, true);
            Node.AppendChild(xml);

            // Floors, by contrast, needs at least one of its two values before it is written.
            if (obj.oksFloors != String.Empty || obj.oksUnFloors != String.Empty)
            {
                xml = Doc.CreateElement("Floors");
                AddAttribute(Doc, xml, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, xml, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(xml);
            }

            // Area is written unconditionally, with one decimal and a dot separator: 152.46 gives
            // "152.5". There is no Double.MinValue check here, so whatever oksSquare holds is
            // formatted.
            xml = Doc.CreateElement("Area");
            xml.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(xml);

            // Address is built and appended unconditionally, even when refKLADR yields no KLADR
            // code, unlike eExistBuilding, which drops it then.
            xml = Doc.CreateElement("Address");
            string t_OKATO, t_KLADR, t_INDEX, t_RegionCode, t_Other, t_Note;
            KLADRLevel t_District, t_City, t_UrbanDistrict, t_SovietVillage;
            KLADRLevel t_Locality, t_Street, t_Level1, t_Level2, t_Level3, t_Apartment;

            // Адрес
            t_OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, xml, "OKATO", t_OKATO, false);

            t_KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, xml, "KLADR", t_KLADR, true);

            t_INDEX = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, xml, "PostalCode", t_INDEX, false);

            // Region is derived from both the address and obj.zuVellenixlNumber.
            t_RegionCode = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, xml, "Region", t_RegionCode, true);

            // Each KLADRLevel part is added only when its name is not empty, in the fixed order
            // District, City, UrbanDistrict, SovietVillage, Locality, Street, Level1, Level2,
            // Level3, Apartment.
            t_District = refKLADR.XMLDistrict(obj.zuAddress);
            if (!t_District.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("District");
                AddAttribute(Doc, tl, "Name", t_District.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_District.TypeLevel, false);
                xml.AppendChild(tl);
            }

            t_City = refKLADR.XMLCity(obj.zuAddress);
            if (!t_City.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("City");
                AddAttribute(Doc, tl, "Name", t_City.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_City.TypeLevel, false);
                xml.AppendChild(tl);
            }

            t_UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!t_UrbanDistrict.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, tl, "Name", t_UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_UrbanDistrict.TypeLevel, false);
                xml.AppendChild(tl);
            }
            t_SovietVillage = refKLADR.XMLSoviet(obj.zuAddress);
            if (!t_SovietVillage.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, tl, "Name", t_SovietVillage.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_SovietVillage.TypeLevel, false);
                xml.AppendChild(tl);
            }
            t_Locality = refKLADR.XMLLocation(obj.zuAddress);
            if (!t_Locality.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Locality");
                AddAttribute(Doc, tl, "Name", t_Locality.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Locality.TypeLevel, false);
                xml.AppendChild(tl);
            }

            t_Street = refKLADR.XMLStreet(obj.zuAddress);
            if (!t_Street.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Street");
                AddAttribute(Doc, tl, "Name", t_Street.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Street.TypeLevel, false);
                xml.AppendChild(tl);
            }

            // Level1 to Level3 and Apartment put the name into a Value attribute, while the
            // earlier levels use Name.
            t_Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!t_Level1.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Level1");
                AddAttribute(Doc, tl, "Value", t_Level1.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Level1.TypeLevel, false);
                xml.AppendChild(tl);
            }

            t_Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!t_Level2.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Level2");
                AddAttribute(Doc, tl, "Value", t_Level2.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Level2.TypeLevel, false);
                xml.AppendChild(tl);
            }
            t_Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!t_Level3.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Level3");
                AddAttribute(Doc, tl, "Value", t_Level3.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Level3.TypeLevel, false);
                xml.AppendChild(tl);
            }

            t_Apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!t_Apartment.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Apartment");
                AddAttribute(Doc, tl, "Value", t_Apartment.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Apartment.TypeLevel, false);
                xml.AppendChild(tl);
            }

            // Other and Note follow all KLADRLevel parts, so they close the Address element.
            t_Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, xml, "Other", t_Other, false);

            t_Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, xml, "Note", t_Note, false);

            // Appending Address here, after its children are built, places it before
            // EntitySpatial, which eEntity_Spatial_OLD adds next.
            Node.AppendChild(xml);

            bool badCoord = false;
            // eEntity_Spatial_OLD attaches EntitySpatial under Node itself, only when it finds at
            // least one easy contour for obj.Id and oksVellenixlNumber. Its result comes back
            // through badCoord.
            new eEntity_Spatial_OLD(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.oks, obj.oksVellenixlNumber), CoordSys_GUID, changeXY, out badCoord); // Пространственные данные по зу

            // eNewSubBuilding is handed Node last, so anything it appends follows the spatial
            // data.
            eNewSubBuilding ExtSubBuilding = new eNewSubBuilding(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }
}
