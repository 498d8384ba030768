/*
 * Builds an ExistSubParcels element for obj, listing the parts whose partNumberRecord also belongs
 * to a part of the object that GetObjectByCadNum returns for obj's vellenixl number. Each matched
 * part becomes an ExistSubParcel with a NumberRecord attribute and one geometry element. That
 * geometry comes from eEntity_Spatial8 or eContours8, which are given the ExistSubParcel as their
 * parent. The ExistSubParcels node is attached to Parent only if at least one part matched.
 */
using System;
using System.Xml;

using xmlType;
using xmlMP;

using kiCommonType;
using aldeLia;
using alvaVel;
using System.Windows.Forms;

namespace xmlMP8
{
    /// <summary>
    /// Writes ExistSubParcels for parts of obj whose partNumberRecord also appears on the stored
    /// object with the same vellenixl number.
    /// </summary>
    public class eExistSubParcels8 : BaseXML8
    {
        public eExistSubParcels8(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExistSubParcels");

            ALLObjPartInfoItem[] arrp = obj.GetPartList();
            ALLObjectInfoItem objOld = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // Defaults to an empty array so that, with no stored object, the inner loop finds
            // nothing and no part is written.
            ALLObjPartInfoItem[] prts2_old = new ALLObjPartInfoItem[0];
            if (objOld != null) prts2_old = objOld.GetPartList();

            // Set as soon as a part matches, before its geometry is checked, so Node is attached
            // even if every matched part is later dropped for lacking geometry.
            bool append = false;

            foreach (ALLObjPartInfoItem prt in arrp)
            {
                bool exists = false;
                // Matching is plain string equality on partNumberRecord, and the scan does not
                // stop at the first hit, so duplicates in the stored list only set the flag again.
                foreach (ALLObjPartInfoItem p2 in prts2_old)
                    if (p2.partNumberRecord == prt.partNumberRecord) exists = true;

                if (exists)
                {
                    XmlNode ExistSubParcel = Doc.CreateElement("ExistSubParcel");
                    append = true;
                    string nr = prt.partNumberRecord;
                    // A "-" record number is replaced by partObjectId when that is set
                    // (Int32.MinValue marks it unset), otherwise by "1"; for example, partObjectId
                    // 7 gives NumberRecord "7".
                    if (prt.partNumberRecord == "-")
                    {
                        if (prt.partObjectId != Int32.MinValue)
                            nr = prt.partObjectId.ToString();
                        else
                            nr = "1";
                    }
                    AddAttribute(Doc, ExistSubParcel, "NumberRecord", nr, false);

                    // The lookup uses the part's original partNumberRecord, not the replacement
                    // value nr written above.
                    geomContourItem[] arrcOld = geomContourItem.GetContourList(prt.Id, geomContourTypeObject.ALLObjectPartContour, prt.partNumberRecord);

                    // arrcNew ends up as the contours of the last stored part with the same record
                    // number; it stays null when no object is found or no part matches.
                    ALLObjectInfoItem obj_ch = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    geomContourItem[] arrcNew = null;
                    if (obj_ch != null)
                    {
                        ALLObjPartInfoItem[] prts_new = obj_ch.GetPartList();
                        foreach (ALLObjPartInfoItem prt2 in prts_new)
                            if (prt2.partNumberRecord == prt.partNumberRecord)
                            {
                                arrcNew = geomContourItem.GetContourList(prt2.Id, geomContourTypeObject.ALLObjectPartContour, prt2.partNumberRecord);
                            }
                    }

                    bool appEntity = true;

                    // Geometry is chosen in this order: a full part writes the whole object's
                    // spatial entity, more than one contour goes to eContours8, and otherwise the
                    // part's own points are used.
                    if (prt.partIsFull)
                    {
                        new eEntity_Spatial8(Doc, ExistSubParcel, prt.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                        if (arrcOld.Length > 1)
                            new eContours8(Doc, ExistSubParcel, arrcOld, arrcNew, GUID, changeXY, true, null);
                        else
                        {
                            geomPointItem[] pp = geomPointItem.GetObjectPartPoints(prt.Id, true);
                            // An outline needs more than two points; with two or fewer, appEntity
                            // is cleared and this ExistSubParcel is left out.
                            if (pp.Length > 2)
                            {
                                new eEntity_Spatial8(Doc, ExistSubParcel, null, prt, GUID, changeXY, false, false, false);
                            }
                            else
                            {
                                appEntity = false;
                            }
                        }

                    if (appEntity)
                        Node.AppendChild(ExistSubParcel);
                }

            }

            if (append)
                Parent.AppendChild(Node);
        }
    }
}
