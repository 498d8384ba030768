/*
 * Builds the "FormParcels" XML element for a group of new parcels that all belong to the project
 * of the first object. The constructor sets a Method attribute, then appends one eNewParcel6 node
 * per object and, if one is found, an eChangeParcel6 node for the original parcel. It then
 * collects the project's boundary-clarification parcels not already in the group and shows them in
 * a modal frmParcel dialog. From the dialog's choices it writes eDefParcel6 entries first and
 * SpecifyParcelApproximal nodes after them. The static helpers scan the project's full object list
 * and are used only to decide what the constructor writes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using kiCommonType;
using ellaLix;
using Ionic.Zip;
using xmlType;

namespace xmlMP
{
    public class eFormParcels6 : BaseXML6
    {
        /// <summary>
        /// Returns true as soon as any project object carries the change-border operation. The loop
        /// does not break, but the result is the same. An empty object list gives false.
        /// </summary>
        public static bool prIsxChangeBorder(ALLProjectInfoItem project)
        {
            bool res = false;
            ALLObjectInfoItem[] projObjAll = project.GetObjectList(true);
            foreach (ALLObjectInfoItem itemObj in projObjAll)
            {
                if (itemObj.zuOperation == ALLZUOperation.STATE_COADASTRAL_ERROR_CHANGEPARCELBORDER) res = true;
            }
            return res;
        }

        /// <summary>
        /// Returns the original parcel whose border changes. An object marked with the
        /// change-border operation wins; only when none exists is the parcel whose vellenixl number
        /// appears in obj's previous numbers used. In both loops the last match wins, so with
        /// duplicates the later object in the list is returned.
        /// </summary>
        public static ALLObjectInfoItem objIsxChangeBorder(ALLProjectInfoItem project,ALLObjectInfoItem obj)
        {
            ALLObjectInfoItem res = null;
            ALLObjectInfoItem[] projObjAll = project.GetObjectList(true);
            foreach (ALLObjectInfoItem itemObj in projObjAll)
            {
                if (itemObj.zuOperation == ALLZUOperation.STATE_COADASTRAL_ERROR_CHANGEPARCELBORDER) res = itemObj;
            }
            if (res == null)
            {
                foreach (ALLObjectInfoItem itemObj in projObjAll)
                {
                    if (obj.zuPrevNumbersOnly.Contains(itemObj.zuVellenixlNumber)) res = itemObj;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the project's boundary-clarification parcels whose vellenixl numbers are not
        /// already among objsrc, so a new parcel is never written twice. An empty result means no
        /// dialog is shown.
        /// </summary>
        public static ALLObjectInfoItem[] objIsxDefenition(ALLProjectInfoItem project, ALLObjectInfoItem[] objsrc)
        {
            List<ALLObjectInfoItem> trres = new List<ALLObjectInfoItem>();
            ALLObjectInfoItem[] projObjAll = project.GetObjectList(true);
            foreach (ALLObjectInfoItem itemObj in projObjAll)
            {
                bool contain = false;
                foreach (ALLObjectInfoItem obj in objsrc)
                {
                    if (itemObj.zuVellenixlNumber == obj.zuVellenixlNumber) contain = true;
                }
                if (itemObj.zuOperation == ALLZUOperation.STATE_VELLENIXL_DEFINITION_PARCEL && !contain) trres.Add(itemObj);
            }
            return trres.ToArray();
        }

        /// <summary>
        /// arrObj must hold at least one object, because arrObj[0] alone supplies the project, the
        /// operation and target code for Method, and the object whose previous numbers locate the
        /// original parcel. usecode is passed by reference to every eNewParcel6 in turn, so each
        /// one sees any value the previous one set.
        /// </summary>
        public eFormParcels6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY,
            int xml3, frmRubric frmRub, string dest, ref string usecode)
        {
            Doc = doc;
            Node = Doc.CreateElement("FormParcels");

            // Computed once and given to both GetMethodZU and every eNewParcel6, so the Method
            // attribute and the child nodes agree on whether a border change is present.
            bool containIsxChangeBorder = prIsxChangeBorder(arrObj[0].Project);

            AddAttribute(Doc, Node, "Method", eNewParcel6.GetMethodZU(arrObj[0].zuOperation, containIsxChangeBorder, arrObj[0].FileParent.flTargetCode), false);
            foreach (ALLObjectInfoItem NewParcel in arrObj)
            {
                XmlNode tr = new eNewParcel6(Doc, NewParcel, CoordSys_GUID, changeXY, containIsxChangeBorder, xml3, frmRub, dest,ref usecode).Node;
                Node.AppendChild(tr);
            }
            //Исходный
            ALLObjectInfoItem objOlder = objIsxChangeBorder(arrObj[0].Project, arrObj[0]);
            if (objOlder != null)
            {
                // Appended after all new-parcel nodes. Unlike eNewParcel6, it takes neither the
                // change-border flag nor usecode.
                XmlNode tr = new eChangeParcel6(Doc, objOlder, CoordSys_GUID, changeXY, frmRub, dest).Node;
                Node.AppendChild(tr);
            }
            // Passing arrObj excludes clarification parcels already written above as new parcels.
            ALLObjectInfoItem[] objisszc = objIsxDefenition(arrObj[0].Project,arrObj);
            if (objisszc.Length > 0)
            {
                frmParcel fr = new frmParcel();
                fr.Init(objisszc);
                // The dialog is modal, so fr.parcels is read only after the user closes it.
                fr.ShowDialog();

                // Two separate passes keep every definition entry ahead of every
                // SpecifyParcelApproximal node in the output, whatever order the dialog lists them
                // in.
                foreach (ucParcel ucp in fr.parcels)
                {
                    if (!ucp.RelatedSquare)
                    {
                        if (ucp.Object.zuName != ALLZUName.SECTION)
                        {
                            // eDefParcel6 is handed this.Node instead of having its Node appended
                            // here.
                            new eDefParcel6(Doc, this.Node, ucp.Object, changeXY, CoordSys_GUID, frmRub, dest);
                        }
                        else
                        {
                            // A section is not written itself. Each of its children becomes its
                            // own eDefParcel6 entry, and a section with no children writes
                            // nothing.
                            ALLObjectInfoItem[] subObjs = ucp.Object.GetChildList(true);
                            foreach (ALLObjectInfoItem subObj in subObjs)
                            {
                                new eDefParcel6(Doc, this.Node, subObj, changeXY, CoordSys_GUID, frmRub, dest);
                            }
                        }
                    }
                }
                foreach (ucParcel ucp in fr.parcels)
                {
                    if (ucp.RelatedSquare)
                    {
                        XmlNode tr = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal",
                            ucp.Object, CoordSys_GUID, changeXY,false,frmRub, dest).Node;
                        Node.AppendChild(tr);
                    }
                }
            }
        }
    }
}
