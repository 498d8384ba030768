/*
 * Builds a FormParcels XML element for a group of parcel objects from one project. The constructor
 * sets the Method attribute from the first object, appends one new-parcel node per object and then
 * an optional change-border parcel. After a modal dialog it adds defined parcels or approximal
 * specification nodes. The three static helpers scan the project's object list to supply the
 * border flag, the change-border object and the definition objects. arrObj needs at least one
 * item, because arrObj[0] supplies the project, operation and file context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using kiCommonType;
using xmlMP;
using System.Xml;
using System.Windows.Forms;

namespace xmlMP8
{
    public class eFormParcels8: BaseXML8
    {
        /// <summary>
        /// Returns true if any project object has the achangeBorder operation. The loop never stops
        /// early, so only the presence of such an object matters.
        /// </summary>
        public static bool prIsxChangeBorder(ALLProjectInfoItem project)
        {
            bool isxChangeBorder = false;
            ALLObjectInfoItem[] obj = project.GetObjectList(true);
            foreach (ALLObjectInfoItem item in obj)
            {
                if (item.zuOperation == ALLZUOperation.achangeBorder)
                    isxChangeBorder = true;
            }
            return isxChangeBorder;
        }
        public static ALLObjectInfoItem objIsxChangeBorder(ALLProjectInfoItem project, ALLObjectInfoItem obj)
        {
            // When several objects qualify, the last one in the project list wins.
            ALLObjectInfoItem isxChangeBorder = null;
            ALLObjectInfoItem[] objGetArr = project.GetObjectList(true);
            foreach (ALLObjectInfoItem item in objGetArr)
            {
                if (item.zuOperation == ALLZUOperation.achangeBorder)
                    isxChangeBorder = item;
            }
            // The fallback runs only when no object has the achangeBorder operation. It picks the
            // last project object whose vellenixl number is among obj's previous numbers.
            if(isxChangeBorder == null)
                foreach (ALLObjectInfoItem item in objGetArr)
                {
                  if( obj.zuPrevNumbersOnly.Contains(item.zuVellenixlNumber))
                      isxChangeBorder = item;
                }
            return isxChangeBorder;
        }
        /// <summary>
        /// Collects project objects with the adefenition operation whose vellenixl number matches
        /// none in objsrc. For example, if objsrc holds number 5 and the project defines 5 and 7,
        /// only 7 is returned.
        /// </summary>
        public static ALLObjectInfoItem[] objIsxDefenition(ALLProjectInfoItem project, ALLObjectInfoItem[] objsrc)
        {
            List<ALLObjectInfoItem> obj = new List<ALLObjectInfoItem>();
            ALLObjectInfoItem[] objGetArr = project.GetObjectList(true);
            foreach (ALLObjectInfoItem item in objGetArr)
            {
                bool ok = false;
                foreach (ALLObjectInfoItem item2 in objsrc)
                {
                    if (item.zuVellenixlNumber == item2.zuVellenixlNumber) ok = true;
                }
                if (item.zuOperation == ALLZUOperation.adefenition && !ok)
                    obj.Add (item);
            }
            return obj.ToArray();
        }
        public eFormParcels8(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, frmRubric frmRub, string dest, ref string usecode)
        {
            Doc = doc;
            Node = Doc.CreateElement("FormParcels");
            // The flag is computed once and passed to both the Method attribute and every new
            // parcel, so they agree.
            bool isxChangeBorder = prIsxChangeBorder(arrObj[0].Project);
            AddAttribute(doc, Node, "Method", eNewParcel8.GetMethodZU(arrObj[0].zuOperation, isxChangeBorder,arrObj[0].FileParent.flTargetCode), false);
          
            ALLObjectInfoItem changeBorderObj;
            ALLObjectInfoItem[] objDefenitions;
            foreach (ALLObjectInfoItem item in arrObj)
            {
                XmlNode newPar = new eNewParcel8(Doc, item, CoordSys_GUID, changeXY, isxChangeBorder, xml3, frmRub, dest, ref usecode).Node;
                Node.AppendChild(newPar);
            }
            // The fallback match uses only arrObj[0]'s previous numbers, so the other items'
            // numbers do not affect it.
            changeBorderObj = objIsxChangeBorder(arrObj[0].Project, arrObj[0]);
            if (changeBorderObj != null)
            {
                XmlNode oldPar = new eChangeParcel8(Doc, changeBorderObj, CoordSys_GUID, changeXY, frmRub, dest).Node;
                Node.AppendChild(oldPar);
            }
            objDefenitions = objIsxDefenition(arrObj[0].Project, arrObj);
            if (objDefenitions.Length > 0)
            {
                frmParcel frmParcel = new frmParcel();
                frmParcel.Init(objDefenitions);
                // ShowDialog blocks until the form closes, so the parcels are read only after the
                // user's choices.
                frmParcel.ShowDialog();
                // The first pass handles parcels not marked RelatedSquare. eDefParcel8 receives
                // Node itself, whereas the other builders' nodes are appended here.
                foreach (ucParcel uc in frmParcel.parcels)
                {
                    if ((uc.RelatedSquare == false))
                    {
                        if (uc.Object.zuName != ALLZUName.aparcel)
                        {
                            new eDefParcel8(Doc, Node, uc.Object, changeXY, CoordSys_GUID, frmRub, dest);
                        }
                        else
                        {
                            // A parcel named aparcel is replaced by its children, and each child
                            // gets its own entry.
                            ALLObjectInfoItem[] childs = uc.Object.GetChildList(true);
                            foreach (ALLObjectInfoItem item in childs)
                            {
                                new eDefParcel8(Doc, Node, item, changeXY, CoordSys_GUID, frmRub, dest);
                            }
                        }
                    }
                }
                // This second pass runs after every definition entry, so the approximal nodes
                // follow them in document order.
                foreach (ucParcel uc in frmParcel.parcels)
                {
                    
                    if (uc.RelatedSquare == true)
                    {

                        XmlNode newEntParcMIP = new eSpecifyParcels8(Doc, "SpecifyParcelApproximal", uc.Object, CoordSys_GUID, changeXY, false, frmRub, dest).Node;
                        Node.AppendChild(newEntParcMIP);
                    }
                }
            }
        }
    }
}
