/*
 * Writes a second variant of the preparer's details straight into parent: names, NCertificate,
 * telephone, address, email and an optional organization. It carries no SNILS, registry number or
 * self-regulatory organization. The constructor also keeps the certificate and contact values in
 * private fields. Node is not set here.
 */
using kiCommonType;

namespace xmlKPT
{
    public class eVellenixl_Engineer6 : BaseXML6
    {
        string _N_Certificate;
        string _Telephone;
        string _E_mail;
        string _Address;

        /// <summary>
        /// Реквизиты подготовившего КПТ
        /// </summary>
        public eVellenixl_Engineer6(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, bool org, string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress)
        {
            Doc = doc;
            _N_Certificate = sertificat;
            _Telephone = telephone;
            _E_mail = email;
            _Address = address;
            System.Xml.XmlNode tFamilyName = Doc.CreateElement("FamilyName");
            tFamilyName.InnerText = f;
            System.Xml.XmlNode tFirstName = Doc.CreateElement("FirstName");
            tFirstName.InnerText = i;
            System.Xml.XmlNode tPatronymic = Doc.CreateElement("Patronymic");
            tPatronymic.InnerText = o;
            System.Xml.XmlNode tNCertificate = Doc.CreateElement("NCertificate");
            tNCertificate.InnerText = sertificat;
            System.Xml.XmlNode tTelephone = Doc.CreateElement("Telephone");
            tTelephone.InnerText = telephone;
            System.Xml.XmlNode tAddress = Doc.CreateElement("Address");
            tAddress.InnerText = address;
            System.Xml.XmlNode tEmail = Doc.CreateElement("Email");
            tEmail.InnerText = email;
            System.Xml.XmlNode tOrg = Doc.CreateElement("Organization");
            System.Xml.XmlNode tOrgName = Doc.CreateElement("Name");
            tOrgName.InnerText = orgname;
            System.Xml.XmlNode AddressOrganization = Doc.CreateElement("AddressOrganization");
            AddressOrganization.InnerText = orgadress;
            tOrg.AppendChild(tOrgName);
            tOrg.AppendChild(AddressOrganization);
            parent.AppendChild(tFamilyName);
            parent.AppendChild(tFirstName);
            // Only an exactly empty patronymic is omitted; unlike eVellenixl_Engineer there is no
            // trimming, so a value of spaces is written out.
            if (o!=string.Empty) parent.AppendChild(tPatronymic);
            parent.AppendChild(tNCertificate);
            parent.AppendChild(tTelephone);
            parent.AppendChild(tAddress);
            parent.AppendChild(tEmail);
            // The organization depends on its name alone. If the name is set but the address is
            // empty, Organization is still written with an empty AddressOrganization.
            if (orgname!=string.Empty) parent.AppendChild(tOrg);
        }
    }
}
