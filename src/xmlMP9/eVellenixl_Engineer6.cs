/*
 * Writes a cadastral engineer's details as a flat run of child elements straight into a
 * caller-supplied parent node. Every element is created first and appended later, so the output
 * order follows the AppendChild calls, not the creation order. Patronymic, OGRNIP, Email and the
 * Organization block are dropped when their input is an empty string. A self-regulatory
 * organization element with fixed text and an AgreementCadWork block are always added at the end.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlMP9
{
    /// <summary>
    /// Информация о кадастровом инженере (резервный план)
    /// </summary>
    public class eVellenixl_Engineer6 : BaseXML9
    {
        /// <summary>
        /// Информация о кадастровом инженере (резервный план)
        /// </summary>
        /// <param name="doc">XML документ</param>
        /// <param name="parent">Родитель объекта</param>
        /// <param name="f">Фамилия</param>
        /// <param name="i">Имя</param>
        /// <param name="o">Отчество</param>
        /// <param name="ogrnip">ОГРНИП</param>
        /// <param name="snils">СНИЛС</param>
        /// <param name="reestrnumber">Номер в реестре кадастровых инженеров</param>
        /// <param name="reestrdate">Дата включения в реестр кадастровых инженеров</param>
        /// <param name="telephone">Телефон</param>
        /// <param name="email">email</param>
        /// <param name="address">Почтовый адрес</param>
        /// <param name="orgname">Наименование организации</param>
        /// <param name="orgadress">Адрес организации</param>
        /// <param name="dognum">Номер договора кадастрового инжнера</param>
        /// <param name="dogdate">Дата договора кадастрового инжнера</param>
        public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent, string f, string i, string o, string ogrnip, string snils, string reestrnumber, DateTime reestrdate, string telephone, string email, string address, string orgname, string orgadress, string dognum, DateTime dogdate)
        {
            // Node is never set, so callers must read the result from parent rather than from this
            // object.
            Doc = doc;
            XmlNode nf = Doc.CreateElement("FamilyName");
            nf.InnerText = f;
            XmlNode ni = Doc.CreateElement("FirstName");
            ni.InnerText = i;
            XmlNode no = Doc.CreateElement("Patronymic");
            no.InnerText = o;
            XmlNode nogrnip = Doc.CreateElement("OGRNIP");
            nogrnip.InnerText = ogrnip;
            XmlNode nsnils = Doc.CreateElement("SNILS");
            nsnils.InnerText = snils;
            XmlNode ncdreestrnumber = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            ncdreestrnumber.InnerText = reestrnumber;
            XmlNode ncdderestrdate = Doc.CreateElement("DateEntering");
            // Formatted as year-month-day; the time part of the DateTime is dropped.
            ncdderestrdate.InnerText = reestrdate.ToString("yyyy-MM-dd");
            XmlNode nphone = Doc.CreateElement("Telephone");
            nphone.InnerText = telephone;
            XmlNode nadress = Doc.CreateElement("Address");
            nadress.InnerText = address;
            XmlNode ncdemail = Doc.CreateElement("Email");
            ncdemail.InnerText = email;
            // The Organization wrapper holds only the name and address; the self-regulatory
            // organization element is created alongside it but appended to parent, not inside it.
            XmlNode Organization = Doc.CreateElement("Organization");
            XmlNode nOrganizationName = Doc.CreateElement("Name");
            nOrganizationName.InnerText = orgname;
            XmlNode nOrganizationAdress = Doc.CreateElement("AddressOrganization");
            nOrganizationAdress.InnerText = orgadress;
            XmlNode nSelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            // Fixed text, written whatever the inputs are.
            nSelfRegulatoryOrganization.InnerText = "СРО Кадастровые инженеры юга";
            Organization.AppendChild(nOrganizationName);
            Organization.AppendChild(nOrganizationAdress);

            // Order of appends below sets the element order: names, OGRNIP, SNILS, registry data,
            // contact data, organization, then agreement.
            parent.AppendChild(nf);
            parent.AppendChild(ni);
            // Only an exact empty string drops the element; any other value, including whitespace,
            // keeps it.
            if (o != string.Empty) 
                parent.AppendChild(no);
            if (ogrnip != string.Empty) 
                parent.AppendChild(nogrnip);
            parent.AppendChild(nsnils);
            parent.AppendChild(ncdreestrnumber);
            parent.AppendChild(ncdderestrdate);
            parent.AppendChild(nphone);
            parent.AppendChild(nadress);
            if (email != string.Empty) 
                parent.AppendChild(ncdemail);
            // The whole Organization block is skipped when orgname is empty, even if an
            // organization address was given.
            if (orgname != string.Empty)
            parent.AppendChild(Organization);
            // Appended unconditionally, so it appears even when the Organization block is omitted.
            parent.AppendChild(nSelfRegulatoryOrganization);
            // Always added last; its Name is fixed, and only the number and date come from the
            // arguments.
            XmlNode AgreementCadWork = Doc.CreateElement("AgreementCadWork");
            XmlNode nagreementcadworkname = Doc.CreateElement("Name");
            nagreementcadworkname.InnerText = "Договор на выполнение кадастровых работ";
            XmlNode nagreementcadworkstringnum = Doc.CreateElement("NumberAgreement");
            nagreementcadworkstringnum.InnerText = dognum;
            XmlNode nagreementcadworkdate = Doc.CreateElement("DateAgreement");
            // Same year-month-day format as the registry date.
            nagreementcadworkdate.InnerText = dogdate.ToString("yyyy-MM-dd");
            AgreementCadWork.AppendChild(nagreementcadworkname);
            AgreementCadWork.AppendChild(nagreementcadworkstringnum);
            AgreementCadWork.AppendChild(nagreementcadworkdate);
            parent.AppendChild(AgreementCadWork);
            
        }


    }
}
