/*
 * Builds XML fragments of a document inside an XmlDocument the caller supplies. Each class extends
 * BaseXML and does all its work in its constructors. A constructor stores the document in Doc,
 * creates an element in Node, fills it with child elements and attributes, and usually attaches it
 * to the parent node it was given. The Package builders read the target code of the first object
 * in the array and choose which element constructor to call for it, then collect the resulting
 * Node values under one Package element. Node and Doc are the only state shared between a builder
 * and the classes it uses.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;
using norviVo;

namespace xmlTP6
{
    /// <summary>
    /// Base for every builder here: holds the document that creates the nodes and the element a
    /// constructor produced, and gives helpers that add attributes and text children only when the
    /// rules allow.
    /// </summary>
    public class BaseXML
    {
        /// <summary>
        /// Element built by a derived constructor; it stays null when a constructor writes straight
        /// into a parent node.
        /// </summary>
        private System.Xml.XmlNode _node;
        /// <summary>
        /// Document that owns every node a builder creates; it must be the same document as any
        /// parent node passed in, or AppendChild fails.
        /// </summary>
        private System.Xml.XmlDocument _doc;

        public BaseXML()
        {
        }
        // Добавляет новый атрибут к xml-узлу
        protected void AddAttribute(System.Xml.XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            // With notnull true, an exactly empty value such as "" adds no attribute, but a value
            // of " " still does; every caller in this file passes false.
            if (notnull && value == String.Empty) return;
            // Attributes is non-null only for element nodes, so xn must be an element; Append
            // replaces an attribute that already has the same name.
            XmlAttribute newAttr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            newAttr.Value = value;
        }
        // Добавляет новый узел с текстом к xml-узлу
        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            // The node is always created, but it is attached only if the condition below holds.
            XmlNode newNode = xmlFile.CreateElement(_name);
            newNode.InnerText = _value;
            // Reduces to "required, or value is not empty": with _required false and _value "",
            // nothing is appended; with _value "x", the node is appended.
            if (_required || (!_required && _value != String.Empty))
                _parent.AppendChild(newNode);
        }
        /// <summary>
        /// Derived constructors set it, and owners read it to attach the element themselves when
        /// the constructor did not.
        /// </summary>
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }

        /// <summary>
        /// Derived constructors assign this first, because each CreateElement call after it goes
        /// through Doc.
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }

	/// <summary>
	/// Builds the eDocument root element with CodeType and Version attributes and a Sender child;
	/// the root itself is not added to Doc, so the caller must attach Node.
	/// </summary>
	public class eDocument:BaseXML
	{
		private string _CodeType;
		private string _Version;

		/// <summary>
		/// Kept only as a reference; its constructor has already appended the Sender element under
		/// this Node.
		/// </summary>
		private eSender Sender;

		public eDocument(System.Xml.XmlDocument doc, string code, string version,string scode,string sname)
		{
			#region
			// Код документа <xs:attribute name="CodeType" type="xs:string" use="required"/>
			_CodeType = code;
			// Версия схемы
			_Version = version;

			Doc  = doc;
			// The element is created before the Sender exists, so the Sender constructor can
			// append itself to it.
			Node = Doc.CreateElement("eDocument");
			AddAttribute(Doc,Node,"CodeType",_CodeType, false);
			AddAttribute(Doc,Node,"Version",_Version, false);

			// Sender becomes the first child, after the two attributes are set.
			Sender = new eSender(Doc, Node, scode, sname);
			#endregion
		}

	}

	/// <summary>
	/// Builds a Sender element with Kod and Name attributes and appends it to the given parent.
	/// </summary>
	public class eSender:BaseXML
	{
		private string _code;
		private string _name;

		public eSender(System.Xml.XmlDocument doc, System.Xml.XmlNode parent,string code, string name)
		{
			#region
			Doc  = doc;
			_code	=  code;
			_name	=  name;
			Node = Doc.CreateElement("Sender");
			AddAttribute(Doc,Node,"Kod",_code, false);
			AddAttribute(Doc,Node,"Name",_name, false);
			// The element joins the tree as soon as it is built, so the caller does not attach
			// Node again.
			parent.AppendChild(Node);
			#endregion
		}

	}

	/// <summary>
	/// Same shape as eSender but named Recipient; it also exposes the code and name it was given.
	/// </summary>
	public class eRecipient:BaseXML
	{
		private string _code;
		private string _name;

		public eRecipient(System.Xml.XmlDocument doc, System.Xml.XmlNode parent,string code, string name)
		{
			#region
			Doc  = doc;
			_code	=  code;
			_name	=  name;
			Node = Doc.CreateElement("Recipient");
			AddAttribute(Doc,Node,"Kod",_code, false);
			AddAttribute(Doc,Node,"Name",_name, false);
			parent.AppendChild(Node);
			#endregion
		}

		public string Code
		{
			get{return _code;}
		}

		public string Name
		{
			get{return _name;}
		}
	}

    /// <summary>
    /// Builds a Contractor element with a Date attribute and engineer data; Node is not appended to
    /// any parent, so the caller attaches it.
    /// </summary>
    public class eContractor6 : BaseXML
    {
        private eVellenixl_Engineer Vellenixl_Engineer;
        public eContractor6(System.Xml.XmlDocument doc, bool org, string f, string i, string o, DateTime dateend, kiCommonType.itUserItem ki)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("Contractor");

            // The date is written as a four-digit year, a two-digit month and a two-digit day,
            // joined by hyphens.
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

            // With org true this adds a Vellenixl_Organization child under Contractor instead of a
            // Vellenixl_Engineer child.
            Vellenixl_Engineer = new eVellenixl_Engineer(Doc, Node, org, f, i, o, ki);
            #endregion
        }
    }

    /// <summary>
    /// Builds a Contractor element that is left unattached; the engineer fields are appended
    /// directly inside it.
    /// </summary>
    public class eContractor5 : BaseXML
    {
        private eVellenixl_Engineer5 Vellenixl_Engineer;

        /// <summary>
        /// The org, enddate and sro-agnostic flags are accepted; only the values passed on to
        /// eVellenixl_Engineer5 reach the output.
        /// </summary>
        public eContractor5(System.Xml.XmlDocument doc, bool org, string f, string i, string o, string snils, string num_ros, string telephone, string email, string address, string orgname, string orgadress, System.DateTime enddate, string sro, string num_dog, System.DateTime date_dog)
        {
            #region
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            // Receives Node as its parent and appends its elements there, so they become direct
            // children of Contractor.
            Vellenixl_Engineer = new eVellenixl_Engineer5(Doc, Node, f, i, o, snils, num_ros, telephone, email, address, orgname, orgadress, sro, num_dog, date_dog);
            #endregion
        }
    }

	/// <summary>
	/// Builds a name element of the given tag with Surname, First and an optional Patronymic child,
	/// and appends it to parent.
	/// </summary>
	public class tFIO:BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIO(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            #region
            Doc = doc;

            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            // The tag comes from type, such as "FIO", so one class serves several element names.
            Node = Doc.CreateElement(type);
            XmlNode _Surname_ = Doc.CreateElement("Surname");
            _Surname_.InnerText = Surname;
            XmlNode _First_ = Doc.CreateElement("First");
            _First_.InnerText = First;
            XmlNode _Patronymic_ = Doc.CreateElement("Patronymic");
            _Patronymic_.InnerText = Patronymic;
            Node.AppendChild(_Surname_);
            Node.AppendChild(_First_);
            // Patronymic must not be null, because TrimEnd is called on it; a value of "  " trims
            // to "" and leaves Patronymic out, while Surname and First are always written.
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(_Patronymic_);
            parent.AppendChild(Node);
            #endregion
        }
    }

	/// <summary>
	/// Same output as tFIO from the first constructor; the second constructor can also add an
	/// Appointment child.
	/// </summary>
	public class tFIO5:BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIO5(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            #region
            Doc = doc;

            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;


            Node = Doc.CreateElement(type);

            XmlNode _Surname_ = Doc.CreateElement("Surname");
            _Surname_.InnerText = Surname;
            XmlNode _First_ = Doc.CreateElement("First");
            _First_.InnerText = First;
            XmlNode _Patronymic_ = Doc.CreateElement("Patronymic");
            _Patronymic_.InnerText = Patronymic;
            Node.AppendChild(_Surname_);
            Node.AppendChild(_First_);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(_Patronymic_);
            parent.AppendChild(Node);
            #endregion
        }

        /// <summary>
        /// Children appear in the order Surname, First, Patronymic, Appointment, with the last two
        /// left out when empty.
        /// </summary>
        public tFIO5(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            #region
            Doc = doc;

            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            XmlNode _Surname_ = Doc.CreateElement("Surname");
            _Surname_.InnerText = Surname;
            XmlNode _First_ = Doc.CreateElement("First");
            _First_.InnerText = First;
            XmlNode _Patronymic_ = Doc.CreateElement("Patronymic");
            _Patronymic_.InnerText = Patronymic;
            XmlNode _Appointment_ = Doc.CreateElement("Appointment");
            _Appointment_.InnerText = appr;

            Node.AppendChild(_Surname_);
            Node.AppendChild(_First_);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(_Patronymic_);
            // Unlike Patronymic, appr is compared without trimming, so " " still produces an
            // Appointment element.
            if (appr != string.Empty)
                Node.AppendChild(_Appointment_);

            parent.AppendChild(Node);
            #endregion
        }
    }

    /// <summary>
    /// Builds the engineer or organization block for eContractor6 from the given names and the
    /// properties of ki.
    /// </summary>
    public class eVellenixl_Engineer : BaseXML
    {
        private tFIO _fio;

        /// <summary>
        /// With org false a Vellenixl_Engineer element is built from the person data; with org true
        /// a Vellenixl_Organization element is built instead and Node stays unset.
        /// </summary>
        public eVellenixl_Engineer(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, itUserItem ki)
        {
            #region
            Doc = doc;
            // The settings dictionary is read here but used only in the organization branch, and
            // only its "OrgINN" and "OrgEmail" entries; a missing key throws KeyNotFoundException.
            Dictionary<string, string> dict = SetupParams.GetParamsDict();

            if (!org)
            {
                Node = Doc.CreateElement("Vellenixl_Engineer");

                // The FIO element goes first, so it comes before the N_Certificate, Telephone,
                // E_mail, Address and Organization children.
                _fio = new tFIO(Doc, Node, "FIO", f, i, o);

                XmlNode _N_Certificate = Doc.CreateElement("N_Certificate");
                _N_Certificate.InnerText = ki.Attestat;
                Node.AppendChild(_N_Certificate);

                XmlNode _Telephone = Doc.CreateElement("Telephone");
                _Telephone.InnerText = ki.Telefon;
                Node.AppendChild(_Telephone);

                XmlNode _E_mail = Doc.CreateElement("E_mail");
                _E_mail.InnerText = ki.Email;
                Node.AppendChild(_E_mail);

                XmlNode _Address = Doc.CreateElement("Address");
                _Address.InnerText = ki.Adres;
                Node.AppendChild(_Address);

                XmlNode _Organization = Doc.CreateElement("Organization");
                XmlNode _Name = Doc.CreateElement("Name");
                _Name.InnerText = ki.ParentSubject.urShortName;
                _Organization.AppendChild(_Name);

                // Organization appears only when the short name of ki.ParentSubject is not empty;
                // the other four text children are written even when empty.
                if (_Name.InnerText != string.Empty)
                    Node.AppendChild(_Organization);
                parent.AppendChild(Node);
            }
            else
            {
                // The created object is not kept, because its constructor already appends the
                // Vellenixl_Organization element to parent; its three empty strings fill the f, i
                // and o parameters.
                new eVellenixl_Organization(doc, parent, "Vellenixl_Organization", ki.ParentSubject.urFullName, ki.ParentSubject.urOGRN, dict["OrgINN"], string.Empty, string.Empty, string.Empty, ki.ParentSubject.urTelefon,
                   dict["OrgEmail"], ki.ParentSubject.GetAdressView()); 
            }
            #endregion
        }
    }


    /// <summary>
    /// Writes engineer fields straight into the given parent rather than into an element of its
    /// own, so Node stays null.
    /// </summary>
    public class eVellenixl_Engineer5 : BaseXML
    {
        public eVellenixl_Engineer5(XmlDocument doc, XmlNode parent, string FamilyName, string FirstName, string Patronymic, string SNILS, string VellenixlEngineerRegistryNumber,
            string Telephone, string Email, string Address, string orgname, string AddressOrganization, string SelfRegulatoryOrganization, string NumberAgreement, System.DateTime DateAgreement)
        {
            #region
            // Every element is created first; nothing reaches the parent until the appends below,
            // which set the output order.
            Doc = doc;

            #region Создание узлов для элементарных типов данных
            XmlNode _FamilyName = Doc.CreateElement("FamilyName");
            _FamilyName.InnerText = FamilyName;
            XmlNode _FirstName = Doc.CreateElement("FirstName");
            _FirstName.InnerText = FirstName;
            XmlNode _Patronymic = Doc.CreateElement("Patronymic");
            _Patronymic.InnerText = Patronymic;
            XmlNode _SNILS = Doc.CreateElement("SNILS");
            _SNILS.InnerText = SNILS;
            XmlNode _VellenixlEngineerRegistryNumber = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            _VellenixlEngineerRegistryNumber.InnerText = VellenixlEngineerRegistryNumber;
            XmlNode _Telephone = Doc.CreateElement("Telephone");
            _Telephone.InnerText = Telephone;
            XmlNode _Address = Doc.CreateElement("Address");
            _Address.InnerText = Address;
            XmlNode _Email = Doc.CreateElement("Email");
            _Email.InnerText = Email;

            XmlNode _Organization = Doc.CreateElement("Organization");
            XmlNode _orgName = Doc.CreateElement("Name");
            _orgName.InnerText = orgname;
            XmlNode _orgAddress = Doc.CreateElement("AddressOrganization");
            _orgAddress.InnerText = AddressOrganization;

            _Organization.AppendChild(_orgName);
            _Organization.AppendChild(_orgAddress);

            XmlNode _SelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            _SelfRegulatoryOrganization.InnerText = SelfRegulatoryOrganization;
            #endregion

            #region Добавление созданных элементов к родительскому
            // Output order: FamilyName, FirstName, optional Patronymic, SNILS,
            // VellenixlEngineerRegistryNumber, Telephone, Address, Email, optional Organization,
            // SelfRegulatoryOrganization, AgreementCadWork.
            parent.AppendChild(_FamilyName);
            parent.AppendChild(_FirstName);
            // A Patronymic of only spaces is left out; a null Patronymic would throw here.
            if (Patronymic.TrimEnd(' ') != string.Empty)
                parent.AppendChild(_Patronymic);
            parent.AppendChild(_SNILS);
            parent.AppendChild(_VellenixlEngineerRegistryNumber);	
            parent.AppendChild(_Telephone);
            parent.AppendChild(_Address);
			parent.AppendChild(_Email);
            // Organization is written only when both the name and the address are non-empty; if
            // either is empty, the whole block is dropped.
            if (orgname != string.Empty && AddressOrganization != string.Empty)
                parent.AppendChild(_Organization);
            parent.AppendChild(_SelfRegulatoryOrganization);

            XmlNode _AgreementCadWork = Doc.CreateElement("AgreementCadWork");
            XmlNode _NumberAgreement = Doc.CreateElement("NumberAgreement");
            _NumberAgreement.InnerText = NumberAgreement;
            XmlNode _DateAgreement = Doc.CreateElement("DateAgreement");
            // The agreement date uses the same year-month-day format as the Contractor Date
            // attribute; its time part is not written.
            _DateAgreement.InnerText = DateAgreement.ToString("yyyy-MM-dd");

            _AgreementCadWork.AppendChild(_NumberAgreement);
            _AgreementCadWork.AppendChild(_DateAgreement);
            // AgreementCadWork always goes last and always holds both children, even when
            // NumberAgreement is empty.
            parent.AppendChild(_AgreementCadWork);
            #endregion
            #endregion

        }
    }

    /// <summary>
    /// Builds an organization element with the given tag and appends it to parent; only some of the
    /// constructor arguments reach the output.
    /// </summary>
    public class eVellenixl_Organization : BaseXML
    {
        public eVellenixl_Organization(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string INN, string f, string i, string o,
                        string telephone,  string email, string address)
        {
            #region
            Doc = doc;

            // eVellenixl_Engineer passes "Vellenixl_Organization" as the tag.
            Node = Doc.CreateElement(Type);

            XmlNode _Name = Doc.CreateElement("Name");
            _Name.InnerText = Name;
            XmlNode _OGRN = Doc.CreateElement("Code_OGRN");
            _OGRN.InnerText = OGRN;
            Node.AppendChild(_Name);
            Node.AppendChild(_OGRN);

            XmlNode _Telephone = Doc.CreateElement("Telephone");
            _Telephone.InnerText = telephone;

            XmlNode _E_mail = Doc.CreateElement("E_mail");
            _E_mail.InnerText = email;

            XmlNode _Address = Doc.CreateElement("Address");
            _Address.InnerText = address;

            XmlNode _Document = Doc.CreateElement("Document");

            // The text joins two setup values around a fixed separator word; both values come from
            // SetupParams.GetValue with true as its second argument.
            _Document.InnerText = SetupParams.GetValue("OTI", true) + " от " + SetupParams.GetValue("DATEOTI", true);

            // Final order of children: Name, Code_OGRN, Telephone, E_mail, Address, Document.
            Node.AppendChild(_Telephone);
            Node.AppendChild(_E_mail);
            Node.AppendChild(_Address);
            Node.AppendChild(_Document);

            parent.AppendChild(Node);
            #endregion
        }
    }

    #region edited
    /// <summary>
    /// Builds a CoordSystems element holding CoordSystem children; the caller attaches Node.
    /// </summary>
    public class eCoord_Systems5 : BaseXML
    {
        /// <summary>
        /// Returns true only when every point of every object has a pntMethod equal to one of the
        /// two codes below; with no objects or no points it returns true.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool useA = true;
            foreach (ALLObjectInfoItem o in objs)
            {
                geomPointItem[] geomPnts = geomPointItem.GetObjectPoints(o.Id, true);
                foreach (geomPointItem gp in geomPnts)
                {
                    // One point with any other method makes the result false, and the loops keep
                    // going without stopping early.
                    if (gp.pntMethod != "692006000000" && gp.pntMethod != "692003000000")
                    { useA = false; }
                }
            }
            return useA;
        }
        /// <summary>
        /// Writes one CoordSystem entry with the given name; its CsId is "Id" followed by the GUID,
        /// so "abc" gives "Idabc".
        /// </summary>
        public eCoord_Systems5(System.Xml.XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("CoordSystems");

            XmlNode _CoordSystem = Doc.CreateElement("CoordSystem");

            AddAttribute(Doc, _CoordSystem, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, _CoordSystem, "Name", name, false);

            Node.AppendChild(_CoordSystem);
            #endregion
        }
        /// <summary>
        /// Writes one CoordSystem per object, named after that object's oksSystemCoord; an empty
        /// array gives an empty CoordSystems element.
        /// </summary>
        public eCoord_Systems5(System.Xml.XmlDocument doc, string GUID_coord_sys,  ALLObjectInfoItem[] arrObj)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("CoordSystems");

            foreach(ALLObjectInfoItem o in arrObj)
            {
                XmlNode _CoordSystem = Doc.CreateElement("CoordSystem");

                // Adding the object id keeps each CsId unique within one GUID: GUID "abc" and Id 7
                // give "Idabc_7".
                AddAttribute(Doc, _CoordSystem, "CsId", "Id" + GUID_coord_sys + "_"+o.Id.ToString(), false);
                AddAttribute(Doc, _CoordSystem, "Name", o.oksSystemCoord, false);

                Node.AppendChild(_CoordSystem);

            }
            #endregion
        }
    }
    #endregion

    #region Client
    /// <summary>
    /// Builds a Client element with a Date attribute for either a person or an organization; the
    /// caller attaches Node.
    /// </summary>
    public class xmlClient4 : BaseXML
    {
        public xmlClient4(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("Client");

            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

            XmlNode _Person = Doc.CreateElement("Person");

            // Passing an empty appointment means xmlFIO4 leaves out Appointment, so the FIO
            // element holds only the non-empty name parts.
            new xmlFIO4(Doc, _Person, "FIO", f, i, o, string.Empty);

            Node.AppendChild(_Person);
            #endregion
        }

        /// <summary>
        /// Organization variant: the element is named after its type and holds a Name and an Agent
        /// name block with an optional Appointment.
        /// </summary>
        public xmlClient4(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string appr)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("Client");

            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

            string type = "Organization";

            // orgif true switches the tag from Organization to Governance; the content stays the
            // same.
            if (orgif)
                type = "Governance";

            XmlNode _Org = Doc.CreateElement(type);

            XmlNode _Name = Doc.CreateElement("Name");
            _Name.InnerText = name;
            _Org.AppendChild(_Name);

            new xmlFIO4(Doc, _Org, "Agent", f, i, o, appr);

            Node.AppendChild(_Org);
            #endregion
        } 
    }
    #endregion

    #region xmlFIO
    /// <summary>
    /// Builds a name element through AddNode with _required false, so each of Surname, First,
    /// Patronymic and Appointment is written only when it is not exactly "".
    /// </summary>
    public class xmlFIO4 : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public xmlFIO4(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            #region
            Doc = doc;

            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            // Unlike tFIO, no trimming happens here, so a Patronymic of " " is still written.
            AddNode(Doc, Node, "Surname", Surname, false);
            AddNode(Doc, Node, "First", First, false);
            AddNode(Doc, Node, "Patronymic", Patronymic, false);
            AddNode(Doc, Node, "Appointment", appr, false);

            parent.AppendChild(Node);
            #endregion
        }
    }
    #endregion

    /// <summary>
    /// Builds a Client element for either a person found by id or an organization; the caller
    /// attaches Node.
    /// </summary>
    public class eClient5 : BaseXML
    {
        public eClient5(XmlDocument doc, long idclient)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("Client");

            XmlNode _Person = Doc.CreateElement("Person");
            // InnerXml parses the returned string as markup, so it must be a well-formed XML
            // fragment, or XmlException is thrown; its elements become the children of Person.
            _Person.InnerXml = ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils(idclient, true);

            Node.AppendChild(_Person);
            #endregion
        }

        /// <summary>
        /// Picks one of three organization tags and writes Name, INN, OGRN and, for foreign
        /// entries, Country.
        /// </summary>
        public eClient5(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            #region
            Doc = doc;

            Node = Doc.CreateElement("Client");

            string type = "Organization";

            if (orgif)
                type = "Governance";

            // A non-empty country overrides orgif: with orgif true and country "X", the tag is
            // ForeignOrganization, not Governance.
            if (country != string.Empty)
                type = "ForeignOrganization";

            XmlNode _Org = Doc.CreateElement(type);
            XmlNode _Name = Doc.CreateElement("Name");
            _Name.InnerText = name;
            _Org.AppendChild(_Name);

            // INN and OGRN are always written, even when empty.
            XmlNode _INN = Doc.CreateElement("INN");
            _INN.InnerText = inn;
            _Org.AppendChild(_INN);

            XmlNode _OGRN = Doc.CreateElement("OGRN");
            _OGRN.InnerText = ogrn;
            _Org.AppendChild(_OGRN);

            // Country is written only in the foreign case chosen above, so the tag and this child
            // stay consistent.
            if (country != string.Empty)
            {
                XmlNode _Country = Doc.CreateElement("Country");
                _Country.InnerText = country;
                _Org.AppendChild(_Country);
            }

            Node.AppendChild(_Org);
            #endregion
        }
    }

    #region Package
    /// <summary>
    /// Builds the Package element for building objects, either from an array of objects or from a
    /// single object.
    /// </summary>
    public class ePackageBuilding : BaseXML
    {
        #region
        /// <summary>
        /// arrObj must hold at least one element, because the branch depends only on
        /// arrObj[0].FileParent.flTargetCode.
        /// </summary>
        public ePackageBuilding(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
            if (arrObj[0].FileParent.flTargetCode == "25" || arrObj[0].FileParent.flTargetCode == "26") 
            {
                // Only the first object is used in this branch and the next one; any others in the
                // array are ignored.
                XmlNode _ex_obj = new eExistBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY,  path).Node;
                Node.AppendChild(_ex_obj);
            }
            //доп земли
            else if (arrObj[0].FileParent.flTargetCode == "27" || arrObj[0].FileParent.flTargetCode == "28") 
            {
                XmlNode _ex_obj = new eSubBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY, path, 
                    arrObj[0].oksSystemCoord, arrObj[0].oksKeyCodeZON).Node;
                Node.AppendChild(_ex_obj);
            }
            else //новые
            {
                //многоквартирный дом
                if (arrObj[0].oksAssignationCode == "204003000000") 
                {
                    // This branch wraps one eNewBuilding (last argument false), followed by a
                    // Flats list and an optional parking list, in NewApartHouse.
                    XmlNode _newobj = Doc.CreateElement("NewApartHouse");
                    XmlNode mkd = new eNewBuilding(Doc, arrObj[0], CoordSys_GUID, changeXY,  metod, path,false).Node;
                    _newobj.AppendChild(mkd);
                    // Child flats come from the first object only; an object with an empty
                    // oksVellenixlNumber goes to eFlat with the parent's zuOrient, any other to
                    // eExFlat.
                    ALLObjectInfoItem[] flats = arrObj[0].GetChildFlatList(true);
                    XmlNode _flats = Doc.CreateElement("Flats");
                    foreach (ALLObjectInfoItem o in flats)
                    {
                        //новые
                        if (o.oksVellenixlNumber == string.Empty)
                        {
                            XmlNode flat = new eFlat(Doc, o, CoordSys_GUID, changeXY,  path, metod, arrObj[0].zuOrient).Node;
                            _flats.AppendChild(flat);
                        }
                        //существующие
                        else
                        {
                            XmlNode flat = new eExFlat(Doc, o).Node;
                            _flats.AppendChild(flat);
                        }
                    }
                    // Flats is appended even when there are no child flats, so an empty Flats
                    // element can appear.
                    _newobj.AppendChild(_flats); //Помещения    
                    // Parking spaces use the same rule: an empty oksVellenixlNumber gives eCar,
                    // anything else gives eExCar.
                    ALLObjectInfoItem[] carPkng = arrObj[0].GetChildParkList(true);
                    XmlNode _carPkng = Doc.CreateElement("CarParkingSpaces");             
                    foreach (ALLObjectInfoItem o in carPkng)
                    {
                        //новые
                        if (o.oksVellenixlNumber == string.Empty)
                        {
                            XmlNode carpkg = new eCar(Doc, o, CoordSys_GUID, changeXY, path, metod, arrObj[0].zuOrient).Node;
                            _carPkng.AppendChild(carpkg);
                        }
                        //существующие
                        else
                        {
                            XmlNode carpkg = new eExCar(Doc, o).Node;
                            _carPkng.AppendChild(carpkg);
                        }
                    }
                    // Unlike Flats, CarParkingSpaces is added only when there is at least one
                    // space.
                    if (carPkng.Length>0)
                        _newobj.AppendChild(_carPkng);
                    Node.AppendChild(_newobj);
                }
                else //объекты ижс
                {
                    // Every object in the array becomes one eNewBuilding under NewBuildings, with
                    // last argument true.
                    XmlNode _newobj = Doc.CreateElement("NewBuildings");
                    foreach (ALLObjectInfoItem o in arrObj)
                    {
                        XmlNode flat = new eNewBuilding(Doc, o, CoordSys_GUID, changeXY,  metod, path, true).Node;
                        _newobj.AppendChild(flat);
                    }
                    Node.AppendChild(_newobj);
                }
            }
        }
        /// <summary>
        /// Single-object variant: it chooses by the length of oksVellenixlNumberCheck instead of by
        /// a target code.
        /// </summary>
        public ePackageBuilding(XmlDocument doc, ALLObjectInfoItem arrObj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
            if (arrObj.oksVellenixlNumberCheck.Length >= 10)
            {
                // A value of 10 or more characters counts as existing; "12345", with 5, falls to
                // the else branch.
                XmlNode _ex_obj = new eExistBuilding(Doc, arrObj, CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            else //новые
            {
                XmlNode _newobj = new eNewBuilding(Doc, arrObj, CoordSys_GUID, changeXY, metod, path, true).Node;
                Node.AppendChild(_newobj);
            }
        }
        #endregion
    }

    /// <summary>
    /// Builds the Package element for flats; arrObj must not be empty, because arrObj[0] decides
    /// the branch.
    /// </summary>
    public class ePackageFlat : BaseXML
    {
        public ePackageFlat(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY,
            string path, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
            if (arrObj[0].FileParent.flTargetCode == "35" || arrObj[0].FileParent.flTargetCode == "36") 
            {
                // In both non-new branches only arrObj[0] is passed on.
                XmlNode _ex_obj = new eExistFlat(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            //помещения входящие в состав ОИС
            else if (arrObj[0].FileParent.flTargetCode == "37" || arrObj[0].FileParent.flTargetCode == "38") 
            {
                XmlNode _ex_obj = new eSubFlat(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            else //новые
            {
                // Each object becomes an eNewFlat under NewFlats; the path and method arguments
                // are in the reverse order of the building builders.
                XmlNode _newobj = Doc.CreateElement("NewFlats");
                foreach (ALLObjectInfoItem o in arrObj)
                {
                    XmlNode flat = new eNewFlat(Doc, o, CoordSys_GUID, changeXY, path, metod).Node;
                    _newobj.AppendChild(flat);
                }
                Node.AppendChild(_newobj);
            }
        }
    }

    /// <summary>
    /// Builds the Package element for parking spaces with the same two target codes as the flat
    /// builder; arrObj must not be empty.
    /// </summary>
    public class ePackageCarParking : BaseXML
    {
        public ePackageCarParking(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY,
            string path, string metod)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
            if (arrObj[0].FileParent.flTargetCode == "35" || arrObj[0].FileParent.flTargetCode == "36") 
            {
                XmlNode _ex_obj = new eExistCarParking(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            //новые
            else
            {
                // Any other target code treats every object as new and lists them under
                // NewCarParkingSpaces.
                XmlNode _newobj = Doc.CreateElement("NewCarParkingSpaces");
                foreach (ALLObjectInfoItem o in arrObj)
                {
                    XmlNode carpkg = new eNewCarParking(Doc, o, CoordSys_GUID, changeXY, path, metod).Node;
                    _newobj.AppendChild(carpkg);
                }
                Node.AppendChild(_newobj);
            }
        }
    }

    /// <summary>
    /// Builds the Package element for constructions from an array or a single object; the array
    /// must not be empty.
    /// </summary>
    public class ePackageConstruction : BaseXML
    {
        #region
        public ePackageConstruction(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
             if (arrObj[0].FileParent.flTargetCode == "45" || arrObj[0].FileParent.flTargetCode == "46")
             {
                XmlNode _ex_obj = new eExistConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            //сооружения входящие в состав ЕЗ
            else if (arrObj[0].FileParent.flTargetCode == "47" || arrObj[0].FileParent.flTargetCode == "48") 
            {
                // Like eSubBuilding, this receives the first object's oksSystemCoord and
                // oksKeyCodeZON as separate arguments.
                XmlNode _ex_obj = new eSubConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path, arrObj[0].oksSystemCoord, arrObj[0].oksKeyCodeZON).Node;
                Node.AppendChild(_ex_obj);
            }
            else //новые
            {
                // Every object becomes an eNewConstruction under NewConstructions.
                XmlNode _newobj = Doc.CreateElement("NewConstructions");
                foreach (ALLObjectInfoItem o in arrObj)
                {
                    XmlNode _newConstruction = new eNewConstruction(Doc, o, CoordSys_GUID, changeXY,  metod, path).Node;
                    _newobj.AppendChild(_newConstruction);
                }
                Node.AppendChild(_newobj);
            }
        }
        /// <summary>
        /// Same length test as the single-object building builder: 10 or more characters in
        /// oksVellenixlNumberCheck goes to eExistConstruction.
        /// </summary>
        public ePackageConstruction(XmlDocument doc, ALLObjectInfoItem arrObj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
             if (arrObj.oksVellenixlNumberCheck.Length >= 10)
             {
                XmlNode _ex_obj = new eExistConstruction(Doc, arrObj, CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
             }
            else //новые
             {
                 XmlNode _newConstruction = new eNewConstruction(Doc, arrObj, CoordSys_GUID, changeXY, metod, path).Node;
                 Node.AppendChild(_newConstruction);
            }
        }
        #endregion
    }

    /// <summary>
    /// Builds the Package element for unfinished objects; four target codes select the existing
    /// branch, and arrObj must not be empty.
    /// </summary>
    public class ePackageUnderConstruction : BaseXML
    {
        #region
        public ePackageUnderConstruction(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
             //существующие
             if (arrObj[0].FileParent.flTargetCode == "55" || arrObj[0].FileParent.flTargetCode == "56"
                || arrObj[0].FileParent.flTargetCode == "57" || arrObj[0].FileParent.flTargetCode == "58")
             {
                 // Only arrObj[0] is passed on; other array entries are ignored.
                 XmlNode _ex_obj = new eExistUnderConstruction(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            else //новые
            {
                // Every object becomes an eNewUnderConstruction under NewUncompleteds.
                XmlNode _newobj = Doc.CreateElement("NewUncompleteds");
                foreach (ALLObjectInfoItem o in arrObj)
                {
                    XmlNode _newConstruction = new eNewUnderConstruction(Doc, o, CoordSys_GUID, changeXY, metod, path).Node;
                    _newobj.AppendChild(_newConstruction);
                }
                Node.AppendChild(_newobj);
            }
        }
        #endregion
    }

    /// <summary>
    /// Builds the Package element for unified complexes; four target codes select the existing
    /// branch, which uses only arrObj[0].
    /// </summary>
    public class ePackageUnifiedComplex : BaseXML
    {
        #region
        public ePackageUnifiedComplex(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            //существующие
            if (arrObj[0].FileParent.flTargetCode == "405" || arrObj[0].FileParent.flTargetCode == "406"
                || arrObj[0].FileParent.flTargetCode == "407" || arrObj[0].FileParent.flTargetCode == "408")
            {
                XmlNode _ex_obj = new eExistUnifiedComplex(Doc, arrObj[0], CoordSys_GUID, changeXY, path).Node;
                Node.AppendChild(_ex_obj);
            }
            else//новые
            {
                // New complexes are appended straight under Package with no list element around
                // them, unlike the other Package builders.
                foreach (ALLObjectInfoItem o in arrObj)
                {
                    XmlNode _newConstruction = new eNewUnifiedComplex(Doc, o, CoordSys_GUID, changeXY, metod, path).Node;
                    Node.AppendChild(_newConstruction);
                }
            }
        }
        #endregion
    }
    #endregion
}
