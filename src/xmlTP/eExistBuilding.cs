/*
 * Builds an ExistBuilding XML element for one ALLObjectInfoItem. Its children are added in a fixed
 * order: blocks from the tLevel previous numbers, old numbers, parent parcel numbers, purpose
 * code, name, wall materials, years, floors, area, address, spatial data, and finally whatever
 * eExtSubBuilding adds. Lists come from lookups keyed by obj.Id, and single values are read from
 * obj's fields. The address is assembled through refKLADR from obj.zuAddress and kept only when a
 * KLADR code was found. Spatial data comes from eEntity_Spatial_OLD, which attaches its own
 * element under this Node.
 */
using System;
using kiCommonType;

namespace xmlTP
{
    /// <summary>
    /// Writes an ExistBuilding element. Unlike eNewBuilding, most characteristics are written only
    /// when they have values, and the vellenixl number is an attribute of the root node.
    /// </summary>
    public class eExistBuilding : BaseXML
    {
        /// <summary>
        /// This constructor does not append Node to any parent; only its children are attached
        /// here.
        /// </summary>
        public eExistBuilding(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Создает объект XML
            // Создаем корневой атрибут
            Doc = doc;
            Node = Doc.CreateElement("ExistBuilding");
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
            // Если это объект расширения - то записываем предыдущие кад номера
            AllPrevVellenixlNumber[] CadNums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.tLevel);
            // An empty lookup result adds no wrapper, so VellenixlBlocks never appears without
            // children.
            if (CadNums.Length > 0)
            {
                // The tLevel numbers are written as VellenixlBlock entries.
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
            // Each old number becomes one OldNumber element with Number, Type, Date and Organ
            // attributes in that order; with none, OldNumbers is left out.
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
            // With no parcels, ParentVellenixlNumbers is left out entirely; otherwise parcel
            // numbers follow the order of GetParcelList.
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

            // AssignationBuilding is written only for a non-empty code; eNewBuilding writes it
            // unconditionally.
            if (obj.oksAssignationCode != string.Empty)
            {
                System.Xml.XmlNode xml = Doc.CreateElement("AssignationBuilding");
                string temp = obj.oksAssignationCode;
                // Two specific codes are replaced by one shared code before writing. Any other
                // value, including that shared code itself, passes through unchanged, so the
                // second check cannot undo the first.
                if (temp == "204005000000") temp = "204001000000"; // Переводим сооружения в ОКС
                if (temp == "204004000000") temp = "204001000000";
                xml.InnerText = temp;
                Node.AppendChild(xml);
            }
            if (obj.oksName != string.Empty)
            {
                System.Xml.XmlNode xml = Doc.CreateElement("Name");
                xml.InnerText = obj.oksName;
                Node.AppendChild(xml);
            }

            // Есть код материала стены?
            string SWallCode = obj.oksWallCode;
            if (SWallCode != string.Empty)
            {
                // The wall code is a '|'-separated list and each part becomes its own Material
                // element: "a|b" gives Wall="a" then Wall="b". Split keeps empty parts, so "a||b"
                // also yields a Material with an empty Wall between them.
                string[] tt = SWallCode.Split('|');
                System.Xml.XmlNode xml = Doc.CreateElement("ElementsConstruct");
                foreach (string code in tt)
                {
                    System.Xml.XmlNode MaterialNode = Doc.CreateElement("Material");
                    AddAttribute(Doc, MaterialNode, "Wall", code, false);
                    xml.AppendChild(MaterialNode);
                }
                Node.AppendChild(xml);
            }

            // ExploitationChar appears when either year is set, and then both attributes are
            // passed to AddAttribute, the empty one included.
            if (obj.oksYearBuilt != string.Empty || obj.oksYearUsed != string.Empty)
            {
                System.Xml.XmlNode xml = Doc.CreateElement("ExploitationChar");
                AddAttribute(Doc, xml, "YearBuilt", obj.oksYearBuilt, true);
                AddAttribute(Doc, xml, "YearUsed", obj.oksYearUsed, true);
                Node.AppendChild(xml);
            }

            // Floors follows the same either-or rule as the years, with both values passed once
            // one is set.
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                System.Xml.XmlNode xml = Doc.CreateElement("Floors");
                AddAttribute(Doc, xml, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, xml, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(xml);
            }

            // Double.MinValue marks an unset area and suppresses the element. Otherwise "0.0"
            // rounds to one decimal and a comma separator becomes a dot, so 152.46 is written as
            // "152.5".
            if (obj.oksSquare != Double.MinValue)
            {
                System.Xml.XmlNode xml = Doc.CreateElement("Area");
                xml.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
                Node.AppendChild(xml);
            }

            // Only a non-empty KLADR code sets ShouldAdd. Every other address part is still built
            // into the Address node, but without a KLADR code the whole node is discarded.
            bool ShouldAdd = false;

            System.Xml.XmlNode xmlApplicationDocument = Doc.CreateElement("Address");

            string t_OKATO, t_KLADR, t_INDEX, t_RegionCode, t_Other, t_Note;

            KLADRLevel t_District, t_City, t_UrbanDistrict, t_SovietVillage;
            KLADRLevel t_Locality, t_Street, t_Level1, t_Level2, t_Level3, t_Apartment;

            // Адрес
            t_OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, xmlApplicationDocument, "OKATO", t_OKATO, false);

            t_KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, xmlApplicationDocument, "KLADR", t_KLADR, true);
            if (t_KLADR != String.Empty) ShouldAdd = true;

            t_INDEX = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, xmlApplicationDocument, "PostalCode", t_INDEX, false);

            // Region is derived from both the address and obj.zuVellenixlNumber, not from the
            // address alone.
            t_RegionCode = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, xmlApplicationDocument, "Region", t_RegionCode, true);
            // Each KLADRLevel part is appended only when its name is not empty. Children appear in
            // the order of these calls: District, City, UrbanDistrict, SovietVillage, Locality,
            // Street, Level1, Level2, Level3, Apartment.
            t_District = refKLADR.XMLDistrict(obj.zuAddress);
            // Район
            if (!t_District.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("District");
                AddAttribute(Doc, tl, "Name", t_District.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_District.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_City = refKLADR.XMLCity(obj.zuAddress);
            // Город
            if (!t_City.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("City");
                AddAttribute(Doc, tl, "Name", t_City.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_City.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            // Городской район
            if (!t_UrbanDistrict.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, tl, "Name", t_UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_UrbanDistrict.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_SovietVillage = refKLADR.XMLSoviet(obj.zuAddress);
            // Сельсовет
            if (!t_SovietVillage.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, tl, "Name", t_SovietVillage.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_SovietVillage.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_Locality = refKLADR.XMLLocation(obj.zuAddress);
            // Местоположение
            if (!t_Locality.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Locality");
                AddAttribute(Doc, tl, "Name", t_Locality.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Locality.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }

            t_Street = refKLADR.XMLStreet(obj.zuAddress);
            // Улица
            if (!t_Street.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Street");
                AddAttribute(Doc, tl, "Name", t_Street.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Street.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            // From Level1 on, the level name goes into a Value attribute instead of Name.
            t_Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            // Уровень 1
            if (!t_Level1.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Level1");
                AddAttribute(Doc, tl, "Value", t_Level1.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Level1.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            // Уровень 2
            if (!t_Level2.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Level2");
                AddAttribute(Doc, tl, "Value", t_Level2.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Level2.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            // Уровень 3
            if (!t_Level3.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Level3");
                AddAttribute(Doc, tl, "Value", t_Level3.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Level3.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }
            t_Apartment = refKLADR.XMLApartment(obj.zuAddress);
            // Квартира
            if (!t_Apartment.isEmptyName)
            {
                System.Xml.XmlNode tl = Doc.CreateElement("Apartment");
                AddAttribute(Doc, tl, "Value", t_Apartment.NameLevel, false);
                AddAttribute(Doc, tl, "Type", t_Apartment.TypeLevel, false);
                xmlApplicationDocument.AppendChild(tl);
            }

            // Other and Note are added after all KLADRLevel parts, so they come last within
            // Address.
            t_Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, xmlApplicationDocument, "Other", t_Other, false);
            t_Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, xmlApplicationDocument, "Note", t_Note, false);

            if (ShouldAdd) Node.AppendChild(xmlApplicationDocument);


            bool badCoord = false;
            // eEntity_Spatial_OLD attaches EntitySpatial under Node itself, only when it finds at
            // least one easy contour among those listed for obj.Id and oksVellenixlNumber. Its
            // result comes back through badCoord.
            new eEntity_Spatial_OLD(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.oks, obj.oksVellenixlNumber), CoordSys_GUID, changeXY, out badCoord); // Пространственные данные по зу
            // eExtSubBuilding receives Node after the spatial data is in place, so anything it
            // appends to Node follows EntitySpatial.
            eExtSubBuilding ExtSubBuilding = new eExtSubBuilding(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }
}
