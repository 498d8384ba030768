/*
 * Builds request packages in the interact map-plan and interact entry-boundaries XML formats from
 * a set of boundary objects, then writes them to disk. An XMLOut instance holds the objects and
 * one package GUID. That GUID becomes the root guid attribute and part of every folder, XML and
 * zip name, so the writer methods and the packaging methods must run on the same instance to agree
 * on paths. SavePackage and SavePackageV2 drive the flow: they create the package folder, show a
 * form where the user picks documents, and call SaveMapPlan, SaveMapPlanV2 or SaveREQMapPlanZONE
 * to write the XML. They then run an XSD check dialog and finally sign the files and zip them. The
 * AddAppliedDoc helpers each append one document block to a parent node, and AddAppliedDocReq also
 * copies the attachment file into the package folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using System.IO;
using Ionic.Zip;


namespace xmlKP_v8
{
    /// <summary>
    /// Derives from BaseXML, whose AddAttribute helper writes every root attribute here. Each
    /// instance stands for one package: its GUIDs are fixed in the constructor and reused by every
    /// save call, so calling two save methods on one instance targets the same names.
    /// </summary>
    public class XMLOut : BaseXML
    {
        // Уникальный номер пакета
        private Guid packageGUIDu;
        /// <summary>
        /// Text of packageGUIDu, produced once by Guid.ToString() in its default hyphenated
        /// 36-character form. It is concatenated into folder names, XML file names, the zip name
        /// and the root guid attribute, which is what keeps all of them matching.
        /// </summary>
        private String packageGUIDString;
        // Уникальный номер системы координат
        private Guid coordSysGUID;        
        /// <summary>
        /// Boundary objects of the package. Map-plan output reads only arrObj[0], including its
        /// FileParent for customer, documents and coordinations, while entry-boundaries output
        /// emits one block per element. An empty array makes the save methods fail on the first
        /// index.
        /// </summary>
        private ALLObjectInfoItem[] arrObj;

        /// <summary>
        /// Generates a fresh package GUID and coordinate-system GUID per instance, so two XMLOut
        /// objects built from the same objects still produce different file names. The array is
        /// stored by reference.
        /// </summary>
        public XMLOut(ALLObjectInfoItem[] arrObj)
        {
            this.packageGUIDu = Guid.NewGuid();
            this.coordSysGUID = Guid.NewGuid();
            this.packageGUIDString = this.packageGUIDu.ToString();
            this.arrObj = arrObj;
        }
        /// <summary>
        /// Returns false only when the file's flTargetCode equals one of the four listed codes, and
        /// true for any other value, including null or empty. The packaging methods pass the
        /// negation to form.InitChange, so exactly those four codes give it true.
        /// </summary>
        public static bool NewOrExist(ALLFileInfoItem _file)
        {
            if ((_file.flTargetCode == "202")
                || (_file.flTargetCode == "204")
                || (_file.flTargetCode == "302")
                || (_file.flTargetCode == "304")) return false;
            return true;
        }
        /// <summary>
        /// Appends one iMAP1 underlying_document in the 1.0.1 map-plan namespace to parent, made of
        /// document_requisites and additional_map. The XML is built from Code, Name, Series,
        /// Number, Date, IssueOrgan, scale, datecreate and dateupdate; no file is copied here.
        /// SaveMapPlan calls it once per document selected in the form.
        /// </summary>
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan
            ,string Kind,string Original_Sheet,bool bAppliedFile,string AppliedFile, string link,String dest, string scale,string datecreate,string dateupdate,long docid, ALLDocInfoItem docum)
        {
            XmlNode underlying_document = doc.CreateElement("iMAP1", "underlying_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");                    
		        XmlNode document_requisites = doc.CreateElement("iMAP1", "document_requisites", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode document_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_code.InnerText = Code;
                    XmlNode document_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_name.InnerText = Name;
                    XmlNode document_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_series.InnerText = Series;
                    XmlNode document_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_number.InnerText = Number;
                    XmlNode document_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    // An empty Date falls back to the current local date formatted yyyy-MM-dd; any
                    // other value, including null, is written as given.
                    document_date.InnerText = (Date != String.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd"));
                    XmlNode document_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_issuer.InnerText = IssueOrgan;
                // Children are appended in this fixed order; keep it when editing, since the
                // packaging methods validate the result against an XSD.
                document_requisites.AppendChild(document_code);
                document_requisites.AppendChild(document_name);
                // document_series is created in all cases but attached only when Series is neither
                // empty nor null; number, date and issuer are always written, even when empty.
                if ((Series != String.Empty) && (Series != null)) document_requisites.AppendChild(document_series);
                document_requisites.AppendChild(document_number);
                document_requisites.AppendChild(document_date);
                document_requisites.AppendChild(document_issuer);
            XmlNode additional_map = doc.CreateElement("iMAP1", "additional_map", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode scale_node = doc.CreateElement("iMAP1", "scale", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    scale_node.InnerText = scale;
                    XmlNode date_create_node = doc.CreateElement("iMAP1", "date_create", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    date_create_node.InnerText = datecreate;
                    XmlNode date_update_node = doc.CreateElement("iMAP1", "date_update", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    date_update_node.InnerText = dateupdate;
                additional_map.AppendChild(scale_node);
                additional_map.AppendChild(date_create_node);
                // date_update is left out for an empty string, whereas scale and date_create are
                // always written.
                if (dateupdate!=String.Empty) additional_map.AppendChild(date_update_node);
            underlying_document.AppendChild(document_requisites);
            underlying_document.AppendChild(additional_map);
            // Nothing is returned; the block becomes part of the output only through parent, and
            // AppendChild requires parent to belong to the same doc the nodes were created from.
            parent.AppendChild(underlying_document);                
        }

        /// <summary>
        /// Same output as AddAppliedDoc except that the iMAP1 elements use the 2.0.1 map-plan
        /// namespace, while the DocAtt1 requisites keep their 1.0.1 namespace. SaveMapPlanV2 calls
        /// it, so the namespace here must match the iMAP1 binding declared on its root.
        /// </summary>
        public void AddAppliedDocV2(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan
            , string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, String dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode underlying_document = doc.CreateElement("iMAP1", "underlying_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode document_requisites = doc.CreateElement("iMAP1", "document_requisites", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode document_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            document_code.InnerText = Code;
            XmlNode document_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            document_name.InnerText = Name;
            XmlNode document_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            document_series.InnerText = Series;
            XmlNode document_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            document_number.InnerText = Number;
            XmlNode document_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // Same date fallback as the version 1 helper: an empty string becomes today's date as
            // yyyy-MM-dd.
            document_date.InnerText = (Date != String.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd"));
            XmlNode document_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            document_issuer.InnerText = IssueOrgan;
            document_requisites.AppendChild(document_code);
            document_requisites.AppendChild(document_name);
            // Series is attached only when non-empty and non-null, as in AddAppliedDoc.
            if ((Series != String.Empty) && (Series != null)) document_requisites.AppendChild(document_series);
            document_requisites.AppendChild(document_number);
            document_requisites.AppendChild(document_date);
            document_requisites.AppendChild(document_issuer);
            XmlNode additional_map = doc.CreateElement("iMAP1", "additional_map", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode scale_node = doc.CreateElement("iMAP1", "scale", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            scale_node.InnerText = scale;
            XmlNode date_create_node = doc.CreateElement("iMAP1", "date_create", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_create_node.InnerText = datecreate;
            XmlNode date_update_node = doc.CreateElement("iMAP1", "date_update", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_update_node.InnerText = dateupdate;
            additional_map.AppendChild(scale_node);
            additional_map.AppendChild(date_create_node);
            // As in AddAppliedDoc, an empty dateupdate removes date_update from additional_map.
            if (dateupdate != String.Empty) additional_map.AppendChild(date_update_node);
            underlying_document.AppendChild(document_requisites);
            underlying_document.AppendChild(additional_map);
            parent.AppendChild(underlying_document);
        }

        /// <summary>
        /// Builds a Document element in the document-info 5.0.1 style. When a link is given, it
        /// copies the file and any signature beside it into dest and records the copy as an
        /// AppliedFile entry. The Document element itself is created without a namespace, unlike
        /// its children. It is attached to parent only when inReq is true, but the file copies
        /// happen either way.
        /// </summary>
        public void AddAppliedDocReq(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan
            , string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, String dest, string scale, string datecreate, string dateupdate, bool inReq, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");

            XmlNode CodeDocument = doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            CodeDocument.InnerText = Code;
            XmlNode xmln_name = doc.CreateElement("Docl5", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            xmln_name.InnerText = Name;
            XmlNode xmln_series = doc.CreateElement("Docl5", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            xmln_series.InnerText = Series;
            XmlNode xmln_number = doc.CreateElement("Docl5", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            xmln_number.InnerText = Number;
            XmlNode xmln_date = doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            // Empty Date again becomes today's date in yyyy-MM-dd form.
            xmln_date.InnerText = (Date != String.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd"));
            XmlNode IssueOrgan_node = doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            IssueOrgan_node.InnerText = IssueOrgan;
            XmlNode doc_attachment = doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            // link is the full path of the user's file. A non-empty link that points to no
            // existing file still produces an AppliedFile element below, with no attributes.
            if (link != String.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the part after the last backslash, and the extension is the
                    // part after its last dot. Example: docid 42 and link C:\docs\plan.pdf give
                    // TargetFile pfile42.pdf; a name without a dot, such as plan, gives
                    // pfile42.plan.
                    String[] linkpath = link.Split(new char[] { '\\' });
                    String[] famform = linkpath[linkpath.Length - 1].Split(new char[] { '.' });
                    String TargetFile = "pfile" + docid.ToString() + "." + famform[famform.Length - 1];

                    // When doECP is false the original name is kept instead. If dest already holds
                    // a file of that name whose content differs (eClient5.SameContent returns
                    // false), the docid is prefixed, e.g. 42_plan.pdf. That way two different
                    // attachments with one name do not replace each other.
                    if (!docum.doECP)
                    {
                        TargetFile = linkpath[linkpath.Length - 1];
                        if (File.Exists(dest + "\\" + TargetFile) && !eClient5.SameContent(link, dest + "\\" + TargetFile)) TargetFile = docid.ToString() + "_" + TargetFile;
                        // A detached signature beside the source, such as plan.pdf.sig, is copied
                        // under the target name plus .sig, but only if dest has none yet, so an
                        // existing signature there is kept. Files that already have a .sig are
                        // later left out of signing by the packaging methods.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + TargetFile + ".sig"))
                            File.Copy(link + ".sig", dest + "\\" + TargetFile + ".sig", true);
                        }
                    }

                    // The overwrite flag replaces an existing file of the same target name in
                    // dest.
                    File.Copy(link, dest + "\\" + TargetFile, true);
                    AddAttribute(doc, doc_attachment, "Kind", "01", false);
                    // Kind is fixed to 01. Name is the path relative to the package folder, so
                    // this folder name must match the Requests_GZK_Zone subfolder the packaging
                    // methods create and zip.
                    AddAttribute(doc, doc_attachment, "Name", "Requests_GZK_Zone\\" + TargetFile, false);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(xmln_name);
            // Children are attached in schema order; Series is skipped when empty or null, the
            // others are always present.
            if ((Series != String.Empty) && (Series != null)) Document.AppendChild(xmln_series);
            Document.AppendChild(xmln_number);
            Document.AppendChild(xmln_date);
            Document.AppendChild(IssueOrgan_node);
            if (link != String.Empty)Document.AppendChild(doc_attachment);

            XmlNode SourcePublication = doc.CreateElement("SourcePublication");
            SourcePublication.InnerText = docum.doSourceDoc;
            // SourcePublication is added only when doSourceDoc is not the empty string.
            if (docum.doSourceDoc != String.Empty ) Document.AppendChild(SourcePublication);
            
            // With inReq false the element is built and dropped, yet the attachment copies above
            // have already been made in dest.
            if (inReq) parent.AppendChild(Document);
        }

        /// <summary>
        /// Writes the version 01 map-plan XML for arrObj[0] to
        /// filename\interact_map_plan_&lt;guid&gt;.xml, where filename is a folder path, not a
        /// file. dest is the attachment folder handed to the client, contractor and border-plan
        /// builders. frm must be the frmRubric the user confirmed, since its selected documents and
        /// graphic link feed the output. The tree is built as title (clients, engineer, optional
        /// coordinations, registration info), then underlying_documents,
        /// information_registry_boundary and the border plan.
        /// </summary>
        public  void SaveMapPlan(string filename,itUserItem ki, bool changeXY, DateTime enddate, string dest, xmlKP.frmRubric frm)
        {
            
            Dictionary<string, string> ParamsDict = SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();

            // Add XML declaration
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            // The root element is created without a namespace. The default namespace and each
            // prefix used below (iMAP1, DocAtt1, Fio1 and the others) are declared as attributes
            // on it through AddAttribute.
            XmlNode map_plan = doc.CreateElement("map_plan");

            AddAttribute(doc, map_plan, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);                            
            AddAttribute(doc, map_plan, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:EnSpa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:DocAtt1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:AdrCi1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:Fio1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dBnd2", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/2.0.1", false);                                    
            AddAttribute(doc, map_plan, "xmlns:dRF2", "urn://x-artefacts-rosreestr-ru/commons/directories/regions/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:iMAP1", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            // guid ties the XML to the folder and file names built from the same
            // PackageGUIDString; version 01 pairs with the v01 schema SavePackage validates
            // against.
            AddAttribute(doc, map_plan, "guid", this.PackageGUIDString, false);
            AddAttribute(doc, map_plan, "version", "01", false);

            XmlNode title = doc.CreateElement("iMAP1", "title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode clients = doc.CreateElement("iMAP1", "clients", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode client = null;

            // Customer data comes from the parent file of the first object only. nTypeSubject 1
            // emits a client from the customer's own three name parts. Any other value needs the
            // agent record from flAgentCustomerId and throws if it is missing.
            itSubjectItem customer = itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId);
            int nTypeSub = customer.nTypeSubject;
            if (nTypeSub == 1)
            {
                client = new eClient5(doc, customer.fizLastName, customer.fizFirstName, customer.fizPatronymic, enddate).Node;
            }
            else
            {
                // type is true only for nTypeSubject 4 and is passed to eClient5 together with the
                // agent's position and names.
                bool type = (nTypeSub == 4);
                itSubjectItem usr_v = itSubjectItem.GetSubject(arrObj[0].FileParent.flAgentCustomerId);
                if (usr_v == null) throw new Exception("Отсутствует представитель заказчика");

                string dolg = usr_v.fizDolgnost;
                long idDOV = arrObj[0].FileParent.flDovId;
                string selLink = "";
                // Looks for the link chosen in the form for the document whose Id equals flDovId.
                // With several matches the last one wins, and with none selLink stays empty.
                foreach (usListDocMulti doc_list in frm.SelectListDoc)
                {
                    if (doc_list.Doc.Id == idDOV)
                    {
                        selLink = doc_list.SelectLink;
                    }
                }
                client = new eClient5(doc, customer.urFullName, usr_v.fizLastName, usr_v.fizFirstName, usr_v.fizPatronymic, enddate, type, dolg, idDOV, arrObj[0].FileParent, selLink, dest).Node;
            }

            clients.AppendChild(client);
            title.AppendChild(clients);

            // The engineer block is built from the user ki, with false as eContractor's second
            // argument and dest for any files it copies.
            XmlNode engineer = new eContractor(doc, false, ki.LastName, ki.Name, ki.PatName, enddate, ki, dest).Node;
            
            title.AppendChild(engineer);

            XmlNode coordinations = doc.CreateElement("iMAP1", "coordinations", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Set by either loop below. coordinations is attached to title only if at least one
            // linked subject or one coordination document exists, so no empty container is
            // written.
            bool bIsSogls = false;

            ALLLinkKartaSubject[] subj_list = ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
            foreach (ALLLinkKartaSubject subj in subj_list)
            {
                bIsSogls = true;

                XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode coordination_title = doc.CreateElement("iMAP1", "coordination_title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                        XmlNode name = doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                        name.InnerText = subj.Subject.urFullName;
                        coordination_title.AppendChild(name);
                        XmlNode date_coordination = doc.CreateElement("iMAP1", "date_coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                        date_coordination.InnerText = NullConvertorMS.DTtoSTRXML(subj.DateCoord);
                        coordination_title.AppendChild(date_coordination);
                        XmlNode representative = doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                            // urFIO is split on single spaces: part 0 is the surname, part 1 the
                            // given name, and parts 2 and 3 are joined as the patronymic. Example:
                            // "Surname Given Patronymic" fills all three; "A B C D" gives
                            // patronymic "C D"; a fifth part is dropped; a single word leaves the
                            // given name empty but still writes it. Two adjacent spaces create an
                            // empty part and shift the rest.
                            string[] sp = subj.Subject.urFIO.Split(new char[] { ' ' });
                            string secondName = "";
                            string firstName = "";
                            string middleName = "";
                            if (sp.Length > 3) middleName = sp[2] + " " + sp[3];
                            else if (sp.Length > 2) middleName = sp[2];
                            if (sp.Length > 1) firstName = sp[1];
                            secondName = sp[0];
                            XmlNode fio = doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                                XmlNode surname = doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                                surname.InnerText = secondName;
                                XmlNode name1 = doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                                name1.InnerText = firstName;
                                XmlNode patronymic = doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                                patronymic.InnerText = middleName;
                            fio.AppendChild(surname);
                            fio.AppendChild(name1);
                            // patronymic is omitted when empty; surname and name are always
                            // written.
                            if (middleName != String.Empty) fio.AppendChild(patronymic);
                        representative.AppendChild(fio);
                        XmlNode appointment = doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                        // appointment takes the subject's urDolgnost as is, even when empty.
                        appointment.InnerText = subj.Subject.urDolgnost;
                        representative.AppendChild(appointment);
                    coordination_title.AppendChild(representative);
                coordination.AppendChild(coordination_title);
                coordinations.AppendChild(coordination);
            }

            // Documents flagged doInSoglasovanie become letterhead_document coordinations. Unlike
            // AddAppliedDoc, their date comes from doDocDate and never falls back to today.
            ALLDocInfoItem[] list = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem lst in list)
            {
                if (lst.doInSoglasovanie)
                {
                    bIsSogls = true;

                    XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode document_requisites = doc.CreateElement("iMAP1", "letterhead_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode document_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_code.InnerText = lst.dpDocTypeCODE;   
                    document_requisites.AppendChild(document_code);
                    XmlNode document_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_name.InnerText = lst.doDocName;
                    document_requisites.AppendChild(document_name);
                    XmlNode document_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_series.InnerText = lst.doDocSeries;
                    // Series follows the same rule as in AddAppliedDoc: attached only when neither
                    // empty nor null.
                    if ((lst.doDocSeries != String.Empty)&&(lst.doDocSeries!=null)) document_requisites.AppendChild(document_series);
                    XmlNode document_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_number.InnerText = lst.doDocNum;
                    document_requisites.AppendChild(document_number);
                    XmlNode document_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_date.InnerText = lst.doDocDate.ToString("yyyy-MM-dd");
                    document_requisites.AppendChild(document_date);
                    XmlNode document_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_issuer.InnerText = lst.doIssueOrgName;
                    document_requisites.AppendChild(document_issuer);
                    coordination.AppendChild(document_requisites);
                    coordinations.AppendChild(coordination);
                }
            }

            if (bIsSogls) title.AppendChild(coordinations);

            XmlNode map_plan_Information = doc.CreateElement("iMAP1","map_plan_Information","urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            string NumberReg = "";
            DateTime DateReg = DateTime.Now;
            string NameArchive = "";

            // Each entry overwrites all three values, so the last entry in the list wins. With an
            // empty list number_reg and name_archive are empty and date_reg is today.
            ALLLinkInformationKarta[] inform_list = ALLLinkInformationKarta.GetList(arrObj[0].FileParent);
            foreach (ALLLinkInformationKarta inform in inform_list)
            {
                NumberReg = inform.NumberReg;
                DateReg = inform.DateReg;
                NameArchive = inform.NameArchive;
            }

            XmlNode number_reg=doc.CreateElement("iMAP1","number_reg","urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                number_reg.InnerText=NumberReg;
                map_plan_Information.AppendChild(number_reg);
            XmlNode date_reg = doc.CreateElement("iMAP1","date_reg","urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                date_reg.InnerText=DateReg.ToString("yyyy-MM-dd");
                map_plan_Information.AppendChild(date_reg);
            XmlNode name_archive = doc.CreateElement("iMAP1", "name_archive", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                name_archive.InnerText = NameArchive;
                map_plan_Information.AppendChild(name_archive);

            title.AppendChild(map_plan_Information);
            map_plan.AppendChild(title);
            XmlNode underlying_documents = doc.CreateElement("iMAP1", "underlying_documents", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Only documents that are both ticked in the form (SelectUse) and marked doInclude are
            // emitted. The selected type code is passed as both Code and Kind, and the page count
            // as Original_Sheet.
            foreach (usListDocMulti usr in frm.SelectListDoc)
			{
                if (usr.SelectUse)
                {
                    if (usr.Doc.doInclude)
                        AddAppliedDoc(doc,underlying_documents
                            ,usr.SelectItem.Code
                            ,usr.SelectDocName
                            ,usr.SelectDocSeries
                            , usr.SelectDocNum
                            , usr.SelectDocDate
                            , usr.SelectDocIssueOrgan
                            , usr.SelectItem.Code
                            , usr.SelectCountPages.ToString()
                            , false
                            , ""
                            , usr.SelectLink
                            , dest
                        , usr.Doc.doScaleDoc
                            , usr.SelectCreateDate
                            , usr.SelectUpdateDate
                            , usr.Doc.Id
                     , usr.Doc);
                }
			};

            map_plan.AppendChild(underlying_documents);
            // The boundary section describes only the first object, even if arrObj holds more.
            ALLObjectInfoItem item = arrObj[0];

            XmlNode information_registry_boundary = doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                XmlNode type_boundary = doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                type_boundary.InnerText = item.kpTypeBoundary;
                information_registry_boundary.AppendChild(type_boundary);
                XmlNode name_land_object = doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                name_land_object.InnerText = item.kpDescription;
                information_registry_boundary.AppendChild(name_land_object);
                XmlNode all_border_or_part_border = doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                // all_border_or_part_border is always 1 here; only SaveREQMapPlanZONE can write 0.
                all_border_or_part_border.InnerText = "1";
                information_registry_boundary.AppendChild(all_border_or_part_border);
                XmlNode information_boundary = doc.CreateElement("iMAP1", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                if (item.kpTypeBoundary == "3") //Муниципалитет
                {
                    new eMunicipal_Boundary(doc, information_boundary, item, changeXY);
                }
                // For any type other than 3, information_boundary is still appended, empty.
                information_registry_boundary.AppendChild(information_boundary);                
            map_plan.AppendChild(information_registry_boundary);

            // The border plan uses the first object's coordinate system, dest for copied files,
            // and the graphic file chosen in the form's usListGraf1.
            XmlNode BorderPlan = new eBorderPlan(doc, arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;
            map_plan.AppendChild(BorderPlan);

            string filenum ="interact_map_plan_";
            // The root is attached last, after the declaration added at the start, so the
            // declaration stays the first node of the document.
            doc.AppendChild(map_plan);                       
            // The name must stay interact_map_plan_<guid>.xml, because SavePackage builds this
            // exact path again for validation, signing and zipping.
            doc.Save(filename+"\\"+ filenum + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Same assembly as SaveMapPlan for the 02 format. The map-plan namespace and iMAP1 prefix
        /// move to 2.0.1, EnSpa1 to entity-spatial 2.0.1, and version becomes 02. The client,
        /// contractor, municipal boundary and border plan come from the V2 builder classes, and
        /// documents go through AddAppliedDocV2. Keep the shared logic of the two methods in step
        /// when changing either.
        /// </summary>
        public void SaveMapPlanV2(string filename, itUserItem ki, bool changeXY, DateTime enddate, string dest, xmlKP.frmRubric frm)
        {

            Dictionary<string, string> ParamsDict = SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();

            // Add XML declaration
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode map_plan = doc.CreateElement("map_plan");

            AddAttribute(doc, map_plan, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, map_plan, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:EnSpa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:DocAtt1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:AdrCi1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:Fio1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dBnd2", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dRF2", "urn://x-artefacts-rosreestr-ru/commons/directories/regions/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:iMAP1", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            AddAttribute(doc, map_plan, "guid", this.PackageGUIDString, false);
            // version 02 pairs with the v02 schema that SavePackageV2 checks against.
            AddAttribute(doc, map_plan, "version", "02", false);

            XmlNode title = doc.CreateElement("iMAP1", "title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode clients = doc.CreateElement("iMAP1", "clients", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode client = null;

            itSubjectItem customer = itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId);
            int nTypeSub = customer.nTypeSubject;
            // Same customer rules as SaveMapPlan, with eClient5V2 in both branches: type 1 uses
            // the customer's names, other types require the agent record.
            if (nTypeSub == 1)
            {
                client = new eClient5V2(doc, customer.fizLastName, customer.fizFirstName, customer.fizPatronymic, enddate).Node;
            }
            else
            {
                bool type = (nTypeSub == 4);
                itSubjectItem usr_v = itSubjectItem.GetSubject(arrObj[0].FileParent.flAgentCustomerId);
                if (usr_v == null) throw new Exception("Отсутствует представитель заказчика");

                string dolg = usr_v.fizDolgnost;
                long idDOV = arrObj[0].FileParent.flDovId;
                string selLink = "";
                // As in SaveMapPlan, the last form document whose Id equals flDovId supplies
                // selLink.
                foreach (usListDocMulti doc_list in frm.SelectListDoc)
                {
                    if (doc_list.Doc.Id == idDOV)
                    {
                        selLink = doc_list.SelectLink;
                    }
                }
                client = new eClient5V2(doc, customer.urFullName, usr_v.fizLastName, usr_v.fizFirstName, usr_v.fizPatronymic, enddate, type, dolg, idDOV, arrObj[0].FileParent, selLink, dest).Node;
            }

            clients.AppendChild(client);
            title.AppendChild(clients);

            XmlNode engineer = new eContractorV2(doc, false, ki.LastName, ki.Name, ki.PatName, enddate, ki, dest).Node;

            title.AppendChild(engineer);

            XmlNode coordinations = doc.CreateElement("iMAP1", "coordinations", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // Set by either loop below; coordinations is written only when at least one entry
            // exists.
            bool bIsSogls = false;

            ALLLinkKartaSubject[] subj_list = ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
            foreach (ALLLinkKartaSubject subj in subj_list)
            {
                bIsSogls = true;

                XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode coordination_title = doc.CreateElement("iMAP1", "coordination_title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode name = doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                name.InnerText = subj.Subject.urFullName;
                coordination_title.AppendChild(name);
                XmlNode date_coordination = doc.CreateElement("iMAP1", "date_coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                date_coordination.InnerText = NullConvertorMS.DTtoSTRXML(subj.DateCoord);
                coordination_title.AppendChild(date_coordination);
                XmlNode representative = doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                // Same name split as in SaveMapPlan: surname, given name, then up to two further
                // parts joined as the patronymic.
                string[] sp = subj.Subject.urFIO.Split(new char[] { ' ' });
                string secondName = "";
                string firstName = "";
                string middleName = "";
                if (sp.Length > 3) middleName = sp[2] + " " + sp[3];
                else if (sp.Length > 2) middleName = sp[2];
                if (sp.Length > 1) firstName = sp[1];
                secondName = sp[0];
                XmlNode fio = doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode surname = doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                surname.InnerText = secondName;
                XmlNode name1 = doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                name1.InnerText = firstName;
                XmlNode patronymic = doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                patronymic.InnerText = middleName;
                fio.AppendChild(surname);
                fio.AppendChild(name1);
                if (middleName != String.Empty) fio.AppendChild(patronymic);
                representative.AppendChild(fio);
                XmlNode appointment = doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                appointment.InnerText = subj.Subject.urDolgnost;
                representative.AppendChild(appointment);
                coordination_title.AppendChild(representative);
                coordination.AppendChild(coordination_title);
                coordinations.AppendChild(coordination);
            }

            // Coordination documents are chosen by doInSoglasovanie and dated from doDocDate, as
            // in version 01.
            ALLDocInfoItem[] list = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem lst in list)
            {
                if (lst.doInSoglasovanie)
                {
                    bIsSogls = true;

                    XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode document_requisites = doc.CreateElement("iMAP1", "letterhead_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode document_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_code.InnerText = lst.dpDocTypeCODE;
                    document_requisites.AppendChild(document_code);
                    XmlNode document_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_name.InnerText = lst.doDocName;
                    document_requisites.AppendChild(document_name);
                    XmlNode document_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_series.InnerText = lst.doDocSeries;
                    if ((lst.doDocSeries != String.Empty) && (lst.doDocSeries != null)) document_requisites.AppendChild(document_series);
                    XmlNode document_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_number.InnerText = lst.doDocNum;
                    document_requisites.AppendChild(document_number);
                    XmlNode document_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_date.InnerText = lst.doDocDate.ToString("yyyy-MM-dd");
                    document_requisites.AppendChild(document_date);
                    XmlNode document_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_issuer.InnerText = lst.doIssueOrgName;
                    document_requisites.AppendChild(document_issuer);
                    coordination.AppendChild(document_requisites);
                    coordinations.AppendChild(coordination);
                }
            }

            if (bIsSogls) title.AppendChild(coordinations);

            XmlNode map_plan_Information = doc.CreateElement("iMAP1", "map_plan_Information", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            string NumberReg = "";
            DateTime DateReg = DateTime.Now;
            string NameArchive = "";

            // The last registration entry wins, as in SaveMapPlan; an empty list leaves today's
            // date and empty text.
            ALLLinkInformationKarta[] inform_list = ALLLinkInformationKarta.GetList(arrObj[0].FileParent);
            foreach (ALLLinkInformationKarta inform in inform_list)
            {
                NumberReg = inform.NumberReg;
                DateReg = inform.DateReg;
                NameArchive = inform.NameArchive;
            }

            XmlNode number_reg = doc.CreateElement("iMAP1", "number_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            number_reg.InnerText = NumberReg;
            map_plan_Information.AppendChild(number_reg);
            XmlNode date_reg = doc.CreateElement("iMAP1", "date_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_reg.InnerText = DateReg.ToString("yyyy-MM-dd");
            map_plan_Information.AppendChild(date_reg);
            XmlNode name_archive = doc.CreateElement("iMAP1", "name_archive", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            name_archive.InnerText = NameArchive;
            map_plan_Information.AppendChild(name_archive);

            title.AppendChild(map_plan_Information);
            map_plan.AppendChild(title);
            XmlNode underlying_documents = doc.CreateElement("iMAP1", "underlying_documents", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // Same selection rule as version 01: SelectUse and doInclude must both be true.
            foreach (usListDocMulti usr in frm.SelectListDoc)
            {
                if (usr.SelectUse)
                {
                    if (usr.Doc.doInclude)
                        AddAppliedDocV2(doc, underlying_documents
                            , usr.SelectItem.Code
                            , usr.SelectDocName
                            , usr.SelectDocSeries
                            , usr.SelectDocNum
                            , usr.SelectDocDate
                            , usr.SelectDocIssueOrgan
                            , usr.SelectItem.Code
                            , usr.SelectCountPages.ToString()
                            , false
                            , ""
                            , usr.SelectLink
                            , dest
                        , usr.Doc.doScaleDoc
                            , usr.SelectCreateDate
                            , usr.SelectUpdateDate
                            , usr.Doc.Id
                     , usr.Doc);
                }
            };

            map_plan.AppendChild(underlying_documents);
            // Again only the first object supplies the boundary section.
            ALLObjectInfoItem item = arrObj[0];

            XmlNode information_registry_boundary = doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode type_boundary = doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            type_boundary.InnerText = item.kpTypeBoundary;
            information_registry_boundary.AppendChild(type_boundary);
            XmlNode name_land_object = doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            name_land_object.InnerText = item.kpDescription;
            information_registry_boundary.AppendChild(name_land_object);
            XmlNode all_border_or_part_border = doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            all_border_or_part_border.InnerText = "1";
            information_registry_boundary.AppendChild(all_border_or_part_border);
            XmlNode information_boundary = doc.CreateElement("iMAP1", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            if (item.kpTypeBoundary == "3") //Муниципалитет
            {
                // Only type 3 fills information_boundary, now through eMunicipal_BoundaryV2.
                new eMunicipal_BoundaryV2(doc, information_boundary, item, changeXY);
            }
            information_registry_boundary.AppendChild(information_boundary);
            map_plan.AppendChild(information_registry_boundary);

            // eBorderPlanV2 receives the same inputs as eBorderPlan in SaveMapPlan.
            XmlNode BorderPlan = new eBorderPlanV2(doc, arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;
            map_plan.AppendChild(BorderPlan);

            string filenum = "interact_map_plan_";
            doc.AppendChild(map_plan);
            // Same file name as version 01, so SavePackageV2 finds it the same way.
            doc.Save(filename + "\\" + filenum + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Sets child's text and appends it to parent unless empty is true and text is empty. With
        /// empty false the child is always appended, e.g. ("", false) appends an empty element
        /// while ("", true) appends nothing. The single &amp; is a non-short-circuit AND, which
        /// gives the same result for these bool operands.
        /// </summary>
        public void AddInnerText(XmlNode parent,XmlNode child,string text, bool empty)
        {
            child.InnerText=text;
            if ((empty)&(text!=String.Empty)||(!empty)) parent.AppendChild(child);
        }



        /// <summary>
        /// Writes the version 02 entry-boundaries XML to
        /// filename\interact_entry_boundaries_&lt;guid&gt;.xml, with one
        /// information_registry_boundary per element of arrObj under a single
        /// information_registry_boundaries node. Unlike the map plan, there is no title, client or
        /// document section. Geometry for each object is delegated to a builder chosen by
        /// kpTypeBoundary.
        /// </summary>
        public void SaveREQMapPlanZONE(String filename, itUserItem ki, Boolean changeXY )
        {
            Dictionary<string, string> ParamsDict = SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode interact_entry_boundaries = doc.CreateElement("interact_entry_boundaries");

            AddAttribute(doc, interact_entry_boundaries, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:iBND2", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:EnSpa2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:RLaw1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:AdrCi2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dBnd3", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/3.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dWtr1", "urn://x-artefacts-rosreestr-ru/commons/directories/water-object-type/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/4.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dParc2", "urn://x-artefacts-rosreestr-ru/commons/directories/parcels/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dZo4", "urn://x-artefacts-rosreestr-ru/commons/directories/zone/4.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dMeth2", "urn://x-artefacts-rosreestr-ru/commons/directories/method/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:con1", "http://rosreestr.ru/services/egrn/1.0.1/extract/common/contacts", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:h2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dPubEas", "urn://x-artefacts-rosreestr-ru/commons/directories/purpose-public-easement/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dCateg1", "urn://x-artefacts-rosreestr-ru/commons/directories/categories/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:xs", "http://www.w3.org/2001/XMLSchema", false);
            AddAttribute(doc, interact_entry_boundaries, "guid", this.PackageGUIDString, false);
            AddAttribute(doc, interact_entry_boundaries, "version", "02", false);            
            // All boundary blocks share this one container, which is attached to the root after
            // the loop.
            XmlNode iBND2 = doc.CreateElement("iBND2", "information_registry_boundaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            foreach (ALLObjectInfoItem item in arrObj)
            {
                XmlNode information_registry_boundary = doc.CreateElement("iBND2", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                XmlNode type_boundary = doc.CreateElement("iBND2", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                type_boundary.InnerText = item.kpTypeBoundary;
                information_registry_boundary.AppendChild(type_boundary);
                XmlNode name_object = doc.CreateElement("iBND2", "name_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                name_object.InnerText = item.kpDescription;
                information_registry_boundary.AppendChild(name_object);
                XmlNode all_border_or_part_border = doc.CreateElement("iBND2", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // Defaults to 1. A type 5 object that has a kpNumber is written with 0 instead:
                // type 5 with kpNumber set gives 0, and type 5 without it gives 1.
                all_border_or_part_border.InnerText = "1";

                if (item.kpTypeBoundary == "5" && !String.IsNullOrEmpty(item.kpNumber))
                {
                    all_border_or_part_border.InnerText = "0";
                }

                information_registry_boundary.AppendChild(all_border_or_part_border);
                XmlNode information_boundary = doc.CreateElement("iBND2", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                #region
                // Each type code is tested separately, and since kpTypeBoundary holds one value,
                // at most one branch runs. Types 1 and 17, and any code not listed here such as 2,
                // 3 or 16, leave information_boundary empty, though it is still appended.
                if (item.kpTypeBoundary == "1")
                {//Земельный участок
                };
                if (item.kpTypeBoundary == "4")
                {//Населенный пункт
                    // Builders receive information_boundary and the item; the constructed object
                    // is not kept, so the builder itself has to write into the node.
                    new eInhabitedLocalityBoundary(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "5")
                {//Береговая линия
                    new eCoastline(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "6")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    // Codes 6 to 15 and 19 all go to eZonesAndTerritories with the same arguments.
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "7")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "8")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "9")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "10")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "11")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "12")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "13")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "14")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "15")
                {//ЗОУИТ (ЧетырехУгольник или полигон в отдельный класс
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "17")
                {//Федеральная территория
                }
                if (item.kpTypeBoundary == "18")
                {//Публичный сервитут
                    // ePublicEasement is handled like the other builders: constructed for its
                    // effect on information_boundary and then discarded.
                    new ePublicEasement(doc, information_boundary, item, changeXY);
                };
                if (item.kpTypeBoundary == "19")
                {//Лицензированный участок недр
                    new eZonesAndTerritories(doc, information_boundary, item, changeXY);
                };
                #endregion
                information_registry_boundary.AppendChild(information_boundary);
                // The filled block joins the shared container in arrObj order.
                iBND2.AppendChild(information_registry_boundary);

            }

            interact_entry_boundaries.AppendChild(iBND2);

            String namefile = "interact_entry_boundaries_";
            doc.AppendChild(interact_entry_boundaries);
            // The packaging methods rebuild this same path for the XSD check, so the name must not
            // change.
            doc.Save(filename + "\\" + namefile + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Builds the version 01 package in aPath, which must end with a path separator, because
        /// names are appended to it directly. For kpBoundType 02 it shows the document form, writes
        /// the map plan, validates it, signs the XML and unsigned attachments, and zips them. For
        /// any other value it only writes and validates the entry-boundaries XML, with no form,
        /// signing or zip. With checkonly the work happens in a throwaway temp folder and nothing
        /// is signed or zipped.
        /// </summary>
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            if (checkonly)
            {
                // A new GUID folder under the system temp path keeps check runs apart from each
                // other and from real packages; it is deleted at the end.
                aPath = Path.GetTempPath() + Guid.NewGuid().ToString() + "\\";
            }

            if (arrObj[0].kpBoundType == "02")
            {
                String infoMP = "interact_map_plan_";
                string s = aPath + infoMP + packageGUIDString;
                // The package folder and its Requests_GZK_Zone subfolder must exist before
                // SaveMapPlan, since attachments are copied into the subfolder and the XML is
                // saved into the folder.
                Directory.CreateDirectory(aPath + infoMP + packageGUIDString);
                Directory.CreateDirectory(aPath + infoMP + packageGUIDString + "\\Requests_GZK_Zone");

                xmlKP.frmRubric form = new xmlKP.frmRubric(arrObj[0].FileParent);

                // The form size from the previous run is restored from config; a stored value that
                // is not a number makes Convert.ToInt32 throw.
                string topstr = AllParamXML.GetConfigParam("frmRubricKPW");
                if (topstr != String.Empty) form.Width = Convert.ToInt32(topstr);
                string leftstr = AllParamXML.GetConfigParam("frmRubricKPH");
                if (leftstr != String.Empty) form.Height = Convert.ToInt32(leftstr);

                form.InitTarget("Цель обращения", new dictVisit_Purpose(), NewOrExist(arrObj[0].FileParent) ? "659010007000" : "659010007000");
                form.InitDocList(arrObj[0].FileParent.GetDocList());
                // InitChange gets true exactly for the four target codes that NewOrExist rejects.
                form.InitChange(!NewOrExist(arrObj[0].FileParent));
                form.LoadXML(arrObj[0].FileParent);
                // Cancelling the form aborts the whole package with an ArgumentException; the
                // folders created above stay on disk.
                if (form.ShowDialog() != DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");

                // The size is saved only after OK, so a cancelled run keeps the previous one.
                AllParamXML.SetConfigParam("frmRubricKPW", form.Width.ToString());
                AllParamXML.SetConfigParam("frmRubricKPH", form.Height.ToString());

                Boolean result = true;
                // s is the package folder and the last argument is its attachment subfolder;
                // SaveMapPlan writes s\interact_map_plan_<guid>.xml.
                SaveMapPlan(s, ki, changeXY, enddate, aPath + infoMP + packageGUIDString + "\\Requests_GZK_Zone", form);

                frmCheckXML f2 = new frmCheckXML();
                f2.Text = "Проверка заявления";
                f2.Init(s, "", s + "\\interact_map_plan_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_map_plan_v01_R04\\interact_map_plan\\interact_map_plan_v01.xsd", checkonly);
                // button1_Click is invoked in code before ShowDialog, and prCheckOK is read after
                // the dialog closes.
                f2.button1_Click(null, null);
                f2.ShowDialog();
                if (f2.prCheckOK & result)
                {
                    
                    // The attachment list is read before signing. Only the XML, plus attachments
                    // that have no .sig beside them and are not .sig files themselves, go to the
                    // signer. For example, plan.pdf, plan.pdf.sig and scheme.tif yield the XML and
                    // scheme.tif.
                    String[] fileList = Directory.GetFiles(s + "\\Requests_GZK_Zone\\");
                    List<String> sigList = new List<string>();
                    sigList.Clear();

                    sigList.Add(s + "\\interact_map_plan_" + packageGUIDString + ".xml");
                    
                    foreach (String sfile in fileList) 
                    {
                        if (!File.Exists(sfile + ".sig"))
                        {
                            FileInfo fl = new FileInfo(sfile);
                            if (fl.Extension.ToUpper() != (".SIG")) 
                                sigList.Add(sfile);
                        }
                    }
                    // In check-only mode nothing is signed or zipped, and the temp folder is
                    // removed below.
                    if (!checkonly)
                    {
                        ellaLix.clsSigner signer = new ellaLix.clsSigner(ki);
                        signer.SetSign(sigList.ToArray());
                                              
                        // The folder is listed again after signing, so files added to it during
                        // signing are counted.
                        String[] filesinreq = Directory.GetFiles(s + "\\Requests_GZK_Zone");

                        try
                        {
                            // Code page 866 (DOS Cyrillic) is used as the encoding for entry names
                            // in the archive.
                            using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding(866)))
                            {
                                // An empty directory-in-archive puts the XML at the root of the
                                // zip.
                                ZipEntry e1 = zip.AddFile(s + "\\interact_map_plan_" + packageGUIDString + ".xml", "");
                                // This expects the signer to have written "<name>.xml.sig" beside
                                // the XML. If it did not, AddFile fails and the catch below prints
                                // the exception and rethrows it, so no zip is produced.
                                ZipEntry e2 = zip.AddFile(s + "\\interact_map_plan_" + packageGUIDString + ".xml.sig", "");
                                // The attachment folder becomes a Requests_GZK_Zone folder in the
                                // zip only when it holds files, matching the relative paths
                                // written for attachments.
                                if (filesinreq.Length != 0)
                                {
                                    ZipEntry e22 = zip.AddDirectory(s + "\\Requests_GZK_Zone", "Requests_GZK_Zone");
                                }
                                zip.Comment = "";
                                // The zip is written to aPath beside the package folder, not
                                // inside it.
                                zip.Save(aPath + "interact_map_plan_" + packageGUIDString + ".zip");
                            }
                        }                        
                        catch (System.Exception ex1)
                        {
                            System.Console.Error.WriteLine("exception: " + ex1);
                            // The exception is written to standard error and rethrown with a bare
                            // throw, which keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            else
            {
                String infoMP = "interact_entry_boundaries_";
                string s = aPath + infoMP + packageGUIDString;
                Directory.CreateDirectory(aPath + infoMP + packageGUIDString);                
                // This branch writes and checks only the XML: no form, no signing and no zip.
                SaveREQMapPlanZONE(s, ki, changeXY);

                frmCheckXML f2 = new frmCheckXML();
                f2.Text = "Проверка заявления";
                f2.Init(s, "", s + "\\interact_entry_boundaries_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_entry_boundaries_v02\\interact_entry_boundaries\\interact_entry_boundaries_v02.xsd", checkonly);
                f2.button1_Click(null, null);
                // prCheckOK is not read in this branch, so the method returns normally whatever
                // the check showed.
                f2.ShowDialog();
            }

            if (checkonly)
            {
                // This cleanup runs only when the method returns normally; the exceptions thrown
                // above skip it and leave the temp folder in place.
                if (Directory.Exists(aPath)) Directory.Delete(aPath, true);
            }

        }
    
        /// <summary>
        /// Version 02 counterpart of SavePackage. It uses the same folders, form and signing steps,
        /// but calls SaveMapPlanV2 and validates against the v02 map-plan schema. The
        /// entry-boundaries branch is identical to SavePackage's, still version 02.
        /// </summary>
        public void SavePackageV2(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            if (checkonly)
            {
                // Same throwaway temp folder as in SavePackage, removed at the end on a normal
                // return.
                aPath = Path.GetTempPath() + Guid.NewGuid().ToString() + "\\";
            }

            if (arrObj[0].kpBoundType == "02")
            {
                String infoMP = "interact_map_plan_";
                string s = aPath + infoMP + packageGUIDString;
                // The folder and attachment subfolder must exist before SaveMapPlanV2 writes into
                // them.
                Directory.CreateDirectory(aPath + infoMP + packageGUIDString);
                Directory.CreateDirectory(aPath + infoMP + packageGUIDString + "\\Requests_GZK_Zone");

                xmlKP.frmRubric form = new xmlKP.frmRubric(arrObj[0].FileParent);

                string topstr = AllParamXML.GetConfigParam("frmRubricKPW");
                if (topstr != String.Empty) form.Width = Convert.ToInt32(topstr);
                string leftstr = AllParamXML.GetConfigParam("frmRubricKPH");
                if (leftstr != String.Empty) form.Height = Convert.ToInt32(leftstr);

                form.InitTarget("Цель обращения", new dictVisit_Purpose(), NewOrExist(arrObj[0].FileParent) ? "659010007000" : "659010007000");
                form.InitDocList(arrObj[0].FileParent.GetDocList());
                form.InitChange(!NewOrExist(arrObj[0].FileParent));
                form.LoadXML(arrObj[0].FileParent);
                // A cancelled form aborts with ArgumentException, leaving the created folders
                // behind.
                if (form.ShowDialog() != DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");

                AllParamXML.SetConfigParam("frmRubricKPW", form.Width.ToString());
                AllParamXML.SetConfigParam("frmRubricKPH", form.Height.ToString());

                Boolean result = true;
                // Writes s\interact_map_plan_<guid>.xml in the 02 format, with attachments copied
                // into the subfolder passed last.
                SaveMapPlanV2(s, ki, changeXY, enddate, aPath + infoMP + packageGUIDString + "\\Requests_GZK_Zone", form);

                frmCheckXML f2 = new frmCheckXML();
                f2.Text = "Проверка заявления";
                // The schema path points at the v02 map-plan XSD under the application's XMLShemas
                // folder.
                f2.Init(s, "", s + "\\interact_map_plan_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\Interact_map_plan_v02\\interact_map_plan\\interact_map_plan_v02.xsd", checkonly);
                f2.button1_Click(null, null);
                f2.ShowDialog();
                if (f2.prCheckOK & result)
                {

                    // Same signing selection as SavePackage: the XML plus attachments that neither
                    // are .sig files nor already have one.
                    String[] fileList = Directory.GetFiles(s + "\\Requests_GZK_Zone\\");
                    List<String> sigList = new List<string>();
                    sigList.Clear();

                    sigList.Add(s + "\\interact_map_plan_" + packageGUIDString + ".xml");

                    foreach (String sfile in fileList)
                    {
                        if (!File.Exists(sfile + ".sig"))
                        {
                            FileInfo fl = new FileInfo(sfile);
                            if (fl.Extension.ToUpper() != (".SIG"))
                                sigList.Add(sfile);
                        }
                    }
                    if (!checkonly)
                    {
                        ellaLix.clsSigner signer = new ellaLix.clsSigner(ki);
                        // Signing runs only for a real package that passed the check.
                        signer.SetSign(sigList.ToArray());

                        String[] filesinreq = Directory.GetFiles(s + "\\Requests_GZK_Zone");

                        try
                        {
                            // Same zip layout as SavePackage: XML and its .sig at the root,
                            // attachments under Requests_GZK_Zone when present.
                            using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding(866)))
                            {
                                ZipEntry e1 = zip.AddFile(s + "\\interact_map_plan_" + packageGUIDString + ".xml", "");
                                // This expects the signer to have written "<name>.xml.sig" beside
                                // the XML. If it did not, AddFile fails and the catch below prints
                                // the exception and rethrows it, so no zip is produced.
                                ZipEntry e2 = zip.AddFile(s + "\\interact_map_plan_" + packageGUIDString + ".xml.sig", "");
                                if (filesinreq.Length != 0)
                                {
                                    ZipEntry e22 = zip.AddDirectory(s + "\\Requests_GZK_Zone", "Requests_GZK_Zone");
                                }
                                zip.Comment = "";
                                zip.Save(aPath + "interact_map_plan_" + packageGUIDString + ".zip");
                            }
                        }
                        catch (System.Exception ex1)
                        {
                            System.Console.Error.WriteLine("exception: " + ex1);
                            // Rethrown with a bare throw after logging, keeping the original stack
                            // trace.
                            throw;
                        }
                    }
                }
            }
            else
            {
                String infoMP = "interact_entry_boundaries_";
                string s = aPath + infoMP + packageGUIDString;
                Directory.CreateDirectory(aPath + infoMP + packageGUIDString);
                // Entry-boundaries output has no V2 writer here; both packaging methods use
                // SaveREQMapPlanZONE.
                SaveREQMapPlanZONE(s, ki, changeXY);

                frmCheckXML f2 = new frmCheckXML();
                f2.Text = "Проверка заявления";
                f2.Init(s, "", s + "\\interact_entry_boundaries_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_entry_boundaries_v02\\interact_entry_boundaries\\interact_entry_boundaries_v02.xsd", checkonly);
                f2.button1_Click(null, null);
                f2.ShowDialog();
            }

            if (checkonly)
            {
                // Skipped when an exception left the method early, as in SavePackage.
                if (Directory.Exists(aPath)) Directory.Delete(aPath, true);
            }

        }


        /// <summary>
        /// The package GUID as a Guid; PackageGUIDString holds the text form used in all names.
        /// </summary>
        public Guid PackageGUIDu
        {
            get { return packageGUIDu; }
        }

        /// <summary>
        /// Read by the save methods for the guid attribute and for every folder, XML and zip name.
        /// </summary>
        public string PackageGUIDString
        {
            get { return packageGUIDString; }
        }

        /// <summary>
        /// Generated once per instance in the constructor and returned unchanged.
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return coordSysGUID; }
        }
    }
}
