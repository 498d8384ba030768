/*
 * Writes the details of the person who prepared the document straight into the given parent
 * element, in a fixed order: names, SNILS, registry number, telephone, address, email, an optional
 * organization and the self-regulatory organization. Node is never set, so the result lives only
 * in parent and a caller must not read Node for it.
 */
using kiCommonType;
using System;

namespace xmlKPT
{
    public class eVellenixl_Engineer : BaseXML6
    {
        /// <summary>
        /// Реквизиты подготовившего КПТ
        /// </summary>
        public eVellenixl_Engineer(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, string FamilyName, string FirstName, string Patronymic, string SNILS, string VellenixlEngineerRegistryNumber, string Telephone, string Email, string Address, string orgname, string AddressOrganization, string SelfRegulatoryOrganization)
        {
            Doc = doc;
            System.Xml.XmlNode tFamilyName = Doc.CreateElement("FamilyName");
            tFamilyName.InnerText = FamilyName;
            System.Xml.XmlNode tFirstName = Doc.CreateElement("FirstName");
            tFirstName.InnerText = FirstName;
            System.Xml.XmlNode tPatronymic = Doc.CreateElement("Patronymic");
            tPatronymic.InnerText = Patronymic;
            System.Xml.XmlNode tSNILS = Doc.CreateElement("SNILS");
            tSNILS.InnerText = SNILS;
            System.Xml.XmlNode tVellenixlEngineerRegistryNumber = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            tVellenixlEngineerRegistryNumber.InnerText = VellenixlEngineerRegistryNumber;
            System.Xml.XmlNode tTelephone = Doc.CreateElement("Telephone");
            tTelephone.InnerText = Telephone;
            System.Xml.XmlNode tAddress = Doc.CreateElement("Address");
            tAddress.InnerText = Address;
            System.Xml.XmlNode tEmail = Doc.CreateElement("Email");
            tEmail.InnerText = Email;
            System.Xml.XmlNode tOrganization = Doc.CreateElement("Organization");
            System.Xml.XmlNode tOrgName = Doc.CreateElement("Name");
            tOrgName.InnerText = orgname;
            System.Xml.XmlNode tAddressOrganization = Doc.CreateElement("AddressOrganization");
            tAddressOrganization.InnerText = AddressOrganization;
            System.Xml.XmlNode tSelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            tSelfRegulatoryOrganization.InnerText = SelfRegulatoryOrganization;
            // The Organization element is always assembled, but it is attached below only when
            // both of its parts are filled.
            tOrganization.AppendChild(tOrgName);
            tOrganization.AppendChild(tAddressOrganization);
            parent.AppendChild(tFamilyName);
            parent.AppendChild(tFirstName);
            // Only trailing spaces are trimmed, so a patronymic of just spaces is left out. A null
            // patronymic throws here, because TrimEnd is called on it.
            if (Patronymic.TrimEnd(new char[] { ' ' }) != string.Empty) parent.AppendChild(tPatronymic);
            parent.AppendChild(tSNILS);
            parent.AppendChild(tVellenixlEngineerRegistryNumber);
            parent.AppendChild(tTelephone);
            parent.AppendChild(tAddress);
            parent.AppendChild(tEmail);
            // Both values are compared with string.Empty, so an empty name or empty address drops
            // the whole Organization element. A null value is not equal to string.Empty and
            // passes.
            if (orgname != string.Empty && AddressOrganization != string.Empty) parent.AppendChild(tOrganization);
            // SelfRegulatoryOrganization is always appended, and always last, even when its value
            // is empty.
            parent.AppendChild(tSelfRegulatoryOrganization);
        }
    }
}
