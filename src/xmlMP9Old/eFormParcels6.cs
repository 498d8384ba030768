/*
 * Builds a FormParcels XML element for a group of new parcel objects, which must be non-empty
 * because the first object supplies the project, operation and target code. The constructor sets a
 * Method attribute and appends one new-parcel node per object. It then appends at most one
 * changed-parcel node, chosen through the static helpers that scan the project's object list.
 * Leftover source objects go to a dialog, whose choices produce definition or approximal-specify
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using xmlMP;

namespace xmlMP9Old
{
    public class eFormParcels6 : BaseXML9
    {
        /// <summary>
        /// Scans every project object without stopping early and returns true if any has the
        /// zuBorder operation; an empty list gives false.
        /// </summary>
        public static bool prIsxChangeBorder(ALLProjectInfoItem project)
        {
            bool result = false;
            ALLObjectInfoItem[] objlst = project.GetObjectList(true);
            foreach (ALLObjectInfoItem lst in objlst)
            {
                if (lst.zuOperation == ALLZUOperation.zuBorder) result = true;
            }
            return result;
        }
        /// <summary>
        /// The last zuBorder object in the project wins; only when none exists does the
        /// number-based fallback run. The result is null if neither search finds a match, and obj
        /// is used only in the fallback.
        /// </summary>
        public static ALLObjectInfoItem objIsxChangeBorder(ALLProjectInfoItem project, ALLObjectInfoItem obj)
        {
            ALLObjectInfoItem result = null;
            ALLObjectInfoItem[] objlst = project.GetObjectList(true);
            //если есть новый контур то исходный пренадлежит новому
            foreach (ALLObjectInfoItem lst in objlst)
            {
                if (lst.zuOperation == ALLZUOperation.zuBorder) result = lst;
            }
            if (result == null) //поиск по кадастровым номерам
            {
                foreach (ALLObjectInfoItem lst in objlst)
                {
                    // Fallback match: a project object counts as the changed source when its
                    // vellenixl number is among the given object's previous numbers; the last
                    // match wins.
                    if (obj.zuPrevNumbersOnly.Contains(lst.zuVellenixlNumber)) result = lst;
                }
            }
            return result;
        }
        /// <summary>
        /// For example, if the project holds Isx objects A and B and objsrc contains only A's
        /// number, the result is just B.
        /// </summary>
        public static ALLObjectInfoItem[] objIsxDefenition(ALLProjectInfoItem project, ALLObjectInfoItem[] objsrc)
        {
            List<ALLObjectInfoItem> resultarray = new List<ALLObjectInfoItem>();
            ALLObjectInfoItem[] objlst = project.GetObjectList(true);
            foreach (ALLObjectInfoItem lst in objlst)
            {
                bool presense = false;
                foreach (ALLObjectInfoItem obj in objsrc)
                {
                    // Objects are matched by number alone, and the inner loop keeps scanning after
                    // a match.
                    if (lst.zuVellenixlNumber == obj.zuVellenixlNumber) presense = true;
                }
                // Keeps source objects whose vellenixl number is absent from the new parcels, so a
                // parcel already exported as new is not defined again.
                if (lst.zuOperation == ALLZUOperation.Isx & !presense) resultarray.Add(lst);
            }
            return resultarray.ToArray();
        }

        //формирование формы новые
        public eFormParcels6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, frmRubric frmRub, string dest, ref string usecode)
        {
            Doc = doc;
            Node = Doc.CreateElement("FormParcels");
            // The flag is computed once, so the Method attribute and every new parcel below see
            // the same value.
            bool ischangeborder=prIsxChangeBorder(arrObj[0].Project);
            // Only the first object's operation and its file parent's target code decide the
            // method for the whole form.
            AddAttribute(Doc, Node, "Method", eNewParcel6.GetMethodZU(arrObj[0].zuOperation, ischangeborder,arrObj[0].FileParent.flTargetCode), false);
            foreach (ALLObjectInfoItem obj in arrObj)
            {
                // usecode is passed by ref, so each new parcel can change the value that the next
                // parcel and the caller see.
                XmlNode node = new eNewParcel6(Doc, obj, CoordSys_GUID, changeXY,ischangeborder, xml3,frmRub,dest,ref usecode).Node;
                Node.AppendChild(node);
            }
            //изменение границ
            ALLObjectInfoItem IsxChangeBorder = objIsxChangeBorder(arrObj[0].Project, arrObj[0]);
            if (IsxChangeBorder != null)
            {
                XmlNode node = new eChangeParcel6(Doc, IsxChangeBorder, CoordSys_GUID, changeXY, frmRub,dest).Node;
                Node.AppendChild(node);
            }
            //определения
            ALLObjectInfoItem[] IsxDef = objIsxDefenition(arrObj[0].Project, arrObj);
            // The dialog opens only when leftover source objects exist, and ShowDialog blocks
            // until the user closes it.
            if (IsxDef.Length != 0)
            {
                frmParcel formParcel = new frmParcel();
                formParcel.Init(IsxDef);
                formParcel.ShowDialog();
                
                foreach (ucParcel obj in formParcel.parcels)
                {
                    if (!obj.RelatedSquare)
                    {
                     if (!(obj.Object.zuName == ALLZUName.ZU))
                     {
                         // The returned node is not appended here; Node itself is passed into the
                         // constructor instead.
                         XmlNode node = new eDefParcel6(Doc, Node, obj.Object, changeXY,  CoordSys_GUID, frmRub, dest).Node;
                     }
                     else
                     {
                         // For objects named ZU, each child gets its own definition, and the
                         // object itself gets none.
                         ALLObjectInfoItem[] arrObjChilds = obj.Object.GetChildList(true);
                         foreach (ALLObjectInfoItem child in arrObjChilds)
                         {
                             XmlNode node = new eDefParcel6(Doc, Node, child, changeXY,  CoordSys_GUID, frmRub, dest).Node;
                         }

                     }
                    
                }
                }
                // This second pass runs after every definition is built, so the approximal-specify
                // nodes are appended after them.
                foreach (ucParcel obj in formParcel.parcels)
                {  if (obj.RelatedSquare)
                   {
                       XmlNode node = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal", obj.Object, CoordSys_GUID, changeXY, false, frmRub, dest).Node;
                       Node.AppendChild(node);
                   }
                }
            }

        }
    }
}
