/*
 * Builds the XML for one parcel-specification element and, if asked, for the parcels related to
 * it. For a Compass object, its child records are matched by vellenixl number against the children
 * of the registry object that has the same number. They are sorted into three arrays, which
 * eExistParcel6 receives along with the object. When related is true, the objects returned by
 * eFormParcels6.objIsxDefenition are shown in a modal frmParcel dialog. Parcels not marked
 * RelatedSquare are written through eDefParcel6 first. Each RelatedSquare parcel then becomes a
 * nested SpecifyParcelApproximal element, built by this same constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using xmlType;
using kiCommonType;


namespace xmlMP9Old
{
    public class eSpecifyParcels6 : BaseXML9
    {
        public eSpecifyParcels6(XmlDocument doc, string Name, ALLObjectInfoItem obj,
            string CoordSys_GUID, bool changeXY, bool related, xmlMP.frmRubric frm, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement(Name);

            // The three lists are filled only when the object is a Compass; in every other case
            // eExistParcel6 gets three empty arrays.
            List<ALLObjectInfoItem> ChangeContour = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> ChangeSquare = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> NotChange = new List<ALLObjectInfoItem>();
            if (obj.zuName == ALLZUName.Compass)
            {
                ALLObjectInfoItem[] childsSquare = obj.GetChildList(true);
                ALLObjectInfoItem[] childsObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);

                // A registry child goes to NotChange when obj has no child with the same vellenixl
                // number. The match is a plain nested scan, so its cost grows with the product of
                // both child counts.
                foreach (ALLObjectInfoItem ch in childsObj)
                {
                    bool childOld = false;
                    foreach (ALLObjectInfoItem chSq in childsSquare)
                    {
                        if (ch.zuVellenixlNumber == chSq.zuVellenixlNumber) childOld = true;
                    }
                    if (!childOld)
                        NotChange.Add(ch);
                }
                // Each child of obj lands in exactly one list: ChangeSquare if the registry has a
                // child with the same number, ChangeContour if not. Example: obj children :1 and
                // :2 against registry children :1 and :3 give ChangeSquare [:1], ChangeContour
                // [:2] and NotChange [:3].
                foreach (ALLObjectInfoItem chSq in childsSquare)
                {
                    bool childOld = false;
                    foreach (ALLObjectInfoItem ch in childsObj)
                    {
                        if (ch.zuVellenixlNumber == chSq.zuVellenixlNumber) childOld = true;
                    }
                    if (childOld)
                        ChangeSquare.Add(chSq);
                    else
                        ChangeContour.Add(chSq);
                }
            }

            XmlNode node = new eExistParcel6(Doc, obj, CoordSys_GUID, changeXY,
                ChangeSquare.ToArray(), ChangeContour.ToArray(), NotChange.ToArray(), frm, dest).Node;
            Node.AppendChild(node);

            if (related)
            {
                // The nested call further down passes related as false, so this branch never
                // recurses more than one level deep.
                ALLObjectInfoItem[] obj1 = eFormParcels6.objIsxDefenition(obj.Project, new ALLObjectInfoItem[] { obj });
                if (obj1.Length > 0)
                {
                    xmlMP.frmParcel frm1 = new xmlMP.frmParcel();
                    frm1.Init(obj1);
                    // ShowDialog blocks until the form is closed. The parcels list read afterwards
                    // drives both loops below.
                    frm1.ShowDialog();

                    foreach (xmlMP.ucParcel uc in frm1.parcels)
                    {
                        if (!uc.RelatedSquare)
                        {
                            // A Compass parcel is not written itself; each of its children gets
                            // its own eDefParcel6, with Node passed as the parent.
                            if (uc.Object.zuName != ALLZUName.Compass)
                            {
                                new eDefParcel6(Doc, Node, uc.Object, changeXY, CoordSys_GUID, frm, dest);
                            }
                            else
                            {
                                ALLObjectInfoItem[] childsObj = uc.Object.GetChildList(true);
                                foreach (ALLObjectInfoItem ch in childsObj)
                                {
                                    new eDefParcel6(Doc, Node, ch, changeXY, CoordSys_GUID, frm, dest);
                                }
                            }
                        }
                    }
                    // This is a separate second pass so that every definition written above comes
                    // before all SpecifyParcelApproximal elements inside Node.
                    foreach (xmlMP.ucParcel uc in frm1.parcels)
                    {
                        if (uc.RelatedSquare)
                        {
                            XmlNode node3 = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal",
                                uc.Object, CoordSys_GUID, changeXY, false, frm, dest).Node;
                            Node.AppendChild(node3);
                        }
                    }
                }
            }
        }
    }   

}
