/*
 * Builds a Package element by sorting the objects into up to five groups, each collected in its
 * own pass over the same array. A parcel lands in exactly one of the first three groups, decided
 * by zuOperation. A non-parcel lands in the last two only for Update or CancelTechnicalError, so
 * other non-parcels produce no output. Each group element is created up front but attached only if
 * at least one object matched, which keeps empty group elements out of the package. Groups appear
 * in the fixed order of the passes.
 */
using kiCommonType;
using aldeLia;

namespace xmlKPT
{
    /// <summary>
    /// Пакет
    /// </summary>
    public class ePackage6 : BaseXML6
    {
        /// <summary>
        /// Starts empty and is passed by ref to every eFormParcels6 constructor, so a value set
        /// while building one parcel is seen by the next one and is readable on this object
        /// afterwards.
        /// </summary>
        public string usecode = "";

        public ePackage6(System.Xml.XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID
            , bool changeXY, int xml3, bool EZPChild, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //<FormParcels> Образование ЗУ
            bool haveformParcels = false;
            System.Xml.XmlNode FormParcels = Doc.CreateElement("FormParcels");
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // Every parcel whose operation is neither Update nor CancelTechnicalError counts
                // as formed here, so any further operation values also fall into this group.
                if (o.objType == ALLObjectType.Parcel && o.zuOperation != ALLZUOperation.Update && o.zuOperation != ALLZUOperation.CancelTechnicalError)
                {
                    haveformParcels = true;
                    System.Xml.XmlNode tFormParcels = new eFormParcels6(Doc, o, CoordSys_GUID, changeXY, xml3, frmRub,dest, ref usecode).Node;
                    FormParcels.AppendChild(tFormParcels);
                }
            }
            // Attached only when the pass found a match; otherwise the empty FormParcels element
            // is dropped.
            if (haveformParcels) Node.AppendChild(FormParcels);
            //<SpecifyParcels> Уточнение ЗУ
            bool haveSpecifyParcels = false;
            System.Xml.XmlNode SpecifyParcels = Doc.CreateElement("SpecifyParcels");
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // Parcels marked Update go here, not to FormParcels, because the condition above
                // excludes Update.
                if (o.objType == ALLObjectType.Parcel && o.zuOperation == ALLZUOperation.Update)
                {
                    haveSpecifyParcels = true;
                    System.Xml.XmlNode tSpecifyParcels = new eSpecifyParcels6(Doc, "SpecifyParcel", o, CoordSys_GUID, changeXY,true,frmRub,dest).Node;
                    SpecifyParcels.AppendChild(tSpecifyParcels);
                }
            }
            if (haveSpecifyParcels) Node.AppendChild(SpecifyParcels);
            //<VellenixlErrorsParcels> Исправление технической ошибки в записях ГКН о земельном участке
            bool haveVellenixlErrorsParcels = false;
            System.Xml.XmlNode VellenixlErrorsParcels = Doc.CreateElement("VellenixlErrorsParcels");
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // CancelTechnicalError parcels are excluded from FormParcels and SpecifyParcels,
                // so each parcel is written once.
                if (o.objType == ALLObjectType.Parcel && o.zuOperation == ALLZUOperation.CancelTechnicalError)
                {
                    haveVellenixlErrorsParcels = true;
                    System.Xml.XmlNode tSpecifyParcels = new eVellenixlErrorParcel(Doc, "VellenixlErrorParcel", o, CoordSys_GUID, changeXY, true,frmRub,dest).Node;
                    VellenixlErrorsParcels.AppendChild(tSpecifyParcels);
                }
            }
            if (haveVellenixlErrorsParcels) Node.AppendChild(VellenixlErrorsParcels);

            //<ExistNewObjectRealty> Уточнение ОКС
            bool haveExistNewObjectRealty = false;
            System.Xml.XmlNode ExistNewObjectsRealty = Doc.CreateElement("ExistNewObjectsRealty");
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // The same Update operation sends non-parcels to ExistNewObjectsRealty instead of
                // SpecifyParcels.
                if (o.objType != ALLObjectType.Parcel && o.zuOperation == ALLZUOperation.Update)
                {
                    haveExistNewObjectRealty = true;
                    System.Xml.XmlNode tSpecifyParcels = new eExistNewObjectRealty(Doc, o, CoordSys_GUID, changeXY,frmRub,dest).Node;
                    ExistNewObjectsRealty.AppendChild(tSpecifyParcels);
                }
            }
            if (haveExistNewObjectRealty) Node.AppendChild(ExistNewObjectsRealty);
            //<VellenixlErrorsOKS> Исправления технической ошибки в записях ГКН об объекте капитального строительства
            bool haveVellenixlErrorsOKS = false;
            System.Xml.XmlNode VellenixlErrorsOKS = Doc.CreateElement("VellenixlErrorsOKS");
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // Non-parcels with CancelTechnicalError form the last group, appended after all
                // the others.
                if (o.objType != ALLObjectType.Parcel && o.zuOperation == ALLZUOperation.CancelTechnicalError)
                {
                    haveVellenixlErrorsOKS = true;
                    System.Xml.XmlNode tSpecifyParcels = new eVellenixlErrorOKS(Doc, o, CoordSys_GUID, changeXY,frmRub,dest).Node;
                    VellenixlErrorsOKS.AppendChild(tSpecifyParcels);
                }
            }
            if (haveVellenixlErrorsOKS) Node.AppendChild(VellenixlErrorsOKS);
        }
    }
}
