/*
 * Builds fragments of an XML exchange document with System.Xml: contractor blocks (an individual
 * entrepreneur, an engineer or an organisation with its agent and power-of-attorney document),
 * name blocks, coordinate-system lists, diagram file references and the spatial description of an
 * object as point tables plus borders. Each builder does all its work in its constructor. It
 * stores the shared XmlDocument in Doc, creates elements through it, and either appends its root
 * to a given parent or leaves it in Node for the caller to attach. Builders that reference files
 * also copy those files into the dest folder under fixed names. The classes ending in 6 write the
 * same shapes under other namespace versions, and the organisation one loads its data by ids
 * instead of from the user item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using System.Xml;

using kiCommonType;
using aldeLia;

namespace xmlKP_v5
{
    /// <summary>
    /// Базовый класс для описания файла обмена.
    /// </summary>
    public class BaseXML
    {
        public BaseXML()
        {
        }

        /// <summary>
        /// Back the Doc and Node properties; every builder assigns Doc before creating elements,
        /// because all CreateElement calls go through it.
        /// </summary>
        private XmlNode _node;
        private XmlDocument _doc;

        /// <summary>
        /// Appends a new attribute to xn and sets its value even when the value is empty; a later
        /// attribute with the same name replaces the earlier one, as XmlAttributeCollection.Append
        /// does.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                xa.Value = value;
        }

        /// <summary>
        /// Same as AddAttribute, but a null or empty value adds nothing, so optional attributes are
        /// left out rather than written empty.
        /// </summary>
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            if (value != null && value != String.Empty)
            {
                XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                xa.Value = value;
            }
        }

        /// <summary>
        /// The root element a builder created, or in the contractor branches the parent it wrote
        /// into; callers read it to attach a fragment that was not appended for them.
        /// </summary>
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }

        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }

    /// <summary>
    /// Тэг тип ФИО
    /// </summary>
    public class tFIO : BaseXML
    {
        /// <summary>
        /// Copies of the constructor arguments; the XML below is built from the parameters
        /// directly.
        /// </summary>
        private string _Surname;
        private string _First;
        private string _Patronymic;

        /// <summary>
        /// Конструктор тэга тип ФИО
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        /// <param name="type"></param>
        /// <param name="Surname">Фамилия</param>
        /// <param name="First">Имя</param>
        /// <param name="Patronymic">Отчество</param>
        public tFIO(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            // Doc must be set first because every element below is created through it.
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            
            // The wrapper element takes its name from type, so one builder serves any tag with the
            // Surname/First/Patronymic shape.
            Node = Doc.CreateElement(type);
                XmlNode vXSurname = Doc.CreateElement("Surname");
                vXSurname.InnerText = Surname;
                XmlNode vXFirst = Doc.CreateElement("First");
                vXFirst.InnerText = First;
                XmlNode vXPatron = Doc.CreateElement("Patronymic");
                vXPatron.InnerText = Patronymic;

                Node.AppendChild(vXSurname);
                Node.AppendChild(vXFirst);
                // Only an exact empty string leaves Patronymic out; otherwise it follows Surname
                // and First.
                if (Patronymic != String.Empty)
                    Node.AppendChild(vXPatron);

            // The finished wrapper is attached last, after its children are in place, so the
            // parent never holds a half-built block.
            parent.AppendChild(Node);

            

        }

    }

    #region AddConstract (Договор подряда)
    /// <summary>
    /// Тэг Подрядчик договора подряда
    /// </summary>
    public class eContractorACT : BaseXML
    {
        private eVellenixl_EngineerACT Vellenixl_Engineer;

        /// <summary>
        /// Creates a detached Contractor element in Node and lets the engineer builder fill it; the
        /// caller is expected to append Node where it belongs.
        /// </summary>
        public eContractorACT(XmlDocument doc, bool org, string f, string i, string o, DateTime dateend, itUserItem ki, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement("Contractor");
            // The engineer builder writes its child into Node, so Node must exist before this
            // call.
            Vellenixl_Engineer = new eVellenixl_EngineerACT(Doc, Node, org, f, i, o, ki, dest);
        }
    }

    /// <summary>
    /// Тэг Подрядчик договора подряда
    /// </summary>
    public class eContractorACT6 : BaseXML
    {
        private eVellenixl_EngineerACT6 Vellenixl_Engineer;

        /// <summary>
        /// The name-based overload: the contractor is described from f, i, o and the user item ki,
        /// through the engineer builder's branches.
        /// </summary>
        public eContractorACT6(XmlDocument doc, string f, string i, string o, DateTime dateend, itUserItem ki, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_EngineerACT6(Doc, Node, f, i, o, ki, dest);
        }
        /// <summary>
        /// The id-based overload: subject, person and document ids go through to the organisation
        /// builder, which loads their data itself.
        /// </summary>
        public eContractorACT6(XmlDocument doc, long sid, long pid, long did, 
                                                            DateTime dateend, itUserItem ki, string dest, ALLFileInfoItem file)
        {
            Doc = doc;

            Node = Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_EngineerACT6(Doc, Node, sid, pid, did, ki, dest, file);
        }
    }

    /// <summary>
    /// Writes one of three contractor shapes into parent, chosen by the user item's parent subject
    /// and the org flag.
    /// </summary>
    public class eVellenixl_EngineerACT : BaseXML
    {
        private tFIOACT _fio;

        public eVellenixl_EngineerACT(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, itUserItem ki, string dest)
        {
            Doc = doc;

            Dictionary<string, string> Setup = SetupParams.GetParamsDict();

            // An individual entrepreneur is recognised by that Russian phrase in the parent
            // subject's full name; this check wins over org, so such a contractor is written as a
            // person even when org is true.
            if (ki.ParentSubject.urFullName.Contains("Индивидуальный предприниматель"))
            {
                Node = parent;
                XmlNode vXVellenixl_Engineer = Doc.CreateElement("PersonContractor");
                _fio = new tFIOACT(Doc, vXVellenixl_Engineer, f, i, o);
                 XmlNode vxInn = Doc.CreateElement("INN");
                 vxInn.InnerText = ki.INN;
                 vXVellenixl_Engineer.AppendChild(vxInn);

                 XmlNode vxTelephone = Doc.CreateElement("Telephone");
                 vxTelephone.InnerText = ki.Telefon;
                 vXVellenixl_Engineer.AppendChild(vxTelephone);

                 XmlNode vxAddress = Doc.CreateElement("Address");
                 vxAddress.InnerText = ki.Adres;
                 vXVellenixl_Engineer.AppendChild(vxAddress);

                Node.AppendChild(vXVellenixl_Engineer);
                // Returning here keeps the engineer and organisation branches below from running
                // for an entrepreneur.
                return;
            }
            // With org false the contractor is written as an engineer, with name, certificate and
            // contact details taken from ki.
            if (!org)
            {
                Node = parent;

                XmlNode vXVellenixl_Engineer = Doc.CreateElement("VellenixlEngineer");
                _fio = new tFIOACT(Doc, vXVellenixl_Engineer, f, i, o);

                // Certificate, telephone, address, email and the organisation's name and address
                // use the CadEng2 prefix with the 2.0.1 namespace; INN and CodeOGRN are created
                // without a namespace.
                XmlNode vXVellenixl_EngineerSN = Doc.CreateElement("CadEng2", "NCertificate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                vXVellenixl_EngineerSN.InnerText = ki.Attestat;
                vXVellenixl_Engineer.AppendChild(vXVellenixl_EngineerSN);

                XmlNode vxTelephone = Doc.CreateElement("CadEng2", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                vxTelephone.InnerText = ki.Telefon;
                vXVellenixl_Engineer.AppendChild(vxTelephone);

                XmlNode vxAddress = Doc.CreateElement("CadEng2", "Address", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                vxAddress.InnerText = ki.Adres;
                vXVellenixl_Engineer.AppendChild(vxAddress);

                XmlNode vxEmail = Doc.CreateElement("CadEng2", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                vxEmail.InnerText = ki.Email;
                vXVellenixl_Engineer.AppendChild(vxEmail);

                XmlNode vxInn = Doc.CreateElement("INN");
                vxInn.InnerText = ki.INN;
                vXVellenixl_Engineer.AppendChild(vxInn);

                // The Organization block is fully built before the decision to include it, because
                // that decision reads the Name text back.
                XmlNode vXOrganization = Doc.CreateElement("Organization");

                    XmlNode vxName = Doc.CreateElement("CadEng2", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                    vxName.InnerText = ki.ParentSubject.urShortName;
                    XmlNode vxAddressOrganization = Doc.CreateElement("CadEng2", "AddressOrganization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                    vxAddressOrganization.InnerText = ki.ParentSubject.GetAdressView();
                    XmlNode vxCodeOGRN = Doc.CreateElement("CodeOGRN");
                    vxCodeOGRN.InnerText = ki.ParentSubject.urOGRN;
                    vXOrganization.AppendChild(vxName);
                    vXOrganization.AppendChild(vxAddressOrganization);
                    vXOrganization.AppendChild(vxCodeOGRN);

                // An empty short name of the parent subject drops the whole Organization block,
                // address and OGRN included.
                if (vxName.InnerText != String.Empty)
                    vXVellenixl_Engineer.AppendChild(vXOrganization);

                Node.AppendChild(vXVellenixl_Engineer);

            }
            else
            {
                // With org true the parent subject is written as an OrganisationContractor; that
                // builder appends its own element to parent, and Node of this object is not set in
                // this branch.
                eVellenixl_OrganizationACT vXPosition = new eVellenixl_OrganizationACT(doc, parent, "OrganisationContractor",
                    ki.ParentSubject.urFullName,
                    ki.ParentSubject.urOGRN,
                    ki.ParentSubject.urTelefon,
                    ki.ParentSubject.GetAdressView(), ki, dest);
            }
        }
    }


    /// <summary>
    /// Same two contractor shapes as eVellenixl_EngineerACT but without the org flag: an
    /// entrepreneur or an engineer; organisations go through the id-based constructor.
    /// </summary>
    public class eVellenixl_EngineerACT6 : BaseXML
    {
        private tFIOACT _fio;

        public eVellenixl_EngineerACT6(XmlDocument doc, XmlNode parent, string f, string i, string o, itUserItem ki, string dest)
        {
            Doc = doc;

            Dictionary<string, string> Setup = SetupParams.GetParamsDict();

            // The same entrepreneur test as in eVellenixl_EngineerACT, giving an identical
            // PersonContractor block.
            if (ki.ParentSubject.urFullName.Contains("Индивидуальный предприниматель"))
            {
                Node = parent;
                XmlNode vXVellenixl_Engineer = Doc.CreateElement("PersonContractor");
                _fio = new tFIOACT(Doc, vXVellenixl_Engineer, f, i, o);
                XmlNode vxInn = Doc.CreateElement("INN");
                vxInn.InnerText = ki.INN;
                vXVellenixl_Engineer.AppendChild(vxInn);

                XmlNode vxTelephone = Doc.CreateElement("Telephone");
                vxTelephone.InnerText = ki.Telefon;
                vXVellenixl_Engineer.AppendChild(vxTelephone);

                XmlNode vxAddress = Doc.CreateElement("Address");
                vxAddress.InnerText = ki.Adres;
                vXVellenixl_Engineer.AppendChild(vxAddress);

                Node.AppendChild(vXVellenixl_Engineer);
                return;
            }
            else
            {
                // Every non-entrepreneur is written as an engineer here; there is no organisation
                // branch in this overload.
                Node = parent;

                XmlNode vXVellenixl_Engineer = Doc.CreateElement("VellenixlEngineer");
                _fio = new tFIOACT(Doc, vXVellenixl_Engineer, f, i, o);

                // The prefixed fields use CadEng4 with the 4.1.1 namespace instead of the 2.0.1
                // one used by eVellenixl_EngineerACT.
                XmlNode vXVellenixl_EngineerSN = Doc.CreateElement("CadEng4", "NCertificate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1");
                vXVellenixl_EngineerSN.InnerText = ki.Attestat;
                vXVellenixl_Engineer.AppendChild(vXVellenixl_EngineerSN);

                XmlNode vxTelephone = Doc.CreateElement("CadEng4", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1");
                vxTelephone.InnerText = ki.Telefon;
                vXVellenixl_Engineer.AppendChild(vxTelephone);

                XmlNode vxAddress = Doc.CreateElement("CadEng4", "Address", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1");
                vxAddress.InnerText = ki.Adres;
                vXVellenixl_Engineer.AppendChild(vxAddress);

                XmlNode vxEmail = Doc.CreateElement("CadEng4", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1");
                vxEmail.InnerText = ki.Email;
                vXVellenixl_Engineer.AppendChild(vxEmail);

                XmlNode vxInn = Doc.CreateElement("INN");
                vxInn.InnerText = ki.INN;
                vXVellenixl_Engineer.AppendChild(vxInn);

                XmlNode vXOrganization = Doc.CreateElement("Organization");

                    XmlNode vxName = Doc.CreateElement("CadEng4", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1");
                    vxName.InnerText = ki.ParentSubject.urShortName;
                    XmlNode vxAddressOrganization = Doc.CreateElement("CadEng4", "AddressOrganization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/4.1.1");
                    vxAddressOrganization.InnerText = ki.ParentSubject.GetAdressView();
                    XmlNode vxCodeOGRN = Doc.CreateElement("CodeOGRN");
                    vxCodeOGRN.InnerText = ki.ParentSubject.urOGRN;
                    vXOrganization.AppendChild(vxName);
                    vXOrganization.AppendChild(vxAddressOrganization);
                    vXOrganization.AppendChild(vxCodeOGRN);


                    // As in the older builder, an empty short name leaves the Organization block
                    // out.
                    if (vxName.InnerText != String.Empty)
                        vXVellenixl_Engineer.AppendChild(vXOrganization);

                Node.AppendChild(vXVellenixl_Engineer);
            }
        }



        /// <summary>
        /// Passes everything to the id-based organisation builder; this object's Node stays unset
        /// and the result appears under parent.
        /// </summary>
        public eVellenixl_EngineerACT6(XmlDocument doc, XmlNode parent, long sid, long pid, long did, itUserItem ki, string dest, ALLFileInfoItem file)
        {
            Doc = doc;

            Dictionary<string, string> Setup = SetupParams.GetParamsDict();

            eVellenixl_OrganizationACT6 vXPosition = new eVellenixl_OrganizationACT6(doc, parent, sid, pid, did, ki, dest, file);

        }
    }




    public class eVellenixl_OrganizationACT : BaseXML
    {
        /// <summary>
        /// Writes an organisation element named Type with its details, an Agent from the user item,
        /// and an AttorneyDocument whose fields come from the stored settings, then appends it all
        /// to parent.
        /// </summary>
        public eVellenixl_OrganizationACT(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string telephone, string address, itUserItem ki, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement(Type);

                XmlNode vxName = Doc.CreateElement("Name");
                vxName.InnerText = Name;
                XmlNode vxCodeOGRN = Doc.CreateElement("CodeOGRN");
                vxCodeOGRN.InnerText = OGRN;
                XmlNode vxTelephone = Doc.CreateElement("Telephone");
                vxTelephone.InnerText = telephone;
                XmlNode vxAddress = Doc.CreateElement("Address");
                vxAddress.InnerText = address;
                // Children are appended in the order Name, CodeOGRN, Telephone, Address; that
                // order is the order in the output.
                Node.AppendChild(vxName);
                Node.AppendChild(vxCodeOGRN);
                Node.AppendChild(vxTelephone);
                Node.AppendChild(vxAddress);

                 // Agent holds the user's position and name; the name parts use the tns prefix and
                 // namespace, the same as tFIOACT.
                 XmlNode vxAgent = Doc.CreateElement("Agent");
                    XmlNode vxAppointment = Doc.CreateElement("Appointment");
                    vxAppointment.InnerText = ki.Profession;
                    vxAgent.AppendChild(vxAppointment);

                    XmlNode vxLastName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                        vxLastName.InnerText = ki.LastName;
                        vxAgent.AppendChild(vxLastName);

                    XmlNode vxName1 = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                        vxName1.InnerText = ki.Name;
                        vxAgent.AppendChild(vxName1);

                    XmlNode vxName2 = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                        vxName2.InnerText = ki.PatName;
                    // As in tFIOACT, an empty patronymic is left out.
                    if (ki.PatName != String.Empty)
                        vxAgent.AppendChild(vxName2);

                    // The power-of-attorney details are read from settings rather than from ki, so
                    // every organisation built here gets the same document.
                    XmlNode vxAgentComment = Doc.CreateElement("AttorneyDocument");
                        #region mm
                        string DovName = SetupParams.GetValue("tbDovName", true);
                        string DovSeries = SetupParams.GetValue("tbDovSeries", true);
                        string DovNumber = SetupParams.GetValue("tbDovNumber", true);
                        string DovDate = SetupParams.GetValue("tbDovDate", true);
                        string DovOrg = SetupParams.GetValue("tbDovOrg", true);
                        string DovFile = SetupParams.GetValue("tbDovFile", true);

                        // The image folder and file name settings are joined with a backslash;
                        // whether a file is attached depends only on File.Exists below.
                        string DovPath = SetupParams.GetValue("tbPathToImage", true) + "\\" + DovFile;

                        XmlNode vxCodeDoc = doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        // A fixed document code written verbatim in CodeDocument.
                        vxCodeDoc.InnerText = "558301010000";

                        XmlNode vxDocName = doc.CreateElement("Docl3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        vxDocName.InnerText = DovName;

                        XmlNode vxSeries = doc.CreateElement("Docl3", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        vxSeries.InnerText = DovSeries;

                        XmlNode vxNumber = doc.CreateElement("Docl3", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        vxNumber.InnerText = DovNumber;

                        XmlNode vxGiveDate = doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        // A non-empty setting is parsed with Convert.ToDateTime, which follows the
                        // current culture, and written as yyyy-MM-dd; an empty setting gives
                        // today's date.
                        vxGiveDate.InnerText = (DovDate != String.Empty) ? Convert.ToDateTime(DovDate).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");

                        XmlNode vxGive = doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        vxGive.InnerText = DovOrg;

                        // CodeDocument, Number, Date and IssueOrgan are always written; Name and
                        // Series only when their settings are non-empty.
                        vxAgentComment.AppendChild(vxCodeDoc);
                        if (DovName != String.Empty)
                            vxAgentComment.AppendChild(vxDocName);
                        if (DovSeries != String.Empty)
                            vxAgentComment.AppendChild(vxSeries);
                        vxAgentComment.AppendChild(vxNumber);
                        vxAgentComment.AppendChild(vxGiveDate);
                        vxAgentComment.AppendChild(vxGive);

                        XmlNode vxAppliedFile1 = doc.CreateElement("Docl3", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                        if (DovPath != String.Empty)
                        {
                            // A missing file is skipped without error, and the AppliedFile element
                            // is then left out.
                            if (File.Exists(DovPath))
                            {
                                // The extension is the text after the last dot of the last path
                                // segment; for a file name plan.v2.pdf the copy is named
                                // pDovFile.pdf, and a name without a dot gives pDovFile.plan for a
                                // file named plan.
                                string[] TempName1 = DovPath.Split(new char[] { '\\' });

                                string[] TempExt1 = TempName1[TempName1.Length - 1].Split(new char[] { '.' });
                                string FileName1 = "pDovFile." + TempExt1[TempExt1.Length - 1];


                                // Copies into dest with overwrite on, so a rebuild into the same
                                // folder replaces the earlier pDovFile.
                                File.Copy(DovPath, dest + "\\" + FileName1, true);
                                AddAttribute(doc, vxAppliedFile1, "Kind", "01", false);
                                // The Name attribute points to the fixed relative folder
                                // Requests_GZK_Zone plus the new file name, not to dest.
                                AddAttribute(doc, vxAppliedFile1, "Name", @"Requests_GZK_Zone\" + FileName1, false);
                                vxAgentComment.AppendChild(vxAppliedFile1);
                            }
                        }
                        #endregion
                        vxAgent.AppendChild(vxAgentComment);

                Node.AppendChild(vxAgent);
                // Node is attached to parent only after the Agent block is complete.
                parent.AppendChild(Node);
        }

    }


    public class eVellenixl_OrganizationACT6 : BaseXML
    {
        /// <summary>
        /// The id-based organisation builder: the subject, the person and the document are looked
        /// up by sId, pId and dId, and any that is not found leaves its fields empty.
        /// </summary>
        public eVellenixl_OrganizationACT6(XmlDocument doc, XmlNode parent, long sId, long pId, long dId, itUserItem ki, string dest, ALLFileInfoItem file)
        {
            Doc = doc;
            // When the subject is not found, Name, CodeOGRN, Telephone and Address are still
            // written, with empty text.
            itSubjectItem sub = itSubjectItem.GetSubject(sId);
            string Name = string.Empty;
            string OGRN = string.Empty;
            string telephone = string.Empty;
            string address = string.Empty;

            string Prof = string.Empty;
            string LastName = string.Empty;
            string Name1 = string.Empty;
            string Name2 = string.Empty;

            itSubjectItem person = itSubjectItem.GetSubject(pId);
            if (sub != null)
            {
                Name = sub.urFullName;
                OGRN = sub.urOGRN;
                telephone = sub.urTelefon;
                // The address is formatted from the subject's Adres through refKLADR rather than
                // read as ready text.
                address = refKLADR.GetAdressView(sub.Adres);
            }

            Node = Doc.CreateElement("OrganisationContractor");

            XmlNode vxName = Doc.CreateElement("Name");
            vxName.InnerText = Name;
            XmlNode vxCodeOGRN = Doc.CreateElement("CodeOGRN");
            vxCodeOGRN.InnerText = OGRN;
            XmlNode vxTelephone = Doc.CreateElement("Telephone");
            vxTelephone.InnerText = telephone;
            XmlNode vxAddress = Doc.CreateElement("Address");
            vxAddress.InnerText = address;
            Node.AppendChild(vxName);
            Node.AppendChild(vxCodeOGRN);
            Node.AppendChild(vxTelephone);
            Node.AppendChild(vxAddress);

            // When the person is not found, Appointment, FamilyName and FirstName are written with
            // empty text and Patronymic is left out.
            if (person != null)
            {
                LastName = person.fizLastName;
                Name1 = person.fizFirstName;
                Name2 = person.fizPatronymic;
                Prof = person.fizDolgnost;
            }
            XmlNode vxAgent = Doc.CreateElement("Agent");
            XmlNode vxAppointment = Doc.CreateElement("Appointment");
            vxAppointment.InnerText = Prof;
            vxAgent.AppendChild(vxAppointment);

            XmlNode vxLastName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            vxLastName.InnerText = LastName;
            vxAgent.AppendChild(vxLastName);

            XmlNode vxName11 = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            vxName11.InnerText = Name1;
            vxAgent.AppendChild(vxName11);

            XmlNode vxName22 = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            vxName22.InnerText = Name2;
            if (Name2 != string.Empty)
                vxAgent.AppendChild(vxName22);

            XmlNode vxAgentComment = Doc.CreateElement("AttorneyDocument");
            string DName = string.Empty;
            string DovSeries = string.Empty;
            string DovNumber = string.Empty;
            string DovOrg = string.Empty;
            string DovDate = string.Empty;
            string DovPath = string.Empty;

            // The document is looked up within file by dId; when it is not found, Agent has no
            // AttorneyDocument at all.
            ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(file, dId);
            if (doc1 != null)
            {
                DName = doc1.doDocName;
                DovSeries = doc1.doDocSeries;
                DovNumber = doc1.doDocNum;
                DovOrg = doc1.doIssueOrgName;
                // The document date is turned into a string here and parsed again below; an empty
                // result falls back to today's date.
                DovDate = NullConvertorMS.DTtoSTR(doc1.doDocDate);
                DovPath = doc1.doDocImagePath;

                // These fields use the Docl5 prefix and the 5.0.1 namespace, instead of the Docl3
                // 3.1.1 one used by eVellenixl_OrganizationACT.
                XmlNode vxCodeDoc = doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                vxCodeDoc.InnerText = "558301010000";

                XmlNode vxDocName = doc.CreateElement("Docl5", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                vxDocName.InnerText = DName;

                XmlNode vxSeries = doc.CreateElement("Docl5", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                vxSeries.InnerText = DovSeries;

                XmlNode vxNumber = doc.CreateElement("Docl5", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                vxNumber.InnerText = DovNumber;

                XmlNode vxGiveDate = doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                vxGiveDate.InnerText = (DovDate != String.Empty) ? Convert.ToDateTime(DovDate).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");

                XmlNode vxGive = doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                vxGive.InnerText = DovOrg;

                vxAgentComment.AppendChild(vxCodeDoc);
                if (DName != String.Empty)
                    vxAgentComment.AppendChild(vxDocName);
                if (DovSeries != String.Empty)
                    vxAgentComment.AppendChild(vxSeries);
                vxAgentComment.AppendChild(vxNumber);
                vxAgentComment.AppendChild(vxGiveDate);
                vxAgentComment.AppendChild(vxGive);

                XmlNode vxAppliedFile1 = doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                // An empty image path or a missing file leaves out AppliedFile; otherwise the file
                // is copied as in eVellenixl_OrganizationACT.
                if (DovPath != String.Empty)
                {
                    if (File.Exists(DovPath))
                    {
                        string[] TempName1 = DovPath.Split(new char[] { '\\' });

                        string[] TempExt1 = TempName1[TempName1.Length - 1].Split(new char[] { '.' });
                        string FileName1 = "pDovFile." + TempExt1[TempExt1.Length - 1];


                        File.Copy(DovPath, dest + "\\" + FileName1, true);
                        AddAttribute(doc, vxAppliedFile1, "Kind", "01", false);
                        AddAttribute(doc, vxAppliedFile1, "Name", @"Requests_GZK_Zone\" + FileName1, false);
                        vxAgentComment.AppendChild(vxAppliedFile1);
                    }
                }
                vxAgent.AppendChild(vxAgentComment);
            }

            // Agent and then Node are appended last, so parent gets the complete block.
            Node.AppendChild(vxAgent);
            parent.AppendChild(Node);
        }
    }

    public class tFIOACT : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        /// <summary>
        /// Writes the three name parts straight into parent, with no wrapper element, and leaves
        /// Node unset.
        /// </summary>
        public tFIOACT(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            // All three parts use the tns prefix and namespace shared with the Agent blocks above.
            XmlNode vXSurname = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            vXSurname.InnerText = Surname;
            XmlNode vXFirst = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            vXFirst.InnerText = First;
            XmlNode vXPatron = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            vXPatron.InnerText = Patronymic;

                parent.AppendChild(vXSurname);
                parent.AppendChild(vXFirst);
                // Only an exact empty string leaves Patronymic out, so a block can have two or
                // three name elements.
                if (Patronymic != String.Empty)
                    parent.AppendChild(vXPatron);
            
        }
    }
    #endregion

    #region Место нахождения объекта
    /// <summary>
    /// Тэг Система координат объекта
    /// </summary>
    public class eCoord_Systems : BaseXML
    {
        /// <summary>
        /// Builds a detached CoordSystems list with one CoordSystem in the Spa1 1.0.2 namespace;
        /// the caller attaches Node.
        /// </summary>
        public eCoord_Systems(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;

            Node = Doc.CreateElement("CoordSystems");

            // собственно тэг
            XmlNode vXCoordSys = Doc.CreateElement("Spa1", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            // CsId is Id plus the GUID, the same form eEntity_Spatial gives EntSys; passing the
            // same GUID, for example abc, yields Idabc in both, which links the spatial data to
            // this system.
            AddAttribute(Doc, vXCoordSys, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, vXCoordSys, "Name", name, false);

            Node.AppendChild(vXCoordSys);
        }
    }
    public class eCoord_Systems6 : BaseXML
    {
        /// <summary>
        /// Same list as eCoord_Systems but the CoordSystem element uses Spa2 with the 2.0.1
        /// namespace.
        /// </summary>
        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;

            Node = Doc.CreateElement("CoordSystems");

            // собственно тэг
            XmlNode vXCoordSys = Doc.CreateElement("Spa2", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
            AddAttribute(Doc, vXCoordSys, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, vXCoordSys, "Name", name, false);

            Node.AppendChild(vXCoordSys);
        }
    }
    #endregion

    #region Схема
    /// <summary>
    /// Тэг графическое описание объекта
    /// </summary>
    public class eDiagram: BaseXML
    {
        /// <summary>
        /// Copies each existing diagram file in links into dest and lists it as an AppliedFile
        /// under a detached Diagram element, which the caller attaches; name is not used in the
        /// output.
        /// </summary>
        public eDiagram(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;

            Node = Doc.CreateElement("Diagram");
            // i counts only files that were copied, so empty or missing links leave no gaps: links
            // of an empty string, a.png and b.jpg give pfileDiagram1.png and pfileDiagram2.jpg.
            int i = 1;
            foreach (string diag in links)
            {
                if (diag != string.Empty)
                {
                    if (File.Exists(diag))
                    {
                        XmlNode vxDiagram = Doc.CreateElement("AppliedFile");
                        string[] TempDiag = diag.Split(new char[] { '\\' });
                        string[] TempExt = TempDiag[TempDiag.Length - 1].Split(new char[] { '.' });
                        // The extension is the text after the last dot of the file name; a name
                        // without a dot is used whole as the extension.
                        string FileNameDiagram = "pfileDiagram" + i.ToString() + "." + TempExt[TempExt.Length - 1];


                        // Overwrite is on, so files left by an earlier build under the same
                        // numbers are replaced.
                        File.Copy(diag, dest + "\\" + FileNameDiagram, true);
                        AddAttribute(doc, vxDiagram, "Kind", "01", false);
                        // Like the attorney file, the reference uses the fixed Requests_GZK_Zone
                        // prefix rather than dest.
                        AddAttribute(doc, vxDiagram, "Name", @"Requests_GZK_Zone\" + FileNameDiagram, false);
                        Node.AppendChild(vxDiagram);
                        i++;
                    }
                }
            }
        }
    }
    #endregion

    #region  Entity_Spatial (Описание пространственных данных)
    /// <summary>
    /// Тэг Описание пространственных данных
    /// </summary>
    public class eEntity_Spatial : BaseXML
    {
        /// <summary>
        /// Gives a placeholder dash for null or empty text, so a border Definition never comes out
        /// empty.
        /// </summary>
        public string PB(string value)
        {
            if (value == null)
                return "-";
            else if (value == String.Empty)
                return "-";
            else return value;
        }

        /// <summary>
        /// Writes the points of an object, or of an object part when obj is null, as closed
        /// SpatialElement tables, then one Border per segment, and appends the EntitySpatial
        /// element to Parent.
        /// </summary>
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, bool changeXY)
        {
            Doc = doc;

            Node = Doc.CreateElement("EntitySpatial");
            // EntSys repeats the CsId form of eCoord_Systems, so the GUID given here must be the
            // one given there.
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            XmlNode vXSpatialElement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            // obj takes precedence; part is used only when obj is null, and must be supplied then.
            geomPointItem[] points = (obj != null) ? geomPointItem.GetObjectPoints(obj.Id, true) : geomPointItem.GetObjectPartPoints(part.Id, true);
            // pnt_num numbers points within the current contour and restarts at 1 for each new
            // contour.
            int pnt_num = 1;
            foreach (geomPointItem pnt in points)
            {
                XmlNode vXSpelementUnit = Doc.CreateElement("Spa1", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, vXSpelementUnit, "TypeUnit", "Точка", false);
                AddAttribute(Doc, vXSpelementUnit, "SuNmb", pnt_num.ToString(), false);
                XmlNode vXOrdinate = Doc.CreateElement("Spa1", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                // With changeXY the stored Y goes to attribute X and the stored X to attribute Y;
                // otherwise they are written as stored.
                if (changeXY)
                {
                    // Replacing commas with dots gives a dot decimal separator even where the
                    // current culture uses a comma, so 123,45 becomes 123.45.
                    AddAttribute(Doc, vXOrdinate, "X", pnt.pntY.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, vXOrdinate, "Y", pnt.pntX.ToString().Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, vXOrdinate, "X", pnt.pntX.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, vXOrdinate, "Y", pnt.pntY.ToString().Replace(',', '.'), false);
                }

                AddAttribute(Doc, vXOrdinate, "NumGeopoint", pnt.pntNum, false);
                // The error is rounded to two decimals, so 0.1 is written as 0.10.
                AddAttribute(Doc, vXOrdinate, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                // Method and kind attributes are written only when their text is non-empty.
                AddAttributeIfNotEmpty(Doc, vXOrdinate, "GeopointOpred", pnt.pntMethod);
                AddAttributeIfNotEmpty(Doc, vXOrdinate, "GeopointZacrep", pnt.pntKindText);

                vXSpelementUnit.AppendChild(vXOrdinate);

                pnt_num += 1;

                vXSpatialElement.AppendChild(vXSpelementUnit);

                // mpsEnd is a bit flag that marks the last point of a contour; the test masks it
                // out so other status bits do not matter.
                if ((pnt.pntStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                {
                    //Первая запись в таблице всегда относится к началу таблицы
                    XmlNode cln_first = vXSpatialElement.FirstChild.Clone();
                    // A copy of the contour's first unit is appended to close the ring: points A,
                    // B, C with C marked as end give units 1, 2, 3 and then a repeated 1.
                    vXSpatialElement.AppendChild(cln_first);
                    //Закрываем таблицу и начинаем новую   
                    Node.AppendChild(vXSpatialElement);
                    // After the finished table is attached, numbering restarts and a fresh table
                    // takes the next contour's points.
                    pnt_num = 1;
                    vXSpatialElement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                }
            }

            XmlNode vXBorders = Doc.CreateElement("Spa1", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            // Segments come from the same source as the points, object first and part otherwise,
            // so Point1 and Point2 match the SuNmb values written above.
            geomSegmentItem[] segments = (obj != null) ? geomSegmentItem.GetObjectSegments(obj.Id, true) : geomSegmentItem.GetObjectPartSegments(part.Id, true);
            int seg_num = 1;
            // spat_num is the 1-based contour number in Spatial, and seg_num is the point number
            // in Point1 within that contour.
            int spat_num = 1;
            foreach (geomSegmentItem seg in segments)
            {
                XmlNode vXBorder = Doc.CreateElement("Spa1", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, vXBorder, "Spatial", spat_num.ToString(), false);
                AddAttribute(Doc, vXBorder, "Point1", seg_num.ToString(), false);

                // A segment that starts at a contour's end point joins back to point 1; any other
                // joins to the next point, so three segments with the third marked as end give
                // 1-2, 2-3, 3-1.
                if ((seg.BegStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                    AddAttribute(Doc, vXBorder, "Point2", 1.ToString(), false);
                else
                    AddAttribute(Doc, vXBorder, "Point2", (seg_num + 1).ToString(), false);

                seg_num += 1;
                // After the closing segment the next border belongs to the next contour and starts
                // again from point 1.
                if ((seg.BegStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                {
                    spat_num += 1;
                    seg_num = 1;
                }

                XmlNode vXEdge = Doc.CreateElement("Spa1", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                XmlNode vXEdgeDefinition = Doc.CreateElement("Spa1", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                // An empty or missing segment description is written as a dash.
                vXEdgeDefinition.InnerText = PB(seg.segDescr);

                vXEdge.AppendChild(vXEdgeDefinition);
                vXBorder.AppendChild(vXEdge);

                vXBorders.AppendChild(vXBorder);
            }

            // Borders follow all SpatialElement tables, and the whole element is attached to
            // Parent only once complete.
            Node.AppendChild(vXBorders);
            Parent.AppendChild(Node);
        }
    }
    #endregion
}
