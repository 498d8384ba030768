/*
 * Imports cadastral XML files in two steps: a scan builds lists of identifiers, and a save runs
 * over the entries the user picks from them. Each public import method loads the file into the
 * shared xmlFile field. It then fills lists of parcel, OKS, block, zone, OMS and boundary
 * identifiers from tags chosen by the kind of document. It shows those lists in _frmImportKPT, and
 * on OK it sets the static ReplaceXY flag before handing the chosen entries to the save method for
 * that file type. The parsing helpers read only xmlFile, so they are valid only while an import
 * call has it loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType; // class uDataCommon
using clsRegister;
using alvaVel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Schema;

namespace velriTo {
    public partial class XMLImport {
        /// <summary>
        /// Holds the single instance that _GetXMLImport returns; it is created on the first call
        /// and reused afterwards.
        /// </summary>
        static XMLImport arc;
        /// <summary>
        /// The document being imported. Every list and text helper reads it, so it must be loaded
        /// before any of them is called. XMLImportObject sets it back to null when it finishes.
        /// </summary>
        private XmlDocument xmlFile;
        /// <summary>
        /// Static, so the value chosen for one import stays until the next import resets it. Each
        /// import sets it before any save call, except for OKS survey acts, which leave the
        /// previous value.
        /// </summary>
        static bool ReplaceXY;

        /// <summary>
        /// Private, so instances can only be obtained through _GetXMLImport.
        /// </summary>
        private XMLImport() { }

        /// <summary>
        /// Статический метод демонстрирующий работу классов singleton
        /// </summary>
        public static XMLImport _GetXMLImport() {
            if (arc == null)//Если ранее никогда не обращались  - создадим объект
                arc = new XMLImport();

            return arc; //Возвращаем созданный объект 
        }

        /// <summary>
        /// Imports parcels into an existing object. The dialog is given only parcel numbers, with
        /// every other list empty, and curObject.FileParent as its file. Returns true after a
        /// normal finish even if the user cancels the dialog. Returns false only when an exception
        /// was caught and shown in a message box.
        /// </summary>
        public bool XMLImportParcel(string filename, int maxpoint, ALLObjectInfoItem curObject) {
            xmlFile = new XmlDocument();
            try {
                // Load throws on a missing file or malformed XML, and control then goes straight
                // to the catch block.
                xmlFile.Load(filename);

                // The wait window stays visible during the scan, which updates its text for every
                // node, and it is hidden before the modal dialog opens.
                allWaitImport fw = new allWaitImport();
                fw.ShowText("Идет импорт XML");

                List<string> Parcels;
                List<string> Bounds;
                List<string> Kvartals;
                List<string> Zones;
                List<string> OMSs = new List<string>();
                // OMSs was created above, but the out parameter replaces it with the list the scan
                // builds.
                _GetXMLListParcels(fw, out Parcels, out Kvartals, out Zones, out Bounds, out OMSs);

                _frmImportKPT parampers = new _frmImportKPT();
                parampers.InitData(Parcels.ToArray(), new List<string>().ToArray(), new List<string>().ToArray(),
                    new List<string>().ToArray(), new List<string>().ToArray(), new List<string>().ToArray(), curObject.FileParent);
                fw.Hide();
                if (parampers.ShowDialog() == DialogResult.OK) {
                    // The registry value gives the default for swapping X and Y. When the check
                    // option is set, the user's answer overrides it, and No is the default button.
                    ReplaceXY = clsMainRegistry.GetChangeXYParam("rbInputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbInputChangeXY")) {
                        if (MessageBox.Show("Поменять местами X <-> Y?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            ReplaceXY = true; else ReplaceXY = false;
                    }

                    // Only the parcels the user picked in the dialog are passed on, together with
                    // the dialog itself.
                    _SaveOKSParcel(true, maxpoint, curObject, fw, parampers.GetParcels(), parampers);

                }
                // Runs whether the dialog returned OK or not, so the wait window is closed on both
                // paths.
                fw.Hide();
                fw.Close();
                return true;
            } catch (Exception e) {
                MessageBox.Show("Произошла ошибка!" + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Импорт файла XML
        /// </summary>
        public bool XMLImportObject(string filename, int maxpoint, long FileId, ALLFileInfoItem curFile) {
            xmlFile = new XmlDocument();
            try {
                xmlFile.Load(filename);

                allWaitImport fw = new allWaitImport();
                fw.ShowText("Идет импорт XML");

                // Every list starts empty so that kinds of file which fill only some of them still
                // pass valid arrays to InitData.
                List<string> Parcels = new List<string>();
                List<string> OKSs = new List<string>();
                List<string> Bounds = new List<string>();
                List<string> Kvartals = new List<string>();
                List<string> Zones = new List<string>();
                List<string> OMSs = new List<string>();
                // Picks the scans by file type. KPZU and KP files use the parcel scan, KPT files
                // the KPT scan, and the combined type runs the parcel scan and then the OKS scan.
                // Any other type runs only the OKS scan.
                if (curFile.flType == ALLFileType.allFileXMLKPZU || curFile.flType == ALLFileType.allFileKP)
                    // Файл XML КПЗУ или КП
                    _GetXMLListParcels(fw, out Parcels, out Kvartals, out Zones, out Bounds, out OMSs);
                else if (curFile.flType == ALLFileType.allFileXMLKPT)
                    // Файл XML КПТ, состоящий из узлов KPT
                    _GetXMLListKPT(fw, out Parcels, out OKSs, out Kvartals, out Zones, out Bounds, out OMSs);
                else if (curFile.flType == ALLFileType.allFileXMLKPZU_KPT) {
                    // Parcels, Zones and Bounds for the combined type come from this parcel scan,
                    // and OKSs from the call below it.
                    _GetXMLListParcels(fw, out Parcels, out Kvartals, out Zones, out Bounds, out OMSs);
                    _GetXMLListOKS(fw, out OKSs, out Kvartals, out OMSs, curFile.flType);
                } else
                    _GetXMLListOKS(fw, out OKSs, out Kvartals, out OMSs, curFile.flType);
                // For a KP file the dialog offers only what the parcel scan put in Zones and
                // Bounds, because every other list is reset to empty.
                if (curFile.flType == ALLFileType.allFileKP) {
                    Parcels = new List<string>();
                    OKSs = new List<string>();
                    Kvartals = new List<string>();
                    OMSs = new List<string>();
                }
                // For OKS survey acts only the OKS scan ran, and Zones and Bounds were never
                // filled. Clearing these lists leaves OKSs as the only thing the dialog offers.
                if (curFile.flType == ALLFileType.allFileExtractOKSact) {
                    Parcels = new List<string>();
                    Kvartals = new List<string>();
                    OMSs = new List<string>();
                }

                bool result = false;
                // The using block disposes the dialog before the wait window is closed, even when
                // a save method throws.
                using (_frmImportKPT parampers = new _frmImportKPT()) {
                    parampers.InitData(Parcels.ToArray(), OKSs.ToArray(), Zones.ToArray(),
                       Kvartals.ToArray(), OMSs.ToArray(), Bounds.ToArray(), curFile);
                    fw.Hide();
                    if (parampers.ShowDialog() == DialogResult.OK) {
                        // Survey acts skip the X/Y setting entirely, so ReplaceXY keeps whatever
                        // the previous import left.
                        if (!(curFile.flType == ALLFileType.allFileExtractOKSact)) {
                            ReplaceXY = clsMainRegistry.GetChangeXYParam("rbInputChangeXY");
                            if (clsMainRegistry.GetCheckXYParam("rbInputChangeXY")) {
                                if (MessageBox.Show("Поменять местами X <-> Y?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    ReplaceXY = true;
                                else
                                    ReplaceXY = false;
                            }
                        }
                        // Every save branch receives the dialog's selections, not the full lists
                        // built by the scan. The combined type saves parcels first and then OKSs
                        // in a second call.
                        if (curFile.flType == ALLFileType.allFileXMLKPZU || curFile.flType == ALLFileType.allFileXMLKPZU_KPT) {
                            _SaveXMLParcels(true, maxpoint, FileId, curFile, fw, parampers.GetParcels(), parampers.GetOKSs(),
                              parampers.GetKvartals(), parampers.GetZones(), parampers.GetOMSs(), parampers.GetBounds(), parampers);
                            if (curFile.flType == ALLFileType.allFileXMLKPZU_KPT)
                                _SaveXMLOKSs(true, maxpoint, FileId, curFile, fw, parampers.GetOKSs(), parampers.GetKvartals(),
                                    parampers.GetOMSs(), parampers);

                        } else if (curFile.flType == ALLFileType.allFileXMLKPT) {
                            // Файл XML КПТ, состоящий из узлов KPT
                            _SaveXMLKPT(true, maxpoint, FileId, curFile, fw, parampers.GetParcels(), parampers.GetOKSs(),
                            parampers.GetKvartals(), parampers.GetZones(), parampers.GetOMSs(), parampers.GetBounds(), parampers);

                        } else if (curFile.flType == ALLFileType.allFileKP) {
                            // Разбивка
                            _SaveKPParcels(true, maxpoint, FileId, curFile, fw, parampers.GetParcels(), parampers.GetOKSs(),
                              parampers.GetKvartals(), parampers.GetZones(), parampers.GetOMSs(), parampers.GetBounds(), parampers);
                        } else if (curFile.flType == ALLFileType.allFileExtractOKSact) {
                            // Акты обследования ОКС
                            _SaveXMLOKSActs(true, maxpoint, FileId, curFile, fw, parampers.GetOKSs(), parampers);
                        } else {
                            // Если выбор ОКС
                            _SaveXMLOKSs(true, maxpoint, FileId, curFile, fw, parampers.GetOKSs(), parampers.GetKvartals(),
                                parampers.GetOMSs(), parampers);
                        }
                        // Reached only after the save method returns, so an exception during the
                        // save leaves the result false through the catch block.
                        result = true;
                    }
                }
                fw.Hide();
                fw.Close();
                return result;
            } catch (Exception e) {
                MessageBox.Show("Произошла ошибка!" + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            } finally {
                // Runs after both the return in try and the return in catch, so the helpers never
                // see a document left over from a finished import.
                xmlFile = null;
            }
        }
        /// <summary>
        /// Returns the first direct child whose Name equals name, or null if there is none. Name
        /// includes any namespace prefix, so "ns:tag" does not match "tag". Grandchildren are not
        /// searched.
        /// </summary>
        private XmlNode GetChildNode(XmlNode parent, string name) {
            XmlNode IsFind = null;
            foreach (XmlNode item in parent.ChildNodes) {
                if (item.Name == name) {
                    IsFind = item;
                    break;
                }
            }
            return IsFind;

        }
        /// <summary>
        /// Такой вариант применяется при поиске узла, если мы знаем точно иерархию
        /// </summary>
        private XmlNode GetChildNodeByList(XmlNode parent, string name) {
            // Walks a slash-separated path one level at a time through direct children. For
            // "a/b/c" it finds child a, then b inside a, then c inside b. Once a step fails the
            // node stays null and the later segments are skipped, so the result is null.
            XmlNode IsFind = null;
            string[] names = name.Split('/');
            XmlNode CurrenNode = parent;
            foreach (string curName in names) {
                if (CurrenNode != null) CurrenNode = GetChildNode(CurrenNode, curName);

            }
            if (CurrenNode != null)
                IsFind = CurrenNode;

            return IsFind;

        }
        /// <summary>
        /// Возвращаем первый найденный результат
        /// </summary>
        private XmlNode GetRecursiveChildNode(XmlNode parent, string name) {
            // Depth-first search in document order, and the parent itself is never tested. Each
            // child is checked, then its whole subtree is searched before the next sibling. For
            // children A (which contains X) followed by X, it returns the X inside A.
            XmlNode IsFind = null;
            foreach (XmlNode item in parent.ChildNodes) {
                if (item.Name == name) {
                    IsFind = item;
                    break;
                }
                IsFind = GetRecursiveChildNode(item, name);
                if (IsFind != null) { break; }
            }
            return IsFind;

        }
        /// <summary>
        /// Returns the inner text of the first match anywhere below parent, or an empty string when
        /// there is none. A missing node and an empty one therefore give the same result.
        /// </summary>
        private string GetTextChildNode(XmlNode parent, string name) {
            string Find = string.Empty;
            XmlNode IsFind = GetRecursiveChildNode(parent, name);
            if (IsFind != null) Find = IsFind.InnerText;
            return Find;
        }
        /// <summary>
        /// Follows the same direct-child path as GetChildNodeByList but returns InnerText. It gives
        /// an empty string when any segment is missing, so callers cannot tell a missing path from
        /// empty text.
        /// </summary>
        private string GetTextNode(XmlNode parent, string name) {
            string Find = string.Empty;
            string[] names = name.Split('/');
            XmlNode CurrenNode = parent;
            foreach (string curName in names) {
                if (CurrenNode != null) CurrenNode = GetChildNode(CurrenNode, curName);

            }
            if (CurrenNode != null)
                Find = CurrenNode.InnerText;

            return Find;
        }
        /// <summary>
        /// Like GetTextNode, but each segment is searched at any depth below the node found for the
        /// previous segment. For "a/b" any b under the first a found will match.
        /// </summary>
        private string GetTextRecurseNode(XmlNode parent, string name) {
            string Find = string.Empty;
            string[] names = name.Split('/');
            XmlNode CurrenNode = parent;
            foreach (string curName in names) {
                if (CurrenNode != null) CurrenNode = GetRecursiveChildNode(CurrenNode, curName);

            }
            if (CurrenNode != null)
                Find = CurrenNode.InnerText;

            return Find;
        }
        /// <param name="Parcels">Заполняем список ЗУ</param>
        /// <param name="Bounds">Заполняем список ГРГ ОМС(Границы)</param>
        private void _GetXMLListParcels(allWaitImport fw, out List<string> Parcels, out List<string> Kvartals, out List<string> Zones, out List<string> Bounds, out List<string> OMSs) {
            Parcels = new List<string>();
            Kvartals = new List<string>();
            Zones = new List<string>();
            Bounds = new List<string>();
            OMSs = new List<string>();
            //Ищем узлы с таким именем
            XmlNodeList Nodes2 = xmlFile.GetElementsByTagName("KPZU");
            XmlNodeList Nodes0 = xmlFile.GetElementsByTagName("KVZU");
            XmlNodeList Nodes1 = xmlFile.GetElementsByTagName("KPT");
            XmlNodeList Nodes3 = xmlFile.GetElementsByTagName("Region_Cadastr");
            XmlNodeList Nodes4 = xmlFile.GetElementsByTagName("Region_Cadastr_Vidimus_KV");
            XmlNodeList Nodes5 = xmlFile.GetElementsByTagName("extract_vellenixl_plan_territory");
            XmlNodeList Nodes6 = xmlFile.GetElementsByTagName("extract_about_property_land");
            // When there is no extract_about_property_land element, extract_base_params_land is
            // read in the same way.
            if (Nodes6.Count == 0) Nodes6 = xmlFile.GetElementsByTagName("extract_base_params_land");
            XmlNodeList Nodes7 = xmlFile.GetElementsByTagName("extract_about_boundary");
            XmlNodeList Nodes8 = xmlFile.GetElementsByTagName("extract_about_zone");
            XmlNodeList Nodes9 = xmlFile.GetElementsByTagName("borders_register");
            if (Nodes9.Count > 0) {
                // Если выписка о внесении в ЕГРН границ в красное ли ЗОУИТ
                XmlNodeList nodesBorderRegister = xmlFile.GetElementsByTagName("zones_and_territories");
                if (nodesBorderRegister.Count > 0) {
                    foreach (XmlNode childNode in nodesBorderRegister) {
                        fw.ShowText("Идет анализ XML");
                        // Takes reg_numb_border directly under each zones_and_territories element
                        // and adds it even when empty. The zone branch below skips empty values.
                        string GRGUID = GetTextNode(childNode, "reg_numb_border");
                        Bounds.Add(GRGUID);
                    }
                }
            } else if (Nodes8.Count > 0) {
                // Если выписка о ЗОУИТ
                XmlNodeList nodesResource = xmlFile.GetElementsByTagName("zones_and_territories");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        string GRGUID = GetTextNode(childNode, "reg_numb_border");
                        // Empty numbers are skipped here, so Zones holds only zones that have a
                        // registration number.
                        if (!string.IsNullOrEmpty(GRGUID)) Zones.Add(GRGUID);
                    }
                }

                // Выписка о ВОДНЫХ ОБЪЕКТАХ
                nodesResource = xmlFile.GetElementsByTagName("zone_territory_coastline_surveying");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        // Two levels of direct children: coastline, then reg_numb_border inside
                        // it.
                        string GRGUID = GetTextNode(childNode, "coastline/reg_numb_border");
                        if (!string.IsNullOrEmpty(GRGUID)) Zones.Add(GRGUID);
                    }
                }
            } else if (Nodes7.Count > 0) {
                // Если выписка о ГРАНИЦЕ

                // Ищем границы муниципальных образований
                XmlNodeList nodesResource = xmlFile.GetElementsByTagName("municipal_boundary");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        // Municipal and locality boundaries go into the same Bounds list,
                        // municipal ones first, and nothing marks which kind an entry is.
                        string GRGUID = GetTextNode(childNode, "reg_numb_border");
                        Bounds.Add(GRGUID);
                    }
                }
                // Ищем границы Населеннык пунктов
                nodesResource = xmlFile.GetElementsByTagName("inhabited_locality_boundary");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        string GRGUID = GetTextNode(childNode, "reg_numb_border");
                        Bounds.Add(GRGUID);
                    }
                }
            } else if (Nodes6.Count > 0) {
                // Если выписка о  ЗУ
                // Ищем ЗУ

                XmlNodeList nodesResource = xmlFile.GetElementsByTagName("land_record");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        // The vellenixl number is searched anywhere under the record, so the first
                        // cad_number found in depth first order is used.
                        string VellenixlNumber = GetTextChildNode(childNode, "cad_number");
                        Parcels.Add(VellenixlNumber);
                    }
                }
            } else if (Nodes5.Count > 0) {
                // Если выписка о  кадастровом плане
                // Ищем ЗУ
                XmlNodeList nodesResource = xmlFile.GetElementsByTagName("land_record");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        string VellenixlNumber = GetTextChildNode(childNode, "cad_number");
                        Parcels.Add(VellenixlNumber);
                    }
                }
                // Границы НП
                nodesResource = xmlFile.GetElementsByTagName("inhabited_locality_boundary_record");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        // Each segment must be a direct child. A record laid out differently adds
                        // an empty string to Bounds instead of being skipped.
                        string GRGUID = GetTextNode(childNode, "b_object_inhabited_locality_boundary/b_object/reg_numb_border");
                        Bounds.Add(GRGUID);
                    }
                }
                // Границы MO
                nodesResource = xmlFile.GetElementsByTagName("municipal_boundary_record");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        string GRGUID = GetTextNode(childNode, "b_object_municipal_boundary/b_object/reg_numb_border");
                        Bounds.Add(GRGUID);
                    }
                }
                // Кварталы
                nodesResource = xmlFile.GetElementsByTagName("vellenixl_block");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        // In this format the block number is the text of a child element, whereas
                        // the older formats below read it from a VellenixlNumber attribute.
                        string VellenixlNumber = GetTextNode(childNode, "vellenixl_number");
                        Kvartals.Add(VellenixlNumber);
                    }
                }


                // Зоны и территории
                nodesResource = xmlFile.GetElementsByTagName("zones_and_territories_record");
                if (nodesResource.Count > 0) {
                    foreach (XmlNode childNode in nodesResource) {
                        fw.ShowText("Идет анализ XML");
                        // These zone numbers are added without the emptiness check that the zone
                        // extract branch applies.
                        string GRGUID = GetTextNode(childNode, "b_object_zones_and_territories/b_object/reg_numb_border");
                        Zones.Add(GRGUID);
                    }
                }

            } else if (Nodes2.Count > 0) {
                // Если выписка об объекте недвижимости
                // Ищем ЗУ
                XmlNodeList nodesParcels = xmlFile.GetElementsByTagName("Parcel");
                int cnt = nodesParcels.Count;
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        // The attribute indexer returns null when VellenixlNumber is absent, so
                        // such a Parcel throws here and the whole import ends in the error
                        // message.
                        string VellenixlNumber = childNode.Attributes["VellenixlNumber"].Value;
                        Parcels.Add(VellenixlNumber);
                    }
                }

            } else if (Nodes0.Count > 0) {
                // Если выписка об лесной недвижимости
                // Ищем ЗУ
                XmlNodeList nodesParcels = xmlFile.GetElementsByTagName("Parcel");
                int cnt = nodesParcels.Count;
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        string VellenixlNumber = childNode.Attributes["VellenixlNumber"].Value;
                        Parcels.Add(VellenixlNumber);
                    }
                }

            } else if (Nodes1.Count > 0) {

                // KPT files give parcels, boundaries, blocks, zones and OMS points, each from its
                // own element name searched across the whole document.
                XmlNodeList nodesParcels = xmlFile.GetElementsByTagName("Parcel");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        string VellenixlNumber = childNode.Attributes["VellenixlNumber"].Value;
                        Parcels.Add(VellenixlNumber);
                    }
                }
                nodesParcels = xmlFile.GetElementsByTagName("Bound");

                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");

                        // Each direct Description child of a Bound adds one entry, so a Bound with
                        // two Description children gives two entries and one without any gives
                        // none.
                        foreach (XmlNode curItem in childNode.ChildNodes) {
                            if (curItem.Name == "Description") {
                                string GRGUID = curItem.InnerText;
                                Bounds.Add(GRGUID);

                            }
                        }
                    }
                }
                nodesParcels = xmlFile.GetElementsByTagName("VellenixlBlock");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        // Reads the attribute, not a child element; a VellenixlBlock without
                        // VellenixlNumber throws, which ends the import with the error message.
                        string VellenixlNumber = childNode.Attributes["VellenixlNumber"].Value;
                        Kvartals.Add(VellenixlNumber);
                    }
                }
                nodesParcels = xmlFile.GetElementsByTagName("Zone");

                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        // Both parts default to empty. If a child appears twice the last one wins,
                        // and a Zone with neither child adds a single space.
                        string Description = "";
                        string AccountNumber = "";
                        foreach (XmlNode curItem in childNode.ChildNodes) {
                            if (curItem.Name == "Description") {
                                Description = curItem.InnerText;
                            }
                            if (curItem.Name == "AccountNumber") {
                                AccountNumber = curItem.InnerText;
                            }
                        }
                        // The entry is the number, a space, then the description. AccountNumber
                        // "5" with Description "buffer" gives "5 buffer".
                        Zones.Add(AccountNumber + " " + Description);

                    }
                }
                nodesParcels = xmlFile.GetElementsByTagName("OMSPoint");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");

                        // Only direct PName children of each OMSPoint are read, and each one adds
                        // an entry, so repeated PName children give repeated entries.
                        foreach (XmlNode curItem in childNode.ChildNodes) {
                            if (curItem.Name == "PName") {
                                string GRGUID = curItem.InnerText;
                                OMSs.Add(GRGUID);

                            }
                        }
                    }
                }
            } else if (Nodes3.Count > 0 || Nodes4.Count > 0) {
                // Если выписка о лесной недвижимости
                // Ищем ЗУ
                XmlNodeList nodesParcels = xmlFile.GetElementsByTagName("Parcel");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        string VellenixlNumber = childNode.Attributes["VellenixlNumber"].Value;
                        Parcels.Add(VellenixlNumber);
                    }
                }
                nodesParcels = xmlFile.GetElementsByTagName("Bound");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");

                        foreach (XmlNode curItem in childNode.ChildNodes) {
                            if (curItem.Name == "MunicipalBoundary") {
                                // Takes the text of the first child node whatever its name, and
                                // adds it to Bounds like the municipal boundaries in the same
                                // list.
                                string GRGUID = curItem.FirstChild.InnerText;
                                Bounds.Add(GRGUID);
                            }
                            if (curItem.Name == "InhabitedLocalityBoundary") {
                                string GRGUID = curItem.FirstChild.InnerText;
                                Bounds.Add(GRGUID);
                            }
                        }
                    }
                }
                // This format spells the block tag with an underscore, unlike VellenixlBlock in
                // KPT.
                nodesParcels = xmlFile.GetElementsByTagName("Vellenixl_Block");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        string VellenixlNumber = childNode.Attributes["VellenixlNumber"].Value;
                        Kvartals.Add(VellenixlNumber);
                    }
                }
                nodesParcels = xmlFile.GetElementsByTagName("Zone");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");
                        string AccountNumber = "";
                        foreach (XmlNode curItem in childNode.ChildNodes) {
                            if (curItem.Name == "AccountNumber") {
                                AccountNumber = curItem.InnerText;
                            }
                        }
                        // In this branch a zone entry is the account number alone, without the
                        // description that the KPT branch appends.
                        Zones.Add(AccountNumber);
                    }
                }
                // Same OMS point read as in the KPT branch.
                nodesParcels = xmlFile.GetElementsByTagName("OMSPoint");
                if (nodesParcels.Count > 0) {
                    foreach (XmlNode childNode in nodesParcels) {
                        fw.ShowText("Идет анализ XML");

                        foreach (XmlNode curItem in childNode.ChildNodes) {
                            if (curItem.Name == "PName") {
                                string GRGUID = curItem.InnerText;
                                OMSs.Add(GRGUID);

                            }
                        }
                    }
                }
            }
            // Drops the references to the tag lists once the scan is finished; the lists returned
            // through the out parameters are not affected.
            Nodes2 = null;
            Nodes0 = null;
            Nodes1 = null;
            Nodes3 = null;
            Nodes4 = null;
            Nodes5 = null;
            Nodes6 = null;
            Nodes7 = null;
            Nodes8 = null;
            Nodes9 = null;




        }

    }
}
