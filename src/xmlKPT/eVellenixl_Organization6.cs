/*
 * Builds an organization element whose tag name is given by Type, fills it with the name, OGRN, an
 * optional INN, the officer's name, telephone, email and address, and attaches it to parent at the
 * end.
 */
using kiCommonType;
using System;

namespace xmlKPT
{
    public class eVellenixl_Organization6 : BaseXML6
    {
        tFIO6 _fio;
        public eVellenixl_Organization6(System.Xml.XmlDocument doc, System.Xml.XmlNode parent,
            string Type, string Name, string OGRN, string INN, string f, string i, string o, string telephone, string email, string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);
            System.Xml.XmlNode tName = Doc.CreateElement("Name");
            tName.InnerText = Name;
            System.Xml.XmlNode tCode_OGRN = Doc.CreateElement("Code_OGRN");
            tCode_OGRN.InnerText = OGRN;
            System.Xml.XmlNode tINN = Doc.CreateElement("INN");
            tINN.InnerText = INN;
            Node.AppendChild(tName);
            Node.AppendChild(tCode_OGRN);
            // INN is written only when it has exactly ten characters; for example a 12-character
            // value is dropped silently. A null INN throws here.
            if (INN.Length == 10) Node.AppendChild(tINN);
            // The tFIO6 is built over Node after Name, OGRN and INN and before the contacts,
            // passing the "Officer" label and the three name parts; _fio keeps that instance.
            _fio = new tFIO6(Doc, Node, "Officer", f, i, o);
            System.Xml.XmlNode tTelephone = Doc.CreateElement("Telephone");
            tTelephone.InnerText = telephone;
            System.Xml.XmlNode te_mail = Doc.CreateElement("E_mail");
            te_mail.InnerText = email;
            System.Xml.XmlNode tAddress = Doc.CreateElement("Address");
            tAddress.InnerText = address;
            Node.AppendChild(tTelephone);
            Node.AppendChild(te_mail);
            Node.AppendChild(tAddress);
            // Node is attached only after it is fully filled, so parent receives the complete
            // element.
            parent.AppendChild(Node);
        }
    }
}
