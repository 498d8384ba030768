/*
 * Builds the NewConstruction XML element for one construction object and its nested parts on the
 * shared XmlDocument. The constructor reads the object, its parcels, previous and old numbers,
 * flats, parking spaces, positions and contours through the data classes. It appends child
 * elements to Node in a fixed order, so the order of the blocks below is the order in the output.
 * Most optional blocks are created first and appended only when their source has content. Flats,
 * parking spaces, spatial data and sub-constructions are built by other element classes given the
 * same Doc, and plan files are copied into the folder in path while their names go into Plan
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP6
{
    /// <summary>
    /// All work happens in the constructor and in AddNodeAdres, which relies on Doc having been set
    /// by the constructor.
    /// </summary>
    public class eNewConstruction : BaseXML
    {
        /// <summary>
        /// changeXY swaps X and Y in every coordinate written here and is passed on to the child
        /// builders; path is the folder plan files are copied into; metod is only passed on to
        /// eFlat and eCar.
        /// </summary>
        public eNewConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, Boolean changeXY, string metod, string path)
        {
            // Doc must be set before any CreateElement call, including those in AddNodeAdres, and
            // Node is the root that every block below is appended to.
            Doc = doc;
            Node = Doc.CreateElement("NewConstruction");
            //все регионы ОКС
            AllPrevVellenixlNumber[] listCadBlock = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.oksFile);
            if (listCadBlock.Length != 0)
            {
                // The first two characters of each number are taken as its region, so a number
                // shorter than two characters makes Substring throw ArgumentOutOfRangeException.
                // For blocks "77:01:0001" and "77:02:0003" the list ends as just "77".
                List<string> listRegions = new List<string>();
                XmlNode VellenixlRegions = Doc.CreateElement("VellenixlRegions");
                foreach (AllPrevVellenixlNumber s in listCadBlock)
                {
                    string cr = s.VellenixlNumber.Substring(0, 2);
                    // List.Contains keeps each region once, in first-seen order.
                    if (!listRegions.Contains(cr))
                    {
                        XmlNode VellenixlRegion = Doc.CreateElement("VellenixlRegion");
                        VellenixlRegion.InnerText = cr;
                        VellenixlRegions.AppendChild(VellenixlRegion);
                        listRegions.Add(cr);
                    }
                }
                // VellenixlRegions is written only when the blocks cover more than one region. A
                // single region is left out.
                if (listRegions.Count > 1)
                    Node.AppendChild(VellenixlRegions);
            }
            //кадастровые блоки ОКС
            AllPrevVellenixlNumber[] listKV = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.oksFile);
            // CadRegion ends as the region of the last block in the list, or "00" when there are
            // none.
            string CadRegion = "00";
            if (listKV.Length != 0)
            {
                // Every block number is written in the order returned, with no duplicate check.
                XmlNode VellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber s in listKV)
                {
                    XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                    VellenixlBlock.InnerText = s.VellenixlNumber;
                    CadRegion = s.VellenixlNumber.Substring(0, 2);
                    VellenixlBlocks.AppendChild(VellenixlBlock);
                }
                Node.AppendChild(VellenixlBlocks);
            }
            //OldNumbers
            AllOldNumber[] listOldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.xmlFile);
            // Old numbers are read with the xmlFile type, while the block lists above use oksFile.
            if (listOldNumbers.Length != 0)
            {
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber s in listOldNumbers)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", s.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", s.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", s.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", s.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                Node.AppendChild(OldNumbers);
            }
            // /OldNumbers
            // Земельный участок
            ALLParcelInfoItem[] zu = obj.GetParcelList();
            if (zu.Length != 0)
            {
                // Each parcel linked to the object adds its number as it comes, duplicates
                // included.
                XmlNode ParentVellenixlNumbers = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem s in zu)
                {
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = s.zuVellenixlNumber;
                    ParentVellenixlNumbers.AppendChild(VellenixlNumber);
                }
                Node.AppendChild(ParentVellenixlNumbers);
            }
            // Method is left out when the text is empty.
            if (obj.oksGetMetod != string.Empty)
            {
                XmlNode NewGet = Doc.CreateElement("Method");
                NewGet.InnerText = obj.oksGetMetod;
                Node.AppendChild(NewGet);
            }
            //PrevVellenixlNumbers
            AllPrevVellenixlNumber[] listCad = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.xmlFile);
            // Previous numbers come from the same lookup as the block lists, called with xmlFile
            // instead of oksFile.
            if (listCad.Length != 0)
            {
                XmlNode PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber s in listCad)
                {
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = s.VellenixlNumber;
                    PrevVellenixlNumbers.AppendChild(VellenixlNumber);
                }
                Node.AppendChild(PrevVellenixlNumbers);
            }
            //AssignationName
            XmlNode AssignationName = Doc.CreateElement("AssignationName");
            // AssignationName and ExploitationChar are written even when their values are empty;
            // Name and Floors are not.
            AssignationName.InnerText = obj.oksAssignationCode;
            Node.AppendChild(AssignationName);
            //Name
            if (obj.oksName != string.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                Node.AppendChild(Name);
            }
            //ExploitationChar
            XmlNode ExploitationChar = Doc.CreateElement("ExploitationChar");
            AddAttribute(Doc, ExploitationChar, "YearBuilt", obj.oksYearBuilt, true);
            AddAttribute(Doc, ExploitationChar, "YearUsed", obj.oksYearUsed, true);
            Node.AppendChild(ExploitationChar);
            //Floors
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                // Floors is written when either count is set, so an object with only underground
                // floors still gets the element.
                XmlNode Floors = Doc.CreateElement("Floors");
                AddAttribute(Doc, Floors, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, Floors, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(Floors);
            }
            //KeyParameters
            string value = obj.oksKeyCodeTXT;
            if (value != string.Empty)
            {
                // The format is "type:value|type:value". A segment without a ':', such as an empty
                // one from a trailing '|', is skipped.
                string[] KeyParameterLs = value.Split(new Char[] { '|' });
                XmlNode KeyParameters = Doc.CreateElement("KeyParameters");
                foreach (string s in KeyParameterLs)
                {
                    // Only the first two parts of a segment are used: "a:b|c:d" gives two
                    // KeyParameter elements (a,b) and (c,d), while "a:b:c" keeps b and drops c.
                    string[] param = s.Split(new Char[] { ':' });
                    if (param.Length < 2) continue;
                    XmlNode KeyParameter = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, KeyParameter, "Type", param[0], false);
                    AddAttribute(Doc, KeyParameter, "Value", param[1], false);
                    KeyParameters.AppendChild(KeyParameter);
                }
                // KeyParameters is appended even when every segment was skipped, leaving it empty.
                Node.AppendChild(KeyParameters);
            }
            //Locations             
            XmlNode Locations = Doc.CreateElement("Locations");
            // The object's own address goes first, with the address-or-location flag set to the
            // opposite of zuOrient; further addresses, each with its own flag, are added only for
            // target code "101".
            AddNodeAdres(Locations, !obj.zuOrient, obj.zuAddress);
            if (obj.FileParent.flTargetCode == "101")
            {
                ALLObjectAdressDop[] adr = ALLObjectAdressDop.GetList(obj.Id);
                foreach (ALLObjectAdressDop a in adr)
                {
                    AddNodeAdres(Locations, a.prAdress, a.refAdress);
                }
            }
            Node.AppendChild(Locations);
            //Контуры
            Boolean errCoordInOut = false;
            // The oksContour type selects the outline contours for the spatial element; the
            // oksCoord contours are read separately for IntersectionPoints below.
            new eEntity_Spatial_V6(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.oksContour, obj.oksVellenixlNumber), CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, true, out errCoordInOut);
            //ObjectPermittedUses
            XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
            ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
            ObjectPermittedUses.AppendChild(ObjectPermittedUse);
            // Only one permitted use is written, and the whole block is dropped when the code is
            // empty.
            if (obj.oksKeyCodeVID != string.Empty)
                Node.AppendChild(ObjectPermittedUses);
            //Flats
            ALLObjectInfoItem[] listFlat = obj.GetChildFlatList(true);
            XmlNode Flats = Doc.CreateElement("Flats");
            foreach (ALLObjectInfoItem s in listFlat)
            {
                // Flats without a vellenixl number are written in full with their own contours and
                // plans. Flats that have a number are written as references through eExFlat.
                // Parking spaces follow the same rule below.
                if (s.oksVellenixlNumber == string.Empty)
                {
                    XmlNode Flat = new eFlat(Doc, s, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                    Flats.AppendChild(Flat);
                }
                else
                {
                    XmlNode Flat = new eExFlat(Doc, s).Node;
                    Flats.AppendChild(Flat);
                }
            }
            // Flats is appended only when the list has items, so it never appears empty.
            if (listFlat.Length != 0)
                Node.AppendChild(Flats);
            //CarParkingSpaces
            ALLObjectInfoItem[] listPark = obj.GetChildParkList(true);
            // Parking spaces follow the flats' pattern, with eCar and eExCar in place of eFlat and
            // eExFlat.
            XmlNode CarParkingSpaces = Doc.CreateElement("CarParkingSpaces");
            foreach (ALLObjectInfoItem s in listPark)
            {
                if (s.oksVellenixlNumber == string.Empty)
                {
                    XmlNode Car = new eCar(Doc, s, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                    CarParkingSpaces.AppendChild(Car);
                }
                else
                {
                    XmlNode Car = new eExCar(Doc, s).Node;
                    CarParkingSpaces.AppendChild(Car);
                }
            }
            // CarParkingSpaces is written only when there is at least one parking space.
            if (listPark.Length != 0)
                Node.AppendChild(CarParkingSpaces);
            //планы расположения ОБ во вложении
            AllPositionInObject[] list = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.oksFile);
            // This list only tests whether any position exists; the Plan content comes from
            // GetPosition or, when that returns null, from GetLevels.
            if (list.Length != 0)
            {
                AllPositionInObject item = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.oksFile);
                // Levels are fetched up front but used only when GetPosition returns null.
                AllPositionInObject[] items = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.oksFile);
                if (item != null)
                {
                    // fullName is the document folder the plan files are read from.
                    string fullName = obj.FileParent.GetDocDir(true);
                    // Files of longer ids that share the prefix, such as id 12 for id 1, are
                    // left out.
                    string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(fullName, item.Id, "*.*");
                    if (files.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string Namefull in files)
                        {
                            // Only the last backslash-separated segment of each found path is
                            // kept, and the source path is rebuilt from fullName, so the file must
                            // sit directly in that folder.
                            string[] path1 = Namefull.Split('\\');
                            string nameFile = path1[path1.Length - 1];
                            string Name = fullName + "\\" + nameFile;
                            // File.Copy overwrites a same-named file in path and throws if the
                            // source or target folder is missing, which ends the whole constructor
                            // before Plans is appended. Every '#' in the name becomes '_' in both
                            // the copy and the Name attribute.
                            File.Copy(Name, path + "\\" + nameFile.Replace('#', '_'), true);
                            XmlNode Plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + nameFile.Replace('#', '_'), false);
                            String[] fNS = nameFile.Split(new char[] { '#' });
                            // A name with exactly two '#' carries its scale in the middle part:
                            // "plan#500#1.png" gives "1:500" and is copied as "plan_500_1.png".
                            // Names with any other count of '#' get "1:1".
                            String sss = "1:1";
                            if (fNS.Length == 3)
                                sss = "1:" + fNS[1];
                            AddAttribute(Doc, Plan, "Scale", sss, false);
                            // Number and Type come from the single position item, so every plan
                            // file of that item carries the same values.
                            AddAttribute(Doc, Plan, "Number", item.NumberLevel, true);
                            AddAttribute(Doc, Plan, "Type", item.TypeLevelCode, true);
                            Plans.AppendChild(Plan);
                        }
                        Node.AppendChild(Plans);
                    }
                }
                else
                {
                    // With no single position, plans of all levels go into one Plans element, each
                    // with its own level's number and type. Plans is appended even when no level
                    // has files, leaving it empty.
                    XmlNode Plans = Doc.CreateElement("Plans");
                    foreach (AllPositionInObject it in items)
                    {
                        string fullName = obj.FileParent.GetDocDir(true);
                        string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(fullName, it.Id, "*.*");
                        if (files.Length != 0)
                        {
                            foreach (string Namefull in files)
                            {
                                string[] path1 = Namefull.Split('\\');
                                string nameFile = path1[path1.Length - 1];
                                string Name = fullName + "\\" + nameFile;
                                File.Copy(Name, path + "\\" + nameFile.Replace('#', '_'), true);
                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + nameFile.Replace('#', '_'), false);
                                String[] fNS = nameFile.Split(new char[] { '#' });
                                String sss = "1:1";
                                if (fNS.Length == 3)
                                    sss = "1:" + fNS[1];
                                AddAttribute(Doc, Plan, "Scale", sss, false);
                                AddAttribute(Doc, Plan, "Number", it.NumberLevel, true);
                                AddAttribute(Doc, Plan, "Type", it.TypeLevelCode, true);
                                Plans.AppendChild(Plan);
                            }
                        }
                    }
                    Node.AppendChild(Plans);
                }
            }
            //---------------------------------------------------------------------
            //Конструкции
            eNewSubConstruction sc = new eNewSubConstruction(Doc, Node, obj, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, path);
            //--------------------------------------------------------------------
            //MaximumDepthHeight
            XmlNode MaximumDepthHeight = Doc.CreateElement("MaximumDepthHeight");
            // The "0.0" format rounds to one decimal, so 12.36 becomes "12.4", or "12,4" before
            // the replace under a comma culture.
            XmlNode Depth = Doc.CreateElement("Depth");
            // The depth and height texts use a dot decimal separator, like the coordinates below.
            Depth.InnerText = obj.oksMinDown.ToString("0.0").Replace(',', '.');
            MaximumDepthHeight.AppendChild(Depth);
            XmlNode Height = Doc.CreateElement("Height");
            Height.InnerText = obj.oksMaxUp.ToString("0.0").Replace(',', '.');
            MaximumDepthHeight.AppendChild(Height);
            // The block is written only when both values are zero or more; a negative value such
            // as -1 in either drops Depth and Height together.
            if (obj.oksMinDown >= 0 && obj.oksMaxUp >= 0)
                Node.AppendChild(MaximumDepthHeight);
            //IntersectionPoints
            XmlNode IntersectionPoints = Doc.CreateElement("IntersectionPoints");
            Boolean UseIntersectionPoints = false;
            geomContourItem[] Borders = null;
            if (obj != null)
            {
                bool useIntPoints = false;
                // Intersection points come from the oksCoord contours, each contour giving one
                // IntersectionPoint.
                Borders = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.oksCoord, obj.oksVellenixlNumber);
                int borderCount = 0;
                foreach (geomContourItem c in Borders)
                {
                    XmlNode IntersectionPoint = Doc.CreateElement("IntersectionPoint");
                    int test;
                    // A numeric record number is written as NumberRecord in its parsed form, so
                    // "007" becomes "7"; any other text, an empty one included, goes to Definition
                    // unchanged.
                    if (!int.TryParse(c.cnNumberRecord, out test))
                    {
                        AddAttribute(Doc, IntersectionPoint, "Definition", c.cnNumberRecord, false);
                    }
                    else
                    {
                        AddAttribute(Doc, IntersectionPoint, "NumberRecord", test.ToString(), false);
                    }
                    XmlNode EntitySpatialIntersection = Doc.CreateElement("EntitySpatialIntersection");
                    // The contour's own zone and system name win; the object's values fill in only
                    // when the contour's are empty.
                    AddAttribute(Doc, EntitySpatialIntersection, "CsCode", c.cnNumZone != string.Empty ? c.cnNumZone : obj.oksKeyCodeZON, false);
                    AddAttribute(Doc, EntitySpatialIntersection, "Name", c.cnSystemCoordinat != string.Empty ? c.cnSystemCoordinat : obj.oksSystemCoord, true);

                    XmlNode SpatialElementIntersection = Doc.CreateElement("SpatialElementIntersection");
                    // Underground is "1" for New contours, "2" for existInBuilding ones and "0"
                    // for any other type.
                    string Underground = "0";
                    if (c.cnTypeContour == geomContourType.New)
                        Underground = "1";
                    if (c.cnTypeContour == geomContourType.existInBuilding)
                        Underground = "2";
                    AddAttribute(Doc, SpatialElementIntersection, "Underground", Underground, false);
                    geomPointItem[] points = null;
                    points = geomPointItem.GetContourPoints(c.Id);
                    foreach (geomPointItem pnt in points)
                    {
                        // borderCount is not reset between contours, so SuNmb runs on through the
                        // whole list: a first contour with three points gets 1 to 3 and a second
                        // with two gets 4 and 5.
                        borderCount++;
                        useIntPoints = true;
                        UseIntersectionPoints = true;
                        XmlNode SpelementUnitIntersection = Doc.CreateElement("SpelementUnitIntersection");
                        AddAttribute(Doc, SpelementUnitIntersection, "TypeUnit", "Точка", false);
                        AddAttribute(Doc, SpelementUnitIntersection, "SuNmb", borderCount.ToString(), false);

                        XmlNode OrdinateIntersection = Doc.CreateElement("OrdinateIntersection");
                        // With changeXY the Y value is written as X and X as Y; both are rounded
                        // to two decimals with a dot, so 1234.567 becomes "1234.57".
                        if (!changeXY)
                        {
                            AddAttribute(Doc, OrdinateIntersection, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, OrdinateIntersection, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, OrdinateIntersection, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, OrdinateIntersection, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, OrdinateIntersection, "NumGeopoint", pnt.pntNum, false);
                        AddAttribute(Doc, OrdinateIntersection, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                        SpelementUnitIntersection.AppendChild(OrdinateIntersection);
                        SpatialElementIntersection.AppendChild(SpelementUnitIntersection);
                    }
                    EntitySpatialIntersection.AppendChild(SpatialElementIntersection);
                    IntersectionPoint.AppendChild(EntitySpatialIntersection);
                    // useIntPoints is set outside the contour loop and never cleared, so once any
                    // contour has a point, every later contour is appended too, even one with no
                    // points.
                    if (useIntPoints)
                        IntersectionPoints.AppendChild(IntersectionPoint);
                }
            }
            // IntersectionPoints is written only if at least one point was found across all
            // contours.
            if (UseIntersectionPoints)
                Node.AppendChild(IntersectionPoints);
        }

        /// <summary>
        /// Builds one Address element from a single address string and appends it to Parent once
        /// all its children are in place. Each part is pulled from the same string by its own
        /// refKLADR call.
        /// </summary>
        public void AddNodeAdres(XmlNode Parent, Boolean PrAdres, string Adres)
        {
            XmlNode Address = Doc.CreateElement("Address");
            // PrAdres gives AddressOrLocation "1" when true and "0" when false.
            AddAttribute(Doc, Address, "AddressOrLocation", PrAdres ? "1" : "0", false);
            //OKATO
            string OKATO = refKLADR.XMLOKATO(Adres);
            AddNode(Doc, Address, "OKATO", OKATO, false);
            //KLADR
            string KLADR = refKLADR.XMLKLADR(Adres);
            AddNode(Doc, Address, "KLADR", KLADR, true);
            //PostalCode
            string Index = refKLADR.XMLIndex(Adres);
            AddNode(Doc, Address, "PostalCode", Index, false);
            //Country
            AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
            //Region
            string RegionCode = refKLADR.XMLRegionCode(Adres, string.Empty);
            // The country node before Region gets the same fixed text for every address.
            AddNode(Doc, Address, "Region", RegionCode, true);
            //District  //это Район.
            KLADRLevel District = refKLADR.XMLDistrict(Adres);
            // Each named level from District to Street is added only when its name is non-empty,
            // with Name and Type attributes, in the fixed order below.
            if (!District.isEmptyName)
            {
                XmlNode xDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, xDistrict, "Name", District.NameLevel, false);
                AddAttribute(Doc, xDistrict, "Type", District.TypeLevel, false);
                Address.AppendChild(xDistrict);
            }
            //City
            KLADRLevel City = refKLADR.XMLCity(Adres);
            if (!City.isEmptyName)
            {
                XmlNode xCity = Doc.CreateElement("City");
                AddAttribute(Doc, xCity, "Name", City.NameLevel, false);
                AddAttribute(Doc, xCity, "Type", City.TypeLevel, false);
                Address.AppendChild(xCity);
            }
            //UrbanDistrict
            KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(Adres);
            if (!UrbanDistrict.isEmptyName)
            {
                XmlNode xUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, xUrbanDistrict, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, xUrbanDistrict, "Type", UrbanDistrict.TypeLevel, false);
                Address.AppendChild(xUrbanDistrict);
            }
            //SovietVillage
            KLADRLevel SovietVillage = refKLADR.XMLSoviet(Adres);
            if (!SovietVillage.isEmptyName)
            {
                XmlNode xSovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, xSovietVillage, "Name", SovietVillage.NameLevel, false);
                AddAttribute(Doc, xSovietVillage, "Type", SovietVillage.TypeLevel, false);
                Address.AppendChild(xSovietVillage);
            }
            //Locality
            KLADRLevel Locality = refKLADR.XMLLocation(Adres);
            if (!Locality.isEmptyName)
            {
                XmlNode xLocality = Doc.CreateElement("Locality");
                AddAttribute(Doc, xLocality, "Name", Locality.NameLevel, false);
                AddAttribute(Doc, xLocality, "Type", Locality.TypeLevel, false);
                Address.AppendChild(xLocality);
            }
            //Street
            KLADRLevel Street = refKLADR.XMLStreet(Adres);
            if (!Street.isEmptyName)
            {
                XmlNode xStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, xStreet, "Name", Street.NameLevel, false);
                AddAttribute(Doc, xStreet, "Type", Street.TypeLevel, false);
                Address.AppendChild(xStreet);
            }
            //Level1
            KLADRLevel Level1 = refKLADR.XMLLevel1(Adres);
            // Level1 to Level3 and Apartment use a Value attribute in place of Name.
            if (!Level1.isEmptyName)
            {
                XmlNode xLevel1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, xLevel1, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, xLevel1, "Type", Level1.TypeLevel, false);
                Address.AppendChild(xLevel1);
            }
            //Level2
            KLADRLevel Level2 = refKLADR.XMLLevel2(Adres);
            if (!Level2.isEmptyName)
            {
                XmlNode xLevel2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, xLevel2, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, xLevel2, "Type", Level2.TypeLevel, false);
                Address.AppendChild(xLevel2);
            }
            //Level3
            KLADRLevel Level3 = refKLADR.XMLLevel3(Adres);
            if (!Level3.isEmptyName)
            {
                XmlNode xLevel3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, xLevel3, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, xLevel3, "Type", Level3.TypeLevel, false);
                Address.AppendChild(xLevel3);
            }
            //Apartment
            KLADRLevel Apartment = refKLADR.XMLApartment(Adres);
            if (!Apartment.isEmptyName)
            {
                XmlNode xApartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, xApartment, "Value", Apartment.NameLevel, false);
                AddAttribute(Doc, xApartment, "Type", Apartment.TypeLevel, false);
                Address.AppendChild(xApartment);
            }
            //Other
            string Other = refKLADR.XMLOther(Adres);
            // Other and Note close the element and, like OKATO, KLADR and PostalCode, go through
            // AddNode with no emptiness check here.
            AddNode(Doc, Address, "Other", Other, false);
            //Note
            string Note = refKLADR.XMLNote(Adres);
            AddNode(Doc, Address, "Note", Note, false);
            // Parent gets the finished element, so several calls on one Locations node add
            // addresses in call order.
            Parent.AppendChild(Address);
        }
    }
}
