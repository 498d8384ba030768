/*
 * Writes an ExistSubParcels element into Parent, holding an ExistSubParcel child for each part of
 * obj whose record number also belongs to a part of the object found by obj.zuVellenixlNumber.
 * Each child gets a NumberRecord attribute and geometry: the whole object's spatial data, the
 * part's contours, or its points, depending on the part. Spatial writing goes to eEntity_Spatial6
 * and eContours6. These write into the child node they are handed, so ordering here only decides
 * which child is attached.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKPT2
{
    /// <summary>
    /// Writes the ExistSubParcels element for obj, listing only those parts whose record number
    /// also appears among the parts of the object found by obj.zuVellenixlNumber.
    /// </summary>
    public class eExistSubParcels6 : BaseXML6
    {
        public eExistSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            // Node is built here but attached to Parent only at the end, after at least one part
            // has matched.
            Node = Doc.CreateElement("ExistSubParcels");
            ALLObjPartInfoItem[] pinzu = obj.GetPartList();
            ALLObjectInfoItem zuObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            // pnzu starts empty, so when no object is found the inner loop never matches and
            // nothing is written.
            ALLObjPartInfoItem[] pnzu = new ALLObjPartInfoItem[] { };
            if (zuObj != null) pnzu = zuObj.GetPartList();
            bool isSubParc = false;
            foreach (ALLObjPartInfoItem part in pinzu) // перебираем все частицы зу
            {
                bool addItem = false;
                // The loop does not stop at the first match. addItem just records whether any part
                // with the same partNumberRecord exists.
                foreach (ALLObjPartInfoItem zuPart in pnzu)
                {
                    if (zuPart.partNumberRecord == part.partNumberRecord)
                        addItem = true;
                }
                if (addItem)
                {
                    XmlNode spnode = Doc.CreateElement("ExistSubParcel");
                    // This flag is set before geometry is checked, so the outer element is
                    // attached even when this child is later dropped.
                    isSubParc = true;
                    string sprecordNumber = part.partNumberRecord;
                    // For example, a record "-" with partObjectId 5 gives "5". When partObjectId
                    // is int.MinValue, it gives "1".
                    if (part.partNumberRecord == "-")
                        if (part.partObjectId != int.MinValue)
                            sprecordNumber = part.partObjectId.ToString();
                        else
                            sprecordNumber = "1";
                    AddAttribute(Doc, spnode, "NumberRecord", sprecordNumber);
                    geomContourItem[] cntr = geomContourItem.GetContourList(part.Id, geomContourTypeObject.ObjectPart, part.partNumberRecord);
                    ALLObjectInfoItem povObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); // обьект ПОВ в котором идет сравнение частей СПЗУ
                    // Stays null when the object or a matching part is missing. When several parts
                    // match, the last one's contours win.
                    geomContourItem[] povContur = null;
                    if (povObject != null) // если обьект ПОВ найден в файле
                    {
                        ALLObjPartInfoItem[] povParts = povObject.GetPartList();
                        foreach (ALLObjPartInfoItem povPart in povParts)
                        {
                            if (povPart.partNumberRecord == part.partNumberRecord) // если контур ПОВ совпадает с контуром текущего обьекта
                            {
                                povContur = geomContourItem.GetContourList(povPart.Id, geomContourTypeObject.ObjectPart, povPart.partNumberRecord); // контуры ПОВ
                            }
                        }
                    }
                    bool addPart = true;
                    if (part.partIsFull) // контур не отличается
                    {
                        // Full parts take their geometry from part.Object, not from their own
                        // contours.
                        eEntity_Spatial6 entSp = new eEntity_Spatial6(Doc, spnode, part.Object, null, GUID, changeXY, false, false, false);
                    }
                    else
                    {
                        if (cntr.Length > 1)
                        {
                            // Several contours are written together, with the matching object's
                            // contours passed alongside.
                            new eContours6(Doc, spnode, cntr, povContur, GUID, changeXY, true, part.Object);
                        }
                        else
                        {
                            geomPointItem[] points = geomPointItem.GetObjectPartPoints(part.Id, true);
                            // A single-contour part with fewer than three points gets no geometry,
                            // and its child is discarded.
                            if (points.Length > 2)
                            {
                                eEntity_Spatial6 entSp = new eEntity_Spatial6(Doc, spnode, null, part, GUID, changeXY, false, false, false);
                            }
                            else
                                addPart = false;
                        }
                    }
                    if (addPart) Node.AppendChild(spnode);
                }
            }
            if (isSubParc) Parent.AppendChild(Node);
        }
    }
}
