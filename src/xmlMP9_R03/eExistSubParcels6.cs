/*
 * Writes to Parent an ExistSubParcels element for the parts of obj whose record numbers also
 * appear on the object found through obj's vellenixl number. Each matching part gets an
 * ExistSubParcel child with a NumberRecord attribute and geometry written by eEntity_Spatial6 or
 * eContours6. For multi-contour parts, the contours of the matching old part are passed alongside
 * the new ones.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;
using xmlMP;

namespace xmlMP9_R03
{
    public class eExistSubParcels6 : BaseXML9
    {
         /// <summary>
         /// Builds an ExistSubParcels element and attaches it to Parent only if at least one part
         /// matches a part of the plot found by the same vellenixl number.
         /// </summary>
         public eExistSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExistSubParcels");
            
            ALLObjPartInfoItem[] subParts = obj.GetPartList();

            ALLObjectInfoItem objOld = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // With no old object the array stays empty, so no part matches and Node is never
            // attached.
            ALLObjPartInfoItem[] subPartsOld = new ALLObjPartInfoItem[] {};
            if (objOld != null) 
                subPartsOld = objOld.GetPartList();

            bool existParts = false;
            foreach (ALLObjPartInfoItem part in subParts)
            {
                bool existOld = false;
                foreach (ALLObjPartInfoItem oldPart in subPartsOld)
                { if (oldPart.partNumberRecord == part.partNumberRecord) existOld = true; }
                if (existOld)
                {
                    XmlNode NodeSubParcel = Doc.CreateElement("ExistSubParcel");
                    existParts = true;

                    string notNumberRecord = part.partNumberRecord;
                    // A record of "-" is replaced by the part's object id, or by "1" when the id
                    // is int.MinValue; for example, id 7 gives NumberRecord "7".
                    if(part.partNumberRecord == "-"){
                        if(part.partObjectId != int.MinValue) notNumberRecord = part.partObjectId.ToString();
                        else notNumberRecord = "1";
                    }

                    AddAttribute(Doc, NodeSubParcel, "NumberRecord", notNumberRecord, false);

                    // Contours are looked up with the original record number, not the substituted
                    // attribute value.
                    geomContourItem[] geoPart = geomContourItem.GetContourList(part.Id, geomContourTypeObject.ALLObjectPart, part.partNumberRecord);
                    // Repeats the lookup from the top; if several old parts share the record
                    // number, the last one's contours are kept.
                    ALLObjectInfoItem obj2 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                    geomContourItem[] geoPartOld = null;

                    if (obj2 != null)
                    {
                        ALLObjPartInfoItem[] partsOld = obj2.GetPartList();
                        foreach (ALLObjPartInfoItem pi in partsOld)
                        {
                            if (pi.partNumberRecord == part.partNumberRecord)
                            {
                                geoPartOld = geomContourItem.GetContourList(pi.Id, geomContourTypeObject.ALLObjectPart, pi.partNumberRecord);
                            }
                        }
                    }

                    bool isNodeExist = true;
                    
                    // Full parts take geometry from part.Object; other parts use contours when
                    // there is more than one, and otherwise raw points.
                    if (part.partIsFull)
                    {
                        new eEntity_Spatial6(Doc, NodeSubParcel, part.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                    {
                        if (geoPart.Length > 1)
                            new eContours6(Doc, NodeSubParcel, geoPart, geoPartOld, GUID, changeXY, true, null, part.Object,true);
                        else
                        {
                            geomPointItem[] partPoints = geomPointItem.GetObjectPartPoints(part.Id, true);

                            // With two or fewer points the sub-parcel element is built but never
                            // appended.
                            if (partPoints.Length > 2)
                            {
                                new eEntity_Spatial6(Doc, NodeSubParcel, null, part, GUID, changeXY, false, false, false);
                            }
                            else
                            {
                                isNodeExist = false;
                            }
                        }
                    }

                    if (isNodeExist) Node.AppendChild(NodeSubParcel);
                }
            }

            if (existParts) 
                Parent.AppendChild(Node);

        }
    }
}
