/*
 * Builds the top-level sections of the output XML: the coordinate system list, the Package of
 * objects grouped by operation, and the ExplanatoryNote with file-level data. Each class builds
 * its element in Node and does not attach it to anything, so the caller must append Node itself.
 * ePackage6 sorts every ALLObjectInfoItem into a section by two tests: whether objType is -1, and
 * whether zuOperation is Zu441, Zu449 or something else. Each section is added only when it gets
 * at least one child. eExplanatoryNote reads file-level data from arrObj[0], so it needs at least
 * one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKPT2
{
    /// <summary>
    /// Builds the CoordSystems element and can test whether all points of a set of objects share a
    /// given kind of measurement method.
    /// </summary>
    public class eCoord_Systems6 : BaseXML6
    {
        /// <summary>
        /// Returns true only when every point of every object has one of the two listed pntMethod
        /// codes; any other code makes it false. Empty inputs give true. The loops do not stop at
        /// the first mismatch.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool ret = true;
            foreach (ALLObjectInfoItem o in objs)
            {
                geomPointItem[] point = geomPointItem.GetObjectPoints(o.Id, true);
                foreach (geomPointItem pnt in point)
                {
                    if (pnt.pntMethod != "692006000000" && pnt.pntMethod != "692003000000") {
                        ret = false;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Creates one CoordSystem entry. Its CsId is "Id" followed by the GUID text, so a GUID
        /// "abc" gives "Idabc".
        /// </summary>
        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode CoordSystem = Doc.CreateElement("CoordSystem");
            AddAttribute(Doc, CoordSystem, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, CoordSystem, "Name", name, false);
            Node.AppendChild(CoordSystem);
        }
    }
    
    /// <summary>
    /// Builds the Package element. Its sections appear in a fixed order: FormParcels,
    /// SpecifyParcels, VellenixlErrorsParcels, ExistObjectsRealty, VellenixlErrorsOKS.
    /// </summary>
    public class ePackage6 : BaseXML6
    {

        /// <summary>
        /// Starts empty and is passed by ref to each eNewParcel6, so after construction it holds
        /// whatever the last of those calls left in it.
        /// </summary>
        public string usecode = "";
        public ePackage6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, bool EZPChild,xmlMP.frmRubric frmRub,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            bool FormParcel = false;
            // New parcels are grouped under FormParcel elements, one element per distinct
            // objOperationKptMetod.
            XmlNode xFormPar = Doc.CreateElement("FormParcels");
            //новые
            foreach (ALLObjectInfoItem zu in arrObj)
            {
                //кроме уточнения и исправления ошибок
                if ((int)zu.objType == -1 && zu.zuOperation != ALLZUOperation.Zu441
                    && zu.zuOperation != ALLZUOperation.Zu449 
                    )
                {
                    // Set here so that FormParcels is added only when at least one new parcel was
                    // written.
                    FormParcel = true;
                    string method = zu.objOperationKptMetod;
                    //поиск
                    XmlNode xFormParcel = null;
                    bool find = false;
                    // This search scans the FormParcel elements built so far for one with the same
                    // Method. Parcels with methods A, B, A therefore give two FormParcel elements,
                    // the first holding two parcels, in first-seen order.
                    foreach (XmlNode xx in xFormPar.ChildNodes)
                    {
                        if (xx.Attributes["Method"].Value == method)
                        {
                            xFormParcel = xx;
                            find = true;
                        }
                    }
                    // A new FormParcel is created only when no existing one matches, so each
                    // Method value occurs at most once.
                    if (!find)
                    {
                        xFormParcel = Doc.CreateElement("FormParcel");
                        AddAttribute(Doc, xFormParcel, "Method", method, false);
                        xFormPar.AppendChild(xFormParcel);
                    }

                    XmlNode xNewPar = new eNewParcel6(Doc, zu, CoordSys_GUID, changeXY, false, xml3, frmRub, dest, ref usecode).Node;
                    xFormParcel.AppendChild(xNewPar);
                }
            }
            if (FormParcel) Node.AppendChild(xFormPar);

            //Уточн
            bool uZU = false;
            XmlNode xlZU = Doc.CreateElement("SpecifyParcels");
            foreach (ALLObjectInfoItem zu in arrObj)
            {
                // Only parcels (objType -1) under Zu441 go to SpecifyParcels.
                if ((int)zu.objType == -1 && zu.zuOperation == ALLZUOperation.Zu441)
                {
                    uZU = true;
                    XmlNode xSpecParcel = new eSpecifyParcels6(Doc, "SpecifyParcel", zu, CoordSys_GUID, changeXY, true, frmRub, dest).Node;
                    xlZU.AppendChild(xSpecParcel);
                }
            }
            if (uZU) Node.AppendChild(xlZU);

            //Исп
            bool UZU = false;
            XmlNode xlUZU = Doc.CreateElement("VellenixlErrorsParcels");
            foreach (ALLObjectInfoItem zu in arrObj)
            {
                // Only parcels (objType -1) under Zu449 go to VellenixlErrorsParcels.
                if ((int)zu.objType == -1 && zu.zuOperation == ALLZUOperation.Zu449)
                {
                    UZU = true;
                    XmlNode xSpecParcel = new eVellenixlErrorParcel(Doc, "VellenixlErrorParcel", zu, CoordSys_GUID, changeXY, true, frmRub, dest).Node;
                    xlUZU.AppendChild(xSpecParcel);
                }
            }
            if (UZU) Node.AppendChild(xlUZU);

            // уточнить Объект недвижимости
            bool OKS = false;
            XmlNode xl = Doc.CreateElement("ExistObjectsRealty");
            foreach (ALLObjectInfoItem zu in arrObj)
            {
                // Non-parcel objects under Zu441 go to ExistObjectsRealty and under Zu449 to
                // VellenixlErrorsOKS; such objects with other operations are not written at all.
                if ((int)zu.objType != -1 && zu.zuOperation == ALLZUOperation.Zu441)
                {
                    OKS = true;
                    // Each such object becomes one entry, in the order of arrObj.
                    XmlNode xOKS = new eExistNewObjectRealty(Doc, zu, CoordSys_GUID, changeXY, frmRub, dest).Node;
                    xl.AppendChild(xOKS);
                }
            }
            if (OKS) Node.AppendChild(xl);


            // исправить Объект недвижимости
            bool OKSu = false;
            XmlNode xlu = Doc.CreateElement("VellenixlErrorsOKS");
            foreach (ALLObjectInfoItem zu in arrObj)
            {
                if ((int)zu.objType != -1 && zu.zuOperation == ALLZUOperation.Zu449)
                {
                    OKSu = true;
                    XmlNode xOKS = new eVellenixlErrorOKS(Doc, zu, CoordSys_GUID, changeXY, frmRub, dest).Node;
                    xlu.AppendChild(xOKS);
                }
            }
            if (OKSu) Node.AppendChild(xlu);
        }
    }

    /// <summary>
    /// Builds the ExplanatoryNote element, containing: territory text, cadastral blocks, clients,
    /// contractor, underlying document, the submitted documents and free-text explanations.
    /// </summary>
    public class eExplanatoryNote : BaseXML6
    {
        public string usecode = "";
        /// <summary>
        /// arrObj must have at least one item, because every file-level value comes from arrObj[0].
        /// ki must have a non-null ParentSubject, which supplies the contractor's organization.
        /// </summary>
        public eExplanatoryNote(XmlDocument doc, ALLObjectInfoItem[] arrObj,string CoordSys_GUID, bool changeXY, int xml3, bool EZPChild,xmlMP.frmRubric frmRub,string dest,itUserItem ki)
        {
            Doc = doc;
            Node = Doc.CreateElement("ExplanatoryNote");

            //--дату формирования ЭиОО
            AddAttribute(Doc, Node, "DateVellenixl", arrObj[0].FileParent.flDateEnd.ToString("yyyy-MM-dd"), false);
            // The document list is read once and used twice: for the underlying document and for
            // the Documents list.
            ALLDocInfoItem[] col = arrObj[0].FileParent.GetDocList();

            XmlNode InformationTerritory = Doc.CreateElement("InformationTerritory");
            InformationTerritory.InnerText = arrObj[0].FileParent.flActKn;
            Node.AppendChild(InformationTerritory);

            //--кадастровый квартал(ы), в пределах которого(ых) выполнялись кадастровые работы
            List<string> block = new List<string>();
            foreach (ALLObjectInfoItem info in arrObj)
            {
                // Blocks are gathered from the objects and from their previous vellenixl numbers,
                // kept in first-seen order without duplicates or empty values.
                if (!String.IsNullOrEmpty(info.zuVellenixlBlock) && !block.Contains(info.zuVellenixlBlock))
                    block.Add(info.zuVellenixlBlock);

                // Previous numbers are looked up by each object's Id, with ALLICFileType.File as
                // the type.
                AllPrevVellenixlNumber[] arrNom = AllPrevVellenixlNumber.GetPrevVellenixlNumber(info.Id, ALLICFileType.File);
                if (arrNom.Length != 0)
                {
                    foreach (AllPrevVellenixlNumber pr in arrNom)
                    {
                        if (!String.IsNullOrEmpty(pr.VellenixlNumber) && !block.Contains(pr.VellenixlNumber))
                            block.Add(pr.VellenixlNumber);
                    }
                }
            }

            // VellenixlBlocks is appended even when no block was found, in which case it has no
            // children.
            XmlNode VellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
            foreach (string b in block)
            {
                XmlNode tb = Doc.CreateElement("VellenixlBlock");
                tb.InnerText = b;
                VellenixlBlocks.AppendChild(tb);
            }
            Node.AppendChild(VellenixlBlocks);

            // Clients is written only when the file's customer subject is found. The customer
            // comes first, followed by the subjects linked to the file.
            itSubjectItem subj = itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId);
            if (subj != null)
            {
                //--Заказчики
                List<itSubjectItem> subjList = new List<itSubjectItem>();
                subjList.Add(subj);
                List<ALLLinkFileSubject> ll = new List<ALLLinkFileSubject>();
                ll.AddRange(ALLLinkFileSubject.GetList(arrObj[0].FileParent));
                foreach (ALLLinkFileSubject l in ll) { subjList.Add(l.Subject); }

                XmlNode Clients = Doc.CreateElement("Clients");
                foreach (itSubjectItem s in subjList)
                {
                    // Subject types 4 and 2 produce the same Governance block, with Name, INN and
                    // OGRN. Subjects of types other than 1, 2 and 4 are skipped, so Clients can
                    // end up empty but is still appended.
                    if (s.nTypeSubject == 4)
                    {
                        XmlNode Client = Doc.CreateElement("Client");
                        XmlNode Governance = Doc.CreateElement("Governance");
                        XmlNode Name = Doc.CreateElement("Name");
                        Name.InnerText = s.urFullName;
                        Governance.AppendChild(Name);
                        XmlNode INN = Doc.CreateElement("INN");
                        INN.InnerText = s.urINN;
                        Governance.AppendChild(INN);
                        XmlNode OGRN = Doc.CreateElement("OGRN");
                        OGRN.InnerText = s.urOGRN;
                        Governance.AppendChild(OGRN);
                        Client.AppendChild(Governance);
                        Clients.AppendChild(Client);
                    }

                    if (s.nTypeSubject == 2)
                    {
                        XmlNode Client = Doc.CreateElement("Client");
                        XmlNode Governance = Doc.CreateElement("Governance");
                        XmlNode Name = Doc.CreateElement("Name");
                        Name.InnerText = s.urFullName;
                        Governance.AppendChild(Name);
                        XmlNode INN = Doc.CreateElement("INN");
                        INN.InnerText = s.urINN;
                        Governance.AppendChild(INN);
                        XmlNode OGRN = Doc.CreateElement("OGRN");
                        OGRN.InnerText = s.urOGRN;
                        Governance.AppendChild(OGRN);
                        Client.AppendChild(Governance);
                        Clients.AppendChild(Client);
                    }


                    if (s.nTypeSubject == 1)
                    {
                        XmlNode Client = Doc.CreateElement("Client");
                        XmlNode Person = Doc.CreateElement("Person");
                        // InnerXml parses the returned text as XML markup, so it must be a
                        // well-formed fragment; otherwise the assignment throws XmlException.
                        Person.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v2(s.nSubjectID, true);
                        Client.AppendChild(Person);
                        Clients.AppendChild(Client);
                    }
                }
                Node.AppendChild(Clients);
            }
            //--сведения о кадастровом инженере
            XmlNode Contractors = Doc.CreateElement("Contractors");
            // SNILS is passed with dashes and spaces removed, so "111-222-333 44" becomes
            // "11122233344". The contract number and date are taken from the file.
            XmlNode Contractor = new eContractor6(Doc,
            ki.LastName, ki.Name, ki.PatName,
            ki.OGRN,
            ki.SNILS.Replace("-", "").Replace(" ", ""),
            ki.Sro_Reestr, ki.Sro_ReestrDate,
               ki.Telefon, ki.Email,
              ki.Adres,
                    ki.ParentSubject.urShortName,
                 ki.ParentSubject.GetAdressView(),
               arrObj[0].FileParent.flNumDog,
               arrObj[0].FileParent.flDateDog).Node;
                Contractors.AppendChild(Contractor);

            
                Node.AppendChild(Contractors);

            //--один из документов-оснований
            foreach (ALLDocInfoItem doc1 in col)
            {
                // Only the first document flagged doKrUnderlyingDocument is written, because the
                // loop breaks right after it.
                if (doc1.doKrUnderlyingDocument)
                {
                    AddDocument(Doc, null, "UnderlyingDocument", doc1, frmRub.SelectListDoc);
                    break;
                }
            }

            //--перечень документов, представленных заказчиком
            XmlNode subDocs = Doc.CreateElement("Documents");
            // Documents is added only when at least one document has doInclude set.
            bool ok2 = false;
            foreach (ALLDocInfoItem doc1 in col)
            {
                if (doc1.doInclude)
                {
                    ok2 = true;
                    AddDocument(Doc, subDocs, "Document", dest, doc1, frmRub.SelectListDoc,true);
                }
            }
            if (ok2) Node.AppendChild(subDocs);

            //--дополнительная информация о проведённых кадастровых работах
            ALLExplanationsSections[] arrid = ALLExplanationsSections.GetList(arrObj[0].Project.Id);
            // Each explanation section of the project becomes its own Explanation element directly
            // under the note, in the order GetList returns them.
            if (arrid.Length != 0)
            {
                foreach (ALLExplanationsSections id in arrid)
                {
                    XmlNode Explanation = Doc.CreateElement("Explanation");
                    Explanation.InnerText = id.refText;
                    Node.AppendChild(Explanation);
                }
            }
        }
    }
}
