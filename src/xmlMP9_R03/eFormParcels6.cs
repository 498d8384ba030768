/*
 * Builds the FormParcels XML element for one or more plots of a project. The constructor sets the
 * Method attribute from the first plot and appends a new-parcel node for each plot. It then
 * appends a change-parcel node if a border-disagreement contour is found. Finally it lets the user
 * pick, in a dialog, among the project's defined contours: those not tied to the map become
 * defined-parcel entries, and those tied to it become SpecifyParcelApproximal nodes. The three
 * static helpers scan the project's object list and decide which of these extra sections appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using xmlMP;

namespace xmlMP9_R03
{
    /// <summary>
    /// "Form_Parcels_v06.xsd"
    /// </summary>
    public class eFormParcels6 : BaseXML9
    {
        /// <summary>
        /// Есть ли контур несогласования в проекте
        /// </summary>
        public static bool prIsxChangeBorder(kiCommonType.ALLProjectInfoItem project)
        {
            // The loop never stops early, so the result is true if any object in the list has the
            // isxChangeBorder operation.
            bool res = false;
            kiCommonType.ALLObjectInfoItem[] ls = project.GetObjectList(true);
            foreach (kiCommonType.ALLObjectInfoItem obj in ls)
                if (obj.zuOperation == kiCommonType.ALLZUOperation.isxChangeBorder) res = true;

            return res;
        }
        /// <summary>
        /// контур несогласования
        /// </summary>
        public static kiCommonType.ALLObjectInfoItem objIsxChangeBorder(kiCommonType.ALLProjectInfoItem project, kiCommonType.ALLObjectInfoItem obj)
        {
            // Both passes below overwrite res on every match, so the last matching object in list
            // order is returned, or null if neither pass matches.
            kiCommonType.ALLObjectInfoItem res = null;
            kiCommonType.ALLObjectInfoItem[] ls = project.GetObjectList(true);
            foreach (kiCommonType.ALLObjectInfoItem o in ls)
                if (o.zuOperation == kiCommonType.ALLZUOperation.isxChangeBorder) res = o;

            //Если определяется по карте=сети
            if (res == null)
                foreach (kiCommonType.ALLObjectInfoItem o in ls) if (obj.zuPrevNumbersOnly.Contains(o.zuVellenixlNumber)) res = o;

            return res;
        }
       /// <summary>
       /// Контуры определения
       /// </summary>
        public static kiCommonType.ALLObjectInfoItem[] objIsxDefenition(kiCommonType.ALLProjectInfoItem project, kiCommonType.ALLObjectInfoItem[] objsrc)
        {
            List<kiCommonType.ALLObjectInfoItem> objs1 = new List<kiCommonType.ALLObjectInfoItem>();
            kiCommonType.ALLObjectInfoItem[] ls = project.GetObjectList(true);
            foreach (kiCommonType.ALLObjectInfoItem obj in ls) 
            {
                bool f = false;
                // f becomes true when obj shares its vellenixl number with any source object,
                // which keeps the plots being formed out of the result. Example: if A and B are
                // both isxDefenition and B's number matches an item of objsrc, only A is returned.
                foreach (kiCommonType.ALLObjectInfoItem o in objsrc) if (obj.zuVellenixlNumber == o.zuVellenixlNumber) f = true;
                if (obj.zuOperation == kiCommonType.ALLZUOperation.isxDefenition && !f)
                    objs1.Add(obj);
            }
            // Returns an empty array, not null, when nothing matches, which the caller tests by
            // Length.
            return objs1.ToArray();
        }

       /// <summary>
       /// добавление одного или несколько участков
       /// </summary>
       /// <param name="xml3">1-новый реквизи, 0-старый</param>
        public eFormParcels6(XmlDocument doc, kiCommonType.ALLObjectInfoItem[] arrObj, string CoordSys_GUID, Boolean changeXY, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
       {
            Doc = doc;

            // Node is created in doc but not attached to it here; the caller receives it through
            // Node.
            Node = Doc.CreateElement("FormParcels");

            // Only the first plot's project is checked, and arrObj must hold at least one item or
            // the indexing throws.
            bool isIsxChangeBorder = prIsxChangeBorder(arrObj[0].Project);

            // Method depends only on the first plot's operation and its file's target code, even
            // when several plots are passed.
            AddAttribute(Doc, Node, "Method", eNewParcel6.GetMethodZU(arrObj[0].zuOperation, isIsxChangeBorder, arrObj[0].FileParent.flTargetCode), false);

            //Образуемые участки
            foreach (var item in arrObj)
            {
                // usecode passes by ref through each eNewParcel6 in turn, so a value changed by
                // one item is what the next item receives and what the caller gets back.
                XmlNode NodeParcel = new eNewParcel6(Doc, item, CoordSys_GUID, changeXY, isIsxChangeBorder, xml3, frmRub, dest, ref usecode).Node;
                Node.AppendChild(NodeParcel);
            }

            // Falls back to a plot whose vellenixl number is among the first plot's previous
            // numbers only when no object is marked isxChangeBorder; otherwise the last marked
            // object wins.
            kiCommonType.ALLObjectInfoItem objCh = objIsxChangeBorder(arrObj[0].Project, arrObj[0]);

            if (objCh != null)
            {
                XmlNode NodeParcel = new eChangeParcel6(Doc, objCh, CoordSys_GUID, changeXY, frmRub, dest).Node;
                Node.AppendChild(NodeParcel);
            }

            //Определяемые
            kiCommonType.ALLObjectInfoItem[] objs = objIsxDefenition(arrObj[0].Project, arrObj);

            // The selection dialog is shown only when the project has defined contours outside
            // arrObj.
            if (objs.Length > 0)
            {
                xmlMP.frmParcel frm = new frmParcel();
                frm.Init(objs);
                // ShowDialog blocks until the form closes, so frm.parcels is read only after the
                // user has made the choices.
                frm.ShowDialog();
                foreach (ucParcel p in frm.parcels)
                {
                    //Если выбрано по карте то блок НЕТ в файле
                    if (!p.RelatedSquare)
                    {
                        // A Block_ object gets no entry itself; each of its children gets its own
                        // defined-parcel entry, built with Node as parent.
                        if (p.Object.zuName != kiCommonType.ALLZUName.Block_)
                        {
                            new eDefParcel6(Doc, Node, p.Object, changeXY, CoordSys_GUID, frmRub, dest);
                        }
                        else
                        {
                            //указывается для дочерних
                            kiCommonType.ALLObjectInfoItem[] objsd = p.Object.GetChildList(true);
                            foreach (kiCommonType.ALLObjectInfoItem o in objsd)
                            {
                                new eDefParcel6(Doc, Node, o, changeXY, CoordSys_GUID, frmRub, dest);
                            }
                        }
                    }
                }

                //Специализированный

                foreach (ucParcel p in frm.parcels)
                {
                    // This is a separate second pass, so the approximal-specification nodes come
                    // after every defined-parcel entry instead of being interleaved with them.
                    if (p.RelatedSquare)
                    {
                        XmlNode NodeParcel = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal",
                                p.Object, CoordSys_GUID, changeXY, false,frmRub, dest).Node;
                        Node.AppendChild(NodeParcel);                        
                    }                    
                }
            }
        }
    }
}
