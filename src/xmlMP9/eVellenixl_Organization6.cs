using System;
using System.Xml;
using kiCommonType;

namespace xmlMP9
{
    /// <summary>
    /// Информация о правообладателе
    /// </summary>
    public class eVellenixl_Organization6 : BaseXML9
    {
        private tFIO6 _fio;

        /// <summary>
        /// Информация о правообладателе
        /// </summary>
        /// <param name="doc">XML документ</param>
        /// <param name="parent">Родитель объекта</param>
        /// <param name="Type">тип объекта</param>
        /// <param name="Name">Наименование организации правообладателя</param>
        /// <param name="OGRN">ОГРН организации правообладателя</param>
        /// <param name="INN">ИНН организации правообладателя</param>
        /// <param name="f">Фамилия представителя организации правообладателя</param>
        /// <param name="i">Имя представителя организации правообладателя</param>
        /// <param name="o">Отчество представителя организации правообладателя</param>
        /// <param name="telephone">Телефон организации правообладателя</param>
        /// <param name="email">email организации правообладателя</param>
        /// <param name="address">Адрес организации правообладателя</param>
        public eVellenixl_Organization6(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string INN, string f, string i, string o, string telephone, string email, string address)
        {
            Doc = doc;
            // The root element name comes from Type, so one class serves several holder element
            // names.
            Node = Doc.CreateElement(Type);
            //Name
            XmlNode nName = Doc.CreateElement("Name");
            nName.InnerText = Name;
            XmlNode nOGRN = Doc.CreateElement("Code_OGRN");
            nOGRN.InnerText = OGRN;
            XmlNode nINN = Doc.CreateElement("INN");
            nINN.InnerText = INN;
            Node.AppendChild(nName);
            Node.AppendChild(nOGRN);
            // INN is written only when it has exactly 10 characters; any other length drops the
            // element. Name and Code_OGRN are always written.
            if (INN.Length == 10)
                Node.AppendChild(nINN);
            // tFIO6 receives Node, so Officer sits after Name, Code_OGRN and INN and before
            // Telephone, E_mail and Address.
            _fio = new tFIO6(Doc, Node, "Officer", f, i, o);
            XmlNode nphone = Doc.CreateElement("Telephone");
            nphone.InnerText = telephone;
            XmlNode nemail = Doc.CreateElement("E_mail");
            nemail.InnerText = email;
            XmlNode nAdress = Doc.CreateElement("Address");
            nAdress.InnerText = address;
            // Telephone, E_mail and Address are always appended, even when their values are empty.
            Node.AppendChild(nphone);
            Node.AppendChild(nemail);
            Node.AppendChild(nAdress);
            parent.AppendChild(Node);
        }

    }
}
