/*
 * Builds one named XML element for a plot and returns it through Node, writing the existing part
 * with eExistParcelRelated. The optional dialog step nests RelatedSquare picks as eSpecifyParcels6
 * elements with related set to false. Its Appertainment children are split into three arrays
 * against the stored record: matched by vellenixl number, current only, and stored only.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using xmlMP;

namespace xmlMP9
{
    public class eSpecifyParcelsRelated : BaseXML9
    {
        //SpecifyParcel
        public eSpecifyParcelsRelated(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related, frmRubric frm, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement(Name);
            List<ALLObjectInfoItem> existlist = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> existlistErr = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> notexistlistErr = new List<ALLObjectInfoItem>();
            // Only Appertainment plots fill the three lists; children match when their vellenixl
            // numbers are equal. Two current children with the same number both land in
            // existlistErr if the stored record has that number.
            if (obj.zuName == ALLZUName.Appertainment)
            {
                ALLObjectInfoItem[] notclearlist = obj.GetChildList(true);
                // The stored record is dereferenced directly, so it must exist for an
                // Appertainment plot.
                ALLObjectInfoItem[] clearlist = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);
                
                foreach (ALLObjectInfoItem nextclean in clearlist)
                {
                     bool exist = false;
                    foreach (ALLObjectInfoItem nextnotclean in notclearlist)
                    {
                        if (nextclean.zuVellenixlNumber == nextnotclean.zuVellenixlNumber) exist = true;
                    }
                    if (!exist) notexistlistErr.Add(nextclean);
                }
                foreach (ALLObjectInfoItem nextQuarter in notclearlist)
                {
                    bool exist = false;
                    foreach (ALLObjectInfoItem nextclean in clearlist)
                    {
                        if (nextclean.zuVellenixlNumber == nextQuarter.zuVellenixlNumber) exist = true;
                    }
                    if (exist)
                    {
                        existlistErr.Add(nextQuarter);
                    }
                    else
                    {
                        existlist.Add(nextQuarter);
                    }
                }
            }
            // Other plot kinds pass three empty arrays. This element goes into Node before any
            // dialog output.
            XmlNode existElement = new eExistParcelRelated(Doc, obj, CoordSys_GUID, changeXY, existlistErr.ToArray(), existlist.ToArray(), notexistlistErr.ToArray(), frm, dest).Node;
            Node.AppendChild(existElement);
            if (related)
            {
                // With an empty result no dialog appears, and the existing-parcel element is the
                // only child.
                ALLObjectInfoItem[] newobj = eFormParcels6.objIsxDefenition(obj.Project, new ALLObjectInfoItem[] { obj });
                if (newobj.Length != 0)
                {
                    frmParcel frm_od = new frmParcel();
                    frm_od.Init(newobj);
                    // Blocks until the user closes the form; parcels is read after that.
                    frm_od.ShowDialog();
                    // Non-related picks are written first; an Appertainment pick is replaced by
                    // its children, each written by eDefParcel6 under Node.
                    foreach (ucParcel next in frm_od.parcels)
                    {
                        if (!next.RelatedSquare)
                        {
                            if (next.Object.zuName != ALLZUName.Appertainment)
                            {
                                new eDefParcel6(Doc, Node, next.Object, changeXY, CoordSys_GUID, frm, dest);
                            }
                            else
                            {
                                ALLObjectInfoItem[] notclearlist = next.Object.GetChildList(true);
                                foreach (ALLObjectInfoItem nextQuarter in notclearlist)
                                {
                                    new eDefParcel6(Doc, Node, nextQuarter, changeXY, CoordSys_GUID, frm, dest);
                                }
                            }

                        }
                    }
                    // Related-square picks are appended in a later pass, so they follow all
                    // defined parcels.
                    foreach (ucParcel next in frm_od.parcels)
                    {
                        if (next.RelatedSquare)
                        {
                            // Passing related as false keeps the nested eSpecifyParcels6 from
                            // opening another dialog, so nesting ends there.
                            XmlNode foundElement = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal", next.Object, CoordSys_GUID, changeXY, false, frm, dest).Node;
                            Node.AppendChild(foundElement);
                        }
                    }

                }
            }
        }
    }
}
