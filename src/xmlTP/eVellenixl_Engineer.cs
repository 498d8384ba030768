/*
 * Writes the performer's details. tFIO and tFIO5 build a name element with Surname, First and an
 * optional Patronymic, and tFIO5 can also add an optional Appointment; both attach it to the
 * parent. eVellenixl_Engineer writes either an engineer block with FIO and contact data from the
 * user record or, for an organisation, a block filled from the user's parent subject and setup
 * parameters. eVellenixl_Engineer5 writes its fields straight into the parent instead of into its
 * own element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;

namespace xmlTP
{
    public class tFIO : BaseXML
    {
        string _Surname = "";
        string _First = "";
        string _Patronymic = "";

        /// <summary>
        /// Surname and First are always written. Patronymic is skipped when it is empty or only
        /// trailing spaces, so "  " is omitted. Patronymic must not be null, since TrimEnd is
        /// called on it.
        /// </summary>
        public tFIO(XmlDocument doc, XmlNode parent, string type,
            string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname; _First = First; _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            XmlNode x1 = Doc.CreateElement("Surname");
            x1.InnerText = Surname;
            XmlNode x2 = Doc.CreateElement("First");
            x2.InnerText = First;
            XmlNode x3 = Doc.CreateElement("Patronymic");
            x3.InnerText = Patronymic;

            Node.AppendChild(x1);
            Node.AppendChild(x2);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(x3);

            parent.AppendChild(Node);
        }
    }

    public class tFIO5 : BaseXML
    {
        string _Surname = "";
        string _First = "";
        string _Patronymic = "";

        public tFIO5(XmlDocument doc, XmlNode parent, string type,
            string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname; _First = First; _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            XmlNode x1 = Doc.CreateElement("Surname");
            x1.InnerText = Surname;
            XmlNode x2 = Doc.CreateElement("First");
            x2.InnerText = First;
            XmlNode x3 = Doc.CreateElement("Patronymic");
            x3.InnerText = Patronymic;

            Node.AppendChild(x1);
            Node.AppendChild(x2);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(x3);

            parent.AppendChild(Node);
        }

        /// <summary>
        /// Works like the overload above, plus an Appointment element after the name parts when
        /// appr is non-empty.
        /// </summary>
        public tFIO5(XmlDocument doc, XmlNode parent, string type,
            string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc;
            _Surname = Surname; _First = First; _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);

            XmlNode x1 = Doc.CreateElement("Surname");
            x1.InnerText = Surname;
            XmlNode x2 = Doc.CreateElement("First");
            x2.InnerText = First;
            XmlNode x3 = Doc.CreateElement("Patronymic");
            x3.InnerText = Patronymic;
            XmlNode x4 = Doc.CreateElement("Appointment");
            x4.InnerText = appr;

            Node.AppendChild(x1);
            Node.AppendChild(x2);
            if (Patronymic.TrimEnd(' ') != string.Empty)
                Node.AppendChild(x3);
            if (appr != string.Empty)
                Node.AppendChild(x4);

            parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// For a person, writes Vellenixl_Engineer with FIO and contact details; for an organisation,
    /// writes Vellenixl_Organization instead.
    /// </summary>
    public class eVellenixl_Engineer : BaseXML
    {
        tFIO _fio;

        public eVellenixl_Engineer(XmlDocument doc, XmlNode parent, 
           bool org, string f, string i, string o, itUserItem ki)
        {
            Doc = doc;
            // The parameters are read before the branch, so the lookup runs in both cases. The
            // organisation branch indexes "OrgINN" and "OrgEmail", and a missing key throws
            // KeyNotFoundException.
            Dictionary<string, string> dict = SetupParams.GetParamsDict();
            if (!org)
            {
                Node = Doc.CreateElement("Vellenixl_Engineer");

                // tFIO appends FIO under Node, so it comes before the contact elements appended
                // next.
                _fio = new tFIO(Doc, Node, "FIO", f, i, o);

                // Certificate, telephone, e-mail and address are always written from the user
                // record, even when empty.
                XmlNode x3 = Doc.CreateElement("N_Certificate");
                x3.InnerText = ki.Attestat;
                Node.AppendChild(x3);
                XmlNode x4 = Doc.CreateElement("Telephone");
                x4.InnerText = ki.Telefon;
                Node.AppendChild(x4);
                XmlNode x5 = Doc.CreateElement("E_mail");
                x5.InnerText = ki.Email;
                Node.AppendChild(x5);
                XmlNode x6 = Doc.CreateElement("Address");
                x6.InnerText = ki.Adres;
                Node.AppendChild(x6);

                XmlNode x7 = Doc.CreateElement("Organization");
                XmlNode x8 = Doc.CreateElement("Name");
                x8.InnerText = ki.ParentSubject.urShortName;
                x7.AppendChild(x8);
                // Organization is attached only when the parent subject's short name is non-empty.
                if (x8.InnerText != string.Empty)
                    Node.AppendChild(x7);

                parent.AppendChild(Node);
            }
            else
            {
                // In this branch Node is not set; eVellenixl_Organization appends its element
                // straight to parent. The name-part arguments are passed as empty strings.
                eVellenixl_Organization cadO = new eVellenixl_Organization(doc, parent, "Vellenixl_Organization",
                    ki.ParentSubject.urFullName, ki.ParentSubject.urOGRN, dict["OrgINN"],"","","", ki.ParentSubject.urTelefon,
                    dict["OrgEmail"], ki.ParentSubject.GetAdressView());
            }
        }
    }

    public class eVellenixl_Engineer5 : BaseXML
    {
        string _N_Certificate = "";
        string _Telephone = "";
        string _E_mail = "";
        string _Address = "";

        /// <summary>
        /// No Node is created here. The elements are appended directly to parent in this order:
        /// FamilyName, FirstName, optional Patronymic, NCertificate, Telephone, Address, Email,
        /// optional Organization.
        /// </summary>
        public eVellenixl_Engineer5(XmlDocument doc, XmlNode parent,
    bool org, string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress)
        {
            Doc = doc;

            _N_Certificate = sertificat;
            _Telephone = telephone;
            _E_mail = email;
            _Address = address;

            XmlNode x1 = Doc.CreateElement("FamilyName");
            x1.InnerText = f;
            XmlNode x2 = Doc.CreateElement("FirstName");
            x2.InnerText = i;
            XmlNode x3 = Doc.CreateElement("Patronymic");
            x3.InnerText = o;
            XmlNode x4 = Doc.CreateElement("NCertificate");
            x4.InnerText = sertificat;
            XmlNode x5 = Doc.CreateElement("Telephone");
            x5.InnerText = telephone;
            XmlNode x6 = Doc.CreateElement("Address");
            x6.InnerText = address;
            XmlNode x7 = Doc.CreateElement("Email");
            x7.InnerText = email;

            XmlNode x8 = Doc.CreateElement("Organization");
            XmlNode x9 = Doc.CreateElement("Name");
            x9.InnerText = orgname;
            XmlNode x10 = Doc.CreateElement("AddressOrganization");
            x10.InnerText = orgadress;

            x8.AppendChild(x9);
            x8.AppendChild(x10);


            parent.AppendChild(x1);
            parent.AppendChild(x2);
            // Patronymic appears only when o is not blank after trimming trailing spaces.
            if (o.TrimEnd(' ') != string.Empty)
            parent.AppendChild(x3);
            parent.AppendChild(x4);
            parent.AppendChild(x5);
            parent.AppendChild(x6);
            parent.AppendChild(x7);
            // Organization, with Name and AddressOrganization, is added only for a non-empty
            // orgname. An empty orgadress still yields an empty AddressOrganization.
            if (orgname!=string.Empty)
            parent.AppendChild(x8);
        }
    }

    public class eVellenixl_Organization : BaseXML
    {
        /// <summary>
        /// Writes Name, Code_OGRN, Telephone, E_mail, Address and Document, in that order, under an
        /// element named by Type, then appends it to parent.
        /// </summary>
        public eVellenixl_Organization(XmlDocument doc, XmlNode parent,
            string Type, string Name, string OGRN, string INN, string f,string i, string o, 
            string telephone, string email, string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);

            XmlNode x1 = Doc.CreateElement("Name");
            x1.InnerText = Name;
            XmlNode x2 = Doc.CreateElement("Code_OGRN");
            x2.InnerText = OGRN;
            Node.AppendChild(x1);
            Node.AppendChild(x2);

            XmlNode x5 = Doc.CreateElement("Telephone");
            x5.InnerText = telephone;
            XmlNode x6 = Doc.CreateElement("E_mail");
            x6.InnerText = email;
            XmlNode x7 = Doc.CreateElement("Address");
            x7.InnerText = address;
            XmlNode x8 = Doc.CreateElement("Document");
            // The Document text joins two setup values around " от ", so values A and B give "A от
            // B".
            x8.InnerText = SetupParams.GetValue("OTI", true)
                + " от "
                + SetupParams.GetValue("DATEOTI", true);

            Node.AppendChild(x5);
            Node.AppendChild(x6);
            Node.AppendChild(x7);
            Node.AppendChild(x8);

            parent.AppendChild(Node);
        }
    }
}
