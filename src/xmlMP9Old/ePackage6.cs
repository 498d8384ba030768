/*
 * Builds a Package element whose content is chosen from the target code of the first object's
 * file: a subparcel partition, a parcel specification or a parcel formation. The result is held in
 * Node and not attached to doc. The usecode field can change only in the formation branch, where
 * it is passed by reference.
 */
using System.Xml;
using xmlMP;


namespace xmlMP9Old
{
    public class ePackage6 : BaseXML9
    {
        /// <summary>
        /// Passed by ref to eFormParcels6, so after construction it may hold a value set there;
        /// otherwise it stays empty.
        /// </summary>
        public string usecode = "";

        public ePackage6(XmlDocument doc, kiCommonType.ALLObjectInfoItem[] arrObj,
       string CoordSys_GUID,
       bool changeXY,
       int xml3,
       bool EZPChild,
        frmRubric frmRub,
        string dest)
        {

            Doc = doc;

            Node = Doc.CreateElement("Package");

            // arrObj must hold at least one element, because the branch for all objects is chosen
            // from arrObj[0] alone.
            if ((arrObj[0].FileParent.flTargetCode == "14" || arrObj[0].FileParent.flTargetCode == "20"))
            {

                // ePartionSubParcel6 gets Node as its parent argument, and the created object
                // itself is not kept.
                ePartionSubParcel6 spm = new ePartionSubParcel6(Doc, Node, arrObj, CoordSys_GUID, changeXY, frmRub, dest, true);

            }
            else if (
            ((arrObj[0].FileParent.flTargetCode == "7") ||
            (arrObj[0].FileParent.flTargetCode == "8") ||
            (arrObj[0].FileParent.flTargetCode == "15") ||
            (arrObj[0].FileParent.flTargetCode == "18")) ||
            arrObj[0].FileParent.flTargetCode == "19")
            {
                // A single object goes straight under Package as SpecifyParcel with part set to
                // true, so the loop runs exactly once here.
                if (arrObj.Length == 1)
                {
                    foreach (kiCommonType.ALLObjectInfoItem Obj in arrObj)
                    {
                        System.Xml.XmlNode nodeSP = new eSpecifyParcels6(Doc, xmlName: "SpecifyParcel",
                        Obj: Obj,
                        CoordSys_GUID: CoordSys_GUID,
                        changeXY: changeXY,
                        part : true,
                        frmRub: frmRub, 
                        dest: dest).Node;

                        Node.AppendChild(nodeSP);
                    }

                }
                else
                {
                    // Several objects are wrapped in one SpecifyParcelsApproximal element, and
                    // each becomes a SpecifyParcelApproximal child with part set to false.
                    System.Xml.XmlNode nodeSP = Doc.CreateElement("SpecifyParcelsApproximal");


                    foreach (kiCommonType.ALLObjectInfoItem Obj in arrObj)
                    {
                        System.Xml.XmlNode nodeSP1 = new eSpecifyParcels6(Doc, xmlName: "SpecifyParcelApproximal",
                        Obj: Obj,
                        CoordSys_GUID: CoordSys_GUID,
                        changeXY: changeXY,
                        part : false,
                        frmRub: frmRub,
                        dest: dest).Node;

                        nodeSP.AppendChild(nodeSP1);
                    }


                    Node.AppendChild(nodeSP);

                }

            }
            else
            {
                // Every target code not matched above falls through to parcel formation, which
                // receives the whole array along with xml3.
                System.Xml.XmlNode nodeFP = new
                    xmlMP9Old.eFormParcels6(Doc, arrObj,
                                              CoordSys_GUID: CoordSys_GUID,
                                              changeXY: changeXY,
                                              xml3: xml3,
                                              frmRub:frmRub,
                                              dest: dest,
                                             usecode: ref usecode).Node;

               Node.AppendChild(nodeFP);

            }
          
        }

    }
}
