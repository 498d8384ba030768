/*
 * Appends the engineer's personal and registry details, then an AgreementCadWork element, as
 * direct children of parent. Every child element is created first and attached only afterwards, so
 * the order of the AppendChild calls, not the order of creation, fixes the element order in the
 * output. Some elements are left out when their input equals an empty string. Node is not set
 * here.
 */
using System;
using System.Xml;
using xmlMP;

namespace xmlMP9Old
{
    /// <summary>
    /// Writes the vellenixl engineer's details and the work contract straight into parent; nothing
    /// is kept on this object but Doc.
    /// </summary>
    public class eVellenixl_Engineer6 : BaseXML9
    {
        public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent,
       string f, string i, string o, string ogrnip, string snils, string reestrnumber, DateTime reestrdate,
       string telephone, string email, string address, string orgname, string orgadress, string dognum, DateTime dogdate)
        {
            Doc = doc;
            System.Xml.XmlNode nodeCER_Family = Doc.CreateElement("FamilyName");
            nodeCER_Family.InnerText = f;
            System.Xml.XmlNode nodeCER_First = Doc.CreateElement("FirstName");
            nodeCER_First.InnerText = i;
            System.Xml.XmlNode nodeCER_Patronymic = Doc.CreateElement("Patronymic");
            nodeCER_Patronymic.InnerText = o;
            System.Xml.XmlNode nodeCER_OGRNIP = Doc.CreateElement("OGRNIP");
            nodeCER_OGRNIP.InnerText = ogrnip;
            System.Xml.XmlNode nodeCER_SNILS = Doc.CreateElement("SNILS");
            nodeCER_SNILS.InnerText = snils;
            System.Xml.XmlNode nodeCER_RegNum = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            nodeCER_RegNum.InnerText = reestrnumber;
            System.Xml.XmlNode nodeCER_DateEnter = Doc.CreateElement("DateEntering");
            // Dates are written as a four-digit year, two-digit month and two-digit day joined by
            // hyphens, and the time part is dropped.
            nodeCER_DateEnter.InnerText = reestrdate.ToString("yyyy-MM-dd");
            System.Xml.XmlNode nodeCER_Telephone = Doc.CreateElement("Telephone");
            nodeCER_Telephone.InnerText = telephone;
            System.Xml.XmlNode nodeCER_Address = Doc.CreateElement("Address");
            nodeCER_Address.InnerText = address;
            System.Xml.XmlNode nodeCER_Email = Doc.CreateElement("Email");
            nodeCER_Email.InnerText = email;
            // Organization gets Name and AddressOrganization children, but is itself appended only
            // when orgname is non-empty, so orgadress is lost whenever orgname is empty.
            System.Xml.XmlNode nodeCER_Org = Doc.CreateElement("Organization");
            System.Xml.XmlNode nodeCER_Name = Doc.CreateElement("Name");
            nodeCER_Name.InnerText = orgname;
            System.Xml.XmlNode nodeCER_AddressOrg = Doc.CreateElement("AddressOrganization");
            nodeCER_AddressOrg.InnerText = orgadress;
            System.Xml.XmlNode nodeCER_SROrg = Doc.CreateElement("SelfRegulatoryOrganization");
            // The self-regulatory organization text is fixed and does not come from any argument.
            nodeCER_SROrg.InnerText = "СРО Кадастровые инженеры юга";
            nodeCER_Org.AppendChild(nodeCER_Name);
            nodeCER_Org.AppendChild(nodeCER_AddressOrg);


            // FamilyName, FirstName, SNILS, the registry number, the entry date, Telephone,
            // Address and the self-regulatory organization are appended in every case.
            parent.AppendChild(nodeCER_Family);
            parent.AppendChild(nodeCER_First);
            // The optional parts are compared against String.Empty only, so a null o, ogrnip,
            // email or orgname is not equal to it and its element is still appended.
            if (o != String.Empty) parent.AppendChild(nodeCER_Patronymic);
            if (ogrnip != String.Empty) parent.AppendChild(nodeCER_OGRNIP);
            parent.AppendChild(nodeCER_SNILS);
            parent.AppendChild(nodeCER_RegNum);
            parent.AppendChild(nodeCER_DateEnter);
            parent.AppendChild(nodeCER_Telephone);
            parent.AppendChild(nodeCER_Address);
            if (email != String.Empty) parent.AppendChild(nodeCER_Email);
            if (orgname != String.Empty) parent.AppendChild(nodeCER_Org);
            parent.AppendChild(nodeCER_SROrg);

            // The agreement block always follows the engineer fields, with a fixed Name text and
            // the given number and date.
            System.Xml.XmlNode nodeAg = Doc.CreateElement("AgreementCadWork");

            System.Xml.XmlNode nodeAg_Name = Doc.CreateElement("Name");
            nodeAg_Name.InnerText = "Договор на выполнение кадастровых работ";

            System.Xml.XmlNode nodeAg_Num = Doc.CreateElement("NumberAgreement");
            nodeAg_Num.InnerText = dognum;

            System.Xml.XmlNode nodeAg_Date = Doc.CreateElement("DateAgreement");
            nodeAg_Date.InnerText = dogdate.ToString("yyyy-MM-dd");

            nodeAg.AppendChild(nodeAg_Name);
            nodeAg.AppendChild(nodeAg_Num);
            nodeAg.AppendChild(nodeAg_Date);

            parent.AppendChild(nodeAg);
        }
    }
}
