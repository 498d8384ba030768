/*
 * Builds an organization element named by the Type argument and appends it to the given parent. It
 * holds a name, registration codes, an Officer name block and contact details.
 */
namespace xmlMP
{
    using System;
    using System.Xml;

    public class eVellenixl_Organization6 : BaseXML6
    {
        private tFIO6 _fio;

        public eVellenixl_Organization6(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string INN, string f, string i, string o, string telephone, string email, string address)
        {
            base.Doc = doc;
            base.Node = base.Doc.CreateElement(Type);
            XmlNode newChild = base.Doc.CreateElement("Name");
            newChild.InnerText = Name;
            XmlNode node3 = base.Doc.CreateElement("Code_OGRN");
            node3.InnerText = OGRN;
            XmlNode node4 = base.Doc.CreateElement("INN");
            node4.InnerText = INN;
            base.Node.AppendChild(newChild);
            base.Node.AppendChild(node3);
            // The INN element is always created, but it is added only when its value has exactly
            // 10 characters; otherwise it is left out.
            if (INN.Length == 10)
            {
                base.Node.AppendChild(node4);
            }
            // tFIO6 receives this node and is built before the contact elements are appended, so
            // anything it adds comes before Telephone.
            this._fio = new tFIO6(base.Doc, base.Node, "Officer", f, i, o);
            XmlNode node9 = base.Doc.CreateElement("Telephone");
            node9.InnerText = telephone;
            XmlNode node10 = base.Doc.CreateElement("E_mail");
            node10.InnerText = email;
            XmlNode node11 = base.Doc.CreateElement("Address");
            node11.InnerText = address;
            base.Node.AppendChild(node9);
            base.Node.AppendChild(node10);
            base.Node.AppendChild(node11);
            parent.AppendChild(base.Node);
        }
    }
}
