/*
 * Builds an ExistUncompleted XML element for one object under construction by reading the object's
 * stored data and appending child sections to Node in a fixed sequence. The sections are regions
 * and blocks from the object's vellenixl numbers, then old numbers, parent parcel numbers,
 * assignation, name, key parameters, address, spatial data, degree of readiness, plans, and depth
 * and height. Every node is created from Doc and appended to Node, so the append order is the
 * output order. Most sections are dropped when their source is empty or negative. Plan files found
 * for the object are copied into the folder given by path while their Plan nodes are written.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using kiCommonType;

namespace xmlTP6
{
    /// <summary>
    /// Builds the "ExistUncompleted" element for an unfinished construction object that is already
    /// registered, identified by its vellenixl number attribute. The section order follows the
    /// new-object builder, apart from the Method and PrevVellenixlNumbers sections, which are not
    /// written here.
    /// </summary>
    public class eExistUnderConstruction : BaseXML
    {
        /// <summary>
        /// All the work happens in this constructor. The caller supplies the shared XmlDocument,
        /// the object whose data is read, and arguments handed on to the spatial builder unchanged
        /// (CoordSys_GUID and changeXY). It also supplies the folder that plan files are copied
        /// into. The finished element is left in Node for the caller.
        /// </summary>
        public eExistUnderConstruction(System.Xml.XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Doc is set before any CreateElement call, because every node below is created from
            // it. A node created by a different XmlDocument cannot be appended to Node.
            Doc = doc;
            Node = Doc.CreateElement("ExistUncompleted");

            // The vellenixl number is mandatory, so it is passed with the required flag. It also
            // identifies the registered object when the contours are looked up below.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
            
            #region VellenixlRegions
            // Vellenixl numbers stored for the object under the VellenixlNumber file type feed
            // both the regions section and the blocks section.
            AllPrevVellenixlNumber[] prevAll = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlNumber);
            if (prevAll.Length > 0)
            {
                List<string> listAdd2 = new List<string>();
                XmlNode nodeRegions = Doc.CreateElement("VellenixlRegions");
                foreach (AllPrevVellenixlNumber item in prevAll)
                {
                    // Each vellenixl number must be at least two characters long. Its first two
                    // characters are taken as the region code.
                    string CodeRegion = item.VellenixlNumber.Substring(0, 2);
                    // The list keeps region codes distinct, so numbers starting with 50, 50 and 77
                    // give two VellenixlRegion nodes.
                    if (!listAdd2.Contains(CodeRegion))
                    {
                        XmlNode node = Doc.CreateElement("VellenixlRegion");
                        node.InnerText = CodeRegion;
                        nodeRegions.AppendChild(node);

                        listAdd2.Add(CodeRegion);
                    }
                }
                // VellenixlRegions is written only when the numbers span more than one region.
                // With a single distinct code the built node is discarded, so 50, 50 writes
                // nothing while 50, 77 writes both codes.
                if (listAdd2.Count > 1)
                    Node.AppendChild(nodeRegions); 
            }
            #endregion
            #region VellenixlBlocks
            // The same query is run again. Every returned number becomes one VellenixlBlock with
            // no distinctness filtering, and the section appears as soon as there is at least one
            // number.
            prevAll = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.VellenixlNumber);
            if (prevAll.Length > 0)
            {
                XmlNode nodeRegions = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber item in prevAll)
                {
                    XmlNode node = Doc.CreateElement("VellenixlBlock");
                    node.InnerText = item.VellenixlNumber;
                    nodeRegions.AppendChild(node);
                }
                Node.AppendChild(nodeRegions);
            }
            #endregion
            #region OldNumbers
            // Old numbers come from records of the Passport file type. Each record becomes an
            // OldNumber with Number, Type, Date and Organ attributes, all passed with the true
            // flag. An empty result omits the section.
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
            // Parent numbers are taken from the parcels linked to the object, giving one
            // VellenixlNumber child per parcel in list order. An empty list omits the section.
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
            #region AssignationName
            // The node is built first but appended only when the assignation code is non-empty, so
            // an empty code leaves no AssignationName element.
            XmlNode nodeAss = Doc.CreateElement("AssignationName");
            nodeAss.InnerText = obj.oksAssignationCode;
            if (obj.oksAssignationCode != string.Empty)
                Node.AppendChild(nodeAss);
            #endregion
            #region Name
            if (obj.oksName != string.Empty)
            {
                XmlNode node = Doc.CreateElement("Name");
                node.InnerText = obj.oksName;
                Node.AppendChild(node);
            }
            #endregion
            #region KeyParameters
            // The key parameter text is a '|'-separated list. For example, "1:25|2:10" gives two
            // KeyParameter nodes: Type 1 with Value 25, and Type 2 with Value 10.
            string kkb = obj.oksKeyCodeTXT;
            if (kkb != string.Empty)
            {
                string[] kp = kkb.Split('|');

                XmlNode nodeKP = Doc.CreateElement("KeyParameters");
                foreach (string p in kp)
                {
                    // Each '|'-separated segment has the form "type:value"; one without a ':' is
                    // skipped.
                    string[] param = p.Split(':');
                    // Only the first two parts of a segment are used, so "a:b:c" yields Type a and
                    // Value b. The KeyParameters container is still appended when every segment is
                    // skipped.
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
            // The address is assembled from refKLADR lookups on obj.zuAddress, and each named
            // level is added only when its name is non-empty. The order is OKATO, KLADR, postal
            // code, country, region, district, city, urban district, soviet village, locality,
            // street, three numbered levels, apartment, other and note.
            XmlNode nodeLanswers = Doc.CreateElement("Locations");
            XmlNode nodeLanswer = Doc.CreateElement("Address");
            // This flag decides whether Locations is attached, and only a non-empty KLADR code
            // sets it.
            bool needLanswers = false;
            // AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
            AddAttribute(Doc, nodeLanswer, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            string okato = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "OKATO", okato, false);
            string kladr = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "KLADR", kladr, true);
            if (kladr != string.Empty)
                needLanswers = true;
            string index = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "PostalCode", index, false);
            AddNode(Doc, nodeLanswer, "RussianFederation", "Российская Федерация", false);
            // The region lookup receives obj.zuVellenixlNumber together with the address.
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
            // From Level1 on, NameLevel is written into a Value attribute instead of a Name
            // attribute.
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
            // Other and Note are plain strings from refKLADR and are added through AddNode with
            // the false flag.
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "Other", Other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, nodeLanswer, "Note", Note, false);

            nodeLanswers.AppendChild(nodeLanswer);
            // With an empty KLADR code, the whole Locations element is left out, including any
            // other address parts found.
            if (needLanswers)
                Node.AppendChild(nodeLanswers);
            #endregion
            #region Entity_Spatial
            bool errorContour = false;
            // The registered object with the same vellenixl number is looked up. Its contours are
            // passed as a second set for the spatial builder to use alongside this object's own
            // contours.
            ALLObjectInfoItem objFiltred = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            // When no registered object matches, the empty array is passed, so the spatial builder
            // always receives a non-null second contour set.
            geomContourItem[] contoursFiltred = new geomContourItem[] { };
            if (objFiltred != null)
            {
                contoursFiltred = geomContourItem.GetContourList(objFiltred.Id, geomContourTypeObject.Object, obj.oksVellenixlNumber);
            }

            // The object's own contours are passed first and the matched object's contours second.
            // Both lists are read with the object's vellenixl number as an argument. Doc and Node
            // are handed over with the coordinate system GUID, the object's coordinate system, its
            // zone code and changeXY.
            eEntity_Spatial_V6 oEntity_Spatial = new eEntity_Spatial_V6(Doc, Node,
                geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.oksVellenixlNumber),
                contoursFiltred,
                CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON,
                changeXY, out errorContour);
            #endregion
            #region DegreeReadiness
            // A negative readiness omits DegreeReadiness entirely; for example, -1 writes nothing
            // while 0 writes "0".
            XmlNode nodeDR = Doc.CreateElement("DegreeReadiness");
            nodeDR.InnerText = obj.oksDegreeReadiness.ToString();
            if (obj.oksDegreeReadiness >= 0)
                Node.AppendChild(nodeDR);
            #endregion
            
            #region Plans
            // Plans are searched only when the object has position records. A single position
            // returned by GetPosition takes precedence, and when it is null every level from
            // GetLevels is scanned instead.
            AllPositionInObject[] posInObj = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Object);
            if (posInObj.Length > 0)
            {
                AllPositionInObject PosOnPlan = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Object);
                AllPositionInObject[] Levels = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Object);
                if (PosOnPlan != null)
                {
                    string dir = obj.FileParent.GetDocDir(true);
                    // Plan files are looked up in the file's document directory by the position's
                    // Id, with no extension filter.
                    string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, PosOnPlan.Id, "*.*");
                    if (files.Length > 0)
                    {
                        XmlNode nodePlans = Doc.CreateElement("Plans");
                        foreach (string file in files)
                        {
                            // Only the part after the last backslash is kept, and the source path
                            // is rebuilt from dir and that bare name.
                            string[] mas1 = file.Split('\\');
                            string onlyFile = mas1[mas1.Length - 1];
                            string pathFileSource = dir + "\\" + onlyFile;
                            // The copy goes into path with every '#' turned into '_', overwriting
                            // any existing file of that name. Names that differ only by '#' versus
                            // '_' land on the same target, and the later copy wins. If File.Copy
                            // throws, for example on a missing folder, the exception leaves the
                            // constructor and the element is not finished.
                            System.IO.File.Copy(pathFileSource, path + "\\" + onlyFile.Replace('#', '_'), true);

                            XmlNode nodePlan = Doc.CreateElement("Plan");
                            // Name points at the renamed file under Requests_GZK_Realty, so it
                            // matches the name given to the copy.
                            AddAttribute(Doc, nodePlan, "Name", "Requests_GZK_Realty\\" + onlyFile.Replace('#', '_'), false);
                            string[] mas2 = onlyFile.Split('#');
                            string scale = "1:1";
                            // The scale comes from the middle part only when the name splits on
                            // '#' into exactly three parts. For example, "plan#500#1.png" gives
                            // "1:500", while "plan.png" or "a#b#c#d.png" gives "1:1".
                            if (mas2.Length == 3)
                                scale = "1:" + mas2[1];
                            AddAttribute(Doc, nodePlan, "Scale", scale, false);
                            // In this branch, every plan is labelled with the single position's
                            // NumberLevel and TypeLevelCode.
                            AddAttribute(Doc, nodePlan, "Number", PosOnPlan.NumberLevel, true);
                            AddAttribute(Doc, nodePlan, "Type", PosOnPlan.TypeLevelCode, true);
                            nodePlans.AppendChild(nodePlan);
                        }
                        Node.AppendChild(nodePlans);
                    }
                }
                else
                {
                    // Here each level contributes its own files, labelled with that level's
                    // NumberLevel and TypeLevelCode. Plans is appended after the loop whatever the
                    // number of Plan nodes it holds.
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
            // The node and its children are built before the check and are discarded unless both
            // values are non-negative.
            XmlNode nodeDH = Doc.CreateElement("MaximumDepthHeight");

            XmlNode nodeDepth = Doc.CreateElement("Depth");
            // Values are written with one decimal place in the invariant culture, e.g. 7.06 becomes
            // "7.1".
            nodeDepth.InnerText = obj.oksMinDown.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            nodeDH.AppendChild(nodeDepth);

            XmlNode nodeHeight = Doc.CreateElement("Height");
            nodeHeight.InnerText = obj.oksMaxUp.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            nodeDH.AppendChild(nodeHeight);

            // For example, depth -1 with height 5 writes no MaximumDepthHeight at all, while depth
            // 0 with height 0 writes "0.0" and "0.0".
            if ((obj.oksMinDown >= 0) && (obj.oksMaxUp >= 0))
                Node.AppendChild(nodeDH);
            #endregion
        }
    }
}
