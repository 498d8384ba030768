/*
 * Builds the ExistConstruction XML element for one existing object record, plus a small
 * SubConstructions wrapper class. The eExistConstruction constructor reads a single
 * ALLObjectInfoItem and appends child elements to Node in a fixed sequence. That sequence runs
 * through previous regions and blocks, old numbers, parent plot numbers, name and use,
 * exploitation and floor data, key parameters, address, geometry, flats, parking spaces, plans,
 * sub-constructions, depth and height, intersection points, cultural heritage and composite parts.
 * Several sections compare the object with the record of the same number found through FileParent.
 * Plan files are copied into the folder given by path while the XML is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using kiCommonType;
using aldeLia;
using System.Xml;

namespace xmlTP7
{
    /// <summary>
    /// Сведения о существующем объекте недвижимости
    /// </summary>
    public class eExistConstruction : BaseXML
    {
        /// <summary>
        /// Разбираем
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="obj">ОКС</param>
        /// <param name="CoordSys_GUID">GUID системы координат</param>
        public eExistConstruction(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc must be assigned before Node is created, because every element in this
            // constructor comes from Doc, and XmlNode.AppendChild rejects nodes that belong to a
            // different XmlDocument.
            Doc = doc;
            // Node is the root this constructor fills. Every later section appends to it, so the
            // element order in the output follows the order of the code below.
            Node = Doc.CreateElement("ExistConstruction");
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
            //Прежние кадастровые номера
            AllPrevVellenixlNumber[] prevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OKS);
            //Прежние кадастровые районы
            if (prevVellenixlNumber.Length != 0)
            {
                // Tracks region codes already emitted so each distinct prefix appears once. For
                // example, previous numbers starting "77" and "50" give two VellenixlRegion
                // entries, while two numbers starting "77" give one.
                List<string> codesUsed = new List<string>();
                XmlNode regions = Doc.CreateElement("VellenixlRegions");
                foreach (AllPrevVellenixlNumber ap in prevVellenixlNumber)
                {
                    // The region code is the first two characters of each previous number.
                    // Substring(0, 2) throws ArgumentOutOfRangeException for a number shorter than
                    // two characters.
                    string rp = (ap.VellenixlNumber.Substring(0, 2));
                    if (!codesUsed.Contains(rp))
                    {
                        XmlNode rnodep = Doc.CreateElement("VellenixlRegion");
                        rnodep.InnerText = rp;
                        regions.AppendChild(rnodep);
                        codesUsed.Add(rp);
                    }
                }
                // VellenixlRegions is written only when the previous numbers span more than one
                // region. A single region is left out.
                if (codesUsed.Count > 1)
                    Node.AppendChild(regions);
            }
            //Прежние кадастровые кварталы
            prevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OKS);

            // Each previous number is written in full as a VellenixlBlock with no deduplication,
            // so repeated numbers in the list produce repeated elements.
            if (prevVellenixlNumber.Length != 0)
            {
                XmlNode blocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber ap in prevVellenixlNumber)
                {
                    XmlNode nodep = Doc.CreateElement("VellenixlBlock");
                    nodep.InnerText = ap.VellenixlNumber;
                    blocks.AppendChild(nodep);
                }
                Node.AppendChild(blocks);
            }

            // Old numbers are looked up with the OKS file type, using this object's id.
            AllOldNumber[] oldnumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
            // OldNumbers appears only when at least one old number exists. Each entry carries
            // number, type, date and organ, all passed to AddAttribute with the required flag set.
            if (oldnumber.Length != 0)
            {
                XmlNode onodes = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber ao in oldnumber)
                {
                    XmlNode onode = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, onode, "Number", ao.Number, true);
                    AddAttribute(Doc, onode, "Type", ao.Type_Number, true);
                    AddAttribute(Doc, onode, "Date", ao.DateXML, true);
                    AddAttribute(Doc, onode, "Organ", ao.Organ, true);
                    onodes.AppendChild(onode);
                }
                Node.AppendChild(onodes);
            }
            // Parent numbers come from the land plots linked to this object. Each plot's vellenixl
            // number becomes one child element, and the container is omitted when there are no
            // plots.
            ALLParcelInfoItem[] parcellist = obj.GetParcelList();
            if (parcellist.Length != 0)
            {
                XmlNode parent = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem parcel in parcellist)
                {
                    XmlNode pn = Doc.CreateElement("VellenixlNumber");
                    pn.InnerText = parcel.zuVellenixlNumber;
                    parent.AppendChild(pn);
                }
                Node.AppendChild(parent);
            }
            // The AssignationName element is created unconditionally but appended only when the
            // assignation code differs from string.Empty, so an empty code leaves nothing in the
            // output.
            XmlNode ass_nodename = Doc.CreateElement("AssignationName");
            ass_nodename.InnerText = obj.oksAssignationCode;
            if(obj.oksAssignationCode!=string.Empty)
            Node.AppendChild(ass_nodename);
            if (obj.oksName != string.Empty)
            {
                XmlNode node1 = Doc.CreateElement("Name");
                node1.InnerText = obj.oksName;
                Node.AppendChild(node1);
            }
            // ExploitationChar is written when any one of the three fields is filled. All three
            // attributes are then passed with the required flag, including the ones that are
            // empty.
            if(obj.oksYearBuilt!=string.Empty||obj.oksYearUsed!=string.Empty||obj.oksVek!=string.Empty)
            {
                XmlNode expcnode = Doc.CreateElement("ExploitationChar");
                AddAttribute(Doc, expcnode, "YearUsed", obj.oksYearUsed, true);
                AddAttribute(Doc, expcnode, "CenturyPeriod", obj.oksVek, true);
                AddAttribute(Doc, expcnode, "YearBuilt", obj.oksYearBuilt, true);
                Node.AppendChild(expcnode);
            }
            // Floors follows the same rule: either count being non-empty brings in the element
            // with both attributes.
            if (obj.oksFloors != string.Empty||obj.oksUnFloors!=string.Empty)
            {
                XmlNode floors = Doc.CreateElement("Floors");
                AddAttribute(Doc, floors, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, floors, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(floors);
            }

            //Parameters
            string parameters = obj.oksKeyCodeTXT;
            if (parameters != string.Empty)
            {
                // The text is a '|' separated list of "type:value" pairs, for example
                // "05:12.5|06:3" gives two KeyParameter nodes. A pair without ':' is skipped.
                string[] sparam = parameters.Split(new char[] { '|' });
                // KeyParameters is appended whenever the source text is non-empty, even if every
                // pair is skipped and the container ends up with no children.
                XmlNode keyparam = Doc.CreateElement("KeyParameters");
                foreach (string line in sparam)
                {
                    // Only the first two parts of a split are used, so "05:1:2" gives Type "05"
                    // and Value "1".
                    string[] param = line.Split(new char[] { ':' });
                    if (param.Length < 2)
                        continue;
                    XmlNode keyparammm = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, keyparammm, "Type", param[0], false);
                    AddAttribute(Doc, keyparammm, "Value", param[1], false);
                    keyparam.AppendChild(keyparammm);
                }
                Node.AppendChild(keyparam);
            }
            XmlNode locnode = Doc.CreateElement("Locations");
            XmlNode addnode = Doc.CreateElement("Address");
            // existLocation is taken from the raw address before parsing. The Address element is
            // still built in full when the address is empty; only the final attach of Locations
            // depends on this flag.
            bool existLocation = !string.IsNullOrEmpty(obj.zuAddress);

            AddAttribute(Doc, addnode, "AddressOrLocation", (obj.zuOrient) ? "0" : "1", false);
            // Each address part below is parsed from the same zuAddress string by a separate
            // refKLADR call. Plain values go through AddNode, while structured levels become
            // elements only when their name is present.
            string fias = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, addnode, "FIAS", fias, false);
            string index = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, addnode, "PostalCode", index, false);
            // The country element always receives the fixed Russian-language country name,
            // whatever the address holds.
            AddNode(Doc, addnode, "RussianFederation", "Российская Федерация", false);
            // The region code is derived from the address together with the land plot's vellenixl
            // number, and it is passed as required.
            string regioncode = refKLADR.XMLRegionCodeMP9(obj.zuAddress,obj.zuVellenixlNumber);
            AddNode(Doc, addnode, "Region", regioncode, true);

            // Each KLADRLevel block follows one pattern: fetch the level, skip it when isEmptyName
            // is set, and otherwise add an element with the level text and its type. District
            // through Street carry the text in a Name attribute.
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode nodelistate = Doc.CreateElement("District");
                AddAttribute(Doc, nodelistate, "Name", district.NameLevel, false);
                AddAttribute(Doc, nodelistate, "Type", district.TypeLevel, false);
                addnode.AppendChild(nodelistate);
            }
            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode nodelistate = Doc.CreateElement("City");
                AddAttribute(Doc, nodelistate, "Name", city.NameLevel, false);
                AddAttribute(Doc, nodelistate, "Type", city.TypeLevel, false);
                addnode.AppendChild(nodelistate);
            }
            KLADRLevel ur = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!ur.isEmptyName)
            {
                XmlNode nodelstate = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nodelstate, "Name", ur.NameLevel, false);
                AddAttribute(Doc, nodelstate, "Type", ur.TypeLevel, false);
                addnode.AppendChild(nodelstate);
            }
            KLADRLevel sv = refKLADR.XMLSoviet(obj.zuAddress);
            if (!sv.isEmptyName)
            {
                XmlNode nodelisstate = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nodelisstate, "Name", sv.NameLevel, false);
                AddAttribute(Doc, nodelisstate, "Type", sv.TypeLevel, false);
                addnode.AppendChild(nodelisstate);
            }
            KLADRLevel loc = refKLADR.XMLLocation(obj.zuAddress);
            if (!loc.isEmptyName)
            {
                XmlNode nodelist = Doc.CreateElement("Locality");
                AddAttribute(Doc, nodelist, "Name", loc.NameLevel, false);
                AddAttribute(Doc, nodelist, "Type", loc.TypeLevel, false);
                addnode.AppendChild(nodelist);
            }
            KLADRLevel str = refKLADR.XMLStreet(obj.zuAddress);
            if (!str.isEmptyName)
            {
                XmlNode nodelis = Doc.CreateElement("Street");
                AddAttribute(Doc, nodelis, "Name", str.NameLevel, false);
                AddAttribute(Doc, nodelis, "Type", str.TypeLevel, false);
                addnode.AppendChild(nodelis);
            }
            // From Level1 onward, and for Apartment, the same NameLevel text is written into a
            // Value attribute instead of Name.
            KLADRLevel l1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!l1.isEmptyName)
            {
                XmlNode nodeli = Doc.CreateElement("Level1");
                AddAttribute(Doc, nodeli, "Value", l1.NameLevel, false);
                AddAttribute(Doc, nodeli, "Type", l1.TypeLevel, false);
                addnode.AppendChild(nodeli);
            }
            KLADRLevel l2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!l2.isEmptyName)
            {
                XmlNode nodel = Doc.CreateElement("Level2");
                AddAttribute(Doc, nodel, "Value", l2.NameLevel, false);
                AddAttribute(Doc, nodel, "Type", l2.TypeLevel, false);
                addnode.AppendChild(nodel);
            }
            KLADRLevel l3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!l3.isEmptyName)
            {
                XmlNode noder = Doc.CreateElement("Level3");
                AddAttribute(Doc, noder, "Value", l3.NameLevel, false);
                AddAttribute(Doc, noder, "Type", l3.TypeLevel, false);
                addnode.AppendChild(noder);
            }
            //Apartment
            KLADRLevel apt = refKLADR.XMLApartment(obj.zuAddress);
            if (!apt.isEmptyName)
            {
                XmlNode noderr = Doc.CreateElement("Apartment");
                AddAttribute(Doc, noderr, "Value", apt.NameLevel, false);
                AddAttribute(Doc, noderr, "Type", apt.TypeLevel, false);
                addnode.AppendChild(noderr);
            }
            string other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, addnode, "Other", other, false);
            string note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, addnode, "Note", note, false);

            // The water object name is taken from the object itself, not from the parsed address
            // string.
            AddNode(Doc, addnode, "WaterObjectName", obj.oksWaterName, false);

            // Address always goes under Locations; whether Locations reaches Node depends only on
            // existLocation computed above.
            locnode.AppendChild(addnode);

            if (existLocation) Node.AppendChild(locnode);
            
            bool NewCoordsys = false;
            // The same object looked up by its vellenixl number in the parent file supplies the
            // contours already on record. When it is missing, an empty array is passed as the
            // existing state.
            ALLObjectInfoItem objParent = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            geomContourItem[] contourListInState = new geomContourItem[0];
            if (objParent != null)
            {
                contourListInState = geomContourItem.GetContourList(objParent.Id, geomContourTypeObject.OKS, obj.oksVellenixlNumber);
            }
            // The geometry is built from two contour lists: the object's own OKS contours and
            // contourListInState from the parent-file record. changeXY and the object's coordinate
            // system name and zone are passed through. Node is handed in as the parent, and the
            // returned object is not appended anywhere in this constructor.
            eEntity_Spatial_V6 geom = new eEntity_Spatial_V6(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OKS, obj.oksVellenixlNumber), contourListInState, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, out NewCoordsys);

            // ObjectPermittedUses wraps a single ObjectPermittedUse taken from oksKeyCodeVID, and
            // the pair is left out when that code is empty.
            XmlNode permnode = Doc.CreateElement("ObjectPermittedUses");
            XmlNode permnodee = Doc.CreateElement("ObjectPermittedUse");
            permnodee.InnerText = obj.oksKeyCodeVID;
            permnode.AppendChild(permnodee);
            if (obj.oksKeyCodeVID != string.Empty) Node.AppendChild(permnode);
            //Помещения
            //Коллекция помещений на ОНД
            List<ALLObjectInfoItem> objFlats = new List<ALLObjectInfoItem>();
            // The current flats are copied into a List so that List.Find can look up matches by
            // vellenixl number in the defunct check below.
            objFlats.AddRange(obj.GetChildFlatList(true));
            //Коллекция помещений макс. выписки
            ALLObjectInfoItem objMax = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            ALLObjectInfoItem[] objMaxFlats = new ALLObjectInfoItem[0];
            if (objMax != null) objMaxFlats = objMax.GetChildFlatList(true);

            // Flats go out in a fixed order: unchanged existing flats, then new flats with no
            // vellenixl number, then changed existing flats, then defunct ones. Each current flat
            // lands in exactly one of the first three loops, decided by its number and the "Y"
            // flag.
            if (objFlats.Count > 0 || objMaxFlats.Length != 0)
            {
                XmlNode nodef = Doc.CreateElement("Flats");
                // Unchanged existing flats are written through eExFlat with only the document and
                // the flat. Unlike the other two kinds, they receive no coordinate system, path or
                // orientation.
                foreach (ALLObjectInfoItem flat in objFlats)
                {
                    if (flat.oksVellenixlNumber != String.Empty && flat.fltExistChange != "Y")
                    {
                        XmlNode xn = new eExFlat(Doc, flat).Node;
                        nodef.AppendChild(xn);
                    }
                }
                foreach (ALLObjectInfoItem flat in objFlats)
                {
                    if (flat.oksVellenixlNumber == string.Empty)
                    {
                        // New flats are built by eFlat with the element name NewFlat. The call
                        // also passes the coordinate system, the axis swap flag, the output path,
                        // an empty string and the parent object's zuOrient.
                        XmlNode xn = new eFlat("NewFlat", Doc, flat, CoordSys_GUID, changeXY, path, "", obj.zuOrient).Node;
                        nodef.AppendChild(xn);
                    }
                }
                foreach (ALLObjectInfoItem flat in objFlats)
                {
                    if (flat.oksVellenixlNumber != string.Empty && flat.fltExistChange == "Y")
                    {
                        // Changed existing flats use the element name ExistFlat and the same extra
                        // arguments as new flats.
                        XmlNode xn = new eExChangFlat("ExistFlat", Doc, flat, CoordSys_GUID, changeXY,path,"",obj.zuOrient).Node;
                        nodef.AppendChild(xn);
                    }
                }
                // Matching is exact string equality on the vellenixl number. For example, a
                // maximum-extract flat numbered X with no current flat numbered X yields a
                // DefunctFlat that holds only X.
                foreach (ALLObjectInfoItem flat in objMaxFlats)
                {
                    //Если номера нет на ОНД то добавляем недействующий помещение
                    if (objFlats.Find(x => x.oksVellenixlNumber == flat.oksVellenixlNumber) == null)
                    {
                        XmlNode xn = Doc.CreateElement("DefunctFlat");
                        XmlNode nump = Doc.CreateElement("VellenixlNumber");
                        nump.InnerText = flat.oksVellenixlNumber;
                        xn.AppendChild(nump);
                        nodef.AppendChild(xn);
                    }
                }
                // Flats is appended whenever either list is non-empty, even if none of the four
                // loops wrote a child.
                Node.AppendChild(nodef);
            }

            //Машино-места
            //Коллекция мест на ОНД
            List<ALLObjectInfoItem> objCars = new List<ALLObjectInfoItem>();
            // Parking spaces repeat the flat logic with GetChildParkList and the eExCar, eCar and
            // eExChangeCar builders. They are split by the same fltExistChange flag and "Y" value.
            objCars.AddRange(obj.GetChildParkList(true));
            //Коллекция мест макс. выписки
            ALLObjectInfoItem objMaxC = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            ALLObjectInfoItem[] objMaxCars = new ALLObjectInfoItem[0];
            if (objMaxC != null) objMaxCars = objMaxC.GetChildParkList(true);

            if (objCars.Count > 0 || objMaxCars.Length != 0)
            {
                // As with flats, the order is unchanged existing spaces, new spaces, changed
                // existing spaces, then defunct spaces, all under one CarParkingSpaces element.
                XmlNode nodef = Doc.CreateElement("CarParkingSpaces");
                foreach (ALLObjectInfoItem car in objCars)
                {
                    if (car.oksVellenixlNumber != String.Empty && car.fltExistChange != "Y")
                    {
                        XmlNode xn = new eExCar(Doc, car).Node;
                        nodef.AppendChild(xn);
                    }
                }
                foreach (ALLObjectInfoItem car in objCars)
                {
                    if (car.oksVellenixlNumber == string.Empty)
                    {
                        // New spaces get the element name NewCarParkingSpace and the same
                        // coordinate, path and orientation arguments that new flats get.
                        XmlNode xn = new eCar("NewCarParkingSpace", Doc, car, CoordSys_GUID, changeXY, path, "", obj.zuOrient).Node;
                        nodef.AppendChild(xn);
                    }
                }
                foreach (ALLObjectInfoItem car in objCars)
                {
                    if (car.oksVellenixlNumber != string.Empty && car.fltExistChange == "Y")
                    {
                        XmlNode xn = new eExChangeCar("ExistCarParkingSpace", Doc, car, CoordSys_GUID, changeXY,path,"",obj.zuOrient).Node;
                        nodef.AppendChild(xn);
                    }
                }
                foreach (ALLObjectInfoItem car in objMaxCars)
                {
                    // A space from the maximum extract with no match by vellenixl number among the
                    // current spaces becomes a defunct space.
                    if (objCars.Find(x => x.oksVellenixlNumber == car.oksVellenixlNumber) == null)
                    {
                        XmlNode xn = Doc.CreateElement("DefunctCarParkingSpace");
                        XmlNode nump = Doc.CreateElement("VellenixlNumber");
                        nump.InnerText = car.oksVellenixlNumber;
                        xn.AppendChild(nump);
                        nodef.AppendChild(xn);
                    }
                }
                // CarParkingSpaces is appended whenever either collection is non-empty, even if
                // every loop skipped every entry.
                Node.AppendChild(nodef);
            }

            //Решаем вопрос по положению в здании, сооружении
            AllPositionInObject[] apios = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.OKS);
            // Plans are produced only when the object has position records. A single position from
            // GetPosition takes priority. When it returns null, every level from GetLevels is
            // walked instead, and all their plans share one Plans element.
            if (apios.Length != 0)
            {
                AllPositionInObject apio = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.OKS);
                AllPositionInObject[] aplevel = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.OKS);
                //Заполнен один уровень
                if (apio != null)
                {
                    //Путь к Doc
                    string dir = obj.FileParent.GetDocDir(true);
                    // Plan files are matched by the prefix "PlanPosition" plus the position id,
                    // searched only in the document folder itself. Only names where '#' or '.'
                    // follows the id belong to this position.
                    string[] files = ALLDocInfoItem.GetPlanFiles(dir, apio.Id, "*.*");
                    if (files.Length != 0)
                    {
                        //Прикрепляем в XML и копируем в запрос
                        XmlNode nodes = Doc.CreateElement("Plans");
                        foreach (string file in files)
                        {
                            // The file name is the last backslash-separated segment, rejoined with
                            // dir. The copy source is therefore always in the document folder,
                            // whatever directory form GetPlanFiles returned.
                            string[] ss = file.Split(new char[] { '\\' });
                            string filefrom = ss[ss.Length - 1];
                            string plan = dir + "\\" + filefrom;
                            // The copy overwrites any file of the same name under path. '#'
                            // becomes '_' in the target name so it matches the Name attribute
                            // written next.
                            System.IO.File.Copy(plan, path + "\\" + filefrom.Replace('#', '_'), true);

                            XmlNode node = Doc.CreateElement("Plan");
                            // The Name attribute uses a fixed Requests_GZK_Realty folder prefix
                            // and the same '#'-to-'_' rename as the copied file.
                            AddAttribute(Doc, node, "Name", @"Requests_GZK_Realty\" + filefrom.Replace("#", "_"), false);
                            //Масштаб
                            string[] scale = filefrom.Split(new char[] { '#' });
                            // The scale comes from the '#'-separated parts of the original name.
                            // Exactly three parts take the middle one, so
                            // "PlanPosition12#500#a.png" gives "1:500"; any other part count
                            // leaves "1:1".
                            string s_scale = "1:1";
                            if (scale.Length == 3) s_scale = "1:" + scale[1];
                            AddAttribute(Doc, node, "Scale", s_scale, false);
                            // Number and Type come from the position record, so every plan of one
                            // position carries the same level number and type.
                            AddAttribute(Doc, node, "Number", apio.NumberLevel, true);
                            AddAttribute(Doc, node, "Type", apio.TypeLevelCode, true);
                            nodes.AppendChild(node);
                        }
                        Node.AppendChild(nodes);
                    }
                }
                else
                {
                    // In this multi-level branch, Plans is appended even when no level has files,
                    // which leaves an empty element. The single-position branch skips Plans when
                    // no files are found.
                    XmlNode nodes = Doc.CreateElement("Plans");
                    foreach (AllPositionInObject alp in aplevel)
                    {
                        // The document folder is fetched again for each level, although it depends
                        // only on the object and not on the level.
                        string dir = obj.FileParent.GetDocDir(true);
                        string[] files = ALLDocInfoItem.GetPlanFiles(dir, alp.Id, "*.*");
                        if (files.Length != 0)
                        {
                            //Прикрепляем в XML и копируем в запрос
                            foreach (string file in files)
                            {
                                string[] ss = file.Split(new char[] { '\\' });
                                string filefrom = ss[ss.Length - 1];
                                string plan = dir + "\\" + filefrom;
                                System.IO.File.Copy(plan, path + "\\" + filefrom.Replace('#', '_'), true);

                                XmlNode node = Doc.CreateElement("Plan");
                                AddAttribute(Doc, node, "Name", @"Requests_GZK_Realty\" + filefrom.Replace("#", "_"), false);
                                //Масштаб
                                string[] scale = filefrom.Split(new char[] { '#' });
                                // Scale is parsed the same way as in the single-position branch:
                                // three '#' parts give "1:" plus the middle part, and any other
                                // count gives "1:1".
                                string s_scale = "1:1";
                                if (scale.Length == 3) s_scale = "1:" + scale[1];
                                AddAttribute(Doc, node, "Scale", s_scale, false);
                                AddAttribute(Doc, node, "Number", alp.NumberLevel, true);
                                AddAttribute(Doc, node, "Type", alp.TypeLevelCode, true);
                                nodes.AppendChild(node);
                            }
                        }
                    }
                    Node.AppendChild(nodes);
                }

            }

            //Линейные сооружения
            eExtSubConstruction subConstruction = new eExtSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path, obj.oksSystemCoord, obj.oksKeyCodeZON);

            //Попробуем добавить еще узел MaximumDepthHeight
            XmlNode mdh = Doc.CreateElement("MaximumDepthHeight");
            //Подземная часть
            XmlNode xmldepth = Doc.CreateElement("Depth");
            // One decimal place is always written, for example 3 becomes "3.0". The separator is
            // always a dot.
            xmldepth.InnerText = obj.oksMinDown.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            mdh.AppendChild(xmldepth);

            //Надземная часть
            XmlNode xmlheight = Doc.CreateElement("Height");
            xmlheight.InnerText = obj.oksMaxUp.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            mdh.AppendChild(xmlheight);
            // MaximumDepthHeight is kept only when both values are zero or positive. A negative
            // value in either one drops both; for example, depth 3 and height -1 give no element.
            if (obj.oksMinDown >= 0 && obj.oksMaxUp >= 0)
                Node.AppendChild(mdh);

            // emptyIP turns false at the first point written and decides whether
            // IntersectionPoints reaches Node.
            bool emptyIP = true;
            //Рисуем точки пересечения
            XmlNode IP = Doc.CreateElement("IntersectionPoints");
            geomContourItem[] contourIP = null;
            if (obj != null)
            {
                // UsedIP is set inside the point loop and is not reset between contours. After the
                // first contour with points, every following contour is attached, including one
                // with no points.
                bool UsedIP = false;
                // Intersection contours are read with the separate OKS_IP contour type, so they
                // are distinct from the contours given to eEntity_Spatial_V6.
                contourIP = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OKS_IP, obj.oksVellenixlNumber);
                // IPnum counts points across all contours, so SuNmb keeps rising from one contour
                // to the next instead of restarting at 1.
                int IPnum = 0;
                foreach (geomContourItem c in contourIP)
                {
                    XmlNode nodecip = Doc.CreateElement("IntersectionPoint");
                    int num;
                    // A numeric record number goes into NumberRecord in integer form, so "007"
                    // becomes "7". Any other text goes into Definition unchanged.
                    bool isnum = int.TryParse(c.cnNumberRecord, out num);
                    if (!isnum)
                    {
                        AddAttribute(Doc, nodecip, "Definition", c.cnNumberRecord, false);
                    }
                    else
                    {
                        AddAttribute(Doc, nodecip, "NumberRecord", num.ToString(), false);
                    }
                    XmlNode nodesintIP = Doc.CreateElement("EntitySpatialIntersection");
                    // The contour's own zone and coordinate system name are used when present.
                    // Otherwise the object's oksKeyCodeZON and oksSystemCoord are used.
                    AddAttribute(Doc, nodesintIP, "CsCode", c.cnNumZone != string.Empty ? c.cnNumZone : obj.oksKeyCodeZON, false);
                    AddAttribute(Doc, nodesintIP, "Name", c.cnSystemCoordinat != string.Empty ? c.cnSystemCoordinat : obj.oksSystemCoord, true);
                    XmlNode nodeseIP = Doc.CreateElement("SpatialElementIntersection");
                    string underground = "0";
                    if (c.cnTypeContour == geomContourType.Underground) underground = "1";	//Подземный контур
                    if (c.cnTypeContour == geomContourType.UnderConstruction) underground = "2";	//Контур в разрезе
                    AddAttribute(Doc, nodeseIP, "Underground", underground, false);

                    //Группа точек пересечения
                    geomPointItem[] contourPointIP = null;
                    // Points are loaded per contour by the contour's Id, and each point becomes
                    // one SpelementUnitIntersection of type point.
                    contourPointIP = geomPointItem.GetContourPoints(c.Id);

                    foreach (geomPointItem cp in contourPointIP)
                    {
                        IPnum++;
                        UsedIP = true;
                        emptyIP = false;
                        XmlNode nodepupIP = Doc.CreateElement("SpelementUnitIntersection");
                        AddAttribute(Doc, nodepupIP, "TypeUnit", "Точка", false);
                        AddAttribute(Doc, nodepupIP, "SuNmb", IPnum.ToString(), false);

                        XmlNode nodecords = Doc.CreateElement("OrdinateIntersection");
                        // With changeXY, the stored X and Y are swapped on output. Values are
                        // formatted with two decimals in the current culture, and any comma is
                        // replaced by a dot, so 1234.5 becomes "1234.50".
                        if (!changeXY)
                        {
                            AddAttribute(Doc, nodecords, "X", cp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nodecords, "Y", cp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, nodecords, "X", cp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, nodecords, "Y", cp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, nodecords, "NumGeopoint", cp.pntNum, false);
                        // DeltaGeopoint uses the same two-decimal, dot-separated format, taken
                        // from the point's stored error.
                        AddAttribute(Doc, nodecords, "DeltaGeopoint", cp.pntError.ToString("0.00").Replace(',', '.'), false);
                        // PointPref receives a value only when the first character of OldNumView
                        // equals the checked character code; otherwise an empty string is passed.
                        AddAttributeIfNotEmpty(Doc, nodecords, "PointPref", cp.OldNumView[0] == 1085 ? "н" : "");
                        //Способ определения точки пересечения
                        AddAttributeIfNotEmpty(Doc, nodecords, "GeopointOpred", cp.pntMethod);
                        AddAttributeIfNotEmpty(Doc, nodecords, "Formula", cp.pntFormula);
                        nodepupIP.AppendChild(nodecords);
                        nodeseIP.AppendChild(nodepupIP);
                    }
                    nodesintIP.AppendChild(nodeseIP);
                    nodecip.AppendChild(nodesintIP);
                    if (UsedIP) IP.AppendChild(nodecip);
                }
            }

            if (!emptyIP) Node.AppendChild(IP);
        

            //Объекты культурного наследия
            AllCulturalHeritage cultural = new AllCulturalHeritage(obj.oksHeritage);
            // AllCulturalHeritage is built from oksHeritage, and the whole section is skipped when
            // it reports isEmpty. isEGROKN chooses between InclusionEGROKN and AssignmentEGROKN,
            // which carry the same three children.
            if (!cultural.isEmpty)
            {
                XmlNode culturalNode = Doc.CreateElement("CulturalHeritage");
                if (cultural.isEGROKN)
                {
                    XmlNode incEGRO = Doc.CreateElement("InclusionEGROKN");

                    XmlNode k_nregist = Doc.CreateElement("RegNum");
                    k_nregist.InnerText = cultural.RegNum;
                    incEGRO.AppendChild(k_nregist);

                    XmlNode objectcul = Doc.CreateElement("ObjCultural");
                    objectcul.InnerText = cultural.ObjCultural;
                    incEGRO.AppendChild(objectcul);

                    XmlNode name = Doc.CreateElement("NameCultural");
                    name.InnerText = cultural.NameCultural;
                    incEGRO.AppendChild(name);

                    culturalNode.AppendChild(incEGRO);
                }
                else
                {
                    XmlNode incEGRO = Doc.CreateElement("AssignmentEGROKN");

                    XmlNode k_nregist = Doc.CreateElement("RegNum");
                    k_nregist.InnerText = cultural.RegNum;
                    incEGRO.AppendChild(k_nregist);

                    XmlNode objectcul = Doc.CreateElement("ObjCultural");
                    objectcul.InnerText = cultural.ObjCultural;
                    incEGRO.AppendChild(objectcul);

                    XmlNode name = Doc.CreateElement("NameCultural");
                    name.InnerText = cultural.NameCultural;
                    incEGRO.AppendChild(name);

                    culturalNode.AppendChild(incEGRO);
                }

                //Документы
                bool usedDocs = false;
                XmlNode docnode = Doc.CreateElement("Documents");
                // Each document id is resolved through the object's FileParent. Ids that resolve
                // to null are skipped, and Documents is attached only if at least one resolved.
                foreach (long _id in cultural.Documents)
                {
                    ALLDocInfoItem adoc = ALLDocInfoItem.GetDoc(obj.FileParent, _id);
                    if (adoc != null)
                    {
                        string doctype = adoc.dpDocTypeCODE;
                        // A null or empty type is replaced by a fixed default code. Two specific
                        // type codes are folded into one common code before output.
                        if (doctype == string.Empty || doctype == null) doctype = "558501030000";
                        if (doctype == "558206010000" || doctype == "558206020000") doctype = "558206000000";
                        string docname = adoc.doDocName;
                        // Empty or null name, series and number fall back to "б/н", and an empty
                        // issuing organization falls back to "н/н", so these fields are never
                        // blank in the output.
                        if (docname == string.Empty || docname == null) docname = "б/н";
                        string docseria = adoc.doDocSeries;
                        if (docseria == string.Empty || docseria == null) docseria = "б/н";
                        string docnumber = adoc.doDocNum;
                        if (docnumber == string.Empty || docnumber == null) docnumber = "б/н";
                        string docorgnanization = adoc.doIssueOrgName;
                        if (docorgnanization == string.Empty || docorgnanization == null) docorgnanization = "н/н";
                        string docdate = string.Empty;
                        // DateTime.MinValue marks a missing date and leaves docdate empty. Any
                        // other date is written in the yyyy-MM-dd form.
                        if (adoc.doDocDate != DateTime.MinValue) docdate = adoc.doDocDate.ToString("yyyy-MM-dd");

                        usedDocs = true;

                        // Writing each document is delegated to eNewConstruction.AddInputData,
                        // with the Documents node as parent and Document as the element name.
                        eNewConstruction.AddInputData(Doc, docnode, "Document", doctype, docname, docseria, docnumber, docdate, docorgnanization);
                    }
                }
                if (usedDocs) culturalNode.AppendChild(docnode);

                long detailid = cultural.DetailsDocument;
                // The details document gets the same defaults as the list above. It is added
                // directly under CulturalHeritage as DetailsDocument, and only when its id
                // resolves.
                ALLDocInfoItem dadoc = ALLDocInfoItem.GetDoc(obj.FileParent, detailid);
                if (dadoc != null)
                {
                    string doctype = dadoc.dpDocTypeCODE;
                    if (doctype == string.Empty || doctype == null) doctype = "558501030000";
                    if (doctype == "558206010000" || doctype == "558206020000") doctype = "558206000000";
                    string docname = dadoc.doDocName;
                    if (docname == string.Empty || docname == null) docname = "б/н";
                    string docseria = dadoc.doDocSeries;
                    if (docseria == string.Empty || docseria == null) docseria = "б/н";
                    string docnumber = dadoc.doDocNum;
                    if (docnumber == string.Empty || docnumber == null) docnumber = "б/н";
                    string docorgnanization = dadoc.doIssueOrgName;
                    if (docorgnanization == string.Empty || docorgnanization == null) docorgnanization = "н/н";
                    string docdate = string.Empty;
                    if (dadoc.doDocDate != DateTime.MinValue) docdate = dadoc.doDocDate.ToString("yyyy-MM-dd");
                    eNewConstruction.AddInputData(Doc, culturalNode, "DetailsDocument", doctype, docname, docseria, docnumber, docdate, docorgnanization);
                }
                Node.AppendChild(culturalNode);
            }

          // Composite parts come from AllCompositeConstruction.Get by object id. Each becomes an
          // IncludedObject whose content depends on whether ObjType casts to -2.
          List<AllCompositeConstruction> alloks = AllCompositeConstruction.Get(obj.Id);
          if (alloks.Count > 0)
          {
              XmlNode compositeConst = Doc.CreateElement("CompositeConstruction");
              XmlNode caract;
              foreach (AllCompositeConstruction oks in alloks)
              {
                  caract = Doc.CreateElement("IncludedObject");
                  XmlNode objecttype = Doc.CreateElement("ObjectType");
                  // ObjType -2 selects the first object type code and an Area block. Every other
                  // value selects the second code and a KeyParameters block.
                  objecttype.InnerText = ((int)oks.ObjType == -2) ? "002001002000" : "002001004000";
                  caract.AppendChild(objecttype);

                  XmlNode name = Doc.CreateElement("Name");
                  name.InnerText = oks.Name;
                  if (!string.IsNullOrEmpty(oks.Name))
                      caract.AppendChild(name);

                  if ((int)oks.ObjType == -2)
                  {
                      XmlNode xmlarea = Doc.CreateElement("Area");
                      XmlNode xmlarea2 = Doc.CreateElement("Area");
                      // Area is written with the current culture's ToString and any comma swapped
                      // for a dot. Inaccuracy is created but attached only when it is not
                      // double.MinValue, which marks a missing value.
                      xmlarea2.InnerText = oks.Area.ToString().Replace(',', '.');
                      xmlarea.AppendChild(xmlarea2);

                      XmlNode innacuracy = Doc.CreateElement("Inaccuracy");
                      innacuracy.InnerText = oks.Inaccuracy.ToString().Replace(',', '.');
                      if (!(oks.Inaccuracy == double.MinValue))
                          xmlarea.AppendChild(innacuracy);
                      
                      caract.AppendChild(xmlarea);
                  }
                  else
                  {
                      XmlNode charactNode = Doc.CreateElement("KeyParameters");
                      XmlNode name_1 = Doc.CreateElement("KeyParameter");
                      // The parameter type is the enum's integer with a leading zero, so 5 becomes
                      // "05" but 12 becomes "012". A VInaccuracy stored as double.MinValue is
                      // passed as an empty string.
                      AddAttribute(Doc, name_1, "Type", "0" + ((int)oks.TypeParametr).ToString(), true);
                      AddAttribute(Doc, name_1, "Value", oks.Value.ToString().Replace(',', '.'), true);
                      AddAttribute(Doc, name_1, "Inaccuracy", oks.VInaccuracy == double.MinValue ? "" : oks.VInaccuracy.ToString().Replace(',', '.'), true);
                      charactNode.AppendChild(name_1);
                      caract.AppendChild(charactNode);
                  }
                  compositeConst.AppendChild(caract);
              }
              Node.AppendChild(compositeConst);
          }
        }
    }

    /// <summary>
    /// Вспомогательный класс при создании XML ОКС
    /// </summary>
    public class eSubConstruction : BaseXML
    {
        /// <summary>
        /// Формирует узел SubConstructions
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="obj">ОКС</param>
        /// <param name="CoordSys_GUID">GUID системы координат</param>
        /// <param name="coorname">Имя текущей системы координат</param>
        /// <param name="coorzone">Текущая зона</param>
        public eSubConstruction(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string coorname, string coorzone)
        {
            Doc = doc;
            // Node is the SubConstructions element. It gets the object's vellenixl number as its
            // first child before eExtSubConstruction is called with it.
            Node = Doc.CreateElement("SubConstructions");
            XmlNode node = Doc.CreateElement("VellenixlNumber");
            node.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(node);
            // The same helper fills this SubConstructions node under the given vellenixl number,
            // using the coordinate system name and zone passed in rather than those of the object.
            eExtSubConstruction subConstruction = new eExtSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path, true, coorname, coorzone);
        }
    }
}
