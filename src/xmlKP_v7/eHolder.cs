/*
 * Builds one holder element in the h2 namespace from an itSubjectItem and appends it to the given
 * parent node. The shape depends on subj.nTypeSubject: 1 produces individual, 2 produces
 * legal_entity and 4 produces public_formation. Any other value appends nothing. All the work
 * happens in the constructor, which creates every node through the supplied XmlDocument and
 * attaches the finished subtree to parent as the last step of each branch. Optional fields are
 * created in every case but attached only when their source text is non-empty, so the output
 * leaves them out rather than writing them empty.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Ionic.Zip;
using alvaVel;
using kiCommonType;
using ellaLix;

namespace xmlKP_v7
{
    /// <summary>
    /// Declares no members of its own. Its only output is the subtree the constructor appends to
    /// parent, and the only inherited state it touches is Doc.
    /// </summary>
    public class eHolder : BaseXML
    {
        /// <summary>
        /// The three if blocks test distinct values of nTypeSubject, so at most one branch runs per
        /// call. Nodes are created by doc and appended to parent, and XmlNode.AppendChild rejects a
        /// node from a different document, so parent must belong to doc.
        /// </summary>
        public eHolder(XmlDocument doc, XmlNode parent, kiCommonType.itSubjectItem subj)
        {
            // Физическое лицо
            if (subj.nTypeSubject == 1)
            {
                // Doc is assigned inside each branch rather than once before them, so when
                // nTypeSubject matches no branch, Doc keeps whatever value it had before the call.
                Doc = doc;

                XmlNode individualNode = Doc.CreateElement("h2", "individual", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                
                    XmlNode typeNode = Doc.CreateElement("h2", "individual_type", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // individual_type is always the same fixed code and is not read from subj.
                    typeNode.InnerText = "007003001000";
                individualNode.AppendChild(typeNode);

                    XmlNode lastNameNode = Doc.CreateElement("h2", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // surname, like name, birth_date and birth_place, is appended unconditionally,
                    // so an empty source value yields an empty element rather than a missing one.
                    lastNameNode.InnerText = subj.fizLastName;
                individualNode.AppendChild(lastNameNode);

                    XmlNode firstNameNode = Doc.CreateElement("h2", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    firstNameNode.InnerText = subj.fizFirstName;
                individualNode.AppendChild(firstNameNode);

                    XmlNode patronymicNode = Doc.CreateElement("h2", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    patronymicNode.InnerText = subj.fizPatronymic;
                // Unlike surname and name, patronymic is left out entirely when its text is empty.
                if (!String.IsNullOrEmpty(patronymicNode.InnerText))
                    individualNode.AppendChild(patronymicNode);

                    XmlNode datebirthdayNode = Doc.CreateElement("h2", "birth_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // The custom format writes a four-digit year and zero-padded two-digit month
                    // and day, joined by hyphens, so a single-digit month or day gets a leading
                    // zero.
                    datebirthdayNode.InnerText = subj.fizBirdDate.ToString("yyyy-MM-dd");
                individualNode.AppendChild(datebirthdayNode);

                    XmlNode placebirthdayNode = Doc.CreateElement("h2", "birth_place", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    placebirthdayNode.InnerText = subj.fizBirdPlace;
                individualNode.AppendChild(placebirthdayNode);

                    XmlNode snilsNode = Doc.CreateElement("h2", "snils", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    snilsNode.InnerText = subj.fizSNILS;
                // snils is optional in the same way as patronymic: it is created, but attached
                // only when non-empty.
                if (!String.IsNullOrEmpty(snilsNode.InnerText))
                    individualNode.AppendChild(snilsNode);

                    // Citizenship is not taken from subj. Every individual gets the same nested
                    // citizenship/person_citizenship_country element, holding a fixed code child
                    // followed by a fixed value child.
                    XmlNode citizenshipNode = Doc.CreateElement("h2", "citizenship", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    XmlNode personNode = Doc.CreateElement("h2","person_citizenship_country", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        XmlNode personCodeNode = Doc.CreateElement("h2","code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        personCodeNode.InnerText = "848000000643";
                    personNode.AppendChild(personCodeNode);
                        XmlNode personNameNode = Doc.CreateElement("h2","value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        personNameNode.InnerText = "РОССИЯ";
                    personNode.AppendChild(personNameNode);
                citizenshipNode.AppendChild(personNode);
                individualNode.AppendChild(citizenshipNode);

                // identity_doc is handed empty to the eIdentityDoc constructor together with Doc
                // and subj. The created object is discarded, and the node is appended to
                // individual afterwards whatever it then holds.
                XmlNode identityDocNode = Doc.CreateElement("h2", "identity_doc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                new eIdentityDoc(Doc, identityDocNode, subj);
                individualNode.AppendChild(identityDocNode);

                // contacts is appended to individual even when neither email nor mailing address
                // is present, which leaves an empty contacts element.
                XmlNode contactNode = Doc.CreateElement("h2", "contacts", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                
                    XmlNode emailContactNode = Doc.CreateElement("h2", "email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    emailContactNode.InnerText = subj.fizEmail;
                if (!String.IsNullOrEmpty(subj.fizEmail))
                    contactNode.AppendChild(emailContactNode);

                    XmlNode mailContactNode = Doc.CreateElement("h2", "mailing_addess", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // The mailing address text is read from subj.descTitulFizAdres.
                    mailContactNode.InnerText = subj.descTitulFizAdres;
                if (!String.IsNullOrEmpty(subj.descTitulFizAdres))
                    contactNode.AppendChild(mailContactNode);

                individualNode.AppendChild(contactNode);

                // Attaching to parent only after the whole subtree is built means an exception in
                // any earlier step, including inside eIdentityDoc, leaves parent unchanged.
                parent.AppendChild(individualNode);
            }

            // Юридическое лицо
            if (subj.nTypeSubject == 2)
            {
                Doc = doc;

                XmlNode legalNode = Doc.CreateElement("h2", "legal_entity", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");

                // type carries urTypeOrg verbatim and is written in every case. The same string
                // then decides which child entity_govement receives below.
                XmlNode typeLegalNode = Doc.CreateElement("h2", "type", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                typeLegalNode.InnerText = subj.urTypeOrg;
                legalNode.AppendChild(typeLegalNode);

                // entity_govement gets a resident child when urTypeOrg is 007002001000 and a
                // govement_entity child when it is 007002004000. With any other code, 007002002000
                // included, it is still appended to legal_entity, but with no children.
                XmlNode entityLegalNode = Doc.CreateElement("h2", "entity_govement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // Частная организация
                    if (subj.urTypeOrg == "007002001000")
                    {
                        XmlNode residentLegalNode = Doc.CreateElement("h2", "resident", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        
                        // full_name is always written. inn and ogrn are left out when the matching
                        // subj field is empty.
                        XmlNode fullnameResLegalNode = Doc.CreateElement("h2", "full_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        fullnameResLegalNode.InnerText = subj.urFullName;
                        residentLegalNode.AppendChild(fullnameResLegalNode);
                        
                        XmlNode codeResLegalNode = Doc.CreateElement("h2", "inn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        codeResLegalNode.InnerText = subj.urINN;
                        if (!String.IsNullOrEmpty(subj.urINN))
                            residentLegalNode.AppendChild(codeResLegalNode);

                        XmlNode ogrnResLegalNode = Doc.CreateElement("h2", "ogrn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        ogrnResLegalNode.InnerText = subj.urOGRN;
                        if (!String.IsNullOrEmpty(subj.urOGRN))
                            residentLegalNode.AppendChild(ogrnResLegalNode);

                        entityLegalNode.AppendChild(residentLegalNode);
                    }


                    // Общественно-государственные объединения
                    if (subj.urTypeOrg == "007002002000")
                    {
                    }


                    // Таможенный орган, налоговый орган, …, федеральный орган исполнительной власти, …
                    // Исполнительый орган государственной власти субъекта РФ
                    // Муниципальный орган
                    // Орган местного самоуправления
                    // Орган государственной власти России
                    if (subj.urTypeOrg == "007002004000")
                    {
                        // govement_entity holds the same three fields with the same rules as
                        // resident; only the wrapper element name differs.
                        XmlNode goverNode = Doc.CreateElement("h2", "govement_entity", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        
                        XmlNode fullnameGovLegalNode = Doc.CreateElement("h2", "full_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        fullnameGovLegalNode.InnerText = subj.urFullName;
                        goverNode.AppendChild(fullnameGovLegalNode);
                        
                        XmlNode codeGovLegalNode = Doc.CreateElement("h2", "inn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        codeGovLegalNode.InnerText = subj.urINN;
                        if (!String.IsNullOrEmpty(subj.urINN))
                            goverNode.AppendChild(codeGovLegalNode);

                        XmlNode ogrnGovLegalNode = Doc.CreateElement("h2", "ogrn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        ogrnGovLegalNode.InnerText = subj.urOGRN;
                        if (!String.IsNullOrEmpty(subj.urOGRN))
                            goverNode.AppendChild(ogrnGovLegalNode);

                        entityLegalNode.AppendChild(goverNode);
                    }

                legalNode.AppendChild(entityLegalNode);

                // Legal-entity contacts follow the individual pattern. email comes from urEmail,
                // the mailing address text comes from descTitulFizAdres, and the contacts wrapper
                // is appended even when it ends up empty.
                XmlNode contactLegalNode = Doc.CreateElement("h2", "contacts", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                
                XmlNode emailLegalNode = Doc.CreateElement("h2", "email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                emailLegalNode.InnerText = subj.urEmail;
                if (!String.IsNullOrEmpty(subj.urEmail))
                    contactLegalNode.AppendChild(emailLegalNode);

                XmlNode mailLegalNode = Doc.CreateElement("h2", "mailing_addess", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                mailLegalNode.InnerText = subj.descTitulFizAdres;
                if (!String.IsNullOrEmpty(subj.descTitulFizAdres))
                    contactLegalNode.AppendChild(mailLegalNode);

                legalNode.AppendChild(contactLegalNode);

                parent.AppendChild(legalNode);
            }

            // Публично-правовое образование
            if (subj.nTypeSubject == 4)
            {
                Doc = doc;

                // public_formation gets at most one child, because the urTypeOrg tests compare
                // against distinct strings. An unlisted code leaves it empty, but it is still
                // appended to parent.
                XmlNode legalNode = Doc.CreateElement("h2", "public_formation", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                
                    // 007001001001 Российская Федерация
                    if (subj.urTypeOrg == "007001001001")
                    {
                        XmlNode pplRusLegalNode = Doc.CreateElement("h2", "russia", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        // The russia element gets fixed text, not a value from subj.
                        pplRusLegalNode.InnerText = "Российская Федерация";
                        legalNode.AppendChild(pplRusLegalNode);
                    }

                    // 007001001002 Субъект Российской Федерации
                    if (subj.urTypeOrg == "007001001002")
                    {
                        XmlNode pplsubRusLegalNode = Doc.CreateElement("h2", "subject_of_rf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        // subject_of_rf is filled from urShortName, while municipality,
                        // foreign_public and union_state take urFullName.
                        pplsubRusLegalNode.InnerText = subj.urShortName;
                        legalNode.AppendChild(pplsubRusLegalNode);
                    }

                    // 007001001003 -> Муниципальное образование в составе субъекта Российской Федерации
                    if (subj.urTypeOrg == "007001001003")
                    {
                        XmlNode pplmunRusLegalNode = Doc.CreateElement("h2", "municipality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        pplmunRusLegalNode.InnerText = subj.urFullName;
                        legalNode.AppendChild(pplmunRusLegalNode);
                    }

                    // 007001002000 Иностранное публично-правовое образование
                    if (subj.urTypeOrg == "007001002000")
                    {
                        XmlNode pplmunRusLegalNode = Doc.CreateElement("h2", "foreign_public", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        pplmunRusLegalNode.InnerText = subj.urFullName;
                        legalNode.AppendChild(pplmunRusLegalNode);
                    }

                    // 007001003000 Союзное государство
                    if (subj.urTypeOrg == "007001003000")
                    {
                        XmlNode pplfirmRusLegalNode = Doc.CreateElement("h2", "union_state", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                        pplfirmRusLegalNode.InnerText = subj.urFullName;
                        legalNode.AppendChild(pplfirmRusLegalNode);
                    }
                // As in the other branches, the subtree joins parent only after its child has been
                // chosen.
                parent.AppendChild(legalNode);
            }
        }
    }
}
