/*
 * Builds XML sections for an array of parcel objects: the point-determination methods of parcel
 * and part points, the precision formulas of parcel points and of part points, and each parcel's
 * area formula. Each of the four classes creates its wrapper element, fills it by walking the
 * parcels (and, where needed, their parts through GetPartList and the geomPointItem point
 * lookups), and sets ok once a child is added. The wrapper is attached to Parent only when ok is
 * true, so an empty section never reaches the output. Duplicate strings are filtered with a
 * List<string> that is created anew for each parcel or part.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using CM = kiCommonType;
using kCS = kiCommonType;
using kNC = kiCommonType.NullConvertorMS;
using alvaVel;
using xmlControl;

namespace xmlKPT
{
    public class eGeopoint_Opred6 : BaseXML6
    {
        /// <summary>
        /// For each parcel, and then for each of its parts, writes the distinct point-determination
        /// methods. ok becomes true if any entry was written, and only then is the whole block
        /// attached to Parent.
        /// </summary>
        public eGeopoint_Opred6(XmlDocument doc, XmlNode Parent, kCS.ALLObjectInfoItem[] zc, string GUID, bool changeXY, out bool ok)
        {
            this.Doc = doc;
            ok = false;
            // The wrapper is created up front but is attached to Parent only at the end, and only
            // if some parcel or part entry was written.
            this.Node = this.Doc.CreateElement("GeopointsOpred");
            
            recArrayCODE Methods = new kCS.dictGeopointOpredCode();
            int cz = 0;
            foreach (kCS.ALLObjectInfoItem zczu in zc)
            {
                // Created anew for each parcel, so this list never filters methods across parcels.
                List<string> listgeopoint = new List<string>();
               
                cz++;
                bool add = false;

                aldeLia.geomPointItem[] gpis = aldeLia.geomPointItem.GetObjectPoints(zczu.Id, true);

                // Parcel-level entry; it always gets its number child, but it is kept only if at
                // least one method follows.
                XmlNode xgeopoint = this.Doc.CreateElement("GeopointOpred");
                
                XmlNode xobjuslid = this.Doc.CreateElement("VellenixlNumberDefinition");
                xobjuslid.InnerText = zczu.zuVellenixlNumber;

                xgeopoint.AppendChild(xobjuslid);
                
                
                foreach (aldeLia.geomPointItem pnt in gpis)
                {
                    XmlNode xMethods = this.Doc.CreateElement("Methods");
                    // The inner element reuses the GeopointOpred tag name and holds only the
                    // method text.
                    XmlNode xgeopoint1 = this.Doc.CreateElement("GeopointOpred");

                        string z = pnt.pntMethod;
                        // Only an empty method is filtered here.
                        if (z != string.Empty)
                        {
                            // Deduplication is per parcel, so the same method may repeat across
                            // parcels. Each new method gets its own Methods wrapper.
                            if (!listgeopoint.Contains(z))
                            {
                                xgeopoint1.InnerText = z;
                                xMethods.AppendChild(xgeopoint1);
                                xgeopoint.AppendChild(xMethods);
                                listgeopoint.Add(z);
                                add = true;
                            }
                        }
                }

                // A parcel with no non-empty method is left out entirely.
                if (add) { this.Node.AppendChild(xgeopoint); ok = true; }

                // Parts are processed whether or not the parcel's own entry was kept, so a part
                // entry can appear without its parcel entry.
                kCS.ALLObjPartInfoItem[] parts = zczu.GetPartList();
                int nd = 0;
                foreach (CM.ALLObjPartInfoItem part in parts)
                {
                    // Methods already written for the parcel are not carried over, so a part may
                    // repeat them.
                    List<string> listgeopoint1 = new List<string>();

                    nd++;
                    bool add1 = false;

                    aldeLia.geomPointItem[] gpis1 = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);

                    XmlNode xgeopoint2 = this.Doc.CreateElement("GeopointOpred");
                    XmlNode xobjuslid1 = this.Doc.CreateElement("VellenixlNumberDefinition");
                    // Parts are identified as "<vellenixl number>/<record number>", e.g.
                    // "10:01:0000000:5/1".
                    xobjuslid1.InnerText = zczu.zuVellenixlNumber+"/"+part.partNumberRecord;
                    xgeopoint2.AppendChild(xobjuslid1);
                    
                    foreach (aldeLia.geomPointItem pnt in gpis1)
                    {
                        XmlNode xMethods = this.Doc.CreateElement("Methods");
                        XmlNode xgeopoint3 = this.Doc.CreateElement("GeopointOpred");

                        string z = pnt.pntMethod;
                        if (z != string.Empty)
                        {
                            if (!listgeopoint1.Contains(z))
                            {
                                xgeopoint3.InnerText = z;
                                xMethods.AppendChild(xgeopoint3);
                                xgeopoint2.AppendChild(xMethods);
                                listgeopoint1.Add(z);
                                add1 = true;
                            }
                        }
                    }

                    // Part entries are appended after their parcel's entry, so the output lists a
                    // parcel first and then its parts in GetPartList order.
                    if (add1) { this.Node.AppendChild(xgeopoint2); ok = true; }
                }
                
            }
            // ok is shared by all parcels and parts, so one written method from any of them is
            // enough to attach the whole section.
            if (ok) Parent.AppendChild(this.Node);
        }       
    }

    
    /// <summary>
    /// Writes one entry per distinct non-empty formula for each parcel's points, so a parcel with
    /// two formulas appears twice.
    /// </summary>
    public class eTochn_Geopoint6 : BaseXML6
    {
        public eTochn_Geopoint6(XmlDocument doc, XmlNode Parent, kCS.ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;           
            // Same attach-only-if-filled pattern as GeopointsOpred: ok starts false and flips on
            // the first formula written.
            this.Node = this.Doc.CreateElement("TochnGeopointsParcels");
            ok = false;

            foreach (kCS.ALLObjectInfoItem zczu in zc)
            {
                List<string> list = new List<string>();               
                aldeLia.geomPointItem[] gpc = aldeLia.geomPointItem.GetObjectPoints(zczu.Id, true);
                foreach (aldeLia.geomPointItem gp in gpc)
                {
                    // A fresh element is built for every point but appended only when its formula
                    // is new.
                    XmlNode Tochn_Point = this.Doc.CreateElement("TochnGeopointsParcel");
                    XmlNode XMLgpc = this.Doc.CreateElement("VellenixlNumberDefinition");
                    XMLgpc.InnerText = zczu.zuVellenixlNumber;
                    Tochn_Point.AppendChild(XMLgpc);
                    var z = gp.pntFormula;
                    // Both empty and null formulas are skipped, so a parcel whose points have no
                    // formula produces no entry.
                    if ((gp.pntFormula != string.Empty) && (gp.pntFormula != null))
                    {
                        if (!list.Contains(z))
                        {
                            XmlNode Poin = this.Doc.CreateElement("Formula");
                            Poin.InnerText = z;
                            Tochn_Point.AppendChild(Poin);
                            list.Add(z);                                               
                            // Each appended entry has exactly two children: the parcel number and
                            // one formula.
                            this.Node.AppendChild(Tochn_Point);
                            ok = true;
                        }
                    }                  
                }
            }            
            if (ok) Parent.AppendChild(this.Node);
        }
    }
    public class eTochnPart_Geopoint6 : BaseXML6
    {
        public eTochnPart_Geopoint6(XmlDocument doc, XmlNode Parent, kCS.ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            // Sub-parcel precision section; unlike TochnGeopointsParcels it walks parts and their
            // own points, not the parcel's points.
            this.Node = this.Doc.CreateElement("TochnGeopointsSubParcels");
            ok = false;

            foreach (kCS.ALLObjectInfoItem zczu in zc)
            {
                kCS.ALLObjPartInfoItem[] parts = zczu.GetPartList();

                foreach (kCS.ALLObjPartInfoItem part in parts)
                {
                    // Deduplication is per part, not per parcel.
                    List<string> list = new List<string>();
                    aldeLia.geomPointItem[] gpc = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
                    foreach (aldeLia.geomPointItem gp in gpc)
                    {
                        // Built for every point, but left unattached when the formula is missing
                        // or already seen in this part.
                        XmlNode Tochn_Point = this.Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode XMLgpc = this.Doc.CreateElement("VellenixlNumberDefinition");
                        // Holds the parcel number only; the part is identified by
                        // NumberRecordDefinition added below.
                        XMLgpc.InnerText = zczu.zuVellenixlNumber; 
                        Tochn_Point.AppendChild(XMLgpc);
                        var z = gp.pntFormula;
                        if ((gp.pntFormula != string.Empty) && (gp.pntFormula != null))
                        {
                            if (!list.Contains(z))
                            {
                                XmlNode Poin = this.Doc.CreateElement("Formula");
                                Poin.InnerText = z;
                                Tochn_Point.AppendChild(Poin);
                                list.Add(z);

                                XmlNode xNumberRecord2 = this.Doc.CreateElement("NumberRecordDefinition");
                                xNumberRecord2.InnerText = part.partNumberRecord;
                                // Child order is VellenixlNumberDefinition, Formula,
                                // NumberRecordDefinition, since the record number is added after
                                // the formula.
                                Tochn_Point.AppendChild(xNumberRecord2);
                                
                                // The same formula in two parts of one parcel yields two entries,
                                // told apart only by NumberRecordDefinition.
                                this.Node.AppendChild(Tochn_Point);
                                ok = true;
                            }
                        }                  
                    }

                }
            }            
            // Attached only when some part of some parcel had a non-empty formula.
            if (ok) Parent.AppendChild(this.Node);
        }
    }

    public class eTochnArea_Geopoint6 : BaseXML6
    {
        public eTochnArea_Geopoint6(XmlDocument doc, XmlNode Parent, kCS.ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("TochnAreaParcels");
            ok = false;
           foreach (kCS.ALLObjectInfoItem zczu in zc)
            {
                // One candidate entry per parcel; whether it is kept depends only on zuFormula,
                // not on point data.
                XmlNode Area_Parcel = this.Doc.CreateElement("TochnAreaParcel");

                XmlNode Number = this.Doc.CreateElement("VellenixlNumberDefinition");
                
                Number.InnerText = zczu.zuVellenixlNumber;    
                Area_Parcel.AppendChild(Number);

                XmlNode XMLformula = this.Doc.CreateElement("Formula");
                XMLformula.InnerText = zczu.zuFormula;
                
                // The outer Area wraps an inner Area holding the number and a Unit holding the
                // code.
                XmlNode Area = this.Doc.CreateElement("Area");
                XmlNode AreinParcel = this.Doc.CreateElement("Area");
                XmlNode Unit = this.Doc.CreateElement("Unit");
                // Area is rounded to a whole number, e.g. 1234.6 becomes "1235", with unit code
                // 055.
                AreinParcel.InnerText = zczu.zuSquare.ToString("0");
                Unit.InnerText = "055";
                Area.AppendChild(AreinParcel);
                Area.AppendChild(Unit);
                // The formula is appended before the area, giving the order
                // VellenixlNumberDefinition, Formula, Area.
                Area_Parcel.AppendChild(XMLformula);              
                Area_Parcel.AppendChild(Area);
                // Parcels with no formula are skipped even when they have an area.
                if ((zczu.zuFormula != string.Empty) && (zczu.zuFormula != null))
                {
                    this.Node.AppendChild(Area_Parcel);
                    ok = true;
                }    
            }         
            // With no parcels, or none having a formula, ok stays false and Parent is left
            // unchanged.
            if (ok) Parent.AppendChild(this.Node);
        }
    }
}
