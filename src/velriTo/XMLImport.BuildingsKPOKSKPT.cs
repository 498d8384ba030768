/*
 * Imports building, construction and uncompleted-object records from an XML node tree into saved
 * object items. The two methods differ in three ways: the first binds each object to a file item
 * and saves with the Edit operation, and the second binds it to a project item and saves with New.
 * Each method picks the object element under the given parent and skips it unless its vellenixl
 * number is in the caller's list. It then walks that element's children to gather the name,
 * purpose, floors, years, area, walls, key parameters, address, block numbers, old numbers and
 * spatial region, and calls Save. Only a successful Save lets the block numbers, old numbers and
 * region be attached under the saved object's Id, through the shared members
 * AllPrevVellenixlNumber, AllOldNumber and ReplaceXY.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using garveRo;
using aldeLia;
using Object = System.Object;

namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Reads one object element under xnParent and, if it is wanted, saves it as an
        /// ALLObjectInfoItem tied to curZUDFile with ALLZUOperation.Edit. countZU is passed by
        /// reference so the caller's running count goes up once for each object that passes the
        /// objlst filter. Nothing is returned; success shows only as the saved item and the extra
        /// records attached after Save returns true.
        /// </summary>
        private void GetBuildingKPOKSKPT(XmlNode xnParent, Object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            // xnBuilding and buildType are set together, so a non-null xnBuilding always comes
            // with one of the three concrete types and never Undefined.
            XmlNode xnBuilding = null;
            var buildType = ALLObjectType.Undefined;
            // Every child is checked, so if several object elements are present the last one wins.
            // For example, children Building then Uncompleted end with the Uncompleted node and
            // ALLObjectType.Unfinished.
            foreach (XmlNode xn in xnParent.ChildNodes)
            {
                if (xn.Name == "Building")
                {
                    xnBuilding = xn;
                    buildType = ALLObjectType.Building;
                }
                if (xn.Name == "Construction")
                {
                    xnBuilding = xn;
                    buildType = ALLObjectType.Construction;
                }
                if (xn.Name == "Uncompleted")
                {
                    xnBuilding = xn;
                    buildType = ALLObjectType.Unfinished;
                }
            }
            // With no Building, Construction or Uncompleted child the method returns without
            // touching countZU or saving anything.
            if (xnBuilding != null)
            {
                // Lets the Windows Forms message loop process pending messages before each object
                // is parsed, so the UI can update during a long import.
                Application.DoEvents();
                var curObjName = string.Empty;
                // The attribute indexer returns null when VellenixlNumber is absent, so reading
                // Value then throws a NullReferenceException that is not caught here.
                var cn = xnBuilding.Attributes["VellenixlNumber"].Value;
                bool isExist = false;
                // Only objects whose vellenixl number is in objlst are imported. The match is
                // exact, ordinal and case-sensitive. Duplicates in objlst make no difference, and
                // an empty objlst skips every object.
                foreach (var onumber in objlst)
                {
                    if (onumber == cn) isExist = true;
                }
                if (isExist)
                {
                    // The count rises as soon as the number matches, before parsing and before
                    // Save. It therefore also counts objects whose Save returns false or whose
                    // parsing throws.
                    countZU++;
                    // Every text field starts empty, and that empty string is what gets saved when
                    // the matching element is absent.
                    string cn_floors = string.Empty, cn_floors_underground = string.Empty, cn_year_used = string.Empty;
                    allCommonTypeObmen.actListRegion regionInfo = null;
                    var aXYSide = new List<string>();
                    var aXYSidePart = new List<string>();

                    string ccadStoreAreaBuilding = "", ccadStoreAreaName = "";

                    string ccadStoreAreaBuild = string.Empty, ccadStoreAreaName_s = string.Empty, level = string.Empty, assignment = string.Empty, assignment_code = string.Empty,
                        ccadYearBuild = string.Empty, address = string.Empty;
                    string walls = string.Empty, params_str = string.Empty;

                    List<string> level_text = new List<string>();
                    List<string> level_number = new List<string>();
                    List<string> level_plan = new List<string>();
                    List<string> object_numbers = new List<string>();
                    List<string> types_numbers = new List<string>();
                    List<string> oldKPTNumbers = new List<string>();
                    List<string> ParentVellenixlNumbersOKS = new List<string>();
                    double areaValue = 0;
                    bool isNoAddress = false;
                    var nodesBuild = xnBuilding.ChildNodes;

                    // Each child is tested against every element name. Scalar fields such as Name,
                    // AssignationBuilding, AssignationName, Area and Address are overwritten by a
                    // later duplicate, while block numbers, old numbers, walls and key parameters
                    // accumulate. Area is parsed with the invariant culture, so "152.3" gives
                    // 152.3 whatever the machine's locale. Text that is not a number throws a
                    // FormatException, which ends the method before Save.
                    foreach (XmlNode xns in nodesBuild)
                    {


                        // Номера кадастровых блоков
                        if (xns.Name == "VellenixlBlocks")
                        {
                            // Each child's inner text is taken as one block number without
                            // checking the child's name.
                            foreach (XmlNode xnB in xns.ChildNodes)
                            {
                                object_numbers.Add(xnB.InnerText);

                            }
                        }
                        // Block numbers can come either as a VellenixlBlocks list or as a single
                        // VellenixlBlock. Both feed the same list, and duplicates are kept.
                        if (xns.Name == "VellenixlBlock")
                            object_numbers.Add(xns.InnerText);

                        //Кадастровые номера обьекта ранее существовавшие
                        if (xns.Name == "OldNumbers")
                        {
                            // Every child of OldNumbers is read as one old-number entry and needs
                            // both a Type and a Number attribute.
                            foreach (XmlNode xnB in xns.ChildNodes)
                            {
                                // Type and Number are appended as a pair, so types_numbers and
                                // oldKPTNumbers always have the same length. The index loop after
                                // Save relies on this. If Number is missing, the exception leaves
                                // this method before that loop runs.
                                types_numbers.Add(xnB.Attributes["Type"].Value);
                                oldKPTNumbers.Add(xnB.Attributes["Number"].Value);
                            }
                        }

                        //Наименование
                        if (xns.Name == "Name")
                            ccadStoreAreaName_s = xns.InnerText;

                        //Назначение
                        if (xns.Name == "Assignation")
                        {
                            // Only children whose names contain the two substrings are read. Other
                            // children of Assignation are ignored, and a repeated child overwrites
                            // the earlier value.
                            foreach (XmlNode xnlevel in xns.ChildNodes)
                            {

                                // Contains rather than equality, so a longer element name that
                                // includes AssignationCode also matches.
                                if (xnlevel.Name.Contains("AssignationCode"))
                                    assignment = xnlevel.InnerText;

                                if (xnlevel.Name.Contains("AssignationType"))
                                {
                                    assignment_code = xnlevel.InnerText;

                                }
                            }
                        }
                        //Информация об объектах недвижимости, из которых образован объект недвижимости
                        //только для зд, соор,окс
                        if (xns.Name == "ParentVellenixlNumbers")
                        {
                            // Children of ParentVellenixlNumbers other than VellenixlNumberOKS are
                            // skipped.
                            foreach (XmlNode xnTN in xns.ChildNodes)
                            {

                                if (xnTN.Name == "VellenixlNumberOKS")
                                    ParentVellenixlNumbersOKS.Add(xnTN.InnerText);
                            }

                        }

                        //Элементы конструкций
                        if (xns.Name == "ElementsConstruct")
                            foreach (XmlNode xnm in xns.ChildNodes)
                                walls = walls + xnm.Attributes["Wall"].Value + "|";

                        //Год завершения строительства
                        //Год ввода в эксплуатацию
                        if (xns.Name == "ExploitationChar")
                        {
                            // YearBuilt and YearUsed sit in separate try blocks, so a missing
                            // YearBuilt attribute does not stop YearUsed from being read. A
                            // missing attribute simply leaves the field at its earlier value,
                            // normally the empty string.
                            try
                            {
                                ccadStoreAreaBuild = xns.Attributes["YearBuilt"].Value; //Год завершения строительства
                            }
                            catch { }
                            try
                            {
                                cn_year_used = xns.Attributes["YearUsed"].Value;//Год ввода в эксплуатацию
                            }
                            catch { }
                        }
                        //Этажность
                        if (xns.Name == "Floors")
                        {
                            // Floors and UndergroundFloors are read independently. Either one can
                            // be absent without an error, and then it stays empty.
                            try
                            {
                                cn_floors = xns.Attributes["Floors"].Value;//Этажность
                            }
                            catch { }

                            try
                            {
                                cn_floors_underground = xns.Attributes["UndergroundFloors"].Value;//Этажность подземная
                            }
                            catch { }
                        }
                        //Назначение сооружения
                        if (xns.Name == "AssignationBuilding")
                            ccadStoreAreaBuilding = xns.InnerText;

                        //Вид
                        if (xns.Name == "AssignationName")
                            ccadStoreAreaName = xns.InnerText;

                        //Площадь
                        if (xns.Name == "Area")
                            areaValue = Convert.ToDouble(xns.InnerText, System.Globalization.CultureInfo.InvariantCulture);

                        //Ключевые параметры
                        if (xns.Name == "KeyParameters")
                            foreach (XmlNode xnb in xns.ChildNodes)
                                params_str = params_str + xnb.Attributes["Type"].Value + ":" + xnb.Attributes["Value"].Value + "|";

                        //Адрес
                        if (xns.Name == "Address")
                            _GetAdressBuilding2015(xns, out address, out isNoAddress);

                        //Описание местоположения объекта
                        if (xns.Name == "EntitySpatial")
                            regionInfo = _GetPointObject2015(xns);
                        if (xns.Name == "PositionInObject")
                        {
                            foreach (XmlNode xnPosition2 in xns.ChildNodes)
                            {
                                if (xnPosition2.Name == "Levels")
                                {
                                    string buildPart_numOfLevel = "";
                                    string buildPart_type = "";
                                    string buildPart_num = "";
                                    foreach (XmlNode xnLevel in xnPosition2.ChildNodes)
                                    {
                                        if (xnLevel.Name == "Level")
                                        {
                                            buildPart_numOfLevel = xnLevel.Attributes["Number"].Value;
                                            buildPart_type = xnLevel.Attributes["Type"].Value;
                                            buildPart_num = "-";
                                            level = xnLevel.Attributes["Number"].Value;
                                            foreach (XmlNode xnLevel1 in xnLevel.ChildNodes)
                                            {
                                                if (xnLevel1.Name == "Position")
                                                {
                                                    buildPart_num = xnLevel1.Attributes["NumberOnPlan"].Value;
                                                    foreach (XmlNode plan in xnLevel1.ChildNodes)
                                                    {
                                                        if (plan.Name == "Plans")
                                                        {
                                                            foreach (XmlNode plan2 in plan.ChildNodes)
                                                            {

                                                            }
                                                        }
                                                    }
                                                    level_text.Add(buildPart_numOfLevel);
                                                    level_number.Add(buildPart_type);
                                                    level_plan.Add(buildPart_num);
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                        }

                    }

                    //floats
                    if (areaValue == 0) areaValue = Double.MinValue;

                    // The area has already been reset from 0 to Double.MinValue at this point,
                    // which also covers a missing Area element. That is the same value passed for
                    // the numeric Save slots this method never fills.
                    var curObjBUILDING = new ALLObjectInfoItem(curZUDFile);
                    // The three branches are mutually exclusive because buildType holds exactly
                    // one value. Only this Building branch passes the parsed area, the Name text
                    // and the AssignationBuilding text to Save.
                    if (buildType == ALLObjectType.Building)
                    {


                        var name_related_file_value = ccadStoreAreaName_s;
                        // Walls are collected as "value|" per ElementsConstruct child and trimmed
                        // of pipes at both ends. For example, walls "10" and "12" give "10|12|"
                        // and become "10|12". A first wall value that is empty gives "|12|", which
                        // becomes just "12".
                        var type_related_file_value = walls.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        var access_related_file_value = 0;
                        // Key parameters were built as "Type:Value|" per child. For example, pairs
                        // (a, 5) and (b, 7) give "a:5|b:7|" and become "a:5|b:7", which is passed
                        // in the year_build_value position of Save.
                        var year_build_value = params_str.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        string CoordSystemId = ""; ;
                        // Coordinate systems are looked up on the parent of xnParent, not inside
                        // the object. The last child of any CoordSystems element that has a Name
                        // attribute supplies the id, and the id stays empty if none does.
                        foreach (XmlNode xn in xnParent.ParentNode.ChildNodes)
                        {
                            if (xn.Name == "CoordSystems")
                                foreach (XmlNode xnn in xn.ChildNodes)
                                    if (xnn.Attributes["Name"] != null)
                                        CoordSystemId = xnn.Attributes["Name"].Value;
                        }
                        // Save is called with ALLZUOperation.Edit and the vellenixl number as the
                        // key field. Slots with no source data get Double.MinValue, Int32.MinValue
                        // or String.Empty. The records after it are added only when Save returns
                        // true.
                        if (curObjBUILDING.Save(ALLZUOperation.Edit, cn, "", ccadStoreAreaBuild, areaValue, Double.MinValue, Double.MinValue, isNoAddress, name_related_file_value, ccadStoreAreaBuilding, cn_floors,
                            CoordSystemId, address, Int32.MinValue, cn_floors_underground, Int32.MinValue, cn_year_used,
                                type_related_file_value, (long)access_related_file_value, Double.MinValue, Double.MinValue, year_build_value, Int32.MinValue, ALLObjectType.Building, String.Empty, String.Empty, String.Empty))
                        {
                            // Each block number is linked under the new Id with
                            // ALLICFileType.Building, and the same file type is also used in the
                            // Construction and Unfinished branches.
                            foreach (var obj_number in object_numbers)
                                AllPrevVellenixlNumber.Add(curObjBUILDING.Id, obj_number, ALLICFileType.Building);
                            // Walks the two old-number lists in step, so the i-th Type pairs with
                            // the i-th Number. Each record is tagged ALLICFileType.KPT with
                            // DateTime.MinValue and an empty string.
                            for (int i = 0; i < types_numbers.Count; i++)
                                AllOldNumber.Add(curObjBUILDING.Id, types_numbers[i], oldKPTNumbers[i], ALLICFileType.KPT, DateTime.MinValue, string.Empty);
                            // regionInfo is set only when an EntitySpatial child was present, and
                            // a later EntitySpatial replaces an earlier one. This method passes
                            // false as the final argument, while the project variant passes true.
                            if (regionInfo != null)
                                _RegionToListObject2015(regionInfo.objRegion, curObjBUILDING, ReplaceXY, false);
                        }
                    }
                    // Unlike the Building branch, area is always sent as Double.MinValue even when
                    // an Area element was parsed. The name is sent empty, and the AssignationName
                    // text takes the slot that Building fills with AssignationBuilding.
                    if (buildType == ALLObjectType.Construction)
                    {
                        var name_related_file_value = "";
                        var type_related_file_value = walls.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        var access_related_file_value = 0;
                        var year_build_value = params_str.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        string CoordSystemId = ""; ;
                        foreach (XmlNode xn in xnParent.ParentNode.ChildNodes)
                        {
                            if (xn.Name == "CoordSystems")
                                foreach (XmlNode xnn in xn.ChildNodes)
                                    if (xnn.Attributes["Name"] != null)
                                        CoordSystemId = xnn.Attributes["Name"].Value;
                        }
                        // The argument layout matches the Building call except for area, name, the
                        // kind text and the object type ALLObjectType.Construction.
                        if (curObjBUILDING.Save(ALLZUOperation.Edit, cn, "", ccadStoreAreaBuild, Double.MinValue, Double.MinValue, Double.MinValue, isNoAddress, name_related_file_value, ccadStoreAreaName, cn_floors,
                                CoordSystemId, address, Int32.MinValue, cn_floors_underground, Int32.MinValue, cn_year_used,
                                type_related_file_value, (long)access_related_file_value, Double.MinValue, Double.MinValue, year_build_value, Int32.MinValue, ALLObjectType.Construction, String.Empty, String.Empty, String.Empty))
                        {

                            // The follow-up records mirror the Building branch and are likewise
                            // skipped when Save fails.
                            foreach (var obj_number in object_numbers)
                                AllPrevVellenixlNumber.Add(curObjBUILDING.Id, obj_number, ALLICFileType.Building);
                            for (int i = 0; i < types_numbers.Count; i++)
                                AllOldNumber.Add(curObjBUILDING.Id, types_numbers[i], oldKPTNumbers[i], ALLICFileType.KPT, DateTime.MinValue, string.Empty);
                            if (regionInfo != null)
                                _RegionToListObject2015(regionInfo.objRegion, curObjBUILDING, ReplaceXY, false);
                        }
                    }
                    // Sends the same argument shape as the Construction branch, and only the
                    // object type differs.
                    if (buildType == ALLObjectType.Unfinished)
                    {
                        var name_related_file_value = "";
                        var type_related_file_value = walls.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        var access_related_file_value = 0;
                        var year_build_value = params_str.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        string CoordSystemId = ""; ;
                        foreach (XmlNode xn in xnParent.ParentNode.ChildNodes)
                        {
                            if (xn.Name == "CoordSystems")
                                foreach (XmlNode xnn in xn.ChildNodes)
                                    if (xnn.Attributes["Name"] != null)
                                        CoordSystemId = xnn.Attributes["Name"].Value;
                        }
                        // As with Construction, an empty name and Double.MinValue area are saved
                        // for an uncompleted object.
                        if (curObjBUILDING.Save(ALLZUOperation.Edit, cn, "", ccadStoreAreaBuild, Double.MinValue, Double.MinValue, Double.MinValue, isNoAddress, name_related_file_value, ccadStoreAreaName, cn_floors,
                            CoordSystemId, address, Int32.MinValue, cn_floors_underground, Int32.MinValue,
                            cn_year_used, type_related_file_value, (long)access_related_file_value, Double.MinValue, Double.MinValue, year_build_value, Int32.MinValue, ALLObjectType.Unfinished, String.Empty, String.Empty, String.Empty))
                        {
                            // The block numbers, old numbers and region are attached only after a
                            // successful Save, because they need curObjBUILDING.Id.
                            foreach (var obj_number in object_numbers)
                                AllPrevVellenixlNumber.Add(curObjBUILDING.Id, obj_number, ALLICFileType.Building);
                            for (int i = 0; i < types_numbers.Count; i++)
                                AllOldNumber.Add(curObjBUILDING.Id, types_numbers[i], oldKPTNumbers[i], ALLICFileType.KPT, DateTime.MinValue, string.Empty);
                            if (regionInfo != null)
                                _RegionToListObject2015(regionInfo.objRegion, curObjBUILDING, ReplaceXY, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Performs the same parsing and filtering as GetBuildingKPOKSKPT but creates the item
        /// under curProj and saves it with ALLZUOperation.New. It also passes true rather than
        /// false when the region is converted. Any change to parsing has to be made in both methods
        /// to keep them in step, and countZU is again increased by reference once per matched
        /// object.
        /// </summary>
        private void GetBuildingProjectKPOKSKPT(XmlNode xnParent, Object nFileId, int maxpoint, ALLProjectInfoItem curProj, string[] objlst, ref int countZU)
        {
            XmlNode xnBuilding = null;
            var buildType = ALLObjectType.Undefined;
            // The last Building, Construction or Uncompleted child decides both the node read and
            // the type saved.
            foreach (XmlNode xn in xnParent.ChildNodes)
            {
                if (xn.Name == "Building")
                {
                    xnBuilding = xn;
                    buildType = ALLObjectType.Building;
                }
                if (xn.Name == "Construction")
                {
                    xnBuilding = xn;
                    buildType = ALLObjectType.Construction;
                }
                if (xn.Name == "Uncompleted")
                {
                    xnBuilding = xn;
                    buildType = ALLObjectType.Unfinished;
                }
            }
            // A parent with none of the three object elements produces no save and leaves countZU
            // unchanged.
            if (xnBuilding != null)
            {
                Application.DoEvents();
                var curObjName = string.Empty;
                // A missing VellenixlNumber attribute makes Value throw here, before any
                // filtering.
                var cn = xnBuilding.Attributes["VellenixlNumber"].Value;
                bool isExist = false;
                // Only vellenixl numbers listed in objlst are imported. The comparison is exact
                // and case-sensitive, and an empty list imports nothing.
                foreach (var onumber in objlst)
                {
                    if (onumber == cn) isExist = true;
                }
                if (isExist)
                {
                    // Incremented before Save, so the count reflects objects that matched the
                    // list, not objects that were stored.
                    countZU++;
                    string cn_floors = string.Empty, cn_floors_underground = string.Empty, cn_year_used = string.Empty;
                    allCommonTypeObmen.actListRegion regionInfo = null;
                    var aXYSide = new List<string>();
                    var aXYSidePart = new List<string>();

                    string ccadStoreAreaBuilding = "", ccadStoreAreaName = "";

                    string ccadStoreAreaBuild = string.Empty, ccadStoreAreaName_s = string.Empty, level = string.Empty, assignment = string.Empty, assignment_code = string.Empty,
                        ccadYearBuild = string.Empty, address = string.Empty;
                    string walls = string.Empty, params_str = string.Empty;

                    List<string> level_text = new List<string>();
                    List<string> level_number = new List<string>();
                    List<string> level_plan = new List<string>();
                    List<string> object_numbers = new List<string>();
                    List<string> types_numbers = new List<string>();
                    List<string> oldKPTNumbers = new List<string>();
                    List<string> ParentVellenixlNumbersOKS = new List<string>();
                    double areaValue = 0;
                    bool isNoAddress = false;
                    var nodesBuild = xnBuilding.ChildNodes;

                    // Parses the same child elements in the same way as the file variant: scalars
                    // are last-wins and lists and pipe-joined strings accumulate. Area uses
                    // invariant-culture parsing, and non-numeric text throws.
                    foreach (XmlNode xns in nodesBuild)
                    {


                        // Номера кадастровых блоков
                        if (xns.Name == "VellenixlBlocks")
                        {
                            foreach (XmlNode xnB in xns.ChildNodes)
                            {
                                object_numbers.Add(xnB.InnerText);

                            }
                        }
                        // A lone VellenixlBlock adds its text alongside any VellenixlBlocks
                        // entries, and repeated numbers are kept.
                        if (xns.Name == "VellenixlBlock")
                            object_numbers.Add(xns.InnerText);

                        //Кадастровые номера обьекта ранее существовавшие
                        if (xns.Name == "OldNumbers")
                        {
                            foreach (XmlNode xnB in xns.ChildNodes)
                            {
                                // Appending Type and Number together keeps the two lists aligned
                                // for the indexed loop after Save.
                                types_numbers.Add(xnB.Attributes["Type"].Value);
                                oldKPTNumbers.Add(xnB.Attributes["Number"].Value);
                            }
                        }

                        //Наименование
                        if (xns.Name == "Name")
                            ccadStoreAreaName_s = xns.InnerText;

                        //Назначение
                        if (xns.Name == "Assignation")
                        {
                            foreach (XmlNode xnlevel in xns.ChildNodes)
                            {

                                if (xnlevel.Name.Contains("AssignationCode"))
                                    assignment = xnlevel.InnerText;

                                if (xnlevel.Name.Contains("AssignationType"))
                                {
                                    assignment_code = xnlevel.InnerText;

                                }
                            }
                        }
                        //Информация об объектах недвижимости, из которых образован объект недвижимости
                        //только для зд, соор,окс
                        if (xns.Name == "ParentVellenixlNumbers")
                        {
                            foreach (XmlNode xnTN in xns.ChildNodes)
                            {

                                if (xnTN.Name == "VellenixlNumberOKS")
                                    ParentVellenixlNumbersOKS.Add(xnTN.InnerText);
                            }

                        }

                        //Элементы конструкций
                        if (xns.Name == "ElementsConstruct")
                            foreach (XmlNode xnm in xns.ChildNodes)
                                walls = walls + xnm.Attributes["Wall"].Value + "|";

                        //Год завершения строительства
                        //Год ввода в эксплуатацию
                        if (xns.Name == "ExploitationChar")
                        {
                            // Each attribute read is guarded on its own, so one missing year does
                            // not block the other.
                            try
                            {
                                ccadStoreAreaBuild = xns.Attributes["YearBuilt"].Value; //Год завершения строительства
                            }
                            catch { }
                            try
                            {
                                cn_year_used = xns.Attributes["YearUsed"].Value;//Год ввода в эксплуатацию
                            }
                            catch { }
                        }
                        //Этажность
                        if (xns.Name == "Floors")
                        {
                            // Absent floor attributes leave cn_floors or cn_floors_underground
                            // empty rather than failing the import.
                            try
                            {
                                cn_floors = xns.Attributes["Floors"].Value;//Этажность
                            }
                            catch { }

                            try
                            {
                                cn_floors_underground = xns.Attributes["UndergroundFloors"].Value;//Этажность подземная
                            }
                            catch { }
                        }
                        //Назначение сооружения
                        if (xns.Name == "AssignationBuilding")
                            ccadStoreAreaBuilding = xns.InnerText;

                        //Вид
                        if (xns.Name == "AssignationName")
                            ccadStoreAreaName = xns.InnerText;

                        //Площадь
                        if (xns.Name == "Area")
                            areaValue = Convert.ToDouble(xns.InnerText, System.Globalization.CultureInfo.InvariantCulture);

                        //Ключевые параметры
                        if (xns.Name == "KeyParameters")
                            foreach (XmlNode xnb in xns.ChildNodes)
                                params_str = params_str + xnb.Attributes["Type"].Value + ":" + xnb.Attributes["Value"].Value + "|";

                        //Адрес
                        if (xns.Name == "Address")
                            _GetAdressBuilding2015(xns, out address, out isNoAddress);

                        //Описание местоположения объекта
                        if (xns.Name == "EntitySpatial")
                            regionInfo = _GetPointObject2015(xns);
                        if (xns.Name == "PositionInObject")
                        {
                            foreach (XmlNode xnPosition2 in xns.ChildNodes)
                            {
                                if (xnPosition2.Name == "Levels")
                                {
                                    string buildPart_numOfLevel = "";
                                    string buildPart_type = "";
                                    string buildPart_num = "";
                                    foreach (XmlNode xnLevel in xnPosition2.ChildNodes)
                                    {
                                        if (xnLevel.Name == "Level")
                                        {
                                            buildPart_numOfLevel = xnLevel.Attributes["Number"].Value;
                                            buildPart_type = xnLevel.Attributes["Type"].Value;
                                            buildPart_num = "-";
                                            level = xnLevel.Attributes["Number"].Value;
                                            foreach (XmlNode xnLevel1 in xnLevel.ChildNodes)
                                            {
                                                if (xnLevel1.Name == "Position")
                                                {
                                                    buildPart_num = xnLevel1.Attributes["NumberOnPlan"].Value;
                                                    foreach (XmlNode plan in xnLevel1.ChildNodes)
                                                    {
                                                        if (plan.Name == "Plans")
                                                        {
                                                            foreach (XmlNode plan2 in plan.ChildNodes)
                                                            {

                                                            }
                                                        }
                                                    }
                                                    level_text.Add(buildPart_numOfLevel);
                                                    level_number.Add(buildPart_type);
                                                    level_plan.Add(buildPart_num);
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                        }

                    }

                    //floats
                    if (areaValue == 0) areaValue = Double.MinValue;

                    // The item is owned by the project, not by a file, and a zero or missing area
                    // has already been replaced by Double.MinValue.
                    var curObjBUILDING = new ALLObjectInfoItem(curProj);
                    // Only this branch passes the parsed area and the Name text to Save.
                    if (buildType == ALLObjectType.Building)
                    {


                        var name_related_file_value = ccadStoreAreaName_s;
                        // Joined wall values lose only leading and trailing pipes. For example,
                        // "brick||panel|" becomes "brick||panel".
                        var type_related_file_value = walls.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        var access_related_file_value = 0;
                        // Trimmed key-parameter pairs in the form "Type:Value", separated by
                        // pipes.
                        var year_build_value = params_str.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        string CoordSystemId = ""; ;
                        // The coordinate system id comes from a CoordSystems sibling of xnParent,
                        // and the last named child is used. The same scan is repeated in each
                        // branch.
                        foreach (XmlNode xn in xnParent.ParentNode.ChildNodes)
                        {
                            if (xn.Name == "CoordSystems")
                                foreach (XmlNode xnn in xn.ChildNodes)
                                    if (xnn.Attributes["Name"] != null)
                                        CoordSystemId = xnn.Attributes["Name"].Value;
                        }
                        // Uses ALLZUOperation.New where the file variant uses Edit, and passes the
                        // same values and sentinels otherwise.
                        if (curObjBUILDING.Save(ALLZUOperation.New, cn, "", ccadStoreAreaBuild, areaValue, Double.MinValue, Double.MinValue, isNoAddress, name_related_file_value, ccadStoreAreaBuilding, cn_floors,
                            CoordSystemId, address, Int32.MinValue, cn_floors_underground, Int32.MinValue, cn_year_used,
                                type_related_file_value, (long)access_related_file_value, Double.MinValue, Double.MinValue, year_build_value, Int32.MinValue, ALLObjectType.Building, String.Empty, String.Empty, String.Empty))
                        {
                            // Block links are created only after Save returns true, because the
                            // new Id is needed, and they always use ALLICFileType.Building.
                            foreach (var obj_number in object_numbers)
                                AllPrevVellenixlNumber.Add(curObjBUILDING.Id, obj_number, ALLICFileType.Building);
                            // Index i pairs types_numbers[i] with oldKPTNumbers[i], and both lists
                            // were filled in step during parsing.
                            for (int i = 0; i < types_numbers.Count; i++)
                                AllOldNumber.Add(curObjBUILDING.Id, types_numbers[i], oldKPTNumbers[i], ALLICFileType.KPT, DateTime.MinValue, string.Empty);
                            // The final argument is true here, while the file variant passes false
                            // for the same call.
                            if (regionInfo != null)
                                _RegionToListObject2015(regionInfo.objRegion, curObjBUILDING, ReplaceXY, true);
                        }
                    }
                    // Construction saves Double.MinValue area and an empty name, and takes the
                    // AssignationName text as its kind.
                    if (buildType == ALLObjectType.Construction)
                    {
                        var name_related_file_value = "";
                        var type_related_file_value = walls.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        var access_related_file_value = 0;
                        var year_build_value = params_str.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        string CoordSystemId = ""; ;
                        foreach (XmlNode xn in xnParent.ParentNode.ChildNodes)
                        {
                            if (xn.Name == "CoordSystems")
                                foreach (XmlNode xnn in xn.ChildNodes)
                                    if (xnn.Attributes["Name"] != null)
                                        CoordSystemId = xnn.Attributes["Name"].Value;
                        }
                        // Matches the Building call in layout but passes
                        // ALLObjectType.Construction and the values above.
                        if (curObjBUILDING.Save(ALLZUOperation.New, cn, "", ccadStoreAreaBuild, Double.MinValue, Double.MinValue, Double.MinValue, isNoAddress, name_related_file_value, ccadStoreAreaName, cn_floors,
                                CoordSystemId, address, Int32.MinValue, cn_floors_underground, Int32.MinValue, cn_year_used,
                                type_related_file_value, (long)access_related_file_value, Double.MinValue, Double.MinValue, year_build_value, Int32.MinValue, ALLObjectType.Construction, String.Empty, String.Empty, String.Empty))
                        {

                            foreach (var obj_number in object_numbers)
                                AllPrevVellenixlNumber.Add(curObjBUILDING.Id, obj_number, ALLICFileType.Building);
                            for (int i = 0; i < types_numbers.Count; i++)
                                AllOldNumber.Add(curObjBUILDING.Id, types_numbers[i], oldKPTNumbers[i], ALLICFileType.KPT, DateTime.MinValue, string.Empty);
                            if (regionInfo != null)
                                _RegionToListObject2015(regionInfo.objRegion, curObjBUILDING, ReplaceXY, true);
                        }
                    }
                    // Same argument shape as the Construction branch, with
                    // ALLObjectType.Unfinished.
                    if (buildType == ALLObjectType.Unfinished)
                    {
                        var name_related_file_value = "";
                        var type_related_file_value = walls.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        var access_related_file_value = 0;
                        var year_build_value = params_str.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                        string CoordSystemId = ""; ;
                        foreach (XmlNode xn in xnParent.ParentNode.ChildNodes)
                        {
                            if (xn.Name == "CoordSystems")
                                foreach (XmlNode xnn in xn.ChildNodes)
                                    if (xnn.Attributes["Name"] != null)
                                        CoordSystemId = xnn.Attributes["Name"].Value;
                        }
                        // Saved as new under the project with an empty name and no area, like
                        // Construction.
                        if (curObjBUILDING.Save(ALLZUOperation.New, cn, "", ccadStoreAreaBuild, Double.MinValue, Double.MinValue, Double.MinValue, isNoAddress, name_related_file_value, ccadStoreAreaName, cn_floors,
                            CoordSystemId, address, Int32.MinValue, cn_floors_underground, Int32.MinValue,
                            cn_year_used, type_related_file_value, (long)access_related_file_value, Double.MinValue, Double.MinValue, year_build_value, Int32.MinValue, ALLObjectType.Unfinished, String.Empty, String.Empty, String.Empty))
                        {
                            foreach (var obj_number in object_numbers)
                                AllPrevVellenixlNumber.Add(curObjBUILDING.Id, obj_number, ALLICFileType.Building);
                            for (int i = 0; i < types_numbers.Count; i++)
                                AllOldNumber.Add(curObjBUILDING.Id, types_numbers[i], oldKPTNumbers[i], ALLICFileType.KPT, DateTime.MinValue, string.Empty);
                            // Region points are attached only if EntitySpatial was parsed, again
                            // with true as the final flag.
                            if (regionInfo != null)
                                _RegionToListObject2015(regionInfo.objRegion, curObjBUILDING, ReplaceXY, true);
                        }
                    }
                }
            }
        }
    }



}
