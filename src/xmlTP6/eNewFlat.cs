/*
 * Builds the "NewFlat" XML element for one premises object. It uses the inherited Doc and Node and
 * reads every related record by obj.Id: block, old, parent, other-parent and previous numbers, the
 * assignation code, name, area, address parts from refKLADR, position on plans and permitted use.
 * Children are appended in statement order, so the element order in the output follows the order
 * of the code below. While building the position section it copies each matching plan file from
 * the object's document folder into path. The finished Node is then passed to eNewSubFlat, and
 * Node itself is never attached to Doc here.
 */
using System;
using System.Xml;
using kiCommonType;
using System.IO;

namespace xmlTP6
{
    /// <summary>
    /// All the work is done in the constructor; creating the object fills Node and leaves it for
    /// the caller to attach.
    /// </summary>
    public class eNewFlat : BaseXML
    {
        /// <summary>
        /// Создать новое помещение BaseXML  path - путь куда копируются схемы
        /// </summary>
        public eNewFlat(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod)
        {
            // Doc must be set before anything else, because every CreateElement call below goes
            // through it.
            Doc = doc;
            Node = Doc.CreateElement("NewFlat");

            // Block numbers are looked up by obj.Id under ALLICFileType.Block; with no rows the
            // VellenixlBlock element is left out.
            AllPrevVellenixlNumber[] apc1 = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Block);//кваартал
            if (apc1.Length > 0)
            {
                XmlNode nd = Doc.CreateElement("VellenixlBlock");
                // Only the last block number survives because each pass overwrites InnerText. One
                // VellenixlBlock element is written no matter how many numbers are returned.
                foreach (AllPrevVellenixlNumber аpc1 in apc1)
                {
                    nd.InnerText = аpc1.VellenixlNumber;
                }
                Node.AppendChild(nd);
            }

            // Each old number becomes one OldNumber element carrying four attributes; the
            // OldNumbers wrapper is written only when at least one exists.
            AllOldNumber[] x = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Self);
            if (x.Length > 0)
            {
                XmlNode xnod1 = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber _x in x)
                {
                    XmlNode xnod2 = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, xnod2, "Number", _x.Number, true);
                    AddAttribute(Doc, xnod2, "Type", _x.Type_Number, true);
                    AddAttribute(Doc, xnod2, "Date", _x.DateXML, true);
                    AddAttribute(Doc, xnod2, "Organ", _x.Organ, true);
                    xnod1.AppendChild(xnod2);
                }
                Node.AppendChild(xnod1);
            }

            //Кадаст. номер здания
            XmlNode nodNum_Dil = Doc.CreateElement("ParentVellenixlNumber");
            AllPrevVellenixlNumber[] apc_parent = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ParentBuilding);// родит кн
            AllOldNumber[] x_parent = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ParentFlat);// родит кн

            string num_dil = obj.oksAdressBuildFlat;

            // The parent flat lookup uses the same obj.Id as the parent building lookup above;
            // only the first row of whichever array is chosen is used.
            AllPrevVellenixlNumber[] apc_parent_kv = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ParentFlat);// родит кн
            // The parent flat number takes precedence over the parent building number. If neither
            // exists, ParentVellenixlNumber is still appended, empty.
            if (apc_parent_kv.Length > 0)
            {
                XmlNode nd = Doc.CreateElement("VellenixlNumberFlat");
                nd.InnerText = apc_parent_kv[0].VellenixlNumber;
                nodNum_Dil.AppendChild(nd);
            }
            else
                if (apc_parent.Length > 0)
                {
                    XmlNode nd = Doc.CreateElement("VellenixlNumberOKS");
                    nd.InnerText = apc_parent[0].VellenixlNumber;
                    nodNum_Dil.AppendChild(nd);
                }

            Node.AppendChild(nodNum_Dil);
            // Unlike the block numbers, every additional parent number is kept, each in its own
            // VellenixlNumber child.
            AllPrevVellenixlNumber[] apc_other_parent = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OtherParent);// доп.родит кн
            if (apc_other_parent.Length > 0)
            {
                XmlNode nd1 = Doc.CreateElement("OtherParentVellenixlNumbers");
                foreach (AllPrevVellenixlNumber apcOther in apc_other_parent)
                {
                    XmlNode nod1 = Doc.CreateElement("VellenixlNumber");
                    nod1.InnerText = apcOther.VellenixlNumber;
                    nd1.AppendChild(nod1);
                }
                Node.AppendChild(nd1);
            }

            //Method

            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode nd = Doc.CreateElement("Method");
                nd.InnerText = obj.oksGetMetod;
                Node.AppendChild(nd);
            }


            // The object's own previous numbers use ALLICFileType.Self and are all listed, one
            // VellenixlNumber per row.
            AllPrevVellenixlNumber[] apc = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Self);
            if (apc.Length > 0)
            {
                XmlNode nd1 = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber аpc in apc)
                {
                    XmlNode nod = Doc.CreateElement("VellenixlNumber");
                    nod.InnerText = аpc.VellenixlNumber;
                    nd1.AppendChild(nod);
                }
                Node.AppendChild(nd1);
            }

            #region AssignationCode

            /// 206001000000 Нежилое 206002000000 Жилое назначение
            /// 205001000000 ОСФ
            /// 205002000000 Доля в ОСФ
            /// 205003000000 ОСФ выше уровня
            /// 205004000000 ОСФ для системы жилищного фонда
            /// 205005000000 ОСФ коммунального типа
            /// 205006000000 ОСФ специализированный дом
            /// 205007000000 ОСФ квартирного типа
            /// 205008000000 ОСФ другое
            /// 205009000000 ОСФ объект-квартира
            /// 205010000000 ОСФ незавершенный строительством
            /// 205011000000 ОСФ иного назначения
            /// 205012000000 Иное жилое
            /// 2060010000001 Обелиск

            #endregion AssignationCode
            string assigncode = obj.oksAssignationCode;

            // Codes in this list collapse to the single output code 206002000000 with no
            // AssignationType; for example an input of 205007000000 writes only AssignationCode
            // 206002000000.
            if (assigncode == "206002000000" || assigncode == "205003000000" || assigncode == "205004000000" ||
                assigncode == "205005000000" || assigncode == "205006000000" || assigncode == "205007000000" ||
                assigncode == "205008000000" || assigncode == "205009000000" || assigncode == "205010000000" ||
                assigncode == "205011000000" || assigncode == "205012000000")
            {
                // Жилое помещение
                XmlNode nod1 = Doc.CreateElement("Assignation");
                XmlNode nod = Doc.CreateElement("AssignationCode");
                nod.InnerText = "206002000000";
                nod1.AppendChild(nod);
                Node.AppendChild(nod1);
            }

            // This is a separate if rather than else if, but the tested codes don't overlap, so at
            // most one Assignation element is appended. Any other code, including an empty one,
            // writes none.
            if (assigncode == "205001000000")
            {
                // Объект социально-культурного и коммунально-бытового назначения
                XmlNode nod1 = Doc.CreateElement("Assignation");
                XmlNode nod = Doc.CreateElement("AssignationCode");
                nod.InnerText = "206002000000";
                nod1.AppendChild(nod);
                XmlNode nod2 = Doc.CreateElement("AssignationType");
                nod2.InnerText = "205001000000";
                nod1.AppendChild(nod2);
                Node.AppendChild(nod1);
            }
            else if (assigncode == "205002000000")
            {
                //  доля в ОСФ на Жилое
                XmlNode nod1 = Doc.CreateElement("Assignation");
                XmlNode nod = Doc.CreateElement("AssignationCode");
                nod.InnerText = "206002000000";
                nod1.AppendChild(nod);
                XmlNode nod2 = Doc.CreateElement("AssignationType");
                nod2.InnerText = "205002000000";
                nod1.AppendChild(nod2);
                Node.AppendChild(nod1);
            }

            if (assigncode == "206001000000")
            {
                // Нежилое помещение
                XmlNode nod1 = Doc.CreateElement("Assignation");
                XmlNode nod = Doc.CreateElement("AssignationCode");
                nod.InnerText = "206001000000";
                nod1.AppendChild(nod);
                Node.AppendChild(nod1);
            }

            // The thirteen-digit input 2060010000001 is written as code 206001000000 plus a
            // TotalAssets flag set to "true".
            if (assigncode == "2060010000001")
            {
                // Нежилое помещение + объект незавершенного строительства
                XmlNode nod1 = Doc.CreateElement("Assignation");
                XmlNode nod = Doc.CreateElement("AssignationCode");
                nod.InnerText = "206001000000";
                nod1.AppendChild(nod);
                XmlNode nod2 = Doc.CreateElement("TotalAssets");
                nod2.InnerText = "true";
                nod1.AppendChild(nod2);
                Node.AppendChild(nod1);
            }

            // Likewise 2060010000000 becomes 206001000000 plus an AuxiliaryFlat flag of "true".
            if (assigncode == "2060010000000") // ВСПОМОГОТЕЛЬНОЕ
            {
                // Нежилое помещение + вспомогательное
                XmlNode nod1 = Doc.CreateElement("Assignation");
                XmlNode nod = Doc.CreateElement("AssignationCode");
                nod.InnerText = "206001000000";
                nod1.AppendChild(nod);
                XmlNode nod2 = Doc.CreateElement("AuxiliaryFlat");
                nod2.InnerText = "true";
                nod1.AppendChild(nod2);
                Node.AppendChild(nod1);
            }

            //Name
            if (obj.oksName != string.Empty)
            {
                XmlNode nod_ = Doc.CreateElement("Name");
                nod_.InnerText = obj.oksName;
                Node.AppendChild(nod_);
            }

            //Area
            XmlNode nodArea = Doc.CreateElement("Area");
            // Area is always written. "0.0" rounds to one decimal using the current culture, and
            // the Replace turns a comma separator into a dot; for example 45.67 becomes "45,7"
            // under a comma culture and ends as "45.7".
            nodArea.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(nodArea);

            //Адрес
            XmlNode Address = Doc.CreateElement("Address");
            // A true zuOrient writes "0", and a false one writes "1".
            AddAttribute(Doc, Address, "AddressOrLocation", (obj.zuOrient) ? "0" : "1", false);
            // OKATO, KLADR and postal code are all derived from the same zuAddress value through
            // refKLADR.
            string OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, Address, "OKATO", OKATO, false);
            string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, Address, "KLADR", KLADR, true);
            string PostCode = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", PostCode, false);
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            // The region code also takes the land plot's vellenixl number, unlike the other
            // address parts, which use only the address.
            string RegionCode = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Address, "Region", RegionCode, true);

            // Each address level is added only when its name is non-empty, in the fixed order
            // District, City, UrbanDistrict, SovietVillage, Locality, Street, Level1–3, Apartment.
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("District");
                AddAttribute(Doc, nodDist, "Name", district.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", district.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("City");
                AddAttribute(Doc, nodDist, "Name", city.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", city.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel urbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urbanDistrict.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nodDist, "Name", urbanDistrict.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", urbanDistrict.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!soviet.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nodDist, "Name", soviet.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", soviet.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel location = refKLADR.XMLLocation(obj.zuAddress);
            if (!location.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("Locality");
                AddAttribute(Doc, nodDist, "Name", location.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", location.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("Street");
                AddAttribute(Doc, nodDist, "Name", street.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", street.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            // Level1 to Level3 and Apartment store their text in a "Value" attribute, while the
            // levels above use "Name".
            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("Level1");
                AddAttribute(Doc, nodDist, "Value", level1.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", level1.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("Level2");
                AddAttribute(Doc, nodDist, "Value", level2.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", level2.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("Level3");
                AddAttribute(Doc, nodDist, "Value", level3.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", level3.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            KLADRLevel level4 = refKLADR.XMLApartment(obj.zuAddress);
            if (!level4.isEmptyName)
            {
                XmlNode nodDist = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nodDist, "Value", level4.NameLevel, false);
                AddAttribute(Doc, nodDist, "Type", level4.TypeLevel, false);
                Address.AppendChild(nodDist);
            }

            // Other and Note come last inside Address, after all the level elements.
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", Other, false);

            string NoteAddress = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", NoteAddress, false);

            // Address is appended whether or not any level element was added.
            Node.AppendChild(Address);

            // This array is used only to test whether any position data exists; the content itself
            // comes from GetPosition and GetLevels below.
            AllPositionInObject[] ApioP = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Flat);
            if (ApioP.Length > 0)
            {
                XmlNode nod1 = Doc.CreateElement("PositionInObject");
                XmlNode nod2 = Doc.CreateElement("Levels");
                XmlNode nod3 = Doc.CreateElement("Position");

                AllPositionInObject apio = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Flat);
                AllPositionInObject[] apioLevel = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Flat);

                // A single position found by GetPosition wins; the plan is then written as
                // PositionInObject/Position with no Levels element. Otherwise every level is
                // written under Levels.
                if (apio != null)
                {
                    AddAttribute(Doc, nod3, "NumberOnPlan", apio.NumberOnPlan, false);

                    // Plan files are searched in the object's document folder, which is also the
                    // copy source below.
                    string curDir = obj.FileParent.GetDocDir(true);
                    // Files whose name starts with "PlanPosition" followed by the id and '#' or
                    // '.' are taken, not those of ids 12, 13 and so on.
                    string[] fList = kiCommonType.ALLDocInfoItem.GetPlanFiles(curDir, apio.Id, "*.*");
                    if (fList.Length > 0)
                    {
                        XmlNode xnod1 = Doc.CreateElement("Plans");
                        // скопировать схему в путь
                        foreach (string f in fList)
                        {
                            // The file name is taken as the text after the last backslash of the
                            // returned path, and the source path is rebuilt from curDir plus that
                            // name.
                            string[] files = f.Split('\\');
                            string file = files[files.Length - 1];

                            string from = curDir + "\\" + file; //  файл из 
                            // Each '#' in the name becomes '_' in the copied file, and the Name
                            // attribute uses the same renamed form; for example
                            // "PlanPosition5#200#1.jpg" is copied as "PlanPosition5_200_1.jpg".
                            string to = path + "\\" + file.Replace('#', '_');  //  файл в

                            // An existing file of the same name in path is overwritten. If
                            // File.Copy throws, the exception leaves the constructor and the
                            // element tree stays unfinished.
                            File.Copy(from, to, true); //  true значит перезаписать

                            XmlNode xnod2 = Doc.CreateElement("Plan");
                            AddAttribute(Doc, xnod2, "Name", @"Requests_GZK_Realty\" + file.Replace('#', '_'), false);
                            // The scale comes from the original name split on '#': exactly three
                            // parts gives "1:" plus the middle part, so "PlanPosition5#200#1.jpg"
                            // yields "1:200". Any other count, such as "PlanPosition5.jpg" with
                            // one part, keeps "1:1".
                            string[] fname = file.Split(new char[] { '#' });
                            string scale = "1:1";
                            if (fname.Length == 3)
                                scale = "1:" + fname[1];
                            AddAttribute(Doc, xnod2, "Scale", scale, false);
                            xnod1.AppendChild(xnod2);
                        }

                        nod3.AppendChild(xnod1);
                    }

                    nod1.AppendChild(nod3);
                    Node.AppendChild(nod1);
                }
                else
                {
                    // Each level gets its own Level element holding a Position and its plans. The
                    // Levels wrapper is appended after the loop even if GetLevels returned no
                    // rows.
                    foreach (AllPositionInObject ActivLev in apioLevel)
                    {
                        XmlNode nod4 = Doc.CreateElement("Level");
                        AddAttribute(Doc, nod4, "Number", ActivLev.NumberLevel, false);
                        AddAttribute(Doc, nod4, "Type", ActivLev.TypeLevelCode, false);

                        XmlNode nodLevPos = Doc.CreateElement("Position");
                        AddAttribute(Doc, nodLevPos, "NumberOnPlan", ActivLev.NumberOnPlan, false);

                        // The folder and the copy, rename and scale rules are the same as in the
                        // single-position branch; only the id passed to GetPlanFiles changes per
                        // level.
                        string curDir = obj.FileParent.GetDocDir(true);
                        string[] fList = kiCommonType.ALLDocInfoItem.GetPlanFiles(curDir, ActivLev.Id, "*.*");
                        if (fList.Length > 0)
                        {
                            XmlNode xnod1 = Doc.CreateElement("Plans");
                            //  скопировать схему в путь
                            foreach (string f in fList)
                            {
                                string[] files = f.Split('\\');
                                string file = files[files.Length - 1];

                                string from = curDir + "\\" + file; //  файл из 
                                string to = path + "\\" + file.Replace('#', '_');  //  файл в

                                File.Copy(from, to, true); //  true значит перезаписать

                                XmlNode xnod2 = Doc.CreateElement("Plan");
                                AddAttribute(Doc, xnod2, "Name", @"Requests_GZK_Realty\" + file.Replace('#', '_'), false);
                                string[] fname = file.Split(new char[] { '#' });
                                string scale = "1:1";
                                if (fname.Length == 3)
                                    scale = "1:" + fname[1];
                                AddAttribute(Doc, xnod2, "Scale", scale, false);
                                xnod1.AppendChild(xnod2);
                            }

                            nodLevPos.AppendChild(xnod1);
                        }

                        nod4.AppendChild(nodLevPos);
                        nod2.AppendChild(nod4);
                    }
                    nod1.AppendChild(nod2);
                    Node.AppendChild(nod1);
                }
            }

            // The wrapper is built in every case but appended only when oksKeyCodeVID is
            // non-empty, so an empty code leaves ObjectPermittedUses out.
            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);
            if (obj.oksKeyCodeVID != string.Empty)
                Node.AppendChild(ObjectPermittedUses);

            // eNewSubFlat receives Node after all the elements above are appended, together with
            // the coordinate system GUID, the changeXY flag and the same path used for plan
            // copies.
            eNewSubFlat newSubFlat = new eNewSubFlat(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }
}
