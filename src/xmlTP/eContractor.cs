/*
 * Builds Contractor elements. Version 6 adds a Date attribute and hands the engineer or
 * organisation block to eVellenixl_Engineer. Version 5 hands the person fields to
 * eVellenixl_Engineer5, which writes them directly under Contractor. The Contractor element itself
 * is left for the caller to attach.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlTP
{
    public class eContractor6 : BaseXML
    {
        eVellenixl_Engineer Vellenixl_Engineer;

        /// <summary>
        /// Для сертификата версии 6.0
        /// </summary>
        public eContractor6(XmlDocument doc, bool org, string f, string i, string o, DateTime dateend, itUserItem ki)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");

            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            // The child builder appends into Node itself, so nothing else is done with the
            // returned object.
            Vellenixl_Engineer = new eVellenixl_Engineer(Doc, Node, org, f,i,o, ki);
        }
    }


    public class eContractor5 : BaseXML
    {
        eVellenixl_Engineer5 Vellenixl_Engineer;

        /// <summary>
        /// Для схемы версии 5.0
        /// </summary>
        public eContractor5(XmlDocument doc, bool org, string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress, DateTime enddate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");

            // Unlike version 6, no Date attribute is written, and the engineer fields land
            // directly under Contractor.
            Vellenixl_Engineer = new eVellenixl_Engineer5(Doc, Node, org, f, i, o, sertificat, telephone, email, address, orgname, orgadress);
        }
    }
}
