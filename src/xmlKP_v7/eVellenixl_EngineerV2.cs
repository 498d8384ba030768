/*
 * Writes the contractor identity for the 2.0.1 format into the given information_contractor
 * element, following the 1.0.1 builder step for step with tFIOACT6V2 and eVellenixl_OrganizationV2
 * as helpers. The branch depends on ki first and org second: a parent subject whose full name
 * contains the entrepreneur phrase yields individual_entrepreneur, otherwise org false yields
 * vellenixl_engineer and org true yields legal_entity. Node ends as parent in every branch, and
 * parent receives one new child.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v7
{
    public class eVellenixl_EngineerV2 : BaseXML
    {
        /// <summary>
        /// Same three branches as eVellenixl_Engineer, but every element is in the 2.0.1 namespace
        /// and the V2 helpers are used.
        /// </summary>
        public eVellenixl_EngineerV2(XmlDocument doc, XmlNode parent, Boolean org, string f, string i, string o, itUserItem ki, string dest)
        {
            Doc = doc;
            var xCon = kiCommonType.SetupParams.GetParamsDict();

            // Because this check comes first, org has no effect for entrepreneurs; a null
            // ParentSubject or urFullName ends construction with a NullReferenceException before
            // anything is appended.
            if (ki.ParentSubject.urFullName.Contains("Индивидуальный предприниматель"))
            {
                Node = parent;

                XmlNode xn = Doc.CreateElement("iMAP1", "individual_entrepreneur", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                // Name elements go in ahead of inn, telefon and mailing_addess, which are taken
                // from ki rather than from the parent subject.
                new tFIOACT6V2(Doc, xn, f, i, o);

                XmlNode xninn = Doc.CreateElement("iMAP1", "inn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                xninn.InnerText = ki.INN;
                xn.AppendChild(xninn);

                XmlNode xnFintel = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                xnFintel.InnerText = ki.Telefon;
                xn.AppendChild(xnFintel);

                XmlNode xnFadr = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                xnFadr.InnerText = ki.Adres;
                xn.AppendChild(xnFadr);

                Node.AppendChild(xn);
            }
            else
                if (!org)
                {
                     Node = parent;

                    XmlNode xn = Doc.CreateElement("iMAP1", "vellenixl_engineer", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                    XmlNode xnC = Doc.CreateElement("iMAP1", "contact_vellenixl_engineer", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    // Only this contact sub-block uses f, i and o; the INN, phone and address
                    // inside it still come from ki.
                    new tFIOACT6V2(Doc, xnC, f, i, o);

                    XmlNode xnCinn = Doc.CreateElement("iMAP1", "inn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    xnCinn.InnerText = ki.INN;
                    xnC.AppendChild(xnCinn);

                    XmlNode xnCtel = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    xnCtel.InnerText = ki.Telefon;
                    xnC.AppendChild(xnCtel);

                    XmlNode xnCAdr = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    xnCAdr.InnerText = ki.Adres;
                    xnC.AppendChild(xnCAdr);

                    // Child order of vellenixl_engineer is contact, attest number, snils,
                    // self_regulatory_organization, then the optional employer block.
                    xn.AppendChild(xnC);

                    XmlNode xna = Doc.CreateElement("iMAP1", "vellenixl_engineer_attest_number", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    xna.InnerText = ki.Attestat;
                    xn.AppendChild(xna);

                    XmlNode xns = Doc.CreateElement("iMAP1", "vellenixl_engineer_snils", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    xns.InnerText = ki.SNILSREQ;
                    xn.AppendChild(xns);

                    XmlNode xnso = Doc.CreateElement("iMAP1", "self_regulatory_organization", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    xnso.InnerText = ki.Sro_Name;
                    xn.AppendChild(xnso);

                    // Filled from ki.ParentSubject: urShortName, urOGRN, urTelefon and the address
                    // formatted by GetAdressView.
                    XmlNode xnlist = Doc.CreateElement("iMAP1", "contact_legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                    XmlNode xnlistN = Doc.CreateElement("iMAP1", "org_name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode xnlistO = Doc.CreateElement("iMAP1", "ogrn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode xnlistT = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode xnlistM = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                    xnlistN.InnerText = ki.ParentSubject.urShortName;
                    xnlistO.InnerText = ki.ParentSubject.urOGRN;
                    xnlistT.InnerText = ki.ParentSubject.urTelefon;
                    xnlistM.InnerText = ki.ParentSubject.GetAdressView();

                    xnlist.AppendChild(xnlistN);
                    xnlist.AppendChild(xnlistO);
                    xnlist.AppendChild(xnlistT);
                    xnlist.AppendChild(xnlistM);

                    // Only org_name decides whether the block is emitted; when it is empty all
                    // four prepared fields are discarded, even if OGRN or phone are filled.
                    if (xnlistN.InnerText != String.Empty)
                        xn.AppendChild(xnlist);

                    Node.AppendChild(xn);
                }
                else
                {
                    // With org true the organization is the contractor. eVellenixl_OrganizationV2
                    // appends both the contact and the representative blocks to xn.
                    Node = parent;

                    // f, i and o are not used here; org_name gets the full name, not the short one
                    // used by the engineer branch, and the representative's name inside is read
                    // from ki.
                    XmlNode xn = Doc.CreateElement("iMAP1", "legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

                    new eVellenixl_OrganizationV2(doc, xn, ki.ParentSubject.urFullName,
                                                ki.ParentSubject.urOGRN,
                                                ki.ParentSubject.urTelefon,
                                                ki.ParentSubject.GetAdressView(), ki, dest);

                    // By this point eVellenixl_OrganizationV2 has put contact_legal_entity and
                    // authorized_representative into xn, and may have copied the attorney file
                    // into dest.
                    Node.AppendChild(xn);
                }
        }
    }
}
