/*
 * Builds one XML element that wraps an eExistParcel6 record for a plot and, on request, records
 * for related plots that the user picks in a dialog. For a BKSectionZU plot, its children are
 * first compared with the children of the source plot that has the same vellenixl number, and the
 * three resulting groups go to eExistParcel6. When related is set, the chosen plots are split by
 * their RelatedSquare flag. Plots without the flag become eDefParcel6 entries, and BKSectionZU
 * plots are expanded into their children. Plots with the flag become nested
 * SpecifyParcelApproximal elements, built by a recursive call with related off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using xmlMP;

namespace xmlMP9_R03
{
    /// <summary>
    /// All work happens in the constructor, and the caller reads the built element from Node. The
    /// constructor creates Node with Doc but never attaches it, so the caller must append it.
    /// </summary>
    public class eSpecifyParcels6:BaseXML9
    {
        public eSpecifyParcels6(XmlDocument doc, string Name, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool related, frmRubric frm,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement(Name);

            // These lists stay empty unless the plot is BKSectionZU, so eExistParcel6 then gets
            // three empty arrays.
            List<ALLObjectInfoItem> newObjs_parentOld = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> oldObjs_parentOld = new List<ALLObjectInfoItem>();
            List<ALLObjectInfoItem> oldObj_parentnew = new List<ALLObjectInfoItem>();

            #region Формирование новых-\старых ЗУ на основе одного исходного
            // For a single-land-use plot, its child plots are split against the children of the
            // source plot with the same vellenixl number. Source-only children, matched children,
            // and children new to the source are passed separately to eExistParcel6.
            if (obj.zuName == ALLZUName.BKSectionZU)
            {
                ALLObjectInfoItem[] newObjs = obj.GetChildList(true);
                ALLObjectInfoItem[] oldObjs = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber,true).GetChildList(true);
                // Example: source children {A, B} and current children {B, C}. A has no match and
                // goes to oldObj_parentnew, the current B goes to oldObjs_parentOld, and C goes to
                // newObjs_parentOld. Any match at all sets the flag, so duplicate numbers do not
                // change the result.
                foreach (ALLObjectInfoItem objOld in oldObjs)
                {
                    bool NEW = false;
                    foreach (ALLObjectInfoItem objNew in newObjs)
                    {
                        if (objOld.zuVellenixlNumber == objNew.zuVellenixlNumber) NEW = true;
                    }

                    if (!NEW)
                        oldObj_parentnew.Add(objOld);

                }

                foreach (ALLObjectInfoItem objNew in newObjs)
                {
                    bool OLD = false;
                    foreach (ALLObjectInfoItem objOld in oldObjs)
                    {
                        if (objOld.zuVellenixlNumber == objNew.zuVellenixlNumber) OLD = true;
                    }
                    if (OLD)
                    {
                        // The object from the current side is stored, not its source counterpart.
                        oldObjs_parentOld.Add(objNew);
                    }
                    else
                    {
                        newObjs_parentOld.Add(objNew);
                    }
                }
            }
            #endregion

            #region Формирование уточняемых ЗУ
            // This record is appended first, so it comes before every related entry added below.
            XmlNode Ex_Parcel = new eExistParcel6(Doc, obj, CoordSys_GUID, changeXY, oldObjs_parentOld.ToArray(), newObjs_parentOld.ToArray(), oldObj_parentnew.ToArray(), frm,dest).Node;
            Node.AppendChild(Ex_Parcel);
            #endregion

            #region Формирование смежных ЗУ
            if (related)
            {
                // When no candidate plots come back, the dialog is never shown and no related
                // entries are added.
                ALLObjectInfoItem[] objIsx = eFormParcels6.objIsxDefenition(obj.Project, new ALLObjectInfoItem[] { obj });
                if (objIsx.Length != 0)
                {
                    xmlMP.frmParcel frmpar = new xmlMP.frmParcel();
                    frmpar.Init(objIsx);
                    // ShowDialog blocks, so parcels is read only after the user has closed the
                    // form.
                    frmpar.ShowDialog();

                    // Two separate passes over the same list make all eDefParcel6 entries come
                    // before any SpecifyParcelApproximal element.
                    foreach (xmlMP.ucParcel ucpar in frmpar.parcels)
                    {
                        if (!ucpar.RelatedSquare)
                        {
                            if (ucpar.Object.zuName != ALLZUName.BKSectionZU)
                            {
                                // The eDefParcel6 instance is not kept; it receives Doc and Node
                                // directly.
                                new eDefParcel6(Doc, Node, ucpar.Object, changeXY, CoordSys_GUID, frm, dest);
                            }
                            else
                            {
                                ALLObjectInfoItem[] objChilds = ucpar.Object.GetChildList(true);
                                foreach (ALLObjectInfoItem objNew in objChilds)
                                {
                                    new eDefParcel6(Doc,Node, objNew, changeXY, CoordSys_GUID, frm, dest);
                                }

                            }
                        }
                    }

                    foreach (xmlMP.ucParcel ucpar in frmpar.parcels)
                    {
                        if (ucpar.RelatedSquare)
                        {
                            // Passing false for related stops the recursion, so the nested element
                            // never opens the dialog again.
                            XmlNode SpecifyParcelApproximal = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal", ucpar.Object, CoordSys_GUID, changeXY, false, frm, dest).Node;
                            Node.AppendChild(SpecifyParcelApproximal);
                        }
                    }
                }
            } 
            #endregion 
        }
    }
}
