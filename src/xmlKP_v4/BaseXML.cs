/*
 * Builds fragments of an XML request on one shared XmlDocument. Each class does its work in its
 * constructor: it creates an element, fills child elements and attributes from its arguments, from
 * application records or from setup parameters, and in most cases appends the result to a given
 * parent. BaseXML holds the owning document and the built node, and supplies the attribute helpers
 * every builder calls. Builders nest: eDocument creates eSender, eContractor creates
 * eVellenixl_Engineer (which may add eVellenixl_Organization and tFIO), and eContractorACT goes
 * through eVellenixl_EngineerACT. Several builders also copy referenced files into a destination
 * folder and point to them by a relative "Requests_GZK_Zone\" name.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using kiCommonType;
using aldeLia;
using alvaVel;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace xmlKP_v4
{
    /// <summary>
    /// Shared base for every builder. Derived constructors set Doc before creating any element,
    /// because every CreateElement call goes through it and nodes must belong to that document to
    /// be appended.
    /// </summary>
    public class BaseXML
    {
        /// <summary>
        /// Appends the attribute whatever the value, so an empty value still produces the
        /// attribute. XmlAttributeCollection.Append replaces an existing attribute of the same
        /// name, so a repeated call leaves only the later value.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            XmlAttribute newatt = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            newatt.Value = value;
        }
        /// <summary>
        /// Used for optional attributes. A null or empty value adds nothing, so the attribute is
        /// absent rather than empty.
        /// </summary>
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            if (value != null)
                if (value != string.Empty)
                {

                    XmlAttribute newatt = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                    newatt.Value = value;
                }
        }

        public XmlNode Node { get { return _node; } set { _node = value; } }
        public XmlDocument Doc { get { return _doc; } set { _doc = value; } }

        private XmlNode _node;
        private XmlDocument _doc;
    }

    /// <summary>
    /// Builds the "eDocument" root element. The five-argument constructor adds CodeType, Version
    /// and a Sender child. The two-argument one adds only Version and no Sender.
    /// </summary>
    public class eDocument:BaseXML 
    {
        public eDocument(XmlDocument doc, string code, string version,string scode,string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            // Node is not attached to the document tree here. It appears in output only after the
            // caller adds it somewhere.
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            // The Sender is created after the attributes and appends itself under Node, so it
            // becomes Node's first child element.
            Sender = new eSender(Doc, Node, scode, sname);
        }
        public eDocument(XmlDocument doc, string version)
        {
            Doc = doc;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "Version", _Version, true);
        }
        private string _CodeType;
        private string _Version;
        private eSender Sender;
    }

    /// <summary>
    /// Produces the same structure as eDocument, but the root element is named "EDocument" with a
    /// capital E. Code that looks the root up by name must match this spelling.
    /// </summary>
    public class eDocumentBND : BaseXML
        {
            public eDocumentBND(XmlDocument doc, string code, string version,string scode,string sname)
            {
                Doc = doc;
                _CodeType = code;
                _Version = version;
                Node = Doc.CreateElement("EDocument");
                AddAttribute(Doc, Node, "CodeType", _CodeType, true);
                AddAttribute(Doc, Node, "Version", _Version, true);
                Sender = new eSender(Doc, Node, scode, sname);
            }
            public eDocumentBND(XmlDocument doc, string version)
            {
                Doc = doc;
                _Version = version;
                Node = Doc.CreateElement("EDocument");
                AddAttribute(Doc, Node, "Version", _Version, true);
            }
            private string _CodeType;
            private string _Version;
            private eSender Sender;         
        }

    /// <summary>
    /// Writes a "Sender" element carrying Kod and Name, plus Date_Upload in the longer constructor,
    /// and appends it to the given parent.
    /// </summary>
    public class eSender : BaseXML
    {
        public eSender(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio,
            string email, string telephone)
        {
            Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;
            Node = Doc.CreateElement("Sender");
                AddAttribute(Doc, Node, "Kod", _code, false);
            // Name takes its value from the name argument.
            AddAttribute(Doc, Node, "Name", _name, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);

            // AppendChild requires parent to belong to the same XmlDocument as doc. A node from
            // another document makes it throw ArgumentException.
            parent.AppendChild(Node);

        }
        /// <summary>
        /// The short form writes only Kod and Name, with no Date_Upload attribute.
        /// </summary>
        public eSender(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, true);
            parent.AppendChild(Node);
        }
        private string _code;
        private string _name;
        private string _date_upload;
        private string _appointment;
        private string _fio;
        private string _email;
        private string _telephone;
    }
    /// <summary>
    /// Writes a "Recipient" element with Kod and Name attributes into parent. The Code and Name
    /// properties let the caller read back the values used.
    /// </summary>
    public class eRecipient : BaseXML
        {
            public eRecipient(XmlDocument doc, XmlNode parent, string code, string name)
            {
                Doc = doc;
                _code = code;
                _name = name;

                Node = Doc.CreateElement("Recipient");
                    AddAttribute(Doc, Node, "Kod", _code, false);
                    AddAttribute(Doc, Node, "Name", _name, false);
                parent.AppendChild(Node);

            }
            public string Code { get { return _code; } }
            public string Name { get { return _name; } }
            private string _code;
            private string _name;
        }
    /// <summary>
    /// Builds "Contractor" with the Date attribute and the nested Vellenixl_Engineer. Node is not
    /// appended to any parent here.
    /// </summary>
    public class eContractor : BaseXML
    {
        /// <summary>
        /// Node is created but left detached. enddate is written as "yyyy-MM-dd", so its time of
        /// day is dropped.
        /// </summary>
        public eContractor(XmlDocument doc, bool org, string f, string i, string o, string sertificat, string inn, string telephone,
            string email, string address, string orgname, string orgOGRN, string orgINN, string offF, string offI, string offO, string orgTel, string orgemail, string orgAdress,DateTime enddate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            AddAttribute(Doc, Node, "Date", enddate.ToString("yyyy-MM-dd"),false);
            // The engineer builder appends its own element under Node, so Contractor ends up with
            // one Vellenixl_Engineer child.
            Vellenixl_Engineer = new eVellenixl_Engineer(Doc, Node, org, f, i, o, sertificat, inn, telephone, email, address, orgname, orgOGRN, orgINN, offF, offI, offO,orgTel, orgemail,orgAdress);
        }
        private eVellenixl_Engineer Vellenixl_Engineer;
    }

    /// <summary>
    /// Writes a name block whose element name comes from type (callers pass "FIO" or "Officer"),
    /// with Surname, First and optional Patronymic children, and appends it to parent.
    /// </summary>
    public class tFIO : BaseXML
    {
        public tFIO(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);
            XmlNode xnSurname = Doc.CreateElement("Surname");
            xnSurname.InnerText = Surname;
            XmlNode xnFirst = Doc.CreateElement("First");
            xnFirst.InnerText = First;
            XmlNode xnPatronymic = Doc.CreateElement("Patronymic");
            xnPatronymic.InnerText = Patronymic;
            Node.AppendChild(xnSurname);
            Node.AppendChild(xnFirst);
            // Patronymic is left out only when it equals string.Empty. A null value passes this
            // check and is appended.
            if (Patronymic != string.Empty) Node.AppendChild(xnPatronymic);
            parent.AppendChild(Node);
        }
        private string _Surname;
        private string _First;
        private string _Patronymic;
    }

    /// <summary>
    /// Creates a detached "Contractor" element and lets eVellenixl_EngineerACT fill it according to
    /// the subject kind and org.
    /// </summary>
    public class eContractorACT : BaseXML
    {
        public eContractorACT(XmlDocument doc, bool org, string f, string i, string o, DateTime dateend,itUserItem ki,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_EngineerACT(Doc, Node, org, f, i, o, ki, dest);
        }
        private eVellenixl_EngineerACT Vellenixl_Engineer;
    }

    /// <summary>
    /// Writes one of three contractor forms into parent. The check is against urFullName first, so
    /// a sole proprietor becomes PersonContractor whatever org says. Otherwise org false gives
    /// VellenixlEngineer and org true gives OrganisationContractor.
    /// </summary>
    public class eVellenixl_EngineerACT : BaseXML
    {
        /// <summary>
        /// Reads ki.ParentSubject before any branch runs, so both ki and its ParentSubject must be
        /// non-null.
        /// </summary>
        public eVellenixl_EngineerACT(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o,itUserItem ki,string dest)
        {
            Doc = doc;
            System.Collections.Generic.Dictionary<string, string> setupparams = SetupParams.GetParamsDict();
            if (ki.ParentSubject.urFullName.Contains("Индивидуальный предприниматель"))
            {
                // In this branch and the next, Node is the caller's Contractor element itself, not
                // the new child. Code that uses Node later therefore sees the parent.
                Node = parent;
                XmlNode xnPerson = Doc.CreateElement("PersonContractor");
                // tFIOACT writes the name parts straight into xnPerson. They therefore come before
                // INN, Telephone and Address.
                _fio = new tFIOACT(Doc, xnPerson, f, i, o);

                XmlNode xninn = Doc.CreateElement("INN");
                xninn.InnerText = ki.INN;
                xnPerson.AppendChild(xninn);

                XmlNode xntel = Doc.CreateElement("Telephone");
                xntel.InnerText = ki.Telefon;
                xnPerson.AppendChild(xntel);

                XmlNode xnaddress = Doc.CreateElement("Address");
                xnaddress.InnerText = ki.Adres;
                xnPerson.AppendChild(xnaddress);

                Node.AppendChild(xnPerson);
            }
            else if (!org)
            {
                Node = parent;

                XmlNode xnCad = Doc.CreateElement("VellenixlEngineer");
                _fio = new tFIOACT(Doc, xnCad, f, i, o);
                // The certificate, telephone, address, email and organisation name use the CadEng2
                // prefix in the vellenixl-engineer namespace. INN, Organization and CodeOGRN carry
                // no namespace.
                XmlNode xnNCertificate = Doc.CreateElement("CadEng2","NCertificate","urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                xnNCertificate.InnerText = ki.Attestat;
                xnCad.AppendChild(xnNCertificate);

                XmlNode xntel = Doc.CreateElement("CadEng2", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                xntel.InnerText = ki.Telefon;
                xnCad.AppendChild(xntel);

                XmlNode xnaddress = Doc.CreateElement("CadEng2", "Address", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                xnaddress.InnerText = ki.Adres;
                xnCad.AppendChild(xnaddress);

                XmlNode xnemail = Doc.CreateElement("CadEng2", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                xnemail.InnerText = ki.Email;
                xnCad.AppendChild(xnemail);

                XmlNode xninn = Doc.CreateElement("INN");
                xninn.InnerText = ki.INN;
                xnCad.AppendChild(xninn);

                // The Organization children are always built, but the block is attached only when
                // the short organisation name is non-empty.
                XmlNode xnOrg = Doc.CreateElement("Organization");
                XmlNode xnOrgname = Doc.CreateElement("CadEng2","Name","urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                xnOrgname.InnerText = ki.ParentSubject.urShortName;
                XmlNode xnOrgadress = Doc.CreateElement("CadEng2", "AddressOrganization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1");
                xnOrgadress.InnerText = ki.ParentSubject.GetAdressView();
                XmlNode xnOrgOGRN = Doc.CreateElement("CodeOGRN");
                xnOrgOGRN.InnerText = ki.ParentSubject.urOGRN;
                xnOrg.AppendChild(xnOrgname);
                xnOrg.AppendChild(xnOrgadress);
                xnOrg.AppendChild(xnOrgOGRN);
                if (xnOrgname.InnerText!=string.Empty) xnCad.AppendChild(xnOrg);

                Node.AppendChild(xnCad);
            }
            else
            {
                // Here this object's Node is never set. The organisation builder appends its own
                // element to parent and may copy the power-of-attorney file into dest.
                new eVellenixl_OrganizationACT(doc, parent, "OrganisationContractor", ki.ParentSubject.urFullName, ki.ParentSubject.urOGRN, ki.ParentSubject.urTelefon,
                    ki.ParentSubject.GetAdressView(),ki,dest);
            }
        }
        private tFIOACT _fio;
    }

    /// <summary>
    /// Writes an organisation contractor: Name, CodeOGRN, Telephone, Address and an Agent. The
    /// Agent holds the representative's appointment and name taken from ki, plus an
    /// AttorneyDocument whose details come from setup parameters.
    /// </summary>
    public class eVellenixl_OrganizationACT : BaseXML
    {
        public eVellenixl_OrganizationACT(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN,string telephone,string address,itUserItem ki,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);
            XmlNode xnname = Doc.CreateElement("Name");
            xnname.InnerText = Name;
            XmlNode xnOGRN = Doc.CreateElement("CodeOGRN");
            xnOGRN.InnerText = OGRN;
            XmlNode xntelephone = Doc.CreateElement("Telephone");
            xntelephone.InnerText = telephone;
            XmlNode xnaddress = Doc.CreateElement("Address");
            xnaddress.InnerText = address;
            XmlNode xnagent = Doc.CreateElement("Agent");
            XmlNode xnappointment = Doc.CreateElement("Appointment");
            xnappointment.InnerText = ki.Profession;
            xnagent.AppendChild(xnappointment);
            XmlNode xnFamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnFamilyName.InnerText = ki.LastName;
            xnagent.AppendChild(xnFamilyName);
            XmlNode xnFirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnFirstName.InnerText = ki.Name;
            xnagent.AppendChild(xnFirstName);
            XmlNode xnPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnPatronymic.InnerText = ki.PatName;
            // As in the other name builders, Patronymic is omitted only when it equals
            // string.Empty.
            if (ki.PatName!=string.Empty) xnagent.AppendChild(xnPatronymic);

            XmlNode xndov = Doc.CreateElement("AttorneyDocument");
            // Each AttorneyDocument detail is read from setup parameters by key. The file path is
            // the image folder joined to the file name with a backslash.
            string doc1 = SetupParams.GetValue("tbDovName", true);
            string doc2 = SetupParams.GetValue("tbDovSeries", true);
            string doc3 = SetupParams.GetValue("tbDovNumber", true);
            string doc4 = SetupParams.GetValue("tbDovDate", true);
            string doc5 = SetupParams.GetValue("tbDovOrg", true);
            string doc6 = SetupParams.GetValue("tbDovFile", true);
            string linkdov = SetupParams.GetValue("tbPathToImage", true) + "\\" + doc6;
            XmlNode xndov1 = doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // CodeDocument is a fixed literal, unlike the other document fields, which come from
            // settings.
            xndov1.InnerText = "558301010000";
            XmlNode xndov2 = doc.CreateElement("Docl3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            xndov2.InnerText = doc1;
            XmlNode xndov3 = doc.CreateElement("Docl3", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            xndov3.InnerText = doc2;
            XmlNode xndov4 = doc.CreateElement("Docl3", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            xndov4.InnerText = doc3;
            XmlNode xndov5 = doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // An empty date falls back to today. Otherwise Convert.ToDateTime parses with the
            // current culture and throws FormatException on text it cannot read.
            xndov5.InnerText = doc4 != string.Empty ? Convert.ToDateTime(doc4).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode xndov6 = doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            xndov6.InnerText = doc5;
            xndov.AppendChild(xndov1);
            // Name and Series are added only when non-empty. Number, Date and IssueOrgan are
            // always present, even when empty, and keep this order.
            if (doc1!=string.Empty) xndov.AppendChild(xndov2);
            if (doc2 != string.Empty) xndov.AppendChild(xndov3);
            xndov.AppendChild(xndov4);
            xndov.AppendChild(xndov5);
            xndov.AppendChild(xndov6);
            XmlNode xndov7 = doc.CreateElement("Docl3", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // AppliedFile is added only when the file exists at the built path. Otherwise
            // AttorneyDocument has no file reference.
            if (linkdov != string.Empty)
                if (System.IO.File.Exists(linkdov))
                {
                    // Keeps only the extension of the source file. For "C:\img\dov.scan.pdf" the
                    // last path segment is "dov.scan.pdf", its last dot part is "pdf", and the
                    // copy is named "pDovFile.pdf". A name without a dot, such as "dov", gives
                    // "pDovFile.dov".
                    string[] spltt2 = linkdov.Split('\\');
                    string[] spltt = spltt2[spltt2.Length - 1].Split('.');
                    string newname = "pDovFile." + spltt[spltt.Length - 1];
                    // Overwrites any earlier pDovFile with the same extension in dest. File.Copy
                    // fails if the dest folder does not exist.
                    System.IO.File.Copy(linkdov, dest + "\\" + newname, true);
                    AddAttribute(doc, xndov7, "Kind", "01", false);
                    // The Name attribute uses the fixed relative folder "Requests_GZK_Zone", not
                    // dest, so the reference is correct only if files in dest are packaged under
                    // that folder.
                    AddAttribute(doc, xndov7, "Name", "Requests_GZK_Zone\\" + newname, false);
                    xndov.AppendChild(xndov7);
                }

            xnagent.AppendChild(xndov);
            
            
            // Children are attached in schema order: Name, CodeOGRN, Telephone, Address, Agent.
            // Node is attached to parent last.
            Node.AppendChild(xnname);
            Node.AppendChild(xnOGRN);
            Node.AppendChild(xntelephone);
            Node.AppendChild(xnaddress);
            Node.AppendChild(xnagent);
            parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Unlike tFIO, creates no wrapper element and leaves Node unset. It appends the namespaced
    /// FamilyName, FirstName and optional Patronymic directly into parent.
    /// </summary>
    public class tFIOACT : BaseXML
    {
        public tFIOACT(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            XmlNode xnSurname = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnSurname.InnerText = Surname;
            XmlNode xnFirst = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnFirst.InnerText = First;
            XmlNode xnPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnPatronymic.InnerText = Patronymic;
            parent.AppendChild(xnSurname);
            parent.AppendChild(xnFirst);
            if (Patronymic != string.Empty) parent.AppendChild(xnPatronymic);
        }
        private string _Surname;
        private string _First;
        private string _Patronymic;
    }

    /// <summary>
    /// Builds "Vellenixl_Engineer" with FIO, certificate, INN and contacts. The Organization block
    /// is added only when org is true. The element is appended to parent.
    /// </summary>
    public class eVellenixl_Engineer : BaseXML
    {
        /// <summary>
        /// The tFIO call runs before the other children are appended, so FIO comes before
        /// N_Certificate, INN, Telephone, E_mail and Address.
        /// </summary>
        public eVellenixl_Engineer(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o,string sertificat,string inn, 
            string telephone, string email, string address, string orgname, string orgOGRN,string orgINN, string offF ,
            string offI,string offO, string orgTel, string orgemail, string orgAdress)
        {
            Doc = doc;
            _N_Certificate = sertificat;
            _INN = inn;
            _Telephone = telephone;
            _E_mail = email;
            _Address = address;
            Node = Doc.CreateElement("Vellenixl_Engineer");
            _fio = new tFIO(Doc, Node, "FIO",  f,  i,  o);
            XmlNode xnserialise = Doc.CreateElement("N_Certificate");
            xnserialise.InnerText = sertificat;
            XmlNode xninn = Doc.CreateElement("INN");
            xninn.InnerText = inn;
            XmlNode xntelephone = Doc.CreateElement("Telephone");
            xntelephone.InnerText = telephone;
            XmlNode xnemail = Doc.CreateElement("E_mail");
            xnemail.InnerText = email;
            XmlNode xnaddress = Doc.CreateElement("Address");
            xnaddress.InnerText = address;
            Node.AppendChild(xnserialise);
            Node.AppendChild(xninn);
            Node.AppendChild(xntelephone);
            Node.AppendChild(xnemail);
            Node.AppendChild(xnaddress);
            // The organisation block appends itself inside Node before Node is attached to parent,
            // so it follows Address.
            if (org) new eVellenixl_Organization(Doc, Node, "Organization", orgname, orgOGRN, orgINN, offF, offI, offO,orgTel,orgemail,orgAdress);
            parent.AppendChild(Node);
        }

        private tFIO _fio;
        private string _N_Certificate;
        private string _INN;
        private string _Telephone;
        private string _E_mail;
        private string _Address;
    }

    public class eVellenixl_Organization : BaseXML
    {
        /// <summary>
        /// Uses "Code_OGRN" with an underscore, while the ACT organisation builder uses "CodeOGRN".
        /// </summary>
        public eVellenixl_Organization(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN,string INN, string f,string i,string o,string telephone,string email,string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);
            XmlNode xnname = Doc.CreateElement("Name");
            xnname.InnerText = Name;
            XmlNode xnOGRN = Doc.CreateElement("Code_OGRN");
            xnOGRN.InnerText = OGRN;
            XmlNode xninn = Doc.CreateElement("INN");
            xninn.InnerText = INN;
            Node.AppendChild(xnname);
            Node.AppendChild(xnOGRN);
            // INN is written only when it is exactly 10 characters long, so a 12-character value
            // is left out. A null INN throws NullReferenceException at this check.
            if (INN.Length == 10) Node.AppendChild(xninn);

            // The Officer name block goes between INN and Telephone.
            _fio = new tFIO(Doc, Node, "Officer", f, i, o);
            
            XmlNode xntelephone = Doc.CreateElement("Telephone");
            xntelephone.InnerText = telephone;
            XmlNode xnemail = Doc.CreateElement("E_mail");
            xnemail.InnerText = email;
            XmlNode xnaddress = Doc.CreateElement("Address");
            xnaddress.InnerText = address;
            Node.AppendChild(xntelephone);
            Node.AppendChild(xnemail);
            Node.AppendChild(xnaddress);
            parent.AppendChild(Node);

        }
        private tFIO _fio;
    }

    /// <summary>
    /// Builds a detached "CoordSystems" element with one CoordSystem entry. CsId is "Id" followed
    /// by the GUID text, so "abc" gives "Idabc". This matches the EntSys value eEntity_Spatial
    /// writes for the same GUID.
    /// </summary>
    public class eCoord_Systems : BaseXML
    {
        public eCoord_Systems(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode xn = Doc.CreateElement("Spa1", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            AddAttribute(Doc, xn, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, xn, "Name", name, false);
            Node.AppendChild(xn);
        }
    }

    /// <summary>
    /// Copies each existing linked file into dest and lists it as an AppliedFile under a detached
    /// "Diagram" element.
    /// </summary>
    public class eDiagram : BaseXML
    {
        public eDiagram(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;
            Node = Doc.CreateElement("Diagram");
            int el = 1;
            foreach (string link in links)
            {
                // Empty or missing links are skipped without using a number, and File.Exists
                // returns false for null. For links {a.png, "", missing.png, b.jpg} the copies are
                // pfileDiagram1.png and pfileDiagram2.jpg.
                if (link != string.Empty)
                    if (System.IO.File.Exists(link))
                    {
                        XmlNode xn = Doc.CreateElement("AppliedFile");
                        string[] spltt2 = link.Split('\\');
                        string[] spltt = spltt2[spltt2.Length - 1].Split('.');
                        string newname = "pfileDiagram" + el.ToString() + "." + spltt[spltt.Length - 1];
                        // Overwrites any file of the same generated name already in dest.
                        System.IO.File.Copy(link, dest + "\\" + newname, true);
                        AddAttribute(doc, xn, "Kind", "01", false);
                        AddAttribute(doc, xn, "Name", "Requests_GZK_Zone\\" + newname, false);
                        Node.AppendChild(xn);
                        el++;
                    }
            }

        }
    }

    /// <summary>
    /// Writes an object's or part's geometry: one SpatialElement per closed contour, then a Borders
    /// list of segments. All of it goes under an "EntitySpatial" element appended to Parent.
    /// </summary>
    public class eEntity_Spatial : BaseXML
    {
        /// <summary>
        /// Maps null or empty text to "-", so a segment without a description gets Definition "-".
        /// </summary>
        public string PB(string value)
        {
            if (value == null) return "-";
            else
                if (value == string.Empty) return "-";
                else return value;
        }
        /// <summary>
        /// Takes points and segments from obj when it is non-null and from part otherwise, so at
        /// least one of them must be non-null.
        /// </summary>
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj,ALLObjPartInfoItem part, string GUID,bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);
            XmlNode xn = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            geomPointItem[] pnts = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) : geomPointItem.GetObjectPartPoints(part.Id, true);
            // j is the point number SuNmb within the current contour. It restarts at 1 after each
            // contour end.
            int j = 1;
            XmlNode xnFirst = null;
            foreach (geomPointItem pnt in pnts)
            {
                XmlNode xnpnt = Doc.CreateElement("Spa1", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, xnpnt, "TypeUnit", "Точка", false);
                AddAttribute(Doc, xnpnt, "SuNmb", j.ToString(), false);
                XmlNode xnord = Doc.CreateElement("Spa1", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                // When changeXY is set, the coordinates are swapped: the X attribute gets pntY and
                // Y gets pntX.
                if (changeXY)
                {
                    // ToString uses the current culture, and replacing ',' with '.' makes the
                    // decimal separator a dot in any case. For example, "6512,37" becomes
                    // "6512.37".
                    AddAttribute(Doc, xnord, "X", pnt.pntY.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, xnord, "Y", pnt.pntX.ToString().Replace(',', '.'), false);
                }
                else
                {
                    AddAttribute(Doc, xnord, "X", pnt.pntX.ToString().Replace(',', '.'), false);
                    AddAttribute(Doc, xnord, "Y", pnt.pntY.ToString().Replace(',', '.'), false);
                }
                AddAttribute(Doc, xnord, "NumGeopoint", pnt.pntNum, false);
                // The error is rounded to two decimals before the separator swap, so 0.1 becomes
                // "0.10".
                AddAttribute(Doc, xnord, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                // PointPref is "н" only when the first element of pntNumView equals 1085, and
                // empty otherwise.
                AddAttribute(Doc, xnord, "PointPref", pnt.pntNumView[0] == 1085 ? "н" : "", false);
                AddAttributeIfNotEmpty(Doc, xnord, "GeopointOpred", pnt.pntMethod);
                AddAttributeIfNotEmpty(Doc, xnord, "GeopointZacrep", pnt.pntKindText);
                xnpnt.AppendChild(xnord);

                // Keeps a copy of the first point of each contour. Clone is a deep copy, so it
                // includes the Ordinate child.
                if (xnFirst == null)
                    xnFirst = xnpnt.Clone();

                j++;

                xn.AppendChild(xnpnt);
                // The mpsEnd flag marks a contour's last point. The copy of the first point is
                // appended again to close the ring. A 4-point contour becomes units 1, 2, 3, 4 and
                // then unit 1 again, five units in all.
                if ((pnt.pntStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                {
                    if (xnFirst != null) xn.AppendChild(xnFirst);
                    xnFirst = null;
                    // A SpatialElement is attached only when its end flag is reached. A fresh
                    // element then collects the next contour.
                    Node.AppendChild(xn);
                    j = 1;
                    xn = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                }
            }

            XmlNode xn2 = Doc.CreateElement("Spa1", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            geomSegmentItem[] segments = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) : geomSegmentItem.GetObjectPartSegments(part.Id, true);
            // i is the point number within the current contour and j1 is the contour number
            // written as Spatial. Both start at 1, matching the numbering of the points above.
            int i = 1,j1=1;
            foreach (geomSegmentItem segment in segments)
            {
                XmlNode xn1Segment = Doc.CreateElement("Spa1", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, xn1Segment, "Spatial", j1.ToString(), false);
                AddAttribute(Doc, xn1Segment, "Point1", i.ToString(), false);
                // A segment that begins at a contour's end point closes back to point 1. For a
                // 4-point contour this gives (1,2), (2,3), (3,4), (4,1). Then i resets to 1 and j1
                // moves to 2.
                if ((segment.BegStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                    AddAttribute(Doc, xn1Segment, "Point2", 1.ToString(), false);
                else
                    AddAttribute(Doc, xn1Segment, "Point2", (i + 1).ToString(), false);
                i++;
                if ((segment.BegStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                {
                    j1++;
                    i = 1;
                }
                XmlNode xnEdge = Doc.CreateElement("Spa1", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                XmlNode xnDefinition = Doc.CreateElement("Spa1", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                xnDefinition.InnerText = PB(segment.segDescr);
                xnEdge.AppendChild(xnDefinition);
                xn1Segment.AppendChild(xnEdge);
                xn2.AppendChild(xn1Segment);
            }
                // Borders is appended after every SpatialElement, so it is the last child of
                // EntitySpatial.
                Node.AppendChild(xn2); 
                Parent.AppendChild(Node);
            }   
    }

    public class eClient5 : BaseXML
    {
        /// <summary>
        /// Writes a private-person client: a Person element with namespaced name parts, under a
        /// detached "Client" element dated dateend.
        /// </summary>
        public eClient5(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            XmlNode xnPerson = Doc.CreateElement("Person");
            XmlNode xnFamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnFamilyName.InnerText = f;
            XmlNode xnFirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnFirstName.InnerText = i;
            XmlNode xnPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnPatronymic.InnerText = o;

            xnPerson.AppendChild(xnFamilyName);
            xnPerson.AppendChild(xnFirstName);
            if (o != string.Empty) xnPerson.AppendChild(xnPatronymic);
            Node.AppendChild(xnPerson);
        }
        /// <summary>
        /// Writes an organisation client under a detached "Client" element. orgif chooses the
        /// element name Governance or Organization. The agent's power-of-attorney document, when
        /// found, is added and its file copied into dest.
        /// </summary>
        public eClient5(XmlDocument doc, string name, string f, string i, string o, DateTime dateend,bool orgif,string dolg,long iddoc,ALLFileInfoItem file,string link,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date",dateend.ToString("yyyy-MM-dd"), false);
            string orgstr = "Organization";
            if (orgif) orgstr = "Governance";
            XmlNode xnPerson = Doc.CreateElement(orgstr);
            XmlNode xnname = Doc.CreateElement("Name");
            xnname.InnerText = name;
            xnPerson.AppendChild(xnname);
            XmlNode xnAgent = Doc.CreateElement("Agent");
            XmlNode xnappointment = Doc.CreateElement("Appointment");
            xnappointment.InnerText = dolg;
            xnAgent.AppendChild(xnappointment);
            XmlNode xnFamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnFamilyName.InnerText = f;
            XmlNode xnFirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");            
            xnFirstName.InnerText = i;
            XmlNode xnPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xnPatronymic.InnerText = o;
            xnAgent.AppendChild(xnFamilyName);
            xnAgent.AppendChild(xnFirstName);
            if (o != string.Empty) xnAgent.AppendChild(xnPatronymic);
            // When no document is found, Agent holds only Appointment and the name parts, with no
            // AttorneyDocument.
            ALLDocInfoItem doc1=ALLDocInfoItem.GetDoc(file, iddoc);
            if (doc1 != null)
            {
                XmlNode xnRequizit = Doc.CreateElement("AttorneyDocument");
                XmlNode xnRequizit1=Doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                xnRequizit1.InnerText = doc1.dpDocTypeCODE;
                xnRequizit.AppendChild(xnRequizit1);


                XmlNode xnRequizit2=Doc.CreateElement("Docl3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                xnRequizit2.InnerText =doc1.doDocName;
                
                xnRequizit.AppendChild(xnRequizit2);

                XmlNode xnRequizit3 = Doc.CreateElement("Docl3", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                xnRequizit3.InnerText = doc1.doDocSeries;
                // Series is added only when it is neither null nor empty. Number, Date and
                // IssueOrgan are always written.
                if (doc1.doDocSeries != string.Empty && doc1.doDocSeries != null) xnRequizit.AppendChild(xnRequizit3); ;

                XmlNode xnRequizit4 = Doc.CreateElement("Docl3", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
                xnRequizit4.InnerText = doc1.doDocNum;
                xnRequizit.AppendChild(xnRequizit4);

                XmlNode xnRequizit5 = Doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");                 
                xnRequizit5.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                xnRequizit.AppendChild(xnRequizit5);

                XmlNode xnRequizit6 = Doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");                
                xnRequizit6.InnerText = doc1.doIssueOrgName;
                xnRequizit.AppendChild(xnRequizit6);
                XmlNode xnAppliedFile = Doc.CreateElement("Docl3", "AppliedFile","urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");                


                // File.Exists returns false for a null or empty link, so in that case
                // AttributeDocument gets no AppliedFile and no copy is made.
                if (System.IO.File.Exists(link))
                {
                    string[] spltt2 = link.Split('\\');
                    string[] spltt = spltt2[spltt2.Length - 1].Split('.');
                    // The default copy name is "pfile", then the document Id, then the source
                    // extension. For Id 42 and "scan.pdf" this gives "pfile42.pdf".
                    string newname = "pfile" + doc1.Id.ToString() + "."+spltt[spltt.Length - 1];


                        // When doECP is false the original file name is kept instead. If dest
                        // already holds a file of that name with different bytes, the Id is
                        // prefixed, so "scan.pdf" becomes "42_scan.pdf". Identical contents reuse
                        // the existing name. A neighbouring ".sig" file is copied alongside under
                        // the chosen name plus ".sig", unless one is already there.
                        if (!doc1.doECP)
                        {
                            newname = spltt2[spltt2.Length - 1];
                            if (System.IO.File.Exists(dest + "\\" + newname) && !System.Linq.Enumerable.SequenceEqual(System.IO.File.ReadAllBytes(dest + "\\" + newname), System.IO.File.ReadAllBytes(link))) newname = doc1.Id.ToString() + "_" + newname;
                            if (System.IO.File.Exists(link + ".sig"))
                            {
                                if (!System.IO.File.Exists(dest + "\\" + newname + ".sig"))
                                    System.IO.File.Copy(link + ".sig", dest + "\\" + newname + ".sig", true);
                            }
                        }

                        // The copy is skipped when the target name already exists, so an existing
                        // file in dest is kept as it is.
                        if (!System.IO.File.Exists(dest + "\\" + newname))
                            System.IO.File.Copy(link, dest + "\\" + newname, true);
                        AddAttribute(Doc, xnAppliedFile, "Kind", "01", false);
                        AddAttribute(Doc, xnAppliedFile, "Name", "Requests_GZK_Zone\\" + newname, false);

                        if (link!=string.Empty) xnRequizit.AppendChild(xnAppliedFile);
                    
                }
                xnAgent.AppendChild(xnRequizit);
            }
                // Agent is attached whether or not an attorney document was found, so
                // Organization/Governance always contains Name and Agent.
                xnPerson.AppendChild(xnAgent);
            Node.AppendChild(xnPerson);
        }
    }
}
