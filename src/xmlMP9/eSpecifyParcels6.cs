/*
 * Builds one named XML element for a plot and returns it through Node. For an Appertainment plot,
 * its children are first split into three arrays, and eExistParcel6 writes the first child from
 * them; for any other plot the arrays are empty. When related is true,
 * eFormParcels6.objIsxDefenition supplies candidate objects and a modal frmParcel lets the user
 * mark them. Unmarked ones become eDefParcel6 entries, and RelatedSquare ones become nested
 * eSpecifyParcelsRelated elements built with related set to false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using xmlMP;

namespace xmlMP9
{
    public class eSpecifyParcels6 : BaseXML9
    {
        //SpecifyParcel
        public eSpecifyParcels6(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related, frmRubric frm, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement(Name);
            List<ALLObjectInfoItem> existlist = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> existlistErr = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> notexistlistErr = new List<ALLObjectInfoItem>();
            // For a plot of type Appertainment its children are compared by vellenixl number with
            // the stored record's children. Children found on both sides go to existlistErr, ones
            // only in the current plot go to existlist, and stored children missing from it go to
            // notexistlistErr.
            if (obj.zuName == ALLZUName.Appertainment)
            {
                ALLObjectInfoItem[] notclearlist = obj.GetChildList(true);
                // The lookup result is used without a null check, so an Appertainment plot needs a
                // stored record with the same vellenixl number.
                ALLObjectInfoItem[] clearlist = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);
                
                // Example: stored children A and B, current children B and C give notexistlistErr
                // [A], existlistErr [B] and existlist [C]. Each inner loop scans the whole other
                // list, so the cost is the product of both sizes.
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
            // This element is appended before anything from the dialog, so it always comes first
            // in Node.
            XmlNode existElement = new eExistParcel6(Doc, obj, CoordSys_GUID, changeXY, existlistErr.ToArray(), existlist.ToArray(), notexistlistErr.ToArray(), frm, dest).Node;
            Node.AppendChild(existElement);
            if (related)
            {
                ALLObjectInfoItem[] newobj = eFormParcels6.objIsxDefenition(obj.Project, new ALLObjectInfoItem[] { obj });
                // With no candidates no dialog is shown, and Node holds only the existing-parcel
                // element.
                if (newobj.Length != 0)
                {
                    frmParcel frm_od = new frmParcel();
                    frm_od.Init(newobj);
                    // ShowDialog blocks until the form closes; its parcels list is read only
                    // afterwards.
                    frm_od.ShowDialog();
                    // First pass, parcels not marked RelatedSquare. An Appertainment object is not
                    // written itself; each of its children gets its own eDefParcel6 with Node as
                    // parent.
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
                    // A separate second pass places every approximal element after all defined
                    // parcels, whatever order the dialog lists them in.
                    foreach (ucParcel next in frm_od.parcels)
                    {
                        if (next.RelatedSquare)
                        {
                            // related is false here, so the nested builder skips its own dialog
                            // and the mutual nesting of the two classes stops one level down.
                            XmlNode foundElement = new eSpecifyParcelsRelated(Doc, "SpecifyParcelApproximal", next.Object, CoordSys_GUID, changeXY, false, frm, dest).Node;
                            Node.AppendChild(foundElement);
                        }
                    }

                }
            }
        }
    }
}
