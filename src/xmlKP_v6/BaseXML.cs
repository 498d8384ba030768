/*
 * Builds parts of an XML document with System.Xml by creating elements in one shared XmlDocument.
 * Each class's constructor either appends its elements to a given parent node or leaves them in
 * the inherited Node property, which the caller must then attach. BaseXML holds the Doc and Node
 * that the subclasses fill, plus helpers for adding attributes. eContractor builds the contractor
 * block and hands the engineer details to eVellenixl_Engineer, which uses tFIOACT6 for names and
 * eVellenixl_Organization for a legal entity. The spatial classes turn point and segment lists
 * into numbered SpatialElement and Border nodes, and eDiagram and eVellenixl_Organization also
 * copy files into a destination folder.
 */
using System;
using System.Xml;

namespace xmlKP_v6
{
    /// <summary>
    /// Base for the builder classes. A subclass constructor must assign Doc before anything else,
    /// because every CreateElement call goes through Doc. Calling it while Doc is still null would
    /// throw NullReferenceException.
    /// </summary>
    public class BaseXML
    {
        /// <summary>
        /// Holds the node a builder produced or worked on. Depending on the subclass, this is the
        /// new element or the parent that was passed in.
        /// </summary>
        private XmlNode _node;
        /// <summary>
        /// The document that owns every node created here. Nodes from one XmlDocument can only be
        /// appended to nodes of that same document.
        /// </summary>
        private XmlDocument _doc;

        public BaseXML()
        {

        }

        /// <summary>
        /// Creates an attribute through xmlFile and appends it to xn. The value is set even when it
        /// is empty, so the attribute always appears. xmlFile should be the document that owns xn.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, String name, String value, Boolean notnull = false)
        {
            XmlAttribute a = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            a.Value = value;
        }

        /// <summary>
        /// Adds the attribute only when value is neither null nor an empty string. This lets
        /// optional point fields be left out of the output instead of showing up as empty
        /// attributes.
        /// </summary>
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, String name, String value)
        {
            if ((value != null) & (value != String.Empty))
            {
                XmlAttribute a = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                a.Value = value;
            }
        }

        /// <summary>
        /// Some subclasses set this to the parent they were given instead of a new element. Check
        /// the subclass before relying on what it holds.
        /// </summary>
        public XmlNode Node { get { return _node; } set { _node = value; } }
        public XmlDocument Doc { get { return _doc; } set { _doc = value; } }
    }

    /// <summary>
    /// Writes a name block as an element named by the type argument, with no namespace. It holds
    /// Surname and First children and is appended to parent.
    /// </summary>
    public class tFIO : BaseXML
    {
        private String _Surname;
        private String _First;
        private String _Patronymic;

        public tFIO(XmlDocument doc, XmlNode parent, String type, String Surname, String First, String Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            // Doc was assigned on the line above, so this CreateElement has a document to run
            // against.
            Node = Doc.CreateElement(type);
            XmlNode xn1 = Doc.CreateElement("Surname");
            xn1.InnerText = Surname;
            XmlNode xn2 = Doc.CreateElement("First");
            xn2.InnerText = First;
            XmlNode xn3 = Doc.CreateElement("Patronymic");
            xn3.InnerText = Patronymic;
            Node.AppendChild(xn1);
            Node.AppendChild(xn2);
            // The patronymic element is built every time, but it is attached only when the string
            // differs from String.Empty.
            if (Patronymic != String.Empty) Node.AppendChild(xn3);
            parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Builds the contractor element with no parent; the caller reads Node and appends it where
    /// needed. The children are date_drawing followed by information_contractor.
    /// </summary>
    public class eContractor : BaseXML
    {
        public eContractor(XmlDocument doc, Boolean org, String f, String i, String o, DateTime dateend, kiCommonType.itUserItem ki, String dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode dd = Doc.CreateElement("iMAP1", "date_drawing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // The date is always written as year-month-day with fixed digits. For example, 5 March
            // 2021 becomes "2021-03-05".
            dd.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(dd);
            // Кадастровый инженер
            XmlNode c_c_e = Doc.CreateElement("iMAP1", "information_contractor", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // The engineer builder appends its output to c_c_e before c_c_e itself is appended to
            // Node. Either order gives the same tree.
            new eVellenixl_Engineer(Doc, c_c_e, org, f, i, o, ki, dest);
            Node.AppendChild(c_c_e);
        }
    }

    public class eVellenixl_Engineer : BaseXML
    {
        /// <summary>
        /// Chooses one of three layouts for the engineer data. The individual-entrepreneur layout
        /// is chosen when the parent subject's full name contains the fixed Russian phrase for
        /// individual entrepreneur, and this check wins over the org flag. Otherwise, org false
        /// gives the engineer layout and org true gives the legal-entity layout. In every branch
        /// Node is set to parent, and the new subtree is appended to it.
        /// </summary>
        public eVellenixl_Engineer(XmlDocument doc, XmlNode parent, Boolean org, String f, String i, String o, kiCommonType.itUserItem ki, String dest)
        {
            Doc = doc;
            System.Collections.Generic.Dictionary<string, string> settings = kiCommonType.SetupParams.GetParamsDict();
            if (ki.ParentSubject.urFullName.Contains("Индивидуальный предприниматель"))
            {
                Node = parent;
                XmlNode ip = Doc.CreateElement("iMAP1", "individual_entrepreneur", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

                // f, i and o are passed on as surname, first name and patronymic. tFIOACT6 appends
                // a wrapped fio element to ip.
                new tFIOACT6(Doc, ip, f, i, o);

                XmlNode inn = Doc.CreateElement("iMAP1", "inn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                inn.InnerText = ki.INN;
                ip.AppendChild(inn);

                XmlNode phone = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                phone.InnerText = ki.Telefon;
                ip.AppendChild(phone);

                XmlNode address = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                address.InnerText = ki.Adres;
                ip.AppendChild(address);

                Node.AppendChild(ip);
            }
            else
            {
                // This branch is reached only when the entrepreneur phrase is absent and org is
                // false.
                if (!org)
                {
                    Node = parent;
                    XmlNode c_e = Doc.CreateElement("iMAP1", "vellenixl_engineer", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode c_e_c_e = Doc.CreateElement("iMAP1", "contact_vellenixl_engineer", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

                    new tFIOACT6(Doc, c_e_c_e, f, i, o);
                    XmlNode inn = Doc.CreateElement("iMAP1", "inn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    inn.InnerText = ki.INN;
                    c_e_c_e.AppendChild(inn);

                    XmlNode phone = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    phone.InnerText = ki.Telefon;
                    c_e_c_e.AppendChild(phone);

                    XmlNode address = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    address.InnerText = ki.Adres;
                    c_e_c_e.AppendChild(address);

                    XmlNode atm = Doc.CreateElement("iMAP1", "vellenixl_engineer_attest_number", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    atm.InnerText = ki.Attestat;
                    c_e.AppendChild(atm);

                    XmlNode atu = Doc.CreateElement("iMAP1", "vellenixl_engineer_snils", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    atu.InnerText = ki.SNILSREQ;
                    c_e.AppendChild(atu);

                    XmlNode atn = Doc.CreateElement("iMAP1", "self_regulatory_organization", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    atn.InnerText = ki.Sro_Name;
                    c_e.AppendChild(atn);

                    // The employing organization comes from ki.ParentSubject, and its address is
                    // the string that GetAdressView returns.
                    XmlNode le_emp = Doc.CreateElement("iMAP1", "contact_legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode le_name = Doc.CreateElement("iMAP1", "org_name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    le_name.InnerText = ki.ParentSubject.urShortName;
                    XmlNode le_og = Doc.CreateElement("iMAP1", "ogrn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    le_og.InnerText = ki.ParentSubject.urOGRN;
                    XmlNode le_ph = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    le_ph.InnerText = ki.ParentSubject.urTelefon;
                    XmlNode le_ad = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    le_ad.InnerText = (String)ki.ParentSubject.GetAdressView();
                    le_emp.AppendChild(le_name);
                    le_emp.AppendChild(le_og);
                    le_emp.AppendChild(le_ph);
                    le_emp.AppendChild(le_ad);
                    // The organization block is attached only when the short name gave non-empty
                    // text. A subject without a short name therefore produces an engineer element
                    // with no contact_legal_entity.
                    if (le_name.InnerText != String.Empty)
                        c_e.AppendChild(le_emp);
                    Node.AppendChild(c_e);
                }
                else
                {
                    // Here the organization layout is used. Its builder appends both
                    // contact_legal_entity and authorized_representative straight into c_o.
                    Node = parent;
                    XmlNode c_o = Doc.CreateElement("iMAP1", "legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    new eVellenixl_Organization(doc, c_o, ki.ParentSubject.urFullName, ki.ParentSubject.urOGRN, ki.ParentSubject.urTelefon, (String)ki.ParentSubject.GetAdressView(), ki, dest);
                    Node.AppendChild(c_o);
                }
            }
        }
    }

    public class eVellenixl_Organization : BaseXML
    {
        /// <summary>
        /// Appends two siblings to parent in this order: contact_legal_entity with name, OGRN,
        /// phone and address, then authorized_representative holding the attorney document. Node
        /// ends up as the contact_legal_entity element. The power-of-attorney details are read from
        /// SetupParams by key, and the attachment file may be copied into dest.
        /// </summary>
        public eVellenixl_Organization(XmlDocument doc, XmlNode parent, String Name, String OGRN, String telephone, String address, kiCommonType.itUserItem ki, String dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "contact_legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode org_name = Doc.CreateElement("iMAP1", "org_name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            org_name.InnerText = Name;
            XmlNode org_ogrn = Doc.CreateElement("iMAP1", "ogrn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            org_ogrn.InnerText = OGRN;
            XmlNode org_phone = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            org_phone.InnerText = telephone;
            XmlNode org_address = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            org_address.InnerText = address;
            Node.AppendChild(org_name);
            Node.AppendChild(org_ogrn);
            Node.AppendChild(org_phone);
            Node.AppendChild(org_address);
            // Node is attached here, before authorized_representative is built, so the contact
            // block comes first among parent's children.
            parent.AppendChild(Node);

            XmlNode auth = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode auth_represant = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // The representative's name comes from the user record ki, not from the Name argument.
            // Its parts use the Fio1 namespace under an iMAP1 fio wrapper.
            XmlNode auth_fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode auth_surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            auth_surname.InnerText = ki.LastName;
            auth_fio.AppendChild(auth_surname);

            XmlNode auth_name = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            auth_name.InnerText = ki.Name;
            auth_fio.AppendChild(auth_name);

            XmlNode auth_patron = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            auth_patron.InnerText = ki.PatName;
            // The patronymic is left out only when it equals String.Empty.
            if (ki.PatName != String.Empty) auth_fio.AppendChild(auth_patron);

            auth_represant.AppendChild(auth_fio);
            XmlNode auth_app = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            auth_app.InnerText = ki.Profession;
            auth_represant.AppendChild(auth_app);

            //доверенность
            String Nm = kiCommonType.SetupParams.GetValue("tbDovName", true);
            String Se = kiCommonType.SetupParams.GetValue("tbDovSeries", true);
            String Nu = kiCommonType.SetupParams.GetValue("tbDovNumber", true);
            String Ds = kiCommonType.SetupParams.GetValue("tbDovDate", true);
            String Is = kiCommonType.SetupParams.GetValue("tbDovOrg", true);
            String FI = kiCommonType.SetupParams.GetValue("tbDovFile", true);

            XmlNode auth_doc = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode document_requisites = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

            XmlNode doc_c = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // The document code is a fixed string and is not taken from the settings.
            doc_c.InnerText = "558301010000";
            document_requisites.AppendChild(doc_c);

            XmlNode doc_name = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            doc_name.InnerText = Nm;
            document_requisites.AppendChild(doc_name);

            XmlNode doc_series = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            doc_series.InnerText = Se;
            // The series element is optional. It is added only when the stored series is neither
            // empty nor null. The other requisites are always added.
            if (Se != String.Empty && Se != null) document_requisites.AppendChild(doc_series);

            XmlNode doc_number = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            doc_number.InnerText = Nu;
            document_requisites.AppendChild(doc_number);

            XmlNode doc_date = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // A non-empty stored date is parsed with Convert.ToDateTime, which uses the current
            // culture and throws FormatException on text it cannot read. An empty value falls back
            // to today. Both cases are written as yyyy-MM-dd.
            doc_date.InnerText = (Ds != String.Empty) ? Convert.ToDateTime(Ds).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
            document_requisites.AppendChild(doc_date);

            XmlNode doc_issuer = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            doc_issuer.InnerText = Is;
            document_requisites.AppendChild(doc_issuer);

            auth_doc.AppendChild(document_requisites);

            XmlNode doc_att = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

            // The attachment path joins the image folder setting and the file name with a
            // backslash. For example, "D:\img" and "dov.pdf" give "D:\img\dov.pdf".
            String dovfile = kiCommonType.SetupParams.GetValue("tbPathToImage", true) + "\\" + FI;
            if (System.IO.File.Exists(dovfile))
            {
                String[] flp = dovfile.Split('\\');
                // The extension is the text after the last dot of the last path segment. "dov.pdf"
                // gives "pdf", so the copy is named "pDovFile.pdf". A name with no dot is used
                // whole as the extension.
                String[] flpp = flp[flp.Length - 1].Split('.');
                String pName = "pDovFile." + flpp[flpp.Length - 1];
                // An existing pDovFile with the same extension in dest is kept. So across repeated
                // calls, only the first copy lands.
                if (!System.IO.File.Exists(dest + "\\" + pName))
                    System.IO.File.Copy(dovfile, dest + "\\" + pName, true);

                XmlNode doc_kind = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                doc_kind.InnerText = "01";
                doc_att.AppendChild(doc_kind);
                XmlNode doc_name_1 = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                doc_name_1.InnerText = "Requests_GZK_Zone\\" + pName;
                doc_att.AppendChild(doc_name_1);
            }

            // attachment_pdf is appended even when the source file was not found. In that case it
            // has no kind or name children.
            auth_doc.AppendChild(doc_att);
            auth.AppendChild(auth_doc);
            parent.AppendChild(auth);
        }
    }

    /// <summary>
    /// Appends FamilyName, FirstName and, unless empty, Patronymic directly to parent in the tns
    /// commons namespace. There is no wrapper element, and Node is left unset.
    /// </summary>
    public class tFIOACT : BaseXML
    {
        private String _Surname;
        private String _First;
        private String _Patronymic;

        public tFIOACT(XmlDocument doc, XmlNode parent, String Surname, String First, String Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            XmlNode lk1 = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            lk1.InnerText = Surname;
            XmlNode lk2 = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            lk2.InnerText = First;
            XmlNode lk3 = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            lk3.InnerText = Patronymic;
            parent.AppendChild(lk1);
            parent.AppendChild(lk2);
            if (Patronymic != String.Empty) parent.AppendChild(lk3);
        }
    }

    /// <summary>
    /// Appends one iMAP1 fio element to parent, containing Fio1 surname, name and patronymic. The
    /// patronymic is skipped when it equals String.Empty. Node is not set.
    /// </summary>
    public class tFIOACT6 : BaseXML
    {
        public tFIOACT6(XmlDocument doc, XmlNode parent, String Surname, String First, String Patronymic)
        {
            Doc = doc;

            XmlNode fioXmlNode = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode lk1 = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            lk1.InnerText = Surname;
            XmlNode lk2 = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            lk2.InnerText = First;
            XmlNode lk3 = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            lk3.InnerText = Patronymic;

            fioXmlNode.AppendChild(lk1);
            fioXmlNode.AppendChild(lk2);

            if (Patronymic != String.Empty) fioXmlNode.AppendChild(lk3);

            parent.AppendChild(fioXmlNode);
        }
    }

    /// <summary>
    /// Builds a CoordSystems wrapper with no namespace and no parent. It holds one Spa1 CoordSystem
    /// whose CsId is "Id" plus the GUID text. For example, GUID "7f" gives "Id7f". Passing the same
    /// GUID to eEntity_Spatial makes its EntSys attribute match this CsId.
    /// </summary>
    public class eCoord_Systems : BaseXML
    {
        public eCoord_Systems(XmlDocument doc, String GUID_coord_sys, String name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode datasourceDCS = Doc.CreateElement("Spa1", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            AddAttribute(Doc, datasourceDCS, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, datasourceDCS, "Name", name, false);
            Node.AppendChild(datasourceDCS);
        }
    }

    /// <summary>
    /// Same as eCoord_Systems, but the CoordSystem element uses the Spa2 prefix and the 2.0.1
    /// entity-spatial namespace. It pairs with eEntity_Spatial6.
    /// </summary>
    public class eCoord_Systems6 : BaseXML
    {
        public eCoord_Systems6(XmlDocument doc, String GUID_coord_sys, String name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode datasourceDCS = Doc.CreateElement("Spa2", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
            AddAttribute(Doc, datasourceDCS, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, datasourceDCS, "Name", name, false);
            Node.AppendChild(datasourceDCS);
        }
    }

    public class eDiagram : BaseXML
    {
        /// <summary>
        /// Builds a Diagram element with no parent, holding one AppliedFile per link that is
        /// non-empty and exists on disk. Each such file is copied into dest under a numbered name.
        /// Links that are empty or missing are skipped silently.
        /// </summary>
        public eDiagram(XmlDocument doc, String name, String dest, String[] links)
        {
            Doc = doc;
            Node = Doc.CreateElement("Diagram");
            // n counts only files that were actually copied, so the output names stay gap-free.
            // For example, links {"", "C:\a\plan.png", "missing.jpg", "C:\b\cut.jpg"} give
            // pfileDiagram1.png and pfileDiagram2.jpg.
            int n = 1;
            foreach (String l in links)
            {
                if (l != String.Empty)
                {
                    if (System.IO.File.Exists(l))
                    {
                        XmlNode lxn = Doc.CreateElement("AppliedFile");
                        String[] lk = l.Split('\\');
                        String[] lkk = lk[lk.Length - 1].Split('.');
                        String pfileDiagram = "pfileDiagram" + n.ToString() + "." + lkk[lkk.Length - 1];

                        // The copy overwrites any file with the same name in dest. The Name
                        // attribute below refers to the copy's file name, not to the source path.
                        System.IO.File.Copy(l, dest + "\\" + pfileDiagram, true);

                        AddAttribute(doc, lxn, "Kind", "01", false);
                        AddAttribute(doc, lxn, "Name", "Requests_GZK_Zone\\" + pfileDiagram, false);
                        Node.AppendChild(lxn);
                        n++;
                    }
                }
            }
        }
    }

    public class eEntity_Spatial : BaseXML
    {
        /// <summary>
        /// Returns "-" for null or empty input and the value itself otherwise. Every Definition
        /// element therefore gets some text.
        /// </summary>
        public String PB(String value) { if (value == null) return "-"; else if (value == String.Empty) return "-"; else return value; }
        /// <summary>
        /// Writes one EntitySpatial under Parent for either obj or part. obj is used when it is not
        /// null, and then part is ignored. Points become SpelementUnit rings inside
        /// SpatialElements, and segments become Borders whose Point1 and Point2 refer to those
        /// ring-local SuNmb numbers.
        /// </summary>
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjPartInfoItem part, String GUID, Boolean changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            XmlNode spatialelement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");

            aldeLia.geomPointItem[] pnts = obj != null ? aldeLia.geomPointItem.GetObjectPoints(obj.Id, true) : aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
            int suNumb = 1;
            // Units are numbered from 1 within the current ring. A point whose status has the New
            // flag ends the ring. Only a ring closed this way is attached to Node, and points
            // after the last New point are not attached.
            foreach (aldeLia.geomPointItem r in pnts)
            {
                XmlNode spatialelementunit = Doc.CreateElement("Spa1", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, spatialelementunit, "TypeUnit", "Точка", false);
                AddAttribute(Doc, spatialelementunit, "SuNmb", suNumb.ToString(), false);

                XmlNode ordinate = Doc.CreateElement("Spa1", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");

                if (changeXY)
                {
                    // With changeXY the coordinates are swapped, so X receives pntY. The comma is
                    // replaced with a dot because the default ToString may use a comma as the
                    // decimal separator, depending on culture.
                    AddAttribute(Doc, ordinate, "X", r.pntY.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, ordinate, "Y", r.pntX.ToString().Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, ordinate, "X", r.pntX.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, ordinate, "Y", r.pntY.ToString().Replace(',', '.'), false);
                }

                AddAttribute(Doc, ordinate, "NumGeopoint", r.pntNum, false);
                // The error value is always given two decimals. For example, 0.1 becomes "0.10".
                AddAttribute(Doc, ordinate, "DeltaGeopoint", r.pntError.ToString("0.00").Replace(',', '.'), false);
                AddAttributeIfNotEmpty(Doc, ordinate, "GeopointOpred", r.pntMethod);
                AddAttributeIfNotEmpty(Doc, ordinate, "GeopointZacrep", r.pntKindText);
                spatialelementunit.AppendChild(ordinate);
                suNumb++;
                spatialelement.AppendChild(spatialelementunit);

                if ((r.pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New)
                {
                    // Closing a ring appends a clone of its first unit, so the first point also
                    // appears last. For example, points A, B, C, where C is New, give units with
                    // SuNmb 1, 2, 3 and then A again with SuNmb 1.
                    XmlNode xn = spatialelement.FirstChild.Clone();
                    spatialelement.AppendChild(xn);
                    Node.AppendChild(spatialelement);
                    suNumb = 1;
                    spatialelement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                }
            }

            XmlNode borders = Doc.CreateElement("Spa1", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");

            kiCommonType.geomSegmentItem[] segments = (obj != null ? kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true) : kiCommonType.geomSegmentItem.GetObjectPartSegments(part.Id, true));
            int p1 = 1;
            int borderNum = 1;
            // Each segment becomes a Border in ring number borderNum. A segment whose BegStatus is
            // New closes the ring back to point 1 and starts the next ring. For example, three
            // segments where the third is New give (1,2), (2,3), (3,1) in Spatial 1. The next
            // segment then starts Spatial 2 at Point1 1.
            foreach (kiCommonType.geomSegmentItem r in segments)
            {
                XmlNode border = Doc.CreateElement("Spa1", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, border, "Spatial", borderNum.ToString(), false);
                AddAttribute(Doc, border, "Point1", p1.ToString(), false);
                if ((r.BegStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New) AddAttribute(Doc, border, "Point2", 1.ToString(), false);
                else AddAttribute(Doc, border, "Point2", (p1 + 1).ToString(), false);
                p1++;
                if ((r.BegStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New)
                {
                    borderNum++;
                    p1 = 1;
                }
                XmlNode edge = Doc.CreateElement("Spa1", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");

                XmlNode lengthxm = Doc.CreateElement("Spa1", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                // The segment description is written as the edge Definition, with "-" when there
                // is none.
                lengthxm.InnerText = PB(r.segDescr);
                edge.AppendChild(lengthxm);

                border.AppendChild(edge);
                borders.AppendChild(border);
            }
            Node.AppendChild(borders);
            Parent.AppendChild(Node);
        }
    }

    public class eEntity_Spatial6 : BaseXML
    {
        public String PB(String value) { if (value == null) return "-"; else if (value == String.Empty) return "-"; else return value; }
        /// <summary>
        /// Same output shape as eEntity_Spatial, but read per contour with the Spa2 2.0.1
        /// namespace, and obj must not be null. An Outer contour is written as one SpatialElement
        /// without a closing clone. An Inner contour is split into rings at New points, as in the
        /// older class.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, String GUID, Boolean changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            // Contours are taken for the plot's vellenixl number; both loops below walk the same
            // array so element and border numbering stay aligned.
            kiCommonType.geomContourItem[] ctrs = kiCommonType.geomContourItem.GetContourList(obj.Id, kiCommonType.geomContourTypeObject.ZU, obj.zuVellenixlNumber);
            foreach (kiCommonType.geomContourItem ctr in ctrs)
            {
                // The unit counter and the element start fresh for each contour, so SuNmb restarts
                // at 1 per contour.
                int suNumb = 1;
                XmlNode spatialelement = Doc.CreateElement("Spa2", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");

                aldeLia.geomPointItem[] pnts = ctr.Points;
                foreach (aldeLia.geomPointItem r in pnts)
                {
                    XmlNode spatialelementunit = Doc.CreateElement("Spa2", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    AddAttribute(Doc, spatialelementunit, "TypeUnit", "Точка", false);
                    AddAttribute(Doc, spatialelementunit, "SuNmb", suNumb.ToString(), false);

                    XmlNode ordinate = Doc.CreateElement("Spa2", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");

                    if (changeXY)
                    {
                        AddAttribute(Doc, ordinate, "X", r.pntY.ToString().Replace(',', '.'), false);
                        AddAttribute(Doc, ordinate, "Y", r.pntX.ToString().Replace(',', '.'), false);
                    }
                    else
                    {
                        AddAttribute(Doc, ordinate, "X", r.pntX.ToString().Replace(',', '.'), false);
                        AddAttribute(Doc, ordinate, "Y", r.pntY.ToString().Replace(',', '.'), false);
                    }

                    AddAttribute(Doc, ordinate, "NumGeopoint", r.pntNum, false);
                    AddAttribute(Doc, ordinate, "DeltaGeopoint", r.pntError.ToString("0.00").Replace(',', '.'), false);
                    AddAttributeIfNotEmpty(Doc, ordinate, "GeopointOpred", r.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ordinate, "GeopointZacrep", r.pntKindText);
                    spatialelementunit.AppendChild(ordinate);
                    suNumb++;
                    spatialelement.AppendChild(spatialelementunit);

                    // The ring is closed at a New point only for Inner contours. In an Outer
                    // contour the New flag does not split anything.
                    if ((r.pntStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New && ctr.cnVidContour == kiCommonType.geomContourVid.Inner)
                    {
                        XmlNode xn = spatialelement.FirstChild.Clone();
                        spatialelement.AppendChild(xn);
                        Node.AppendChild(spatialelement);
                        suNumb = 1;
                        spatialelement = Doc.CreateElement("Spa2", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    }
                }

                // An Outer contour's element is attached after all its points. For an Inner
                // contour, the element left open after the last New point is dropped.
                if (ctr.cnVidContour == kiCommonType.geomContourVid.Outer) { Node.AppendChild(spatialelement); }
            }

            XmlNode borders = Doc.CreateElement("Spa2", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");

            int borderNum = 1;

            // Border numbering must follow the same contour and ring order as the elements above,
            // so that Spatial values line up with SpatialElement positions.
            foreach (kiCommonType.geomContourItem ctr in ctrs)
            {
                kiCommonType.geomSegmentItem[] segments = ctr.Segments;
                // p1 resets for each contour because SuNmb restarted at 1 for each contour above.
                int p1 = 1;
                foreach (kiCommonType.geomSegmentItem r in segments)
                {
                    XmlNode border = Doc.CreateElement("Spa2", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    AddAttribute(Doc, border, "Spatial", borderNum.ToString(), false);
                    AddAttribute(Doc, border, "Point1", p1.ToString(), false);
                    // Point2 goes back to 1 on a New segment even in an Outer contour. There the
                    // closing segment points back to the contour's first point while borderNum
                    // stays the same.
                    if ((r.BegStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New) AddAttribute(Doc, border, "Point2", 1.ToString(), false);
                    else AddAttribute(Doc, border, "Point2", (p1 + 1).ToString(), false);
                    p1++;
                    // Inside an Inner contour, each New segment starts the next ring's numbering,
                    // mirroring the ring splits made in the point loop.
                    if ((r.BegStatus & kiCommonType.geomPointStatus.New) == kiCommonType.geomPointStatus.New && ctr.cnVidContour == kiCommonType.geomContourVid.Inner)
                    {
                        borderNum++;
                        p1 = 1;
                    }
                    XmlNode edge = Doc.CreateElement("Spa2", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");

                    XmlNode lengthxm = Doc.CreateElement("Spa2", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    lengthxm.InnerText = PB(r.segDescr);
                    edge.AppendChild(lengthxm);

                    border.AppendChild(edge);
                    borders.AppendChild(border);
                }
                // An Outer contour counts as a single ring, so the ring number moves on only after
                // all its segments. For example, an outer contour followed by an inner one gives
                // Spatial 1 for the outer borders and Spatial 2 onward for the inner rings.
                if (ctr.cnVidContour == kiCommonType.geomContourVid.Outer)
                {
                    borderNum++;
                    p1 = 1;
                }
            }

            // Borders comes after every SpatialElement, so Node holds the elements first and then
            // Borders.
            Node.AppendChild(borders);

            Parent.AppendChild(Node);
        }
    }
}
