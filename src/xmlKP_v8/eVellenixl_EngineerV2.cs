/*
 * Fills a parent given by the caller with one of three 2.0.1 contractor shapes, taking personal
 * fields from ki and organisation fields from ki.ParentSubject. The sole-trader name test wins
 * over the org flag, so for such a subject org has no effect. Node is reassigned to parent in
 * every branch, so it never refers to the created entrepreneur, engineer or legal_entity element.
 * Names go through tFIOACT6V2 and the organisation branch through eVellenixl_OrganizationV2; both
 * fill the elements handed to them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
namespace xmlKP_v8
{
    /// <summary>
    /// Same as eVellenixl_Engineer but with the 2.0.1 map-plan namespace and the V2 builders for
    /// name and organisation.
    /// </summary>
    public class eVellenixl_EngineerV2 : BaseXML
    {
        public eVellenixl_EngineerV2(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, itUserItem ki, string dest)
        {
            Doc = doc;
            Dictionary<string, string> par = SetupParams.GetParamsDict();
            // The match can fall anywhere in the full name and is ordinal and case-sensitive, so
            // the phrase may be preceded or followed by the trader's own name.
            if (ki.ParentSubject.urFullName.Contains("Индивидуальный предприниматель"))
            {
                Node = parent;
                // Children of individual_entrepreneur end up as fio, inn, telefon, mailing_addess,
                // because tFIOACT6V2 appends fio while it is constructed, before the lines below
                // run.
                XmlNode individual_entrepreneur = Doc.CreateElement("iMAP1", "individual_entrepreneur", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                tFIOACT6V2 fio = new tFIOACT6V2(Doc, individual_entrepreneur, f, i, o);

                // The INN, phone and address here are the user's own, not the parent subject's.
                XmlNode inn = Doc.CreateElement("iMAP1", "inn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                inn.InnerText = ki.INN;
                individual_entrepreneur.AppendChild(inn);

                XmlNode telefon = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                telefon.InnerText = ki.Telefon;
                individual_entrepreneur.AppendChild(telefon);

                XmlNode mailing_addess = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                mailing_addess.InnerText = ki.Adres;
                individual_entrepreneur.AppendChild(mailing_addess);
                Node.AppendChild(individual_entrepreneur);
            }
            else
                if (!org)
                {
                    Node = parent;
                    // For an engineer who is a natural person, the contact data and credentials
                    // (attestation number, SNILS, self-regulatory organisation) come from ki,
                    // while the optional employer block comes from ParentSubject.
                    XmlNode vellenixl_engineer = Doc.CreateElement("iMAP1", "vellenixl_engineer",
                                                            "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                    
                    XmlNode contact = Doc.CreateElement("iMAP1", "contact_vellenixl_engineer",
                                                            "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    tFIOACT6V2 fio = new tFIOACT6V2(Doc, contact, f, i, o);
                    
                    XmlNode inn = Doc.CreateElement("iMAP1", "inn",
                                                            "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    inn.InnerText = ki.INN;
                    contact.AppendChild(inn);
                    
                    XmlNode telefon = Doc.CreateElement("iMAP1", "telefon",
                                                            "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    telefon.InnerText = ki.Telefon;
                    contact.AppendChild(telefon);
                    
                    XmlNode mailing_addess = Doc.CreateElement("iMAP1", "mailing_addess",
                                                            "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    mailing_addess.InnerText = ki.Adres;
                    contact.AppendChild(mailing_addess);
                    // contact_vellenixl_engineer is complete at this point and goes in as the
                    // first child, ahead of the credential elements.
                    vellenixl_engineer.AppendChild(contact);

                    XmlNode vellenixl_engineer_attest_number = Doc.CreateElement("iMAP1", "vellenixl_engineer_attest_number", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    vellenixl_engineer_attest_number.InnerText = ki.Attestat;
                    vellenixl_engineer.AppendChild(vellenixl_engineer_attest_number);

                    XmlNode vellenixl_engineer_snils = Doc.CreateElement("iMAP1", "vellenixl_engineer_snils", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    // SNILSREQ is written as given; no formatting is applied here.
                    vellenixl_engineer_snils.InnerText = ki.SNILSREQ;
                    vellenixl_engineer.AppendChild(vellenixl_engineer_snils);

                    XmlNode self_regulatory_organization = Doc.CreateElement("iMAP1", "self_regulatory_organization", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    self_regulatory_organization.InnerText = ki.Sro_Name;
                    vellenixl_engineer.AppendChild(self_regulatory_organization);

                    // The employer block is built from urShortName, urOGRN, urTelefon and the
                    // formatted address view; the legal-entity branch uses urFullName instead.
                    XmlNode contact_legal_entity = Doc.CreateElement("iMAP1", "contact_legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode name = Doc.CreateElement("iMAP1", "org_name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    name.InnerText = ki.ParentSubject.urShortName;

                    XmlNode ogrn = Doc.CreateElement("iMAP1", "ogrn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    ogrn.InnerText = ki.ParentSubject.urOGRN;
                    XmlNode telephone = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    telephone.InnerText = ki.ParentSubject.urTelefon;
                    XmlNode address = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    address.InnerText = ki.ParentSubject.GetAdressView();

                    contact_legal_entity.AppendChild(name);
                    contact_legal_entity.AppendChild(ogrn);
                    contact_legal_entity.AppendChild(telephone);
                    contact_legal_entity.AppendChild(address);
                    // Only the short name decides: a subject with an OGRN and a phone but no short
                    // name still produces no contact_legal_entity.
                    if (name.InnerText != string.Empty)
                        vellenixl_engineer.AppendChild(contact_legal_entity);

                    // Since Node equals parent, the engineer element is appended as the last child
                    // of parent.
                    Node.AppendChild(vellenixl_engineer);
                }
                else
                {
                    Node = parent;
                    // eVellenixl_OrganizationV2 receives the full name, OGRN, phone and address
                    // view of ParentSubject, plus ki and dest, and fills legalEntity; legalEntity
                    // is attached afterwards.
                    XmlNode legalEntity = Doc.CreateElement("iMAP1", "legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    eVellenixl_OrganizationV2 vellenixl_Organization = new eVellenixl_OrganizationV2(doc, legalEntity,ki.ParentSubject.urFullName,ki.ParentSubject.urOGRN,
                        ki.ParentSubject.urTelefon,ki.ParentSubject.GetAdressView(),ki,dest);
                    Node.AppendChild(legalEntity);
                }
        }
    }
}
