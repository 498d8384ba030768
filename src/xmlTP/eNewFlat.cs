/*
 * Builds the "NewFlat" XML element for one premises record by appending child elements in a fixed
 * order. First come previous and old numbers, then the ParentVellenixlNumber block and the
 * optional determination method. After those come the object's previous numbers, an Assignation
 * chosen by the assignation code, the area, the address from the land plot address, and the
 * position on floor plans. Plan files found for each position are copied into the folder given by
 * path while their names and scales are written. Last, eNewSubFlat receives the same Doc and Node,
 * so whatever it adds comes after everything built here.
 */
using System;
using System.Xml;
using System.IO;
using kiCommonType;

namespace xmlTP
{
    /// <summary>
    /// Раздел Помещение
    /// </summary>
    public class eNewFlat : BaseXML
    {
        #region Конструктор
        /// <summary>
        /// doc is the document every element is created from, and path is the folder the plan files
        /// are copied into. CoordSys_GUID and changeXY are not read here; they are only passed on
        /// to eNewSubFlat at the end, together with path.
        /// </summary>
        public eNewFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            Doc = doc;
            // Node is created from Doc but is not attached to any parent here, so placing it in
            // the document is left to whoever holds the object. Every element below is appended to
            // Node in call order, and that order is the order of the output.
            Node = Doc.CreateElement("NewFlat");

            // These previous numbers are looked up with the icBuilding file type, unlike the
            // icObject lookup used for PrevVellenixlNumbers further down. VellenixlBlock is
            // written only when this lookup returns at least one item.
            AllPrevVellenixlNumber[] prevCadNum = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icBuilding);
            if (prevCadNum.Length != 0)
            {
                XmlNode node = Doc.CreateElement("VellenixlBlock");
                foreach (AllPrevVellenixlNumber item in prevCadNum)   //цикл по свойствам
                {
                    // Every previous number is written into the same element in turn, so only the
                    // last one in the array ends up as the VellenixlBlock text. One element at
                    // most is ever written.
                    node.InnerText = item.VellenixlNumber;
                }
                Node.AppendChild(node);
            }
            //---------------------------------------------------------------
            AllOldNumber[] oldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icObject);

            // OldNumbers is written only when old numbers exist for the object. Each item becomes
            // one OldNumber child, in array order, with Number, Type, Date and Organ attributes.
            if (oldNumber.Length != 0)
            {
                XmlNode node = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in oldNumber)   //цикл по свойствам
                {
                    XmlNode num = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, num, "Number", item.Number, true);
                    AddAttribute(Doc, num, "Type", item.Type_Number, true);
                    AddAttribute(Doc, num, "Date", item.DateXML, true);
                    AddAttribute(Doc, num, "Organ", item.Organ, true);
                    node.AppendChild(num);
                }
                Node.AppendChild(node);
            }
            // The container is created before the lookups and filled by the branches below. Its
            // children are one of VellenixlNumberOKS, OldNumbersOKS or Address, then
            // VellenixlNumberFlat if one exists.
            XmlNode ParentVellenixlNumber = Doc.CreateElement("ParentVellenixlNumber");

            // All four lookups run up front, whichever branch is taken later. prevCadFlat and
            // oldOKS both use icParentBuilding but come from different lookup methods.
            AllPrevVellenixlNumber[] cadOKS = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icParentOKS);
            AllOldNumber[] oldOKS = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icParentBuilding);
            string address = obj.oksAdressBuildFlat;
            AllPrevVellenixlNumber[] prevCadFlat = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icParentBuilding);

            #region если есть кадастровый номер здания, в котором располагается помещение - VellenixlNumberOKS
            // The parent building is identified by the first choice that has data: its vellenixl
            // number, then its old numbers, then a structured address. Only one of the three is
            // ever written.
            if (cadOKS.Length != 0)
            {
                XmlNode vellenixlNumberOKS = Doc.CreateElement("VellenixlNumberOKS");
                // Only the first vellenixl number of the parent building is used. Any others in
                // the array are ignored.
                vellenixlNumberOKS.InnerText = cadOKS[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(vellenixlNumberOKS);
            }
            #endregion
            #region если нет KN+ есть старый NN - OldNumbersOKS
            else
                if (oldOKS.Length != 0)
            {
                XmlNode OldNumbersOKS = Doc.CreateElement("OldNumbersOKS");
                foreach (AllOldNumber item in oldOKS)   //цикл по свойствам
                {
                    XmlNode num = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, num, "Number", item.Number, true);
                    AddAttribute(Doc, num, "Type", item.Type_Number, true);
                    AddAttribute(Doc, num, "Date", item.DateXML, true);
                    AddAttribute(Doc, num, "Organ", item.Organ, true);
                    OldNumbersOKS.AppendChild(num);
                }
                ParentVellenixlNumber.AppendChild(OldNumbersOKS);
            }
            #endregion
            #region если нет KN+ нет старый NN - WorkAddress
            else
                if (address != string.Empty)
            {
                // The children of this Address are appended in a fixed sequence: OKATO, KLADR,
                // PostalCode, Region, the named levels, then Other and Note. A new level must be
                // inserted at the matching place to keep that element order.
                XmlNode Address = Doc.CreateElement("Address");

                string OKATO = refKLADR.XMLOKATO(address);
                AddNode(Doc, Address, "OKATO", OKATO, false);

                string KLADRCode = refKLADR.XMLKLADR(address);
                AddNode(Doc, Address, "KLADR", KLADRCode, true);

                string postalCode = refKLADR.XMLIndex(address);
                AddNode(Doc, Address, "PostalCode", postalCode, false);

                // No vellenixl number is passed here, unlike the work address below, so the region
                // comes from the address alone.
                string regionCode = refKLADR.XMLRegionCode(address, "");
                AddNode(Doc, Address, "Region", regionCode, true);

                // Each level is looked up separately from the same address string. A level is
                // written only when its name is not empty, so an address without, say, a district
                // simply has no District element.
                KLADRLevel level = refKLADR.XMLDistrict(address);
                if (!level.isEmptyName)      //если не пустое значение
                {
                    XmlNode district = Doc.CreateElement("District");
                    AddAttribute(Doc, district, "Name", level.NameLevel, false);
                    AddAttribute(Doc, district, "Type", level.TypeLevel, false);
                    Address.AppendChild(district);
                }
                KLADRLevel level1 = refKLADR.XMLCity(address);
                if (!level1.isEmptyName)      //если не пустое значение
                {
                    XmlNode city = Doc.CreateElement("City");
                    AddAttribute(Doc, city, "Name", level1.NameLevel, false);
                    AddAttribute(Doc, city, "Type", level1.TypeLevel, false);
                    Address.AppendChild(city);
                }
                KLADRLevel level2 = refKLADR.XMLUrbanDistrict(address);
                if (!level2.isEmptyName)      //если не пустое значение
                {
                    XmlNode urbanDistrict = Doc.CreateElement("UrbanDistrict");
                    AddAttribute(Doc, urbanDistrict, "Name", level2.NameLevel, false);
                    AddAttribute(Doc, urbanDistrict, "Type", level2.TypeLevel, false);
                    Address.AppendChild(urbanDistrict);
                }
                KLADRLevel level3 = refKLADR.XMLSoviet(address);
                if (!level3.isEmptyName)      //если не пустое значение
                {
                    XmlNode sovietVillage = Doc.CreateElement("SovietVillage");
                    AddAttribute(Doc, sovietVillage, "Name", level3.NameLevel, false);
                    AddAttribute(Doc, sovietVillage, "Type", level3.TypeLevel, false);
                    Address.AppendChild(sovietVillage);
                }
                KLADRLevel level4 = refKLADR.XMLLocation(address);
                if (!level4.isEmptyName)      //если не пустое значение
                {
                    XmlNode locality = Doc.CreateElement("Locality");
                    AddAttribute(Doc, locality, "Name", level4.NameLevel, false);
                    AddAttribute(Doc, locality, "Type", level4.TypeLevel, false);
                    Address.AppendChild(locality);
                }
                KLADRLevel level5 = refKLADR.XMLStreet(address);
                if (!level5.isEmptyName)      //если не пустое значение
                {
                    XmlNode street = Doc.CreateElement("Street");
                    AddAttribute(Doc, street, "Name", level5.NameLevel, false);
                    AddAttribute(Doc, street, "Type", level5.TypeLevel, false);
                    Address.AppendChild(street);
                }
                // Level1 to Level3 and Apartment put the level name into a Value attribute,
                // whereas the levels above use Name.
                KLADRLevel level6 = refKLADR.XMLLevel1(address);
                if (!level6.isEmptyName)      //если не пустое значение
                {
                    XmlNode xLevel1 = Doc.CreateElement("Level1");
                    AddAttribute(Doc, xLevel1, "Value", level6.NameLevel, false);
                    AddAttribute(Doc, xLevel1, "Type", level6.TypeLevel, false);
                    Address.AppendChild(xLevel1);
                }
                KLADRLevel level7 = refKLADR.XMLLevel2(address);
                if (!level7.isEmptyName)      //если не пустое значение
                {
                    XmlNode xLevel2 = Doc.CreateElement("Level2");
                    AddAttribute(Doc, xLevel2, "Value", level7.NameLevel, false);
                    AddAttribute(Doc, xLevel2, "Type", level7.TypeLevel, false);
                    Address.AppendChild(xLevel2);
                }
                KLADRLevel level8 = refKLADR.XMLLevel3(address);
                if (!level8.isEmptyName)      //если не пустое значение
                {
                    XmlNode xLevel3 = Doc.CreateElement("Level3");
                    AddAttribute(Doc, xLevel3, "Value", level8.NameLevel, false);
                    AddAttribute(Doc, xLevel3, "Type", level8.TypeLevel, false);
                    Address.AppendChild(xLevel3);
                }
                KLADRLevel level9 = refKLADR.XMLApartment(address);
                if (!level9.isEmptyName)
                {
                    XmlNode apartment = Doc.CreateElement("Apartment");
                    AddAttribute(Doc, apartment, "Value", level9.NameLevel, false);
                    AddAttribute(Doc, apartment, "Type", level9.TypeLevel, false);
                    Address.AppendChild(apartment);
                }

                // AddNode is called for Other and Note whatever the lookup returned. Whether an
                // element appears for an empty value is left to AddNode.
                string Other = refKLADR.XMLOther(address);
                AddNode(Doc, Address, "Other", Other, false);

                string Note = refKLADR.XMLNote(address);
                AddNode(Doc, Address, "Note", Note, false);

                ParentVellenixlNumber.AppendChild(Address);
            }
            #endregion
            #region если есть кадастровый номер помещения - VellenixlNumberFlat
            // This check stands apart from the three-way choice above, so VellenixlNumberFlat can
            // sit next to any of those children or be the only child. Only the first number is
            // used.
            if (prevCadFlat.Length != 0)
            {
                XmlNode vellenixlNumberFlat = Doc.CreateElement("VellenixlNumberFlat");
                vellenixlNumberFlat.InnerText = prevCadFlat[0].VellenixlNumber;
                ParentVellenixlNumber.AppendChild(vellenixlNumberFlat);
            }
            #endregion

            // ParentVellenixlNumber is always appended, even when none of the branches added
            // anything to it.
            Node.AppendChild(ParentVellenixlNumber);
            //---------------------------------------------------------------
            //Метод определения
            if (metod != string.Empty)
            {
                // The Method element is written only for a non-empty metod and holds that string
                // unchanged.
                XmlNode Method = Doc.CreateElement("Method");
                Method.InnerText = metod;
                Node.AppendChild(Method);
            }
            //---------------------------------------------------------------
            AllPrevVellenixlNumber[] prevNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.icObject);

            // All previous vellenixl numbers of the object itself are listed, one element each, in
            // the order returned.
            if (prevNumber.Length != 0)
            {
                XmlNode node = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in prevNumber)   //цикл по свойствам
                {
                    XmlNode vellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    vellenixlNumber.InnerText = item.VellenixlNumber;
                    node.AppendChild(vellenixlNumber);
                }
                Node.AppendChild(node);
            }
            //---------------------------------------------------------------
            string assignationCode = obj.oksAssignationCode;
            // Every code listed here is written out as the single code 206002000000, with no
            // AssignationType. For example, 205005000000 and 205010000000 produce the same
            // Assignation element.
            if (assignationCode == "206002000000"   //Жилое помещение
                || assignationCode == "205003000000"    //Многоквартирный дом
                || assignationCode == "205004000000"    //Жилой дом
                || assignationCode == "205005000000"    //Квартира
                || assignationCode == "205006000000"    //Часть жилого дома
                || assignationCode == "205007000000"    //Жилой дом на садовом участке
                || assignationCode == "205008000000"    //Апартаменты
                || assignationCode == "205009000000"    //Квартира в жилом доме на садовом участке
                || assignationCode == "205010000000"    //Общежитие
                || assignationCode == "205011000000"    //Многоквартирный жилой дом
                || assignationCode == "205012000000"    //Дом блокированной застройки
                )
            {
                XmlNode assignation = Doc.CreateElement("Assignation");
                XmlNode assignationCode2 = Doc.CreateElement("AssignationCode");
                assignationCode2.InnerText = "206002000000";
                assignation.AppendChild(assignationCode2);
                Node.AppendChild(assignation);
            }
            // For this code the output still uses 206002000000 as AssignationCode but keeps the
            // incoming code in an AssignationType child. The next block does the same for
            // 205002000000.
            if (assignationCode == "205001000000")  //Здание общежития
            {
                XmlNode assignation = Doc.CreateElement("Assignation");
                XmlNode assignationCode2 = Doc.CreateElement("AssignationCode");
                assignationCode2.InnerText = "206002000000";
                assignation.AppendChild(assignationCode2);
                XmlNode assignationType = Doc.CreateElement("AssignationType");
                assignationType.InnerText = "205001000000";
                assignation.AppendChild(assignationType);
                Node.AppendChild(assignation);
            }
            if (assignationCode == "205002000000")  //Многоквартирный многоэтажный жилой дом со встроенными учреждениями социально-бытового обслуживания
            {
                XmlNode assignation = Doc.CreateElement("Assignation");
                XmlNode assignationCode2 = Doc.CreateElement("AssignationCode");
                assignationCode2.InnerText = "206002000000";
                assignation.AppendChild(assignationCode2);
                XmlNode assignationType = Doc.CreateElement("AssignationType");
                assignationType.InnerText = "205002000000";
                assignation.AppendChild(assignationType);
                Node.AppendChild(assignation);
            }
            // The conditions compare against distinct strings, so at most one of these Assignation
            // blocks runs. A code that is not listed, or a null code, writes no Assignation at
            // all.
            if (assignationCode == "206001000000")   //Нежилое помещение
            {
                XmlNode assignation = Doc.CreateElement("Assignation");
                XmlNode assignationCode2 = Doc.CreateElement("AssignationCode");
                assignationCode2.InnerText = "206001000000";
                assignation.AppendChild(assignationCode2);
                Node.AppendChild(assignation);
            }
            // The 13-digit input codes both map to AssignationCode 206001000000, and only the
            // trailing digit differs between them. A trailing 1 gives TotalAssets "true", and the
            // code in the next block gives "false".
            if (assignationCode == "2060010000001")  //Нежилое помещение - машино-место
            {
                XmlNode assignation = Doc.CreateElement("Assignation");
                XmlNode assignationCode2 = Doc.CreateElement("AssignationCode");
                assignationCode2.InnerText = "206001000000";
                assignation.AppendChild(assignationCode2);
                XmlNode totalAssets = Doc.CreateElement("TotalAssets");
                totalAssets.InnerText = "true";
                assignation.AppendChild(totalAssets);
                Node.AppendChild(assignation);
            }
            if (assignationCode == "2060010000000")  //Нежилое помещение - не машино-место
            {
                XmlNode assignation = Doc.CreateElement("Assignation");
                XmlNode assignationCode2 = Doc.CreateElement("AssignationCode");
                assignationCode2.InnerText = "206001000000";
                assignation.AppendChild(assignationCode2);
                XmlNode totalAssets = Doc.CreateElement("TotalAssets");
                totalAssets.InnerText = "false";
                assignation.AppendChild(totalAssets);
                Node.AppendChild(assignation);
            }
            //---------------------------------------------------------------
            XmlNode Area = Doc.CreateElement("Area");
            // The area is rounded to one decimal place, and a comma decimal separator from the
            // current culture is turned into a dot. For example, 45.67 formats as "45,7" under a
            // comma culture and is written as "45.7"; 30 becomes "30.0".
            Area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(Area);
            //---------------------------------------------------------------
            XmlNode WorkAddress = Doc.CreateElement("Address");

            string OKATO2 = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, WorkAddress, "OKATO", OKATO2, false);

            string KLADRCode2 = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, WorkAddress, "KLADR", KLADRCode2, true);

            string postalCode2 = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, WorkAddress, "PostalCode", postalCode2, false);

            // The land plot vellenixl number is passed so the region code can also be taken from
            // it.
            string regionCode2 = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, WorkAddress, "Region", regionCode2, true);

            KLADRLevel level10 = refKLADR.XMLDistrict(obj.zuAddress);
            if (!level10.isEmptyName)      //если не пустое значение
            {
                XmlNode district = Doc.CreateElement("District");
                AddAttribute(Doc, district, "Name", level10.NameLevel, false);
                AddAttribute(Doc, district, "Type", level10.TypeLevel, false);
                WorkAddress.AppendChild(district);
            }
            KLADRLevel level11 = refKLADR.XMLCity(obj.zuAddress);
            if (!level11.isEmptyName)      //если не пустое значение
            {
                XmlNode city = Doc.CreateElement("City");
                AddAttribute(Doc, city, "Name", level11.NameLevel, false);
                AddAttribute(Doc, city, "Type", level11.TypeLevel, false);
                WorkAddress.AppendChild(city);
            }
            KLADRLevel level12 = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!level12.isEmptyName)      //если не пустое значение
            {
                XmlNode urbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, urbanDistrict, "Name", level12.NameLevel, false);
                AddAttribute(Doc, urbanDistrict, "Type", level12.TypeLevel, false);
                WorkAddress.AppendChild(urbanDistrict);
            }
            KLADRLevel level13 = refKLADR.XMLSoviet(obj.zuAddress);
            if (!level13.isEmptyName)      //если не пустое значение
            {
                XmlNode sovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, sovietVillage, "Name", level13.NameLevel, false);
                AddAttribute(Doc, sovietVillage, "Type", level13.TypeLevel, false);
                WorkAddress.AppendChild(sovietVillage);
            }
            KLADRLevel level14 = refKLADR.XMLLocation(obj.zuAddress);
            if (!level14.isEmptyName)      //если не пустое значение
            {
                XmlNode locality = Doc.CreateElement("Locality");
                AddAttribute(Doc, locality, "Name", level14.NameLevel, false);
                AddAttribute(Doc, locality, "Type", level14.TypeLevel, false);
                WorkAddress.AppendChild(locality);
            }
            KLADRLevel level15 = refKLADR.XMLStreet(obj.zuAddress);
            if (!level15.isEmptyName)      //если не пустое значение
            {
                XmlNode street = Doc.CreateElement("Street");
                AddAttribute(Doc, street, "Name", level15.NameLevel, false);
                AddAttribute(Doc, street, "Type", level15.TypeLevel, false);
                WorkAddress.AppendChild(street);
            }
            KLADRLevel level16 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level16.isEmptyName)      //если не пустое значение
            {
                XmlNode level1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, level1, "Value", level16.NameLevel, false);
                AddAttribute(Doc, level1, "Type", level16.TypeLevel, false);
                WorkAddress.AppendChild(level1);
            }
            KLADRLevel level17 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level17.isEmptyName)      //если не пустое значение
            {
                XmlNode level2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, level2, "Value", level17.NameLevel, false);
                AddAttribute(Doc, level2, "Type", level17.TypeLevel, false);
                WorkAddress.AppendChild(level2);
            }
            KLADRLevel level18 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level18.isEmptyName)      //если не пустое значение
            {
                XmlNode level3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, level3, "Value", level18.NameLevel, false);
                AddAttribute(Doc, level3, "Type", level18.TypeLevel, false);
                WorkAddress.AppendChild(level3);
            }
            KLADRLevel level19 = refKLADR.XMLApartment(obj.zuAddress);
            if (!level19.isEmptyName)
            {
                XmlNode apartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, apartment, "Value", level19.NameLevel, false);
                AddAttribute(Doc, apartment, "Type", level19.TypeLevel, false);
                WorkAddress.AppendChild(apartment);
            }

            string Other2 = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, WorkAddress, "Other", Other2, false);

            string Note2 = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, WorkAddress, "Note", Note2, false);

            Node.AppendChild(WorkAddress);
            //---------------------------------------------------------------
            AllPositionInObject[] pos = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.icPosition);
            // PositionInObject is written only when this first lookup returns something. Its items
            // are not used further; the actual content comes from GetPosition and GetLevels below.
            if (pos.Length != 0) //если план есть вообще
            {
                XmlNode positionInObject = Doc.CreateElement("PositionInObject");

                XmlNode levels = Doc.CreateElement("Levels");

                XmlNode position = Doc.CreateElement("Position");
                // A non-null pos1 means a single position without a floor, written as
                // PositionInObject/Position. Otherwise each item from pos2 becomes a Level holding
                // its own Position. Both lookups run before the choice is made.
                AllPositionInObject pos1 = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.icPosition);
                AllPositionInObject[] pos2 = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.icPosition);
                if (pos1 != null) //план есть только для помещения без этажа
                {
                    AddAttribute(Doc, position, "NumberOnPlan", pos1.NumberOnPlan, false);
                    // Plans are found by file name in the top folder of the parent document
                    // directory: every file whose name starts with "PlanPosition" followed by the
                    // position Id, then '#' or the extension. When nothing matches, no Plans
                    // element is written and the Position keeps only its NumberOnPlan.
                    string[] plans = ALLDocInfoItem.GetPlanFiles(obj.FileParent.GetDocDir(true), pos1.Id, "*.*");
                    if (plans.Length != 0)
                    {
                        XmlNode xPlans = Doc.CreateElement("Plans");
                        foreach (string plan in plans)
                        {
                            // Splitting on backslash and taking the last part gives the bare file
                            // name. That name, with '#' turned into '_', is used both for the copy
                            // and for the Name attribute.
                            string[] p0 = plan.Split('\\');
                            string p1 = p0[p0.Length - 1];
                            //копируем файлы 
                            File.Copy(plan, path + @"\" + p1.Replace('#', '_'), true);

                            XmlNode xPlan = Doc.CreateElement("Plan");

                            // The listed name is the replaced file name under the package's
                            // Requests_GZK_Realty folder, where the copy above puts it.
                            AddAttribute(Doc, xPlan, "Name", @"Requests_GZK_Realty\" + p1.Replace('#', '_'), false);
                            string[] p2 = p1.Split('#');
                            string p3 = "1:1";
                            // The scale is read from the file name only when '#' splits it into
                            // exactly three parts. For example, "a#200#b.png" gives "1:200", while
                            // "a.png" or "a#b#c#d.png" gives the default "1:1".
                            if (p2.Length == 3) p3 = @"1:" + p2[1];
                            AddAttribute(Doc, xPlan, "Scale", p3, false);
                            xPlans.AppendChild(xPlan);
                        }
                        position.AppendChild(xPlans);
                    }
                    positionInObject.AppendChild(position);
                    Node.AppendChild(positionInObject);
                }
                else
                {
                    // When pos2 is empty, the Levels element is still appended with no children.
                    // Each Level carries the floor number and type code of its item, followed by
                    // one Position.
                    foreach (AllPositionInObject item in pos2)
                    {
                        XmlNode level = Doc.CreateElement("Level");
                        AddAttribute(Doc, level, "Number", item.NumberLevel, false);
                        AddAttribute(Doc, level, "Type", item.TypeLevelCode, false);

                        XmlNode position1 = Doc.CreateElement("Position");
                        AddAttribute(Doc, position1, "NumberOnPlan", item.NumberOnPlan, false);

                        // Plan files are looked up by this level item's own Id. They are copied,
                        // named and scaled exactly as in the branch above.
                        string[] plans = ALLDocInfoItem.GetPlanFiles(obj.FileParent.GetDocDir(true), item.Id, "*.*");
                        if (plans.Length != 0)
                        {
                            XmlNode xPlans = Doc.CreateElement("Plans");
                            foreach (string plan in plans)
                            {
                                string[] p0 = plan.Split('\\');
                                string p1 = p0[p0.Length - 1];
                                //копируем файлы 
                                File.Copy(plan, path + @"\" + p1.Replace('#', '_'), true);

                                XmlNode xPlan = Doc.CreateElement("Plan");

                                AddAttribute(Doc, xPlan, "Name", @"Requests_GZK_Realty\" + p1.Replace('#', '_'), false);
                                string[] p2 = p1.Split('#');
                                string p3 = "1:1";
                                if (p2.Length == 3) p3 = @"1:" + p2[1];
                                AddAttribute(Doc, xPlan, "Scale", p3, false);
                                xPlans.AppendChild(xPlan);
                            }
                            position1.AppendChild(xPlans);
                        }

                        level.AppendChild(position1);
                        levels.AppendChild(level);
                    }

                    positionInObject.AppendChild(levels);
                    Node.AppendChild(positionInObject);
                }
            }
            //---------------------------------------------------------------
            eNewSubFlat xNewSubBuilding = new eNewSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
        #endregion
    }
}
