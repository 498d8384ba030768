/*
 * Imports cadastral parcels, boundaries, zones and KK blocks from several XML layouts into the
 * current file's object store and, for some kinds, into a map layer. Each method reads one XML
 * node, takes its number and geometry through the matching parse helper, and does nothing unless
 * that number is in the caller's selection list objlst. A map write exports the regions to a
 * temporary MIF file in the default local map directory, erases the same-named object from the
 * target TAB file, then adds the MIF contents. A database write looks up the existing object or
 * parcel by its key, deletes it, creates and saves a new one, and attaches the regions only after
 * Save succeeds. ReplaceXY, a member of the class, is passed to every region export and region
 * write.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using kiCommonType;
using xmlType;
using allCommonTypeObmen;
using garveRo;
using aldeLia;

namespace velriTo
{
    public partial class XMLImport
    {
        #region import2015xml
        /// <summary>
        /// Imports a child parcel from the 2015 layout. It reads the geometry and the first parent
        /// number, then writes the child's contours, renamed with the child's number, into the
        /// parent parcel if that parcel already exists, or otherwise into a new parcel saved under
        /// the child's number. The attribute VellenixlNumber must be present; the Attributes
        /// indexer yields null without it, and reading Value then throws.
        /// </summary>
        void _GetParcelKPTChild2015(XmlNode xn, int maxpoint, ALLObjectInfoItem curObject, string[] objlst)
        {

            // Works on a child parcel, one that belongs to a parent parcel. Nothing happens unless
            // this vellenixl number is among those the user selected in objlst. Duplicates in the
            // list make no difference.
            string cadNum = xn.Attributes["VellenixlNumber"].Value;
            // N becomes true on the first match and stays true. The loop still scans the rest of
            // the list, so the position of the match in objlst has no effect.
            bool N = false;
            foreach (string lst in objlst)
            {
                if (lst == cadNum) N = true;
            }
            if (N)
            {
                string cadNumColl = string.Empty;
                actListRegion ALR = null;
                // If both EntitySpatial and Contours occur, the one that comes later in document
                // order sets ALR, and the earlier result is dropped.
                foreach (XmlNode xnn in xn.ChildNodes)
                {
                    if (xnn.Name == "EntitySpatial")
                    {
                        ALR = _GetPointObject2015(xnn);
                    }
                    if (xnn.Name == "Contours")
                    {
                        ALR = _GetPointObjectContours2015(xnn);

                    }
                    if (xnn.Name == "ParentVellenixlNumbers")
                    {
                        // Only the first parent number is read. Any further numbers under
                        // ParentVellenixlNumbers are ignored.
                        cadNumColl = xnn.ChildNodes[0].InnerText;
                    }
                }

                //Создадим Участок
                ALLParcelInfoItem Parcel = null;
                // The parent is looked up first, so a parent parcel that already exists receives
                // the child's contours and is not deleted.
                Parcel = curObject.GetParcelByCadNum(cadNumColl); // найдем колонию
                if (Parcel == null)
                {
                    // A parcel saved under the child's own number by an earlier import is deleted
                    // and built again, as the standalone import does.
                    Parcel = curObject.GetParcelByCadNum(cadNum);
                    if (Parcel != null) { Parcel.Del(); Parcel = null; }
                }
                long si = Int32.MinValue;
                // With no parent parcel found, a new parcel is created and saved under the child's
                // own number.
                if (Parcel == null)
                {
                    Parcel = new ALLParcelInfoItem(curObject, si);
                    Parcel.Save(cadNum);
                }
                if (ALR != null)
                {
                    // Each region gets the child number as a prefix, so contours stay traceable
                    // inside the parent parcel. For child number N, a region named "-" becomes
                    // "N", and a region named "2" becomes "N(2)".
                    foreach (actObjRegion actOR in ALR.objRegion)
                    {
                        if (actOR.Name == "-")
                            actOR.Name = cadNum;
                        else
                            actOR.Name = cadNum + "(" + actOR.Name + ")";

                    }
                    // The contours are added whether the parcel was found or just created. The
                    // result of Save above is not checked before this write.
                    _RegionToListParcel2015(ALR.objRegion, Parcel, ReplaceXY);
                }
            }
        }
        /// <summary>
        /// Imports a standalone parcel from the 2014 layout, with no parent lookup and no renaming
        /// of regions. Any parcel stored under the same number is deleted and replaced by a fresh
        /// one.
        /// </summary>
        void _GetParcelKPT2014(XmlNode xn, int maxpoint, ALLObjectInfoItem curObject, string[] objlst, bool import, string file)
        {

            string cadNum = xn.Attributes["VellenixlNumber"].Value;
            bool N = false;
            foreach (string lst in objlst)
            {
                if (lst == cadNum) N = true;
            }
            if (N)
            {
                actListRegion ALR = null;
                foreach (XmlNode xnn in xn.ChildNodes)
                {
                    // The 2014 layout spells the element Entity_Spatial, with an underscore, and
                    // has a matching 2014 parse helper. If both this element and Contours are
                    // present, the later one wins.
                    if (xnn.Name == "Entity_Spatial")
                    {
                        ALR = _GetPointObject2014(xnn);
                    }
                    if (xnn.Name == "Contours")
                    {
                        ALR = _GetPointObjectContours2014(xnn);
                    }
                }

                //Создадим Участок
                ALLParcelInfoItem Parcel = null;
                Parcel = curObject.GetParcelByCadNum(cadNum); // найдем колонию

                // Both branches end with a new, unsaved parcel. The only difference is that an
                // existing parcel under this number is removed first, so a second import replaces
                // the first instead of adding to it.
                if (Parcel != null)
                {
                    Parcel.Del();
                    Parcel = new ALLParcelInfoItem(curObject, Int32.MinValue);
                }
                else
                {
                    Parcel = new ALLParcelInfoItem(curObject, Int32.MinValue);
                }
                // Regions are written only when Save reports success. If Save fails here, ALR is
                // not attached anywhere.
                if (Parcel.Save(cadNum))
                {
                    if (ALR != null)
                    {
                        _RegionToListParcel2015(ALR.objRegion, Parcel, ReplaceXY);

                    }
                }
            }
        }
        /// <summary>
        /// This is the 2014 form of the child-parcel import. The parent number comes from
        /// Unified_Land_Unit instead of ParentVellenixlNumbers, and the parcel is found or created
        /// the same way.
        /// </summary>
        void _GetParcelKPTChild2014(XmlNode xn, int maxpoint, ALLObjectInfoItem curObject, string[] objlst, bool import, string file)
        {

            // The attribute VellenixlNumber must be present, as in the 2015 child import.
            string cadNum = xn.Attributes["VellenixlNumber"].Value;
            string cadNumColl = string.Empty;
            bool N = false;
            foreach (string lst in objlst)
            {
                if (lst == cadNum) N = true;
            }
            if (N)
            {
                actListRegion ALR = null;
                foreach (XmlNode xnn in xn.ChildNodes)
                {
                    if (xnn.Name == "Entity_Spatial")
                    {
                        ALR = _GetPointObject2014(xnn);
                    }
                    if (xnn.Name == "Contours")
                    {
                        ALR = _GetPointObjectContours2014(xnn);
                    }
                    if (xnn.Name == "Unified_Land_Unit")
                    {
                        // Only the first child of Unified_Land_Unit is read, and the element must
                        // have at least one child. With no children, ChildNodes[0] returns null
                        // and reading InnerText throws.
                        cadNumColl = xnn.ChildNodes[0].InnerText;
                    }
                }


                //Создадим Участок
                ALLParcelInfoItem Parcel = null;
                // The parent is looked up first. Only when no parent exists is a stale parcel
                // under the child's own number deleted.
                Parcel = curObject.GetParcelByCadNum(cadNumColl); // найдем колонию
                if (Parcel == null)
                {
                    Parcel = curObject.GetParcelByCadNum(cadNum);
                    if (Parcel != null) { Parcel.Del(); Parcel = null; }
                }


                long si = Int32.MinValue;

                // Unlike the standalone import, an existing parent parcel is kept, and the contours
                // are written onto it without deleting it first.
                if (Parcel == null)
                {
                    Parcel = new ALLParcelInfoItem(curObject, si);
                    Parcel.Save(cadNum);

                }
                if (ALR != null)
                {
                    // The renaming rule is the same as in the 2015 child import: "-" becomes the
                    // child number, and any other name becomes number(name).
                    foreach (actObjRegion actOR in ALR.objRegion)
                    {
                        if (actOR.Name == "-")
                            actOR.Name = cadNum;
                        else
                            actOR.Name = cadNum + "(" + actOR.Name + ")";
                    }
                    _RegionToListParcel2015(ALR.objRegion, Parcel, ReplaceXY);
                }
            }
        }
        /// <summary>
        /// Imports a boundary from the 2014 layout. The boundary's name becomes both the selection
        /// key and the database key, except when the file type is PKO, where the AccountNumber
        /// value is the key.
        /// </summary>
        void _GetBound2014(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
        {
            // Processes pending Windows messages so the form stays responsive while many nodes are
            // imported. Queued UI events can run in the middle of this call.
            Application.DoEvents();

            // With no MunicipalBoundary or InhabitedLocalityBoundary child, ZoneNum keeps this
            // default. It does not end with the " (граница)" suffix, so no objlst entry can match
            // it and the node is skipped.
            string ZoneNum = "(ТЗ)";
            string objname = "";
            string descr = "";
            string cadNum = "";

            actListRegion ALR = null;

            foreach (XmlNode xnn in xn.ChildNodes)
            {
                // Either boundary kind sets the same two values from its first child's text. If
                // both are present, the later one wins. For text "X", ZoneNum becomes "X
                // (граница)" and objname becomes "X".
                if (xnn.Name == "MunicipalBoundary")
                {
                    ZoneNum = xnn.FirstChild.InnerText + " (граница)";
                    objname = xnn.FirstChild.InnerText;
                }
                if (xnn.Name == "InhabitedLocalityBoundary")
                {
                    ZoneNum = xnn.FirstChild.InnerText + " (граница)";
                    objname = xnn.FirstChild.InnerText;
                }
                if (xnn.Name == "AccountNumber")
                {
                    cadNum = xnn.FirstChild.InnerText;
                }
                if (xnn.Name == "Description")
                {
                    descr = xnn.FirstChild.InnerText;
                }
                // Geometry is taken from the grandchild of Boundaries, that is, the first child of
                // its first child. Any further children at either level are not read.
                if (xnn.Name == "Boundaries")
                    ALR = _GetPointObject2014(xnn.FirstChild.FirstChild);
            }

            bool N = false;
            foreach (string lst in objlst)
            {
                // Each selection entry gets the suffix before it is compared, so objlst holds bare
                // names. An entry "X" matches ZoneNum "X (граница)".
                if ((lst + " (граница)") == ZoneNum) N = true;
            }

            if (N)
            {
                // The import flag governs only the map write. The database object below is
                // replaced whenever the node is selected.
                if (import)
                {

                    // An empty or missing region list skips the map write, so the TAB file keeps
                    // any earlier outline under this name.
                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        // The first region is given the same name that is passed to
                        // EraseObjectToTab below.
                        ALR.objRegion[0].Name = objname;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        // The export must come before AddObjectToTab, which reads this temporary
                        // file. Erasing before adding keeps a repeated import from leaving two
                        // outlines under one name. Every method here uses the same temporary path.
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, objname);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                ALLObjectInfoItem Object = null;
                // PKO files key the object by AccountNumber and store the description and the
                // BoundKP type. Other files key it by ZoneNum, with an empty description and type
                // 0.
                if (curZUDFile.flType == ALLFileType.PKO)
                {
                    Object = curZUDFile.GetObjectByCadNum(cadNum, true);
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    // If Save returns false, no regions are attached. The deletion above has
                    // already happened.
                    if (Object.Save(ALLZUOperation.Create, cadNum, "", "", 0, 0, 0, false, descr, "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, ALLObjectType.BoundKP, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
                else
                {
                    // The lookup key includes the suffix, which matches the name used in Save
                    // below, so the next import finds and deletes this object.
                    Object = curZUDFile.GetObjectByCadNum(ZoneNum, true); // поиск объекта в ИПД ZUD
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, ZoneNum, "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
            }
        }
        /// <summary>
        /// Matches the 2014 boundary import step for step. The only difference is that geometry
        /// goes through the 2015 parse helper.
        /// </summary>
        void _GetBound2015(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            string ZoneNum = "(ТЗ)";
            string objname = "";
            string descr="";
            string cadNum = "";

            actListRegion ALR = null;

            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == "MunicipalBoundary")
                {
                    ZoneNum = xnn.FirstChild.InnerText + " (граница)";
                    objname = xnn.FirstChild.InnerText;
                }
                if (xnn.Name == "InhabitedLocalityBoundary")
                {
                    ZoneNum = xnn.FirstChild.InnerText + " (граница)";
                    objname = xnn.FirstChild.InnerText;
                }
                if (xnn.Name == "AccountNumber")
                {
                    cadNum = xnn.FirstChild.InnerText;
                }
                if (xnn.Name == "Description")
                {
                    descr = xnn.FirstChild.InnerText;
                }
                // As in the 2014 form, only the first child of the first child of Boundaries is
                // parsed.
                if (xnn.Name == "Boundaries")
                    ALR = _GetPointObject2015(xnn.FirstChild.FirstChild);
            }

            bool N = false;
            foreach (string lst in objlst)
            {
                if ((lst + " (граница)") == ZoneNum) N = true;
            }

            if (N)
            {
                if (import)
                {

                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = objname;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, objname);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                ALLObjectInfoItem Object = null;
                if (curZUDFile.flType == ALLFileType.PKO)
                {
                    Object = curZUDFile.GetObjectByCadNum(cadNum, true);
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadNum, "", "", 0, 0, 0, false, descr, "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, ALLObjectType.BoundKP, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
                else
                {
                    Object = curZUDFile.GetObjectByCadNum(ZoneNum, true); // поиск объекта в ИПД ZUD
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, ZoneNum, "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
            }
        }
        /// <summary>
        /// Imports a boundary from the 2018 layout. The registration number, found under pname, is
        /// used as the name, the description and the key all at once.
        /// </summary>
        void _GetBound2018(string pname, XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            // The path is built from pname, so the caller decides which wrapper element holds
            // b_object.
            string cadnum = GetTextNode(xn, pname + "/b_object/reg_numb_border");
            string objname = cadnum;
            string descr = cadnum;
            string cadNum = cadnum;

            actListRegion ALR = null;
            string coords = string.Empty;
            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == "b_contours_location")
                {
                    foreach (XmlNode xnnn in xnn.ChildNodes)
                    {
                        if (xnnn.Name == "contours")
                        {
                            // Every contours element under b_contours_location is parsed, but each
                            // result replaces the one before. Only the last one reaches the writes
                            // below.
                            ALR = _GetPointBoundContours2018(xnnn, out coords);
                        }
                    }
                }
            }

            bool N = false;
            foreach (string lst in objlst)
            {
                // Unlike the 2014 and 2015 forms, entries are compared to the bare number, with no
                // suffix added.
                if (lst == cadnum) N = true;
            }

            if (N)
            {
                if (import)
                {

                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = objname;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, objname);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                ALLObjectInfoItem Object = null;
                if (curZUDFile.flType == ALLFileType.PKO)
                {
                    Object = curZUDFile.GetObjectByCadNum(cadNum, true);
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    // In PKO files, the description passed to Save is the registration number
                    // itself.
                    if (Object.Save(ALLZUOperation.Create, cadNum, "", "", 0, 0, 0, false, descr, "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, ALLObjectType.BoundKP, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
                else
                {
                    // Outside PKO files, the suffix is appended here instead. Number "B" is stored
                    // and later looked up as "B (граница)".
                    Object = curZUDFile.GetObjectByCadNum(cadnum + " (граница)",true); // поиск объекта в ИПД ZUD
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadnum + " (граница)", "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as the 2018 boundary import, but the registration number and contours_location
        /// sit directly under xn. pname is not used in this method.
        /// </summary>
        void _GetBound2022(string pname, XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            // The path has no pname prefix, unlike the 2018 form.
            string cadnum = GetTextNode(xn, "reg_numb_border");
            string objname = cadnum;
            string descr = cadnum;
            string cadNum = cadnum;

            actListRegion ALR = null;
            string coords = string.Empty;
            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == "contours_location")
                {
                    foreach (XmlNode xnnn in xnn.ChildNodes)
                    {
                        if (xnnn.Name == "contours")
                        {
                            // Only the last contours element found under contours_location is
                            // kept.
                            ALR = _GetPointBoundContours2018(xnnn, out coords);
                        }
                    }
                }
            }

            bool N = false;
            foreach (string lst in objlst)
            {
                if (lst == cadnum) N = true;
            }

            if (N)
            {
                if (import)
                {

                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = objname;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, objname);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                ALLObjectInfoItem Object = null;
                if (curZUDFile.flType == ALLFileType.PKO)
                {
                    Object = curZUDFile.GetObjectByCadNum(cadNum, true);
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadNum, "", "", 0, 0, 0, false, descr, "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, ALLObjectType.BoundKP, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
                else
                {
                    Object = curZUDFile.GetObjectByCadNum(cadnum + " (граница)", true); // поиск объекта в ИПД ZUD
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadnum + " (граница)", "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
            }
        }
        /// <summary>
        /// Imports a zone from the 2022 layout. The registration number is the key. In PKO files,
        /// the zone's document name, type code and authority decision are also stored on the
        /// object.
        /// </summary>
        void _GetZone2022(string pname, XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            string cadnum = GetTextNode(xn, "reg_numb_border");
            string objname = cadnum;
            // These three values are used only in the PKO branch. The other branch saves empty
            // strings in their places.
            string descr = GetTextNode(xn, "object/name_by_doc");
            string cadNum = cadnum;
            string soncod = GetTextNode(xn, "object/type_zone/code");
            string numdoc = GetTextNode(xn, "object/authority_decision");

            actListRegion ALR = null;
            string coords = string.Empty;
            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == "contours_location")
                {
                    foreach (XmlNode xnnn in xnn.ChildNodes)
                    {
                        if (xnnn.Name == "contours")
                        {
                            ALR = _GetPointBoundContours2018(xnnn, out coords);
                        }
                    }
                }
            }

            bool N = false;
            foreach (string lst in objlst)
            {
                if (lst == cadnum) N = true;
            }

            if (N)
            {
                if (import)
                {

                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = objname;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, objname);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                ALLObjectInfoItem Object = null;
                if (curZUDFile.flType == ALLFileType.PKO)
                {
                    Object = curZUDFile.GetObjectByCadNum(cadNum, true);
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    // numdoc and soncod go into the two Save slots that the other import methods
                    // leave empty in the PKO branch.
                    if (Object.Save(ALLZUOperation.Create, cadNum, "", "", 0, 0, 0, false, descr, "", numdoc, "", objaddress, Int32.MinValue, soncod, Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, ALLObjectType.BoundKP, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
                else
                {
                    // Outside PKO files, zones use the " (зона)" suffix, which keeps their keys
                    // apart from boundaries that carry the same number.
                    Object = curZUDFile.GetObjectByCadNum(cadnum + " (зона)", true); // поиск объекта в ИПД ZUD
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadnum + " (зона)", "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALR != null) _RegionToListObject2015(ALR.objRegion, Object, ReplaceXY, false);
                    }
                }
            }
        }
        /// <summary>
        /// A variant of the 2022 zone import for nodes whose data sits one level lower, inside a
        /// child named pname. Contours go through the coast-specific parse helper and the KP region
        /// writer.
        /// </summary>
        void _GetZone2022_2(string pname, XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            // The number is read through pname, and geometry is searched under the child element
            // with the same name. Both must use the same wrapper for the node to be selectable and
            // drawn.
            string cadnum = GetTextNode(xn, pname + "/reg_numb_border");
            string objname = cadnum;
            string descr = cadnum;
            string cadNum = cadnum;

            actListRegion ALROK = null;
            string coords = string.Empty;
            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == pname)
                {
                    foreach (XmlNode xnnn in xnn.ChildNodes)
                    {
                        if (xnnn.Name == "contours_location")
                        {
                            foreach (XmlNode xnnnn in xnnn.ChildNodes)
                            {
                                if (xnnnn.Name == "contours")
                                {
                                    // Only the last contours element found under
                                    // pname/contours_location is kept.
                                    ALROK = _GetPointBoundContours2018Coast(xnnnn, out coords);
                                }
                            }
                        }

                    }
                }
            }


            bool N = false;
            foreach (string lst in objlst)
            {
                if (lst == cadnum) N = true;
            }

            if (N)
            {
                if (import)
                {

                    if (ALROK != null && ALROK.CountRegion != 0)
                    {
                        ALROK.objRegion[0].Name = objname;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALROK, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, objname);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                ALLObjectInfoItem Object = null;
                if (curZUDFile.flType == ALLFileType.PKO)
                {
                    Object = curZUDFile.GetObjectByCadNum(cadNum, true);
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadNum, "", "", 0, 0, 0, false, descr, "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, ALLObjectType.BoundKP, string.Empty, string.Empty, string.Empty))
                    {
                        // Both branches attach regions with the KP form of the region writer
                        // instead of the 2015 form used by the other zone and boundary imports.
                        if (ALROK != null) _RegionToListObject2015KP(ALROK.objRegion, Object, ReplaceXY, false);
                    }
                }
                else
                {
                    Object = curZUDFile.GetObjectByCadNum(cadnum + " (зона)", true); // поиск объекта в ИПД ZUD
                    if (Object != null) Object.Del();
                    Object = new ALLObjectInfoItem(curZUDFile);
                    string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                    if (Object.Save(ALLZUOperation.Create, cadnum + " (зона)", "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                    {
                        if (ALROK != null) _RegionToListObject2015KP(ALROK.objRegion, Object, ReplaceXY, false);
                    }
                }
            }
        }
        /// <summary>
        /// Writes only the outline of vellenixl block KK to the map layer. No database object is
        /// created here.
        /// </summary>
        void _GetKK2015Graphic(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string KK, string[] objlst, bool import, string file)
        {            
            // Processes pending Windows messages, as in the other import methods.
            Application.DoEvents();

            // ObjNum is built but used only for the selection check.
            string ObjNum = "KK " + KK;
            actListRegion ALR = null;

            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == "EntitySpatial")
                    ALR = _GetPointObject2015(xnn);
            }

            bool N = false;

            foreach (string lst in objlst)
            {
                // Adding the same prefix to both sides makes this the same as comparing lst with
                // KK. For KK "7", an entry "7" matches.
                if (("KK " + lst) == ObjNum) N = true;
                
            }


            if (N)
            {
                if (import)
                {
                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        // The map object is named by the bare KK value, and the same value is
                        // erased below. A repeated import therefore replaces the outline.
                        ALR.objRegion[0].Name = KK;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, KK);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
            }
        }
        /// <summary>
        /// Imports vellenixl block KK from the 2018 layout. It writes the map outline when import
        /// is true, and always replaces the database object keyed "KK " + KK.
        /// </summary>
        void _GetKK2018(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string KK, string[] objlst, bool import, string file)
        {
            // Processes pending Windows messages, as in the other import methods.
            Application.DoEvents();

            string ObjNum = "KK " + KK;
            actListRegion ALR = null;

            foreach (XmlNode xnn in xn.ChildNodes)
            {
                // The 2018 layout uses the lowercase entity_spatial element and the 2018 parse
                // helper. If the element repeats, only the last one is kept.
                if (xnn.Name == "entity_spatial")
                    ALR = _GetPointObject2018(xnn);
            }

            bool N = false;

            foreach (string lst in objlst)
            {
                if (("KK " + lst) == ObjNum) N = true;

            }


            if (N)
            {
                if (import)
                {
                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = KK;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, KK);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                // The database object is keyed by the prefixed "KK " + KK, while the map uses the
                // bare KK. Both are replaced only when the block is selected.
                ALLObjectInfoItem ODIIZUD = null;
                ODIIZUD = curZUDFile.GetObjectByCadNum(ObjNum, true);
                if (ODIIZUD != null) ODIIZUD.Del();
                ODIIZUD = new ALLObjectInfoItem(curZUDFile);
                string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                // Regions are attached only when Save returns true.
                if (ODIIZUD.Save(ALLZUOperation.Create, ObjNum, "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                {
                    if (ALR != null) _RegionToListObject2015(ALR.objRegion, ODIIZUD, ReplaceXY, false);
                }
            }
        }
        /// <summary>
        /// The 2018 counterpart of the graphic-only KK import. It writes the map outline and
        /// touches no database object.
        /// </summary>
        void _GetKK2018Graphics(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string KK, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            string ObjNum = "KK " + KK;
            actListRegion ALR = null;

            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == "entity_spatial")
                    ALR = _GetPointObject2018(xnn);
            }

            bool N = false;

            foreach (string lst in objlst)
            {
                // Matches exactly when the entry equals KK, as in the other KK imports.
                if (("KK " + lst) == ObjNum) N = true;

            }


            if (N)
            {
                if (import)
                {
                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = KK;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, KK);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
            }
        }
        /// <summary>
        /// Imports a KK block from the 2015 layout into both the map layer, when import is true,
        /// and the database object keyed "KK " + KK.
        /// </summary>
        void _GetKK2015(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string KK, string[] objlst, bool import, string file)
        {
            Application.DoEvents();

            string ObjNum = "KK " + KK;
            actListRegion ALR = null;

            foreach (XmlNode xnn in xn.ChildNodes)
            {
                // If EntitySpatial repeats, only the last one is kept.
                if (xnn.Name == "EntitySpatial")
                    ALR = _GetPointObject2015(xnn);
            }

            bool N = false;

            foreach (string lst in objlst)
            {
                if (("KK " + lst) == ObjNum) N = true;
            }


            if (N)
            {
                if (import)
                {
                    if (ALR != null && ALR.CountRegion != 0)
                    {
                        ALR.objRegion[0].Name = KK;
                        string tmpfile = MI.GetMapDirDefaultLocal();
                        RegConvert.ExportToMIF(ALR, tmpfile + "tempMIF.mif", ReplaceXY);
                        RegConvert.EraseObjectToTab(file, KK);
                        RegConvert.AddObjectToTab(file, tmpfile + "tempMIF.mif", false);
                    }
                }
                // The existing object under "KK " + KK is deleted before the new one is saved, so
                // each import leaves exactly one object under that key.
                ALLObjectInfoItem ODIIZUD = null;
                ODIIZUD = curZUDFile.GetObjectByCadNum(ObjNum, true);
                if (ODIIZUD != null) ODIIZUD.Del();
                ODIIZUD = new ALLObjectInfoItem(curZUDFile);
                string objaddress = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
                if (ODIIZUD.Save(ALLZUOperation.Create, ObjNum, "", "", 0, 0, 0, false, "", "", "", "", objaddress, Int32.MinValue, "", Int32.MinValue, "", "", Int32.MinValue, 0, 0, "", Int32.MinValue, 0, string.Empty, string.Empty, string.Empty))
                {
                    // Regions are attached only after a successful Save. A missing geometry leaves
                    // the object saved with no regions.
                    if (ALR != null) _RegionToListObject2015(ALR.objRegion, ODIIZUD, ReplaceXY, false);
                }
            }
        }
        #endregion
    }
}
