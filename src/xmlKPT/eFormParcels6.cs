/*
 * Scans a project's objects, fetched with GetObjectList(true), for ChangeBorder and ReDefenition
 * operations. A constructor also takes its Node from the element eNewParcel6 builds for the given
 * object. The static methods keep no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;

namespace xmlKPT
{
    public class eFormParcels6 : BaseXML6
    {
        /// <summary>
        /// Returns true if any object in the list has the ChangeBorder operation. The loop runs to
        /// the end without breaking, and an empty project yields false.
        /// </summary>
        public static bool prIsxChangeBorder(ALLProjectInfoItem project)
        {
            bool answer = false;
            ALLObjectInfoItem[] PrObjects = project.GetObjectList(true);
            foreach (ALLObjectInfoItem objx in PrObjects)
            {
                if (objx.zuOperation == ALLZUOperation.ChangeBorder) answer = true;
            }
            return answer;
        }

        /// <summary>
        /// A later match overwrites an earlier one, so the last ChangeBorder object wins. Only when
        /// there is none does the second pass look for the last object whose vellenixl number is
        /// contained in obj.zuPrevNumbersOnly. If that finds nothing either, null is returned.
        /// </summary>
        public static ALLObjectInfoItem objIsxChangeBorder(ALLProjectInfoItem project, ALLObjectInfoItem obj)
        {
            ALLObjectInfoItem answer = null;
            ALLObjectInfoItem[] PrObjects = project.GetObjectList(true);
            foreach (ALLObjectInfoItem objx in PrObjects)
            {
                if (objx.zuOperation == ALLZUOperation.ChangeBorder) answer = objx;
            }
            if (answer == null)
            {
                foreach (ALLObjectInfoItem objx in PrObjects)
                {
                    if (obj.zuPrevNumbersOnly.Contains(objx.zuVellenixlNumber)) answer = objx;
                }
            }
            return answer;
        }

        /// <summary>
        /// Returns project objects marked ReDefenition whose vellenixl number matches none of
        /// objsrc; an empty objsrc returns every ReDefenition object.
        /// </summary>
        public static ALLObjectInfoItem[] objIsxDefenition(ALLProjectInfoItem project, ALLObjectInfoItem[] objsrc)
        {
            var answer = new List<ALLObjectInfoItem>();
            ALLObjectInfoItem[] PrObjects = project.GetObjectList(true);
            foreach (ALLObjectInfoItem objx in PrObjects)
            {
                bool prov = false;
                foreach (ALLObjectInfoItem objl in objsrc)
                {
                    if (objx.zuVellenixlNumber == objl.zuVellenixlNumber) prov = true;
                }

                if (objx.zuOperation == ALLZUOperation.ReDefenition & !prov) answer.Add(objx);
            }
            return answer.ToArray();
        }



        public eFormParcels6(System.Xml.XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
        {
            Doc = doc;

            // The form-parcel node is exactly eNewParcel6's element. usecode is passed by ref, so
            // any change eNewParcel6 makes to it reaches this constructor's caller.
            Node = new eNewParcel6(Doc, obj, CoordSys_GUID, changeXY, false, xml3, frmRub, dest, ref usecode).Node;
        }
    }
}
