/*
 * Builds the ExistBuilding XML element for one existing building object and fills it from that
 * object's fields and from its related records. The pieces are written in a fixed order: numbers,
 * name and construction data, the address, the spatial contours, flats and parking spaces, plans,
 * underground data, height and depth, intersection points and cultural-heritage data. Most
 * sections are written only when their source data is non-empty. Flats and parking spaces are
 * compared with those of the same-numbered object in the parent file, and numbers that are no
 * longer present are written as defunct entries. Plan files are copied into the output folder
 * given by path while their Plan elements are written.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace xmlTP7
{
    //Оксы
    public class eExistBuilding : BaseXML
    {
        /// <summary>
        /// The constructor does all the work and leaves the finished element in Node. Children are
        /// appended in the order the code runs, so moving a block changes the element order in the
        /// output. CoordSys_GUID, changeXY and path go to the spatial, flat, parking and
        /// underground builders. changeXY also swaps X and Y for intersection points. path is the
        /// folder that plan files are copied into.
        /// </summary>
        public eExistBuilding(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExistBuilding");
            // The number is written as an attribute on the root element, before any child element
            // exists.
            AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
            //Предыдущий кадастровый
            var tb = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.fUncomplete);
            // The VellenixlBlocks wrapper is written only when at least one previous number
            // exists, so no empty container appears.
            if (tb.Length != 0)
            {
                XmlNode n0 = Doc.CreateElement("VellenixlBlocks");
                foreach (var chr in tb)
                {
                    XmlNode n1 = Doc.CreateElement("VellenixlBlock");
                    n1.InnerText = chr.VellenixlNumber;
                    n0.AppendChild(n1);
                }
                Node.AppendChild(n0);
            }
            //АК06
            var tb2 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.fBuilding);
            // Old numbers are fetched with the fBuilding file type, while the previous numbers
            // above use fUncomplete. Each OldNumber carries four attributes taken from one record.
            if (tb2.Length != 0)
            {
                var n0 = Doc.CreateElement("OldNumbers");
                foreach (var chr in tb2)
                {
                    var n1 = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, n1, "Number", chr.Number, true);
                    AddAttribute(Doc, n1, "Type", chr.Type_Number, true);
                    AddAttribute(Doc, n1, "Date", chr.DateXML, true);
                    AddAttribute(Doc, n1, "Organ", chr.Organ, true);
                    n0.AppendChild(n1);
                }
                Node.AppendChild(n0);
            }
            //ParentVellenixlNumbers
            var tb1 = obj.GetParcelList();
            // Parent numbers come from the object's parcel list, and each one becomes a plain
            // VellenixlNumber child holding that parcel's number.
            if (tb1.Length != 0)
            {
                var n0 = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (var chr in tb1)
                {
                    var n1 = Doc.CreateElement("VellenixlNumber");
                    n1.InnerText = chr.zuVellenixlNumber;
                    n0.AppendChild(n1);
                }
                Node.AppendChild(n0);
            }
            if(obj.oksAssignationCode != string.Empty)
            {
                XmlNode n1 = Doc.CreateElement("AssignationBuilding");
                string s = obj.oksAssignationCode;
                // The two remaps are checked one after the other. 204005000000 becomes
                // 204006000000. 204004000000 becomes 204005000000 and is not remapped again,
                // because the first check has already been passed. Swapping these two lines would
                // send both codes to 204006000000.
                if (s == "204005000000") s = "204006000000";
                if (s == "204004000000") s = "204005000000";
                n1.InnerText = s;
                Node.AppendChild(n1);
            }
            //АК02
            if (obj.oksName != string.Empty)
            {
                XmlNode n1 = Doc.CreateElement("Name");
                n1.InnerText = obj.oksName;
                Node.AppendChild(n1);
            }
            //АК18, АК19, АК20
            {
                string s = obj.oksWallCode;
                if (s != string.Empty)
                {
                    // The wall code holds several values separated by '|'. For example, "A|B"
                    // gives two Material elements, with Wall "A" and Wall "B".
                    string[] ms = s.Split('|');
                    XmlNode n1 = Doc.CreateElement("ElementsConstruct");
                    foreach (string cs in ms)
                    {
                        XmlNode n2 = Doc.CreateElement("Material");
                        AddAttribute(Doc, n2, "Wall", cs, false);
                        n1.AppendChild(n2);
                    }
                    // DifferentWall is written only inside ElementsConstruct, so when the wall
                    // code is empty the other-wall text is not written at all.
                    if (!String.IsNullOrEmpty(obj.oksWallOther))
                    {
                        XmlNode n2 = Doc.CreateElement("DifferentWall");
                        n2.InnerText = obj.oksWallOther;
                        n1.AppendChild(n2);
                    }
                    Node.AppendChild(n1);
                }
            }
            //Годы ввода в эксплуатацию и постройки
            if (obj.oksYearBuilt != string.Empty || obj.oksYearUsed != string.Empty || obj.oksVek != string.Empty)
            {
                XmlNode n1 = Doc.CreateElement("ExploitationChar");
                AddAttribute(Doc, n1, "YearUsed", obj.oksYearUsed, true);
                AddAttribute(Doc, n1, "CenturyPeriod", obj.oksVek, true);
                AddAttribute(Doc, n1, "YearBuilt", obj.oksYearBuilt, true);
                Node.AppendChild(n1);
            }
            //Этажность
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                XmlNode n1 = Doc.CreateElement("Floors");
                AddAttribute(Doc, n1, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, n1, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(n1);
            }
            //Площадь
            if (obj.oksSquare != double.MinValue)
            {
                XmlNode n1 = Doc.CreateElement("Area");
                // The value is rounded to one decimal place, and a comma separator is replaced so
                // the output always uses a dot. For example, 52.36 becomes "52,4" under a comma
                // culture and is written as "52.4".
                n1.InnerText = obj.oksSquare.ToString("0.0").Replace(',', '.');
                // The formatted value sits in an inner Area element that is nested in an outer
                // Area element. The outer one also takes Inaccuracy when error text exists.
                XmlNode n2 = Doc.CreateElement("Area");
                n2.AppendChild(n1);
                XmlNode n3 = Doc.CreateElement("Inaccuracy");
                if (obj.oksErrorStr != string.Empty)
                {
                    n3.InnerText = obj.oksErrorStr;
                    n2.AppendChild(n3);
                }
                Node.AppendChild(n2);
            }

            // The Address element below is always built in full, but it is attached only when this
            // flag is true.
            bool AddressISPresent = !string.IsNullOrEmpty(obj.zuAddress);
            XmlNode n = Doc.CreateElement("Address");
            // A true zuOrient writes "0", and false writes "1".
            AddAttribute(Doc, n, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
            string iphrase = kiCommonType.refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, n, "FIAS", iphrase, false);
            string iphrase1 = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, n, "PostalCode", iphrase1, false);
            AddNode(Doc, n, "RussianFederation", "Российская Федерация", false);
            // The region lookup, unlike the other address parts, also receives the zu number.
            string iphrase2 = kiCommonType.refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, n, "Region", iphrase2, true);
            {
                // Each address level below is added only when its lookup returns a non-empty name.
                // The sequence of these blocks fixes the child order: District, City,
                // UrbanDistrict, SovietVillage, Locality, Street, Level1 to Level3, and Apartment.
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("District");
                    AddAttribute(Doc, n0, "Name", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("City");
                    AddAttribute(Doc, n0, "Name", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("UrbanDistrict");
                    AddAttribute(Doc, n0, "Name", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("SovietVillage");
                    AddAttribute(Doc, n0, "Name", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("Locality");
                    AddAttribute(Doc, n0, "Name", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("Street");
                    AddAttribute(Doc, n0, "Name", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    // From Level1 onward, the level's name goes into a Value attribute instead of
                    // a Name attribute.
                    XmlNode n0 = Doc.CreateElement("Level1");
                    AddAttribute(Doc, n0, "Value", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("Level2");
                    AddAttribute(Doc, n0, "Value", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("Level3");
                    AddAttribute(Doc, n0, "Value", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                kiCommonType.KLADRLevel Level = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
                if (!Level.isEmptyName)
                {
                    XmlNode n0 = Doc.CreateElement("Apartment");
                    AddAttribute(Doc, n0, "Value", Level.NameLevel, false);
                    AddAttribute(Doc, n0, "Type", Level.TypeLevel, false);
                    n.AppendChild(n0);
                }
            }
            {
                string iphrase7 = kiCommonType.refKLADR.XMLOther(obj.zuAddress);
                AddNode(Doc, n, "Other", iphrase7, false);
            }
            {
                string iphrase8 = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
                AddNode(Doc, n, "Note", iphrase8, false);
            }
            if (AddressISPresent) Node.AppendChild(n);
            // bb receives the out value from the spatial builder.
            bool bb = false;
            // The same vellenixl number is looked up in the parent file. Its contours go to the
            // spatial builder alongside the current ones, and an empty array is passed when no
            // match exists.
            ALLObjectInfoItem parentBuilding = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            geomContourItem[] oldContours = new geomContourItem[0];
            if (parentBuilding != null)
            {
                oldContours = kiCommonType.geomContourItem.GetContourList(parentBuilding.Id, geomContourTypeObject.gObject, obj.oksVellenixlNumber);
            }
            // The object's own gObject contours, filtered by its number, are passed together with
            // the parent-file contours from above.
            new eEntity_Spatial_V6(Doc, Node, kiCommonType.geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gObject, obj.oksVellenixlNumber), oldContours ,CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, out bb);

            //Назначение
            var sa17 = Doc.CreateElement("ObjectPermittedUses");
            // The element is always built, but it is attached only when the type code is
            // non-empty.
            var sa171 = Doc.CreateElement("ObjectPermittedUse");
            sa171.InnerText = obj.oksKeyCodeVID;
            sa17.AppendChild(sa171);
            if(obj.oksKeyCodeVID != string.Empty) Node.AppendChild(sa17);

            
            List<ALLObjectInfoItem> lst = new List<ALLObjectInfoItem>();
            // lst holds the object's current flats and is searched by number when the parent-file
            // flats are checked below.
            lst.AddRange(obj.GetChildFlatList(true));
            // parentForFlats is the same-numbered object in the parent file, and its flats form the earlier
            // list. A flat there with no number match in the current list is written as
            // DefunctFlat.
            ALLObjectInfoItem parentForFlats = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            ALLObjectInfoItem[] flst = new ALLObjectInfoItem[0];
            if (parentForFlats != null) flst = parentForFlats.GetChildFlatList(true);
            // Flats is written when either list is non-empty. This covers a building whose flats
            // all disappeared, which then gets only DefunctFlat entries.
            if (lst.Count > 0 || flst.Length != 0)
            {
                var flts = Doc.CreateElement("Flats");
                foreach (ALLObjectInfoItem flat in lst)
                {
                    // First pass: flats that have a number and are not marked "Y" are written as
                    // unchanged existing flats.
                    if (flat.oksVellenixlNumber != string.Empty && flat.fltExistChange != "Y")
                    {
                        var flt1 = new eExFlat(Doc, flat).Node;
                        flts.AppendChild(flt1);
                    }
                }
                foreach (ALLObjectInfoItem flat in lst)
                {
                    // Second pass: flats with no number are new and are written as NewFlat, after
                    // all unchanged ones.
                    if (flat.oksVellenixlNumber == string.Empty)
                    {
                        var flt1 = new eFlat("NewFlat", Doc, flat, CoordSys_GUID, changeXY, path, "", obj.zuOrient).Node;
                        flts.AppendChild(flt1);
                    }
                }
                foreach (ALLObjectInfoItem flt in lst)
                {
                    // Third pass: numbered flats marked "Y" are written as ExistFlat through the
                    // change builder. Together the three passes split every flat in lst into
                    // exactly one group.
                    if (flt.oksVellenixlNumber != string.Empty && flt.fltExistChange == "Y")
                    {
                        var flt1 = new eExChangFlat("ExistFlat", Doc, flt, CoordSys_GUID, changeXY, path, "", obj.zuOrient).Node;
                        flts.AppendChild(flt1);
                    }
                }
                //Снятие с учета квартиры
                foreach (var flat in flst)
                {
                    // Matching is by vellenixl number alone, so a current flat with the same
                    // number keeps the earlier one from being removed.
                    if (lst.Find(x => x.oksVellenixlNumber == flat.oksVellenixlNumber) == null)
                    {
                        // A DefunctFlat carries only the number of the flat that no longer appears
                        // in lst.
                        var flt1 = Doc.CreateElement("DefunctFlat");
                        var cd =  Doc.CreateElement("VellenixlNumber");
                        cd.InnerText = flat.oksVellenixlNumber;
                        flt1.AppendChild(cd);
                        flts.AppendChild(flt1);
                    }
                }
                Node.AppendChild(flts);
            }
            //Машиноместа
            List<ALLObjectInfoItem> lst1 = new List<ALLObjectInfoItem>();
            // Parking spaces follow the same scheme as flats: unchanged, then new, then changed,
            // then defunct, each compared by number with the same-numbered object in the parent
            // file.
            lst1.AddRange(obj.GetChildParkList(true));
            // This repeats the parent lookup made for the contours and for the flats, and its
            // result is used only for the parking list.
            ALLObjectInfoItem parentForParking = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
            ALLObjectInfoItem[] flst1 = new ALLObjectInfoItem[0];
            if (parentForParking != null) flst1 = parentForParking.GetChildParkList(true);
            // The element is written when either the current list or the parent list has entries.
            if (lst1.Count > 0 || flst1.Length != 0)
            {
                var cs = Doc.CreateElement("CarParkingSpaces");
                foreach (ALLObjectInfoItem car in lst1)
                {
                    if (car.oksVellenixlNumber != string.Empty && car.fltExistChange != "Y")
                    {
                        var cs1 = new eExCar(Doc, car).Node;
                        cs.AppendChild(cs1);
                    }
                }
                foreach (ALLObjectInfoItem car in lst1)
                {
                    if (car.oksVellenixlNumber == string.Empty)
                    {
                        var cs1 = new eCar("NewCarParkingSpace", Doc, car, CoordSys_GUID, changeXY, path, "", obj.zuOrient).Node;
                        cs.AppendChild(cs1);
                    }
                }
                foreach (ALLObjectInfoItem car in lst1)
                {
                    if (car.oksVellenixlNumber != string.Empty && car.fltExistChange == "Y")
                    {
                        var cs1 = new eExChangeCar("ExistCarParkingSpace", Doc, car, CoordSys_GUID, changeXY, path, "", obj.zuOrient).Node;
                        cs.AppendChild(cs1);
                    }
                }
                //Снятие с учета 
                foreach (var car in flst1)
                {
                    // As with flats, a parent-file space is reported as defunct only when no
                    // current space has the same number.
                    if (lst1.Find(x => x.oksVellenixlNumber == car.oksVellenixlNumber) == null)
                    {
                        var car1 = Doc.CreateElement("DefunctCarParkingSpace");
                        var cd = Doc.CreateElement("VellenixlNumber");
                        cd.InnerText = car.oksVellenixlNumber;
                        car1.AppendChild(cd);
                        cs.AppendChild(car1);
                    }
                }
                Node.AppendChild(cs);
            }



            //Схемы
            {
                // Plans are looked for only when the object has Plan-type positions. If
                // GetPosition returns one position, its files are used; otherwise every level from
                // GetLevels is scanned.
                var tb3 = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Plan);
                if (tb3.Length != 0)
                {
                    // A non-null ms selects the single-position branch. In that branch, Plans is
                    // appended only when files were found.
                    var ms = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Plan);
                    var mslevel = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Plan);
                    if (ms != null)
                    {
                        string dpath = obj.FileParent.GetDocDir(true);

                        //1) Привязываем файл схемы по идентификатору из соответствующей таблицы.
                        string[] fls = ALLDocInfoItem.GetPlanFiles(dpath, ms.Id, "*.*");
                        if (fls.Length != 0)
                        {
                            var ns1 = Doc.CreateElement("Plans");
                            foreach (string afn in fls)
                            {//Копируем файл в папку выгрузки
                                // Only the last path segment is kept, and the source is rebuilt
                                // from dpath, so the copy always reads from the document folder
                                // itself.
                                string[] an = afn.Split('\\');
                                string fn = an[an.Length - 1];
                                string f = dpath + '\\' + fn;
                                // Copies overwrite existing files, and every '#' in the name
                                // becomes '_'. For example, "plan#500#1.pdf" is copied as
                                // "plan_500_1.pdf".
                                File.Copy(f, path + "\\" + fn.Replace('#', '_'), true);

                                var ns0 = Doc.CreateElement("Plan");
                                AddAttribute(Doc, ns0, "Name", @"Requests_GZK_Realty\" + fn.Replace('#', '_'), false);
                                // A name split by '#' into exactly three parts takes its scale
                                // from the middle part. "plan#500#1.pdf" gives "1:500", and any
                                // other count gives "1:1".
                                string[] ssn = fn.Split('#');
                                string scale = "1:1";
                                if (ssn.Length == 3) scale = "1:" + ssn[1];
                                AddAttribute(Doc, ns0, "Scale", scale, false);
                                AddAttribute(Doc, ns0, "Number", ms.NumberLevel, true);
                                //3.7.1.1.	Код типа схемы
                                AddAttribute(Doc, ns0, "Type", ms.TypeLevelCode, true);
                                ns1.AppendChild(ns0);
                                
                            }
                            Node.AppendChild(ns1);
                            
                        }
                    }
                    else
                    {
                        // In this branch, the Plans element collects files from every level and is
                        // appended even when no level had files.
                        var ns1 = Doc.CreateElement("Plans");
                        foreach (AllPositionInObject asp in mslevel)
                        {
                            string dpath = obj.FileParent.GetDocDir(true);

                            //1) Привязываем файл схемы по идентификатору из соответствующей таблицы.
                            string[] fls = ALLDocInfoItem.GetPlanFiles(dpath, asp.Id, "*.*");
                            if (fls.Length != 0)
                            {
                                foreach (string afn in fls)
                                {//Копируем файл в папку выгрузки
                                    string[] an = afn.Split('\\');
                                    string fn = an[an.Length - 1];
                                    string f = dpath + '\\' + fn;
                                    // As in the single-position branch, the file is copied with
                                    // '#' replaced by '_' and any existing copy is overwritten.
                                    File.Copy(f, path + "\\" + fn.Replace('#', '_'), true);

                                    var ns0 = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, ns0, "Name", @"Requests_GZK_Realty\" + fn.Replace('#', '_'), false);
                                    string[] ssn = fn.Split('#');
                                    string scale = "1:1";
                                    // The scale rule is the same as in the single-position branch.
                                    // Number and Type come from the level being scanned.
                                    if (ssn.Length == 3) scale = "1:" + ssn[1];
                                    AddAttribute(Doc, ns0, "Scale", scale, false);
                                    AddAttribute(Doc, ns0, "Number", asp.NumberLevel, true);
                                    //3.7.1.1.	Код типа схемы
                                    AddAttribute(Doc, ns0, "Type", asp.TypeLevelCode, true);
                                    ns1.AppendChild(ns0);
                                    
                                }
                            }
                        }
                        Node.AppendChild(ns1);
                    }
                }
            }
            //Подземное сооружение
            var rr = new eExtSubBuilding(Doc, Node, obj, CoordSys_GUID, changeXY, path, obj.oksSystemCoord, obj.oksKeyCodeZON);

            //Максимальная глубина и высота
            var f0 = Doc.CreateElement("MaximumDepthHeight");
            var f1 = Doc.CreateElement("Depth");
            // Both values are formatted with one decimal place and a dot separator before the
            // range check below.
            f1.InnerText = obj.oksMinDown.ToString("0.0").Replace(',', '.');
            f0.AppendChild(f1);
            var f2 = Doc.CreateElement("Height");
            f2.InnerText = obj.oksMaxUp.ToString("0.0").Replace(',', '.');
            f0.AppendChild(f2);
            // The element is attached only when both depth and height are zero or greater.
            if(obj.oksMinDown >= 0 && obj.oksMaxUp >= 0)  Node.AppendChild(f0);

            //Пересечения
            var fi0 = Doc.CreateElement("IntersectionPoints");
            bool po0 = false;
            geomContourItem[] tcc = null;
            if (obj != null)
            {
                bool hasint = false;
                // Intersection contours are the object's gIntersection contours, filtered by its
                // number.
                tcc = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gIntersection, obj.oksVellenixlNumber);
                // szInt is declared outside the contour loop, so SuNmb numbering continues across
                // contours. For example, a contour with 3 points and then one with 2 points gives
                // numbers 1 to 5.
                int szInt = 0;
                foreach (var pt in tcc)
                {
                    var fi1 = Doc.CreateElement("IntersectionPoint");
                    bool tf;
                    int id;
                    // A record number that parses as an integer goes into NumberRecord. Any other
                    // text, empty included, goes into Definition.
                    tf = !Int32.TryParse(pt.cnNumberRecord, out id);
                    if (tf)
                    {
                        AddAttribute(Doc, fi1, "Definition", pt.cnNumberRecord, false);
                    }
                    else
                    {
                        AddAttribute(Doc, fi1, "NumberRecord", id.ToString(), false);
                    }

                    var fi2 = Doc.CreateElement("EntitySpatialIntersection");
                    // CsCode and Name use the contour's own zone and coordinate system when they
                    // are set, and otherwise fall back to the object's values.
                    AddAttribute(Doc, fi2, "CsCode", pt.cnNumZone != string.Empty ? pt.cnNumZone : obj.oksKeyCodeZON, false);
                    AddAttribute(Doc, fi2, "Name", pt.cnSystemCoordinat != string.Empty ? pt.cnSystemCoordinat : obj.oksSystemCoord, true);

                    var fi3 = Doc.CreateElement("SpatialElementIntersection");
                    string albl = "0";
                    // Underground defaults to "0". It becomes "1" for cNewUnder and "2" for cUnder
                    // contours.
                    if (pt.cnTypeContour == geomContourType.cNewUnder) albl = "1";
                    if (pt.cnTypeContour == geomContourType.cUnder) albl = "2";
                    AddAttribute(Doc, fi3, "Underground", albl, false);

                    //Точки
                    geomPointItem[] gs = null;
                    gs = geomPointItem.GetContourPoints(pt.Id);
                    foreach (var asp in gs)
                    {
                        szInt++;
                        // hasint and po0 are set by the first point written and are not cleared
                        // between contours. A contour is attached once any point has appeared, and
                        // IntersectionPoints is attached only if some point exists.
                        hasint = true;
                        po0 = true;
                        var fi31 = Doc.CreateElement("SpelementUnitIntersection");
                        AddAttribute(Doc, fi31, "TypeUnit", "Точка", false);
                        AddAttribute(Doc, fi31, "SuNmb", szInt.ToString(), false);
                        var fi4 = Doc.CreateElement("OrdinateIntersection");
                        // With changeXY set, the stored Y is written as X and the stored X as Y.
                        // Both use two decimal places and a dot separator.
                        if (!changeXY)
                        {
                            AddAttribute(Doc, fi4, "X", asp.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, fi4, "Y", asp.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, fi4, "X", asp.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, fi4, "Y", asp.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        AddAttribute(Doc, fi4, "NumGeopoint", asp.pntNum, false);
                        AddAttribute(Doc, fi4, "DeltaGeopoint", asp.pntError.ToString("0.00").Replace(',', '.'), false);
                        // The prefix is "н" only when the first element of OldNumView equals 1085.
                        // Otherwise an empty value is passed.
                        AddAttributeIfNotEmpty(Doc, fi4, "PointPref", asp.OldNumView[0] == 1085 ? "н" : "");
                        AddAttributeIfNotEmpty(Doc, fi4, "GeopointOpred", asp.pntMethod);
                        AddAttributeIfNotEmpty(Doc, fi4, "Formula", asp.pntFormula);
                        fi31.AppendChild(fi4);
                        fi3.AppendChild(fi31);
                    }
                    fi2.AppendChild(fi3);
                    fi1.AppendChild(fi2);
                    if(hasint) fi0.AppendChild(fi1);
                }
            }
            if (po0) Node.AppendChild(fi0);
            //Объект культурного наследия
            AllCulturalHeritage ach = new AllCulturalHeritage(obj.oksHeritage);
            if (!ach.isEmpty)
            {
                XmlNode p1 = Doc.CreateElement("CulturalHeritage");
                // isEGROKN decides whether the three values go under InclusionEGROKN or under
                // AssignmentEGROKN. The children are the same in both cases.
                if (ach.isEGROKN)
                {
                    var ft0 = Doc.CreateElement("InclusionEGROKN");
                    var ft1 = Doc.CreateElement("RegNum");
                    ft1.InnerText = ach.RegNum;
                    ft0.AppendChild(ft1);
                    var ft2 = Doc.CreateElement("ObjCultural");
                    ft2.InnerText = ach.ObjCultural;
                    ft0.AppendChild(ft2);
                    var ft3 = Doc.CreateElement("NameCultural");
                    ft3.InnerText = ach.NameCultural;
                    ft0.AppendChild(ft3);
                    p1.AppendChild(ft0);
                }
                else
                {
                    var fa0 = Doc.CreateElement("AssignmentEGROKN");
                    var fa1 = Doc.CreateElement("RegNum");
                    fa1.InnerText = ach.RegNum;
                    fa0.AppendChild(fa1);
                    var fa2 = Doc.CreateElement("ObjCultural");
                    fa2.InnerText = ach.ObjCultural;
                    fa0.AppendChild(fa2);
                    var fa3 = Doc.CreateElement("NameCultural");
                    fa3.InnerText = ach.NameCultural;
                    fa0.AppendChild(fa3);
                    p1.AppendChild(fa0);
                }
                // fav makes sure the Documents element is attached only when at least one listed
                // id resolves to a document. Ids that do not resolve are skipped.
                bool fav = false;
                var fd = Doc.CreateElement("Documents");
                foreach (long id in ach.Documents)
                {
                    ALLDocInfoItem dc = ALLDocInfoItem.GetDoc(obj.FileParent, id);
                    if (dc != null)
                    {
                        string tr, tr1, tr2, tr3, tr4, tr5;
                        tr = dc.dpDocTypeCODE;
                        // A missing type code gets a fixed default. The two codes on the next line
                        // are merged into one shared code.
                        if (tr == string.Empty || tr == null) tr = "558501030000";
                        if (tr == "558206010000" || tr == "558206020000") tr = "558206000000";
                        tr1 = dc.doDocName;
                        // An empty or null name, series or number is replaced by the placeholder
                        // "б/н", and an empty or null issuing body by "н/н".
                        if (tr1 == string.Empty || tr1 == null) tr1 = "б/н";
                        tr2 = dc.doDocSeries;
                        if (tr2 == string.Empty || tr2 == null) tr2 = "б/н";
                        tr3 = dc.doDocNum;
                        if (tr3 == string.Empty || tr3 == null) tr3 = "б/н";
                        tr4 = dc.doIssueOrgName;
                        if (tr4 == string.Empty || tr4 == null) tr4 = "н/н";
                        tr5 = string.Empty;
                        // DateTime.MinValue means no date, which leaves the date empty. Otherwise
                        // the date is written as yyyy-MM-dd.
                        if (dc.doDocDate != DateTime.MinValue) tr5 = dc.doDocDate.ToString("yyyy-MM-dd");
                        fav = true;
                        // The date is passed before the issuing body, so the argument order here
                        // differs from the order of the variables.
                        eNewConstruction.AddInputData(Doc, fd, "Document", tr, tr1, tr2, tr3, tr5, tr4);
                    }
                }
                if (fav) p1.AppendChild(fd);

                long ir = ach.DetailsDocument;
                // The details document gets the same defaults as the list documents, is written as
                // DetailsDocument directly under CulturalHeritage, and is skipped when its id does
                // not resolve.
                ALLDocInfoItem ci = ALLDocInfoItem.GetDoc(obj.FileParent, ir);
                if (ci != null)
                {
                    string tr, tr1, tr2, tr3, tr4, tr5;
                    tr = ci.dpDocTypeCODE;
                    if (tr == string.Empty || tr == null) tr = "558501030000";
                    if (tr == "558206010000" || tr == "558206020000") tr = "558206000000";
                    tr1 = ci.doDocName;
                    if (tr1 == string.Empty || tr1 == null) tr1 = "б/н";
                    tr2 = ci.doDocSeries;
                    if (tr2 == string.Empty || tr2 == null) tr2 = "б/н";
                    tr3 = ci.doDocNum;
                    if (tr3 == string.Empty || tr3 == null) tr3 = "б/н";
                    tr4 = ci.doIssueOrgName;
                    if (tr4 == string.Empty || tr4 == null) tr4 = "н/н";
                    tr5 = string.Empty;
                    if (ci.doDocDate != DateTime.MinValue) tr5 = ci.doDocDate.ToString("yyyy-MM-dd");
                    eNewConstruction.AddInputData(Doc, p1, "DetailsDocument", tr, tr1, tr2, tr3, tr5, tr4);
                }
                // CulturalHeritage is appended last, so it is the final child of ExistBuilding.
                Node.AppendChild(p1);
            }
        }
    }
}
