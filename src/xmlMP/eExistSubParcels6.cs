/*
 * Builds an "ExistSubParcels" XML element that lists the parts of an object whose record number
 * also appears among the parts of the object looked up by cadastral number in the same file
 * parent. For each match it creates an "ExistSubParcel" child with a NumberRecord attribute and
 * passes that child to eEntity_Spatial6 or eContours6 to write geometry. The container is attached
 * to Parent as soon as any part matches, even if none of its children end up appended.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using kiCommonType;

namespace xmlMP
{
    #region class eExistSubParcels
    /// <summary>
    /// Существующие части
    /// </summary>
    public class eExistSubParcels6 : BaseXML6
    {
        public eExistSubParcels6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExistSubParcels");

            kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
            //надо найти такие же части в родителе
            kiCommonType.ALLObjectInfoItem parent = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // An empty default makes the inner loop run zero times when no parent is found, so no
            // part matches and nothing is attached.
            kiCommonType.ALLObjPartInfoItem[] parentParts = new kiCommonType.ALLObjPartInfoItem[] { };
            if (parent != null)
                parentParts = parent.GetPartList();

            bool objCreate = false;
            foreach (kiCommonType.ALLObjPartInfoItem part in parts) //по частям изменяемого
            {
                //Есть ли такая же в справочной
                bool exist = false;
                foreach (kiCommonType.ALLObjPartInfoItem parentPart in parentParts) //по частям родителя
                {
                    // Matching compares only the record number strings, and the loop does not stop
                    // at the first hit.
                    if (parentPart.partNumberRecord == part.partNumberRecord)
                        exist = true;
                }
                if (exist == true)
                {
                    XmlNode pNode = Doc.CreateElement("ExistSubParcel");
                    objCreate = true;
                    string zpNum = part.partNumberRecord;
                    // A "-" record is replaced by the part's object id when one is set, since
                    // int.MinValue means unset. For example, id 57 gives "57"; otherwise the value
                    // is "1".
                    if (part.partNumberRecord == "-")
                        if (part.partObjectId != (long)int.MinValue)
                            zpNum = part.partObjectId.ToString();
                        else
                            zpNum = "1";
                    AddAttribute(Doc, pNode, "NumberRecord", zpNum, false);

                    geomContourItem[] cont = geomContourItem.GetContourList(part.Id, geomContourTypeObject.obj_part, part.partNumberRecord);
                    //надо в родителе найти такого же
                    kiCommonType.ALLObjectInfoItem parentObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

                    // This stays null when no parent part has the same number. If several parent
                    // parts share the number, the last one's contours are used.
                    geomContourItem[] contSpr = null;
                    if (parentObj != null)
                    {
                        kiCommonType.ALLObjPartInfoItem[] prnParts = parentObj.GetPartList();
                        foreach (kiCommonType.ALLObjPartInfoItem prtC in prnParts)
                        {
                            if (prtC.partNumberRecord == part.partNumberRecord)
                            {
                                contSpr = geomContourItem.GetContourList(prtC.Id, geomContourTypeObject.obj_part, prtC.partNumberRecord);
                            }
                        }

                    }

                    bool ok = true;
                    // A whole part takes its geometry from the part's object rather than from the
                    // part's own points.
                    if (part.partIsFull == true) //вся часть
                    {
                        new eEntity_Spatial6(Doc, pNode, part.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                    {
                        if (cont.Length > 1) //несколько кусков
                        {
                            // Several contours are written together with the matching parent
                            // contours, which serve as reference.
                            new eContours6(Doc, pNode, cont, contSpr, GUID, changeXY, true, null, part.Object, true);
                        }
                        else
                        {
                            aldeLia.geomPointItem[] pt = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
                            // A single contour needs at least three points to form an area. With
                            // fewer, ok is cleared and this child is dropped.
                            if (pt.Length > 2)
                            {
                                new eEntity_Spatial6(Doc, pNode, null, part, GUID, changeXY, false, false, false);
                            }
                            else
                            {
                                ok = false;
                            }
                        }
                    }
                    if (ok == true)
                        Node.AppendChild(pNode);
                }
            }
            if (objCreate == true) //появится хоть один
                Parent.AppendChild(Node);

        }
    }
    #endregion
}
