/*
 * Builds a Package element whose content depends on the target code of the first object's parent
 * file. Codes 14 and 20 go to the sub-parcel partition builder, codes 7, 8, 15, 18 and 19 produce
 * specifying-parcel elements, and every other code produces form-parcel content. Only the
 * form-parcel branch can change usecode.
 */
using System.Xml;
using kiCommonType;

namespace xmlMP9
{
    /// <summary>
    /// Пакет данных ePackage
    /// </summary>
    public class ePackage6:BaseXML9
    {
        /// <summary>
        /// Filled by eFormParcels6 through a ref argument; stays empty for every other branch.
        /// </summary>
        public string usecode = "";
        /// <summary>
        /// Пакет данных ePackage
        /// </summary>
        /// <param name="doc">XML документ</param>
        /// <param name="arrObj">Объекты</param>
        /// <param name="CoordSys_GUID">GUID системы координат</param>
        /// <param name="changeXY">Поменять местами X и Y</param>
        /// <param name="dest">Назначение</param>
        public ePackage6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, bool EZPChild, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            // Only arrObj[0] is inspected, so the array must hold at least one object and the
            // whole array follows the branch chosen by that object.
            if (arrObj[0].FileParent.flTargetCode == "14" || arrObj[0].FileParent.flTargetCode == "20")
            {
                // The builder receives Node as its parent and its result is not appended here.
                new ePartionSubParcel6(Doc, Node, arrObj, CoordSys_GUID, changeXY,frmRub, dest, true);
            }
            else if (arrObj[0].FileParent.flTargetCode == "7" || arrObj[0].FileParent.flTargetCode == "8" || arrObj[0].FileParent.flTargetCode == "15" || arrObj[0].FileParent.flTargetCode == "18" || arrObj[0].FileParent.flTargetCode == "19")
            {
                // One object gives a SpecifyParcel directly under Package; several objects are
                // wrapped in a SpecifyParcelsApproximal container instead.
                if(arrObj.Length == 1)
                {
                    foreach (ALLObjectInfoItem obj in arrObj)
                    {
                        // The loop runs exactly once here; the true flag sets this element apart
                        // from the approximal case below.
                        XmlNode sp = new eSpecifyParcels6(Doc, "SpecifyParcel", obj, CoordSys_GUID, changeXY, true, frmRub, dest).Node;
                        Node.AppendChild(sp);
                    }
                }
                else
                {
                    XmlNode sp = Doc.CreateElement("SpecifyParcelsApproximal");
                    foreach (ALLObjectInfoItem obj in arrObj)
                    {
                        // The false flag marks each child as an approximal parcel inside the
                        // shared container.
                        XmlNode spapr = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal", obj, CoordSys_GUID, changeXY, false,frmRub, dest).Node;
                        sp.AppendChild(spapr);
                    }
                    Node.AppendChild(sp);
                }
            }
            else
            {
                // All objects go to one form-parcels builder, which may write usecode.
                XmlNode sp = new eFormParcels6(Doc, arrObj, CoordSys_GUID, changeXY, xml3, frmRub, dest, ref usecode).Node;
                Node.AppendChild(sp);
            }
        }

    }
}
