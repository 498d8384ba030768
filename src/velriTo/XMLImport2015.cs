/*
 * Imports land parcel entries from XML nodes into stored object records. It handles two schemas:
 * one with names like EntitySpatial and CoordSystems, and an older one with Entity_Spatial and
 * Coord_System. Records go either into a file or into a project. Each parcel method reads the
 * parcel's number and status, drops the node unless the number is in the supplied list, gathers
 * areas, location, category, utilization and geometry from its children, deletes any stored record
 * with the same number and saves a new one. Only after a successful save are inner numbers, the
 * outline, sub-parcels, member parcels from CompositionEZ and, in _GetObjectKVZU2015 alone, owners
 * with right type and share attached to the new record's Id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Serialization;

using System.Data.OleDb;
using Microsoft.Win32;


using allCommonTypeObmen;
using alvaVel;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    public partial class XMLImport
    {
        // КПТ V3
        private void _RegionToListPart2015(List<actObjRegion> aregs, ALLObjPartInfoItem _obj, bool replaceXY)
        {
            // Work continues on the normalized list, not on aregs; the contour lists reached
            // through it are shortened in place below.
            List<actObjRegion> regs = Normalize(aregs);
            // This one starting status is OR-ed into every point of every contour; only the
            // end-of-contour flag changes from point to point.
            geomPointStatus pntStatus = geomPointStatus.ptFirstNoAffixation;
            // The running point number lives outside all loops, so numbering carries across
            // contours and regions: with two contours keeping 4 and 3 points, the second contour's
            // points get numbers 5, 6 and 7.
            double p_num = 1;

            // Each region yields one contour item, and every contour of that region hangs its
            // points on that item's Id.
            foreach (actObjRegion aReg in regs)
            {
                // The contour item is created before any of its points exist; its square is
                // computed and stored only after all contours of the region are processed.
                geomContourItem cnObject = new geomContourItem(false, _obj.Id, aReg.Name, 0, 0, geomContourTypeObject.Zu, geomContourType.Form,
                    geomContourVid.Ref, "", "", "");

                for (int contur_num = 0; contur_num < aReg.CountContur; contur_num++)
                {
                    // добавляем разбор контуров
                    actObjContur contur = aReg.objContur[contur_num];
                    // The last entry of each of the four parallel lists is dropped before the
                    // count check. Each list needs at least one entry, since RemoveAt(-1) throws.
                    // The lists must stay equal in length because index i reads X, Y, Angle and
                    // Num together.
                    contur.X.RemoveAt(contur.X.Count - 1);
                    contur.Y.RemoveAt(contur.Y.Count - 1);
                    contur.Angle.RemoveAt(contur.Angle.Count - 1);
                    contur.Num.RemoveAt(contur.Num.Count - 1);
                    // A contour left with fewer than two points is skipped and gets neither points
                    // nor a closing segment.
                    if (contur.CountPoint < 2) continue;

                    // The point limit depends on the parent file's type: Mp and Kpt files have
                    // their own limits and every other type uses the lmTPPoint limit.
                    int maxpoint = _ctrlObjectPoints.lmTPPoint;
                    if (_obj.Object.FileParent.flType == ALLFileType.Mp) maxpoint = _ctrlObjectPoints.lmMPPoint;
                    if (_obj.Object.FileParent.flType == ALLFileType.Kpt) maxpoint = _ctrlObjectPoints.lmKPPoint;

                    // At most one less than the limit is kept and any further points are dropped:
                    // 12 points with a limit of 10 keep the first 9.
                    int n_point = Math.Min(contur.CountPoint, maxpoint - 1);

                    geomPointItem newPnt = null;
                    geomPointItem lastPnt = null;
                    geomPointItem firstPnt = null;
                    // Points are built in source order, so the first kept point is index 0 and the
                    // last is index n_point - 1.
                    for (int i = 0; i < n_point; i++)
                    {
                        // Only the final kept point is flagged ptLast; with n_point 9 that is the
                        // point at i = 8.
                        geomPointStatus pntNextStatus = (((i + 1) == n_point) ? geomPointStatus.ptLast : geomPointStatus.ptNoAffixation);
                        // Each point is chained to the one built before it and takes that point's
                        // status as its previous status. When replaceXY is true, the source Y
                        // becomes the first coordinate and the source X the second.
                        newPnt = new geomPointItem(cnObject.Id, lastPnt, null, (lastPnt != null) ? lastPnt.pntStatus : geomPointStatus.ptNoAffixation,
                            geomPointStatus.ptNoAffixation, contur.Num[i], p_num,
			                (replaceXY ? contur.Y[i] : contur.X[i]),
                            (replaceXY ? contur.X[i] : contur.Y[i]),
                            double.MinValue, double.MinValue, contur.Angle[i],
                            pntStatus | pntNextStatus,
                            String.Empty, String.Empty, String.Empty, false, false, String.Empty, -1, false, true, false);
                        // lastPnt is cleared before the Id check, so if the point reports an Id of
                        // long.MinValue the loop stops with lastPnt null and the closing segment
                        // below is skipped.
                        lastPnt = null;
                        if (newPnt.Id == long.MinValue)
                        {
                            break;
                        }
                        // The first point that got a valid Id is remembered so the contour can be
                        // closed back to it.
                        if (i == 0)
                        {
                            firstPnt = newPnt;
                        }
                        lastPnt = newPnt;
                        p_num = p_num + 1;
                    }

                    // A contour that created no point, or whose loop stopped on an invalid Id,
                    // gets no closing segment.
                    if (lastPnt == null || firstPnt == null) continue;
                    // Создаем дугу
                    geomSegmentItem newtSeg = null;
                    double seg_err = 0;
                    // The closing error is the sum of both end errors only when neither is zero:
                    // 0.1 and 0.2 give 0.3, while 0.1 and 0 leave it at 0.
                    if ((lastPnt.pntError != 0) && (firstPnt.pntError != 0))
                    {
                        seg_err = lastPnt.pntError + firstPnt.pntError;
                    }
                    // The closing segment runs from the last point back to the first and starts
                    // with failed agreement and unknown status.
                    newtSeg = new geomSegmentItem(lastPnt, firstPnt, geomSegmentAgreeInfo.Failed, geomSegmentStatus.Unknow, seg_err, String.Empty, String.Empty, String.Empty, false, false);
                }

                // Contours are filled before the square is calculated, so the area takes in every
                // point and segment added above.
                cnObject.FillContours();
                double cstraightSquare = cnObject.CalcSquare();
                // Every current value of the contour item is passed back unchanged except the
                // square, which is replaced by the one just calculated.
                cnObject.Alter(cnObject.cnIsNew, cnObject.cnObjectId, cnObject.cnNumberRecord, cstraightSquare, cnObject.cnInaccuracy, cnObject.cnTypeObject,
                    cnObject.cnTypeContour, cnObject.cnVidContour, cnObject.cnNumZone, cnObject.cnSystemCoordinat, cnObject.cnFormula);
            }

        }

        /// <summary>
        /// Reads the member parcel entries of a parcel group and saves each kept one as a child of
        /// Obj in the same file, with its own area and outline.
        /// </summary>
        private void _GetChildObject2015(XmlNode xn, ALLObjectInfoItem Obj, ALLFileInfoItem curZUDFile)
        {
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                // Only EntryParcel children are read; any other child of the group is ignored.
                if (xn1.Name != "EntryParcel") continue;

                // Each EntryParcel must carry a VellenixlNumber attribute; without it reading
                // Value throws and the import of the parent stops.
                string cadastr_num = xn1.Attributes["VellenixlNumber"].Value;
                string state_parcel = "";
                // A missing State attribute leaves the state empty, and an empty state counts as
                // one to save.
                try
                {
                    state_parcel = xn1.Attributes["State"].Value;//7 AND 8 attribute is not output
                }
                catch { }
                // Entries in state 07 or 08 are parsed but never saved.
                bool outputy = (state_parcel != "07") & (state_parcel != "08");
                // These stay at Double.MinValue when the entry has no Area element, and are then
                // saved as such.
                double s1 = Double.MinValue;
                double s2 = Double.MinValue;
                double s = Double.MinValue;
                actListRegion aReg = null;
                // With several Area or EntitySpatial children, the last of each wins.
                foreach (XmlNode xn2 in xn1.ChildNodes)
                {
                    // The reader fills its outputs in the order s2, s1, s, and Save receives them
                    // as s1, s2, s.
                    if (xn2.Name == "Area") _GetAreaObject2015(xn2, out s2, out s1, out s);
                    if (xn2.Name == "EntitySpatial") aReg = _GetPointObject2015(xn2);
                }
                // The filters run after the children are parsed, so geometry is read even for
                // entries that are then skipped.
                if (!outputy || Obj == null) continue;

                // The child is created in the parent's file and saved with status 03, the parent's
                // category, utilization code and utilization by document, and the parent's Id.
                ALLObjectInfoItem ObjChild = new ALLObjectInfoItem(curZUDFile);
                // Member parcels are saved with status "03" and an empty vellenixl block, whatever
                // the source entry says.
                if (ObjChild.Save(ALLZUOperation.zuEmpty, cadastr_num, String.Empty, "03", s1, s2, s, false,
                    String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, CodeValue.Absent,
                    Obj.zuCategoryCode, CodeValue.Absent, Obj.zuUtilizationCode, Obj.zuUtilizationByDoc, CodeValue.Absent,
                    double.MinValue, double.MinValue, String.Empty, Obj.Id, ALLObjectType.None, String.Empty, String.Empty, String.Empty))
                {
                    // Geometry is attached only when Save returns true and an EntitySpatial child
                    // was found; the last argument is false here and true in the project variant.
                    if (aReg != null) _RegionToListObject2015(aReg.objRegion, ObjChild, ReplaceXY, false);
                }
            }
        }

        /// <summary>
        /// Project counterpart of _GetChildObject2015: same state filter and inherited fields, but
        /// children are created in curPrj and the outline call passes true as its last argument.
        /// </summary>
        private void _GetChildObject2015Project(XmlNode xn, ALLObjectInfoItem Obj, ALLProjectInfoItem curPrj)
        {
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                if (xn1.Name == "EntryParcel")
                {
                    string cadastr_num = xn1.Attributes["VellenixlNumber"].Value;
                    string state_parcel = "";
                    try
                    {
                        state_parcel = xn1.Attributes["State"].Value;//7 AND 8 attribute is not output
                    }
                    catch { }
                    bool outputy = false;
                    if ((state_parcel != "07")&(state_parcel != "08")) outputy = true;
                    double cadastr_price = Double.MinValue;
                    double s1, s2, s;
                    s1 = cadastr_price;
                    s2 = cadastr_price;
                    s = cadastr_price;
                    actListRegion aReg = null;
                    foreach (XmlNode xn2 in xn1.ChildNodes)
                    {
                        if (xn2.Name == "Area") _GetAreaObject2015(xn2, out s2, out s1, out s);
                        if (xn2.Name == "EntitySpatial")
                        {
                            aReg = _GetPointObject2015(xn2);
                        }
                    }
                    // As in the file variant, a 07/08 state or a null parent skips the save but
                    // not the parsing above.
                    if (outputy)
                    {
                        if (Obj != null)
                        {
                            ALLObjectInfoItem ObjChild = new ALLObjectInfoItem(curPrj);
                            // Children are saved with zuEmpty, while the parent saved by
                            // _GetObjectKVZU2015KPTProject uses zuProject.
                            if (ObjChild.Save(ALLZUOperation.zuEmpty, cadastr_num, String.Empty, "03", s1, s2, s, false,
                                String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, CodeValue.Absent,
                                Obj.zuCategoryCode, CodeValue.Absent, Obj.zuUtilizationCode, Obj.zuUtilizationByDoc, CodeValue.Absent,
                                double.MinValue, double.MinValue, String.Empty, Obj.Id, ALLObjectType.None, String.Empty, String.Empty, String.Empty))
                            {
                                if (aReg != null) _RegionToListObject2015(aReg.objRegion, ObjChild, ReplaceXY, true);
                            }
                        }
                    }
                }
            }
        }

        // Обработка объектов
        private void _GetObjectKVZU2015(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst)
        {
            // Imports one parcel node into curZUDFile. It filters by objlst, replaces any stored
            // record with the same number, then attaches inner numbers, outline, sub-parcels,
            // member parcels and owners with their right type and share.
            string cadastr_block = "";
            // Pending window messages are processed so the interface keeps responding while many
            // parcels are imported one by one.
            Application.DoEvents();

            dictRightType rt = new dictRightType();
            // The parcel node must have a VellenixlNumber attribute; a missing one throws before
            // any filtering takes place.
            string cadastr_num = xn.Attributes["VellenixlNumber"].Value;
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                if (xn1.Name == "VellenixlBlock")
                {
                    // With several VellenixlBlock children, the last one's text is kept.
                    cadastr_block = xn1.InnerText;
                }
            }

            // The status defaults to 01 and is replaced by the text of a Name child when there is
            // one.
            string work_status = "01";
            foreach (XmlNode xn2 in xn.ChildNodes)
            {
                if (xn2.Name == "Name")
                {
                    work_status = xn2.InnerText;
                }
            }

            bool outputy = false;

            // Only parcels whose vellenixl number is in objlst are imported; the match is exact
            // and case-sensitive.
            foreach (string s in objlst)
            {
                if (s == cadastr_num) outputy = true;
            }
            if (outputy)
            {
                string lastKN = String.Empty;
                List<string> innerCN = new List<string>();
                string dates = String.Empty;
                string coord_system = String.Empty;
                string location = String.Empty;
                // The category defaults to 8 when the parcel has no Category child.
                string categoryCode = "8";
                string categoryValue = String.Empty;
                string zuUtilCode = String.Empty;
                string zuUtilValue = String.Empty;
                actListRegion Reg = null;

                bool AreaMistake = false;
                double s1, s2, s3;
                double s5;
                s5 = 0;
                // Areas start at 0 so that, after parsing, an absent or zero area can be turned
                // into Double.MinValue by one check per value.
                s1 = s5; s2 = s5; s3 = s5;
                double cadastr_price = Double.MinValue;
                foreach (XmlNode xn1 in xn.ChildNodes)
                {
                    if (xn1.Name == "PrevVellenixlNumbers") _GetPrevNumberObject2015(xn1, out lastKN);
					if (xn1.Name == "InnerVellenixlNumbers") _GetInnerNumberObject2015(xn1, out innerCN);
					// The reader fills s2, s1, s3 in that order, and Save receives them as s1, s2,
					// s3.
					if (xn1.Name == "Area") _GetAreaObject2015(xn1, out s2, out s1, out s3);
                    if (xn1.Name == "Location") _GetLocationObject2015(xn1, out location, out AreaMistake);
                    if (xn1.Name == "Category") _GetCategoryObject2015(xn1, out categoryCode, out categoryValue);
                    if (xn1.Name == "Utilization") _GetUsedObject2015(xn1, out zuUtilValue, out zuUtilCode);
                    if (xn1.Name == "SpecialNote") dates = xn1.InnerText;
                    if (xn1.Name == "VellenixlCost")
                    {
                        // The cost is parsed with the invariant culture, so a dot is the decimal
                        // separator on any machine; a missing Value attribute or non-numeric text
                        // throws.
                        cadastr_price = Convert.ToDouble(xn1.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (xn1.Name == "EntitySpatial")
                    {
                        // EntSys names a coordinate system by id; the parcel import throws if the
                        // attribute is missing.
                        string sys_id = xn1.Attributes["EntSys"].Value;
                        // The CoordSystems list is searched among the children of the parcel's
                        // grandparent. Every entry whose CsId matches overwrites coord_system, so
                        // the last match wins and no match leaves it empty.
                        foreach (XmlNode xn123 in xn1.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (xn123.Name == "CoordSystems")
                            {
                                foreach (XmlNode coord_sys in xn123)
                                {
                                    if (coord_sys.Attributes["CsId"].Value == sys_id) coord_system = coord_sys.Attributes["Name"].Value;
                                }
                            }
                        }
                        // EntitySpatial and Contours both assign Reg, so whichever comes later
                        // among the parcel's children decides the outline.
                        Reg = _GetPointObject2015(xn1);
                    }
                    if (xn1.Name == "Contours")
                    {
                        Reg = _GetPointObjectContours2015(xn1);
                    }
                    if (xn1.Name == "Rights")
                    {
                        foreach (XmlNode xnr in xn1.ChildNodes)
                        {
                            if (xnr.Name == "Right")
                            {
                                foreach (XmlNode xnr2 in xnr.ChildNodes)
                                {
                                }
                            }
                        }
                    }
                }
                // A zero or missing area is stored as Double.MinValue, the value this code passes
                // wherever a number is absent.
                if (s3 == 0) s3 = Double.MinValue;
                if (s2 == 0) s2 = Double.MinValue;
                if (s1 == 0) s1 = Double.MinValue;
                // Очистка данных в Object
                ALLObjectInfoItem Obj = null;
                // An existing record with this vellenixl number is deleted and a new one is
                // created, so re-importing replaces the record instead of merging into it.
                Obj = curZUDFile.GetObjectByCadNum(cadastr_num, true);
                // The stored record with this number is deleted and a fresh object is saved, so a
                // second import of the same parcel replaces it instead of adding a copy.
                if (Obj != null)
                {
                    Obj.Del();
                    Obj = new ALLObjectInfoItem(curZUDFile);
                }
                else
                {
                    Obj = new ALLObjectInfoItem(curZUDFile);
                }
                // Every step below needs the new record's Id, so nothing further is written when
                // Save returns false.
                if (Obj.Save(ALLZUOperation.zuEmpty, cadastr_num, cadastr_block, work_status, s1, s2, s3, AreaMistake,
                                String.Empty, String.Empty, String.Empty, coord_system, location, CodeValue.Absent, categoryCode,
                                CodeValue.Absent, zuUtilCode, zuUtilValue, CodeValue.Absent, double.MinValue, double.MinValue, dates, CodeValue.Absent, ALLObjectType.None, String.Empty, String.Empty, String.Empty))
                {
                    // Each inner number is added under the new object's Id.
                    foreach (string InnerCN_ in innerCN)
                    {
                        AllInnerVellenixlNumber inCN = AllInnerVellenixlNumber.Add(Obj.Id, InnerCN_, ALLICFileType.Ration);
                    }
                    if (Reg != null) _RegionToListObject2015(Reg.objRegion, Obj, ReplaceXY, false);
                    // Sub-parcels and member parcels are read in two separate passes, so
                    // sub-parcels are always stored first regardless of their order in the XML.
                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        if (xn4.Name == "SubParcels") _GetPartsObject2015(xn4, Obj, curZUDFile);
                    }
                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        if (xn4.Name == "CompositionEZ") _GetChildObject2015(xn4, Obj, curZUDFile);
                    }
                    // Записываем ког
                    foreach (XmlNode xn_rights in xn.ChildNodes)
                    {
                        if (xn_rights.Name == "Rights")
                        {
                            foreach (XmlNode xn_right in xn_rights.ChildNodes)
                            {
                                if (xn_right.Name == "Right")
                                {
                                    // Without Type or Share children a right keeps type code 1 and
                                    // share 1/1.
                                    int chit = 1;
                                    int znam = 1;
                                    int TypeFormCode = 1;
                                    // Type, Share and Owners are read in three separate passes, so
                                    // type and share are known before any owner is linked,
                                    // whatever order the children appear in.
                                    foreach (XmlNode xn_right_node in xn_right.ChildNodes)
                                    {
                                        if (xn_right_node.Name == "Type")
                                        {
                                            string type_form = xn_right_node.InnerText;
                                            if (!string.IsNullOrEmpty(type_form))
                                            {
                                                // The type text is passed through an integer so that
                                                // 002 is looked up as 2; non-numeric text throws
                                                // here.
                                                type_form = Convert.ToInt32(type_form).ToString();
                                                recRecordCODE recType = rt.GetRecByCode(type_form);
                                                // The default type code is replaced only when the
                                                // lookup returns a record with a non-empty code.
                                                if (!string.IsNullOrEmpty(recType.Code))
                                                {
                                                    TypeFormCode = Convert.ToInt32(recType.Code);
                                                }
                                            }
                                        }
                                    }
                                    foreach (XmlNode xn_right_node in xn_right.ChildNodes)
                                    {
                                        if (xn_right_node.Name == "Share")
                                        {
                                            if (xn_right_node.Attributes["Numerator"] != null)
                                            {
                                                // TryParse writes 0 when it fails, so the value is
                                                // reset to 1: Numerator 1 with Denominator x gives a
                                                // share of 1/1.
                                                if (!int.TryParse(xn_right_node.Attributes["Numerator"].Value, out chit)) chit = 1;
                                            }
                                            if (xn_right_node.Attributes["Denominator"] != null)
                                            {
                                                // The same fallback applies to the denominator; a
                                                // Denominator of 0 parses and is kept as 0.
                                                if (!int.TryParse(xn_right_node.Attributes["Denominator"].Value, out znam)) znam = 1;
                                            }
                                        }
                                    }
                                    foreach (XmlNode xn_right_node in xn_right.ChildNodes)
                                    {
                                        if (xn_right_node.Name == "Owners")
                                        {
                                            foreach (XmlNode owner in xn_right_node.ChildNodes)
                                            {
                                                if (owner.Name == "Owner")
                                                {
                                                    foreach (XmlNode person in owner.ChildNodes)
                                                    {
                                                        if (person.Name == "Person")
                                                        {
                                                            string LastName = GetTextNode(person, "FamilyName");
                                                            string FirstName = GetTextNode(person, "FirstName");
                                                            string Patronymic = GetTextNode(person, "Patronymic");

                                                            // A person is linked only if both family name and
                                                            // first name are present; the patronymic may be
                                                            // empty.
                                                            if (!String.IsNullOrEmpty(LastName) && !String.IsNullOrEmpty(FirstName))
                                                            {
                                                                // Called with the three name parts and the fixed tag
                                                                // smeg, with every other detail blank or
                                                                // DateTime.MinValue.
                                                                itSubjectItem SmegObj = itSubjectItem.AddOrSelect(1, LastName, FirstName, Patronymic,
                                                                    String.Empty, String.Empty, String.Empty, DateTime.MinValue, CodeValue.Absent,
                                                                    String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
                                                                    String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
                                                                    DateTime.MinValue, String.Empty, DateTime.MinValue,
                                                                    String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, "smeg", string.Empty);
                                                                // One link is made per Person, so every owner listed
                                                                // under the same Right gets that right's type code
                                                                // and share.
                                                                ALLObjectSubject oSub = new ALLObjectSubject(Obj, SmegObj.nSubjectID, CodeValue.Absent, CodeValue.Absent, (long)TypeFormCode, chit, znam);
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
            }
        }

        /// <summary>
        /// Project version of the parcel import. Parsing and filtering are the same, but the record
        /// is replaced in curPrj and saved with zuProject, and no rights or owners are read.
        /// </summary>
        private void _GetObjectKVZU2015KPTProject(XmlNode xn, object nFileId, int maxpoint, ALLProjectInfoItem curPrj, string[] objlst)
        {
            string cadastr_block = "";
            Application.DoEvents();

            string cadastr_num = xn.Attributes["VellenixlNumber"].Value;
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                if (xn1.Name == "VellenixlBlock")
                {
                    cadastr_block = xn1.InnerText;
                }
            }

            string work_status = "01";
            foreach (XmlNode xn2 in xn.ChildNodes)
            {
                if (xn2.Name == "Name")
                {
                    work_status = xn2.InnerText;
                }
            }

            bool outputy = false;

            foreach (string s in objlst)
            {
                if (s == cadastr_num) outputy = true;
            }
            if (outputy)
            {
                string lastKN = String.Empty;
                List<string> innerCN = new List<string>();
                string dates = String.Empty;
                string coord_system = String.Empty;
                string location = String.Empty;
                string categoryCode = "8";
                string categoryValue = String.Empty;
                string zuUtilCode = String.Empty;
                string zuUtilValue = String.Empty;
                actListRegion Reg = null;

                bool AreaMistake = false;
                double s1, s2, s3;
                double s5;
                s5 = 0;
                s1 = s5; s2 = s5; s3 = s5;
                double cadastr_price = Double.MinValue;
                foreach (XmlNode xn1 in xn.ChildNodes)
                {
                    if (xn1.Name == "PrevVellenixlNumbers") _GetPrevNumberObject2015(xn1, out lastKN);
                    if (xn1.Name == "InnerVellenixlNumbers") _GetInnerNumberObject2015(xn1, out innerCN);
                    if (xn1.Name == "Area") _GetAreaObject2015(xn1, out s2, out s1, out s3);
                    if (xn1.Name == "Location") _GetLocationObject2015(xn1, out location, out AreaMistake);
                    if (xn1.Name == "Category") _GetCategoryObject2015(xn1, out categoryCode, out categoryValue);
                    if (xn1.Name == "Utilization") _GetUsedObject2015(xn1, out zuUtilValue, out zuUtilCode);
                    if (xn1.Name == "SpecialNote") dates = xn1.InnerText;
                    if (xn1.Name == "VellenixlCost")
                    {
                        cadastr_price = Convert.ToDouble(xn1.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (xn1.Name == "EntitySpatial")
                    {
                        string sys_id = xn1.Attributes["EntSys"].Value;
                        foreach (XmlNode xn123 in xn1.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (xn123.Name == "CoordSystems")
                            {
                                foreach (XmlNode coord_sys in xn123)
                                {
                                    if (coord_sys.Attributes["CsId"].Value == sys_id) coord_system = coord_sys.Attributes["Name"].Value;
                                }
                            }
                        }
                        Reg = _GetPointObject2015(xn1);
                    }
                    if (xn1.Name == "Contours")
                    {
                        Reg = _GetPointObjectContours2015(xn1);
                    }
                }
                if (s3 == 0) s3 = Double.MinValue;
                if (s2 == 0) s2 = Double.MinValue;
                if (s1 == 0) s1 = Double.MinValue;
                // Очистка данных в Object
                ALLObjectInfoItem Obj = null;
                // Any object in the project with this number is deleted before the new one is
                // saved.
                Obj = curPrj.GetObjectByCadNum(cadastr_num, true);
                if (Obj != null)
                {
                    Obj.Del();
                    Obj = new ALLObjectInfoItem(curPrj);
                }
                else
                {
                    Obj = new ALLObjectInfoItem(curPrj);
                }
                if (Obj.Save(ALLZUOperation.zuProject, cadastr_num, cadastr_block, work_status, s1, s2, s3, AreaMistake,
                                String.Empty, String.Empty, String.Empty, coord_system, location, CodeValue.Absent, categoryCode,
                                CodeValue.Absent, zuUtilCode, zuUtilValue, CodeValue.Absent, double.MinValue, double.MinValue, dates, CodeValue.Absent, ALLObjectType.None, String.Empty, String.Empty, String.Empty))
                {
                    foreach (string InnerCN_ in innerCN)
                    {
                        AllInnerVellenixlNumber inCN = AllInnerVellenixlNumber.Add(Obj.Id, InnerCN_, ALLICFileType.Ration);
                    }
                    // The outline call passes true as its last argument, where the file variants
                    // pass false.
                    if (Reg != null) _RegionToListObject2015(Reg.objRegion, Obj, ReplaceXY, true);
                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        // Sub-parcels are passed null as their file argument.
                        if (xn4.Name == "SubParcels") _GetPartsObject2015(xn4, Obj, null);
                    }
                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        // Member parcels go through the project variant so they are created in
                        // curPrj.
                        if (xn4.Name == "CompositionEZ") _GetChildObject2015Project(xn4, Obj, curPrj);
                    }
                }
            }
        }
        // КПТ 
        private void _GetObjectKVZU2015KPT(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst)
        {
            // Same flow as _GetObjectKVZU2015 for a file target, except that rights and owners are
            // not stored.
            string cadastr_block = "";
            Application.DoEvents();

            string cadastr_num = xn.Attributes["VellenixlNumber"].Value;
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                if (xn1.Name == "VellenixlBlock")
                {
                    cadastr_block = xn1.InnerText;
                }
            }

            string work_status = "01";
            foreach (XmlNode xn2 in xn.ChildNodes)
            {
                if (xn2.Name == "Name")
                {
                    work_status = xn2.InnerText;
                }
            }

            bool outputy = false;

            foreach (string s in objlst)
            {
                if (s == cadastr_num) outputy = true;
            }
            if (outputy)
            {
                string lastKN = String.Empty;
                List<string> innerCN = new List<string>();
                string dates = String.Empty;
                string coord_system = String.Empty;
                string location = String.Empty;
                string categoryCode = "8";
                string categoryValue = String.Empty;
                string zuUtilCode = String.Empty;
                string zuUtilValue = String.Empty;
                actListRegion Reg = null;

                bool AreaMistake = false;
                double s1, s2, s3;
                double s5;
                s5 = 0;
                s1 = s5; s2 = s5; s3 = s5;
                double cadastr_price = Double.MinValue;
                foreach (XmlNode xn1 in xn.ChildNodes)
                {
                    if (xn1.Name == "PrevVellenixlNumbers") _GetPrevNumberObject2015(xn1, out lastKN);
                    if (xn1.Name == "InnerVellenixlNumbers") _GetInnerNumberObject2015(xn1, out innerCN);
                    if (xn1.Name == "Area") _GetAreaObject2015(xn1, out s2, out s1, out s3);
                    if (xn1.Name == "Location") _GetLocationObject2015(xn1, out location, out AreaMistake);
                    if (xn1.Name == "Category") _GetCategoryObject2015(xn1, out categoryCode, out categoryValue);
                    if (xn1.Name == "Utilization") _GetUsedObject2015(xn1, out zuUtilValue, out zuUtilCode);
                    if (xn1.Name == "SpecialNote") dates = xn1.InnerText;
                    if (xn1.Name == "VellenixlCost")
                    {
                        cadastr_price = Convert.ToDouble(xn1.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (xn1.Name == "EntitySpatial")
                    {
                        string sys_id = xn1.Attributes["EntSys"].Value;
                        foreach (XmlNode xn123 in xn1.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (xn123.Name == "CoordSystems")
                            {
                                foreach (XmlNode coord_sys in xn123)
                                {
                                    if (coord_sys.Attributes["CsId"].Value == sys_id) coord_system = coord_sys.Attributes["Name"].Value;
                                }
                            }
                        }
                        Reg = _GetPointObject2015(xn1);
                    }
                    if (xn1.Name == "Contours")
                    {
                        Reg = _GetPointObjectContours2015(xn1);
                    }
                    if (xn1.Name == "Rights")
                    {
                        foreach (XmlNode xnr in xn1.ChildNodes)
                        {
                            if (xnr.Name == "Right")
                            {
                                foreach (XmlNode xnr2 in xnr.ChildNodes)
                                { }
                            }
                        }
                    }
                }
                if (s3 == 0) s3 = Double.MinValue;
                if (s2 == 0) s2 = Double.MinValue;
                if (s1 == 0) s1 = Double.MinValue;
                // Очистка данных в Object
                ALLObjectInfoItem Obj = null;
                // As in the other variants, a stored record with this number is deleted before the
                // new one is saved.
                Obj = curZUDFile.GetObjectByCadNum(cadastr_num, true);
                if (Obj != null)
                {
                    Obj.Del();
                    Obj = new ALLObjectInfoItem(curZUDFile);
                }
                else
                {
                    Obj = new ALLObjectInfoItem(curZUDFile);
                }
                if (Obj.Save(ALLZUOperation.zuEmpty, cadastr_num, cadastr_block, work_status, s1, s2, s3, AreaMistake,
                                String.Empty, String.Empty, String.Empty, coord_system, location, CodeValue.Absent, categoryCode,
                                CodeValue.Absent, zuUtilCode, zuUtilValue, CodeValue.Absent, double.MinValue, double.MinValue, dates, CodeValue.Absent, ALLObjectType.None, String.Empty, String.Empty, String.Empty))
                {
                    foreach (string InnerCN_ in innerCN)
                    {
                        AllInnerVellenixlNumber inCN = AllInnerVellenixlNumber.Add(Obj.Id, InnerCN_, ALLICFileType.Ration);
                    }
                    // The outline is attached only after a successful save and only if
                    // EntitySpatial or Contours was found.
                    if (Reg != null) _RegionToListObject2015(Reg.objRegion, Obj, ReplaceXY, false);
                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        if (xn4.Name == "SubParcels") _GetPartsObject2015(xn4, Obj, curZUDFile);
                    }
                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        if (xn4.Name == "CompositionEZ") _GetChildObject2015(xn4, Obj, curZUDFile);
                    }
                }
            }
        }
        // КПТ 2014
        private void _GetObjectKPT2014(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst)
        {
            // Older-schema parcel import with underscored element names. Unlike the 2015 variants
            // it reads no previous or inner numbers and no member parcels.
            string cadastr_block = string.Empty;
            try
            {
                // The block number is first taken from the grandparent node; if that node has no
                // such attribute it stays empty, and a VellenixlBlock child, if present, overrides
                // it.
                cadastr_block = xn.ParentNode.ParentNode.Attributes["VellenixlNumber"].Value;
            }
            catch {  }
            Application.DoEvents();

            // The VellenixlNumber attribute must exist on the parcel node; the import throws
            // before the objlst filter is reached if it is missing.
            string cadastr_num = xn.Attributes["VellenixlNumber"].Value;

            string work_status = "01";
            // The status defaults to 01 and is replaced by the text of a Name child when there is
            // one.
            foreach (XmlNode xn2 in xn.ChildNodes)
            {
                if (xn2.Name == "Name")
                {
                    work_status = xn2.InnerText;
                }
            }

            bool outputy = false;

            foreach (string s in objlst)
            {
                if (s == cadastr_num) outputy = true;
            }
            if (outputy)
            {
                string dates = String.Empty;
                string location = String.Empty;
                string categoryCode = "8";
                string categoryValue = String.Empty;
                string zuUtilCode = String.Empty;
                string zuUtilValue = String.Empty;
                actListRegion Reg = null;

                string sys_name = string.Empty;
                string Sys_id = string.Empty;
                bool AreaMistake = false;
                double s1, s2, s3;
                double s5;
                s5 = 0;
                s1 = s5; s2 = s5; s3 = s5;
                double cadastr_price = Double.MinValue;
                foreach (XmlNode xn1 in xn.ChildNodes)
                {
                    if (xn1.Name == "VellenixlBlock")
                    {
                        cadastr_block = xn1.InnerText;
                    }
                    // Areas use the same reader as the newer schema, with the same s2, s1, s3
                    // order.
                    if (xn1.Name == "Area") _GetAreaObject2015(xn1, out s2, out s1, out s3);
                    if (xn1.Name == "Location") _GetLocationObject2015(xn1, out location, out AreaMistake);
                    if (xn1.Name == "Category")
                    {
                        // The category is read from the Category element's own Category attribute,
                        // and the import throws if that attribute is missing; no category text is
                        // kept.
                        categoryCode = xn1.Attributes["Category"].Value;
                        categoryValue = string.Empty;
                    }
                    // Utilization uses the older-schema reader.
                    if (xn1.Name == "Utilization") _GetUsedObject2014(xn1, out zuUtilValue, out zuUtilCode);
                    if (xn1.Name == "Entity_Spatial")
                    {
                        // Ent_Sys is required on Entity_Spatial and is matched against the Cs_Id
                        // of Coord_System elements.
                        Sys_id = xn1.Attributes["Ent_Sys"].Value;
                        // Coord_System elements are searched directly among the children of the
                        // parcel's grandparent, with no container element as in the newer schema;
                        // the last match wins.
                        foreach (XmlNode xn123 in xn1.ParentNode.ParentNode.ParentNode.ChildNodes)
                        {
                            if (xn123.Name == "Coord_System")
                            {
                                if (xn123.Attributes["Cs_Id"].Value == Sys_id) sys_name = xn123.Attributes["Name"].Value;
                            }
                        }
                        Reg = _GetPointObject2014(xn1);
                    }
                    // A Coord_System child of the parcel sets the name directly, so whichever of
                    // it and Entity_Spatial comes later decides sys_name; a missing Name attribute
                    // is ignored.
                    if (xn1.Name == "Coord_System")
                    {
                        try
                        {
                            sys_name = xn1.Attributes["Name"].Value;
                        }
                        catch { }
                    }
                    // Contours and Entity_Spatial both assign Reg; the later child wins.
                    if (xn1.Name == "Contours")
                    {
                        Reg = _GetPointObjectContours2014(xn1);
                    }
                    if (xn1.Name == "VellenixlCost")
                    {
                        cadastr_price = Convert.ToDouble(xn1.Attributes["Value"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                if (s3 == 0) s3 = Double.MinValue;
                if (s2 == 0) s2 = Double.MinValue;
                if (s1 == 0) s1 = Double.MinValue;
                // Очистка данных в Object
                ALLObjectInfoItem Obj = null;
                Obj = curZUDFile.GetObjectByCadNum(cadastr_num, true);
                if (Obj != null)
                {
                    Obj.Del();
                    Obj = new ALLObjectInfoItem(curZUDFile);
                }
                else
                {
                    Obj = new ALLObjectInfoItem(curZUDFile);
                }
                if (Obj.Save(ALLZUOperation.zuEmpty, cadastr_num, cadastr_block, work_status, s1, s2, s3, AreaMistake,
                                String.Empty, String.Empty, String.Empty, sys_name, location, CodeValue.Absent, categoryCode,
                                CodeValue.Absent, zuUtilCode, zuUtilValue, CodeValue.Absent, double.MinValue, double.MinValue, dates, CodeValue.Absent, ALLObjectType.None, String.Empty, String.Empty, String.Empty))
                {
                    // Points read by the older-schema readers are still stored through
                    // _RegionToListObject2015, with false as the last argument.
                    if (Reg != null) _RegionToListObject2015(Reg.objRegion, Obj, ReplaceXY, false);

                    foreach (XmlNode xn4 in xn.ChildNodes)
                    {
                        // Sub-parcels use the older-schema reader with the file target.
                        if (xn4.Name == "SubParcels") _GetPartsObject2014(xn4, Obj, curZUDFile);
                    }
                }
            }
        }
    }
}
