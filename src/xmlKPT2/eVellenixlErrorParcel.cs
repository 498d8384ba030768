/*
 * Builds an XML element with the given name that describes a parcel. For a contour object, it
 * compares the current sub-parcels with those of the on-record parcel and splits them into
 * unchanged, newly attached and removed sets. These sets and the remaining arguments go to
 * eVellenixlErrorExistParcel, whose node becomes the element's only child. Objects of any other
 * kind pass three empty sets.
 */
using System.Xml;
using System.Collections.Generic;
using kiCommonType;

namespace xmlKPT2
{
    public class eVellenixlErrorParcel : BaseXML6
    {
        public eVellenixlErrorParcel(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related, xmlMP.frmRubric frm, string dest)
        {
            Doc = doc;
            // CreateElement leaves the node detached from the document, so the caller has to
            // insert it.
            Node = Doc.CreateElement(Name);

            List<ALLObjectInfoItem> ls_attachInitialParceIdent = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> ls_attUnchange = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> ls_removed = new List<ALLObjectInfoItem>();

            if (obj.zuName == ALLZUName.контур)
            {
                ALLObjectInfoItem[] attaches_now = obj.GetChildList(true);
                // The on-record parcel is found by vellenixl number; if no match exists, the
                // old child list is treated as empty.
                var oldParcel = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                ALLObjectInfoItem[] attaches_old = 
                    oldParcel != null ? oldParcel.GetChildList(true) : new ALLObjectInfoItem[0];

                // Sub-parcels on record that are absent now count as removed; matching is by
                // vellenixl number only.
                foreach (ALLObjectInfoItem ii in attaches_old)
                {
                    // The inner loop does not break, so b only records whether any vellenixl
                    // number matched.
                    bool b = false;
                    foreach (ALLObjectInfoItem jj in attaches_now)
                    {
                        if (ii.zuVellenixlNumber == jj.zuVellenixlNumber)
                            b = true;
                    }
                    if (!b) ls_removed.Add(ii);
                }
                // Take old {1,2} and now {2,3}: removed gets {1}, unchanged gets {2} and attached
                // gets {3}.
                foreach (ALLObjectInfoItem ii in attaches_now)
                {
                    bool b = false;
                    foreach (ALLObjectInfoItem jj in attaches_old)
                    {
                        if (jj.zuVellenixlNumber == ii.zuVellenixlNumber)
                            b = true;
                    }
                    if (b) ls_attUnchange.Add(ii); else ls_attachInitialParceIdent.Add(ii);
                }
            }
            // The child node is built for every object kind, even when all three lists stayed
            // empty.
            XmlNode ndyp 
                = new eVellenixlErrorExistParcel(Doc, obj, CoordSys_GUID, changeXY, ls_attUnchange.ToArray(),
                    ls_attachInitialParceIdent.ToArray(), ls_removed.ToArray(), frm,dest).Node;
            Node.AppendChild(ndyp);
        }
    }
}
