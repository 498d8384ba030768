/*
 * Builds fragments of an XML document inside a caller-supplied XmlDocument, one class per
 * fragment, with each constructor doing all the work. Name, engineer and organization details are
 * appended straight into a given parent. Coordinate-system and client elements are instead left in
 * the inherited Node for the caller to attach. The engineer builder either writes its elements
 * itself or, for an organization, hands off to the organization builder, filling it from the user
 * item and the setup parameter dictionary. Every class sets Doc first, because each CreateElement
 * call goes through it.
 */
namespace xmlAct3
{
using kiCommonType;
using System.Xml;
using System;
using System.Collections.Generic;

/// <summary>
/// Appends family name, first name and optional patronymic elements directly to parent, with no
/// wrapper, so they sit among whatever siblings the caller writes around them.
/// </summary>
public class tFIOACT : BaseXMLACT
{
    private string _Surname;
    private string _First;
    private string _Patronymic;
    public tFIOACT(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
    {
        Doc = doc;
        _Surname = Surname;
        _First = First;
        _Patronymic = Patronymic;

        XmlNode fam = Doc.CreateElement("Alsim3", "FamilyName", "urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0");
        fam.InnerText = Surname;
        XmlNode nam = Doc.CreateElement("Alsim3", "FirstName", "urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0");
        nam.InnerText = First;
        XmlNode otc = Doc.CreateElement("Alsim3", "Patronymic", "urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0");
        otc.InnerText = Patronymic;
        parent.AppendChild(fam);
        parent.AppendChild(nam);
        // The patronymic element is always created but only attached when it has non-whitespace
        // characters; "  " trims to empty and is dropped, while family and first names are
        // appended even when empty.
        if (Patronymic.Trim() != String.Empty) parent.AppendChild(otc);
    }
}

/// <summary>
/// Writes engineer data into parent in a fixed element order, or, when org is true, delegates to
/// the organization builder; that branch ignores f, i, o and the other individual fields.
/// </summary>
public class eVellenixl_EngineerACT: BaseXMLACT
{
  private tFIOACT _fio;
  
  public eVellenixl_EngineerACT(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, itUserItem ki, string ogrnip, string snils, string reestrnumber, DateTime reestrdate, string telephone, string email, string address,string orgname, string orgadress, string dognum, DateTime dogdate)
  {
    Doc = doc;
    // Loaded for both branches, but only the organization branch reads OrgINN and OrgEmail; a
    // missing key there makes the dictionary indexer throw KeyNotFoundException.
    Dictionary<string, string> SP = kiCommonType.SetupParams.GetParamsDict();
    if (!org)
    {
      // Node is the caller's parent itself, so every engineer element becomes a direct sibling of
      // the name elements written next.
      Node = parent;
      _fio = new tFIOACT(Doc, Node, f, i, o);
      XmlNode ogrnip_ = Doc.CreateElement("CadEng8", "OGRNIP", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      ogrnip_.InnerText = ogrnip;
      XmlNode snils_ = Doc.CreateElement("CadEng8", "SNILS", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      snils_.InnerText = snils;
      XmlNode greestr_numer = Doc.CreateElement("CadEng8", "VellenixlEngineerRegistryNumber", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      greestr_numer.InnerText = reestrnumber;
      XmlNode reestreg_date = Doc.CreateElement("CadEng8", "DateEntering", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      // The custom format gives a four-digit year, then a two-digit month and day, each padded
      // with leading zeros.
      reestreg_date.InnerText = reestrdate.ToString("yyyy-MM-dd");
      XmlNode phone = Doc.CreateElement("CadEng8", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      phone.InnerText = telephone;
      XmlNode AdressType = Doc.CreateElement("CadEng8", "Address", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      AdressType.InnerText = address;
      XmlNode mail = Doc.CreateElement("CadEng8", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      mail.InnerText = email;
      XmlNode organ = Doc.CreateElement("CadEng8", "Organization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      XmlNode name_org = Doc.CreateElement("CadEng8", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      name_org.InnerText = orgname;
      XmlNode adress_org = Doc.CreateElement("CadEng8", "AddressOrganization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      adress_org.InnerText = orgadress;
      XmlNode naim_blank = Doc.CreateElement("CadEng8", "SelfRegulatoryOrganization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      // This element gets fixed text rather than an argument.
      naim_blank.InnerText = "Ассоциация Образец";
      organ.AppendChild(name_org);
      organ.AppendChild(adress_org);
      // Optional elements are skipped only on an exact match with String.Empty, so whitespace-only
      // OGRNIP, email or organization name is still written; the Organization wrapper is left out
      // whenever the name is empty, even if an address was given.
      if (ogrnip != String.Empty) Node.AppendChild(ogrnip_);
      Node.AppendChild(snils_);
      Node.AppendChild(greestr_numer);
      Node.AppendChild(reestreg_date);
      Node.AppendChild(phone);
      Node.AppendChild(AdressType);
      if (email != String.Empty) Node.AppendChild(mail);
      if (orgname != String.Empty) Node.AppendChild(organ);
      Node.AppendChild(naim_blank);
      // The agreement block goes last, with a fixed title plus the caller's number and date.
      XmlNode agree= Doc.CreateElement("CadEng8", "AgreementCadWork", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      XmlNode agree_name = Doc.CreateElement("CadEng8", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      agree_name.InnerText = "Договор на выполнение кадастровых работ";
      XmlNode agree_num = Doc.CreateElement("CadEng8", "NumberAgreement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      agree_num.InnerText = dognum;
      XmlNode agree_date = Doc.CreateElement("CadEng8", "DateAgreement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1");
      agree_date.InnerText = dogdate.ToString("yyyy-MM-dd");
      agree.AppendChild(agree_name);
      agree.AppendChild(agree_num);
      agree.AppendChild(agree_date);
      Node.AppendChild(agree);
    }
    else
    {
      // Builds a Vellenixl_Organization element under parent from the user item's parent subject
      // and setup values; the three empty strings fill the person-name parameters, which the
      // organization constructor never reads.
      eVellenixl_OrganizationACT org_ = new eVellenixl_OrganizationACT(doc, parent, "Vellenixl_Organization", ki.ParentSubject.urFullName, 
        ki.ParentSubject.urOGRN,
        SP["OrgINN"], "", "", "", ki.ParentSubject.urTelefon, SP["OrgEmail"], ki.ParentSubject.GetAdressView());
    }
  }
}

/// <summary>
/// Fills a new element named by Type, with no namespace, and appends it to parent only after all
/// its children are added.
/// </summary>
public class eVellenixl_OrganizationACT : BaseXMLACT
{
  public eVellenixl_OrganizationACT(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string INN, string f, string i, string o, 
    string telephone, string email, string address)
  {
    Doc = doc;
    Node = Doc.CreateElement(Type);
    XmlNode name = Doc.CreateElement("Name");
    name.InnerText = Name;
    XmlNode ogrn = Doc.CreateElement("Code_OGRN");
    ogrn.InnerText = OGRN;
    Node.AppendChild(name);
    Node.AppendChild(ogrn);
    XmlNode phone = Doc.CreateElement("Telephone");
    phone.InnerText = telephone;
    XmlNode mail = Doc.CreateElement("E_mail");
    mail.InnerText = email;
    XmlNode adress = Doc.CreateElement("Address");
    adress.InnerText = address;
    XmlNode document = Doc.CreateElement("Document");
    // Joins two setup values with " от " between them, so values A and B give "A от B".
    document.InnerText = SetupParams.GetValue("OTI", true) + " от " + SetupParams.GetValue("DATEOTI", true);
    Node.AppendChild(phone);
    Node.AppendChild(mail);
    Node.AppendChild(adress);
    Node.AppendChild(document);
    parent.AppendChild(Node);
  }
}

/// <summary>
/// Builds Coord_Systems holding a single Coord_System whose Cs_Id is the GUID prefixed with Id, so
/// abc gives Idabc.
/// </summary>
public class eCoord_SystemsACT : BaseXMLACT
{
  public eCoord_SystemsACT(XmlDocument doc, string GUID_coord_sys, string name, string desc)
  {
    Doc = doc;
    Node = Doc.CreateElement("Coord_Systems");
    XmlNode elm_ = Doc.CreateElement("Coord_System");
    AddAttribute(Doc, elm_, "Cs_Id", "Id" + GUID_coord_sys, false);
    AddAttribute(Doc, elm_, "Name", name, false);
    Node.AppendChild(elm_);
  }
}

/// <summary>
/// Builds a Client element either from a subject looked up by id or from a name and kind flags.
/// </summary>
public class eClient5 : BaseXMLACT
{
  public eClient5(XmlDocument doc, long idclient)
  {
    Doc = doc;
    Node = Doc.CreateElement("Client");
    Node.AppendChild(norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnilsAct3(Doc, idclient, true));
  }
  public eClient5(XmlDocument doc, string name, bool orgif, string country)
  {
    Doc = doc;
    Node = Doc.CreateElement("Client");
    // Country wins: any non-empty country gives ForeignOrganization even when orgif is true;
    // otherwise orgif picks Governance over Organization.
    string subc = "Organization";
    if (orgif) subc = "Governance";
    if (country != String.Empty) subc = "ForeignOrganization";
    XmlNode org = Doc.CreateElement(subc);
    XmlNode orgname = Doc.CreateElement("Name");
    orgname.InnerText = name;
    org.AppendChild(orgname);
    // Country is added only in the foreign case, after Name.
    if (country != String.Empty)
    {
      XmlNode _country = Doc.CreateElement("Country");
      _country.InnerText = country;
      org.AppendChild(_country);
    }
    Node.AppendChild(org);
  }
}
}
