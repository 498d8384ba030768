/*
 * Builds a NewUncompleted XML element for an object under construction, appending its sections to
 * Node in a fixed sequence. The sections are regions and blocks from stored vellenixl numbers,
 * then old numbers, parent parcels, method, previous numbers, assignation, name, key parameters,
 * address, spatial data, readiness, plans, and depth and height. Every node is created from Doc,
 * which is set before anything else, and the append order is the output order. Compared with the
 * existing-object builder, this one always writes AssignationName and Locations, writes Method and
 * PrevVellenixlNumbers, and gives the spatial builder a single contour set. Plan files are copied
 * into path as their Plan nodes are written.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

using kiCommonType;

namespace xmlTP6
{
    public class eNewUnderConstruction : BaseXML
    {
        /// <summary>
        /// All the work is done in the constructor. CoordSys_GUID and changeXY reach only the
        /// spatial builder, and path is used only as the destination of plan file copies. The
        /// finished element is left in Node.
        /// </summary>
        public eNewUnderConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            // Doc is assigned first, because every CreateElement call below relies on it and nodes
            // from another document could not be appended to Node.
            Doc = doc;
            Node = Doc.CreateElement("NewUncompleted");

            #region VellenixlRegions
            // Stored numbers of the VellenixlNumber file type drive both the regions section and
            // the blocks section.
            AllPrevVellenixlNumber[] prevAll = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlNumber);
            if (prevAll.Length > 0)
            {
                List<string> listAdd2 = new List<string>();
                XmlNode nodeRegions = Doc.CreateElement("VellenixlRegions");
                foreach (AllPrevVellenixlNumber item in prevAll)
                {
                    // Each vellenixl number must be at least two characters long, or Substring
                    // throws. The first two characters are taken as the region code.
                    string CodeRegion = item.VellenixlNumber.Substring(0, 2);
                    // A list keeps the region codes distinct, so three blocks in regions 50, 50
                    // and 77 give two VellenixlRegion nodes.
                    if (!listAdd2.Contains(CodeRegion))
                    {
                        XmlNode node = Doc.CreateElement("VellenixlRegion");
                        node.InnerText = CodeRegion;
                        nodeRegions.AppendChild(node);

                        listAdd2.Add(CodeRegion);
                    }
                }
                // Regions are written only when more than one distinct code exists. For example,
                // 50 and 77 write two codes, while 50 and 50 write nothing.
                if (listAdd2.Count > 1)
                    Node.AppendChild(nodeRegions); 
            }
            #endregion
            #region VellenixlBlocks
            string RegionFromCN = "00";
            prevAll = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlNumber);
            // Every stored number becomes one VellenixlBlock without removing duplicates, and the
            // section appears whenever at least one number exists.
            if (prevAll.Length > 0)
            {
                XmlNode nodeRegions = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber item in prevAll)
                {
                    XmlNode node = Doc.CreateElement("VellenixlBlock");
                    node.InnerText = item.VellenixlNumber;
                    nodeRegions.AppendChild(node);

                    RegionFromCN = item.VellenixlNumber.Substring(0, 2);
                }
                Node.AppendChild(nodeRegions);
            }
            #endregion
            #region OldNumbers
            // Old numbers are read from the Passport file type. Each one becomes an OldNumber
            // carrying four attributes, all passed with the true flag.
            AllOldNumber[] came = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Passport);
            if (came.Length > 0)
            {
                XmlNode nodeOldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in came)
                {
                    XmlNode node = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, node, "Number", item.Number, true);
                    AddAttribute(Doc, node, "Type", item.Type_Number, true);
                    AddAttribute(Doc, node, "Date", item.DateXML, true);
                    AddAttribute(Doc, node, "Organ", item.Organ, true);
                    nodeOldNumbers.AppendChild(node);
                }
                Node.AppendChild(nodeOldNumbers);
            }
            #endregion
            #region ParentVellenixlNumbers
            // One VellenixlNumber child is added per linked parcel, in list order, and the section
            // is omitted when there are no parcels.
            ALLParcelInfoItem[] parents = obj.GetParcelList();
            if (parents.Length > 0)
            {
                XmlNode nodeParents = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem item in parents)
                {
                    XmlNode node = Doc.CreateElement("VellenixlNumber");
                    node.InnerText = item.zuVellenixlNumber;
                    nodeParents.AppendChild(node);
                }
                Node.AppendChild(nodeParents); 
            }
            #endregion
            #region Method
            // The Method text is taken from obj.oksGetMetod and is omitted when that text is
            // empty.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode node = Doc.CreateElement("Method");
                node.InnerText = obj.oksGetMetod;
                Node.AppendChild(node);
            }
            #endregion
            #region PrevVellenixlNumbers
            // Previous numbers read the Passport file type from the same store that supplied the
            // blocks, which used the VellenixlNumber type. Each number becomes a VellenixlNumber
            // child.
            AllPrevVellenixlNumber[] came2 = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Passport);
            if (came2.Length > 0)
            {
                XmlNode nodeCN = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in came2)
                {
                    XmlNode node = Doc.CreateElement("VellenixlNumber");
                    node.InnerText = item.VellenixlNumber;
                    nodeCN.AppendChild(node);
                }
                Node.AppendChild(nodeCN);
            }
            #endregion
            #region AssignationName
            // AssignationName is always appended, even when the code is empty, in which case it
            // produces an empty element.
            XmlNode nodeAss = Doc.CreateElement("AssignationName");
            nodeAss.InnerText = obj.oksAssignationCode;
            Node.AppendChild(nodeAss);
            #endregion
            #region Name
            // Name appears only for a non-empty name.
            if (obj.oksName != string.Empty)
            {
                XmlNode node = Doc.CreateElement("Name");
                node.InnerText = obj.oksName;
                Node.AppendChild(node);
            }
            #endregion
            #region KeyParameters
            string kkb = obj.oksKeyCodeTXT;
            if (kkb != string.Empty)
            {
                // Segments are split on '|' and then on ':', so "1:25|2:10" gives Type 1 with
                // Value 25, and Type 2 with Value 10.
                string[] kp = kkb.Split('|');

                XmlNode nodeKP = Doc.CreateElement("KeyParameters");
                foreach (string p in kp)
                {
                    // A segment without a ':', such as an empty one after a trailing '|', is
                    // skipped.
                    string[] param = p.Split(':');
                    // Only the first two parts are used, so "a:b:c" gives Type a and Value b.
                    // KeyParameters is appended even when every segment is skipped.
                    if (param.Length < 2) continue;
                    XmlNode nodeKPR = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, nodeKPR, "Type", param[0], false);
                    AddAttribute(Doc, nodeKPR, "Value", param[1], false);
                    nodeKP.AppendChild(nodeKPR);
                }
                Node.AppendChild(nodeKP);
            }
            #endregion
            #region Locations
            // Address parts come from refKLADR lookups on obj.zuAddress. Each named level is added
            // only when its name is non-empty, in the order district, city, urban district, soviet
            // village, locality, street, three numbered levels and apartment.
            XmlNode nodeLanswers = Doc.CreateElement("Locations");
            XmlNode nodeLanswer = Doc.CreateElement("Address");
            // AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
            AddAttribute(Doc, nodeLanswer, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            string okato = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "OKATO", okato, false);
            string kladr = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "KLADR", kladr, true);
            string index = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "PostalCode", index, false);
            AddNode(Doc, nodeLanswer, "RussianFederation", "Российская Федерация", false);
            // The region lookup receives obj.zuVellenixlNumber as well as the address.
            string region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, nodeLanswer, "Region", region, true);
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode nodeDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, nodeDistrict, "Name", district.NameLevel, false);
                AddAttribute(Doc, nodeDistrict, "Type", district.TypeLevel, false);

                nodeLanswer.AppendChild(nodeDistrict);
            }
            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode nodeCity = Doc.CreateElement("City");
                AddAttribute(Doc, nodeCity, "Name", city.NameLevel, false);
                AddAttribute(Doc, nodeCity, "Type", city.TypeLevel, false);

                nodeLanswer.AppendChild(nodeCity);
            }
            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!UrbanDistrict.isEmptyName)
            {
                XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nodeUrbanDistrict, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, nodeUrbanDistrict, "Type", UrbanDistrict.TypeLevel, false);

                nodeLanswer.AppendChild(nodeUrbanDistrict);
            }
            KLADRLevel SovietVillage = refKLADR.XMLSoviet(obj.zuAddress);
            if (!SovietVillage.isEmptyName)
            {
                XmlNode nodeSovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nodeSovietVillage, "Name", SovietVillage.NameLevel, false);
                AddAttribute(Doc, nodeSovietVillage, "Type", SovietVillage.TypeLevel, false);

                nodeLanswer.AppendChild(nodeSovietVillage);
            }
            KLADRLevel Locality = refKLADR.XMLLocation(obj.zuAddress);
            if (!Locality.isEmptyName)
            {
                XmlNode nodeLocality = Doc.CreateElement("Locality");
                AddAttribute(Doc, nodeLocality, "Name", Locality.NameLevel, false);
                AddAttribute(Doc, nodeLocality, "Type", Locality.TypeLevel, false);

                nodeLanswer.AppendChild(nodeLocality);
            }
            KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
            if (!Street.isEmptyName)
            {
                XmlNode nodeStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, nodeStreet, "Name", Street.NameLevel, false);
                AddAttribute(Doc, nodeStreet, "Type", Street.TypeLevel, false);

                nodeLanswer.AppendChild(nodeStreet);
            }
            // From Level1 on, NameLevel goes into a Value attribute rather than a Name attribute.
            KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!Level1.isEmptyName)
            {
                XmlNode nodeLevel1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, nodeLevel1, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, nodeLevel1, "Type", Level1.TypeLevel, false);

                nodeLanswer.AppendChild(nodeLevel1);
            }
            KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!Level2.isEmptyName)
            {
                XmlNode nodeLevel2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, nodeLevel2, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, nodeLevel2, "Type", Level2.TypeLevel, false);

                nodeLanswer.AppendChild(nodeLevel2);
            }
            KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!Level3.isEmptyName)
            {
                XmlNode nodeLevel3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, nodeLevel3, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, nodeLevel3, "Type", Level3.TypeLevel, false);

                nodeLanswer.AppendChild(nodeLevel3);
            }
            KLADRLevel Apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!Apartment.isEmptyName)
            {
                XmlNode nodeApartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nodeApartment, "Value", Apartment.NameLevel, false);
                AddAttribute(Doc, nodeApartment, "Type", Apartment.TypeLevel, false);

                nodeLanswer.AppendChild(nodeApartment);
            }
            // Other and Note are added as plain strings through AddNode with the false flag.
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "Other", Other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "Note", Note, false);

            nodeLanswers.AppendChild(nodeLanswer);
            // Locations is always attached, whether or not the KLADR code was found.
            Node.AppendChild(nodeLanswers);
            #endregion
            #region Entity_Spatial
            bool errorContour = false;
            // Only the object's own contours are passed, followed by the coordinate system GUID,
            // the object's coordinate system, its zone code, changeXY and a true flag. Doc and
            // Node go in first.
            eEntity_Spatial_V6 oEntity_Spatial = new eEntity_Spatial_V6(
                Doc, Node,
                geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.oksVellenixlNumber),
                CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON,
                changeXY, true, out errorContour
                );
            #endregion
            #region DegreeReadiness
            XmlNode nodeDR = Doc.CreateElement("DegreeReadiness");
            nodeDR.InnerText = obj.oksDegreeReadiness.ToString();
            // A negative readiness omits the element; for example, -1 writes nothing while 0
            // writes "0".
            if (obj.oksDegreeReadiness >= 0)
                Node.AppendChild(nodeDR);
            #endregion
            #region Plans
            // Plans are searched only when position records exist. A single position from
            // GetPosition takes precedence, and when it is null each level from GetLevels is
            // scanned.
            AllPositionInObject[] posInObj = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Object);
            if (posInObj.Length > 0)
            {
                AllPositionInObject PosOnPlan = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Object);
                AllPositionInObject[] Levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Object);
                if (PosOnPlan != null)
                {
                    string dir = obj.FileParent.GetDocDir(true);
                    // Files are looked up by the position's Id in the file's document directory,
                    // with no extension filter.
                    string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, PosOnPlan.Id, "*.*");
                    if (files.Length > 0)
                    {
                        XmlNode nodePlans = Doc.CreateElement("Plans");
                        foreach (string file in files)
                        {
                            // The name after the last backslash is kept, and the source path is
                            // rebuilt from dir and that name.
                            string[] mas1 = file.Split('\\');
                            string onlyFile = mas1[mas1.Length - 1];
                            string pathFileSource = dir + "\\" + onlyFile;
                            // Each file is copied into path with '#' replaced by '_', and an
                            // existing file of that name is overwritten. If File.Copy throws, the
                            // exception leaves the constructor.
                            System.IO.File.Copy(pathFileSource, path + "\\" + onlyFile.Replace('#', '_'), true);

                            XmlNode nodePlan = Doc.CreateElement("Plan");
                            // The Name attribute uses the same renamed file, placed under
                            // Requests_GZK_Realty.
                            AddAttribute(Doc, nodePlan, "Name", "Requests_GZK_Realty\\" + onlyFile.Replace('#', '_'), false);
                            string[] mas2 = onlyFile.Split('#');
                            string scale = "1:1";
                            // Only a name that splits on '#' into exactly three parts sets the
                            // scale from its middle part. For example, "plan#200#a.png" gives
                            // "1:200", while any other name gives "1:1".
                            if (mas2.Length == 3)
                                scale = "1:" + mas2[1];
                            AddAttribute(Doc, nodePlan, "Scale", scale, false);
                            // Every plan in this branch carries the single position's NumberLevel
                            // and TypeLevelCode.
                            AddAttribute(Doc, nodePlan, "Number", PosOnPlan.NumberLevel, true);
                            AddAttribute(Doc, nodePlan, "Type", PosOnPlan.TypeLevelCode, true);
                            nodePlans.AppendChild(nodePlan);
                        }
                        Node.AppendChild(nodePlans);
                    }
                }
                else
                {
                    // Each level labels its own files with its NumberLevel and TypeLevelCode.
                    // Plans is appended after the loop whatever the number of Plan nodes it holds.
                    XmlNode nodePlans = Doc.CreateElement("Plans");
                    foreach (AllPositionInObject pos in Levels)
                    {
                        string dir = obj.FileParent.GetDocDir(true);
                        string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, pos.Id, "*.*");
                        if (files.Length > 0)
                        {
                            foreach (string file in files)
                            {
                                string[] mas1 = file.Split('\\');
                                string onlyFile = mas1[mas1.Length - 1];
                                string pathFileSource = dir + "\\" + onlyFile;
                                System.IO.File.Copy(pathFileSource, path + "\\" + onlyFile.Replace('#', '_'), true);

                                XmlNode nodePlan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, nodePlan, "Name", "Requests_GZK_Realty\\" + onlyFile.Replace('#', '_'), false);
                                string[] mas2 = onlyFile.Split('#');
                                string scale = "1:1";
                                if (mas2.Length == 3)
                                    scale = "1:" + mas2[1];
                                AddAttribute(Doc, nodePlan, "Scale", scale, false);
                                AddAttribute(Doc, nodePlan, "Number", pos.NumberLevel, true);
                                AddAttribute(Doc, nodePlan, "Type", pos.TypeLevelCode, true);
                                nodePlans.AppendChild(nodePlan);
                            }
                        }
                    }
                    Node.AppendChild(nodePlans);
                }
            }
            #endregion
            #region MaximumDepthHeight
            // Both children are built before the check, and the node is kept only when depth and
            // height are both non-negative.
            XmlNode nodeDH = Doc.CreateElement("MaximumDepthHeight");

            XmlNode nodeDepth = Doc.CreateElement("Depth");
            // Depth and height are written with one decimal place using the invariant culture, e.g.
            // 12.34 becomes "12.3".
            nodeDepth.InnerText = obj.oksMinDown.ToString("0.0", CultureInfo.InvariantCulture);
            nodeDH.AppendChild(nodeDepth);

            XmlNode nodeHeight = Doc.CreateElement("Height");
            nodeHeight.InnerText = obj.oksMaxUp.ToString("0.0", CultureInfo.InvariantCulture);
            nodeDH.AppendChild(nodeHeight);

            // For example, depth 3 with height -1 omits the whole element, while depth 3 with
            // height 0 writes "3.0" and "0.0".
            if ((obj.oksMinDown >= 0) && (obj.oksMaxUp >= 0))
                Node.AppendChild(nodeDH);
            #endregion
        }
    }
}
