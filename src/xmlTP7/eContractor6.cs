/*
 * Builds the contractor part of the document: eContractor6 creates a Contractor element and hands
 * it to eVellenixl_Engineer6, which writes the engineer's personal, registry, contact,
 * organization and agreement details directly into it as a fixed sequence of children. tFIO and
 * tFIO5 build a name block under a caller-chosen element name and attach it to the given parent
 * during construction. Optional fields are left out when their string is empty, and both dates are
 * written in year-month-day form.
 */
using System;
using System.Xml;

namespace xmlTP7
{
    /// <summary>
    /// The Contractor element is not attached to anything here; the caller must append Node where
    /// it belongs, after construction has filled it.
    /// </summary>
    public class eContractor6 : BaseXML
    {
        eVellenixl_Engineer6 Vellenixl_Engineer;

        public eContractor6(XmlDocument doc, string f, string i, string o, string ogrnip, string snils, 
                                string reestrnumber, DateTime reestrdate, string telephone, string email, 
                                string address, string orgname, string orgadress, 
                                string dognum, DateTime dogdate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            // The engineer builder appends its children straight into Node, so by the time this
            // returns Contractor is complete.
            Vellenixl_Engineer = new eVellenixl_Engineer6(Doc, Node, f, i, o, ogrnip, snils, reestrnumber, reestrdate, telephone, email, address, orgname, orgadress, dognum, dogdate);
        }
    }

    /// <summary>
    /// Name block with Surname, First and an optional Patronymic, appended to parent before the
    /// constructor returns, so Node is already in the tree.
    /// </summary>
    public class tFIO : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIO(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            XmlNode SurnameNode = Doc.CreateElement("Surname");
            SurnameNode.InnerText = Surname;
            XmlNode FirstNode = Doc.CreateElement("First");
            FirstNode.InnerText = First;
            XmlNode PatronymicNode = Doc.CreateElement("Patronymic");
            PatronymicNode.InnerText = Patronymic;

            Node.AppendChild(SurnameNode); 
            Node.AppendChild(FirstNode);
            // Patronymic is omitted when it is empty or consists only of spaces: "  " trims to an
            // empty string and is dropped, while "A " is kept with its trailing space. The
            // argument must not be null because it is trimmed.
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(PatronymicNode);
            parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Same name block as tFIO; the second constructor also adds an Appointment element after the
    /// name parts.
    /// </summary>
    public class tFIO5 : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;

        public tFIO5(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc; 
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            XmlNode SurnameNode = Doc.CreateElement("Surname");
            SurnameNode.InnerText = Surname;
            XmlNode FirstNode = Doc.CreateElement("First");
            FirstNode.InnerText = First;
            XmlNode PatronymicNode = Doc.CreateElement("Patronymic");
            PatronymicNode.InnerText = Patronymic;

            Node.AppendChild(SurnameNode); 
            Node.AppendChild(FirstNode);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(PatronymicNode);
            parent.AppendChild(Node);
        }
        public tFIO5(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc; 
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            XmlNode SurnameNode = Doc.CreateElement("Surname");
            SurnameNode.InnerText = Surname;
            XmlNode FirstNode = Doc.CreateElement("First");
            FirstNode.InnerText = First;
            XmlNode PatronymicNode = Doc.CreateElement("Patronymic");
            PatronymicNode.InnerText = Patronymic;
            XmlNode ApprNode = Doc.CreateElement("Appointment");
            ApprNode.InnerText = appr;

            Node.AppendChild(SurnameNode); 
            Node.AppendChild(FirstNode);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(PatronymicNode);
            // Unlike Patronymic, the appointment is not trimmed, so a string of spaces is still
            // written.
            if (appr != string.Empty)
                Node.AppendChild(ApprNode);
            parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Writes all engineer fields as direct children of parent and never sets Node, so callers use
    /// the parent they passed in rather than this object's Node.
    /// </summary>
    public class eVellenixl_Engineer6 : BaseXML
    {
        public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent, string f, string i, string o, string ogrnip, string snils, 
                                string reestrnumber, DateTime reestrdate, string telephone, string email, 
                                string address, string orgname, string orgadress, 
                                string dognum, DateTime dogdate)
        {
            Doc = doc;

            XmlNode FamilyName = Doc.CreateElement("FamilyName");
            FamilyName.InnerText = f;
            XmlNode FirstName = Doc.CreateElement("FirstName");
            FirstName.InnerText = i;
            XmlNode Patronymic = Doc.CreateElement("Patronymic");
            Patronymic.InnerText = o;
            XmlNode OGRNIP = Doc.CreateElement("OGRNIP");
            OGRNIP.InnerText = ogrnip;
            XmlNode SNILS = Doc.CreateElement("SNILS");
            SNILS.InnerText = snils;
            XmlNode VellenixlEngineerRegistryNumber = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            VellenixlEngineerRegistryNumber.InnerText = reestrnumber;
            XmlNode DateEntering = Doc.CreateElement("DateEntering");
            // Format yyyy-MM-dd gives a four-digit year and zero-padded month and day separated by
            // hyphens.
            DateEntering.InnerText = reestrdate.ToString("yyyy-MM-dd");
            XmlNode Telephone = Doc.CreateElement("Telephone");
            Telephone.InnerText = telephone;
            XmlNode Address = Doc.CreateElement("Address");
            Address.InnerText = address;
            XmlNode Email = Doc.CreateElement("Email");
            Email.InnerText = email;
            XmlNode Organization = Doc.CreateElement("Organization");
            XmlNode Name = Doc.CreateElement("Name");
            Name.InnerText = orgname;
            XmlNode AddressOrganization = Doc.CreateElement("AddressOrganization");
            AddressOrganization.InnerText = orgadress;
            Organization.AppendChild(Name);
            Organization.AppendChild(AddressOrganization);
            XmlNode SelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            // This text is fixed and written for every engineer regardless of the arguments.
            SelfRegulatoryOrganization.InnerText = "СРО Кадастровые инженеры юга";

            // Children are appended in a fixed order; optional ones are skipped only when their
            // argument is exactly empty, so a whitespace-only value still produces an element.
            parent.AppendChild(FamilyName);
            parent.AppendChild(FirstName);
            if (o != string.Empty)
                parent.AppendChild(Patronymic);
            if (ogrnip != string.Empty)
                parent.AppendChild(OGRNIP);
            parent.AppendChild(SNILS);
            parent.AppendChild(VellenixlEngineerRegistryNumber);
            parent.AppendChild(DateEntering);
            parent.AppendChild(Telephone);
            parent.AppendChild(Address);
            if (email != string.Empty)
                parent.AppendChild(Email);
            // The Organization block depends on orgname alone: when orgname is empty, orgadress is
            // dropped with it.
            if (orgname != string.Empty)
                parent.AppendChild(Organization);
            parent.AppendChild(SelfRegulatoryOrganization);

            // The agreement block is always written last, with a fixed Name text plus the number
            // and date passed in.
            XmlNode AgreementCadWork = Doc.CreateElement("AgreementCadWork");
            XmlNode _Name = Doc.CreateElement("Name");
            _Name.InnerText = "Договор на выполнение кадастровых работ";
            XmlNode NumberAgreement = Doc.CreateElement("NumberAgreement");
            NumberAgreement.InnerText = dognum;
            XmlNode DateAgreement = Doc.CreateElement("DateAgreement");
            DateAgreement.InnerText = dogdate.ToString("yyyy-MM-dd");
            AgreementCadWork.AppendChild(_Name); 
            AgreementCadWork.AppendChild(NumberAgreement); 
            AgreementCadWork.AppendChild(DateAgreement);
            parent.AppendChild(AgreementCadWork);
        }
    }

}
