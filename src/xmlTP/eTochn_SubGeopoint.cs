/*
 * Does for part contours what eTochn_Geopoint does for whole objects. For every part of every
 * object, it emits one Element per point with a non-empty formula, under a container named after
 * the file type. Each element also carries NumberRecordDefinition, the part's record number, which
 * is the same value eExtSubConstruction writes as Definition or NumberRecord for that part. The
 * container is attached to Parent only when at least one element was written, as reported through
 * ok.
 */
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP
{
    public class eTochn_SubGeopoint: BaseXML
    {
        public eTochn_SubGeopoint(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem[] objs, 
          string  GUID, bool changeXY,out bool ok,kiCommonType.ALLFileType ftype)
        {

            Doc = doc;
            if (ftype == ALLFileType.Building)
                Node = Doc.CreateElement("TochnGeopointsSubBuilding");
            if (ftype == ALLFileType.Construction)
                Node = Doc.CreateElement("TochnGeopointsSubConstruction");
            if (ftype == ALLFileType.Uncompleted)
                Node = Doc.CreateElement("TochnGeopointsSubUncompleted");


            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem  obj in objs)
            {
                kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem partitem in parts)
                {
                    // Contours are fetched per part, so the Number attribute depends on how many
                    // contours that single part has, not the whole object.
                    kiCommonType.geomContourItem[] contours = kiCommonType.geomContourItem.GetContourList(partitem.Id, kiCommonType.geomContourTypeObject.Part, partitem.oksNumberRecord);
                    System.Collections.Generic.List<aldeLia.geomPointItem> lstPoints = new System.Collections.Generic.List<geomPointItem>();
                    int i = 0;
                    foreach (kiCommonType.geomContourItem contour in contours)
                    {
                        i = i + 1;
                        lstPoints.Clear();
                        foreach (aldeLia.geomPointItem item in contour.Points)
                            lstPoints.Add(item);

                        foreach (aldeLia.geomPointItem point in lstPoints)
                        {
                            XmlNode ePointElement = Doc.CreateElement("Element");

                            if (contours.Length > 1)
                                awrXmlBase.AddAttribute(Doc, ePointElement, "Number", contour.cnNumberView(contours.Length));

                            awrXmlBase.AddAttribute(Doc, ePointElement, "NumGeopoint", point.pntNum);
                            // Points from all parts share one container, so this record number is
                            // the only attribute here that tells which part a point belongs to.
                            awrXmlBase.AddAttribute(Doc,ePointElement,"NumberRecordDefinition", partitem.oksNumberRecord);
                            
                            XmlNode eFormula = Doc.CreateElement("Formula");
                            eFormula.InnerText = point.pntFormula;
                            ePointElement.AppendChild(eFormula);

                            // As for objects, elements without a formula are dropped, and ok turns
                            // true on the first one that is kept.
                            if (point.pntFormula != string.Empty)
                            {
                                Node.AppendChild(ePointElement);
                                ok = true;
                            }
                        }
                    }
                }
            }

            // The container is attached only after all parts of all objects have been visited.
            if (ok)
                Parent.AppendChild(Node);
        }

    }
}
