/*
 * Builds a Package XML element whose content depends on the target code of the first object's
 * parent file. One group of codes produces a partition-subparcel block. Another produces either
 * one SpecifyParcel or a SpecifyParcelsApproximal wrapper with one child per object. Every other
 * code produces a form-parcels block that may set usecode.
 */
namespace xmlMP
{
    using kiCommonType;
    using System.Windows.Forms;
    using System.Xml;

    public class ePackage6 : BaseXML6
    {
        /// <summary>
        /// Stays empty unless the form-parcels branch runs, since only eFormParcels6 receives it by
        /// reference.
        /// </summary>
        public string usecode = "";

        public ePackage6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, bool EZPChild, global::xmlMP.frmRubric frmRub, string dest)
        {
            base.Doc = doc;
            base.Node = base.Doc.CreateElement("Package");
            // arrObj must hold at least one element, because the first item's code decides the
            // branch for the whole array.
            if (arrObj[0].FileParent.flTargetCode == "14" || arrObj[0].FileParent.flTargetCode == "20")
            {
                // The package node is passed in as the parent, so nothing is appended to it here.
                ePartionSubParcel6 partion = new ePartionSubParcel6(base.Doc, base.Node, arrObj, CoordSys_GUID, changeXY, frmRub, dest, true);
            }
            else if (((arrObj[0].FileParent.flTargetCode == "7") || (arrObj[0].FileParent.flTargetCode == "8")) || ((arrObj[0].FileParent.flTargetCode == "15") || (arrObj[0].FileParent.flTargetCode == "18")) || (arrObj[0].FileParent.flTargetCode == "19"))
            {
                if (arrObj.Length == 1)
                {
                    foreach (ALLObjectInfoItem item in arrObj)
                    {
                        XmlNode newChild = new eSpecifyParcels6(base.Doc, "SpecifyParcel", item, CoordSys_GUID, changeXY, true, frmRub, dest).Node;
                        base.Node.AppendChild(newChild);
                    }
                }
                else
                {
                    XmlNode node2 = base.Doc.CreateElement("SpecifyParcelsApproximal");
                    foreach (ALLObjectInfoItem item2 in arrObj)
                    {
                        XmlNode node3 = new eSpecifyParcels6(base.Doc, "SpecifyParcelApproximal", item2, CoordSys_GUID, changeXY, false, frmRub, dest).Node;
                        node2.AppendChild(node3);
                    }
                    base.Node.AppendChild(node2);
                }
            }
            else
            {
                XmlNode node4 = new eFormParcels6(base.Doc, arrObj, CoordSys_GUID, changeXY, xml3, frmRub, dest, ref this.usecode).Node;
                base.Node.AppendChild(node4);
            }
        }
    }
}
