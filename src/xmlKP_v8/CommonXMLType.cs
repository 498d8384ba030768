/*
 * Builds parts of an XmlDocument: contour geometry with old and new point coordinates, and
 * border-plan lists of attached files that are copied into a destination folder.
 * eBoundContoursLocationChangeV1 compares an object's contours with those of the object that
 * GetObjectByCadNum finds, and sets a change, new or delete flag on each contour. It then passes
 * each of the object's own contours to AddChgContour and appends the result to the caller's parent
 * node. The border-plan classes build Node and fill it with one attachment element per existing
 * file. Every element is created through Doc from BaseXML, so each constructor assigns Doc before
 * it creates any element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKP_v8
{
    /// <summary>
    /// Writes one contours element whose points carry both old and new coordinates.
    /// </summary>
    public class eBoundContoursLocationChangeV1 : BaseXML
    {
        /// <summary>
        /// Returns "-" for null or empty input and otherwise returns the input unchanged, e.g. ""
        /// gives "-" and "12" gives "12".
        /// </summary>
        public string PB(string value)
        {
            if (value == null)
                return "-";
            else if (value == string.Empty)
                return "-";

            return value;
        }

        /// <summary>
        /// Appends number_pp, definition and entity_spatial under parent in that order, so the call
        /// order fixes the element order. Doc must already be set.
        /// </summary>
        public void AddChgContour(XmlNode parent, int _ncontour, geomContourItem contour, bool changeXY)
        {
            XmlNode cn;

            cn = Doc.CreateElement("EnSpa1","number_pp", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            cn.InnerText = _ncontour.ToString();
            parent.AppendChild(cn);

            cn = Doc.CreateElement("EnSpa1", "definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            cn.InnerText = contour.cnNumberRecord.ToString();
            parent.AppendChild(cn);

            XmlNode ent = Doc.CreateElement("EnSpa1", "entity_spatial", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

            cn = Doc.CreateElement("EnSpa1", "sk_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            cn.InnerText = contour.cnNumZone.ToString();
            ent.AppendChild(cn);

            XmlNode spelems = Doc.CreateElement("EnSpa1", "spatials_elements", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

            // Counts points inside the current spatial_element and starts again at 1 each time a
            // ring is closed below.
            int numpoint = 1;

            XmlNode spelem = Doc.CreateElement("EnSpa1","spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

            XmlNode typeunit = Doc.CreateElement("EnSpa1", "type_unit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            // Code "01" is the default and "02" is used when the contour is cvPlus; rings started
            // later in the loop are always "01".
            typeunit.InnerText = "01";
            if (contour.cnVidContour == geomContourVid.cvPlus)
                typeunit.InnerText = "02";
            spelem.AppendChild(typeunit);

            XmlNode ordinates = Doc.CreateElement("EnSpa1", "ordinates", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            foreach (geomPointItem point in contour.Points)
            {
                XmlNode ordinate = Doc.CreateElement("EnSpa1", "ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                // Writes old_ordinate only when the first element of pntNumView is not 1085 or
                // pntUtPointId is positive; otherwise the ordinate holds only new_ordinate.
                if (point.pntNumView[0] != 1085 || point.pntUtPointId > 0)
                {
                    //Old Ordinate
                    XmlNode oldOrd = Doc.CreateElement("EnSpa1", "old_ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                    XmlNode x = Doc.CreateElement("EnSpa1", "x", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    XmlNode y = Doc.CreateElement("EnSpa1", "y", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                    // With changeXY set, the X value goes into the y element and Y into x.
                    if (changeXY)
                    {
                        // ToString follows the current culture, so a comma decimal separator is
                        // swapped for a dot, e.g. 12,5 becomes 12.5.
                        x.InnerText = point.OldY.ToString().Replace(',', '.');
                        y.InnerText = point.OldX.ToString().Replace(',', '.');
                    }
                    else
                    {
                        x.InnerText = point.OldX.ToString().Replace(',', '.');
                        y.InnerText = point.OldY.ToString().Replace(',', '.');
                    }

                    oldOrd.AppendChild(x);
                    oldOrd.AppendChild(y);

                    XmlNode ordNmb = Doc.CreateElement("EnSpa1", "ord_nmb", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    ordNmb.InnerText = numpoint.ToString();
                    oldOrd.AppendChild(ordNmb);

                    XmlNode numGeoPoint = Doc.CreateElement("EnSpa1", "num_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    numGeoPoint.InnerText = point.OldNum;
                    oldOrd.AppendChild(numGeoPoint);

                    XmlNode deltaGeoPointOld = Doc.CreateElement("EnSpa1", "delta_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    // The error is written with exactly two decimals, e.g. 0.1 becomes "0.10".
                    deltaGeoPointOld.InnerText = point.OldError.ToString("0.00").Replace(',', '.');
                    oldOrd.AppendChild(deltaGeoPointOld);

                    ordinate.AppendChild(oldOrd);
                }

                //New Ordinate
                XmlNode newOrd = Doc.CreateElement("EnSpa1", "new_ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                XmlNode xnew = Doc.CreateElement("EnSpa1", "x", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                XmlNode ynew = Doc.CreateElement("EnSpa1", "y", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                if (changeXY)
                {
                    xnew.InnerText = point.pntY.ToString().Replace(',', '.');
                    ynew.InnerText = point.pntX.ToString().Replace(',', '.');
                }
                else
                {
                    xnew.InnerText = point.pntX.ToString().Replace(',', '.');
                    ynew.InnerText = point.pntY.ToString().Replace(',', '.');
                }

                newOrd.AppendChild(xnew);
                newOrd.AppendChild(ynew);
                    
                XmlNode ordNmb2 = Doc.CreateElement("EnSpa1", "ord_nmb", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                ordNmb2.InnerText = numpoint.ToString();
                newOrd.AppendChild(ordNmb2);

                XmlNode numGeoPoint2 = Doc.CreateElement("EnSpa1", "num_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                numGeoPoint2.InnerText = point.pntNum;
                newOrd.AppendChild(numGeoPoint2);

                XmlNode geoPointZacrep = Doc.CreateElement("EnSpa1", "geopoint_zacrep", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                geoPointZacrep.InnerText = point.pntKindText;
                newOrd.AppendChild(geoPointZacrep);

                XmlNode geoPointOpred = Doc.CreateElement("EnSpa1", "geopoint_opred", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                geoPointOpred.InnerText = point.pntMethod;
                newOrd.AppendChild(geoPointOpred);

                XmlNode deltaGeoPoint = Doc.CreateElement("EnSpa1", "delta_geopoint", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                deltaGeoPoint.InnerText = point.pntError.ToString("0.00").Replace(',', '.');
                newOrd.AppendChild(deltaGeoPoint);

                ordinate.AppendChild(newOrd);

                // Incremented only after both ord_nmb elements are written, so the old and new
                // ordinate of one point share a number.
                numpoint++;

                ordinates.AppendChild(ordinate);

                // In a cvSimple contour, a point flagged IsSingle closes the current ring. A clone
                // of the first ordinate is appended, and the ring is attached to a new
                // spatial_element. Example: points A, B and C, with C flagged, give ordinates A,
                // B, C, A, numbered 1, 2, 3, 1, because the clone keeps its ord_nmb.
                if (((point.pntStatus & geomPointStatus.IsSingle) == geomPointStatus.IsSingle) && (contour.cnVidContour == geomContourVid.cvSimple))
                {
                    // Clones the first child of the current ordinates element, which is the first
                    // point of this ring.
                    XmlNode ordinateclone = ordinates.FirstChild.Clone();

                    ordinates.AppendChild(ordinateclone);

                    spelem.AppendChild(ordinates);

                    spelems.AppendChild(spelem);

                    numpoint = 1;

                    // Starts a fresh spatial_element and ordinates element for the points that
                    // follow.
                    spelem = Doc.CreateElement("EnSpa1", "spatial_element", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");

                    typeunit = Doc.CreateElement("EnSpa1", "type_unit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                    typeunit.InnerText = "01";
                    spelem.AppendChild(typeunit);

                    ordinates = Doc.CreateElement("EnSpa1", "ordinates", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                }
            }

            // A cvPlus contour never enters the ring branch above, so all of its points sit in one
            // ordinates element, which is attached here. For cvSimple, only the rings closed
            // inside the loop are written.
            if (contour.cnVidContour == geomContourVid.cvPlus)
            {
                spelem.AppendChild(ordinates);

                spelems.AppendChild(spelem);
            }

            // entity_spatial is attached after definition, which keeps sk_code and
            // spatials_elements below the contour number.
            ent.AppendChild(spelems);

            parent.AppendChild(ent);
        }

        /// <summary>
        /// Loads the object's contours and those of the object found by the same vellenixl number.
        /// Contours are matched by cnNumberRecord, and each is flagged as changed, new or deleted.
        /// Only the object's own contours are written.
        /// </summary>
        public eBoundContoursLocationChangeV1(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            List<geomContourItem> cnList1 = new List<geomContourItem>();
            // Loads the object's own contours, keyed by its Id and zuVellenixlNumber.
            cnList1.AddRange(kiCommonType.geomContourItem.GetContourList(obj.Id, geomContourTypeObject.toSpatialData, obj.zuVellenixlNumber));

            List<geomContourItem> cnList2 = new List<geomContourItem>();

            // Looks up the object whose cadastral number equals this object's zuVellenixlNumber.
            // If none is found, cnList2 stays empty and every own contour gets isNewContour.
            ALLObjectInfoItem oParent = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            if (oParent != null)
            {
                cnList2.AddRange(kiCommonType.geomContourItem.GetContourList(oParent.Id, geomContourTypeObject.toSpatialData, oParent.zuVellenixlNumber));
            }

            foreach (geomContourItem cnt in cnList1)
            {
                // Find returns the first contour with the same cnNumberRecord, so duplicate record
                // numbers all match that first contour.
                geomContourItem cnt2 = cnList2.Find(x => x.cnNumberRecord == cnt.cnNumberRecord);

                if (cnt2 != null)
                    cnt.isChgContour = true;
                else
                    cnt.isNewContour = true;
            }

            foreach (geomContourItem cnt in cnList2)
            {
                // The reverse pass flags contours that exist only in the other object's list.
                geomContourItem cnt1 = cnList1.Find(x => x.cnNumberRecord == cnt.cnNumberRecord);

                if (cnt1 == null)
                    cnt.isDltContour = true;
            }

            // Doc is assigned here, before the loop below, because AddChgContour creates every
            // element through Doc.
            Doc = doc;

            //Contours

            XmlNode contours = Doc.CreateElement("EnSpa1","contours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
            // Incremented before use, so the first contour gets number_pp 1.
            int ncontour = 0;

            foreach (geomContourItem cnt in cnList1)
            {
                ncontour++;

                XmlNode contour = Doc.CreateElement("EnSpa1","contour", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1");
                AddChgContour(contour, ncontour, cnt, changeXY);
                contours.AppendChild(contour);
            }

            // Only cnList1 is written, so isDltContour flags have no effect on the output here.
            parent.AppendChild(contours);
        }
    }

    /// <summary>
    /// Lists existing files as attachment_pdf entries and copies each one into dest under a
    /// generated name.
    /// </summary>
    public class eBorderPlan : BaseXML
    {
        public eBorderPlan(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;

            // Node is created but not attached to any parent in this constructor.
            Node = Doc.CreateElement("iMAP1","border_plan", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // Advances only for files that exist, so the generated names stay consecutive even
            // when some links are skipped.
            int countpdf = 1;
            
            foreach (string link in links)
            {
                // Empty strings are skipped. A null link passes this test, but File.Exists returns
                // false for null, so it is skipped as well.
                if (link != string.Empty)
                {
                    if (File.Exists(link))
                    {
                        XmlNode attachpdf = Doc.CreateElement("iMAP1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

                        // The file name is the text after the last backslash, and the extension is
                        // the text after its last dot. Example: C:\docs\plan.v1.pdf gives
                        // plan.v1.pdf, then pdf, then pfileDiagram1.pdf. A name with no dot keeps
                        // the whole name as its extension.
                        String[] fname = link.Split('\\');
                        String[] fext = fname[fname.Length - 1].Split('.');
                        
                        string pdfDiagram = "pfileDiagram" + countpdf.ToString() + "." + fext[fext.Length-1];
                        
                        // Overwrites any file of the same name already in dest.
                        File.Copy(link, dest + "\\" + pdfDiagram, true);

                        XmlNode kind = Doc.CreateElement("DocAtt1","kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        // Every attachment gets kind "01".
                        kind.InnerText = "01";
                        attachpdf.AppendChild(kind);

                        XmlNode textpdf = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        // The name written is a relative path under Requests_GZK_Zone, not the
                        // dest path that the file was copied to.
                        textpdf.InnerText = @"Requests_GZK_Zone\" + pdfDiagram;
                        attachpdf.AppendChild(textpdf);

                        Node.AppendChild(attachpdf);

                        countpdf++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Differs from eBorderPlan only in the namespace URI of the border_plan and attachment_pdf
    /// elements.
    /// </summary>
    public class eBorderPlanV2 : BaseXML
    {
        public eBorderPlanV2(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;

            // Node is created but not attached to any parent in this constructor.
            Node = Doc.CreateElement("iMAP1","border_plan", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            int countpdf = 1;

            foreach (string link in links)
            {
                if (link != string.Empty)
                {
                    if (File.Exists(link))
                    {
                        XmlNode attachpdf = Doc.CreateElement("iMAP1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                        String[] fname = link.Split('\\');
                        String[] fext = fname[fname.Length - 1].Split('.');

                        // Built the same way as in eBorderPlan, e.g. a second existing scan.tif
                        // becomes pfileDiagram2.tif.
                        string pdfDiagram = "pfileDiagram" + countpdf.ToString() + "." + fext[fext.Length - 1];
                        
                        File.Copy(link, dest + "\\" + pdfDiagram, true);

                        XmlNode kind = Doc.CreateElement("DocAtt1","kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        kind.InnerText = "01";
                        attachpdf.AppendChild(kind);

                        XmlNode textpdf = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        textpdf.InnerText = @"Requests_GZK_Zone\" + pdfDiagram;
                        attachpdf.AppendChild(textpdf);

                        Node.AppendChild(attachpdf);

                        countpdf++;
                    }
                }
            }
        }
    }
}
