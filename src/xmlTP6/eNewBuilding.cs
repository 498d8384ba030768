/*
 * Builds a "NewBuilding" XML element for one building object and leaves it in Node on the shared
 * XmlDocument. Related records are looked up by the object's Id: earlier and old numbers, parent
 * parcels, contours, plan positions and child flats and parking spaces. Each one becomes a child
 * element, appended in a fixed order, and most are skipped when their source is empty. Spatial
 * data, sub-buildings, flats and parking spaces are handed to other builders that share the same
 * Doc. As a side effect, plan image files are copied into the output directory given by path.
 */
using System;
using System.Xml;
using System.IO;
using kiCommonType;
using aldeLia;
using xmlTP;
namespace xmlTP6
{
    /// <summary>
    /// Inherits Doc, Node and the AddAttribute/AddNode helpers from BaseXML. All of the element
    /// building happens in the constructor, and a caller reads the result from Node afterwards.
    /// </summary>
    public class eNewBuilding : BaseXML
    {
        /// <summary>
        /// CoordSys_GUID and changeXY go to every geometry writer. metod, path and the building's
        /// zuOrient go to new flats and parking spaces. path is also the directory that plan files
        /// are copied into. prflats decides whether flats and parking spaces are written at all.
        /// </summary>
        public eNewBuilding(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path, bool prflats)	// Построение XML для строения
        {
            Doc = doc;
            // Doc must be set before this line, because every CreateElement call below goes
            // through it. The order of the appends to Node that follow is the order of the
            // elements in the output.
            Node = Doc.CreateElement("NewBuilding");
            string kn = "00";

            // Numbers stored with the ic1Build type go into VellenixlBlocks. Those stored with
            // ic1Parcel are read again further down for PrevVellenixlNumbers.
            AllPrevVellenixlNumber[] prevCad = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ic1Build);
            if (prevCad.Length != 0)
            {
                XmlNode prevBlocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber prNomItem in prevCad)
                {
                    XmlNode prevItem = Doc.CreateElement("VellenixlBlock");
                    prevItem.InnerText = prNomItem.VellenixlNumber;
                    // Every stored number must be at least two characters long, otherwise
                    // Substring throws ArgumentOutOfRangeException. kn ends up holding the prefix
                    // of the last number in the list.
                    kn = prNomItem.VellenixlNumber.Substring(0, 2);
                    prevBlocks.AppendChild(prevItem);
                }
                Node.AppendChild(prevBlocks);
            }

            // Old numbers are looked up with the building file type.
            AllOldNumber[] oldNom = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ic1Build);
            // The OldNumbers element is written only when at least one old number exists. Each
            // entry carries its number, type, date and issuing organ as attributes.
            if (oldNom.Length != 0)
            {
                XmlNode oldNomItems = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber oldNomItem in oldNom)
                {
                    XmlNode oldNomItem1 = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, oldNomItem1, "Number", oldNomItem.Number, true);
                    AddAttribute(Doc, oldNomItem1, "Type", oldNomItem.Type_Number, true);
                    AddAttribute(Doc, oldNomItem1, "Date", oldNomItem.DateXML, true);
                    AddAttribute(Doc, oldNomItem1, "Organ", oldNomItem.Organ, true);
                    oldNomItems.AppendChild(oldNomItem1);
                }
                Node.AppendChild(oldNomItems);
            }

            // Each parent parcel contributes its zuVellenixlNumber as one VellenixlNumber child.
            // With no parcels, the ParentVellenixlNumbers element is left out.
            ALLParcelInfoItem[] allpar = obj.GetParcelList();
            if (allpar.Length != 0)
            {
                XmlNode relNZNode = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem iter in allpar)
                {
                    XmlNode relNZNodeItem = Doc.CreateElement("VellenixlNumber");
                    relNZNodeItem.InnerText = iter.zuVellenixlNumber;
                    relNZNode.AppendChild(relNZNodeItem);
                }
                Node.AppendChild(relNZNode);
            }
            // Method is written only when the object carries a non-empty acquisition method text.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode metodNode = Doc.CreateElement("Method");
                metodNode.InnerText = obj.oksGetMetod;
                Node.AppendChild(metodNode);
            }

            AllPrevVellenixlNumber[] prevCad1 = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ic1Parcel);
            if (prevCad1.Length != 0)
            {
                // The lookup is the same as for VellenixlBlocks, but with the parcel file type.
                // The results go into PrevVellenixlNumbers, whose children are named
                // VellenixlNumber rather than VellenixlBlock.
                XmlNode prevBlocks = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber prNomItem in prevCad1)
                {
                    XmlNode prevItem = Doc.CreateElement("VellenixlNumber");
                    prevItem.InnerText = prNomItem.VellenixlNumber;
                    prevBlocks.AppendChild(prevItem);
                }
                Node.AppendChild(prevBlocks);
            }

            XmlNode assignaBuild = Doc.CreateElement("AssignationBuilding");
            string ass = obj.oksAssignationCode;
            // Two specific assignation codes are written out as a third code. Any other value,
            // including an empty one, passes through unchanged, and AssignationBuilding is always
            // appended.
            if (ass == "204005000000") ass = "204001000000";
            if (ass == "204004000000") ass = "204001000000";
            assignaBuild.InnerText = ass;
            Node.AppendChild(assignaBuild);

            if (obj.oksName != string.Empty)
            {
                XmlNode eName = Doc.CreateElement("Name");
                eName.InnerText = obj.oksName;
                Node.AppendChild(eName);
            }

            string onStr = obj.oksWallCode;
            if (onStr != string.Empty)
            {
                // The wall codes are stored as one '|'-separated string. For example, "A|B" yields
                // two Material children, each with its own Wall attribute.
                string[] on = onStr.Split(new char[] { '|' });
                XmlNode walNode = Doc.CreateElement("ElementsConstruct");
                foreach (string onItem in on)
                {
                    XmlNode walItemNode = Doc.CreateElement("Material");
                    AddAttribute(Doc, walItemNode, "Wall", onItem, false);
                    walNode.AppendChild(walItemNode);
                }
                Node.AppendChild(walNode);
            }

            // ExploitationChar is appended whether or not the year values are filled in.
            XmlNode exploatationChar = Doc.CreateElement("ExploitationChar");
            AddAttribute(Doc, exploatationChar, "YearBuilt", obj.oksYearBuilt, true);
            AddAttribute(Doc, exploatationChar, "YearUsed", obj.oksYearUsed, true);
            Node.AppendChild(exploatationChar);

            // Floors is written when either the above-ground count or the underground count is
            // non-empty. Both attributes are then passed, even if one of them is empty.
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                XmlNode flowssNode = Doc.CreateElement("Floors");
                AddAttribute(Doc, flowssNode, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, flowssNode, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(flowssNode);
            }


            XmlNode areaNode = Doc.CreateElement("Area");
            // Formatting depends on the current culture, so a comma separator is turned into '.'.
            // For example, 57.26 becomes "57,3" under a comma culture and is then written as
            // "57.3".
            areaNode.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            Node.AppendChild(areaNode);

            XmlNode addressNode = Doc.CreateElement("Address");
            string ap = obj.zuAddress;

            // zuOrient true writes "0" and false writes "1".
            AddAttribute(Doc, addressNode, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
            // Every refKLADR call below parses the same address string ap. The fixed parts come
            // first, in this order: OKATO, KLADR, PostalCode, the fixed country name, then Region.
            string okatoCode = kiCommonType.refKLADR.XMLOKATO(ap);
            AddNode(Doc, addressNode, "OKATO", okatoCode, false);
            string kladrCode = kiCommonType.refKLADR.XMLKLADR(ap);
            AddNode(Doc, addressNode, "KLADR", kladrCode, true);
            string indexCode = kiCommonType.refKLADR.XMLIndex(ap);
            AddNode(Doc, addressNode, "PostalCode", indexCode, false);
            AddNode(Doc, addressNode, "RussianFederation", "Российская Федерация", false);
            // The region is derived from both the parsed address and the building's
            // zuVellenixlNumber.
            string regCode = kiCommonType.refKLADR.XMLRegionCode(ap, obj.zuVellenixlNumber);
            AddNode(Doc, addressNode, "Region", regCode, true);
            kiCommonType.KLADRLevel district = kiCommonType.refKLADR.XMLDistrict(ap);
            // Each address level from here to Apartment is added only when its parsed name is
            // non-empty. District through Street put the text in a Name attribute, while Level1–3
            // and Apartment use Value.
            if (!district.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("District");
                AddAttribute(Doc, d, "Name", district.NameLevel, false);
                AddAttribute(Doc, d, "Type", district.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel city = kiCommonType.refKLADR.XMLCity(ap);
            if (!city.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("City");
                AddAttribute(Doc, d, "Name", city.NameLevel, false);
                AddAttribute(Doc, d, "Type", city.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel urbanDistr = kiCommonType.refKLADR.XMLUrbanDistrict(ap);
            if (!urbanDistr.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, d, "Name", urbanDistr.NameLevel, false);
                AddAttribute(Doc, d, "Type", urbanDistr.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel soviet = kiCommonType.refKLADR.XMLSoviet(ap);
            if (!soviet.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, d, "Name", soviet.NameLevel, false);
                AddAttribute(Doc, d, "Type", soviet.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel locality = kiCommonType.refKLADR.XMLLocation(ap);
            if (!locality.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("Locality");
                AddAttribute(Doc, d, "Name", locality.NameLevel, false);
                AddAttribute(Doc, d, "Type", locality.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel street = kiCommonType.refKLADR.XMLStreet(ap);
            if (!street.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("Street");
                AddAttribute(Doc, d, "Name", street.NameLevel, false);
                AddAttribute(Doc, d, "Type", street.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel lvl1 = kiCommonType.refKLADR.XMLLevel1(ap);
            if (!lvl1.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("Level1");
                AddAttribute(Doc, d, "Value", lvl1.NameLevel, false);
                AddAttribute(Doc, d, "Type", lvl1.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel lvl2 = kiCommonType.refKLADR.XMLLevel2(ap);
            if (!lvl2.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("Level2");
                AddAttribute(Doc, d, "Value", lvl2.NameLevel, false);
                AddAttribute(Doc, d, "Type", lvl2.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel lvl3 = kiCommonType.refKLADR.XMLLevel3(ap);
            if (!lvl3.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("Level3");
                AddAttribute(Doc, d, "Value", lvl3.NameLevel, false);
                AddAttribute(Doc, d, "Type", lvl3.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            kiCommonType.KLADRLevel app = kiCommonType.refKLADR.XMLApartment(ap);
            if (!app.isEmptyName)
            {
                XmlNode d = Doc.CreateElement("Apartment");
                AddAttribute(Doc, d, "Value", app.NameLevel, false);
                AddAttribute(Doc, d, "Type", app.TypeLevel, false);
                addressNode.AppendChild(d);
            }
            // Other and Note come last, after all the optional levels.
            string otrStr = kiCommonType.refKLADR.XMLOther(ap);
            AddNode(Doc, addressNode, "Other", otrStr, false);
            string noteStr = kiCommonType.refKLADR.XMLNote(ap);
            AddNode(Doc, addressNode, "Note", noteStr, false);

            // addressNode is appended only after all of its children are in place, so Address sits
            // after Area in Node.
            Node.AppendChild(addressNode);

            bool GeocenterSave = false;
            // The building's contours are fetched by object Id and vellenixl number and passed,
            // together with Node, to the spatial writer. Anything that writer adds to Node
            // therefore lands after Address and before ObjectPermittedUses.
            eEntity_Spatial_V6 spElems = new eEntity_Spatial_V6(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.CNTBuilding, obj.oksVellenixlNumber), CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, true, out GeocenterSave);

            // The permitted-use element is always built, but it is attached only when
            // oksKeyCodeVID is non-empty.
            XmlNode permittedNode = Doc.CreateElement("ObjectPermittedUses");
            XmlNode permittedItemNode = Doc.CreateElement("ObjectPermittedUse");
            permittedItemNode.InnerText = obj.oksKeyCodeVID;
            permittedNode.AppendChild(permittedItemNode);
            if (obj.oksKeyCodeVID != string.Empty) Node.AppendChild(permittedNode);
            // When prflats is false, no child flats or parking spaces are queried or written.
            if (prflats)
            {
                ALLObjectInfoItem[] oFlats = obj.GetChildFlatList(true);
                XmlNode flats = Doc.CreateElement("Flats");
                foreach (ALLObjectInfoItem oflat in oFlats)
                {
                    // An item with no vellenixl number is written as a new flat with full detail.
                    // An item that has one is written as an existing flat.
                    if (oflat.oksVellenixlNumber == string.Empty)
                    {
                        XmlNode f = new eFlat(Doc, oflat, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                        flats.AppendChild(f);
                    }
                    else
                    {
                        XmlNode f = new eExFlat(Doc, oflat).Node;
                        flats.AppendChild(f);
                    }
                }
                // The Flats container is attached only when the child list returned anything.
                if (oFlats.Length != 0) Node.AppendChild(flats);

                // Parking spaces follow the same split as flats: eCar for items with no number and
                // eExCar for the rest. CarParkingSpaces is attached only when the list is
                // non-empty.
                ALLObjectInfoItem[] oCars = obj.GetChildParkList(true);
                XmlNode Cars = Doc.CreateElement("CarParkingSpaces");
                foreach (ALLObjectInfoItem ocar in oCars)
                {
                    if (ocar.oksVellenixlNumber == string.Empty)
                    {
                        XmlNode f = new eCar(Doc, ocar, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                        Cars.AppendChild(f);
                    }
                    else
                    {
                        XmlNode f = new eExCar(Doc, ocar).Node;
                        Cars.AppendChild(f);
                    }
                }
                if (oCars.Length != 0) Node.AppendChild(Cars);
            }

            AllPositionInObject[] allLevels = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Schema);
            // Plans are considered only when the object has at least one Schema position.
            if (allLevels.Length != 0)
            {
                AllPositionInObject level = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Schema);
                AllPositionInObject[] allLevels1 = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Schema);
                // If GetPosition returns a single position, only that position's files are
                // written. Otherwise the files of every level from GetLevels are gathered into one
                // Plans element.
                if (level != null)
                {
                    string dir = obj.FileParent.GetDocDir(true);
                    string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, level.Id, "*.*");
                    if (files.Length != 0)
                    {
                        XmlNode plans = Doc.CreateElement("Plans");
                        foreach (string file in files)
                        {
                            // Only the last '\'-separated segment of each found path is kept and
                            // re-joined with dir. For example, "x\y\plan#500#1.jpg" gives the
                            // source dir\plan#500#1.jpg.
                            string[] newItem = file.Split(new char[] { '\\' });
                            string file_name = newItem[newItem.Length - 1];
                            string file_source = dir + @"\" + file_name;
                            // The copy overwrites any existing file of the same name in path. '#'
                            // is replaced by '_' both here and in the Name attribute, so the two
                            // stay in step.
                            File.Copy(file_source, path + @"\" + file_name.Replace('#', '_'), true);
                            XmlNode plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + file_name.Replace('#', '_'), false);
                            string[] newItem1 = file_name.Split(new char[] { '#' });
                            string scal = "1:1";
                            // The scale comes from the name only when splitting on '#' gives
                            // exactly three parts. For example, "plan#500#1.jpg" gives "1:500". A
                            // name with no '#', or with more than two, falls back to "1:1".
                            if (newItem1.Length == 3)
                                scal = @"1:" + newItem1[1];
                            AddAttribute(Doc, plan, "Scale", scal, false);
                            AddAttribute(Doc, plan, "Number", level.NumberLevel, true);
                            AddAttribute(Doc, plan, "Type", level.TypeLevelCode, true);
                            plans.AppendChild(plan);
                        }
                        Node.AppendChild(plans);
                    }
                }
                else
                {
                    // In this branch, Plans is appended even when no level has any files, so it
                    // can be empty. Each plan carries the number and type of the level it was
                    // found under.
                    XmlNode plans = Doc.CreateElement("Plans");
                    foreach (AllPositionInObject level1 in allLevels1)
                    {
                        string dir = obj.FileParent.GetDocDir(true);
                        string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, level1.Id, "*.*");
                        if (files.Length != 0)
                        {
                            foreach (string file in files)
                            {
                                string[] newItem = file.Split(new char[] { '\\' });
                                string file_name = newItem[newItem.Length - 1];
                                string file_source = dir + @"\" + file_name;
                                File.Copy(file_source, path + @"\" + file_name.Replace('#', '_'), true);
                                XmlNode plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + file_name.Replace('#', '_'), false);
                                string[] newItem1 = file_name.Split(new char[] { '#' });
                                string scal = "1:1";
                                if (newItem1.Length == 3)
                                    scal = @"1:" + newItem1[1];
                                AddAttribute(Doc, plan, "Scale", scal, false);
                                AddAttribute(Doc, plan, "Number", level1.NumberLevel, true);
                                AddAttribute(Doc, plan, "Type", level1.TypeLevelCode, true);
                                plans.AppendChild(plan);
                            }
                        }
                    }
                    Node.AppendChild(plans);
                }
            }

            // The sub-building writer gets the same Doc and Node, the object, the coordinate
            // settings and path. Whatever it adds lands between Plans and MaximumDepthHeight.
            eNewSubBuilding subBuilds = new eNewSubBuilding(Doc, Node, obj, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, path);

            XmlNode depthheightNode = Doc.CreateElement("MaximumDepthHeight");
            XmlNode downNode = Doc.CreateElement("Depth");
            // Depth and height keep a '.' separator, like the area and the coordinates.
            downNode.InnerText = obj.oksMinDown.ToString("0.0").Replace(',', '.');
            depthheightNode.AppendChild(downNode);
            XmlNode upNode = Doc.CreateElement("Height");
            upNode.InnerText = obj.oksMaxUp.ToString("0.0").Replace(',', '.');
            depthheightNode.AppendChild(upNode);
            // Depth and height are written only when both values are zero or greater. A negative
            // value on either side drops the whole element.
            if ((obj.oksMinDown >= 0) && (obj.oksMaxUp >= 0))
                Node.AppendChild(depthheightNode);

            // IntersectionPoints is built from the object's under-construction contours. It is
            // attached only if at least one of those contours has a point.
            XmlNode inPoints = Doc.CreateElement("IntersectionPoints");
            bool haveInP = false;
            geomContourItem[] allInP = null;
            if (obj != null)
            {
                bool save = false;
                allInP = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.CNTUnderConstruction, obj.oksVellenixlNumber);
                // count runs across all contours, so point numbering does not restart. For
                // example, if the first contour has 4 points, the second contour's first point
                // gets SuNmb 5.
                int count = 0;
                foreach (geomContourItem item in allInP)
                {
                    XmlNode inP = Doc.CreateElement("IntersectionPoint");
                    int zu;
                    // A record number that parses as an integer is written in normalized form
                    // under NumberRecord, so "007" is written as "7". Anything else is written
                    // as-is under Definition.
                    if (!int.TryParse(item.cnNumberRecord, out zu))
                        AddAttribute(Doc, inP, "Definition", item.cnNumberRecord, false);
                    else
                        AddAttribute(Doc, inP, "NumberRecord", zu.ToString(), false);
                    XmlNode inPC = Doc.CreateElement("EntitySpatialIntersection");
                    // The contour's own zone and coordinate system take precedence. The building's
                    // values are used only when the contour's are empty.
                    AddAttribute(Doc, inPC, "CsCode", (item.cnNumZone != string.Empty) ? item.cnNumZone : obj.oksKeyCodeZON, false);
                    AddAttribute(Doc, inPC, "Name", (item.cnSystemCoordinat != string.Empty) ? item.cnSystemCoordinat : obj.oksSystemCoord, true);
                    XmlNode inPC1 = Doc.CreateElement("SpatialElementIntersection");
                    // An outer contour is written as "1", an inner one as "2", and any other
                    // contour type as "0".
                    string t = "0";
                    if (item.cnTypeContour == geomContourType.CNTOut) t = "1";
                    if (item.cnTypeContour == geomContourType.CNTIn) t = "2";
                    AddAttribute(Doc, inPC1, "Underground", t, false);

                    geomPointItem[] pnts = null;
                    pnts = geomPointItem.GetContourPoints(item.Id);

                    foreach (geomPointItem pnt in pnts)
                    {
                        count++;
                        save = true;
                        haveInP = true;
                        XmlNode inPCu = Doc.CreateElement("SpelementUnitIntersection");
                        AddAttribute(Doc, inPCu, "TypeUnit", "Точка", false);
                        AddAttribute(Doc, inPCu, "SuNmb", count.ToString(), false);
                        XmlNode inPCo = Doc.CreateElement("OrdinateIntersection");

                        // With changeXY set, the stored Y goes into the X attribute and the stored
                        // X into Y. Both are written with two decimals and a '.' separator.
                        if (!changeXY)
                        {
                            AddAttribute(Doc, inPCo, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, inPCo, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, inPCo, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, inPCo, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, inPCo, "NumGeopoint", pnt.pntNum, false);
                        AddAttribute(Doc, inPCo, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                        inPCu.AppendChild(inPCo);
                        inPC1.AppendChild(inPCu);
                    }
                    inPC.AppendChild(inPC1);
                    inP.AppendChild(inPC);
                    // save is declared outside the contour loop and is never reset. Once any
                    // contour has produced a point, every later contour is appended as well, even
                    // one with no points.
                    if (save)
                        inPoints.AppendChild(inP);
                }
            }
            if (haveInP)
                Node.AppendChild(inPoints);
        }
    }
}
