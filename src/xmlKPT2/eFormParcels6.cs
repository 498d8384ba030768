/*
 * Static helpers pick source objects from a project's object list by zuOperation and number, and
 * the constructor produces the parcel element by building an eNewParcel6 and taking its Node.
 */
using kiCommonType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xmlKPT2
{
    public class eFormParcels6 : BaseXML6
    {
        #region функции по Исправлению кадвого номера при совмещении
        
        /// <summary>
        /// Scans every object without stopping early and returns true if at least one has operation
        /// operID_IsxZU; an empty list gives false.
        /// </summary>
        public static bool prIsxChangeBorder(ALLProjectInfoItem project)
        {
            bool rez = false;
            ALLObjectInfoItem[] zuObj = project.GetObjectList(true);
            foreach (ALLObjectInfoItem z in zuObj)
            {
                if (z.zuOperation == ALLZUOperation.operID_IsxZU) rez = true;
            }
            return rez;
        }
        /// <summary>
        /// Обьект ИСХ для формирования образованного при Изменении Конура
        /// </summary>
        public static ALLObjectInfoItem objIsxChangeBorder(ALLProjectInfoItem project, ALLObjectInfoItem obj)
        {
            ALLObjectInfoItem rez = null;
            ALLObjectInfoItem[] zuObj = project.GetObjectList(true);
            foreach (ALLObjectInfoItem z in zuObj)
            {
                // The last IsxZU object in list order wins; only when there is none does the
                // second loop take the last object whose number is in obj.zuPrevNumbersOnly, or
                // else null is returned.
                if (z.zuOperation == ALLZUOperation.operID_IsxZU) rez = z;
            }
            if (rez == null)
            {
                foreach (ALLObjectInfoItem z in zuObj)
                {
                    if (obj.zuPrevNumbersOnly.Contains(z.zuVellenixlNumber)) rez = z;
                }
            }
            return rez;
        }
        /// <summary>
        /// Обьект ИСХ для формирования образованного при Образовании
        ///  - не записан в заявлении
        /// </summary>
        public static ALLObjectInfoItem[] objIsxDefenition(ALLProjectInfoItem project, ALLObjectInfoItem[] objsrc)
        {
            // Collects the Defenition objects whose vellenixl number matches none of objsrc.
            List<ALLObjectInfoItem> rez = new List<ALLObjectInfoItem>();
            ALLObjectInfoItem[] zuObj = project.GetObjectList(true);
            foreach (ALLObjectInfoItem z in zuObj)
            {
                // findDecl becomes true if any objsrc entry shares z's number; for example, a
                // Defenition object numbered X is excluded when objsrc holds X.
                bool findDecl = false;
                foreach (ALLObjectInfoItem objs in objsrc)
                {
                    if (z.zuVellenixlNumber == objs.zuVellenixlNumber)  findDecl = true;
                }

                if (z.zuOperation==ALLZUOperation.operID_Defenition & !findDecl ) rez.Add(z);
                    
                    
                
            }
            return rez.ToArray();
        }
        #endregion

        public eFormParcels6(XmlDocument doc, ALLObjectInfoItem obj,string CoordSys_GUID,bool changeXY, int xml3, xmlMP.frmRubric frmRub,string dest,ref string usecode)
        {
            Doc = doc;
            // usecode is passed by ref, so eNewParcel6 can change the caller's value; this class
            // adds nothing to that node.
            Node = new eNewParcel6(Doc, obj,CoordSys_GUID,changeXY, false, xml3, frmRub,dest,ref usecode).Node;
        }
    }
}
