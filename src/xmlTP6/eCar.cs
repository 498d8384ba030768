using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using kiCommonType;
using alvaVel;

namespace xmlTP6
{
    public class eCar : BaseXML
    {
        /// <summary>
        /// Конструктор копий формата машиномест для зданий и сооружений
        /// </summary>
        /// <param name="doc">Файл XML</param>
        /// <param name="obj">Объект информации (здание, сооружение, помещение, машиноместо)</param>
        /// <param name="CoordSys_GUID">Код текущей СК</param>
        /// <param name="changeXY">Способ сохранения координат СК-ХХХХ</param>
        /// <param name="path">Путь в папку запроса НИС</param>
        /// <param name="metod">Метод определения координат объекта</param>
        /// <param name="orient">Ориентир или нет?</param>
        public eCar(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod, bool orient)
        {

            // Every element is created from this document, so the finished Node can be appended
            // into it by the caller.
            Doc = doc;
            Node = Doc.CreateElement("CarParkingSpace");

            //Инф об объекте недвижимости (Новый номер)
            //создаем массив старых номеров, относящихся к зданию
            AllOldNumber[] oldArr = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Realty);
            //если массив не пустой
            if (oldArr.Length != 0)
            {
                //создаем узел "Старых номеров"
                XmlNode oldNodes = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber oldNum in oldArr)
                {
                    //создаем узел старого номера
                    XmlNode oldNode = Doc.CreateElement("OldNumber");
                    //добавляем атрибут номера
                    AddAttribute(Doc, oldNode, "Number", oldNum.Number, true);
                    //добавляем атрибут типа старого номера
                    AddAttribute(Doc, oldNode, "Type", oldNum.Type_Number, true);
                    //добавляем атрибут даты присвоения старого номера
                    AddAttribute(Doc, oldNode, "Date", oldNum.DateXML, true);
                    //добавляем атрибут органа, который присвоил номер
                    AddAttribute(Doc, oldNode, "Organ", oldNum.Organ, true);
                    //добавляем узел старого номера в узел старых номеров
                    oldNodes.AppendChild(oldNode);
                }
                //добавляем узел старых номеров в структурный элемент
                Node.AppendChild(oldNodes);
            }

            //Инф об объекте недвижимости ()
            //создаем массив квартальных номеров, относящихся к зданию
            AllPrevVellenixlNumber[] prevArr = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Realty);
            //если массив не пустой
            if (prevArr.Length != 0)
            {
                //создаем узел "Квартальных номеров"
                XmlNode prevNodes = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber prevNum in prevArr)
                {
                    //создаем узел квартального номера
                    XmlNode prevNode = Doc.CreateElement("VellenixlNumber");
                    prevNode.InnerText = prevNum.VellenixlNumber;
                    //добавляем узел квартального номера в узел квартальных номеров
                    prevNodes.AppendChild(prevNode);
                }
                //добавляем узел квартальных номеров в структурный элемент
                Node.AppendChild(prevNodes);

            }

            //Адрес
            XmlNode locationNode = Doc.CreateElement("Address");
            // The flag is inverted into the attribute: orient true writes "0" and false writes
            // "1".
            AddAttribute(Doc, locationNode, "AddressOrLocation", orient ? "0" : "1", false);

            //Код ОКАТО
            String okatoCode = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, locationNode, "OKATO", okatoCode, false);

            //Код КЛАДР
            String kladrCode = refKLADR.XMLKLADR(obj.zuAddress);
            //формируем строку
            AddNode(Doc, locationNode, "KLADR", kladrCode, true);

            //Почтовый индекс
            //формируем строку
            String index = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, locationNode, "PostalCode", index, false);

            //РФ
            AddNode(Doc, locationNode, "RussianFederation", "Российская Федерация", false);

            //код региона
            String regionCode = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            // The region code is taken from both the address and the vellenixl number, not from
            // the address alone.
            AddNode(Doc, locationNode, "Region", regionCode, true);

            //административный район
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            // Each address level below becomes an element only if its name is non-empty. The order
            // of these blocks fixes the order of the child elements inside Address.
            if (!district.isEmptyName)
            {
                XmlNode districtNode = Doc.CreateElement("District");
                AddAttribute(Doc, districtNode, "Name", district.NameLevel, false);
                AddAttribute(Doc, districtNode, "Type", district.TypeLevel, false);
                locationNode.AppendChild(districtNode);
            }
            //город
            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode cityNode = Doc.CreateElement("City");
                AddAttribute(Doc, cityNode, "Name", city.NameLevel, false);
                AddAttribute(Doc, cityNode, "Type", city.TypeLevel, false);
                locationNode.AppendChild(cityNode);
            }
            //внутригородская тeрритория города федерального значения
            KLADRLevel urban = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urban.isEmptyName)
            {
                XmlNode urbanNode = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, urbanNode, "Name", urban.NameLevel, false);
                AddAttribute(Doc, urbanNode, "Type", urban.TypeLevel, false);
                locationNode.AppendChild(urbanNode);
            }
            //Cельсовет
            KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!soviet.isEmptyName)
            {
                XmlNode sovietNode = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, sovietNode, "Name", soviet.NameLevel, false);
                AddAttribute(Doc, sovietNode, "Type", soviet.TypeLevel, false);
                locationNode.AppendChild(sovietNode);
            }
            //населенный пункт
            KLADRLevel location = refKLADR.XMLLocation(obj.zuAddress);
            if (!location.isEmptyName)
            {
                XmlNode locationLNode = Doc.CreateElement("Locality");
                AddAttribute(Doc, locationLNode, "Name", location.NameLevel, false);
                AddAttribute(Doc, locationLNode, "Type", location.TypeLevel, false);
                locationNode.AppendChild(locationLNode);
            }
            //улица
            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode streetLNode = Doc.CreateElement("Street");
                AddAttribute(Doc, streetLNode, "Name", street.NameLevel, false);
                AddAttribute(Doc, streetLNode, "Type", street.TypeLevel, false);
                locationNode.AppendChild(streetLNode);
            }
            //Уровень 1
            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            // Level1 through Level3 and Apartment store the name under a "Value" attribute, while
            // the territorial levels above use "Name".
            if (!level1.isEmptyName)
            {
                XmlNode level1Node = Doc.CreateElement("Level1");
                AddAttribute(Doc, level1Node, "Value", level1.NameLevel, false);
                AddAttribute(Doc, level1Node, "Type", level1.TypeLevel, false);
                locationNode.AppendChild(level1Node);
            }
            //Уровень 2
            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode level2Node = Doc.CreateElement("Level2");
                AddAttribute(Doc, level2Node, "Value", level2.NameLevel, false);
                AddAttribute(Doc, level2Node, "Type", level2.TypeLevel, false);
                locationNode.AppendChild(level2Node);
            }
            //Уровень 3
            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode level3Node = Doc.CreateElement("Level3");
                AddAttribute(Doc, level3Node, "Value", level3.NameLevel, false);
                AddAttribute(Doc, level3Node, "Type", level3.TypeLevel, false);
                locationNode.AppendChild(level3Node);
            }
            //Кваритра
            KLADRLevel apart = refKLADR.XMLApartment(obj.zuAddress);
            if (!apart.isEmptyName)
            {
                XmlNode apartNode = Doc.CreateElement("Apartment");
                AddAttribute(Doc, apartNode, "Value", apart.NameLevel, false);
                AddAttribute(Doc, apartNode, "Type", apart.TypeLevel, false);
                locationNode.AppendChild(apartNode);
            }

            //Другое
            //Формируем строку
            String other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, locationNode, "Other", other, false);

            //Примечание
            //Формируем строку
            String note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, locationNode, "Note", note, false);

            // Address is appended after all of its children have been added. It follows the old
            // and previous number blocks and precedes Area.
            Node.AppendChild(locationNode);

            //Площадь машиноместа
            XmlNode areaNode = Doc.CreateElement("Area");
            // The result always has exactly one decimal, and a comma from the current culture
            // becomes a dot. For example, 12.35 formats as "12.4" under either culture.
            areaNode.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(areaNode);

            //позиция в здании
            AllPositionInObject[] posArr = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Building);
            // PositionInObject is written only when at least one position record exists. Which
            // branch runs then depends on whether a single building position is found.
            if (posArr.Length != 0)
            {
                XmlNode posNodes = Doc.CreateElement("PositionInObject");

                XmlNode posNode = Doc.CreateElement("Position");
                AllPositionInObject pos = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Building);
                AllPositionInObject[] levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Building);

                // With a single position found, one Position carrying its NumberOnPlan and plans
                // goes directly under PositionInObject. The level list is not used in this case.
                if (pos != null)
                {

                    AddAttribute(Doc, posNode, "NumberOnPlan", pos.NumberOnPlan, false);

                    string F = obj.FileParent.GetDocDir(true);
                    //получаем список всех файлов нужного типа
                    String[] arrFile = kiCommonType.ALLDocInfoItem.GetPlanFiles(F, pos.Id, "*.*");

                    //если нашли нужные файлы планов
                    if (arrFile.Length != 0)
                    {
                        //создаем узел "Планы"
                        XmlNode xmlPlans = Doc.CreateElement("Plans");

                        //идем по списку обнаруженных файлов планов 
                        foreach (String file in arrFile)
                        {
                            // Only the last segment after a backslash is kept. The file is then
                            // re-addressed relative to F rather than by the path the search
                            // returned.
                            String[] names = file.Split('\\');
                            //получаем краткое имя нужного файла
                            String shortName = names[names.Length - 1];
                            //создаем полный путь к файлу
                            String fileName = F + @"\" + shortName;

                            //копируем файлы в папку запроса
                            File.Copy(fileName, path + @"\" + shortName.Replace('#', '_'), true);

                            //создаем узел плана
                            XmlNode xmlPlan = Doc.CreateElement("Plan");
                            // Name is written as a relative reference with a fixed folder prefix,
                            // not as the full destination path passed in.
                            AddAttribute(Doc, xmlPlan, "Name", @"Requests_GZK_Realty\" + shortName.Replace('#', '_'), false);


                            // The scale is read from the original name, before '#' is replaced. A
                            // name such as "PlanPosition12#500#a.jpg" splits into three parts and
                            // gives "1:500". Any other count of '#' parts, including none, leaves
                            // the scale at "1:1".
                            String[] strs = shortName.Split('#');

                            //проверка масштаба
                            String scale = "1:1";
                            if (strs.Length == 3) scale = "1:" + strs[1];

                            AddAttribute(Doc, xmlPlan, "Scale", scale, false);

                            //добавляем в узел планов
                            xmlPlans.AppendChild(xmlPlan);
                        }

                        //добавляем узел планов в позицию
                        posNode.AppendChild(xmlPlans);
                    }

                    posNodes.AppendChild(posNode);
                    Node.AppendChild(posNodes);
                }
                else
                {
                    // With no single position, each level record builds its own Level element
                    // holding one Position and its plans.
                    XmlNode levelNode = null;
                    foreach (AllPositionInObject level in levels)
                    {
                        levelNode = Doc.CreateElement("Level");
                        AddAttribute(Doc, levelNode, "Number", level.NumberLevel, false);
                        AddAttribute(Doc, levelNode, "Type", level.TypeLevelCode, false);

                        XmlNode posnode = Doc.CreateElement("Position");
                        AddAttribute(Doc, posnode, "NumberOnPlan", level.NumberOnPlan, false);

                        string F = obj.FileParent.GetDocDir(true);
                        //получаем список всех файлов нужного типа
                        String[] arrFile = kiCommonType.ALLDocInfoItem.GetPlanFiles(F, level.Id, "*.*");

                        //если нашли нужные файлы планов
                        if (arrFile.Length != 0)
                        {
                            //создаем узел "Планы"
                            XmlNode xmlPlans = Doc.CreateElement("Plans");

                            //идем по списку обнаруженных файлов планов 
                            foreach (String file in arrFile)
                            {
                                String[] names = file.Split('\\');
                                //получаем краткое имя нужного файла
                                String shortName = names[names.Length - 1];
                                //создаем полный путь к файлу
                                String fileName = F + @"\" + shortName;

                                //копируем файлы в папку запроса
                                File.Copy(fileName, path + @"\" + shortName.Replace('#', '_'), true);

                                //создаем узел плана
                                XmlNode xmlPlan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, xmlPlan, "Name", @"Requests_GZK_Realty\" + shortName.Replace('#', '_'), false);


                                // The scale comes from the '#'-separated original name, as for the
                                // single position. Exactly three parts yield "1:" plus the middle
                                // part; anything else yields "1:1".
                                String[] strs = shortName.Split('#');

                                //проверка масштаба
                                String scale = "1:1";
                                if (strs.Length == 3) scale = "1:" + strs[1];

                                AddAttribute(Doc, xmlPlan, "Scale", scale, false);

                                //добавляем в узел планов
                                xmlPlans.AppendChild(xmlPlan);
                            }

                            //добавляем узел планов в позицию
                            posnode.AppendChild(xmlPlans);
                        }

                        levelNode.AppendChild(posnode);
                        posNodes.AppendChild(levelNode);
                    }

                    // levelNode stays null when the level list is empty. In that case neither
                    // PositionInObject nor anything under it is added to the element.
                    if (levelNode != null)
                    {
                        Node.AppendChild(posNodes);
                    }
                }
            }
        }
    }
}
