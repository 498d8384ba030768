/*
 * Builds the FormParcels XML element for a set of parcel objects that share the first object's
 * project. The Method attribute comes from the first object's operation and whether the project
 * has a boundary-change object. One new-parcel child is added per given object, then the
 * change-parcel child found by objIsxChangeBorder. The user then picks from the project objects
 * returned by objIsxDefenition in a modal dialog. Children therefore appear in this order: new
 * parcels, change parcel, defined parcels, related-square parcels.
 */
namespace xmlMP9
{
    using kiCommonType;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using xmlMP;

    public class eFormParcels6 : BaseXML9
    {
        /// <summary>
        /// Returns true if any project object has the zuižu operation. The loop does not stop at
        /// the first match, but the result is the same.
        /// </summary>
        public static bool prIsxChangeBorder(ALLProjectInfoItem project)
        {
            bool flag = false;
            foreach (ALLObjectInfoItem item in project.GetObjectList(true))
            {
                if (item.zuOperation == ALLZUOperation.zuižu)
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// If several objects have zuižu, the last one in the project list wins, because each later
        /// match overwrites the earlier one. The result is null when neither search matches.
        /// </summary>
        public static ALLObjectInfoItem objIsxChangeBorder(ALLProjectInfoItem project, ALLObjectInfoItem obj)
        {
            ALLObjectInfoItem item = null;
            ALLObjectInfoItem[] objectList = project.GetObjectList(true);
            foreach (ALLObjectInfoItem item5 in objectList)
            {
                if (item5.zuOperation == ALLZUOperation.zuižu)
                {
                    item = item5;
                }
            }
            if (item == null)
            {
                // Only reached when the project has no boundary-change object; then the last
                // project object whose vellenixl number appears in obj's previous numbers is used.
                foreach (ALLObjectInfoItem item4 in objectList)
                {
                    if (obj.zuPrevNumbersOnly.Contains(item4.zuVellenixlNumber))
                    {
                        item = item4;
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// Compares each project object with every element of objsrc, and the result keeps the
        /// project list's order. An empty objsrc excludes nothing, so every zuníž object is
        /// returned.
        /// </summary>
        public static ALLObjectInfoItem[] objIsxDefenition(ALLProjectInfoItem project, ALLObjectInfoItem[] objsrc)
        {
            List<ALLObjectInfoItem> list = new List<ALLObjectInfoItem>();
            foreach (ALLObjectInfoItem item in project.GetObjectList(true))
            {
                bool flag = false;
                foreach (ALLObjectInfoItem item2 in objsrc)
                {
                    if (item.zuVellenixlNumber == item2.zuVellenixlNumber)
                    {
                        flag = true;
                    }
                }
                // Only objects with this operation are offered, and any object already being
                // formed is excluded by vellenixl number, so a parcel is never written both as new
                // and as clarified.
                if ((item.zuOperation == ALLZUOperation.zuníž) && !flag)
                {
                    list.Add(item);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// arrObj must hold at least one element, because arrObj[0] is read unguarded. An empty
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public eFormParcels6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, frmRubric frmRub, string dest, ref string usecode)
        {
            base.Doc = doc;
            base.Node = base.Doc.CreateElement("FormParcels");
            // Computed once and reused for both the Method attribute and every eNewParcel6 child.
            bool zuIsxChangeBorder = prIsxChangeBorder(arrObj[0].Project);
            base.AddAttribute(base.Doc, base.Node, "Method", eNewParcel6.GetMethodZU(arrObj[0].zuOperation, zuIsxChangeBorder, arrObj[0].FileParent.flTargetCode), false);
            foreach (ALLObjectInfoItem item in arrObj)
            {
                // usecode is passed by reference through each eNewParcel6 in turn, so a value it
                // sets is what the next object receives and what the caller gets back.
                XmlNode newChild = new eNewParcel6(base.Doc, item, CoordSys_GUID, changeXY, zuIsxChangeBorder, xml3, frmRub, dest, ref usecode).Node;
                base.Node.AppendChild(newChild);
            }
            // Only arrObj[0] drives the fallback lookup by previous numbers.
            ALLObjectInfoItem obj = objIsxChangeBorder(arrObj[0].Project, arrObj[0]);
            if (obj != null)
            {
                XmlNode node2 = new eChangeParcel6(base.Doc, obj, CoordSys_GUID, changeXY, frmRub, dest).Node;
                base.Node.AppendChild(node2);
            }
            ALLObjectInfoItem[] objsrc = objIsxDefenition(arrObj[0].Project, arrObj);
            if (objsrc.Length > 0)
            {
                frmParcel parcel = new frmParcel();
                parcel.Init(objsrc);
                // The parcel choices are read after the modal dialog closes; its return value is
                // not consulted.
                parcel.ShowDialog();
                // The first pass writes definitions for parcels not marked RelatedSquare, and the
                // second pass adds related ones. This keeps every definition ahead of every
                // SpecifyParcelApproximal element.
                foreach (ucParcel parcel2 in parcel.parcels)
                {
                    if (!parcel2.RelatedSquare)
                    {
                        if (parcel2.Object.zuName != ALLZUName.spriXML)
                        {
                            // eDefParcel6 receives the parent node itself and is not appended
                            // here.
                            new eDefParcel6(base.Doc, base.Node, parcel2.Object, changeXY, CoordSys_GUID, frmRub, dest);
                        }
                        else
                        {
                            // A spriXML object is not written itself; each of its children is
                            // written as a separate definition.
                            foreach (ALLObjectInfoItem item3 in parcel2.Object.GetChildList(true))
                            {
                                new eDefParcel6(base.Doc, base.Node, item3, changeXY, CoordSys_GUID, frmRub, dest);
                            }
                        }
                    }
                }
                foreach (ucParcel parcel3 in parcel.parcels)
                {
                    if (parcel3.RelatedSquare)
                    {
                        XmlNode node3 = new eSpecifyParcelsRelated(base.Doc, "SpecifyParcelApproximal", parcel3.Object, CoordSys_GUID, changeXY, false, frmRub, dest).Node;
                        base.Node.AppendChild(node3);
                    }
                }
            }
        }
    }
}
