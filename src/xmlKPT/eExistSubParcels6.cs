/*
 * Builds an ExistSubParcels XML element from the object's parts whose record number also occurs
 * among the parts of the parcel looked up by zuVellenixlNumber. For each matching part it writes a
 * NumberRecord attribute, then geometry. A full part gets spatial data for the whole object, a
 * part with several contours gets contours, and any other part gets single-part spatial data if it
 * has more than two points. Otherwise the part is dropped.
 */
#region

using System;
using System.Xml;
using kiCommonType;
using aldeLia;

#endregion

namespace xmlKPT
{
    public class eExistSubParcels6 : BaseXML6
    {
        public eExistSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID,
            bool changeXY, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExistSubParcels");

            var parts = obj.GetPartList();
            // If this lookup returns null, partsZu stays empty, so no part matches and nothing is
            // appended to Parent.
            var zu = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            var partsZu = new ALLObjPartInfoItem[0];
            if (zu != null)
                partsZu = zu.GetPartList();
            var bAdd = false;
            foreach (var p in parts)
            {
                var bRec = false;
                foreach (var pZU in partsZu)
                {
                    if (pZU.partNumberRecord == p.partNumberRecord) bRec = true;
                }
                if (bRec)
                {
                    var xmlPart = Doc.CreateElement("ExistSubParcel");
                    bAdd = true;

                    var recNumber = p.partNumberRecord;
                    // A record number of "-" is replaced by the part's object id, or by "1" when
                    // that id equals Int32.MinValue.
                    if (p.partNumberRecord == "-")
                    {
                        if (p.partObjectId != Int32.MinValue)
                            recNumber = p.partObjectId.ToString();
                        else
                            recNumber = "1";
                    }

                    AddAttribute(Doc, xmlPart, "NumberRecord", recNumber, false);

                    var parentLst = geomContourItem.GetContourList(p.Id, geomContourTypeObject.ObjPart,
                        p.partNumberRecord);

                    // The same parcel is looked up again. If several of its parts share this
                    // record number, the last match's contours are kept, and ContourZUList stays
                    // null when none match.
                    var parentZU = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    geomContourItem[] ContourZUList = null;
                    if (parentZU != null)
                    {
                        var pZu = parentZU.GetPartList();
                        foreach (var pU in pZu)
                        {
                            if (pU.partNumberRecord == p.partNumberRecord)
                            {
                                ContourZUList = geomContourItem.GetContourList(pU.Id, geomContourTypeObject.ObjPart,
                                    pU.partNumberRecord);
                            }
                        }
                    }

                    var bAddNew = true;
                    if (p.partIsFull)
                    {
                        new eEntity_Spatial6(Doc, xmlPart, p.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                    {
                        if (parentLst.Length > 1)
                        {
                            new eContours6(Doc, xmlPart, parentLst, ContourZUList, GUID, changeXY, true, null);
                        }
                        else
                        {
                            //проверим количество точек
                            var arrpn = geomPointItem.GetObjectPartPoints(p.Id, true);
                            if (arrpn.Length > 2)
                            {
                                new eEntity_Spatial6(Doc, xmlPart, null, p, GUID, changeXY, false, false, false);
                            }
                            else
                            {
                                // With two or fewer points the part gets no geometry and its
                                // element is never appended.
                                bAddNew = false;
                            }
                        }
                    }
                    if (bAddNew)
                        Node.AppendChild(xmlPart);
                }
            }
            // bAdd is set on any record match, so Node can be appended with no children when every
            // match was dropped.
            if (bAdd)
                Parent.AppendChild(Node);
        }
    }
}
