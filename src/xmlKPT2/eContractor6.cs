using System;
using System.Xml;

namespace xmlKPT2
{
    /// <summary>
    /// Данные об исполнителе (если отправляется иет поля Документ)
    /// </summary>
    public class eContractor6 : BaseXML6
    {
        public eContractor6(XmlDocument doc, string f, string i, string o, string ogrnip, string snils, string reestrnumber, DateTime reestrdate, string telephone, string email,
            string address, string orgname, string orgadress, string dognum, DateTime dogdate) {
            // The Contractor node is not appended to any parent; the caller must attach Node.
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            // The engineer element is built under Node; its layout depends on
            // eVellenixl_Engineer6.
            Vellenixl_Engineer = new eVellenixl_Engineer6(Doc, Node, f, i, o, ogrnip, snils, reestrnumber, reestrdate, telephone, email, address, orgname, orgadress, dognum, dogdate);
        }
        private eVellenixl_Engineer6 Vellenixl_Engineer;
    }
}
