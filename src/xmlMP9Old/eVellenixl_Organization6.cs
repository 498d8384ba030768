/*
 * Builds an organization element named by Type and fills it with the name, registration codes, an
 * officer's name and contacts. It then appends the element to parent and also keeps it in Node.
 */
using System;
using System.Xml;
using xmlMP;

namespace xmlMP9Old
{
    public class eVellenixl_Organization6 : BaseXML9
    {
        private tFIO6 _fio;
        public eVellenixl_Organization6(XmlDocument doc, XmlNode parent, string Type,
       string Name, string OGRN, string INN, string f, string i, string o, string telephone, string email, string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);

            System.Xml.XmlNode nodeOrg_Name = Doc.CreateElement("Name");
            nodeOrg_Name.InnerText = Name;

            System.Xml.XmlNode nodeOrg_OGRN = Doc.CreateElement("Code_OGRN");
            nodeOrg_OGRN.InnerText = OGRN;

            System.Xml.XmlNode nodeOrg_INN = Doc.CreateElement("INN");
            nodeOrg_INN.InnerText = INN;
            Node.AppendChild(nodeOrg_Name);
            Node.AppendChild(nodeOrg_OGRN);
            // INN is added only when it is exactly 10 characters long, so any other length omits
            // it, and a null INN would throw here.
            if (INN.Length == 10) Node.AppendChild(nodeOrg_INN);
            // Built after the codes are appended and before the contact elements, with Node as its
            // parent; the instance is kept in _fio.
            _fio = new tFIO6(Doc, Node, type: "Officer",
                                     f: f,
                                     i: i,
                                     o: o);

            System.Xml.XmlNode nodeOrgC_Telephone = Doc.CreateElement("Telephone");
            nodeOrgC_Telephone.InnerText = telephone;

            System.Xml.XmlNode nodeOrgC_Email = Doc.CreateElement("E_mail");
            nodeOrgC_Email.InnerText = email;

            System.Xml.XmlNode nodeOrgC_Address = Doc.CreateElement("Address");
            nodeOrgC_Address.InnerText = address;

            // Telephone, E_mail and Address are always appended, even when their text is empty.
            Node.AppendChild(nodeOrgC_Telephone);
            Node.AppendChild(nodeOrgC_Email);
            Node.AppendChild(nodeOrgC_Address);

            parent.AppendChild(Node);
        }

    }
}
