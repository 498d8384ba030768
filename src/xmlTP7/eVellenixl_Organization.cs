/*
 * Builds an organization block under a caller-chosen element name and appends it to parent during
 * construction.
 */
using System;
using System.Xml;

namespace xmlTP7
{   
    public class eVellenixl_Organization : BaseXML
    {
        public eVellenixl_Organization(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN,
                                        string INN, string f, string i, string o, string telephone, string email, string address)
        {
            
            Doc = doc;
            Node = Doc.CreateElement(Type);
            // Children follow a fixed order: Name, Code_OGRN, Telephone, E_mail, Address,
            // Document, and each is written even when its value is empty.
            XmlNode nName = Doc.CreateElement("Name");
            nName.InnerText = Name;
            XmlNode nOGRN = Doc.CreateElement("Code_OGRN");
            nOGRN.InnerText = OGRN;
            Node.AppendChild(nName);
            Node.AppendChild(nOGRN);
            XmlNode nTelephone = Doc.CreateElement("Telephone");
            nTelephone.InnerText = telephone;
            XmlNode nEmail = Doc.CreateElement("E_mail");
            nEmail.InnerText = email;
            XmlNode nAddress = Doc.CreateElement("Address");
            nAddress.InnerText = address;
            XmlNode nDocument = Doc.CreateElement("Document");
            // Document text joins the OTI and DATEOTI setup values with the literal " от ", so it
            // depends on global settings rather than the arguments.
            nDocument.InnerText = kiCommonType.SetupParams.GetValue("OTI", true) + " от " + kiCommonType.SetupParams.GetValue("DATEOTI", true);

            Node.AppendChild(nTelephone);
            Node.AppendChild(nEmail);
            Node.AppendChild(nAddress);
            Node.AppendChild(nDocument);

            parent.AppendChild(Node);
        }
    }
}
