/*
 * Reads one real-estate object node from an extract, checks its vellenixl number against the
 * caller's list of wanted numbers, and writes the matching object to the register. The import
 * methods first collect scalar fields and lists from the XML, then save an ALLObjectInfoItem for
 * the current file. Only when that save succeeds do they add the rows that need its Id: previous
 * numbers, old numbers, positions in the object, and geometry through the region writers. countZU
 * is passed by reference and counts matched objects across calls. GetBuildingKPOKSAct writes
 * nothing about the object itself and instead re-saves the file record with the number and a type
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using SourceGrid;
using kiCommonType;

namespace velriTo
{
    public partial class XMLImport
    {
        /// <summary>
        /// Imports one building, flat, structure or unfinished object from a 2015-style extract,
        /// but only when its vellenixl number is in objlst; each import adds one to countZU. The
        /// stored record type follows curZUDFile.flType, not the XML element name, so a Flat node
        /// in a building-type file is saved as a building.
        /// </summary>
        private void GetBuildingKPOKS(XmlNode xnParent, Object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            // Holds the single object element whose attributes and children feed every later step.
            // Building, Construction, Uncompleted and Flat are read by the same code below, so a
            // field one kind lacks keeps its default for the others.
            System.Xml.XmlNode xnOKS = null;

            // If several object elements are present, the last one wins. If none is present, xnOKS
            // stays null and reading its VellenixlNumber below throws.
            foreach (XmlNode node in xnParent.ChildNodes)
            {
                if (node.Name == "Building")
                {
                    xnOKS = (XmlNode)node;
                }

                if (node.Name == "Construction")
                {
                    xnOKS = (XmlNode)node;
                }

                if (node.Name == "Uncompleted")
                {
                    xnOKS = (XmlNode)node;
                }

                if (node.Name == "Flat")
                {
                    xnOKS = (XmlNode)node;
                }
            }

            // Lets the form repaint and react between objects while a long import runs on the UI
            // thread.
            Application.DoEvents();

            string strObjectNumber = string.Empty;
            // The same attribute value is both the key checked against objlst and the number saved
            // with the record.
            string cad_number = xnOKS.Attributes["VellenixlNumber"].Value;


            // The match is exact and case-sensitive. Duplicates in objlst still give a single
            // import.
            bool found = false;
            // The scan does not stop at the first hit. found only records whether any entry
            // matched.
            foreach (string obj in objlst)
                if (obj == cad_number)
                    found = true;

            if (found)
            {
                // The count is raised as soon as the number matches. It is not undone if Save
                // later fails or if flType matches none of the four branches below.
                countZU++;

                string qurt_number_oks = string.Empty;
                string cad_number_parcel = string.Empty;

                // Stays null when the object has no EntitySpatial child. Every branch checks it
                // before writing geometry, so such objects are saved without geometry.
                allCommonTypeObmen.actListRegion objRegion=null;
                List<string> oldnums = new List<string>();
                List<string> oldnums2017 = new List<string>();

                string str_AssignationBuild = "";
                string str_AssignationName = "";
                string str_OKSPurpose = "";
                string str_OKSName = "";
                string str_txtLoc = string.Empty;
                string str_Address = string.Empty;
                string str_ObjectName = string.Empty;
               
                // Quarter numbers. Every branch saves them as previous numbers of kind KV.
                List<string> lstPrevNum = new List<string>();
                List<string> lstOldNumType = new List<string>(); 
                List<string> lstOldNum = new List<string>();
                // Parent object numbers from ParentVellenixlNumbers. Only the flat branch saves
                // them, as previous numbers of kind BuildingKS.
                List<string> lstBounds = new List<string>();
                // Level number, level type and plan number per Position. Only the flat branch
                // turns them into position rows.
                List<string> lstFloorNum = new List<string>();
                List<string> lstFloortype = new List<string>();
                List<string> lstFloor = new List<string>();

                // Starts at zero so that an object without an Area element ends up with the
                // double.MinValue marker after the check below.
                double m_SquareStat_Area = 0;
                string str_YearCalculated = string.Empty;
                string str_YearCommissioning = string.Empty;
                string str_MaterialWall = string.Empty;
                string str_BuildingFloor = "";
                string str_UBuildingFloor = "";
                // Accumulates the key parameters as text. It is trimmed of '|' and passed to Save
                // in each branch.
                string str_TypeValue = string.Empty;
                // Left false unless an Address element is present, in which case the address
                // reader sets it.
                bool m_srvGU_State = false;

                // Linear parts of a structure, each named by its own number. Only the structure
                // branch uses them.
                List<allCommonTypeObmen.actListRegion> lstCons = new List<allCommonTypeObmen.actListRegion>();
                // Parent parcel regions of the linear parts, named by parcel number. Only the
                // structure branch saves them, one parcel record per region.
                List<allCommonTypeObmen.actListRegion> lstPrev = new List<allCommonTypeObmen.actListRegion>();

                // Scalar fields such as Name, Area, Address and EntitySpatial take the last
                // element of their name, while list fields keep one entry per element in document
                // order.
                foreach (XmlNode node in xnOKS.ChildNodes)
                {
                    // Both the plural list form and the single element form of the quarter number
                    // go into the same list. They are later stored as previous numbers of kind KV.
                    if (node.Name == "VellenixlBlocks")
                        foreach (System.Xml.XmlNode cadbNode in node.ChildNodes)
                        {
                            lstPrevNum.Add(cadbNode.InnerText);
                        }
                    if (node.Name == "VellenixlBlock")
                    {
                        lstPrevNum.Add(node.InnerText);
                    }
                    if (node.Name == "OldNumbers")
                    {
                        foreach (System.Xml.XmlNode numNode in node.ChildNodes)
                        {
                            // Both attributes are required. A missing Type or Number throws. The
                            // two lists stay index-aligned, which the later loops rely on.
                            lstOldNumType.Add(numNode.Attributes["Type"].Value);
                            lstOldNum.Add(numNode.Attributes["Number"].Value);
                        }
                    }

                    if (node.Name == "Name")
                    {
                        str_ObjectName = node.InnerText;
                    }
                    if (node.Name == "Assignation")
                    {
                        foreach (XmlNode nodeassign in node.ChildNodes)
                        {
                            // Names are tested with Contains rather than equality, so any child
                            // whose name includes the text, such as a prefixed one, is read. The
                            // last such child wins.
                            if (nodeassign.Name.Contains("AssignationCode")) str_OKSPurpose = nodeassign.InnerText;
                            if (nodeassign.Name.Contains("AssignationType")) str_OKSName = nodeassign.InnerText;
                        }
                    }

                    if (node.Name == "ParentVellenixlNumbers")
                    {
                        foreach (System.Xml.XmlNode cadbNode in node.ChildNodes)
                        {
                            // Only VellenixlNumberOKS children are taken. Other children of this
                            // element are skipped.
                            if (cadbNode.Name == "VellenixlNumberOKS")
                            {
                                lstBounds.Add(cadbNode.InnerText);
                            }
                        }
                    }

                    if (node.Name == "ElementsConstruct")
                    {
                        // Each child must carry a Wall attribute. Reading it without a check means
                        // a child without one throws.
                        foreach (System.Xml.XmlNode numNode in node.ChildNodes)
                        {
                            // Wall materials are joined with '|', for example "brick|concrete|".
                            // The trailing separator is trimmed before saving.
                            str_MaterialWall += numNode.Attributes["Wall"].Value + "|";
                        }
                    }
                    if (node.Name == "ExploitationChar")
                    {
                        // A missing attribute is already checked for, so the empty catch only
                        // absorbs other failures and leaves the year empty.
                        try
                        { if (node.Attributes["YearBuilt"] != null) str_YearCalculated = node.Attributes["YearBuilt"].Value; }
                        catch { }
                        try
                        { if (node.Attributes["YearUsed"] != null) str_YearCommissioning = node.Attributes["YearUsed"].Value; }
                        catch { }
                    }
                    if (node.Name == "Floors")
                    {
                        // Floor counts are kept as text without parsing, so the element's
                        // attribute value reaches Save unchanged.
                        try
                        { if (node.Attributes["Floors"] != null) str_BuildingFloor = node.Attributes["Floors"].Value; }
                        catch { }
                        try
                        { if (node.Attributes["UndergroundFloors"] != null) str_UBuildingFloor = node.Attributes["UndergroundFloors"].Value; }
                        catch { }
                    }
                    if (node.Name == "AssignationBuilding")
                    {

                        // Used only by the building branch, where it fills the assignment argument
                        // of Save.
                        str_AssignationBuild = node.InnerText;
                    }
                    if (node.Name == "AssignationName")
                    {
                        // Used by the structure and unfinished branches in the same argument
                        // position where the building branch passes str_AssignationBuild.
                        str_AssignationName = node.InnerText;
                    }
                    if (node.Name == "Area")
                    {

                        // Uses the invariant culture, so a decimal point is read on any system;
                        // an empty element throws.
                        m_SquareStat_Area = Convert.ToDouble(node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (node.Name == "KeyParameters")
                    {

                        // Every key parameter needs both Type and Value attributes. A missing one
                        // throws, as with the Wall attribute above.
                        foreach (XmlNode childNoded in node.ChildNodes)
                        {
                            // Each key parameter becomes "Type:Value|", for example
                            // "01:12.5|02:3|". Trimmed, this becomes "01:12.5|02:3".
                            str_TypeValue += childNoded.Attributes["Type"].Value + ":" + childNoded.Attributes["Value"].Value + "|";
                        }
                    }
                    if (node.Name == "Address")
                    {

                        // The address reader fills both the address text and m_srvGU_State. A
                        // later Address element overwrites both.
                        _GetAdressBuilding2015(node, out str_Address, out m_srvGU_State);
                    }
                    if (node.Name == "EntitySpatial")
                    {

                        // The object's own outline. With several EntitySpatial children the last
                        // one is kept.
                        objRegion = _GetPointObject2015(node);
                    }
                    if (node.Name == "PositionInObject")
                    {
                        foreach (System.Xml.XmlNode numNode in node.ChildNodes)
                        {
                            if (numNode.Name == "Levels")
                            {
                                // Reset for each Levels element, then set for each Level inside
                                // it, so positions never carry values over from another Levels
                                // block.
                                string lvlnum = "";
                                string lvltype = "";
                                string lvlDescrlocat = "";

                                foreach (System.Xml.XmlNode lvlsnode in numNode.ChildNodes)
                                {
                                    if (lvlsnode.Name == "Level")
                                    {
                                        // The last Level processed decides strObjectNumber. A
                                        // Level without any Position element adds nothing to the
                                        // floor lists.
                                        lvlnum = lvlsnode.Attributes["Number"].Value;
                                        lvltype = lvlsnode.Attributes["Type"].Value;
                                        // Default plan number for a Level. Each Position replaces
                                        // it with its NumberOnPlan before its row is added.
                                        lvlDescrlocat = "-";
                                        strObjectNumber = lvlsnode.Attributes["Number"].Value;

                                        foreach (System.Xml.XmlNode posNode in lvlsnode.ChildNodes)
                                        {
                                            if (posNode.Name == "Position")
                                            {
                                                lvlDescrlocat = posNode.Attributes["NumberOnPlan"].Value;
                                                foreach (System.Xml.XmlNode planNode in posNode.ChildNodes)
                                                {
                                                    if (planNode.Name == "Plans")
                                                    {
                                                        foreach (System.Xml.XmlNode planChildNode in planNode.ChildNodes)
                                                        {
                                                        }
                                                    }
                                                }

                                                // The three floor lists are filled together, one
                                                // entry per Position, so index i describes the same
                                                // position in all of them.
                                                lstFloorNum.Add(lvlnum);
                                                lstFloortype.Add(lvltype);
                                                lstFloor.Add(lvlDescrlocat);

                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    if (node.Name == "ConditionalPartsLinear")
                    {
                        foreach (System.Xml.XmlNode numNode in node.ChildNodes)
                        {
                            if (numNode.Name == "ConditionalPartLinear")
                            {

                                // Empty when the part has no VellenixlNumber attribute. The part
                                // then gets an empty name, and splitting it later yields no object
                                // number.
                                string cadNumber = string.Empty;

                                if (numNode.Attributes["VellenixlNumber"] != null)
                                    cadNumber = numNode.Attributes["VellenixlNumber"].Value;

                                foreach (XmlNode cadNode in numNode.ChildNodes)
                                {
                                    if (cadNode.Name == "EntitySpatial")
                                    {
                                        // Each linear part keeps its own vellenixl number as its
                                        // name, so it can later be split by '(' into a building
                                        // number.
                                        allCommonTypeObmen.actListRegion listregion = _GetPointObjectOKS2015(cadNode);
                                        listregion.Name = cadNumber;
                                        lstCons.Add(listregion);
                                    }
                                    if (cadNode.Name == "ParentParcels")
                                    {
                                        foreach (System.Xml.XmlNode subNode in cadNode.ChildNodes)
                                        {
                                            if (subNode.Name == "ParentParcel")
                                            {
                                                // Reset for each ParentParcel, so a parcel whose
                                                // number is missing or comes after its geometry is
                                                // named empty. Such a region is later saved under
                                                // the structure's own number.
                                                string cadNum = "";
                                                foreach (XmlNode prevcadNode in subNode.ChildNodes)
                                                {
                                                    if (prevcadNode.Name == "VellenixlNumber")
                                                    {
                                                        cadNum = prevcadNode.InnerText;
                                                    }

                                                    if (prevcadNode.Name == "EntitySpatial")
                                                    {
                                                        lstPrev.Add(_GetPointObject2015(prevcadNode));
                                                        // Names the region just added. Parent parcel
                                                        // geometry is listed after its VellenixlNumber
                                                        // element, otherwise cadNum is still empty here.
                                                        lstPrev[lstPrev.Count - 1].Name = cadNum;
                                                    }

                                                    if (prevcadNode.Name == "Contours")
                                                    {
                                                        // Older contour lists are read with the contour
                                                        // reader and named the same way as a single
                                                        // EntitySpatial.
                                                        lstPrev.Add(_GetPointObjectContours2015(prevcadNode));
                                                        lstPrev[lstPrev.Count - 1].Name = cadNum;
                                                    }

                                                    // Newer extracts give parent parcel outlines as
                                                    // contours_location/contours. Each contour adds a
                                                    // separate region under the same parcel number.
                                                    if (prevcadNode.Name == "contours_location") //_2018
                                                    {
                                                        foreach (XmlNode prevcadNodecont in prevcadNode.ChildNodes)
                                                        {                                                      
                                                           if (prevcadNodecont.Name == "contours") 
                                                           {
                                                               string m_Error;
                                                               // The error text from the contour reader is dropped,
                                                               // and the region is added whether or not it reports
                                                               // one.
                                                               lstPrev.Add(_GetPointBoundContours2018(prevcadNodecont, out m_Error));
                                                               lstPrev[lstPrev.Count - 1].Name = cadNum;
                                                            }
                                                           
                                                        }
                                                        
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A zero or absent area is stored as double.MinValue, which is the marker used
                // throughout for "no value". The same marker is used for unused numeric arguments,
                // along with -2147483648L for unset ids.
                if (m_SquareStat_Area == 0)
                {
                    m_SquareStat_Area = double.MinValue;
                }
                // Created for the current file before the type is checked. It is saved at most
                // once, in the branch whose flType matches, and when no branch matches nothing is
                // written.
                kiCommonType.ALLObjectInfoItem objInfo = new kiCommonType.ALLObjectInfoItem(curZUDFile);

                // The argument positions of Save mean different things for each file type. For
                // example, the object name goes in slot 9 here but str_AssignationName is used for
                // structures, so keep the order when editing.
                if (curZUDFile.flType == kiCommonType.ALLFileType.KPTBld2)
                {
                    string str_tmp = str_ObjectName;
                    // TrimEnd removes every trailing '|', so empty Wall values at the end also
                    // vanish: "brick||" becomes "brick".
                    string m_strMaterialWall = str_MaterialWall.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    // Volume is passed as 0, not as the double.MinValue marker used for the other
                    // unset numbers.
                    int grVolume = 0;
                    string str_srv_kv = str_TypeValue.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    // Stays empty when the container has no CoordSystems, and is then saved empty.
                    string obj_status = "";
                    // The coordinate system name is read from the sibling CoordSystems of the
                    // object's container. If there are several, the last named one is kept.
                    foreach (XmlNode node in xnParent.ParentNode.ChildNodes)
                    {
                        if(node.Name=="CoordSystems")
                        {
                            foreach(XmlNode subnode in node.ChildNodes)
                            {
                                if (subnode.Attributes["Name"] != null)  obj_status = subnode.Attributes["Name"].Value;
                            }
                        }
                    }

                    // Save returns false when the record is not written. In that case no previous
                    // numbers, old numbers or geometry are added for this object.
                    if (objInfo.Save(kiCommonType.ALLZUOperation.zuAdd, cad_number, "", str_YearCalculated, m_SquareStat_Area, double.MinValue, double.MinValue, m_srvGU_State, str_tmp, str_AssignationBuild, str_BuildingFloor, obj_status, str_Address, -2147483648L, str_UBuildingFloor, -2147483648L, str_YearCommissioning, m_strMaterialWall, grVolume, double.MinValue, double.MinValue, str_srv_kv, -2147483648L, aldeLia.ALLObjectType.BuildingKS, string.Empty, string.Empty,string.Empty))
                    {
                        foreach (string obj in lstPrevNum)
                        {
                            // Child rows are written only after Save succeeds, because they need
                            // objInfo.Id.
                            AllPrevVellenixlNumber.Add(objInfo.Id, obj, ALLICFileType.KV);
                        }
                        // Walks the two old-number lists by the type list's count, relying on
                        // their shared index.
                        for (int i = 0; i < lstOldNumType.Count; i++)
                        {
                            AllOldNumber.Add(objInfo.Id, lstOldNumType[i], lstOldNum[i], ALLICFileType.KPT,DateTime.MinValue,"");
                           
                        }                        
                        // Writes the object's GeoData and adds it to the table of current objects.
                        if (objRegion != null) _RegionToListObject2015(objRegion.objRegion, objInfo, ReplaceXY, false);//устанавливаем GeoData в объекте и пишем в таблицу актуальных 
                    }

                }
                // The type branches are separate if statements, but flType has one value, so
                // exactly one of them, or none, runs.
                if (curZUDFile.flType == kiCommonType.ALLFileType.KPTflat2)
                {
                    // Empty text in the argument where the building branch passes the object name,
                    // so a flat's Name element is not stored by this branch.
                    string provInfo = "";

                    string m_strMaterialWall = str_MaterialWall.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    int grVolume = 0;
                    string str_srv_kv = str_TypeValue.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    // Empty text in the argument where the other branches pass the coordinate
                    // system name, so flats are saved without one.
                    string stuff2 = "";
                    string obj_status = "";
                    // The assignment type takes priority over the assignation code when both are
                    // present.
                    if (str_OKSName != string.Empty) obj_status = str_OKSName; else obj_status = str_OKSPurpose;
                    if (objInfo.Save(kiCommonType.ALLZUOperation.zuAdd, cad_number, "", str_YearCalculated, m_SquareStat_Area, double.MinValue, double.MinValue, m_srvGU_State, provInfo, obj_status, str_BuildingFloor, stuff2, str_Address,  -2147483648L, str_UBuildingFloor, -2147483648L, str_YearCommissioning, m_strMaterialWall, grVolume,  double.MinValue, double.MinValue, str_srv_kv,  -2147483648L, aldeLia.ALLObjectType.FlatKS, string.Empty, string.Empty,string.Empty))
                    {
                        foreach (string obj in lstPrevNum)
                        {
                            AllPrevVellenixlNumber.Add(objInfo.Id, obj, ALLICFileType.KV);
                        }
                        // Links the flat to the numbers of the objects it lies in, as previous
                        // numbers of kind BuildingKS.
                        foreach (string obj in lstBounds)
                        {
                            AllPrevVellenixlNumber.Add(objInfo.Id, obj, ALLICFileType.BuildingKS);
                        }
                        for (int i = 0; i < lstOldNumType.Count; i++)
                        {
                            AllOldNumber.Add(objInfo.Id, lstOldNumType[i], lstOldNum[i], ALLICFileType.KPT, DateTime.MinValue, "");
                        }
                        // One row per Position collected earlier. Index i reads the same position
                        // in all three floor lists.
                        for (int i = 0; i < lstFloorNum.Count; i++)
                        {
                            AllPositionInObject.Add(objInfo.Id, ALLTypePositionInObject.OKP, lstFloorNum[i], lstFloortype[i], lstFloor[i]);
                        }
                        if (objRegion != null) _RegionToListObject2015(objRegion.objRegion, objInfo, ReplaceXY, false);//устанавливаем GeoData в объекте и пишем в таблицу актуальных                         
                    }
                }
                // The structure branch is the only one that writes parent parcels and linear parts
                // in addition to the object itself.
                if (curZUDFile.flType == kiCommonType.ALLFileType.KPTCons)
                {
                    string anyway = "";

                    string m_strMaterialWall = str_MaterialWall.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    int grVolume = 0;
                    string str_srv_kv = str_TypeValue.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    string obj_status = "";
                    // Pairs of CsId and name for every named coordinate system that has an id.
                    // Linear parts look up their own system here by idSK.
                    List<allCommonTypeObmen.actSystemID> systemIDs = new List<allCommonTypeObmen.actSystemID>();
                    foreach (XmlNode node in xnParent.ParentNode.ChildNodes)
                    {
                        if (node.Name == "CoordSystems")
                        {
                            foreach (XmlNode subnode in node.ChildNodes)
                            {
                                if (subnode.Attributes["Name"] != null)
                                {
                                    // Unlike the building branch, the first named coordinate
                                    // system is kept as the default status. Every one with a CsId
                                    // is also recorded so linear parts can pick their own.
                                    if (obj_status == string.Empty) obj_status = subnode.Attributes["Name"].Value;
                                    if (subnode.Attributes["CsId"] != null)
                                    {
                                        // Find later returns the first pair with a matching id, so
                                        // when a CsId repeats, its first name is used.
                                        systemIDs.Add(new allCommonTypeObmen.actSystemID() { Id = subnode.Attributes["CsId"].Value, Name = subnode.Attributes["Name"].Value });                                        
                                    }
                                }
                            }
                        }
                    }

                    // For structures the area is always stored as "no value", even when the
                    // extract gives one.
                    if (objInfo.Save(kiCommonType.ALLZUOperation.zuAdd, cad_number, "", str_YearCalculated, double.MinValue, double.MinValue, double.MinValue, m_srvGU_State, anyway, str_AssignationName, str_BuildingFloor, obj_status, str_Address,  -2147483648L, str_UBuildingFloor,  -2147483648L, str_YearCommissioning, m_strMaterialWall, grVolume,  double.MinValue, double.MinValue, str_srv_kv,  -2147483648L, aldeLia.ALLObjectType.SuperficiesConstruction, string.Empty, string.Empty,string.Empty))
                    {
                        int partnum = 1;
                        foreach (allCommonTypeObmen.actListRegion lstReg in lstPrev)
                        {
                            kiCommonType.ALLParcelInfoItem Parcel = null;
                            // Parcels are looked up by a running number padded to five digits, for
                            // example 3 becomes "00003". An existing one is deleted and then
                            // recreated.
                            Parcel = objInfo.GetParcelByCadNum(partnum.ToString().PadLeft(5, '0'));
                            if (Parcel != null)
                            {
                                Parcel.Del();
                                Parcel = new kiCommonType.ALLParcelInfoItem(objInfo, -2147483648L);
                            }
                            else
                            {
                                Parcel = new kiCommonType.ALLParcelInfoItem(objInfo, -2147483648L);
                            }

                            // If a parent parcel region has no number, it is saved under the
                            // structure's own vellenixl number.
                            if (Parcel.Save(string.IsNullOrEmpty(lstReg.Name)?cad_number:lstReg.Name))
                            {
                                if (lstReg != null)
                                {
                                    // Writes the parcel's outline only when the parcel record was
                                    // saved. Otherwise the region is skipped and the loop moves
                                    // on.
                                    _RegionToListParcel2015(lstReg.objRegion, Parcel, ReplaceXY);
                                }
                            }

                        }

                        // Previous and old numbers of a structure are written after its parcels,
                        // but both still depend on the structure record's Id.
                        foreach (string obj in lstPrevNum)
                        {
                            AllPrevVellenixlNumber.Add(objInfo.Id, obj, ALLICFileType.KV);
                        }
                        for (int i = 0; i < lstOldNumType.Count; i++)
                        {
                            AllOldNumber.Add(objInfo.Id, lstOldNumType[i], lstOldNum[i], ALLICFileType.KPT, DateTime.MinValue, "");
                        }
                        // The structure's own outline is written before its linear parts, each of
                        // which is then attached to the same record.
                        if (objRegion != null) _RegionToListObject2015(objRegion.objRegion, objInfo, ReplaceXY, false);//устанавливаем GeoData в объекте и пишем в таблицу актуальных 

                        foreach (allCommonTypeObmen.actListRegion lstReg in lstCons)
                        {
                            kiCommonType.ALLObjectInfoItem objInfo2 = new kiCommonType.ALLObjectInfoItem(curZUDFile);

                            // Starts from the default coordinate system name and is replaced below
                            // when the part's idSK matches a listed CsId.
                            string status = obj_status;
                            // Chooses the coordinate system name whose CsId matches the part's
                            // idSK. If there is no match, the default status is used.
                            allCommonTypeObmen.actSystemID sys=systemIDs.Find(delegate(allCommonTypeObmen.actSystemID id) { return id.Id ==lstReg.idSK; });
                            if(sys!=null)
                            status=sys.Name;
                            string object_number = string.Empty;
                            // A name like "X(2)" gives an object number of "2.1". Names without
                            // exactly one '(' leave it empty.
                            string[] buildingNumber = lstReg.Name.Split(new char[] { '(' });
                            if (buildingNumber.Length == 2)
                            {
                                object_number = buildingNumber[1].Replace(")", "")+".1";
                            }

                            // All linear parts are attached to the structure record itself;
                            // objInfo2 is never saved.
                            if (lstReg != null) _RegionToListObjectLinear2015(lstReg.objRegion, objInfo, ReplaceXY, false, status, object_number);

                        }

                    }

                }
                // The unfinished branch keeps the last named coordinate system, like the building
                // branch, and saves the area as no value, like the structure branch.
                if (curZUDFile.flType == kiCommonType.ALLFileType.KPTuncom)
                {
                    string anyway = "";

                    string m_strMaterialWall = str_MaterialWall.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    int grVolume = 0;
                    string str_srv_kv = str_TypeValue.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });
                    string obj_status = "";
                    foreach (XmlNode node in xnParent.ParentNode.ChildNodes)
                    {
                        if (node.Name == "CoordSystems")
                        {
                            foreach (XmlNode subnode in node.ChildNodes)
                            {
                                if (subnode.Attributes["Name"] != null) obj_status = subnode.Attributes["Name"].Value;
                            }
                        }
                    }
                    // Only the previous and old numbers and the outline are written after a
                    // successful save. Unfinished objects get no positions or parcels.
                    if (objInfo.Save(kiCommonType.ALLZUOperation.zuAdd, cad_number, "", str_YearCalculated, double.MinValue, double.MinValue, double.MinValue, m_srvGU_State, anyway, str_AssignationName, str_BuildingFloor, obj_status, str_Address, -2147483648L, str_UBuildingFloor, -2147483648L, str_YearCommissioning, m_strMaterialWall, grVolume, double.MinValue, double.MinValue, str_srv_kv, -2147483648L, aldeLia.ALLObjectType.BuildingUnfinished, string.Empty, string.Empty, string.Empty))
                    {
                       foreach(string obj in lstPrevNum)
                        {
                            AllPrevVellenixlNumber.Add(objInfo.Id, obj, ALLICFileType.KV);
                        }
                        for (int i = 0; i < lstOldNumType.Count; i++)
                        {
                            AllOldNumber.Add(objInfo.Id, lstOldNumType[i], lstOldNum[i], ALLICFileType.KPT, DateTime.MinValue, "");
                        }
                        if (objRegion != null) _RegionToListObject2015(objRegion.objRegion, objInfo, ReplaceXY, false);//устанавливаем GeoData в объекте и пишем в таблицу актуальных 

                    }

                }

            }

        }

        /// <summary>
        /// Does not import geometry. For a matching object, it re-saves the file record with the
        /// vellenixl number and a type code: 01 building, 02 flat, 03 structure, 04 unfinished.
        /// Every other file field is passed back unchanged.
        /// </summary>
        private void GetBuildingKPOKSAct(XmlNode xnParent, Object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            // The type code follows the last object element found, in the same way that element
            // decides xnOKS.
            System.Xml.XmlNode xnOKS = null;
            string strTypeCode = string.Empty;

            foreach (XmlNode node in xnParent.ChildNodes)
            {
                if (node.Name == "Building")
                {
                    xnOKS = (XmlNode)node;
                    strTypeCode = "01";
                }

                if (node.Name == "Construction")
                {
                    xnOKS = (XmlNode)node;
                    strTypeCode = "03";
                }

                if (node.Name == "Uncompleted")
                {
                    xnOKS = (XmlNode)node;
                    strTypeCode = "04";
                }

                if (node.Name == "Flat")
                {
                    xnOKS = (XmlNode)node;
                    strTypeCode = "02";
                }
            }

            System.Windows.Forms.Application.DoEvents();

            string strObjectNumber = string.Empty;
            // Throws if the node contains no object element, as in GetBuildingKPOKS.
            string cad_number = xnOKS.Attributes["VellenixlNumber"].Value;


            bool found = false;
            foreach (string obj in objlst)
                if (obj == cad_number)
                    found = true;

            // A match does not change countZU in this method, and a non-match leaves the file
            // record untouched.
            if (found)
            {
                // Every argument except the number and the type code is read back from curZUDFile.
                // With several matching calls, the last one decides what the file holds.
                curZUDFile.Save(curZUDFile.flNum, curZUDFile.flName, curZUDFile.flCustomerId, curZUDFile.flAgentCustomerId, curZUDFile.flContractorId, curZUDFile.flDir, curZUDFile.flDovId, curZUDFile.flDateEnd, curZUDFile.flTargetCode, curZUDFile.flActZak, cad_number,strTypeCode, curZUDFile.flDateDog, curZUDFile.flNumDog);
            }
        }
        /// <summary>
        /// Imports one flat from a 2018-style extract, using paths under object/common_data and
        /// params. Only flats in objlst are imported.
        /// </summary>
        private void GetFlatKPT2(XmlNode xnParent, Object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            aldeLia.ALLObjectType InfoType = new aldeLia.ALLObjectType();
            System.Xml.XmlNode node = xnParent;

            // Always FlatKS here, so the type check before Save below always passes.
            InfoType = aldeLia.ALLObjectType.FlatKS;
            
            System.Windows.Forms.Application.DoEvents();
            string strObjectNumber = string.Empty;
            // All paths in this method are relative to xnParent itself, not to a child object
            // element as in the older layout.
            string cad_number = GetTextNode(node, "object/common_data/cad_number");


            bool found = false;
            foreach (string obj in objlst)
                if (obj == cad_number)
                    found = true;

            if (found)
            {
                // Counted as soon as the number matches, before any value is read or saved.
                countZU++;

                string qurt_number_oks = string.Empty;
                string cad_number_building = string.Empty;
                string cad_number_parcel = string.Empty;
                string cad_number_prev = string.Empty;
                string privcadnum = string.Empty;
                string obj_Status = string.Empty;
                string str_Address = string.Empty;
                string str_OwnerName = String.Empty;
                string str_OwnerInn = String.Empty;
                string str_OKSAssignationCode=string.Empty;

                allCommonTypeObmen.actListRegion objRegion = null;
                List<string> oldnums = new List<string>();
                List<string> oldnums2017 = new List<string>();

                string str_OKSPurpose = "";
                string OKS_cad_number_parcel = "";
                string str_AssignationBuild = "";
                bool m_srvGU_State = false;
                double m_SquareStat_Area = 0;
                string str_ObjectName = "";

                // Quarter from the extract. When empty it is derived from the number below, and it
                // is saved as the single KV previous number.
                qurt_number_oks = GetTextNode(node, "object/common_data/quarter_cad_number");
                // A missing or empty area node makes this conversion throw.
                m_SquareStat_Area = System.Convert.ToDouble(GetTextNode(node, "params/area"), System.Globalization.CultureInfo.InvariantCulture);
                str_OKSPurpose = GetTextNode(node, "params/purpose/code");
                // Stored later with a "##" prefix in the argument that holds the key parameters.
                string str_OKSPermUse = GetTextNode(node, "params/permitted_uses/permitted_use/name");

                str_ObjectName = GetTextNode(node, "params/name");
                List<string> privCadNumb=new List<string>();
                // Only an address element directly under address_room is read. With several, the
                // last one sets both the address and m_srvGU_State.
                foreach (XmlNode Subnode in node.ChildNodes)
                {
                    if (Subnode.Name == "address_room")
                    {
                        foreach (XmlNode subtsubNode in Subnode.ChildNodes)
                        {
                            if (subtsubNode.Name == "address")  _GetLocationObject2018(subtsubNode, out str_Address, out m_srvGU_State);
                        }
                    }
                }
                if (m_SquareStat_Area == 0)
                {
                    m_SquareStat_Area = double.MinValue;
                }
                kiCommonType.ALLObjectInfoItem objInfo = new kiCommonType.ALLObjectInfoItem(curZUDFile);

                // The vellenixl number must have at least three ':'-separated parts, otherwise
                // indexing fails. For example, "A:B:C:D" gives the quarter "A:B:C", which is used
                // when quarter_cad_number is empty.
                string[] OKS_cad_number_quart_num = cad_number.Split(new char[]{':'});
                string OKS_cad_number_quart_num1 = OKS_cad_number_quart_num[0] + ":" + OKS_cad_number_quart_num[1] + ":" + OKS_cad_number_quart_num[2];
                if (string.IsNullOrEmpty(qurt_number_oks))
                    qurt_number_oks = OKS_cad_number_quart_num1;
                if (InfoType == aldeLia.ALLObjectType.FlatKS)
                {
                    // Empty values fill the arguments that carry years, floors and wall materials
                    // in the older layout, because this method does not read them.
                    string stuff = "";
                    string S_kod_obj = "";
                    string T_kod_obj = "";
                    string U_kod_obj = "";
                    string R2_kod_obj = "";
                    int H_kod_Unit = 0;
                    // The permitted use is stored with a "##" prefix in the key-parameter slot.
                    string m_kod_perm = "##" + str_OKSPermUse;
                    // str_AssignationBuild is not assigned in this method, so this argument is
                    // saved as an empty string.
                    string Assignation = str_AssignationBuild;
                    // The name goes into the argument that holds the object name for buildings,
                    // and the purpose code into the one that holds the assignment.
                    if (objInfo.Save(kiCommonType.ALLZUOperation.zuAdd, cad_number, "", stuff, m_SquareStat_Area, double.MinValue, double.MinValue, m_srvGU_State, str_ObjectName, str_OKSPurpose, S_kod_obj, Assignation, str_Address, -2147483648L, T_kod_obj, -2147483648L, U_kod_obj, R2_kod_obj, H_kod_Unit, double.MinValue, double.MinValue, m_kod_perm, -2147483648L, InfoType, string.Empty, string.Empty, string.Empty))
                    {
                        // Only one quarter is linked, unlike the older layout, where every
                        // VellenixlBlock adds one.
                        AllPrevVellenixlNumber.Add(objInfo.Id, qurt_number_oks, ALLICFileType.KV);
                        // A second pass over the children, run only after a successful save
                        // because every row below needs objInfo.Id.
                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            if (subNode.Name == "cad_links")
                            {
                              
                                foreach(XmlNode subnode2 in subNode.ChildNodes)
                                {
                                    if (subnode2.Name == "old_numbers")
                                    {
                                      
                                        foreach (XmlNode cadNode in subnode2.ChildNodes)
                                        {
                                            if (cadNode.Name == "old_number")
                                            {
                                                string type_num = string.Empty;
                                                string num_num=string.Empty;
                                                DateTime date_num = DateTime.MinValue;
                                                foreach (XmlNode cad in cadNode.ChildNodes)                                                                            
                                                {
                                                    if (cad.Name == "number_type")
                                                    {
                                                            // The type is the code of number_type. A number_type
                                                            // without a code child gives whatever GetTextNode
                                                            // returns for a missing path.
                                                            type_num = GetTextNode(cad,"code");
                                                    }
                                                    if (cad.Name == "number")
                                                    {
                                                        num_num = cad.InnerText;
                                                    }
                                                    if (cad.Name == "assignment_date")
                                                    {
                                                        // Parsed with the current culture. A date in an
                                                        // unexpected format throws and stops this flat's
                                                        // remaining links from being written.
                                                        date_num =Convert.ToDateTime(cad.InnerText);
                                                    }
                                              
                                                }
                                                // One old number row is written per old_number
                                                // element. Missing parts stay empty, or
                                                // DateTime.MinValue for the date.
                                                AllOldNumber.Add(objInfo.Id, type_num, num_num, ALLICFileType.KPT, date_num, "");
                                            }
                                        }
                                     }
                                    // Each cad_number under parent_cad_number becomes a BuildingKS
                                    // previous number, matching how the older layout stores the
                                    // flat's parent objects.
                                    if (subnode2.Name == "parent_cad_number")
                                    {
                                        foreach (XmlNode cadNode in subnode2.ChildNodes)
                                        {

                                            if (cadNode.Name == "cad_number")
                                            {
                                                string parcel=cadNode.InnerText;
                                                AllPrevVellenixlNumber.Add(objInfo.Id, parcel, ALLICFileType.BuildingKS);
                                            }
                                        }
                                    }
                                }
                            }
                            // Only floor elements inside level elements are read. Other details
                            // under location_in_build are ignored.
                            if (subNode.Name == "location_in_build")
                            {
                                foreach (XmlNode lvls in subNode.ChildNodes)
                                {                                                            
                                    if (lvls.Name == "level")
                                    {                                                                
                                        foreach (XmlNode XmlFloor in lvls.ChildNodes)
                                        { if (XmlFloor.Name== "floor")
                                          {
                                                string Flr = XmlFloor.InnerText;
                                                // Every floor is stored with type "01" and position
                                                // "-", because this format gives no plan number
                                                // here.
                                                AllPositionInObject.Add(objInfo.Id, ALLTypePositionInObject.OKP, Flr, "01", "-");
                                         }
                                        }

                                    }
                                }
                            }

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Imports one single property complex from a 2018-style extract. The rights and rooms
        /// lists are not read.
        /// </summary>
        private void GetBuildingEON(XmlNode xnParent, XmlNodeList rights, XmlNodeList rooms, Object nFileId, int maxpoint, kiCommonType.ALLFileInfoItem curZUDFile, string[] objlst, ref int countZU)
        {
            aldeLia.ALLObjectType InfoType = new aldeLia.ALLObjectType();
            System.Xml.XmlNode node = xnParent;

            // Always EnCons here, so the type check before Save always passes.
            InfoType = aldeLia.ALLObjectType.EnCons;

            System.Windows.Forms.Application.DoEvents();
            string strObjectNumber = string.Empty;
            string cad_number = GetTextNode(node, "object/common_data/cad_number");


            bool found = false;
            foreach (string obj in objlst)
                if (obj == cad_number)
                    found = true;

            if (found)
            {
                // Counted as soon as the number matches, as in the other import methods.
                countZU++;

                string qurt_number_oks = string.Empty;
                string cad_number_building = string.Empty;
                string cad_number_parcel = string.Empty;
                string cad_number_prev = string.Empty;
                string privcadnum = string.Empty;
                string obj_Status = string.Empty;
                string str_Address = string.Empty;
                string str_OwnerName = String.Empty;
                string str_OwnerInn = String.Empty;
                string str_OKSAssignationCode = string.Empty;

                allCommonTypeObmen.actListRegion objRegion = null;
                List<string> oldnums = new List<string>();
                List<string> oldnums2017 = new List<string>();

                string str_txtLoc = "";
                string str_ObjectName = "";
                string str_TypeCode = "";
                string str_OKSPurpose = "";
                bool m_srvGU_State = false;
                double m_SquareStat_Area = 0;
                string str_AssignationBuild = string.Empty;

                // Reads the purpose element itself, not its code child as GetFlatKPT2 does.
                str_OKSPurpose = GetTextNode(node, "params/purpose");

                foreach (System.Xml.XmlNode node2 in xnParent.ChildNodes)
                {
                    // Only an address_location directly under xnParent is read. With several, the
                    // last one wins.
                    if (node2.Name == "address_location") _GetLocationObject2018(node2, out str_Address, out m_srvGU_State);
                    if (node2.Name == "contours")
                    {
                        // The type code comes from the contour reader. If there are several
                        // contours elements, the last one gives both the geometry and the code.
                        objRegion = _GetPointObjectContours2018(node2, out str_TypeCode);
                    }
                }

                if (m_SquareStat_Area == 0)
                {
                    m_SquareStat_Area = double.MinValue;
                }
                kiCommonType.ALLObjectInfoItem objInfo = new kiCommonType.ALLObjectInfoItem(curZUDFile);

                if (InfoType == aldeLia.ALLObjectType.EnCons)
                {
                    string S_kod_obj = "";
                    string T_kod_obj = "";
                    string U_kod_obj = "";
                    string Assignation = "";
                    string R_kod_obj = "";
                    string R2_kod_obj = "";
                    int H_kod_Unit = 0;
                    // str_ObjectName is never filled in this method, so this slot is always saved
                    // empty.
                    string M_kod_obj = str_ObjectName.TrimEnd(new char[] { '|' }).TrimStart(new char[] { '|' });

                    // This needs at least three ':' parts, as in GetFlatKPT2. The derived quarter
                    // is used only when quarter_cad_number is empty.
                    string[] OKS_cad_number_quart_num = cad_number.Split(new char[] { ':' });
                    string OKS_cad_number_quart_num1 = OKS_cad_number_quart_num[0] + ":" + OKS_cad_number_quart_num[1] + ":" + OKS_cad_number_quart_num[2];
                    // Read after the number is split, so the split runs even when the extract
                    // gives the quarter.
                    qurt_number_oks = GetTextNode(node, "object/common_data/quarter_cad_number");
                    if (string.IsNullOrEmpty(qurt_number_oks))
                        qurt_number_oks = OKS_cad_number_quart_num1;

                    // The type code from the contour reader goes into the argument where the older
                    // layout passes the coordinate system name. Area is saved as no value.
                    if (objInfo.Save(kiCommonType.ALLZUOperation.zuAdd, cad_number, "", S_kod_obj, double.MinValue, double.MinValue, double.MinValue, m_srvGU_State, T_kod_obj, str_OKSPurpose, U_kod_obj, str_TypeCode, str_Address, -2147483648L, Assignation, -2147483648L, R_kod_obj, R2_kod_obj, H_kod_Unit,
                                double.MinValue, double.MinValue, M_kod_obj, -2147483648L, InfoType, string.Empty, string.Empty, string.Empty))
                    {
                        // The quarter is the only KV previous number written for the complex.
                        AllPrevVellenixlNumber.Add(objInfo.Id, qurt_number_oks, ALLICFileType.KV);
                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            if (subNode.Name == "cad_links")
                            {

                                foreach (XmlNode subnode2 in subNode.ChildNodes)
                                {
                                    if (subnode2.Name == "old_numbers")
                                    {

                                        foreach (XmlNode cadNode in subnode2.ChildNodes)
                                        {
                                            if (cadNode.Name == "old_number")
                                            {
                                                string type_num = string.Empty;
                                                string num_num = string.Empty;
                                                DateTime date_num = DateTime.MinValue;
                                                foreach (XmlNode cad in cadNode.ChildNodes)
                                                {
                                                    if (cad.Name == "number_type")
                                                    {
                                                        type_num = GetTextNode(cad, "code");
                                                    }
                                                    if (cad.Name == "number")
                                                    {
                                                        num_num = cad.InnerText;
                                                    }
                                                    if (cad.Name == "assignment_date")
                                                    {
                                                        // Converted with the current culture, as in
                                                        // GetFlatKPT2.
                                                        date_num = Convert.ToDateTime(cad.InnerText);
                                                    }

                                                }
                                                // One row per old_number element, with empty text or
                                                // DateTime.MinValue for any missing part.
                                                AllOldNumber.Add(objInfo.Id, type_num, num_num, ALLICFileType.KPT, date_num, "");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Geometry is written through the OKS writer, unlike the 2015 path, and
                        // only after the record and its old numbers have been saved.
                        if (objRegion != null) _RegionToListObjectOKS2015(objRegion.objRegion, objInfo, ReplaceXY, false);
                    }
                }
            }
        }
    }
}
