/*
 * Reads one Building, Construction or Uncompleted element from an XML node. If its VellenixlNumber
 * is in the caller's selection list, it stores the element as an ALLObjectInfoItem under a project
 * or a file record. The act variant instead writes only the number and a kind code into the file
 * record. The object importers share one path: pick the object element among xnParent's children,
 * match it against objlst, gather child values into locals, call Save, and only when Save succeeds
 * attach block numbers, old numbers, parent numbers and geometry keyed by the new object's Id. The
 * private helpers at the end turn area, number-list and location nodes into doubles, lists and a
 * '#'-separated address string.
 */
using alvaVel;
using kiCommonType;
using SourceGrid;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using aldeLia;

namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Imports one Building, Construction or Uncompleted element into the project. It only acts
        /// if that element's vellenixl number is listed in objlst. An object already in the project
        /// with that number is deleted and replaced by a new object when replaceobj is set;
        /// otherwise it is kept and the element skipped.
        /// </summary>
        void GetBuildingProjectKPT(XmlNode xnParent, object nFileId, int maxpoint, ALLProjectInfoItem curProj, string[] objlst, ref int countZU, bool replaceobj)
        {

            // The loop keeps the last Building, Construction or Uncompleted child, so with several
            // such children only the final one is imported. ObjectType records which of the three
            // names matched and picks the Save branch further down.
            ALLObjectType ObjectType = ALLObjectType.ALL_TZ_NONE;
            XmlNode xnObject = null;
            foreach (XmlNode item in xnParent.ChildNodes)
            {
                if (item.Name == "Building")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_BUILDING;
                }

                if (item.Name == "Construction")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_CONSTRUCTION;

                }

                if (item.Name == "Uncompleted")
                {

                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_UNCONSTRUCTION;
                }

            }

            // Lets the Windows Forms message loop run between elements so the window keeps
            // responding during a long import.
            Application.DoEvents();
            string CodeObject = string.Empty;
            // The object element must exist and carry a VellenixlNumber attribute; both are
            // dereferenced without a check, so a parent with none of the three children throws
            // here.
            string CodeObjectCurrent = xnObject.Attributes["VellenixlNumber"].Value;
            bool selected = false;
            // Exact, case-sensitive match against every entry of objlst. The loop does not stop at
            // the first hit, so duplicates in the list change nothing, and an empty objlst imports
            // nothing.
            foreach (string item in objlst)
            {
                if (item == CodeObjectCurrent)
                    selected = true;
            }
            if (selected)
            {
                // Counts every selected element, including one that is later skipped because the
                // object already exists and replaceobj is false.
                countZU++;

                string areaObj = string.Empty;
                string areaObjU = string.Empty;
                string areaObjErr = string.Empty;
                string myAdress = string.Empty;
                string myPrevNumber = string.Empty;
                string parentNumber = string.Empty;
                string CodeObjPart = string.Empty;
                string myInnerNumber = string.Empty;
                string cost = string.Empty;
                string costError = string.Empty;

                allCommonTypeObmen.actListRegion xyList = null;
                List<string> VellenixlBlocks = new List<string>();
                List<string> listInnerNumbers = new List<string>();
                string keyParm = "";
                double areaBuild = 0.0;
                bool isAddressRegion = false;
                string ArestBuilding = string.Empty;
                string Adress = string.Empty;



                // Only direct children of the object element are read. When a name repeats, the
                // later child overwrites the earlier value, except for KeyParameters, whose
                // entries accumulate.
                foreach (XmlNode xnodeContent in xnObject.ChildNodes)
                {

                    if (xnodeContent.Name == "AssignationBuilding")
                    {
                        ArestBuilding = xnodeContent.InnerText;
                    }
                    if (xnodeContent.Name == "AssignationName")
                    {
                        Adress = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "Area")
                    {
                        // InvariantCulture makes a dot the decimal separator on any system locale,
                        // so "154.3" gives 154.3. Text that does not convert throws out of this
                        // method before anything is saved.
                        areaBuild = Convert.ToDouble(xnodeContent.InnerText, CultureInfo.InvariantCulture);
                    }
                    if (xnodeContent.Name == "KeyParameters")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {
                            // Each parameter becomes "Type:Value|". Two parameters with types A
                            // and B and values 1 and 2 give "A:1|B:2|". Both attributes are
                            // required on every child.
                            keyParm = keyParm + item.Attributes["Type"].Value + ":" + item.Attributes["Value"].Value + "|";
                        }
                    }
                    if (xnodeContent.Name == "Address")
                    {
                        // Fills the formatted address and the region flag passed to Save; without
                        // an Address child they stay empty and false.
                        _GetAdressBuilding2015(xnodeContent, out myAdress, out isAddressRegion);
                    }
                    if (xnodeContent.Name == "EntitySpatial")
                    {
                        // Geometry is only read here; it is written later, after a successful
                        // Save, against the new object.
                        xyList = _GetPointObject2015(xnodeContent);
                    }
                }

                // A missing or zero Area becomes double.MinValue, the same value passed for every
                // other unset numeric argument of Save below.
                if (areaBuild == 0.0)
                    areaBuild = double.MinValue;

                ALLObjectInfoItem newObject = null;
                {

                    // The lookup result decides whether the old record is deleted or kept, the
                    // element then being skipped. The object saved below is a fresh instance.
                    newObject = curProj.GetObjectByCadNum(CodeObjectCurrent, true);
                    // If an object with this number already exists, it is deleted before the new
                    // one is created when replaceobj is set. Without replaceobj the method
                    // returns, and nothing is written for this element.
                    if (newObject != null)
                    {
                        if (replaceobj)
                        {
                            newObject.Del();
                        }
                        else return;
                        newObject = new ALLObjectInfoItem(curProj);
                    }
                    else
                    {
                        newObject = new ALLObjectInfoItem(curProj);
                    }




                }


                {
                    //Вставляем основное
                    //Формируем само ЗУ
                    ALLZUOperation flOperationObject = ALLZUOperation.ALL_ZUINP_NEW;
                    // The operation is ALL_ZUINP_NEW when the element had no EntitySpatial child
                    // and ALL_ZUINP_CD when geometry was found.
                    if (xyList != null)
                        flOperationObject = ALLZUOperation.ALL_ZUINP_CD;

                    //Кадастрвовый номер квартала
                    string[] lstCodeObjects = CodeObjectCurrent.Split(':');
                    // Keeps the first three colon-separated parts of the number as the block
                    // number, e.g. "a:b:c:d" gives "a:b:c". A number with fewer than three parts
                    // throws here.
                    string bCodeObjects = lstCodeObjects[0] + ":" + lstCodeObjects[1] + ":" + lstCodeObjects[2];

                    // Buildings pass the area and the AssignationBuilding text to Save. The
                    // remaining positional arguments are empty strings, zero, or the MinValue
                    // markers.
                    if (ObjectType == ALLObjectType.ALL_TZ_BUILDING)
                    {
                        string flInvNumber = "";
                        string flStateRegDateF = "";
                        string flDateInven = "";
                        string flValue = "";
                        string purpose = "";
                        string flNumUsl = "";
                        int flFlag = 0;
                        string innerN = "";
                        string FlatNum = "";

                        if (newObject.Save(flOperationObject, CodeObjectCurrent, "", flInvNumber, areaBuild, double.MinValue, double.MinValue, isAddressRegion,
                        flStateRegDateF, ArestBuilding, purpose, FlatNum, myAdress, long.MinValue, flDateInven, long.MinValue, flNumUsl, flValue, flFlag, double.MinValue, double.MinValue, innerN,
                        long.MinValue, ObjectType, string.Empty, string.Empty, string.Empty))
                        {
                            // Related records are written only when Save returns true, keyed by
                            // the Id the saved object now carries.
                            AllPrevVellenixlNumber.Add(newObject.Id, bCodeObjects, ALLICFileType.ALL_OZUD);
                            // The last argument is true in both project importers and false in the
                            // file importer.
                            if (xyList != null)
                                _RegionToListObject2015(xyList.objRegion, newObject, ReplaceXY, true);
                        }
                    }

                    // Constructions and uncompleted objects share one branch. No area is stored,
                    // the AssignationName text takes the slot that buildings fill with
                    // AssignationBuilding, and the key parameters go in as innerN2.
                    if ((ObjectType == ALLObjectType.ALL_TZ_CONSTRUCTION) || (ObjectType == ALLObjectType.ALL_TZ_UNCONSTRUCTION))
                    {

                        string flInvNumber2 = "";
                        string flStateRegDateF2 = "";
                        string flDateInven2 = "";
                        string flValue2 = "";
                        string purpose2 = "";

                        string flNumUsl2 = "";
                        int flFlag2 = 0;
                        // Removes the trailing separator, so "A:1|B:2|" becomes "A:1|B:2". With no
                        // KeyParameters child the value stays empty.
                        string innerN2 = keyParm.TrimEnd('|').TrimStart('|');
                        string FlatNum2 = "";

                        if (newObject.Save(flOperationObject, CodeObjectCurrent, "", flInvNumber2, double.MinValue, double.MinValue, double.MinValue, isAddressRegion,
                       flStateRegDateF2, Adress, purpose2, FlatNum2, myAdress, long.MinValue, flDateInven2, long.MinValue, flNumUsl2, flValue2, flFlag2, double.MinValue, double.MinValue, innerN2,
                       long.MinValue, ObjectType, string.Empty, string.Empty, string.Empty))
                        {
                            // Only the block number derived from the object's own number is
                            // recorded here.
                            AllPrevVellenixlNumber.Add(newObject.Id, bCodeObjects, ALLICFileType.ALL_OZUD);
                            if (xyList != null)
                                _RegionToListObject2015(xyList.objRegion, newObject, ReplaceXY, true);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Обработка Building, Construction, Uncompleted
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        void GetBuildingKVOKSAct(XmlNode xnParent, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            // The act variant reads no content. It only writes the selected object's vellenixl
            // number and kind code into the file record.
            XmlNode xnObject = null;
            string systemCoord = "";
            ALLObjectType ObjectType = ALLObjectType.ALL_TZ_NONE;
            // Same choice of object element as the other importers: the last matching child wins
            // and sets ObjectType.
            foreach (XmlNode item in xnParent.ChildNodes)
            {

                if (item.Name == "Building")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_BUILDING;
                }

                if (item.Name == "Construction")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_CONSTRUCTION;
                }

                if (item.Name == "Uncompleted")
                {

                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_UNCONSTRUCTION;
                }
            }
            Application.DoEvents();

            string CodeObject = string.Empty;
            // The same selection rule applies as in the other importers. The element must carry a
            // VellenixlNumber attribute.
            string CodeObjectCurrent = xnObject.Attributes["VellenixlNumber"].Value;
            bool selected = false;
            foreach (string item in objlst)
            {
                if (item == CodeObjectCurrent)
                    selected = true;
            }
            // countZU is not incremented in this variant; a selected element only updates the file
            // record.
            if (selected)
            {
                // Every argument is the file's current value except the two taken from the
                // element: its VellenixlNumber and the code GetCodeVidObject returns for
                // ObjectType. A second selected element therefore overwrites what the first one
                // wrote.
                curZUDFile.Save(curZUDFile.flNum, curZUDFile.flName, curZUDFile.flCustomerId, curZUDFile.flAgentCustomerId, curZUDFile.flContractorId, curZUDFile.flDir,
                curZUDFile.flDovId, curZUDFile.flDateEnd, curZUDFile.flTargetCode, curZUDFile.flActZak, CodeObjectCurrent, GetCodeVidObject(ObjectType), curZUDFile.flDateDog, curZUDFile.flNumDog);
            }
        }

        /// <summary>
        /// Обработка Building, Construction, Uncompleted
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="curZUDFile"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        void GetBuildingKVOKS(XmlNode xnParent, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            XmlNode xnObject = null;
            string systemCoord = "";
            // Coordinate systems come from the CoordSystems sibling of xnParent, that is, from the
            // children of its parent node, so xnParent must have a parent.
            foreach (XmlNode xSys in xnParent.ParentNode.ChildNodes)
            {
                if (xSys.Name == "CoordSystems")
                {
                    foreach (XmlNode xsysSys in xSys.ChildNodes)
                    {

                        // The name match uses Contains, so any child whose name includes
                        // CoordSystem counts. With several, systemCoord ends as the last Name
                        // attribute that was read.
                        if (xsysSys.Name.Contains("CoordSystem"))
                        {
                            try
                            {
                                // A missing Name attribute throws before the assignment. The empty
                                // catch swallows it, leaving systemCoord at its previous value.
                                systemCoord = xsysSys.Attributes["Name"].Value;
                                // The reference list is fetched again for each coordinate system
                                // element.
                                itIdNameItem[] lstSystemCoord = itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
                                bool flagSys = false;
                                foreach (var itemSys in lstSystemCoord)
                                {
                                    // Both sides are upper-cased, so "msk" and "MSK" count as the
                                    // same system.
                                    if (itemSys.Name.ToUpper() == systemCoord.ToUpper())
                                        flagSys = true;
                                }
                                if (!flagSys)
                                {
                                    // A name not found in the list is passed to
                                    // refSystemCoord.AddSystemCoord. Any exception from the lookup
                                    // or the add is swallowed by the empty catch below.
                                    refSystemCoord.AddSystemCoord(systemCoord);
                                }
                            }
                            catch { }
                        }
                    }
                }
            }

            ALLObjectType ObjectType = ALLObjectType.ALL_TZ_NONE;
            // Same choice of object element as the other importers: the last Building,
            // Construction or Uncompleted child wins.
            foreach (XmlNode item in xnParent.ChildNodes)
            {

                if (item.Name == "Building")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_BUILDING;
                }

                if (item.Name == "Construction")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_CONSTRUCTION;
                }

                if (item.Name == "Uncompleted")
                {

                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_UNCONSTRUCTION;
                }
            }

            Application.DoEvents();
            string CodeObject = string.Empty;
            // The object element and its VellenixlNumber attribute must both be present, as in the
            // other importers.
            string CodeObjectCurrent = xnObject.Attributes["VellenixlNumber"].Value;
            bool selected = false;
            foreach (string item in objlst)
            {
                if (item == CodeObjectCurrent)
                    selected = true;
            }
            if (selected)
            {
                // Counts every element that passed the selection, whatever Save returns later.
                countZU++;

                string areaObj = string.Empty;
                string areaObjU = string.Empty;
                string areaObjErr = string.Empty;
                string myAdress = string.Empty;
                string myPrevNumber = string.Empty;
                string parentNumber = string.Empty;
                string CodeObjPart = string.Empty;
                string myInnerNumber = string.Empty;
                string purpose = string.Empty;
                string name = string.Empty;
                string cost = string.Empty;
                string costError = string.Empty;

                allCommonTypeObmen.actListRegion xyList = null;
                List<string> VellenixlBlocks = new List<string>();
                List<string> listInnerNumbers = new List<string>();
                string keyParm = "";
                string elements = "";
                List<string> OldTypes = new List<string>();
                List<string> OldNumbers = new List<string>();
                List<string> ListParentVellenixlNumbers = new List<string>();
                double areaBuild = 0.0;
                string YearBuilt = string.Empty;
                bool isAddressRegion = false;
                string ArestBuilding = string.Empty;
                string Adress = string.Empty;

                string FloorCount = string.Empty;
                string UnderGroundFloors = string.Empty;

                string RekonstructDate = string.Empty;



                // Every value needed for Save and for the related records is gathered before
                // anything is written. An element whose children fail to parse therefore stores
                // nothing.
                foreach (XmlNode xnodeContent in xnObject.ChildNodes)
                {
                    if (xnodeContent.Name == "VellenixlBlocks")
                    {
                        foreach (XmlNode xnodeCad in xnodeContent.ChildNodes)
                        {
                            // Each child's text is one block number; after Save each is recorded
                            // separately.
                            VellenixlBlocks.Add(xnodeCad.InnerText);
                        }
                    }

                    if (xnodeContent.Name == "OldNumbers")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {

                            // Types and numbers go into two parallel lists at the same index and
                            // are read back together after Save. Every OldNumbers child must have
                            // both Type and Number.
                            OldTypes.Add(item.Attributes["Type"].Value);
                            OldNumbers.Add(item.Attributes["Number"].Value);
                        }
                    }

                    if (xnodeContent.Name == "ParentVellenixlNumbers")
                    {
                        foreach (XmlNode xnodeCad in xnodeContent.ChildNodes)
                        {
                            // Each child's text is one parent number, later saved as its own
                            // parcel record.
                            ListParentVellenixlNumbers.Add(xnodeCad.InnerText);
                        }

                    }

                    if (xnodeContent.Name == "ElementsConstruct")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {
                            // Wall values are joined with '|', e.g. two walls give "w1|w2|"; the
                            // trailing separator is trimmed before Save. Every child must have a
                            // Wall attribute.
                            elements = elements + item.Attributes["Wall"].Value + "|";
                        }

                    }

                    if (xnodeContent.Name == "ExploitationChar")
                    {
                        // Each attribute is read in its own try block, so a missing YearBuilt does
                        // not stop YearUsed from being read. A missing attribute leaves the empty
                        // string.
                        try
                        {
                            YearBuilt = xnodeContent.Attributes["YearBuilt"].Value;
                        }
                        catch { }
                        try
                        {
                            RekonstructDate = xnodeContent.Attributes["YearUsed"].Value;
                        }
                        catch { }
                    }

                    if (xnodeContent.Name == "Floors")
                    {
                        try
                        {
                            // Floors and UndergroundFloors follow the same rule: each is optional
                            // and stays empty when absent.
                            FloorCount = xnodeContent.Attributes["Floors"].Value;
                        }
                        catch { }
                        try
                        {
                            UnderGroundFloors = xnodeContent.Attributes["UndergroundFloors"].Value;
                        }
                        catch { }
                    }

                    if (xnodeContent.Name == "AssignationBuilding")
                    {
                        ArestBuilding = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "AssignationName")
                    {
                        Adress = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "Name")
                    {
                        name = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "Area")
                    {
                        // A missing Area leaves 0.0 here; it is not changed to double.MinValue as
                        // in GetBuildingProjectKPT.
                        areaBuild = Convert.ToDouble(xnodeContent.InnerText, CultureInfo.InvariantCulture);
                    }
                    if (xnodeContent.Name == "KeyParameters")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {
                            keyParm = keyParm + item.Attributes["Type"].Value + ":" + item.Attributes["Value"].Value + "|";
                        }
                    }

                    if (xnodeContent.Name == "Address")
                    {
                        _GetAdressBuilding2015(xnodeContent, out myAdress, out isAddressRegion);
                    }

                    if (xnodeContent.Name == "EntitySpatial")
                    {
                        // Geometry here comes from _GetPointObjectOKS2015OLD, not from the reader
                        // GetBuildingProjectKPT uses.
                        xyList = _GetPointObjectOKS2015OLD(xnodeContent);
                    }
                }

                //Работаем с БД
                ALLObjectInfoItem newObject = new ALLObjectInfoItem(curZUDFile);
                // The object is created under the file record and saved with ALL_ZUINP_NONE; no
                // lookup for an existing object with this number is made.
                if (ObjectType == ALLObjectType.ALL_TZ_BUILDING)
                {
                 
                    // The local names do not describe their contents: flInvNumber carries the Name
                    // text, flStateRegDateF the joined walls, flValue the key parameters, and
                    // innerN the coordinate system name.
                    string flInvNumber = name;
                    string flStateRegDateF = elements.TrimEnd('|').TrimStart('|');
                    string flValue = keyParm.TrimEnd('|').TrimStart('|');
                    int flFlag = 0;
                    string innerN = systemCoord;

                    // Building-only data passed here are the area and the AssignationBuilding
                    // text. YearBuilt, FloorCount, UnderGroundFloors and RekonstructDate are
                    // passed as the raw strings read above.
                    if (newObject.Save(ALLZUOperation.ALL_ZUINP_NONE, CodeObjectCurrent, "", YearBuilt, areaBuild, double.MinValue, double.MinValue, isAddressRegion,
                      flInvNumber, ArestBuilding, FloorCount, innerN, myAdress, long.MinValue,
                     UnderGroundFloors, long.MinValue, RekonstructDate, flStateRegDateF, flFlag, double.MinValue, double.MinValue, flValue,
                     long.MinValue, ObjectType, string.Empty, string.Empty, string.Empty))
                    {
                        //Добавляем кадастровые номера кварталов
                        foreach (string item in VellenixlBlocks)
                        {
                            // Every collected block number is recorded, rather than one derived
                            // from the object number as in GetBuildingProjectKPT.
                            AllPrevVellenixlNumber.Add(newObject.Id, item, ALLICFileType.ALL_OZUD);
                        }
                        //Добавляем старые кадастровые номера
                        for (int i = 0; i < OldTypes.Count; i++)
                        {
                            // Old numbers are stored with ALL_ZPRG, DateTime.MinValue and an empty
                            // last argument; the i-th type is paired with the i-th number.
                            AllOldNumber.Add(newObject.Id, OldTypes[i], OldNumbers[i], ALLICFileType.ALL_ZPRG, DateTime.MinValue,"");
                        }

                        //Кадастровые номера родительских ЗУ
                        foreach (string item in ListParentVellenixlNumbers)
                        {
                            // Each parent number becomes its own ALLParcelInfoItem under the new
                            // object, constructed with long.MinValue and then saved with that
                            // number.
                            ALLParcelInfoItem itemPar = new ALLParcelInfoItem(newObject, long.MinValue);
                            itemPar.Save(item);
                        }

                        //Формируем геометрию 
                        if (xyList != null)
                            _RegionToListObject2015(xyList.objRegion, newObject, ReplaceXY, false);

                        //Обработка помещений которые определяются как здание
                        foreach (XmlNode item in xnObject.ChildNodes)
                        {
                            if (item.Name == "Flats")
                            {
                                _GetAdressBuilding2015(item, out myAdress, out isAddressRegion);
                            }
                        }
                        //Обработка помещений которые определяются как сооружение
                        foreach (XmlNode item in xnObject.ChildNodes)
                        {
                            // SubBuildings parts go to _GetPartsBuilding2015 with the saved
                            // building and the file record. Parts are therefore imported only for
                            // buildings, and only after the building itself was saved.
                            if (item.Name == "SubBuildings")
                                _GetPartsBuilding2015(item, newObject, curZUDFile);
                        }

                    }
                }

                // Constructions and uncompleted objects store no area, pass AssignationName where
                // buildings pass AssignationBuilding, and pass an empty string where buildings
                // pass the Name text. Their geometry is written through _RegionToListObjectOKS2015
                // instead.
                if ((ObjectType == ALLObjectType.ALL_TZ_CONSTRUCTION) || (ObjectType == ALLObjectType.ALL_TZ_UNCONSTRUCTION))
                {
                    string flInvNumber2 = "";
                    string flStateRegDateF2 = elements.TrimEnd('|').TrimStart('|');
                    string flValue2 = keyParm.TrimEnd('|').TrimStart('|');
                    int flFlag = 0;
                    string innerN = systemCoord;

                    if (newObject.Save(ALLZUOperation.ALL_ZUINP_NONE, CodeObjectCurrent, "", YearBuilt, double.MinValue, double.MinValue, double.MinValue, isAddressRegion,
                     flInvNumber2, Adress, FloorCount, innerN, myAdress, long.MinValue,
                     UnderGroundFloors, long.MinValue, RekonstructDate, flStateRegDateF2, flFlag, double.MinValue, double.MinValue, flValue2,
                     long.MinValue, ObjectType, string.Empty, string.Empty, string.Empty))
                    {
                        //Добавляем кадастровые номера кварталов
                        foreach (string item in VellenixlBlocks)
                        {
                            AllPrevVellenixlNumber.Add(newObject.Id, item, ALLICFileType.ALL_OZUD);
                        }
                        //Добавляем старые кадастровые номера
                        for (int i = 0; i < OldTypes.Count; i++)
                        {

                            AllOldNumber.Add(newObject.Id, OldTypes[i], OldNumbers[i], ALLICFileType.ALL_ZPRG, DateTime.MinValue,"");
                        }
                        //Кадастровые номера родительских ЗУ
                        foreach (string item in ListParentVellenixlNumbers)
                        {
                            ALLParcelInfoItem itemPar = new ALLParcelInfoItem(newObject, long.MinValue);
                            itemPar.Save(item);
                        }
                        //Формируем геометрию 
                        if (xyList != null)
                            _RegionToListObjectOKS2015(xyList.objRegion, newObject, ReplaceXY, false);
                    }
                }
            }
        }

        /// <summary>
        /// Обработка Building, Construction, Uncompleted Импорт в проект
        /// </summary>
        /// <param name="xnParent"></param>
        /// <param name="curProj"></param>
        /// <param name="objlst"></param>
        /// <param name="countZU"></param>
        void GetBuildingProjectKVOKS(XmlNode xnParent, object nFileId, int maxpoint, ALLProjectInfoItem curProj, string[] objlst, ref int countZU)
        {
            XmlNode xnObject = null;
            string systemCoord = "";
            // Same coordinate-system scan as GetBuildingKVOKS: unknown names are registered, and
            // the last name read becomes systemCoord.
            foreach (XmlNode xSys in xnParent.ParentNode.ChildNodes)
            {
                if (xSys.Name == "CoordSystems")
                {
                    foreach (XmlNode xsysSys in xSys.ChildNodes)
                    {

                        if (xsysSys.Name.Contains("CoordSystem"))
                        {
                            try
                            {
                                systemCoord = xsysSys.Attributes["Name"].Value;
                                itIdNameItem[] lstSystemCoord = itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
                                bool flagSys = false;
                                foreach (var itemSys in lstSystemCoord)
                                {
                                    if (itemSys.Name.ToUpper() == systemCoord.ToUpper())
                                        flagSys = true;
                                }
                                if (!flagSys)
                                {
                                    refSystemCoord.AddSystemCoord(systemCoord);
                                }
                            }
                            catch { }
                        }
                    }
                }
            }

            ALLObjectType ObjectType = ALLObjectType.ALL_TZ_NONE;
            // The last Building, Construction or Uncompleted child is the one imported, and it
            // sets ObjectType.
            foreach (XmlNode item in xnParent.ChildNodes)
            {

                if (item.Name == "Building")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_BUILDING;
                }

                if (item.Name == "Construction")
                {
                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_CONSTRUCTION;

                }

                if (item.Name == "Uncompleted")
                {

                    xnObject = item;
                    ObjectType = ALLObjectType.ALL_TZ_UNCONSTRUCTION;
                }

            }

            Application.DoEvents();
            string CodeObject = string.Empty;
            // The object element and its VellenixlNumber attribute must both be present.
            string CodeObjectCurrent = xnObject.Attributes["VellenixlNumber"].Value;
            bool selected = false;
            foreach (string item in objlst)
            {
                if (item == CodeObjectCurrent)
                    selected = true;
            }
            if (selected)
            {
                // Counts every element that passed the selection.
                countZU++;

                string areaObj = string.Empty;
                string areaObjU = string.Empty;
                string areaObjErr = string.Empty;
                string myAdress = string.Empty;
                string myPrevNumber = string.Empty;
                string parentNumber = string.Empty;
                string CodeObjPart = string.Empty;
                string myInnerNumber = string.Empty;
                string purpose = string.Empty;
                string name = string.Empty;
                string cost = string.Empty;
                string costError = string.Empty;

                allCommonTypeObmen.actListRegion xyList = null;
                List<string> VellenixlBlocks = new List<string>();
                List<string> listInnerNumbers = new List<string>();
                string keyParm = "";
                string elements = "";
                List<string> OldTypes = new List<string>();
                List<string> OldNumbers = new List<string>();
                List<string> ListParentVellenixlNumbers = new List<string>();
                double areaBuild = 0.0;
                string YearBuilt = string.Empty;
                bool isAddressRegion = false;
                string ArestBuilding = string.Empty;
                string Adress = string.Empty;

                string FloorCount = string.Empty;
                string UnderGroundFloors = string.Empty;

                string RekonstructDate = string.Empty;



                // Collects the same children by the same rules as GetBuildingKVOKS. A missing Area
                // likewise stays 0.0.
                foreach (XmlNode xnodeContent in xnObject.ChildNodes)
                {
                    if (xnodeContent.Name == "VellenixlBlocks")
                    {
                        foreach (XmlNode xnodeCad in xnodeContent.ChildNodes)
                        {
                            VellenixlBlocks.Add(xnodeCad.InnerText);
                        }
                    }

                    if (xnodeContent.Name == "OldNumbers")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {

                            OldTypes.Add(item.Attributes["Type"].Value);
                            OldNumbers.Add(item.Attributes["Number"].Value);
                        }
                    }

                    if (xnodeContent.Name == "ParentVellenixlNumbers")
                    {
                        foreach (XmlNode xnodeCad in xnodeContent.ChildNodes)
                        {
                            ListParentVellenixlNumbers.Add(xnodeCad.InnerText);
                        }

                    }

                    if (xnodeContent.Name == "ElementsConstruct")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {
                            elements = elements + item.Attributes["Wall"].Value + "|";
                        }

                    }

                    if (xnodeContent.Name == "ExploitationChar")
                    {
                        try
                        {
                            YearBuilt = xnodeContent.Attributes["YearBuilt"].Value;
                        }
                        catch { }
                        try
                        {
                            RekonstructDate = xnodeContent.Attributes["YearUsed"].Value;
                        }
                        catch { }
                    }

                    if (xnodeContent.Name == "Floors")
                    {
                        try
                        {
                            FloorCount = xnodeContent.Attributes["Floors"].Value;
                        }
                        catch { }
                        try
                        {
                            UnderGroundFloors = xnodeContent.Attributes["UndergroundFloors"].Value;
                        }
                        catch { }
                    }

                    if (xnodeContent.Name == "AssignationBuilding")
                    {
                        ArestBuilding = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "AssignationName")
                    {
                        Adress = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "Name")
                    {
                        name = xnodeContent.InnerText;
                    }

                    if (xnodeContent.Name == "Area")
                    {
                        areaBuild = Convert.ToDouble(xnodeContent.InnerText, CultureInfo.InvariantCulture);
                    }
                    if (xnodeContent.Name == "KeyParameters")
                    {
                        foreach (XmlNode item in xnodeContent.ChildNodes)
                        {
                            keyParm = keyParm + item.Attributes["Type"].Value + ":" + item.Attributes["Value"].Value + "|";
                        }
                    }

                    if (xnodeContent.Name == "Address")
                    {
                        _GetAdressBuilding2015(xnodeContent, out myAdress, out isAddressRegion);
                    }

                    if (xnodeContent.Name == "EntitySpatial")
                    {
                        xyList = _GetPointObjectOKS2015OLD(xnodeContent);
                    }
                }


                // Each selected element creates a new object in the project with ALL_ZUINP_NEW,
                // without checking whether one with this number already exists. Only
                // GetBuildingProjectKPT makes that check.
                ALLObjectInfoItem newObject = new ALLObjectInfoItem(curProj);
                {
                    //Вставляем основное
                    if (ObjectType == ALLObjectType.ALL_TZ_BUILDING)
                    {
                        // Same argument layout as the file importer's building branch; here the
                        // geometry call passes true as its last argument.
                        string flInvNumber = name;
                        string flStateRegDateF = elements.TrimEnd('|').TrimStart('|');
                        string flValue = keyParm.TrimEnd('|').TrimStart('|');
                        int flFlag = 0;
                        string innerN = systemCoord;

                        if (newObject.Save(ALLZUOperation.ALL_ZUINP_NEW, CodeObjectCurrent, "", YearBuilt, areaBuild, double.MinValue, double.MinValue, isAddressRegion,
                          flInvNumber, ArestBuilding, FloorCount, innerN, myAdress, long.MinValue,
                         UnderGroundFloors, long.MinValue, RekonstructDate, flStateRegDateF, flFlag, double.MinValue, double.MinValue, flValue,
                         long.MinValue, ObjectType, string.Empty, string.Empty, string.Empty))
                        {
                            //Добавляем кадастровые номера кварталов
                            foreach (string item in VellenixlBlocks)
                            {
                                // Every collected block number is recorded against the new object.
                                AllPrevVellenixlNumber.Add(newObject.Id, item, ALLICFileType.ALL_OZUD);
                            }
                            //Добавляем старые кадастровые номера
                            for (int i = 0; i < OldTypes.Count; i++)
                            {

                                // Old numbers are stored in pairs by index, with ALL_ZPRG and
                                // DateTime.MinValue.
                                AllOldNumber.Add(newObject.Id, OldTypes[i], OldNumbers[i], ALLICFileType.ALL_ZPRG, DateTime.MinValue, "");
                            }

                            //Кадастровые номера родительских ЗУ
                            foreach (string item in ListParentVellenixlNumbers)
                            {
                                // One parcel record per parent number, under the new object.
                                ALLParcelInfoItem itemPar = new ALLParcelInfoItem(newObject, long.MinValue);
                                itemPar.Save(item);
                            }

                            //Формируем геометрию 
                            if (xyList != null)
                                _RegionToListObject2015(xyList.objRegion, newObject, ReplaceXY, true);
                        }
                    }

                    // Unlike GetBuildingKVOKS, no SubBuildings parts are imported in this project
                    // variant, and neither branch reads Flats.
                    if ((ObjectType == ALLObjectType.ALL_TZ_CONSTRUCTION) || (ObjectType == ALLObjectType.ALL_TZ_UNCONSTRUCTION))
                    {
                        string flInvNumber2 = "";
                        string flStateRegDateF2 = elements.TrimEnd('|').TrimStart('|');
                        string flValue2 = keyParm.TrimEnd('|').TrimStart('|');
                        int flFlag = 0;
                        string innerN = systemCoord;

                        if (newObject.Save(ALLZUOperation.ALL_ZUINP_NEW, CodeObjectCurrent, "", YearBuilt, double.MinValue, double.MinValue, double.MinValue, isAddressRegion,
                         flInvNumber2, Adress, FloorCount, innerN, myAdress, long.MinValue,
                         UnderGroundFloors, long.MinValue, RekonstructDate, flStateRegDateF2, flFlag, double.MinValue, double.MinValue, flValue2,
                         long.MinValue, ObjectType, string.Empty, string.Empty, string.Empty))
                        {
                            //Добавляем кадастровые номера кварталов
                            foreach (string item in VellenixlBlocks)
                            {
                                AllPrevVellenixlNumber.Add(newObject.Id, item, ALLICFileType.ALL_OZUD);
                            }
                            //Добавляем старые кадастровые номера
                            for (int i = 0; i < OldTypes.Count; i++)
                            {

                                AllOldNumber.Add(newObject.Id, OldTypes[i], OldNumbers[i], ALLICFileType.ALL_ZPRG, DateTime.MinValue, "");
                            }
                            //Кадастровые номера родительских ЗУ
                            foreach (string item in ListParentVellenixlNumbers)
                            {
                                ALLParcelInfoItem itemPar = new ALLParcelInfoItem(newObject, long.MinValue);
                                itemPar.Save(item);
                            }
                            //Формируем геометрию 
                            if (xyList != null)
                                _RegionToListObjectOKS2015(xyList.objRegion, newObject, ReplaceXY, true);
                        }
                    }
                }
            }
        }


        #region новый формат 2015

        /// <summary>  
        /// Разобрать площадь объекта
        /// </summary>  

        private void _GetAreasObject2015(XmlNode xn, out double sq, out double usq, out double error)
        {
            // All three outputs start at double.MinValue, the absent-value marker, so a node
            // without Area children returns three MinValues.
            error = sq = usq = sq = double.MinValue;
            string areav = string.Empty;
            string unit = string.Empty;
            string areaverr = string.Empty;

            // Reads the children of xn's first child, one level deeper than _GetAreaObject2015,
            // which reads xn's own children.
            foreach (XmlNode item in xn.ChildNodes[0].ChildNodes)
            {

                if (item.Name == "Area")
                    areav = item.InnerText;
                if (item.Name == "Unit")
                    unit = item.InnerText;
                if (item.Name == "Inaccuracy")
                    areaverr = item.InnerText;
            }

            // Without Inaccuracy the value is the plain area sq. Area "25.5" gives sq 25.5, with
            // usq and error left at MinValue.
            if (areaverr == string.Empty)
            {
                // NumberStyles.Float allows no thousands separators, and a failed TryParse yields
                // 0. So "1,000" or "abc" gives sq 0, while an empty Area is set back to MinValue
                // below.
                double.TryParse(areav, NumberStyles.Float, CultureInfo.InvariantCulture, out sq);
                if (areav == string.Empty)
                    sq = double.MinValue;
            }
            else
            {
                // With Inaccuracy the area goes to usq and the inaccuracy to error. Area "25.5"
                // with Inaccuracy "0.3" gives usq 25.5, error 0.3 and sq MinValue.
                double.TryParse(areav, NumberStyles.Float, CultureInfo.InvariantCulture, out usq);
                double.TryParse(areaverr, NumberStyles.Float, CultureInfo.InvariantCulture, out error);
                if (areaverr == string.Empty)
                    error = double.MinValue;
                if (areav == string.Empty)
                    sq = double.MinValue;
            }
        }

        /// <summary>
        /// Same parsing rules as _GetAreasObject2015, applied to xn's own Area, Unit and Inaccuracy
        /// children.
        /// </summary>
        private void _GetAreaObject2015(XmlNode xn, out double sq, out double usq, out double error)
        {
            error = sq = usq = sq = double.MinValue;
            string areav = string.Empty;
            string unit = string.Empty;
            string areaverr = string.Empty;

            foreach (XmlNode item in xn.ChildNodes)
            {
                if (item.Name == "Area")
                    areav = item.InnerText;
                if (item.Name == "Unit")
                    unit = item.InnerText;
                if (item.Name == "Inaccuracy")
                    areaverr = item.InnerText;
            }

            if (areaverr == string.Empty)
            {
                double.TryParse(areav, NumberStyles.Float, CultureInfo.InvariantCulture, out sq);
                if (areav == string.Empty)
                    sq = double.MinValue;
            }
            else
            {
                double.TryParse(areav, NumberStyles.Float, CultureInfo.InvariantCulture, out usq);
                double.TryParse(areaverr, NumberStyles.Float, CultureInfo.InvariantCulture, out error);
                if (areaverr == string.Empty)
                    error = double.MinValue;
                if (areav == string.Empty)
                    sq = double.MinValue;
            }
        }

        /// <summary>
        /// This joins every VellenixlNumber child with commas. For example, two numbers give "A,B".
        /// With no such child the result is an empty string.
        /// </summary>
        void _GetPrevNumberObject2015(XmlNode xn, out string prev)
        {
            prev = string.Empty;
            string delSymb = ",";
            foreach (XmlNode item in xn.ChildNodes)
            {
                if (item.Name == "VellenixlNumber")
                    prev = prev + item.InnerText + delSymb;
            }
            // Drops the comma appended after the last number. TrimEnd removes every trailing
            // comma, so number text that itself ends in commas loses them too.
            prev = prev.TrimEnd(',');
        }

        /// <summary>
        /// This returns the VellenixlNumber children as a list in document order. The list is
        /// empty, never null, when there are none.
        /// </summary>
        private void _GetInnerNumberObject2015(XmlNode xn, out List<string> prev)
        {
            prev = new List<string>();

            foreach (XmlNode item in xn.ChildNodes)
            {
                if (item.Name == "VellenixlNumber")
                    prev.Add(item.InnerText);
            }

        }

        /// <summary>  
        /// Разобрать адрес который описывается месторасположением
        /// </summary>  
        void _GetLocationObject2015(XmlNode xn, out string address, out bool prplace)
        {
            // The address stays empty when the node has neither an Address nor an Elaboration
            // child. prplace is set only from an Address element.
            address = string.Empty;
            string Reference = string.Empty;
            string Distance = string.Empty;
            string Direction = string.Empty;
            bool churl = false;
            prplace = false;
            foreach (XmlNode item in xn.ChildNodes)
            {
                if (item.Name == "Address")
                {
                    // prplace becomes true only when AddressOrLocation is exactly "0". An absent
                    // attribute leaves it false, and a later Address element overwrites both
                    // outputs.
                    if (item.Attributes["AddressOrLocation"] != null)
                        prplace = item.Attributes["AddressOrLocation"].Value == "0";

                    string Okato = "";
                    string KladrCode = "";
                    // Name-bearing fields default to "%" when their element is absent. Codes,
                    // urban district, soviet village, other, note and postal code default to
                    // empty.
                    string region = "%";
                    string district = "%";
                    string city = "%";
                    string urdistr = "";
                    string sovvillage = "";
                    string locality = "%";
                    string street = "%";
                    string level1 = "%";
                    string level2 = "%";
                    string level3 = "%";
                    string apartment = "%";
                    string other = "";
                    string note = "";
                    string index = "";


                    foreach (XmlNode itemChild in item.ChildNodes)
                    {
                        // Element names are matched with Contains. "UrbanDistrict" would also
                        // match "District", so it is excluded there.
                        if (itemChild.Name.Contains("Region"))
                        {
                            // The region is not copied from the element text; the text is used as
                            // a code and looked up through dictSubject08's GetValueByCode.
                            region = ((xmlControl.recArrayCODE)new kiCommonType.dictSubject08()).GetValueByCode(itemChild.InnerText);
                        }
                        if (itemChild.Name.Contains("District") && !itemChild.Name.Contains("UrbanDistrict"))
                            district = itemChild.Attributes["Name"].Value.Replace("#", "№")
                               + "%" + itemChild.Attributes["Type"].Value;
                        // Typed parts are stored as name, '%', type, so a City with Name "Alpha"
                        // and Type "c" gives "Alpha%c". Both attributes must be present. Each '#'
                        // in a value becomes '№', so values cannot add field separators.
                        if (itemChild.Name.Contains("City"))
                            city = itemChild.Attributes["Name"].Value.Replace("#", "№")
                             + "%" + itemChild.Attributes["Type"].Value;
                        if (itemChild.Name.Contains("UrbanDistrict"))
                            urdistr = itemChild.Attributes["Name"].Value.Replace("#", "№");
                        if (itemChild.Name.Contains("SovietVillage"))
                            sovvillage = itemChild.Attributes["Name"].Value.Replace("#", "№");
                        if (itemChild.Name.Contains("Locality"))
                            locality = itemChild.Attributes["Name"].Value.Replace("#", "№")
                           + "%" + itemChild.Attributes["Type"].Value;
                        if (itemChild.Name.Contains("Street"))
                            street = itemChild.Attributes["Name"].Value.Replace("#", "№")
                           + "%" + itemChild.Attributes["Type"].Value;
                        // Level and apartment elements take their text from the Value attribute,
                        // not Name, in the same value-'%'-type form.
                        if (itemChild.Name.Contains("Level1"))
                            level1 = itemChild.Attributes["Value"].Value.Replace("#", "№")
                           + "%" + itemChild.Attributes["Type"].Value;
                        if (itemChild.Name.Contains("Level2"))
                            level2 = itemChild.Attributes["Value"].Value.Replace("#", "№")
                           + "%" + itemChild.Attributes["Type"].Value;
                        if (itemChild.Name.Contains("Level3"))
                            level3 = itemChild.Attributes["Value"].Value.Replace("#", "№")
                           + "%" + itemChild.Attributes["Type"].Value;
                        if (itemChild.Name.Contains("Apartment"))
                            apartment = itemChild.Attributes["Value"].Value.Replace("#", "№")
                           + "%" + itemChild.Attributes["Type"].Value;
                        // Free-text parts and codes use the element's inner text instead of
                        // attributes.
                        if (itemChild.Name.Contains("Other"))
                            other = itemChild.InnerText.Replace("#", "№");

                        if (itemChild.Name.Contains("Note"))
                            note = itemChild.InnerText.Replace("#", "№");
                        if (itemChild.Name.Contains("OKATO"))
                            Okato = itemChild.InnerText.Replace("#", "№");
                        if (itemChild.Name.Contains("KLADR"))
                            KladrCode = itemChild.InnerText.Replace("#", "№");
                        if (itemChild.Name.Contains("PostalCode"))
                            index = itemChild.InnerText.Replace("#", "№");
                    }
                    // The result has 16 '#'-separated fields in this order: KLADR, OKATO, region,
                    // district, city, urban district, soviet village, locality, street, Level1,
                    // Level2, Level3, apartment, other, note and postal code.
                    address = KladrCode + "#" + Okato + "#" + region + "#" + district + "#" + city + "#" + urdistr + "#" + sovvillage + "#"
                    + locality + "#" + street + "#" + level1 + "#" + level2 + "#" + level3 + "#" + apartment + "#" + other + "#" + note + "#" + index;

                }



                // Elaboration supplies a reference mark, distance and direction. They are used
                // only when no Address element produced an address.
                if (item.Name == "Elaboration")
                {
                    foreach (XmlNode childItem in item.ChildNodes)
                    {
                        if (childItem.Name == "ReferenceMark")
                            Reference = childItem.InnerText;
                        if (childItem.Name == "Distance")
                            Distance = childItem.InnerText;
                        if (childItem.Name == "Direction")
                            Direction = childItem.InnerText;
                    }

                    churl = true;
                }
            }
            // The fallback applies when an Elaboration was seen and no Address element set the
            // string.
            if (churl & (address == string.Empty))
            {
                // Keeps the same 16-field layout: empty codes, "%" in the name fields, and empty
                // urban district and soviet village. A fixed Russian sentence followed by the
                // reference mark goes in the other field, with empty note and postal code.
                // Reference "R" with Distance "D" and no Direction makes the sentence end in "R,
                // D". A Direction adds a fixed connecting word and the direction after that.
                address = "##" + "%" + "#" + "%" + "#" + "%" + "#" + "#" + "#" + "%" + "#" + "%" + "#" + "%" + "#" + "%" + "#"
                    + "%" + "#" + "%" + "#"
                    + "Местоположение установлено относительно ориентира, расположенного в границах участка. Ориентир "
                    + Reference + (Distance != string.Empty ? ", " + Distance : string.Empty) + (Direction != string.Empty ? " на " + Direction : "") + "#"
                    + "#";
            }
        }

        #endregion
    }

}
