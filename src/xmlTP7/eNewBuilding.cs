/*
 * Builds one "NewBuilding" XML element for a building object and fills it, all inside the
 * constructor, from the object's own properties and from lookups keyed by obj.Id. The data covers
 * earlier block and old numbers, parent parcels, method, assignation, walls, years, floors, area,
 * a structured address, contours, child flats and parking spaces, plan files, depth and height,
 * intersection points and cultural heritage. Every child is created on the shared Doc and appended
 * to Node in code order, so moving a block changes element order in the output. Many sections are
 * appended only when their source data is non-empty. Plan files are also copied into the folder
 * given by path, so the call touches the file system as well as the XML.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP7
{
    public class eNewBuilding : BaseXML
    {
        /// <summary>
        /// Doc must be the document that will own Node, because every element here is created
        /// through it. CoordSys_GUID and changeXY are passed on to the spatial, flat and parking
        /// builders. path is both the copy target for plan files and an argument to eFlat, eCar and
        /// eNewSubBuilding. prflats decides whether flats and parking spaces are written at all.
        /// </summary>
        public eNewBuilding(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path, bool prflats)
        {
            Doc = doc;
            Node = Doc.CreateElement("NewBuilding");
            // Keeps "00" when no block numbers are found, because the loop below is the only place
            // that overwrites it.
            string cadblock = "00";

            // This lookup uses the TP file type, while old numbers and previous vellenixl numbers
            // below use the KV type. The same lookup therefore yields different lists depending on
            // that second argument.
            AllPrevVellenixlNumber[] blok = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.TP);
            if (blok.Length != 0)
            {
                XmlNode bloki = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber apcn in blok)
                {
                    XmlNode blokitem = Doc.CreateElement("VellenixlBlock");
                    blokitem.InnerText = apcn.VellenixlNumber;
                    // Substring throws if a vellenixl number is shorter than 2 characters. After
                    // the loop, cadblock holds the prefix of the last block.
                    cadblock = apcn.VellenixlNumber.Substring(0, 2);
                    bloki.AppendChild(blokitem);
                }
                Node.AppendChild(bloki);
            }

            // OldNumbers is appended only when at least one old number exists. Each entry becomes
            // one OldNumber element with four attributes.
            AllOldNumber[] onTP = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.KV);
            if (onTP.Length != 0)
            {
                XmlNode numold = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber aoldN in onTP)
                {
                    XmlNode on1 = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, on1, "Number", aoldN.Number, true);
                    AddAttribute(Doc, on1, "Type", aoldN.Type_Number, true);
                    AddAttribute(Doc, on1, "Date", aoldN.DateXML, true);
                    AddAttribute(Doc, on1, "Organ", aoldN.Organ, true);
                    numold.AppendChild(on1);
                }
                Node.AppendChild(numold);
            }

            // Each parcel contributes only its zuVellenixlNumber text. With an empty parcel list,
            // no ParentVellenixlNumbers element is written.
            ALLParcelInfoItem[] parcella = obj.GetParcelList();
            if (parcella.Length != 0)
            {
                XmlNode parnum = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem ParcItem in parcella)
                {
                    XmlNode nums = Doc.CreateElement("VellenixlNumber");
                    nums.InnerText = ParcItem.zuVellenixlNumber;
                    parnum.AppendChild(nums);
                }
                Node.AppendChild(parnum);
            }

            // The check compares against string.Empty, so a null value is not filtered here.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode meth = Doc.CreateElement("Method");
                meth.InnerText = obj.oksGetMetod;
                Node.AppendChild(meth);
            }
            // Same lookup as the block numbers, but with the KV type; the results go under
            // PrevVellenixlNumbers instead.
            AllPrevVellenixlNumber[] prevKVs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.KV);
            if (prevKVs.Length != 0)
            {
                XmlNode numprevkv = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber aKV in prevKVs)
                {
                    XmlNode nums = Doc.CreateElement("VellenixlNumber");
                    nums.InnerText = aKV.VellenixlNumber;
                    numprevkv.AppendChild(nums);
                }
                Node.AppendChild(numprevkv);
            }
            XmlNode assign = Doc.CreateElement("AssignationBuilding");
            string assCode = obj.oksAssignationCode;
            // The two remaps run in this order on purpose. With this order, "204004000000" becomes
            // "204005000000" and stays there, because the first check has already run. If the
            // lines were swapped, "204004000000" would be remapped twice and end up as
            // "204006000000". AssignationBuilding is always appended, even when the code is empty.
            if (assCode == "204005000000") assCode = "204006000000";
            if (assCode == "204004000000") assCode = "204005000000";
            assign.InnerText = assCode;
            Node.AppendChild(assign);

            if (obj.oksName != string.Empty)
            {
                XmlNode name = Doc.CreateElement("Name");
                name.InnerText = obj.oksName;
                Node.AppendChild(name);
            }
            string matWalls = obj.oksWallCode;
            if (matWalls != string.Empty)
            {
                // Wall codes are stored as one pipe-separated string, and each piece becomes its
                // own Material element. For example, "a|b" gives two Material elements, and "a||b"
                // gives three, the middle one with an empty Wall value.
                string[] split = matWalls.Split('|');
                XmlNode elementsConstruct = Doc.CreateElement("ElementsConstruct");
                foreach (string wall in split)
                {
                    XmlNode material = Doc.CreateElement("Material");
                    AddAttribute(Doc, material, "Wall", wall, false);
                    elementsConstruct.AppendChild(material);
                }
                // DifferentWall is only ever placed inside ElementsConstruct. It is therefore
                // dropped whenever oksWallCode is empty, even if oksWallOther has text.
                if (!string.IsNullOrEmpty(obj.oksWallOther))
                {
                    XmlNode differentWall = Doc.CreateElement("DifferentWall");
                    differentWall.InnerText = obj.oksWallOther;
                    elementsConstruct.AppendChild(differentWall);
                }
                Node.AppendChild(elementsConstruct);
            }

            // ExploitationChar is appended unconditionally, whatever its three values are.
            XmlNode explCh = Doc.CreateElement("ExploitationChar");
            AddAttribute(Doc, explCh, "YearUsed", obj.oksYearUsed, true);
            AddAttribute(Doc, explCh, "CenturyPeriod", obj.oksVek, true);
            AddAttribute(Doc, explCh, "YearBuilt", obj.oksYearBuilt, true);
            Node.AppendChild(explCh);

            // The non-short-circuit | evaluates both sides but gives the same result as ||. Floors
            // is written when either count is non-empty, and both attributes are then always
            // added.
            if (obj.oksFloors != String.Empty | obj.oksUnFloors != String.Empty)
            {
                XmlNode floors = Doc.CreateElement("Floors");
                AddAttribute(Doc, floors, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, floors, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(floors);
            }

            XmlNode area = Doc.CreateElement("Area");
            // One decimal place, then comma replaced by dot, so the output does not depend on the
            // culture's decimal separator. For example, 52.37 formats as "52.4", or "52,4" under a
            // comma culture, which becomes "52.4".
            area.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
            // The result is an Area element nested inside another Area element. The outer one
            // wraps the value and the optional Inaccuracy.
            XmlNode parea = Doc.CreateElement("Area");
            parea.AppendChild(area);
            // Inaccuracy is always created but attached only when oksErrorStr is non-empty.
            XmlNode error = Doc.CreateElement("Inaccuracy");
            if (obj.oksErrorStr != string.Empty)
            {
                error.InnerText = obj.oksErrorStr;
                parea.AppendChild(error);
            }
            Node.AppendChild(parea);

            XmlNode address = Doc.CreateElement("Address");
            // zuOrient true writes "0", false writes "1".
            AddAttribute(Doc, address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

            // Every address part below is derived from the same obj.zuAddress through refKLADR, so
            // all of them describe one address.
            string FIAS = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, address, "FIAS", FIAS, false);
            string Index = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, address, "PostalCode", Index, false);
            AddNode(Doc, address, "RussianFederation", "Российская Федерация", false);
            // The region code also takes the land vellenixl number, not only the address.
            string Region = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, address, "Region", Region, true);

            // Each level element is added only when its name is non-empty, and each level is
            // tested separately. A missing district therefore does not suppress the city or
            // street.
            KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
            if (!District.isEmptyName)
            {
                XmlNode districtNode = Doc.CreateElement("District");
                AddAttribute(Doc, districtNode, "Name", District.NameLevel, false);
                AddAttribute(Doc, districtNode, "Type", District.TypeLevel, false);
                address.AppendChild(districtNode);
            }

            KLADRLevel City = refKLADR.XMLCity(obj.zuAddress);
            if (!City.isEmptyName)
            {
                XmlNode cityNode = Doc.CreateElement("City");
                AddAttribute(Doc, cityNode, "Name", City.NameLevel, false);
                AddAttribute(Doc, cityNode, "Type", City.TypeLevel, false);
                address.AppendChild(cityNode);
            }

            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!UrbanDistrict.isEmptyName)
            {
                XmlNode urbanDistrictNode = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, urbanDistrictNode, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, urbanDistrictNode, "Type", UrbanDistrict.TypeLevel, false);
                address.AppendChild(urbanDistrictNode);
            }

            KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!Soviet.isEmptyName)
            {
                XmlNode sovietNode = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, sovietNode, "Name", Soviet.NameLevel, false);
                AddAttribute(Doc, sovietNode, "Type", Soviet.TypeLevel, false);
                address.AppendChild(sovietNode);
            }

            // Location
            KLADRLevel Location = refKLADR.XMLLocation(obj.zuAddress);
            if (!Location.isEmptyName)
            {
                XmlNode locationNode = Doc.CreateElement("Locality");
                AddAttribute(Doc, locationNode, "Name", Location.NameLevel, false);
                AddAttribute(Doc, locationNode, "Type", Location.TypeLevel, false);
                address.AppendChild(locationNode);
            }

            // Street
            KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
            if (!Street.isEmptyName)
            {
                XmlNode streetNode = Doc.CreateElement("Street");
                AddAttribute(Doc, streetNode, "Name", Street.NameLevel, false);
                AddAttribute(Doc, streetNode, "Type", Street.TypeLevel, false);
                address.AppendChild(streetNode);
            }

            // Level1
            KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!Level1.isEmptyName)
            {
                XmlNode level1Node = Doc.CreateElement("Level1");
                AddAttribute(Doc, level1Node, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, level1Node, "Type", Level1.TypeLevel, false);
                address.AppendChild(level1Node);
            }

            // Level2
            KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!Level2.isEmptyName)
            {
                XmlNode level2Node = Doc.CreateElement("Level2");
                AddAttribute(Doc, level2Node, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, level2Node, "Type", Level2.TypeLevel, false);
                address.AppendChild(level2Node);
            }

            // Level3
            KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!Level3.isEmptyName)
            {
                XmlNode level3Node = Doc.CreateElement("Level3");
                AddAttribute(Doc, level3Node, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, level3Node, "Type", Level3.TypeLevel, false);
                address.AppendChild(level3Node);
            }

            // Apartment
            KLADRLevel Apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!Apartment.isEmptyName)
            {
                XmlNode apartmentNode = Doc.CreateElement("Apartment");
                AddAttribute(Doc, apartmentNode, "Value", Apartment.NameLevel, false);
                AddAttribute(Doc, apartmentNode, "Type", Apartment.TypeLevel, false);
                address.AppendChild(apartmentNode);
            }

            // Other and Note close the address, after all hierarchical levels, and Address is then
            // appended to Node in one step.
            string Other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, address, "Other", Other, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, address, "Note", Note, false);
            Node.AppendChild(address);

            bool changeCoord = false;
            // The building's contours are fetched by Id and by the object's own vellenixl number,
            // then handed to eEntity_Spatial_V6 together with Node, the coordinate system, zone
            // and X/Y swap flag.
            eEntity_Spatial_V6 Entity_Spatial_V6 = new eEntity_Spatial_V6(
                Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Building, obj.oksVellenixlNumber), CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, true, out  changeCoord);
            

            // The wrapper and its single child are built every time but attached only when
            // oksKeyCodeVID is non-empty.
            XmlNode oPermitedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode oPermitedUse = Doc.CreateElement("ObjectPermittedUse");
            oPermitedUse.InnerText = obj.oksKeyCodeVID;
            oPermitedUses.AppendChild(oPermitedUse);

            if (obj.oksKeyCodeVID != string.Empty) Node.AppendChild(oPermitedUses);


            if (prflats)
            {
                // The Flats container is appended only if the list has entries. New flats also
                // receive path, metod and the parent's zuOrient, while existing flats get only Doc
                // and the item.
                ALLObjectInfoItem[] flats = obj.GetChildFlatList(true);
                XmlNode xlFlat = Doc.CreateElement("Flats");
                foreach (ALLObjectInfoItem fi in flats)
                {
                    // A flat without a vellenixl number is written as new (eFlat). One that
                    // already has a number is written as existing (eExFlat).
                    if (fi.oksVellenixlNumber == string.Empty)
                    {
                        XmlNode flatNode = new eFlat("Flat", Doc, fi, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                        xlFlat.AppendChild(flatNode);
                    }
                    else
                    {
                        XmlNode flatNode = new eExFlat(Doc, fi).Node;
                        xlFlat.AppendChild(flatNode);
                    }
                }
                if (flats.Length != 0) Node.AppendChild(xlFlat);

                // Parking spaces follow the same pattern as flats and are also gated by prflats,
                // under a separate CarParkingSpaces container.
                ALLObjectInfoItem[] parks = obj.GetChildParkList(true);
                XmlNode xlPark = Doc.CreateElement("CarParkingSpaces");
                foreach (ALLObjectInfoItem fi in parks)
                {
                    // Same rule as for flats: no vellenixl number means a new parking space,
                    // otherwise an existing one.
                    if (fi.oksVellenixlNumber == string.Empty)
                    {
                        XmlNode carNode = new eCar("CarParkingSpace", Doc, fi, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                        xlPark.AppendChild(carNode);
                    }
                    else
                    {
                        XmlNode carNode = new eExCar(Doc, fi).Node;
                        xlPark.AppendChild(carNode);
                    }
                }
                if (parks.Length != 0) Node.AppendChild(xlPark);
            }

            // Схема расположения
            AllPositionInObject[] poss = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Схема_расположения);
            // poss serves only as an existence check. When GetPosition returns a position, plans
            // come from that one position. Otherwise plans are collected from every level in
            // levelsShemy.
            if (poss.Length != 0) // Имеется 
            {
                AllPositionInObject pos = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Схема_расположения);
                AllPositionInObject[] levelsShemy = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Схема_расположения);
                if (pos != null)
                {
                    string DocDir = obj.FileParent.GetDocDir(true);
                    // Plan files are searched in the parent file's document folder by position Id
                    // with the mask "*.*". With no files found, no Plans element is written in
                    // this branch.
                    string[] PlanPos = ALLDocInfoItem.GetPlanFiles(DocDir, pos.Id, "*.*");
                    if (PlanPos.Length != 0)
                    {
                        XmlNode plans = Doc.CreateElement("Plans");
                        foreach (string DocFileName in PlanPos)
                        {
                            // Only the last backslash-separated segment is kept, and the file is
                            // reopened from DocDir under that name. The copy overwrites any file
                            // of the same name in path, with '#' replaced by '_' in the target
                            // name.
                            string[] DocSplitName = DocFileName.Split('\\');
                            string RealDocFileName = DocSplitName[DocSplitName.Length - 1];
                            string FileDoc = DocDir + "\\" + RealDocFileName;
                            System.IO.File.Copy(FileDoc, path + "\\" + RealDocFileName.Replace('#', '_'), true);

                            XmlNode plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + RealDocFileName.Replace('#', '_'), false);
                            // The scale comes from the name only when it splits on '#' into
                            // exactly three parts. For example, "plan#500#a.jpg" gives "1:500" and
                            // is copied as "plan_500_a.jpg", while "plan.jpg" gives "1:1".
                            string[] r = RealDocFileName.Split('#');
                            string mas = "1:1";
                            if (r.Length == 3) mas = "1:" + r[1];
                            AddAttribute(Doc, plan, "Scale", mas, false);
                            // Number and Type come from the single position, so every plan in this
                            // loop shares them.
                            AddAttribute(Doc, plan, "Number", pos.NumberLevel, true);
                            AddAttribute(Doc, plan, "Type", pos.TypeLevelCode, true);

                            plans.AppendChild(plan);
                        }
                        Node.AppendChild(plans);

                    }
                }
                else
                {
                    // In this branch Plans is appended even when no level has files, so it can be
                    // written with no Plan children.
                    XmlNode plans = Doc.CreateElement("Plans");
                    foreach(AllPositionInObject alp_level in levelsShemy)
                    {
                        // DocDir is recomputed for each level, but it depends only on obj, so
                        // every level reads from the same folder.
                        string DocDir = obj.FileParent.GetDocDir(true);
                        string[] PlanPos = ALLDocInfoItem.GetPlanFiles(DocDir, alp_level.Id, "*.*");
                        if (PlanPos.Length != 0)
                        {                            
                            foreach (string DocFileName in PlanPos)
                            {
                                string[] DocSplitName = DocFileName.Split('\\');
                                string RealDocFileName = DocSplitName[DocSplitName.Length - 1];
                                string FileDoc = DocDir + "\\" + RealDocFileName;
                                System.IO.File.Copy(FileDoc, path + "\\" + RealDocFileName.Replace('#', '_'), true);

                                XmlNode plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, plan, "Name", "Requests_GZK_Realty\\" + RealDocFileName.Replace('#', '_'), false);
                                string[] r = RealDocFileName.Split('#');
                                string mas = "1:1";
                                if (r.Length == 3) mas = "1:" + r[1];
                                AddAttribute(Doc, plan, "Scale", mas, false);
                                // Here Number and Type come from each level, so plans from
                                // different levels carry different values.
                                AddAttribute(Doc, plan, "Number", alp_level.NumberLevel, true);
                                AddAttribute(Doc, plan, "Type", alp_level.TypeLevelCode, true);

                                plans.AppendChild(plan);
                            }                            
                        }
                    }
                    Node.AppendChild(plans);
                }
            }

            // eNewSubBuilding receives Node and path, just as the plan copying does, and runs
            // between the plans and the depth and height section.
            eNewSubBuilding sub = new eNewSubBuilding(Doc, Node, obj, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, path);


            XmlNode maxDHNode = Doc.CreateElement("MaximumDepthHeight");
            XmlNode minDepthNode = Doc.CreateElement("Depth");
            // Depth and height use the same one-decimal, dot-separator formatting as the area.
            minDepthNode.InnerText = obj.oksMinDown.ToString("0.0").Replace(',', '.');
            maxDHNode.AppendChild(minDepthNode);
            XmlNode maxHeightNode = Doc.CreateElement("Height");
            maxHeightNode.InnerText = obj.oksMaxUp.ToString("0.0").Replace(',', '.');
            maxDHNode.AppendChild(maxHeightNode);

            // Both values must be zero or more for either one to be written. For example,
            // oksMinDown = -1 suppresses the whole element, including a valid height.
            if ((obj.oksMinDown >= 0) && (obj.oksMaxUp >= 0)) Node.AppendChild(maxDHNode);


            
            //добавление точек пересечений
            XmlNode IntersectionPoints = Doc.CreateElement("IntersectionPoints");
            bool IntersectionPointsExist = false;
            geomContourItem[] intcontours = null;

            if(obj != null)
            {
                bool pointEx = false;
                intcontours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Boundary_points, obj.oksVellenixlNumber);
                // spelemUnit is declared outside the contour loop and never reset. SuNmb numbering
                // therefore runs across all contours: a first contour with 3 points uses 1–3, and
                // the next one starts at 4.
                int spelemUnit = 0;
                foreach (geomContourItem gc in intcontours)
                {
                    XmlNode IntersectionPoint = Doc.CreateElement("IntersectionPoint");
                    int nPoint = 0;
                    // A numeric record number is reparsed and written back, so "007" becomes
                    // NumberRecord="7". Any non-numeric text goes unchanged into Definition.
                    if (!int.TryParse(gc.cnNumberRecord, out nPoint)) //Если НЕ число
                    {
                        AddAttribute(Doc, IntersectionPoint, "Definition", gc.cnNumberRecord, false);
                    }
                    else
                    {
                        AddAttribute(Doc, IntersectionPoint, "NumberRecord", nPoint.ToString(), false);
                    }

                    XmlNode EntitySpatialIntersection = Doc.CreateElement("EntitySpatialIntersection");
                    // The contour's own zone and coordinate-system name win. The object's values
                    // are used only when the contour's values are empty.
                    AddAttribute(Doc, EntitySpatialIntersection, "CsCode", gc.cnNumZone != string.Empty ? gc.cnNumZone : obj.oksKeyCodeZON, false);
                    AddAttribute(Doc, EntitySpatialIntersection, "Name", gc.cnSystemCoordinat != string.Empty ? gc.cnSystemCoordinat : obj.oksSystemCoord, true);

                    XmlNode SpatialElementIntersection = Doc.CreateElement("SpatialElementIntersection");
                    string su = "0";
                    // Underground defaults to "0" and becomes "1" for Ordinate contours or "2" for
                    // Misc contours.
                    if (gc.cnTypeContour == geomContourType.Ordinate) su = "1";
                    if (gc.cnTypeContour == geomContourType.Misc) su = "2";
                    AddAttribute(Doc, SpatialElementIntersection, "Underground", su, false);

                    geomPointItem[] pnts = null;
                    pnts = geomPointItem.GetContourPoints(gc.Id);
                    foreach (geomPointItem gp in pnts)
                    {
                        spelemUnit++;
                        pointEx = true;
                        IntersectionPointsExist = true;
                        XmlNode SpelementUnit = Doc.CreateElement("SpelementUnitIntersection");
                        AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
                        AddAttribute(Doc, SpelementUnit, "SuNmb", spelemUnit.ToString(), false);

                        XmlNode Ordinate = Doc.CreateElement("OrdinateIntersection");
                        // With changeXY, the stored X and Y are swapped in the output. Both are
                        // formatted to two decimals with a dot separator.
                        if (!changeXY)
                        {
                            AddAttribute(Doc, Ordinate, "X", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, Ordinate, "Y", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, Ordinate, "X", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, Ordinate, "Y", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, Ordinate, "NumGeopoint", gp.pntNum, false);
                        AddAttribute(Doc, Ordinate, "DeltaGeopoint", gp.pntError.ToString("0.00").Replace(',', '.'), false);
                        // PointPref gets a value only when the first character of OldNumView has
                        // code 1085; otherwise an empty string is passed. Indexing [0] throws if
                        // OldNumView is empty.
                        AddAttributeIfNotEmpty(Doc, Ordinate, "PointPref", gp.OldNumView[0] == 1085 ? "н" : "");
                        AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", gp.pntMethod);
                        AddAttributeIfNotEmpty(Doc, Ordinate, "Formula", gp.pntFormula);

                        SpelementUnit.AppendChild(Ordinate);
                        SpatialElementIntersection.AppendChild(SpelementUnit);
                    }
                    EntitySpatialIntersection.AppendChild(SpatialElementIntersection);
                    IntersectionPoint.AppendChild(EntitySpatialIntersection);
                    if (pointEx) IntersectionPoints.AppendChild(IntersectionPoint);
                }
            }
            // The IntersectionPoints container is attached only after at least one point has been
            // written anywhere in the loop.
            if (IntersectionPointsExist) Node.AppendChild(IntersectionPoints);

            // The heritage text in oksHeritage is parsed once here. Nothing is written unless the
            // parsed result is non-empty.
            AllCulturalHeritage CulturalHeritage = new AllCulturalHeritage(obj.oksHeritage);
            if (!CulturalHeritage.isEmpty)
            {
                XmlNode cultHeritage = Doc.CreateElement("CulturalHeritage");
                // isEGROKN chooses the wrapper name, InclusionEGROKN or AssignmentEGROKN, and both
                // wrappers get the same three children in the same order.
                if (CulturalHeritage.isEGROKN)
                {
                    XmlNode ogh = Doc.CreateElement("InclusionEGROKN");
                    XmlNode ri = Doc.CreateElement("RegNum");
                    ri.InnerText = CulturalHeritage.RegNum;
                    ogh.AppendChild(ri);
                    XmlNode ok = Doc.CreateElement("ObjCultural");
                    ok.InnerText = CulturalHeritage.ObjCultural;
                    ogh.AppendChild(ok);
                    XmlNode nc = Doc.CreateElement("NameCultural");
                    nc.InnerText = CulturalHeritage.NameCultural;
                    ogh.AppendChild(nc);
                    cultHeritage.AppendChild(ogh);
                }
                else
                {
                    XmlNode gh = Doc.CreateElement("AssignmentEGROKN");
                    XmlNode ri = Doc.CreateElement("RegNum");
                    ri.InnerText = CulturalHeritage.RegNum;
                    gh.AppendChild(ri);
                    XmlNode ok = Doc.CreateElement("ObjCultural");
                    ok.InnerText = CulturalHeritage.ObjCultural;
                    gh.AppendChild(ok);
                    XmlNode nc = Doc.CreateElement("NameCultural");
                    nc.InnerText = CulturalHeritage.NameCultural;
                    gh.AppendChild(nc);
                    cultHeritage.AppendChild(gh);
                }

                bool docsExist = false;
                XmlNode hdocs = Doc.CreateElement("Documents");
                // Each referenced document is looked up in the parent file, and ids that return
                // null are skipped. Documents is attached only if at least one lookup succeeded.
                foreach (long hDocId in CulturalHeritage.Documents)
                {
                    ALLDocInfoItem ChDoc = ALLDocInfoItem.GetDoc(obj.FileParent, hDocId);
                    if (ChDoc != null)
                    {
                        // An empty or null type code falls back to a default code. Two specific
                        // codes are then folded into a shared code. Because the default is set
                        // first, it is never folded.
                        string dpDocTypeCODE = ChDoc.dpDocTypeCODE;
                        if ((dpDocTypeCODE == string.Empty) || (dpDocTypeCODE == null))
                            dpDocTypeCODE = "558501030000";
                        if ((dpDocTypeCODE == "558206010000") || (dpDocTypeCODE == "558206020000"))
                            dpDocTypeCODE = "558206000000";
                        // Missing name, series and number each fall back to "б/н", and a missing
                        // issuer falls back to "н/н", so the values passed on are never empty.
                        string doDocName = ChDoc.doDocName;
                        if ((doDocName == string.Empty) || (doDocName == null))
                            doDocName = "б/н";
                        string doDocSeries = ChDoc.doDocSeries;
                        if ((doDocSeries == string.Empty) || (doDocSeries == null))
                            doDocSeries = "б/н";
                        string doDocNum = ChDoc.doDocNum;
                        if ((doDocNum == string.Empty) || (doDocNum == null))
                            doDocNum = "б/н";
                        string doIssueOrgName = ChDoc.doIssueOrgName;
                        if ((doIssueOrgName == string.Empty) || (doIssueOrgName == null))
                            doIssueOrgName = "н/н";
                        // DateTime.MinValue marks a document with no date, and it is written as an
                        // empty string. Any other date is written as yyyy-MM-dd, for example
                        // "2019-03-07".
                        string doDocDate = string.Empty;
                        if (ChDoc.doDocDate != DateTime.MinValue)
                            doDocDate = ChDoc.doDocDate.ToString("yyyy-MM-dd");
                        docsExist = true;
                        eNewConstruction.AddInputData(Doc, hdocs, "Document", dpDocTypeCODE, doDocName,
                            doDocSeries, doDocNum, doDocDate, doIssueOrgName);
                    }
                }
                if (docsExist) cultHeritage.AppendChild(hdocs);

                long ddId = CulturalHeritage.DetailsDocument;
                // DetailsDocument goes through the same normalization but is added directly under
                // CulturalHeritage, not under Documents. A failed lookup simply omits it.
                ALLDocInfoItem DetDoc = ALLDocInfoItem.GetDoc(obj.FileParent, ddId);
                if (DetDoc != null)
                {
                    string dpDocTypeCODE = DetDoc.dpDocTypeCODE;
                    if ((dpDocTypeCODE == string.Empty) || (dpDocTypeCODE == null))
                        dpDocTypeCODE = "558501030000";
                    if ((dpDocTypeCODE == "558206010000") || (dpDocTypeCODE == "558206020000"))
                        dpDocTypeCODE = "558206000000";
                    string doDocName = DetDoc.doDocName;
                    if ((doDocName == string.Empty) || (doDocName == null))
                        doDocName = "б/н";
                    string doDocSeries = DetDoc.doDocSeries;
                    if ((doDocSeries == string.Empty) || (doDocSeries == null))
                        doDocSeries = "б/н";
                    string doDocNum = DetDoc.doDocNum;
                    if ((doDocNum == string.Empty) || (doDocNum == null))
                        doDocNum = "б/н";
                    string doIssueOrgName = DetDoc.doIssueOrgName;
                    if ((doIssueOrgName == string.Empty) || (doIssueOrgName == null))
                        doIssueOrgName = "н/н";
                    string doDocDate = string.Empty;
                    if (DetDoc.doDocDate != DateTime.MinValue)
                        doDocDate = DetDoc.doDocDate.ToString("yyyy-MM-dd");
                    eNewConstruction.AddInputData(Doc, cultHeritage, "DetailsDocument", dpDocTypeCODE, doDocName,
                            doDocSeries, doDocNum, doDocDate, doIssueOrgName);
                }

                // CulturalHeritage is the last element appended to Node.
                Node.AppendChild(cultHeritage);
            }
        }

    }
}
