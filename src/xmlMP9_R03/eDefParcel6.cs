/*
 * Writes SpecifyRelatedParcel elements under a given XML parent, describing how a land object's
 * border points differ from an older object with the same vellenixl number found in the same file.
 * The constructor does all the work. It loads the object's current contours and, when an old
 * object exists, the old contours and their pooled points. It then picks one output shape:
 * per-easy-contour point lists when the global Dyrka setting is "true"; a whole contour set
 * through eContours6 when the object now has more than one contour but the old one had fewer than
 * two; point-by-point ChangeBorder lists when no point carries the isNew flag; otherwise whole
 * AllBorder contours plus DeleteAllBorder elements for old contours that have disappeared. Each
 * coordinate is written with two decimals and a dot separator, and X and Y are exchanged when
 * changeXY is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using alvaVel;
using System.Windows.Forms;


namespace xmlMP9_R03
{
    /// <summary>
    /// Uses the inherited Doc and Node. Node is overwritten for every SpecifyRelatedParcel built
    /// below, so after construction it refers to the last one created, or is left untouched when no
    /// branch creates one.
    /// </summary>
    public class eDefParcel6 : BaseXML9
    {
        /// <summary>
        /// Reads the shared kiParamItem.param_Dyrka value on each call, so a change between calls
        /// takes effect at once. String == is ordinal and case-sensitive: "true" gives true, while
        /// "True", "TRUE", an empty string or null give false.
        /// </summary>
        public bool GetDyrkaParam()
        {
            bool Result = false;
            Result = kiCommonType.kiParamItem.param_Dyrka == "true";
            return Result;
        }

        /// <summary>
        /// Callers see this constructor's work only in the elements it appends to Parent. changeXY
        /// exchanges the coordinates in every X/Y attribute written here. CoordSys_GUID, frmRub and
        /// dest are only passed on to eContours6, eExistSubParcels6 and eEntity_Spatial6.
        /// </summary>
        public eDefParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, bool changeXY, string CoordSys_GUID, xmlMP.frmRubric frmRub, string dest)
        {
            // Doc must be set before any CreateElement call below, because every element comes
            // from this shared document and must belong to the same document as Parent to be
            // appended to it.
            Doc = doc;

            // Becomes true only in the contour-count test below, and is read only when the Dyrka
            // setting is off.
            bool signInvalid = false;

            // Current contours of obj. Every branch reads this array, and its Length drives the
            // signInvalid test, the NumberRecord choice and the positional match of deleted
            // points.
            geomContourItem[] lstAllContours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeObjLand, obj.zuVellenixlNumber);
            // The old parcel is looked up in the same file by vellenixl number and may be null. In
            // that case the old-contour lists stay null and no deleted points are written.
            ALLObjectInfoItem oldZUobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // Pooled points of all old contours, in contour order. It stays null when there is no
            // old object or the old object has no contours, and in that case the single-element
            // branch writes no deleted points.
            geomPointItem[] lstPointsOldAll = null;

            // Set only when an old object exists. Other code reaches it either behind a null test
            // or through the cCountOld comparison.
            geomContourItem[] lstOldContours = null;

            // Stays 0 without an old object. The signInvalid test and the Dyrka deleted-point
            // match then treat the old side as having no contours.
            int cCountOld = 0;

            if (oldZUobj != null)
            {
                // Old contours are loaded with the old object's own id and vellenixl number.
                lstOldContours = geomContourItem.GetContourList(oldZUobj.Id, geomContourTypeObject.typeObjLand, oldZUobj.zuVellenixlNumber);
                cCountOld = lstOldContours.Length;

                List<geomPointItem> lstPoints = new List<geomPointItem>();
                // The pooled array is built only when there is at least one old contour, so an old
                // object with zero contours also leaves lstPointsOldAll null.
                if (cCountOld > 0)
                {
                    foreach (geomContourItem contour in lstOldContours)
                        lstPoints.AddRange(contour.Points);

                    lstPointsOldAll = lstPoints.ToArray();
                }


            }
            // Example: 3 new contours against 1 old gives true; 2 new against 2 old, or 1 new
            // against 0 old, gives false.
            if (lstAllContours.Length > 1 & cCountOld < 2)            
                signInvalid = true;
            // FillEndPointContours runs on each old contour before any branch uses them, so the
            // Dyrka branch reads their cnEasyContours after this call.
            if (lstOldContours != null)
            {
                foreach (geomContourItem contour in lstOldContours)
                {
                    contour.FillEndPointContours();
                }
            }
            // When the Dyrka setting is on, signInvalid is ignored and every object takes the
            // per-easy-contour path.
            bool isDyrka = GetDyrkaParam();
            if (isDyrka)
            {
                // cN is the 1-based position of cn in lstAllContours. It is used below to pick the
                // old contour at the same index.
                int cN = 0;
                foreach (geomContourItem cn in lstAllContours)
                {
                    cN++;

                    int cPoint = 0;
                    // Runs on each new contour before its cnEasyContours list is enumerated.
                    cn.FillEndPointContours();
          
                    // Source points of the parent file are fetched again for each contour. Only
                    // their Id values are used, to resolve pntUtPointId.
                    geomPointItem[] lstPointsOld = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                // cEasy is the 1-based position of geasy within cn.cnEasyContours. It is used to
                // pick the old easy contour at the same index.
                int cEasy = 0;
                foreach (geomEasyContour geasy in cn.cnEasyContours)
                {
                        cEasy++;                        
                        // One element is built per easy contour, not per contour: a contour with
                        // three easy contours yields three elements sharing the same
                        // VellenixlNumber.
                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                        // For the sports-zone kind, the record number of the first current contour
                        // is written on every element, whichever contour is being processed.
                        // Nothing is written when that list is empty.
                        if (obj.zuName == ALLZUName.SPORTSNAYAZONA)
                        {
                            geomContourItem[] lstAllContours6 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeObjLand, obj.zuVellenixlNumber);
                            if (lstAllContours6.Length>0)
                                AddAttribute(Doc, Node, "NumberRecord", lstAllContours6[0].cnNumberRecord);
                        
                        }
                        // Each point of the easy contour becomes one ChangeBorder, in PointArray
                        // order.
                        foreach (geomPointItem g in geasy.PointArray)
                        {
                            cPoint++;

                            XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                            AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);

                            // A positive pntUtPointId links the point to a source point. Zero or a
                            // negative value means no link, and only NewOrdinate is written.
                            if (g.pntUtPointId > 0)
                            {
                                geomPointItem oldPoint = null;
                                // A linear scan with no break, so when several source points share
                                // the Id the last one wins. No match leaves oldPoint null and
                                // skips the OldOrdinate.
                                foreach (geomPointItem po in lstPointsOld)
                                    if (po.Id == g.pntUtPointId)
                                        oldPoint = po;
                                if (oldPoint != null)
                                {
                                    XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        // With changeXY, the stored Y goes into the X attribute
                                        // and X into Y. ToString("0.00") rounds to two decimals in
                                        // the current culture, and Replace turns a comma separator
                                        // into a dot: 1234.567 gives "1234,57" or "1234.57", and
                                        // both are written as "1234.57".
                                        AddAttribute(Doc, OldOrdinate, "X", oldPoint.pntY.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, OldOrdinate, "Y", oldPoint.pntX.ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", oldPoint.pntX.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, OldOrdinate, "Y", oldPoint.pntY.ToString("0.00").Replace(',', '.'));
                                    }
                                    // NumGeopoint takes the current point's number, not the source
                                    // point's, so the old and new ordinates of one ChangeBorder
                                    // share a number.
                                    AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                    ChangeBorder.AppendChild(OldOrdinate);
                                }
                            }
                            // NewOrdinate is written for every point in this branch, whether or
                            // not an old ordinate was found.
                            XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                            if (changeXY)
                            {
                                AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                            }
                            else
                            {
                                AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                            }
                            AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                            // DeltaGeopoint uses the same two-decimal, dot-separated format as the
                            // coordinates.
                            AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                            // PointPref is "н" when the displayed old number starts with that
                            // letter, otherwise empty. OldNumView needs at least one character,
                            // because reading index 0 of an empty string throws
                            // IndexOutOfRangeException.
                            AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");

                            // GeopointZacrep goes through AddAttributeIfNotEmpty, while the other
                            // attributes are written through AddAttribute.
                            AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);

                            ChangeBorder.AppendChild(NewOrdinate);

                            Node.AppendChild(ChangeBorder);
                        }
                        // Deleted points are paired by position only when old and new have the
                        // same number of contours. With no old object, cCountOld is 0 while the
                        // list being iterated has at least one contour, so the null lstOldContours
                        // is never indexed.
                        if (cCountOld == lstAllContours.Length)
                        {
                            // The easy-contour counts must also match, which keeps cEasy - 1 a
                            // valid index. Example: for the second contour's third easy contour,
                            // cN = 2 and cEasy = 3, so the points of
                            // lstOldContours[1].cnEasyContours[2] are scanned.
                            if (lstAllContours[cN - 1].cnEasyContours.Count == lstOldContours[cN - 1].cnEasyContours.Count)                            
                                foreach (geomPointItem g in lstOldContours[cN - 1].cnEasyContours[cEasy - 1].PointArray)
                                {
                                    // Only points flagged pntIsDel are written, each as a
                                    // ChangeBorder holding an OldOrdinate and no NewOrdinate.
                                    if (g.pntIsDel)
                                    {
                                        XmlNode ChangeBorder1 = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, ChangeBorder1, "TypeUnit", "Точка", true);
                                        XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, OldOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, OldOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                        ChangeBorder1.AppendChild(OldOrdinate);
                                        // Inserted before the current last child, so each deleted
                                        // point lands just ahead of the last point's ChangeBorder
                                        // rather than at the end. If Node has no children yet,
                                        // LastChild is null and InsertBefore appends instead.
                                        Node.InsertBefore(ChangeBorder1, Node.LastChild);
                                    }
                                }
                        }

                        // Node is attached to Parent only after all its children are in place, one
                        // append per easy contour.
                        Parent.AppendChild(Node);
                }
                }
            }
            else
            {
                // A true signInvalid (more than one current contour against fewer than two old
                // ones) sends control to the eContours6 branch instead.
                if (!signInvalid)
                {
                    // signChange becomes true when any point of obj has the isNew bit in
                    // pntStatus. The mask test also matches status values that combine several
                    // flags.
                    bool signChange = false;
                    geomPointItem[] lst = geomPointItem.GetObjectPoints(obj.Id, true);
                    foreach (geomPointItem g in lst)
                        if ((g.pntStatus & (geomPointStatus.isNew)) == geomPointStatus.isNew)
                            signChange = true;
                    // A sports-zone object with no current contours also counts as changed, which
                    // routes it to the contour-by-contour branch.
                    if (obj.zuName == ALLZUName.SPORTSNAYAZONA)
                    {
                        geomContourItem[] lstAllContours6 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeObjLand, obj.zuVellenixlNumber);
                        if (lstAllContours6.Length == 0)
                        {
                            signChange = true;
                        
                        }
                    }
                    // With no new points, each point is written as a ChangeBorder that pairs its
                    // old and current positions.
                    if (!signChange)
                    {
                        if (obj.zuName == ALLZUName.SPORTSNAYAZONA)
                        {
                            geomContourItem[] lstAllContours6 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.typeObjLand, obj.zuVellenixlNumber);
                            // An empty list was already routed to the changed branch above, so
                            // inside this branch the list holds at least one contour.
                            if (lstAllContours6.Length != 0)
                            {
                                foreach (geomContourItem cn in lstAllContours6)
                                {
                                    // Each sports-zone contour gets its own element with its
                                    // record number, unlike the single element built for other
                                    // object kinds.
                                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                                    AddAttribute(Doc, Node, "NumberRecord", cn.cnNumberRecord);
                                    // Fetched per contour, as in the Dyrka branch, and used only
                                    // for pntUtPointId lookups.
                                    geomPointItem[] lstPointsOld = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                                    geomPointItem[] lstCurrPointsArr = cn.Points;
                                    int cPoint = 0;
                                    foreach (geomPointItem g in lstCurrPointsArr)
                                    {
                                        cPoint++;

                                        XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);

                                        // Each point falls into one of three cases. A point with
                                        // the isOld bit gets both OldOrdinate and NewOrdinate from
                                        // its own coordinates. Otherwise a linked source point
                                        // supplies the OldOrdinate. Otherwise only NewOrdinate is
                                        // written.
                                        if ((g.pntStatus & (geomPointStatus.isOld)) == geomPointStatus.isOld)
                                        {
                                            XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, OldOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, OldOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, OldOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, OldOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                            ChangeBorder.AppendChild(OldOrdinate);

                                            // Same values as the OldOrdinate above, since both
                                            // come from g.
                                            XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                                            AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");


                                            AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);
                                            ChangeBorder.AppendChild(NewOrdinate);
                                        }
                                        else
                                        {
                                            // For a point without the isOld bit, the OldOrdinate,
                                            // if any, comes from the source point whose Id equals
                                            // pntUtPointId. The last match wins, and no match
                                            // leaves only the NewOrdinate.
                                            if (g.pntUtPointId > 0)
                                            {
                                                geomPointItem oldPoint = null;
                                                foreach (geomPointItem po in lstPointsOld)
                                                    if (po.Id == g.pntUtPointId)
                                                        oldPoint = po;
                                                if (oldPoint != null)
                                                {
                                                    XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                                    if (changeXY)
                                                    {
                                                        AddAttribute(Doc, OldOrdinate, "X", oldPoint.pntY.ToString("0.00").Replace(',', '.'));
                                                        AddAttribute(Doc, OldOrdinate, "Y", oldPoint.pntX.ToString("0.00").Replace(',', '.'));
                                                    }
                                                    else
                                                    {
                                                        AddAttribute(Doc, OldOrdinate, "X", oldPoint.pntX.ToString("0.00").Replace(',', '.'));
                                                        AddAttribute(Doc, OldOrdinate, "Y", oldPoint.pntY.ToString("0.00").Replace(',', '.'));
                                                    }
                                                    AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                                    ChangeBorder.AppendChild(OldOrdinate);
                                                }
                                                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                }
                                                AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                                                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");
                                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);
                                                ChangeBorder.AppendChild(NewOrdinate);
                                            }
                                            else
                                            {
                                                // A point with no link to a source point carries
                                                // only its current position.
                                                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                }
                                                AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                                                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");
                                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);
                                                ChangeBorder.AppendChild(NewOrdinate);

                                            }
                                        }

                                        Node.AppendChild(ChangeBorder);
                                    }

                                    // Deleted points for this contour are gathered from old
                                    // contours with the same record number, so each sports-zone
                                    // element lists only its own removed points.
                                    geomPointItem[] lstPntsOld = null;

                                    geomContourItem[] lstOldContours6 = null;

                                    int cCountOld6 = 0;

                                    // Without an old object, lstPntsOld stays null and no deleted
                                    // points are written for this contour.
                                    if (oldZUobj != null)
                                    {
                                        lstOldContours6 = geomContourItem.GetContourList(oldZUobj.Id, geomContourTypeObject.typeObjLand, oldZUobj.zuVellenixlNumber);
                                        cCountOld6 = lstOldContours.Length;

                                        List<geomPointItem> lstPoints = new List<geomPointItem>();
                                        if (cCountOld6 > 0)
                                        {
                                            foreach (geomContourItem contour in lstOldContours)
                                            {
                                                // Record numbers are compared with ==, so matching
                                                // is exact and case-sensitive. Every old contour
                                                // sharing the number contributes its points.
                                                if (contour.cnNumberRecord == cn.cnNumberRecord)
                                                    lstPoints.AddRange(contour.Points);
                                            }

                                            lstPntsOld = lstPoints.ToArray();
                                        }


                                    }
                                    // Deleted points are appended after all current points, so
                                    // they close the element's ChangeBorder list.
                                    if (lstPntsOld != null)
                                    {
                                        foreach (geomPointItem g in lstPntsOld)
                                        {
                                            if (g.pntIsDel)
                                            {
                                                XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                                                AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);

                                                XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                                if (changeXY)
                                                {
                                                    AddAttribute(Doc, OldOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, OldOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                }
                                                else
                                                {
                                                    AddAttribute(Doc, OldOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                                    AddAttribute(Doc, OldOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                                }
                                                AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                                ChangeBorder.AppendChild(OldOrdinate);

                                                // Each deleted point forms its own ChangeBorder
                                                // containing only an OldOrdinate.
                                                Node.AppendChild(ChangeBorder);
                                            }
                                        }
                                    }

                                  
                                    Parent.AppendChild(Node);
                                }
                            
                        }
                        }
                        else
                        {
                            // Other object kinds get a single element covering every point of obj,
                            // taken from lst rather than from the contours.
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);

                            // As above, the source points serve only to resolve pntUtPointId.
                            geomPointItem[] lstPointsOld = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                            int cPoint = 0;
                            // Points are written in the order GetObjectPoints returns them, using
                            // the same three cases as the sports-zone branch.
                            foreach (geomPointItem g in lst)
                            {
                                cPoint++;

                                XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                                AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);

                                if ((g.pntStatus & (geomPointStatus.isOld)) == geomPointStatus.isOld)
                                {
                                    XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, OldOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, OldOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                    ChangeBorder.AppendChild(OldOrdinate);

                                    XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                    }
                                    AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                                    AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                                    AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");

                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);
                                    ChangeBorder.AppendChild(NewOrdinate);
                                }
                                else
                                {
                                    // A linked source point supplies the OldOrdinate. Without a
                                    // link or a match, only NewOrdinate follows.
                                    if (g.pntUtPointId > 0)
                                    {
                                        geomPointItem oldPoint = null;
                                        foreach (geomPointItem po in lstPointsOld)
                                            if (po.Id == g.pntUtPointId)
                                                oldPoint = po;
                                        if (oldPoint != null)
                                        {
                                            XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, OldOrdinate, "X", oldPoint.pntY.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, OldOrdinate, "Y", oldPoint.pntX.ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, OldOrdinate, "X", oldPoint.pntX.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, OldOrdinate, "Y", oldPoint.pntY.ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                            ChangeBorder.AppendChild(OldOrdinate);
                                        }
                                        XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                                        AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");
                                        AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);
                                        ChangeBorder.AppendChild(NewOrdinate);
                                    }
                                    else
                                    {
                                        XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, NewOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, NewOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, NewOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, NewOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, NewOrdinate, "NumGeopoint", g.pntNum);
                                        AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", g.pntError.ToString("0.00").Replace(',', '.'));
                                        AddAttribute(Doc, NewOrdinate, "PointPref", (g.OldNumView[0] == 'н') ? "н" : "");
                                        AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", g.pntKindText);
                                        ChangeBorder.AppendChild(NewOrdinate);

                                    }
                                }

                                Node.AppendChild(ChangeBorder);
                            }

                            // Every deleted old point, from all old contours, follows the current
                            // points. Nothing is added when there is no old object or it has no
                            // contours.
                            if (lstPointsOldAll != null)
                            {
                                foreach (geomPointItem g in lstPointsOldAll)
                                {
                                    if (g.pntIsDel)
                                    {
                                        XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                                        AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);

                                        XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", (g.pntY).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, OldOrdinate, "Y", (g.pntX).ToString("0.00").Replace(',', '.'));
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", (g.pntX).ToString("0.00").Replace(',', '.'));
                                            AddAttribute(Doc, OldOrdinate, "Y", (g.pntY).ToString("0.00").Replace(',', '.'));
                                        }
                                        AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                        ChangeBorder.AppendChild(OldOrdinate);

                                        Node.AppendChild(ChangeBorder);
                                    }
                                }
                            }
                            // eExistSubParcels6 receives Node as its parent after the border
                            // points and before Node is attached to Parent. The instance itself is
                            // not kept.
                            new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

                            Parent.AppendChild(Node);
                        }

                    }
                    else
                    {
                        // Changed case: each current contour is written whole. Old contours whose
                        // record number no longer exists get DeleteAllBorder elements.
                        int cN = 1;
                        foreach (geomContourItem cn in lstAllContours)
                        {
                            Node = Doc.CreateElement("SpecifyRelatedParcel");
                            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                            // NumberRecord is written only for multi-contour objects, so a single
                            // contour gets an element without it.
                            if (lstAllContours.Length > 1)
                            {
                                AddAttribute(Doc, Node, "NumberRecord", cn.cnNumberRecord);
                                cN++;

                            }

                            // eEntity_Spatial6 is given the AllBorder element, the contour,
                            // changeXY and obj. AllBorder is appended to Node after that call
                            // returns.
                            XmlNode AllBorder = Doc.CreateElement("AllBorder");
                            new eEntity_Spatial6(Doc, AllBorder, cn, CoordSys_GUID, changeXY, true, obj);
                            Node.AppendChild(AllBorder);
                            // Sub-parcels are written once, into the first contour's element.
                            if (cn == lstAllContours[0])
                                new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);

                            // One element per current contour, appended in contour order.
                            Parent.AppendChild(Node);
                        }
                        // Each old contour is checked against every current contour by record
                        // number. Only those with no match are treated as removed.
                        if (lstOldContours != null)
                        {
                            foreach (geomContourItem cn in lstOldContours)
                            {
                                bool signN = false;
                                foreach (geomContourItem cn1 in lstAllContours)
                                    if (cn1.cnNumberRecord == cn.cnNumberRecord)
                                        signN = true;
                                if (signN == false)
                                {
                                    // An old contour whose record number is "-" never produces a
                                    // DeleteAllBorder, even when it has no match.
                                    if (cn.cnNumberRecord != "-")
                                    {

                                        Node = Doc.CreateElement("SpecifyRelatedParcel");
                                        AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                                        // Within this branch cnNumberRecord is not "-", so the
                                        // right operand is true and NumberRecord is written on
                                        // every such element.
                                        if (lstOldContours.Length > 1 || cn.cnNumberRecord != "-")
                                        {
                                            AddAttribute(Doc, Node, "NumberRecord", cn.cnNumberRecord);
                                            cN++;

                                        }
                                        // DeleteAllBorder lists every point of the removed old
                                        // contour as a direct OldOrdinate child, with no
                                        // ChangeBorder wrapper and no NewOrdinate.
                                        XmlNode DeleteAllBorder = Doc.CreateElement("DeleteAllBorder");
                                        geomPointItem[] lstCurrPointsArr = cn.Points;
                                        foreach (geomPointItem g in lstCurrPointsArr)
                                        {
                                            XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                            if (changeXY)
                                            {
                                                AddAttribute(Doc, OldOrdinate, "X", g.pntY.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, OldOrdinate, "Y", g.pntX.ToString("0.00").Replace(',', '.'));
                                            }
                                            else
                                            {
                                                AddAttribute(Doc, OldOrdinate, "X", g.pntX.ToString("0.00").Replace(',', '.'));
                                                AddAttribute(Doc, OldOrdinate, "Y", g.pntY.ToString("0.00").Replace(',', '.'));
                                            }
                                            AddAttribute(Doc, OldOrdinate, "NumGeopoint", g.pntNum);
                                            DeleteAllBorder.AppendChild(OldOrdinate);
                                        }
                                        Node.AppendChild(DeleteAllBorder);
                                        // These elements follow all current-contour elements in
                                        // Parent, in old-contour order.
                                        Parent.AppendChild(Node);
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Invalid case: one element for the whole object, with all current contours
                    // handed to eContours6.
                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);

                   // eContours6 receives every current contour with Node as its parent, the labels
                   // "NewContour" and "Definition", and obj in both object positions. The instance
                   // is not kept.
                   new eContours6(Doc, Node, lstAllContours, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest);

                    // eExistSubParcels6 is given the same Node after eContours6, and Node is
                    // attached to Parent last.
                    new eExistSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
                    Parent.AppendChild(Node);
                }
            }

        }
    }
}
