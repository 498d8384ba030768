/*
 * Builds one NewFlat XML element for an object record and fills it from the object's fields and
 * from records looked up by its Id: earlier and parent numbers, old numbers, position in the
 * building, and plan images. The element is filled in a fixed order, so moving a block changes the
 * order of children in the output. Most optional parts are left out when their lookup returns
 * nothing or their source string is empty, but ParentVellenixlNumber, Area and Address are always
 * written. Plan images are copied into the directory given by path. At the end, the same inputs
 * are passed with Node to eNewSubFlat.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlTP7
{
    /// <summary>
    /// Doc, Node, AddAttribute and AddNode are not declared in this class, so they come from
    /// BaseXML; the constructor does all the work.
    /// </summary>
    public class eNewFlat : BaseXML
    {
        public eNewFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            // Doc must be set first, because every element below is created from it. Node is
            // created here but is not inserted into Doc within this constructor.
            Doc = doc;
            Node = Doc.CreateElement("NewFlat");

            // Предыдущий кадастровый ном блока
            AllPrevVellenixlNumber[] PrevCadNumber_block = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.KV_OKS);
            // Each pass overwrites InnerText, so only the last block number returned ends up in
            // VellenixlBlock.
            if (PrevCadNumber_block.Length != 0)
            {
                XmlNode RiEl = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber PrevCadNumber_block2 in PrevCadNumber_block) RiEl.InnerText = PrevCadNumber_block2.VellenixlNumber;
                Node.AppendChild(RiEl);
            }

            // Старые номера
            AllOldNumber[] OldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.KV_ZU);
            // Each old-number record becomes one OldNumber element with Number, Type, Date and
            // Organ attributes. The wrapping OldNumbers element is written only when at least one
            // record exists.
            if (OldNumber.Length != 0)
            {
                XmlNode OldNumbersNode = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber OldNumber2 in OldNumber)
                {
                    XmlNode OldNumberNode = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumberNode, "Number", OldNumber2.Number, true);
                    AddAttribute(Doc, OldNumberNode, "Type", OldNumber2.Type_Number, true);
                    AddAttribute(Doc, OldNumberNode, "Date", OldNumber2.DateXML, true);
                    AddAttribute(Doc, OldNumberNode, "Organ", OldNumber2.Organ, true);
                    OldNumbersNode.AppendChild(OldNumberNode);
                }
                Node.AppendChild(OldNumbersNode);
            }

            //Родительская недвижимость
            XmlNode ParentEl = Doc.CreateElement("ParentVellenixlNumber");

            // The KV_COR lookup supplies the building parent number. It is used only when the
            // KV_KVAR list below is empty.
            AllPrevVellenixlNumber[] PrevCadNum_OKS = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.KV_COR);

            AllOldNumber[] OldNumberCon = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.KV_KVAR);
            string oksAdressBuildFlat = obj.oksAdressBuildFlat;
            AllPrevVellenixlNumber[] listPlacementKV = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.KV_KVAR);
            // A flat parent is preferred over a building parent, and only the first entry of
            // either list is used. ParentVellenixlNumber is appended even when both lists are
            // empty.
            if (listPlacementKV.Length > 0)
            {
                XmlNode RiEl2 = Doc.CreateElement("VellenixlNumberFlat");
                RiEl2.InnerText = listPlacementKV[0].VellenixlNumber;
                ParentEl.AppendChild(RiEl2);
            }
            else if (PrevCadNum_OKS.Length > 0)
            {
                XmlNode RiElOKS = Doc.CreateElement("VellenixlNumberOKS");
                RiElOKS.InnerText = PrevCadNum_OKS[0].VellenixlNumber;
                ParentEl.AppendChild(RiElOKS);
            }

            // The parent element is attached at this point so that it comes after VellenixlBlock
            // and OldNumbers and before the other parents in the output.
            Node.AppendChild(ParentEl);

            // Другие предыдущие родительские объекты недвижимости
            AllPrevVellenixlNumber[] PrevCadNumberOtherOKS = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.KV_TAB);
            // Unlike the single parent above, every KV_TAB entry is written, each as its own
            // VellenixlNumber element in lookup order.
            if (PrevCadNumberOtherOKS.Length != 0)
            {
                XmlNode OtherPrevCadNumbers = Doc.CreateElement("OtherParentVellenixlNumbers");
                foreach (AllPrevVellenixlNumber OtherPrevCads in PrevCadNumberOtherOKS)
                {
                    XmlNode RiElOtherPrevCad = Doc.CreateElement("VellenixlNumber");
                    RiElOtherPrevCad.InnerText = OtherPrevCads.VellenixlNumber;
                    OtherPrevCadNumbers.AppendChild(RiElOtherPrevCad);
                }
                Node.AppendChild(OtherPrevCadNumbers);
            }

            // Методика определения
            if (obj.oksGetMetod != String.Empty)
            {
                // The Method element is written only when oksGetMetod is not the empty string.
                XmlNode IsROSN = Doc.CreateElement("Method");
                IsROSN.InnerText = obj.oksGetMetod;
                Node.AppendChild(IsROSN);
            }

            // Предыдущий кадастровый номер
            AllPrevVellenixlNumber[] PrevCadNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.KV_ZU);
            // The KV_ZU lookup gives the list of earlier numbers. Each entry becomes a
            // VellenixlNumber child, and the group is left out when the list is empty.
            if (PrevCadNumber.Length != 0)
            {
                XmlNode prevCadNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber PrevCad in PrevCadNumber)
                {
                    XmlNode RiEl = Doc.CreateElement("VellenixlNumber");
                    RiEl.InnerText = PrevCad.VellenixlNumber;
                    prevCadNumbers.AppendChild(RiEl);
                }
                Node.AppendChild(prevCadNumbers);
            }

            // Назначение
            string naznachen = obj.oksAssignationCode;

            // The checks below are separate ifs, but they compare one string against distinct
            // values, so at most one Assignation element is written. Any code not listed produces
            // none. These eleven codes all write AssignationCode 206002000000 with no
            // AssignationType.
            if ((naznachen == "206002000000") || (naznachen == "205003000000") || (naznachen == "205004000000")
                  || (naznachen == "205005000000") || (naznachen == "205006000000") || (naznachen == "205007000000")
                || (naznachen == "205008000000") || (naznachen == "205009000000") || (naznachen == "205010000000") || (naznachen == "205011000000") || (naznachen == "205012000000"))
            {
                XmlNode PlaceEl = Doc.CreateElement("Assignation");

                XmlNode RiEl4 = Doc.CreateElement("AssignationCode");
                RiEl4.InnerText = "206002000000";
                PlaceEl.AppendChild(RiEl4);

                Node.AppendChild(PlaceEl);
            }
            // Here the code written is 206002000000, and the input code itself is kept as
            // AssignationType. The next block does the same for 205002000000.
            if (naznachen == "205001000000")
            {
                XmlNode PlaceEl = Doc.CreateElement("Assignation");
                XmlNode RiEl4 = Doc.CreateElement("AssignationCode");
                RiEl4.InnerText = "206002000000";
                PlaceEl.AppendChild(RiEl4);

                XmlNode RiEl42 = Doc.CreateElement("AssignationType");
                RiEl42.InnerText = "205001000000";
                PlaceEl.AppendChild(RiEl42);
                Node.AppendChild(PlaceEl);
            }
            if (naznachen == "205002000000")
            {
                XmlNode PlaceEl = Doc.CreateElement("Assignation");
                XmlNode RiEl4 = Doc.CreateElement("AssignationCode");
                RiEl4.InnerText = "206002000000";
                PlaceEl.AppendChild(RiEl4);

                XmlNode RiEl42 = Doc.CreateElement("AssignationType");
                RiEl42.InnerText = "205002000000";
                PlaceEl.AppendChild(RiEl42);
                Node.AppendChild(PlaceEl);
            }

            // An exact match of 206001000000 writes only the code. The two thirteen-character
            // variants below also write 206001000000, each with one extra flag element.
            if (naznachen == "206001000000")
            {
                XmlNode PlaceEl = Doc.CreateElement("Assignation");

                XmlNode RiEl4 = Doc.CreateElement("AssignationCode");
                RiEl4.InnerText = "206001000000";
                PlaceEl.AppendChild(RiEl4);

                Node.AppendChild(PlaceEl);
            }
            // The input 2060010000001 adds TotalAssets set to true.
            if (naznachen == "2060010000001")
            {
                XmlNode PlaceEl = Doc.CreateElement("Assignation");

                XmlNode RiEl4 = Doc.CreateElement("AssignationCode");
                RiEl4.InnerText = "206001000000";
                PlaceEl.AppendChild(RiEl4);

                XmlNode TotalAssets = Doc.CreateElement("TotalAssets");
                TotalAssets.InnerText = "true";
                PlaceEl.AppendChild(TotalAssets);

                Node.AppendChild(PlaceEl);
            }
            // The input 2060010000000 adds AuxiliaryFlat set to true instead.
            if (naznachen == "2060010000000")
            {
                XmlNode PlaceEl = Doc.CreateElement("Assignation");

                XmlNode RiEl4 = Doc.CreateElement("AssignationCode");
                RiEl4.InnerText = "206001000000";
                PlaceEl.AppendChild(RiEl4);

                XmlNode AuxiliaryFlat = Doc.CreateElement("AuxiliaryFlat");
                AuxiliaryFlat.InnerText = "true";
                PlaceEl.AppendChild(AuxiliaryFlat);

                Node.AppendChild(PlaceEl);
            }

            // Наименование
            if (obj.oksName != String.Empty)
            {
                // The Name element is written only when oksName is not the empty string.
                XmlNode nameNode = Doc.CreateElement("Name");
                nameNode.InnerText = obj.oksName;
                Node.AppendChild(nameNode);
            }

            // Площадь
            XmlNode AreaEl = Doc.CreateElement("Area");
            // The value is formatted with one decimal place, and any comma is changed to a point
            // so the result does not depend on the culture. For example, 45.67 becomes "45,7"
            // under a comma culture and is written as "45.7".
            AreaEl.InnerText = obj.oksSquare.ToString("0.0").Replace(',','.');

            // The formatted value sits inside a second Area element, and Inaccuracy goes next to
            // it in that outer element. Inaccuracy is appended only when oksErrorStr is not empty;
            // otherwise the outer Area holds just the value.
            XmlNode AreaEl2 = Doc.CreateElement("Area");
            AreaEl2.AppendChild(AreaEl);

            XmlNode Inaccur = Doc.CreateElement("Inaccuracy");
            if (obj.oksErrorStr != String.Empty)
            {
                Inaccur.InnerText = obj.oksErrorStr;
                AreaEl2.AppendChild(Inaccur);
            }

            Node.AppendChild(AreaEl2);

            //
            // АДРЕС
            //
            XmlNode Address_ZU = Doc.CreateElement("Address");
            // адрес или местоположение
            AddAttribute(Doc, Address_ZU, "AddressOrLocation", (obj.zuOrient ? "0" : "1"), false);
            // ФИАС
            string FIAS = refKLADR.XMLFIAS(obj.zuAddress);
            // Every address part is computed by refKLADR from obj.zuAddress. The AddressOrLocation
            // attribute set just above is "0" when zuOrient is true and "1" when it is false.
            AddNode(Doc, Address_ZU, "FIAS", FIAS, false);
            // Почтовый индекс
            string Index = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address_ZU, "PostalCode", Index, false);
            // Страна
            AddNode(Doc, Address_ZU, "RussianFederation", "Российская Федерация", false);
            // Код региона
            string RegCodeADR = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            // Region is the only part that also uses the object's zuVellenixlNumber, and the only
            // AddNode call here that passes true.
            AddNode(Doc, Address_ZU, "Region", RegCodeADR, true);
            // Район
            KLADRLevel DistrictKL = refKLADR.XMLDistrict(obj.zuAddress);
            // Each named address level follows the same pattern: the element is added only if the
            // level's name is not empty, and its name and type go into attributes. The levels are
            // added in a fixed order, from district down to street.
            if (!DistrictKL.isEmptyName)
            {
                XmlNode District = Doc.CreateElement("District");
                AddAttribute(Doc, District, "Name", DistrictKL.NameLevel, false);
                AddAttribute(Doc, District, "Type", DistrictKL.TypeLevel, false);
                Address_ZU.AppendChild(District);
            }
            // Город
            KLADRLevel CityKL = refKLADR.XMLCity(obj.zuAddress);
            if (!CityKL.isEmptyName)
            {
                XmlNode City = Doc.CreateElement("City");
                AddAttribute(Doc, City, "Name", CityKL.NameLevel, false);
                AddAttribute(Doc, City, "Type", CityKL.TypeLevel, false);
                Address_ZU.AppendChild(City);
            }
            // Внутригородская территория
            KLADRLevel urbanDistrictKL = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urbanDistrictKL.isEmptyName)
            {
                XmlNode urbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, urbanDistrict, "Name", urbanDistrictKL.NameLevel, false);
                AddAttribute(Doc, urbanDistrict, "Type", urbanDistrictKL.TypeLevel, false);
                Address_ZU.AppendChild(urbanDistrict);
            }
            // Сельсовет
            KLADRLevel SovietKL = refKLADR.XMLSoviet(obj.zuAddress);
            if (!SovietKL.isEmptyName)
            {
                XmlNode Soviet = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, Soviet, "Name", SovietKL.NameLevel, false);
                AddAttribute(Doc, Soviet, "Type", SovietKL.TypeLevel, false);
                Address_ZU.AppendChild(Soviet);
            }
            // Населенный пункт
            KLADRLevel LocationKL = refKLADR.XMLLocation(obj.zuAddress);

            if (!LocationKL.isEmptyName)
            {
                XmlNode Locality = Doc.CreateElement("Locality");
                AddAttribute(Doc, Locality, "Name", LocationKL.NameLevel, false);
                AddAttribute(Doc, Locality, "Type", LocationKL.TypeLevel, false);
                Address_ZU.AppendChild(Locality);
            }
            // Улица
            KLADRLevel StreetKL = refKLADR.XMLStreet(obj.zuAddress);

            if (!StreetKL.isEmptyName)
            {
                XmlNode Street = Doc.CreateElement("Street");
                AddAttribute(Doc, Street, "Name", StreetKL.NameLevel, false);
                AddAttribute(Doc, Street, "Type", StreetKL.TypeLevel, false);
                Address_ZU.AppendChild(Street);
            }

            // Уровни
            KLADRLevel Level1KL = refKLADR.XMLLevel1(obj.zuAddress);

            // Level1 to Level3 and Apartment store the level name in a Value attribute instead of
            // Name. Each is still left out when the name is empty.
            if (!Level1KL.isEmptyName)
            {
                XmlNode Level1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, Level1, "Value", Level1KL.NameLevel, false);
                AddAttribute(Doc, Level1, "Type", Level1KL.TypeLevel, false);
                Address_ZU.AppendChild(Level1);
            }

            KLADRLevel Level2KL = refKLADR.XMLLevel2(obj.zuAddress);

            if (!Level2KL.isEmptyName)
            {
                XmlNode Level2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, Level2, "Value", Level2KL.NameLevel, false);
                AddAttribute(Doc, Level2, "Type", Level2KL.TypeLevel, false);
                Address_ZU.AppendChild(Level2);
            }

            KLADRLevel Level3KL = refKLADR.XMLLevel3(obj.zuAddress);

            if (!Level3KL.isEmptyName)
            {
                XmlNode Level3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, Level3, "Value", Level3KL.NameLevel, false);
                AddAttribute(Doc, Level3, "Type", Level3KL.TypeLevel, false);
                Address_ZU.AppendChild(Level3);
            }

            // Квартира
            KLADRLevel AppartmentKL = refKLADR.XMLApartment(obj.zuAddress);

            if (!AppartmentKL.isEmptyName)
            {
                XmlNode Apartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, Apartment, "Value", AppartmentKL.NameLevel, false);
                AddAttribute(Doc, Apartment, "Type", AppartmentKL.TypeLevel, false);
                Address_ZU.AppendChild(Apartment);
            }

            // Иное
            string other = refKLADR.XMLOther(obj.zuAddress);
            // Other and the free-form Note come last, after all structured levels. The whole
            // Address element is then appended even if every optional part was left out.
            AddNode(Doc, Address_ZU, "Other", other, false);

            // Вариант записи в свободной форме 
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address_ZU, "Note", Note, false);

            Node.AppendChild(Address_ZU);

            // ПОЛОЖЕНИЕ В ОБЪЕКТЕ

            AllPositionInObject[] PositionInObject = AllPositionInObject.GetPositionInObject(obj.Id,
                                                                                             ALLTypePositionInObject
                                                                                                 .KV_KVAR);
            // Position data is written only when the KV_KVAR position lookup finds something. Then
            // one of two shapes is built: a single Position for the whole object, or a list of
            // Level elements each holding its own Position.
            if (PositionInObject.Length != 0)
            {
                XmlNode PositionInObjectNode = Doc.CreateElement("PositionInObject");
                XmlNode LevelNode = Doc.CreateElement("Levels");

                // целиком
                XmlNode PositionNode = Doc.CreateElement("Position");

                AllPositionInObject Position = AllPositionInObject.GetPosition(obj.Id,
                                                                               ALLTypePositionInObject.KV_KVAR);

                AllPositionInObject[] Levels = AllPositionInObject.GetLevels(obj.Id,
                                                                             ALLTypePositionInObject.KV_KVAR);

                // A non-null Position selects the whole-object shape. In that case the Levels list
                // fetched above is not written.
                if (Position != null)
                {
                    AddAttribute(Doc, PositionNode, "NumberOnPlan", Position.NumberOnPlan, false);
                    // Схемы
                    string defDir = obj.FileParent.GetDocDir(true);
                    // Plan images are found by the "PlanPosition" prefix plus the position Id. Only
                    // names where '#' or '.' follows the Id belong to this position, so 1 does not
                    // pick up files for 12.
                    string[] myFile = ALLDocInfoItem.GetPlanFiles(defDir, Position.Id, "*.*");
                    // Plans is added only when at least one file matched. Otherwise the Position
                    // carries just its NumberOnPlan attribute.
                    if (myFile.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string file in myFile)
                        {
                            // Only the file name is kept (the part after the last backslash), and
                            // it is joined back onto defDir. The copy in path has every '#'
                            // changed to '_', and the true argument overwrites any earlier copy
                            // with that name.
                            string[] locFile = file.Split('\\');
                            string locFileName = locFile[locFile.Length - 1];
                            string locFile2 = defDir + "\\" + locFileName;
                            System.IO.File.Copy(locFile2, path + "\\" + locFileName.Replace('#', '_'), true);

                            XmlNode Plan = Doc.CreateElement("Plan");
                            // The Name attribute holds a relative name under
                            // "Requests_GZK_Realty\" that uses the same '#'-to-'_' form as the
                            // copied file.
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + locFileName.Replace('#', '_'), false);
                            // The scale is taken from the original name, split on '#'. Exactly
                            // three parts means the middle one is the denominator. For example,
                            // "PlanPosition12#500#1.png" gives "1:500", while a name with no '#'
                            // or with more parts keeps "1:1".
                            string[] tt = locFileName.Split('#');
                            string scaleLoc = "1:1";

                            if (tt.Length == 3)
                                scaleLoc = "1:" + tt[1];

                            AddAttribute(Doc, Plan, "Scale", scaleLoc, false);

                            Plans.AppendChild(Plan);
                        }
                        PositionNode.AppendChild(Plans);
                    }

                    PositionInObjectNode.AppendChild(PositionNode);
                    Node.AppendChild(PositionInObjectNode);
                }
                else
                {
                    // Each level writes a Level element with Number and Type. Inside it is a
                    // Position whose plans are found by the level's own Id, using the same copy
                    // and scale rules as above. If Levels is empty, an empty Levels element is
                    // still appended.
                    foreach (AllPositionInObject Level in Levels)
                    {
                        XmlNode LecelDataNode = Doc.CreateElement("Level");
                        AddAttribute(Doc, LecelDataNode, "Number", Level.NumberLevel, false);
                        AddAttribute(Doc, LecelDataNode, "Type", Level.TypeLevelCode, false);

                        XmlNode PositionNode2 = Doc.CreateElement("Position");
                        AddAttribute(Doc, PositionNode2, "NumberOnPlan", Level.NumberOnPlan, false);

                        // Схемы
                        string defDir = obj.FileParent.GetDocDir(true);
                        string[] myFile = ALLDocInfoItem.GetPlanFiles(defDir, Level.Id, "*.*");
                        if (myFile.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string file in myFile)
                            {
                                string[] locFile = file.Split('\\');
                                string locFileName = locFile[locFile.Length - 1];
                                string locFile2 = defDir + "\\" + locFileName;
                                System.IO.File.Copy(locFile2, path + "\\" + locFileName.Replace('#', '_'), true);

                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + locFileName.Replace('#', '_'), false);
                                string[] tt = locFileName.Split('#');
                                string scaleLoc = "1:1";

                                if (tt.Length == 3)
                                    scaleLoc = "1:" + tt[1];

                                AddAttribute(Doc, Plan, "Scale", scaleLoc, false);

                                Plans.AppendChild(Plan);
                            }
                            PositionNode2.AppendChild(Plans);
                        }

                        LecelDataNode.AppendChild(PositionNode2);
                        LevelNode.AppendChild(LecelDataNode);
                    }

                    PositionInObjectNode.AppendChild(LevelNode);
                    Node.AppendChild(PositionInObjectNode);
                }
            }

            // ВИД РАЗРЕШЕННОГО ИСПОЛЬЗОВАНИЯ
            XmlNode AllowedUses = Doc.CreateElement("ObjectPermittedUses");
            // The ObjectPermittedUses group is always built, but it is attached to Node only when
            // oksKeyCodeVID is not empty. This keeps it after PositionInObject and before the
            // eNewSubFlat call.
            XmlNode AllowedUse = Doc.CreateElement("ObjectPermittedUse");
            AllowedUse.InnerText = obj.oksKeyCodeVID;
            AllowedUses.AppendChild(AllowedUse);
            if (obj.oksKeyCodeVID != String.Empty)
                Node.AppendChild(AllowedUses);

            // Подчиненные помещения
            eNewSubFlat eNSF = new eNewSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path);            
        }
    }
}
