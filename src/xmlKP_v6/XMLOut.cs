/*
 * Builds a package of two XML documents for a set of exported objects, a map plan and a ZoneToGKN
 * request, copies the files they reference into an attachments folder, validates both against XSD
 * schemas and can sign the result. SavePackage is the entry point: it creates the package folders,
 * shows the frmRubric dialog where the user picks documents, then calls SaveMapPlan and
 * SaveREQMapPlanZONE in that order. Both methods read the same dialog, the same first object's
 * FileParent and the same per-instance package GUID, so the two files and the folder name share
 * one identifier. AddAppliedDoc and AddAppliedDocReq write document requisites into the two
 * documents, and the second one also copies attached files. In check-only mode everything is
 * written to a temporary folder that is deleted at the end, and signing is skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace xmlKP_v6
{
    /// <summary>
    /// Holds the identity of one package. The GUIDs are created once in the constructor, so every
    /// document and file name written by one instance agrees. A new package needs a new instance.
    /// </summary>
    public class XMLOut : BaseXML
    {
        /// <summary>
        /// Random package GUID. Its string form goes into the root guid/GUID attributes, both XML
        /// file names and the package folder name.
        /// </summary>
        private Guid packageGUIDu;
        /// <summary>
        /// Cached string form of packageGUIDu, so every attribute and path uses the identical text.
        /// </summary>
        private string packageGUIDString;
        /// <summary>
        /// Separate random GUID given as a string to both eObjectZONE and eCoord_Systems in the map
        /// plan, so the identifiers written by the two builders agree.
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// Objects to export. Only element 0 is read directly, for FileParent, kpSystemCoord and
        /// kpZoneCode. The whole array goes to the territory builders, and an empty array makes
        /// every save method throw IndexOutOfRangeException.
        /// </summary>
        private kiCommonType.ALLObjectInfoItem[] arrObj;
        #region Constructor
        /// <summary>
        /// Stores the caller's array reference, so later changes to that array are seen by the save
        /// methods.
        /// </summary>
        public XMLOut(kiCommonType.ALLObjectInfoItem[] arrObj)
        {
            this.packageGUIDu = Guid.NewGuid();
            this.coordSysGUID = Guid.NewGuid();
            this.packageGUIDString = packageGUIDu.ToString();
            this.arrObj = arrObj;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Read-only accessors for the identifiers fixed in the constructor.
        /// </summary>
        public Guid PackageGUIDu
        {
            get { return packageGUIDu; }
        }

        public string PackageGUIDString
        {
            get { return packageGUIDString; }
        }

        public Guid CoordSysGUID
        {
            get { return coordSysGUID; }
        }
        #endregion
       
        /// <summary>
        /// Returns false only when flTargetCode is exactly "202", "204", "302" or "304", and true
        /// for any other value including null. For example, "204" gives false and "203" gives true.
        /// SavePackage passes the negated result to frm.InitChange.
        /// </summary>
        public static bool NewOrExist(kiCommonType.ALLFileInfoItem _file)
        {
            if (_file.flTargetCode == "202" || _file.flTargetCode == "204" || _file.flTargetCode == "302" || _file.flTargetCode == "304") return false; else return true;
        }

        /// <summary>
        /// Appends one underlying_document element to parent for the map plan. It holds a
        /// document_requisites group in the DocAtt1 namespace and an additional_map group with
        /// scale and dates. No files are touched here.
        /// </summary>
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent,
        string Code, string Name, string Series, string Number,
        string Date, string IssueOrgan, string Kind, string Original_Sheet,
        bool bAppliedFile, string AppliedFile, string link, string dest,
        string scale, string datecreate, string dateupdate,long docid, kiCommonType.ALLDocInfoItem docum)
        {
            // Outer element, filled only after both child groups are complete so it is attached to
            // parent fully built.
            var eUnderDoc = doc.CreateElement("iMAP1", "underlying_document", XSDnamespace.iMAP1);

            var eDocReqv = doc.CreateElement("iMAP1", "document_requisites", XSDnamespace.iMAP1);

            var eDocCode = doc.CreateElement("DocAtt1", "document_code", XSDnamespace.baseDocAtt1);
            eDocCode.InnerText = Code;
            var eDocName = doc.CreateElement("DocAtt1", "document_name", XSDnamespace.baseDocAtt1);
            eDocName.InnerText = Name;
            var eDocSeries = doc.CreateElement("DocAtt1", "document_series", XSDnamespace.baseDocAtt1);
            eDocSeries.InnerText = Series;
            var eDocNumber = doc.CreateElement("DocAtt1", "document_number", XSDnamespace.baseDocAtt1);
            eDocNumber.InnerText = Number;
            var eDate = doc.CreateElement("DocAtt1", "document_date", XSDnamespace.baseDocAtt1);
            // An empty Date is replaced by the current local date in yyyy-MM-dd form, so
            // document_date is never written empty when given "".
            eDate.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            var eIssue = doc.CreateElement("DocAtt1", "document_issuer", XSDnamespace.baseDocAtt1);
            eIssue.InnerText = IssueOrgan;

            eDocReqv.AppendChild(eDocCode);
            eDocReqv.AppendChild(eDocName);
            // Series is written only when it is neither null nor empty. Code, name, number, date
            // and issuer are always written in this fixed order, even when their text is empty.
            if (Series != string.Empty && Series != null) eDocReqv.AppendChild(eDocSeries);
            eDocReqv.AppendChild(eDocNumber);
            eDocReqv.AppendChild(eDate);
            eDocReqv.AppendChild(eIssue);


            var eAdditionalMap = doc.CreateElement("iMAP1", "additional_map", XSDnamespace.iMAP1);

            var eScale = doc.CreateElement("iMAP1", "scale", XSDnamespace.iMAP1);
            eScale.InnerText = scale;
            var eDateCreate = doc.CreateElement("iMAP1", "date_create", XSDnamespace.iMAP1);
            eDateCreate.InnerText = datecreate;
            var eDateUpdate = doc.CreateElement("iMAP1", "date_update", XSDnamespace.iMAP1);
            eDateUpdate.InnerText = dateupdate;


            eAdditionalMap.AppendChild(eScale);
            eAdditionalMap.AppendChild(eDateCreate);
            // date_update is left out when dateupdate is empty, while scale and date_create are
            // always present.
            if (dateupdate != string.Empty) eAdditionalMap.AppendChild(eDateUpdate);



            eUnderDoc.AppendChild(eDocReqv);
            eUnderDoc.AppendChild(eAdditionalMap);

            parent.AppendChild(eUnderDoc);
        }

        /// <summary>
        /// Builds a Docl5 Document element for the ZoneToGKN request and, when link names an
        /// existing file, copies that file into dest and points an AppliedFile element at it. The
        /// copy happens before inReq is checked, so the file lands in dest even when the element is
        /// finally not attached.
        /// </summary>
        public void AddAppliedDocReq(XmlDocument doc, XmlNode parent,
        string Code, string Name, string Series, string Number,
        string Date, string IssueOrgan, string Kind, string Original_Sheet,
        bool bAppliedFile, string AppliedFile, string link, string dest,
        string scale, string datecreate, string dateupdate,bool inReq,long docid, kiCommonType.ALLDocInfoItem docum)
        {
            // Created with no namespace, unlike its Docl5 children.
            var eDocG = doc.CreateElement("Document");

            var eDocCode = doc.CreateElement("Docl5", "CodeDocument", XSDnamespace.Docl5);
            eDocCode.InnerText = Code;
            var eDocName = doc.CreateElement("Docl5", "Name", XSDnamespace.Docl5);
            eDocName.InnerText = Name;
            var eDocSeries = doc.CreateElement("Docl5", "Series", XSDnamespace.Docl5);
            eDocSeries.InnerText = Series;
            var eDocNumber = doc.CreateElement("Docl5", "Number", XSDnamespace.Docl5);
            eDocNumber.InnerText = Number;
            var eDate = doc.CreateElement("Docl5", "Date", XSDnamespace.Docl5);
            // Same fallback as in AddAppliedDoc: an empty Date becomes today's date in yyyy-MM-dd
            // form.
            eDate.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            var eIssue = doc.CreateElement("Docl5", "IssueOrgan", XSDnamespace.Docl5);
            eIssue.InnerText = IssueOrgan;
            var eAppl = doc.CreateElement("Docl5", "AppliedFile", XSDnamespace.Docl5);
            // With an empty link no file work is done and no AppliedFile element is added.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the part after the last backslash, and the extension is the
                    // part after its last dot. Example: link C:\d\plan.pdf with docid 17 gives
                    // "pfile17.pdf". A name with no dot, such as "plan", gives "pfile17.plan".
                    var ld = link.Split('\\');
                    var iden = ld[ld.Length - 1].Split('.');
                    string name = "pfile" + docid.ToString() + "." + iden[iden.Length - 1];
                    // The generated pfile name is kept only when docum.doECP is true. Otherwise
                    // the original file name is used, with the collision and signature handling
                    // below.
                    if (!docum.doECP)
                    {
                        name = ld[ld.Length - 1];
                        // If a file of that name already exists in dest with different bytes, the
                        // name gets the docid prefix, e.g. "17_plan.pdf". Identical bytes keep the
                        // name, and the copy below overwrites the same content. Both files are
                        // read fully into memory for the comparison.
                        if (File.Exists(dest + "\\" + name) && !File.ReadAllBytes(dest + "\\" + name).SequenceEqual(File.ReadAllBytes(link))) name = docid.ToString() + "_" + name;
                        // A detached signature next to the source (link plus ".sig") is copied
                        // beside the copied file under the final name. It is skipped when that
                        // .sig already exists in dest.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + name + ".sig")) File.Copy(link + ".sig", dest + "\\" + name + ".sig", true);
                        }

                    }
                    // Overwrites any existing file of the chosen name in dest.
                    File.Copy(link, dest + "\\" + name, true);
                    AddAttribute(doc, eAppl, "Kind","01",false);
                    // The path is relative to the package folder and uses the Requests_GZK_Zone
                    // subfolder that SavePackage creates and passes in as dest.
                    AddAttribute(doc, eAppl, "Name",@"Requests_GZK_Zone\"+name,false);
                }

                
            }
            eDocG.AppendChild(eDocCode);
            eDocG.AppendChild(eDocName);
            // Series is optional here as well. The remaining requisites are always written in this
            // order, followed by AppliedFile when link is non-empty.
            if (Series != string.Empty && Series != null) eDocG.AppendChild(eDocSeries);
            eDocG.AppendChild(eDocNumber);
            eDocG.AppendChild(eDate);
            eDocG.AppendChild(eIssue);
            if (link != string.Empty) eDocG.AppendChild(eAppl);
            // SourcePublication carries docum.doSourceDoc and is attached only when that text is
            // non-empty.
            XmlNode eLinkPub = doc.CreateElement("SourcePublication");
            eLinkPub.InnerText = docum.doSourceDoc;
            if (docum.doSourceDoc != string.Empty)
                eDocG.AppendChild(eLinkPub);



            // With inReq false the element is discarded, but any file copying above has already
            // happened.
            if (inReq) parent.AppendChild(eDocG);
        }

        /// <summary>
        /// Writes MapPlan_&lt;package GUID&gt;.xml into the folder named by filename. The document
        /// contains a title (clients, contractor, optional coordinations, registration info), the
        /// underlying documents, territories, coordinate systems and a diagram. dest is the
        /// attachments folder handed to the builders that copy files. The frm dialog must still be
        /// undisposed, because its selected documents and graphics link are read here.
        /// </summary>
        public void SaveMapPlan(string filename, kiCommonType.itUserItem ki, bool changeXY, bool xml3, 
            bool EZPChild, DateTime enddate,string dest,out bool signed,xmlKP.frmRubric frm,bool bnd)
        {
            Dictionary<string, string> dictParam = kiCommonType.SetupParams.GetParamsDict();


            XmlDocument doc = new XmlDocument();
            // The declaration is added first so it stays ahead of the root appended at the end.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));

            var eMapPlan = doc.CreateElement("map_plan");
            // Namespace declarations are written as attributes on the root. The default namespace
            // and the iMAP1 prefix use the same URI.
            AddAttribute(doc, eMapPlan, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1", false);
            AddAttribute(doc, eMapPlan, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, eMapPlan, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, eMapPlan, "xmlns:EnSpa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1", false);
            AddAttribute(doc, eMapPlan, "xmlns:DocAtt1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1", false);            
            AddAttribute(doc, eMapPlan, "xmlns:AdrCi1", XSDnamespace.AdrCi1, false);
            AddAttribute(doc, eMapPlan, "xmlns:Fio1", XSDnamespace.Fio1, false);
            AddAttribute(doc, eMapPlan, "xmlns:dBnd2", XSDnamespace.dBnd2, false);
            AddAttribute(doc, eMapPlan, "xmlns:dRF2", XSDnamespace.dRF2, false);
            AddAttribute(doc, eMapPlan, "xmlns:dAU", XSDnamespace.dAU, false);
            AddAttribute(doc, eMapPlan, "xmlns:iMAP1", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1", false);
            AddAttribute(doc, eMapPlan, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            // Same GUID as in the file name and in the ZoneToGKN root.
            AddAttribute(doc, eMapPlan, "guid", PackageGUIDString, false);
            AddAttribute(doc, eMapPlan, "version", "01", false);

            var eTitle = doc.CreateElement("iMAP1", "title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            var eClients = doc.CreateElement("iMAP1", "clients", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode eClient = null;

            // Customer, agent, power-of-attorney id and document lists all come from the first
            // object's FileParent.
            long lCustomerid = arrObj[0].FileParent.flCustomerId;


            kiCommonType.itSubjectItem subject = kiCommonType.itSubjectItem.GetSubject(lCustomerid);

            int tS = subject.nTypeSubject;

            // Subject type 1 builds the client from the subject's own personal names. Any other
            // type builds it from the organisation full name plus the customer's agent, and isOrg
            // is true only for type 4.
            if (tS == 1)
            {
                eClient = new eClient5(doc, subject.fizLastName, subject.fizFirstName, subject.fizPatronymic, enddate).Node;
            }
            else
            {
                bool isOrg = (tS == 4);
                long lAgentCustomerid = arrObj[0].FileParent.flAgentCustomerId;
                kiCommonType.itSubjectItem subjectagentC = kiCommonType.itSubjectItem.GetSubject(lAgentCustomerid);
                // A missing agent aborts generation in this branch.
                if (subjectagentC == null) throw new Exception("Отсутствует представитель заказчика");


                string clientdolg = subjectagentC.fizDolgnost;
                long dovId = arrObj[0].FileParent.flDovId;
                string dovdoclink = "";
                // Picks the link of the selected document whose Id equals flDovId. If several
                // match, the last one wins, and with no match the link stays empty.
                foreach (kiCommonType.usListDocMulti _doc in frm.SelectListDoc)
                {
                    if (_doc.Doc.Id == dovId)
                    {
                        dovdoclink = _doc.SelectLink;
                    }
                }

                eClient = new eClient5(doc, subject.urFullName, subjectagentC.fizLastName, subjectagentC.fizFirstName, subjectagentC.fizPatronymic,enddate, isOrg,clientdolg,dovId,arrObj[0].FileParent,dovdoclink,dest).Node;
            }

            eClients.AppendChild(eClient);
            eTitle.AppendChild(eClients);

            var eContract = new eContractor(doc,false,ki.LastName,ki.Name,ki.PatName,enddate,ki,dest).Node;

            eTitle.AppendChild(eContract);

            var eCoordinations = doc.CreateElement("iMAP1", "coordinations", XSDnamespace.iMAP1);
            // Set by any linked subject or by any document marked doInSoglasovanie. The
            // coordinations element is attached only when at least one entry exists.
            bool bCoord = false;
            kiCommonType.ALLLinkKartaSubject[] arrSubject = kiCommonType.ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
            foreach (kiCommonType.ALLLinkKartaSubject linkitem in arrSubject)
            {
                bCoord = true;
                var eCoord = doc.CreateElement("iMAP1", "coordination", XSDnamespace.iMAP1);

                var eCoordTitle = doc.CreateElement("iMAP1", "coordination_title", XSDnamespace.iMAP1);
                var eCoordName = doc.CreateElement("iMAP1", "name", XSDnamespace.iMAP1);
                eCoordName.InnerText = linkitem.Subject.urFullName;
                eCoordTitle.AppendChild(eCoordName);
                var eDateCoord = doc.CreateElement("iMAP1", "date_coordination", XSDnamespace.iMAP1);
                // The coordination date is always written empty.
                eDateCoord.InnerText = "";
                eCoordTitle.AppendChild(eDateCoord);
                var eRepresentative = doc.CreateElement("iMAP1", "representative", XSDnamespace.iMAP1);
                // urFIO is split on single spaces. "A B C" gives surname A, name B and patronymic
                // C. "A B C D" gives patronymic "C D". A single word leaves name and patronymic
                // empty. Words past the fourth are dropped, and double spaces produce empty parts.
                string[] arrDolFIO = linkitem.Subject.urFIO.Split(' ');
                string doll = "";
                string dolm = "";
                string dolo = "";
                if (arrDolFIO.Length > 3) dolo = arrDolFIO[2] + " " + arrDolFIO[3]; else if (arrDolFIO.Length > 2) dolo = arrDolFIO[2];
                if (arrDolFIO.Length > 1) dolm = arrDolFIO[1];
                doll = arrDolFIO[0];
                var eFio = doc.CreateElement("iMAP1", "fio", XSDnamespace.iMAP1);
                var eSurName = doc.CreateElement("Fio1", "surname", XSDnamespace.Fio1);
                eSurName.InnerText = doll;
                var eName = doc.CreateElement("Fio1", "name", XSDnamespace.Fio1);
                eName.InnerText = dolm;
                var ePatr = doc.CreateElement("Fio1", "patronymic", XSDnamespace.Fio1);
                ePatr.InnerText = dolo;
                eFio.AppendChild(eSurName);
                eFio.AppendChild(eName);
                // Patronymic is omitted when empty, while surname and name are always written.
                if (dolo != string.Empty) eFio.AppendChild(ePatr);
                eRepresentative.AppendChild(eFio);
                var eAppointment = doc.CreateElement("iMAP1", "appointment", XSDnamespace.iMAP1);
                eAppointment.InnerText = linkitem.Subject.urDolgnost;
                eRepresentative.AppendChild(eAppointment);

                eCoordTitle.AppendChild(eRepresentative);
                eCoord.AppendChild(eCoordTitle);
                eCoordinations.AppendChild(eCoord);
            }

            kiCommonType.ALLDocInfoItem[] arrdocs = arrObj[0].FileParent.GetDocList();

            foreach (kiCommonType.ALLDocInfoItem item in arrdocs)
            {
                // Each document flagged doInSoglasovanie becomes a coordination given as a
                // letterhead_document with its requisites. The date comes from doDocDate, so it is
                // never empty.
                if (item.doInSoglasovanie)
                {
                    bCoord = true;
                    var eCoord = doc.CreateElement("iMAP1", "coordination", XSDnamespace.iMAP1);
                    var eCoordTitle = doc.CreateElement("iMAP1", "letterhead_document", XSDnamespace.iMAP1);
                    var eDocCode = doc.CreateElement("DocAtt1", "document_code", XSDnamespace.baseDocAtt1);
                    eDocCode.InnerText = item.dpDocTypeCODE;
                    eCoordTitle.AppendChild(eDocCode);
                    var eDocName = doc.CreateElement("DocAtt1", "document_name", XSDnamespace.baseDocAtt1);
                    eDocName.InnerText = item.doDocName;
                    eCoordTitle.AppendChild(eDocName);
                    var eDocSeries = doc.CreateElement("DocAtt1", "document_series", XSDnamespace.baseDocAtt1);
                    eDocSeries.InnerText = item.doDocSeries;
                    if (item.doDocSeries != string.Empty && item.doDocSeries != null) eCoordTitle.AppendChild(eDocSeries);
                    var eDocNumber = doc.CreateElement("DocAtt1", "document_number", XSDnamespace.baseDocAtt1);
                    eDocNumber.InnerText = item.doDocNum;
                    eCoordTitle.AppendChild(eDocNumber);
                    var eDate = doc.CreateElement("DocAtt1", "document_date", XSDnamespace.baseDocAtt1);
                    eDate.InnerText = item.doDocDate.ToString("yyyy-MM-dd");
                    eCoordTitle.AppendChild(eDate);
                    var eIssue = doc.CreateElement("DocAtt1", "document_issuer", XSDnamespace.baseDocAtt1);
                    eIssue.InnerText = item.doIssueOrgName;
                    eCoordTitle.AppendChild(eIssue);

                    eCoord.AppendChild(eCoordTitle);
                    eCoordinations.AppendChild(eCoord);
                }

            }

            if (bCoord) eTitle.AppendChild(eCoordinations);
            var eMapPlan_Information = doc.CreateElement("iMAP1", "map_plan_Information", XSDnamespace.iMAP1);
            string eNumberreg = "";
            DateTime eDatereg = DateTime.Now;
            string eNameArchive = "";
            // Only the last registration record survives the loop. With none, number and archive
            // name are empty and the date is today.
            kiCommonType.ALLLinkInformationKarta[] linkinfo = kiCommonType.ALLLinkInformationKarta.GetList(arrObj[0].FileParent);
            foreach (kiCommonType.ALLLinkInformationKarta item in linkinfo)
            {
                eNumberreg = item.NumberReg;
                eDatereg = item.DateReg;
                eNameArchive = item.NameArchive;
            }
            var eNumberRegNode = doc.CreateElement("iMAP1", "number_reg", XSDnamespace.iMAP1);
            eNumberRegNode.InnerText = eNumberreg;
            eMapPlan_Information.AppendChild(eNumberRegNode);

            var eDateRegNode = doc.CreateElement("iMAP1", "date_reg", XSDnamespace.iMAP1);
            eDateRegNode.InnerText = eDatereg.ToString("yyyy-MM-dd");
            eMapPlan_Information.AppendChild(eDateRegNode);

            var eNameArchiveNode = doc.CreateElement("iMAP1", "name_archive", XSDnamespace.iMAP1);
            eNameArchiveNode.InnerText = eNameArchive;
            eMapPlan_Information.AppendChild(eNameArchiveNode);
            eTitle.AppendChild(eMapPlan_Information);

            eMapPlan.AppendChild(eTitle);

            var eUnderlyingDocuments = doc.CreateElement("iMAP1", "underlying_documents", XSDnamespace.iMAP1);
            // Only documents ticked in the dialog (SelectUse) whose Doc.doInclude is set are
            // listed. The underlying_documents element is attached even when it ends up empty.
            foreach (kiCommonType.usListDocMulti item in frm.SelectListDoc)
            {
                if (item.SelectUse)
                {
                     if (item.Doc.doInclude) AddAppliedDoc(doc, eUnderlyingDocuments,
                        item.SelectItem.Code, item.SelectDocName, item.SelectDocSeries,
                        item.SelectDocNum, item.SelectDocDate, item.SelectDocIssueOrgan, item.SelectItem.Code, item.SelectCountPages.ToString(),
                        false, "", item.SelectLink, dest, item.Doc.doScaleDoc, item.SelectCreateDate, item.SelectUpdateDate, item.Doc.Id,item.Doc);
                }
                
            }
            eMapPlan.AppendChild(eUnderlyingDocuments);

            // Territories and coordinate systems receive the same coordSysGUID string.
            var eTerritories = new eObjectZONE(doc,coordSysGUID.ToString(),arrObj,dest,changeXY).Node;

            eMapPlan.AppendChild(eTerritories);
            var eCoordSystems = new eCoord_Systems(doc,coordSysGUID.ToString(), arrObj[0].kpSystemCoord).Node;
            eMapPlan.AppendChild(eCoordSystems);
            // The diagram builder gets the graphics link chosen in the dialog and the attachments
            // folder.
            var eDiag = new eDiagram(doc,arrObj[0].kpSystemCoord, dest,frm.usListGraf1.SelectLink).Node;
            eMapPlan.AppendChild(eDiag);

            string name = "MapPlan_";
            doc.AppendChild(eMapPlan);
            // filename is a folder, and the file name is joined to it with a backslash.
            doc.Save(filename + "\\" + name + PackageGUIDString + ".xml");
            // signed is always set true here. SavePackage later replaces it with the dialog's
            // checkbox state.
            signed = true;
        }

        /// <summary>
        /// Always sets the text. With empty true the child is attached only when the text is
        /// non-empty, which makes it optional. With empty false it is always attached. Example:
        /// ("", true) attaches nothing, and ("", false) attaches an empty element.
        /// </summary>
        public void AddInnerText(XmlNode parent, XmlNode child, string text, bool empty)
        {
            child.InnerText = text;
            if ((empty && text != string.Empty) || !empty) parent.AppendChild(child);
        }

        /// <summary>
        /// Writes ZoneToGKN_&lt;package GUID&gt;.xml into the filename folder. The document has a
        /// fixed Title, a Declarant built from the customer and optionally the agent, Documents
        /// built from the dialog selection, and territories built by eObjectZONEREQ. Attached files
        /// are copied into dest as the documents are added.
        /// </summary>
        public void SaveREQMapPlanZONE(string filename, kiCommonType.itUserItem ki, bool changeXY,
            bool xml3, bool EZPChild, DateTime enddate,string dest,out bool signed,xmlKP.frmRubric frm,bool bnd,bool prterritory)
        {
            Dictionary<string, string> dictParam = kiCommonType.SetupParams.GetParamsDict();


            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode root = doc.CreateElement("ZoneToGKN");

            AddAttribute(doc, root, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/zone-to-gkn/5.0.8", false);
            AddAttribute(doc, root, "xmlns:Docl5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1", false);
            AddAttribute(doc, root, "xmlns:adrInp6", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/6.0.1", false);
            AddAttribute(doc, root, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
            AddAttribute(doc, root, "xmlns:zone4", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/4.2.2", false);
            AddAttribute(doc, root, "xmlns:Person5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/5.0.2", false);
            AddAttribute(doc, root, "xmlns:Sen5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/5.0.1", false);
            AddAttribute(doc, root, "xmlns:Gov5", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/5.0.1", false);
            AddAttribute(doc, root, "xmlns:Org4", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/4.0.1", false);
            AddAttribute(doc, root, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);

            AddAttribute(doc, root, "GUID", PackageGUIDString, false);
            AddAttribute(doc, root, "NameSoftware", "Личный кабинет КИЮ", false);
            // Fixed software name plus the version string from clsVersion.
            AddAttribute(doc, root, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            XmlNode eTitle = doc.CreateElement("Title");

            XmlNode eCodeDocument = doc.CreateElement("Docl5", "CodeDocument", XSDnamespace.Docl5);
            // Fixed document code and name, with the name built from the package GUID so it
            // matches the file name.
            eCodeDocument.InnerText = "558221040000";
            XmlNode eName = doc.CreateElement("Docl5", "Name", XSDnamespace.Docl5);
            eName.InnerText = "ZoneToGKN_" + PackageGUIDString;
            XmlNode eNumber = doc.CreateElement("Docl5", "Number", XSDnamespace.Docl5);
            eNumber.InnerText = "б/н";
            XmlNode eDate = doc.CreateElement("Docl5", "Date", XSDnamespace.Docl5);
            eDate.InnerText = DateTime.Now.ToString("yyyy-MM-dd");

            long lCustomerid = arrObj[0].FileParent.flCustomerId;
            long lAgentCustomerid = arrObj[0].FileParent.flAgentCustomerId;

            // The customer subject's ToString() serves as the issuing organ and later as the
            // sender's name.
            string adminorg = kiCommonType.itSubjectItem.GetSubject(lCustomerid).ToString();
            XmlNode eIssueOrgan = doc.CreateElement("Docl5", "IssueOrgan", XSDnamespace.Docl5);
            eIssueOrgan.InnerText = adminorg;

            eTitle.AppendChild(eCodeDocument);
            eTitle.AppendChild(eName);
            eTitle.AppendChild(eNumber);
            eTitle.AppendChild(eDate);
            eTitle.AppendChild(eIssueOrgan);

            root.AppendChild(eTitle);

            XmlNode eApplicant = doc.CreateElement("Declarant");

            kiCommonType.itSubjectItem subject = kiCommonType.itSubjectItem.GetSubject(lCustomerid);

            // Subject type 4 is written as a Governance sender with Gov5 children. Every other
            // type is written as an Organization with registration date, INN and OGRN.
            bool isOrg = (subject.nTypeSubject == 4);

            XmlNode eSender = null;

            if (isOrg)
            {
                var nodeName = "Governance";
                eSender = doc.CreateElement("Sen5", nodeName, XSDnamespace.Sen5);
                var gov = doc.CreateElement("Gov5", "Name", XSDnamespace.Gov5);
                gov.InnerText = adminorg;
                eSender.AppendChild(gov);
                var govc = doc.CreateElement("Gov5", "GovernanceCode", XSDnamespace.Gov5);
                govc.InnerText = subject.urTypeOrg;
                eSender.AppendChild(govc);
                var govloc = doc.CreateElement("Gov5", "Location", XSDnamespace.Gov5);
                // The address is written into the Location element passed by reference, using the
                // subject's Adres.
                kiCommonType.refKLADR.XMLAdress_vKP5(subject.Adres,ref govloc, doc);
                eSender.AppendChild(govloc);
                var govmail = doc.CreateElement("Gov5", "Email", XSDnamespace.Gov5);
                govmail.InnerText = subject.urEmail;
                // Email and telephone are optional and left out when empty.
                if (subject.urEmail != string.Empty) eSender.AppendChild(govmail);
                var govtel = doc.CreateElement("Gov5", "Telephone", XSDnamespace.Gov5);
                govtel.InnerText = subject.urTelefon;
                if (subject.urTelefon != string.Empty) eSender.AppendChild(govtel);
            }
            else
            {
                var nodeName = "Organization";
                eSender = doc.CreateElement("Sen5", nodeName, XSDnamespace.Sen5);
                var orgOrgname = doc.CreateElement("Org4", "Name", XSDnamespace.Org4);
                orgOrgname.InnerText = adminorg;
                eSender.AppendChild(orgOrgname);
                var orgReg = doc.CreateElement("Org4", "RegDate", XSDnamespace.Org4);
                orgReg.InnerText = subject.urOGRNDate.ToString("yyyy-MM-dd");
                eSender.AppendChild(orgReg);
                var orgInn = doc.CreateElement("Org4", "INN", XSDnamespace.Org4);
                orgInn.InnerText = subject.urINN;
                eSender.AppendChild(orgInn);
                var orgOgrn = doc.CreateElement("Org4", "CodeOGRN", XSDnamespace.Org4);
                orgOgrn.InnerText = subject.urOGRN;
                eSender.AppendChild(orgOgrn);
                var orgLoc = doc.CreateElement("Org4", "Location", XSDnamespace.Org4);
                kiCommonType.refKLADR.XMLAdress_vKP5(subject.Adres,ref orgLoc, doc);
                eSender.AppendChild(orgLoc);
                var orgmail = doc.CreateElement("Org4", "Email", XSDnamespace.Org4);
                orgmail.InnerText = subject.urEmail;
                if (subject.urEmail != string.Empty) eSender.AppendChild(orgmail);
                var orgphone = doc.CreateElement("Org4", "Telephone", XSDnamespace.Org4);
                orgphone.InnerText = subject.urTelefon;
                if (subject.urTelefon != string.Empty) eSender.AppendChild(orgphone);
            }


            eApplicant.AppendChild(eSender);

            eApplicant.AppendChild(eSender);
            kiCommonType.itSubjectItem subjectagent = kiCommonType.itSubjectItem.GetSubject(lAgentCustomerid);
            // The agent block is written only when the agent subject exists and the global
            // dbUseAgentKartaPlan setting is on.
            if (subjectagent != null && xmlType.AllParamItem.dbUseAgentKartaPlan)
            {
                var nodeSenderName = "Agent";
                var _eSendersender = doc.CreateElement("Sen5", nodeSenderName, XSDnamespace.Sen5);
                tFIOACT eFIOACT = new tFIOACT(doc, _eSendersender, subjectagent.fizLastName, subjectagent.fizFirstName, subjectagent.fizPatronymic);

                var eFizDocument = doc.CreateElement("Person5", "Document", XSDnamespace.Person5);
                var eDocCode = doc.CreateElement("Person5", "CodeDocument", XSDnamespace.Person5);
                eDocCode.InnerText = subjectagent.fizDocType;
                eFizDocument.AppendChild(eDocCode);

                var eDocName = doc.CreateElement("Person5", "Name", XSDnamespace.Person5);
                // Document name and series are optional. Number, date and issuer are always
                // written, even when empty.
                AddInnerText(eFizDocument, eDocName, subjectagent.fizDocName, true);
                var eDocSeries = doc.CreateElement("Person5", "Series", XSDnamespace.Person5);
                AddInnerText(eFizDocument, eDocSeries, subjectagent.fizDocSeries, true);
                var eDocNumber = doc.CreateElement("Person5", "Number", XSDnamespace.Person5);
                AddInnerText(eFizDocument, eDocNumber, subjectagent.fizDocNum, false);
                var eDate = doc.CreateElement("Person5", "Date", XSDnamespace.Person5);
                AddInnerText(eFizDocument, eDate, subjectagent.fizDocDate.ToString("yyyy-MM-dd"), false);
                var eIssue = doc.CreateElement("Person5", "IssueOrgan", XSDnamespace.Person5);
                AddInnerText(eFizDocument, eIssue, subjectagent.fizDocIssueName, false);

                _eSendersender.AppendChild(eFizDocument);

                var fizloc = doc.CreateElement("Person5", "Location", XSDnamespace.Person5);
                kiCommonType.refKLADR.XMLAdress_vKP5(subjectagent.Adres,ref fizloc, doc);
                _eSendersender.AppendChild(fizloc);

                var eEmail = doc.CreateElement("Person5", "Email", XSDnamespace.Person5);
                AddInnerText(_eSendersender, eEmail, subjectagent.fizEmail, true);
                var ePhone = doc.CreateElement("Person5", "Telephone", XSDnamespace.Person5);
                AddInnerText(_eSendersender, ePhone, subjectagent.fizTelefon, true);
                var eSNILS = doc.CreateElement("Person5", "SNILS", XSDnamespace.Person5);
                AddInnerText(_eSendersender, eSNILS, subjectagent.fizSNILSeX, true);
                var eIssue2 = doc.CreateElement("Sen5", "Appointment", XSDnamespace.Sen5);
                // Appointment is always written, even with an empty position.
                AddInnerText(_eSendersender, eIssue2, subjectagent.fizDolgnost, false);

                eApplicant.AppendChild(_eSendersender);
            }

            root.AppendChild(eApplicant);


            XmlNode eDocuments = doc.CreateElement("Documents");
            // Only ticked documents with Doc.doInMPlan set are added. That same flag is passed as
            // inReq, so each such call attaches its element.
            foreach (kiCommonType.usListDocMulti item in frm.SelectListDoc)
            {
                if (item.SelectUse)
                {
                    if (item.Doc.doInMPlan) AddAppliedDocReq(doc, eDocuments,
                       item.SelectItem.Code, item.SelectDocName, item.SelectDocSeries,
                       item.SelectDocNum, item.SelectDocDate, item.SelectDocIssueOrgan, item.SelectItem.Code, item.SelectCountPages.ToString(),
                       false, "", item.SelectLink, dest, item.Doc.doScaleDoc, item.SelectCreateDate
                       , item.SelectUpdateDate, item.Doc.doInMPlan, item.Doc.Id,item.Doc); 
                }
                
            }

            root.AppendChild(eDocuments);

            string coordinatesysCODE = arrObj[0].kpZoneCode;
            // A zone code containing "21804" uses the eObjectZONEREQ overload with fixed
            // false/true arguments and ignores prterritory. Every other code passes prterritory
            // through.
            if (coordinatesysCODE.Contains("21804"))
            {
                var eTerritories = new eObjectZONEREQ(doc, PackageGUIDString, arrObj, dest, changeXY, enddate, ki, false, true).Node;
                root.AppendChild(eTerritories);

            }
            else
                
            {
                var eTerritories = new eObjectZONEREQ(doc, PackageGUIDString, arrObj, dest, changeXY, enddate, ki,prterritory).Node;

            root.AppendChild(eTerritories);
            }

            string name = "ZoneToGKN_";
            doc.AppendChild(root);

            // The save path is built the same way as the map plan's, in the same folder.
            doc.Save(filename + "\\" + name + PackageGUIDString + ".xml");
            signed = true;
        }
        /// <summary>
        /// Entry point: shows the dialog, generates both documents, validates them in turn and
        /// signs the files when asked. With checkonly set, everything goes to a temporary folder
        /// that is removed at the end, and nothing is signed.
        /// </summary>
        public void SavePackage(string aPath, kiCommonType.itUserItem ki, bool changeXY, DateTime enddate,bool checkonly)
        {
           
            string aPathP = aPath;
            if (checkonly) 
            {
                // The temporary folder is unique per call. Its path ends with a backslash because
                // names are appended directly, so aPath must also end with one.
                aPathP = Path.GetTempPath() + Guid.NewGuid().ToString() + "\\";
            }
            string codetarget = arrObj[0].FileParent.flTargetCode;
            // Target codes 203, 204, 303 and 304 give the BoundToGKN_ folder prefix, and all
            // others give ZoneToGKN_. The XML files inside are still named MapPlan_ and
            // ZoneToGKN_.
            bool bnd = (codetarget == "203" || codetarget == "204" || codetarget == "303" || codetarget=="304");
            string name = (bnd) ? "BoundToGKN_" : "ZoneToGKN_";

            string path = aPathP + name + packageGUIDString;
            // The attachments subfolder name matches the relative path written into AppliedFile
            // elements.
            Directory.CreateDirectory(aPathP + name + packageGUIDString);
            Directory.CreateDirectory(aPathP + name + packageGUIDString + "\\Requests_GZK_Zone");
            bool fsigned=false;

            xmlKP.frmRubric frm = new xmlKP.frmRubric(arrObj[0].FileParent);
            // Restores the saved dialog size. A stored value that is not an integer makes
            // Convert.ToInt32 throw.
            string size = kiCommonType.AllParamXML.GetConfigParam("frmRubricKPW");
            if (size != string.Empty) frm.Width = Convert.ToInt32(size);
            string size1 = kiCommonType.AllParamXML.GetConfigParam("frmRubricKPH");
            if (size1 != string.Empty) frm.Height = Convert.ToInt32(size1);
            frm.InitTarget("Цель обращения", new kiCommonType.dictVisit_Purpose(), (NewOrExist(arrObj[0].FileParent)) ? "659010007000" : "659010007000");

            frm.InitDocList(arrObj[0].FileParent.GetDocList());
            frm.InitChange(!NewOrExist(arrObj[0].FileParent));


            // The dialog is filled from FileParent before it is shown.
            frm.LoadXML(arrObj[0].FileParent);

            // Any result other than OK aborts with an ArgumentException before any XML is written.
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");

            kiCommonType.AllParamXML.SetConfigParam("frmRubricKPW", frm.Width.ToString());
            kiCommonType.AllParamXML.SetConfigParam("frmRubricKPH", frm.Height.ToString());

            string coordinatesysCODE = arrObj[0].kpZoneCode;

            // prTer starts false. It becomes true when the zone code contains 21802, 21803 or
            // 21804 and stays false for 21801. The checks are independent, so for "21803" only the
            // third one fires and the result is true.
            bool prTer = false;
            if (coordinatesysCODE.Contains("21801") )
            {
                prTer = false; 
            }
            if (coordinatesysCODE.Contains("21802"))
            {
                prTer = true;
            }
            if (coordinatesysCODE.Contains("21803"))
            {
                prTer = true; 
            }
            if (coordinatesysCODE.Contains("21804"))
            {
                prTer = true;   
            }

            soltaRix.objSUBJECT_MELLETO.AddNowStatistic((long)(ki.Id), 0, 0, 1, 0, 0, 0);
            // The map plan must be written before the request. Both write into path and copy
            // attachments into the same subfolder, and both read the still-open dialog.
            SaveMapPlan(path, ki, changeXY, true,false, enddate, aPathP + name + packageGUIDString + "\\Requests_GZK_Zone", out fsigned,frm,bnd);  
            SaveREQMapPlanZONE(path, ki, changeXY, true,false,enddate, aPathP + name + packageGUIDString + "\\Requests_GZK_Zone", out fsigned,frm,bnd,prTer);
            // The out values from the save calls are replaced by the dialog's signing checkbox,
            // read before the form is disposed.
            fsigned = frm.cbSigned.Checked;
            frm.Dispose();


            kiCommonType.frmCheckXML frmCheckXML = new kiCommonType.frmCheckXML();
            frmCheckXML.Text = "Проверка карта-плана";
            // Validates the map plan against the MapPlan_v01 schema under the application folder.
            // The click handler is invoked directly before the form is shown.
            frmCheckXML.Init(path, "", path + "\\MapPlan_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\MapPlan_v01\\MapPlan\\MapPlan_v01.xsd",checkonly);

            frmCheckXML.button1_Click(null, null);
            frmCheckXML.ShowDialog();
            // The request is validated only when the map plan check passed.
            if (frmCheckXML.prCheckOK)
            {
                kiCommonType.frmCheckXML frmCheckXML2 = new kiCommonType.frmCheckXML();
                frmCheckXML2.Text = "Проверка заявления";
                frmCheckXML2.Init(path, "", path + "\\ZoneToGKN_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\ZoneToGKN_v05\\ZoneToGKN\\ZoneToGKN_v05.xsd",checkonly);

                frmCheckXML2.button1_Click(null, null);
                frmCheckXML2.ShowDialog();

                // Signing runs only when both checks passed and the signing box was ticked.
                if (frmCheckXML2.prCheckOK && fsigned)
                {
                    string[] files = Directory.GetFiles(path + "\\Requests_GZK_Zone\\");
                    List<string> flist = new List<string>();
                    flist.Clear();
                    flist.Add(path + "\\MapPlan_" + packageGUIDString + ".xml");


                    // Adds each attachment that has no .sig companion and is not itself a .sig
                    // file. Example: plan.pdf with plan.pdf.sig is skipped, scan.jpg without one
                    // is added, and plan.pdf.sig is excluded by its extension.
                    foreach (string item in files)
                    {
                        if (!File.Exists(item + ".sig"))
                        {
                            FileInfo fi = new FileInfo(item);
                            if (fi.Extension.ToUpper() != ".SIG") flist.Add(item); 
                        }
                    }

                    // In check-only mode the list is built but no signer is created.
                    if (!checkonly)
                    {
                        ellaLix.clsSigner signer = new ellaLix.clsSigner(ki);
                        signer.SetSign(flist.ToArray());

                    }
                }
            }

            if (checkonly)
            {
                // Only the temporary folder is removed here. In normal mode aPathP equals the
                // caller's aPath and nothing is deleted.
                if (Directory.Exists(aPathP)) Directory.Delete(aPathP,true);
            }
        }
    }
}
