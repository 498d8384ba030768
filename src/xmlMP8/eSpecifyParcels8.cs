/*
 * Builds one XML element for a parcel being refined and, when asked, for the parcels related to
 * it. The constructor compares a multi-contour parcel's current children with those of the object
 * found under the same vellenixl number. It then hands the three resulting lists to eExistParcel8
 * and appends the node that class builds. With related set, the parcels returned by
 * eFormParcels8.objIsxDefenition are shown in a frmParcel dialog. Entries without RelatedSquare
 * then go to eDefParcel8, and entries with it are written by a recursive call of this constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using xmlMP;
using System.Xml;
using kiCommonType;

namespace xmlMP8
{
    public class eSpecifyParcels8 : BaseXML8
    {
        /// <summary>
        /// Builds the refined-parcel section with the given element name. For a multi-contour
        /// parcel, the current child parcels are sorted against the registered ones by vellenixl
        /// number into new, kept and removed lists.
        /// </summary>
        public eSpecifyParcels8(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related, frmRubric frm, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement(Name);

            List<ALLObjectInfoItem> newpartlist = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> oldpartlist = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> deletepartlist = new List<ALLObjectInfoItem>();

            // Only a MultyParcel fills the lists; for any other parcel all three stay empty and
            // eExistParcel8 receives empty arrays.
            if (obj.zuName == ALLZUName.MultyParcel)
            {
                ALLObjectInfoItem[] ap = obj.GetChildList(true);
                ALLObjectInfoItem[] bp = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);
                //bp - существующие части

                foreach (ALLObjectInfoItem op in bp)
                {
                    // Matching is by vellenixl number alone. With current children 1, 2, 4 and
                    // registered children 1, 2, 3, child 3 goes to deletepartlist here, and the
                    // loop below puts 1 and 2 in oldpartlist and 4 in newpartlist.
                    bool de = false;
                    foreach (ALLObjectInfoItem np in ap)
                    {
                        if (op.zuVellenixlNumber == np.zuVellenixlNumber) de = true; 
                    }
                    if (!de) deletepartlist.Add(op);
                }
                    
                foreach (ALLObjectInfoItem np in ap)
                {
                    bool ol = false;
                    foreach (ALLObjectInfoItem op in bp)
                    {
                        if (op.zuVellenixlNumber == np.zuVellenixlNumber) ol = true;
                    }
                    if (ol)
                    {
                        oldpartlist.Add(np);
                    }
                    else
                    {
                        newpartlist.Add(np);
                    }
                }
            }

            // The element built by eExistParcel8 is appended first, so it precedes anything added
            // for related parcels.
            XmlNode Existing = new eExistParcel8(Doc, obj, CoordSys_GUID, changeXY, oldpartlist.ToArray(), newpartlist.ToArray(),deletepartlist.ToArray(), frm,dest).Node;
            Node.AppendChild(Existing);

            if (related)
            {
                ALLObjectInfoItem[] ob = eFormParcels8.objIsxDefenition(obj.Project, new ALLObjectInfoItem[] { obj });

                if (ob.Length != 0)
                {
                    frmParcel frm_parcel = new frmParcel();
                    frm_parcel.Init(ob);
                    // ShowDialog blocks until the dialog closes, so frm_parcel.parcels is read
                    // only after the user has made the choices.
                    frm_parcel.ShowDialog();
                    foreach (ucParcel par in frm_parcel.parcels)
                    {
                        if (!par.RelatedSquare)
                        {
                            // A multi-contour parcel is not passed as a whole; each of its child
                            // objects gets its own eDefParcel8 call.
                            if (par.Object.zuName != ALLZUName.MultyParcel)
                            {
                                new eDefParcel8(Doc, Node, par.Object, changeXY, CoordSys_GUID,frm,dest);
                            }
                            else
                            {
                                ALLObjectInfoItem[] bp = par.Object.GetChildList(true);
                                foreach (ALLObjectInfoItem np in bp)
                                {
                                    new eDefParcel8(Doc, Node, np, changeXY, CoordSys_GUID, frm, dest);
                                }
                            }
                        }
                    }

                    // A separate second pass makes all eDefParcel8 calls before any
                    // SpecifyParcelApproximal element is appended.
                    foreach (ucParcel par in frm_parcel.parcels)
                    {
                        if (par.RelatedSquare)
                        {
                            // The recursive call passes related as false, so a nested element
                            // never opens the dialog again and recursion stops after one level.
                            XmlNode SpecifyParcelApproximal = new eSpecifyParcels8(Doc, "SpecifyParcelApproximal", par.Object, CoordSys_GUID, changeXY, false, frm,dest).Node;
                            Node.AppendChild(SpecifyParcelApproximal);
                        }
                    }
                }
            }

        }
    }
}
