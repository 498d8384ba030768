/*
 * Builds the XML fragments for a public easement entry. ePublicEasement chooses one of two
 * layouts: a new establishment when the object has no kpNumber, or a change keyed by that number
 * otherwise. Both layouts fill the object section from ALLObjectInfoItem fields. They then read a
 * pipe-separated parameter string from the AllOldNumber records and hand the parsed subject id to
 * eHolder. eHolder writes an individual, legal-entity or public-formation block, and for an
 * individual calls eIdentityDoc to fill the identity document. Every element is created on the
 * shared XmlDocument passed in as doc and stored in Doc. The order of AppendChild calls sets the
 * element order in the output.
 */
using System;
using System.Xml;
using kiCommonType;
using alvaVel;

namespace xmlKP_v8
{
	/// <summary>
	/// Writes one holder block into the given parent. Which block is written depends on
	/// subj.nTypeSubject: 1 gives an individual, 2 a legal entity and 4 a public formation. Any
	/// other value leaves the parent without children from this constructor. The three tests are
	/// independent ifs, but a subject has one nTypeSubject, so at most one branch runs.
	/// </summary>
	public class eHolder: BaseXML
	{
		public eHolder(XmlDocument doc, XmlNode parent, itSubjectItem subj)
		{
            // Individual branch. Its elements are assembled under RoomtParent, which stays
            // detached until it is appended to parent at the end of the branch.
            if (subj.nTypeSubject == 1)
            {
                Doc = doc;
                XmlNode RoomtParent = Doc.CreateElement("h2", "individual", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                XmlNode _individual_type = Doc.CreateElement("h2", "individual_type", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                // A fixed code is written for every individual; no field of subj affects it.
                _individual_type.InnerText = "007003001000";
                RoomtParent.AppendChild(_individual_type);
                XmlNode _surname = Doc.CreateElement("h2", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                _surname.InnerText = subj.fizLastName;
                RoomtParent.AppendChild(_surname);
                XmlNode _local_name = Doc.CreateElement("h2", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                _local_name.InnerText = subj.fizFirstName;
                RoomtParent.AppendChild(_local_name);
                XmlNode _patronymic = Doc.CreateElement("h2", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                _patronymic.InnerText = subj.fizPatronymic;
                // The patronymic element is created in every case but is attached only when the
                // text is non-empty, so a subject without one simply has no patronymic element.
                if (!string.IsNullOrEmpty(_patronymic.InnerText))
                    RoomtParent.AppendChild(_patronymic);

                XmlNode _birth_date = Doc.CreateElement("h2", "birth_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                // The birth date is always written, formatted as year-month-day. If the field was
                // never set, its default value is still written rather than skipped.
                _birth_date.InnerText = subj.fizBirdDate.ToString("yyyy-MM-dd");
                RoomtParent.AppendChild(_birth_date);

                XmlNode _birth_place = Doc.CreateElement("h2", "birth_place", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                _birth_place.InnerText = subj.fizBirdPlace;
                RoomtParent.AppendChild(_birth_place);

                //SNILS
                XmlNode _snils = Doc.CreateElement("h2", "snils", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                _snils.InnerText = subj.fizSNILS;
                // SNILS is optional in the same way as the patronymic: it is attached only when
                // subj.fizSNILS has text.
                if (!string.IsNullOrEmpty(_snils.InnerText))
                    RoomtParent.AppendChild(_snils);

                // Citizenship is written the same way for every individual: a fixed code plus the
                // fixed value text, wrapped in person_citizenship_country. Nothing from subj is
                // used here.
                XmlNode citizenship = Doc.CreateElement("h2", "citizenship", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                XmlNode person_citizenship_country = Doc.CreateElement("h2", "person_citizenship_country", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");

                XmlNode _code = Doc.CreateElement("h2", "code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                _code.InnerText = "848000000643";
                person_citizenship_country.AppendChild(_code);
                XmlNode _value = Doc.CreateElement("h2", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    _value.InnerText = "РОССИЯ";
                person_citizenship_country.AppendChild(_value);
                citizenship.AppendChild(person_citizenship_country);

                RoomtParent.AppendChild(citizenship);

                XmlNode identity_doc = Doc.CreateElement("h2", "identity_doc", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                // The eIdentityDoc constructor appends its document elements directly into
                // identity_doc. The returned object is not used afterwards; only the side effect
                // matters. identity_doc is then attached after citizenship, keeping that element
                // order.
                eIdentityDoc eidentitydoc = new eIdentityDoc(Doc, identity_doc, subj);
                RoomtParent.AppendChild(identity_doc);

                //contacts
                XmlNode contacts = Doc.CreateElement("h2", "contacts", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                // Email and mailing address are added only when non-empty. The contacts element
                // itself is attached in every case, so it can be empty.
                XmlNode email = Doc.CreateElement("h2", "email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                email.InnerText = subj.fizEmail;
                if (!string.IsNullOrEmpty(subj.fizEmail))
                    contacts.AppendChild(email);

                XmlNode addres = Doc.CreateElement("h2", "mailing_addess", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                addres.InnerText = subj.descTitulFizAdres;
                if (!string.IsNullOrEmpty(subj.descTitulFizAdres))
                    contacts.AppendChild(addres);

                RoomtParent.AppendChild(contacts);

                // The whole individual subtree reaches the output document only at this point,
                // after all its children are in place.
                parent.AppendChild(RoomtParent);
                
            }
            // Legal-entity branch. The type element carries subj.urTypeOrg verbatim, and the same
            // code then selects which inner block is built.
            if (subj.nTypeSubject == 2)
            {
                Doc = doc;
                XmlNode RoomtParent = Doc.CreateElement("h2", "legal_entity", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                XmlNode type = Doc.CreateElement("h2", "type", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                type.InnerText = subj.urTypeOrg;
                RoomtParent.AppendChild(type);

                // entity_govement gets a resident block for one code and a govement_entity block
                // for another. For any other urTypeOrg value it stays empty, but it is still
                // appended below.
                XmlNode entity_govement = Doc.CreateElement("h2", "entity_govement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                //Частная в России
                if (subj.urTypeOrg == "007002001000")
                {
                    XmlNode resident = Doc.CreateElement("h2", "resident", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    XmlNode full_name = Doc.CreateElement("h2", "full_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    full_name.InnerText = subj.urFullName;
                    resident.AppendChild(full_name);

                    XmlNode inn = Doc.CreateElement("h2", "inn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    inn.InnerText = subj.urINN;
                    // INN and OGRN are optional: each is attached only when its field is
                    // non-empty. full_name is always attached, even when urFullName is empty.
                    if (!string.IsNullOrEmpty(subj.urINN))
                        resident.AppendChild(inn);

                    XmlNode ogrn = Doc.CreateElement("h2", "ogrn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    ogrn.InnerText = subj.urOGRN;
                    if (!string.IsNullOrEmpty(subj.urOGRN))
                        resident.AppendChild(ogrn);
                    entity_govement.AppendChild(resident);
                }
                //Государштсвенная
                if (subj.urTypeOrg == "007002004000")
                {
                    // Same field set as the resident block (full_name, optional inn, optional
                    // ogrn), wrapped in a different element name.
                    XmlNode govement_entity = Doc.CreateElement("h2", "govement_entity", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    XmlNode full_name = Doc.CreateElement("h2", "full_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    full_name.InnerText = subj.urFullName;
                    govement_entity.AppendChild(full_name);

                    XmlNode inn = Doc.CreateElement("h2", "inn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    inn.InnerText = subj.urINN;
                    if (!string.IsNullOrEmpty(subj.urINN))
                        govement_entity.AppendChild(inn);

                    XmlNode ogrn = Doc.CreateElement("h2", "ogrn", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    ogrn.InnerText = subj.urOGRN;
                    if (!string.IsNullOrEmpty(subj.urOGRN))
                        govement_entity.AppendChild(ogrn);
                    entity_govement.AppendChild(govement_entity);
                }
                RoomtParent.AppendChild(entity_govement);
                //contacts
                XmlNode contacts = Doc.CreateElement("h2", "contacts", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                // The email comes from urEmail, while the mailing address reads descTitulFizAdres,
                // the same field the individual branch uses. contacts is again attached even when
                // both are empty.
                XmlNode email = Doc.CreateElement("h2", "email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                email.InnerText = subj.urEmail;
                if (!string.IsNullOrEmpty(subj.urEmail))
                    contacts.AppendChild(email);

                XmlNode addres = Doc.CreateElement("h2", "mailing_addess", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                addres.InnerText = subj.descTitulFizAdres;
                if (!string.IsNullOrEmpty(subj.descTitulFizAdres))
                    contacts.AppendChild(addres);

                RoomtParent.AppendChild(contacts);
                parent.AppendChild(RoomtParent);
            }

            // Public-formation branch. urTypeOrg chooses exactly one child element. If none of the
            // five codes matches, public_formation is appended with no children.
            if (subj.nTypeSubject == 4)
            {
                Doc = doc;
                XmlNode RoomtParent = Doc.CreateElement("h2", "public_formation", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");

                //Российская Федерация 
                if (subj.urTypeOrg == "007001001001")
                {
                    XmlNode Russia = Doc.CreateElement("h2", "russia", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // For this code the element text is the fixed country name, not a value taken
                    // from subj.
                    Russia.InnerText = "Российская Федерация";
                    RoomtParent.AppendChild(Russia);
                }
                //Субъект Российской Федерации 
                if (subj.urTypeOrg == "007001001002")
                {
                    XmlNode subject_of_rf = Doc.CreateElement("h2", "subject_of_rf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    // Only this case takes urShortName. The municipality, foreign and union cases
                    // below use urFullName.
                    subject_of_rf.InnerText = subj.urShortName;
                    RoomtParent.AppendChild(subject_of_rf);
                }
                //Муниципальное образование
                if (subj.urTypeOrg == "007001001003")
                {
                    XmlNode municipality = Doc.CreateElement("h2", "municipality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    municipality.InnerText = subj.urFullName;
                    RoomtParent.AppendChild(municipality);
                }
                //Иностранное публично-правовое образование 
                if (subj.urTypeOrg == "007001002000")
                {
                    XmlNode foreign_public = Doc.CreateElement("h2", "foreign_public", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    foreign_public.InnerText = subj.urFullName;
                    RoomtParent.AppendChild(foreign_public);
                }
                // The union_state case follows the same pattern: one element whose text is
                // urFullName.
                if (subj.urTypeOrg == "007001003000")
                {
                    XmlNode union_state = Doc.CreateElement("h2", "union_state", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1");
                    union_state.InnerText = subj.urFullName;
                    RoomtParent.AppendChild(union_state);
                }
                parent.AppendChild(RoomtParent);
            }
		}
    }

    /// <summary>
    /// Fills an already-created identity_doc element with document fields from subj. It adds no
    /// wrapper of its own and relies on the caller to attach the parent.
    /// </summary>
    public class eIdentityDoc : BaseXML
    {
        public eIdentityDoc(XmlDocument doc, XmlNode parent, itSubjectItem subj)
        {
                Doc = doc;
                // These elements use the RLaw1 prefix and namespace, not the holder namespace of
                // the surrounding block. The document code is always written, even when fizDocType
                // is empty.
                XmlNode document_code = Doc.CreateElement("RLaw1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
                document_code.InnerText = subj.fizDocType;
                parent.AppendChild(document_code);
                XmlNode document_name = Doc.CreateElement("RLaw1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
                document_name.InnerText = subj.fizDocName;
                // Name, series and number are each attached only when their field is non-empty.
                // Code, date and issuer are always written.
                if (!string.IsNullOrEmpty(subj.fizDocName))
                    parent.AppendChild(document_name);

                XmlNode document_series = Doc.CreateElement("RLaw1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
                document_series.InnerText = subj.fizDocSeries;
                if (!string.IsNullOrEmpty(subj.fizDocSeries))
                    parent.AppendChild(document_series);

                XmlNode document_number = Doc.CreateElement("RLaw1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
                document_number.InnerText = subj.fizDocNum;
                if (!string.IsNullOrEmpty(subj.fizDocNum))
                    parent.AppendChild(document_number);

                XmlNode document_date = Doc.CreateElement("RLaw1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
                // The document date is always written in year-month-day form, whatever value the
                // field holds.
                document_date.InnerText = subj.fizDocDate.ToString("yyyy-MM-dd");
                parent.AppendChild(document_date);

                XmlNode document_issuer = Doc.CreateElement("RLaw1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
                document_issuer.InnerText = subj.fizDocIssueName;
                // The issuer is appended unconditionally, so an empty fizDocIssueName produces an
                // empty document_issuer element.
                parent.AppendChild(document_issuer);
        }
    }

    /// <summary>
    /// Produces the public_easement element for one object. It is the entry point that routes to
    /// either the new-easement or the changing-easement layout.
    /// </summary>
    public class ePublicEasement : BaseXML
    {
        /// <summary>
        /// changeXY is not used here. It is passed through to the contour builders, which decide
        /// what it does to coordinates.
        /// </summary>
        public ePublicEasement(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            // Node is created before dispatch so that both Add methods write their single child
            // into it. It is attached to parent only after that child exists.
            Node = Doc.CreateElement("iBND2", "public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // An empty or null kpNumber means no registered number exists yet, so an establishment
            // block is written. Otherwise a changing block references kpNumber.
            if(string.IsNullOrEmpty(obj.kpNumber))
                AddNew_PublicEasement(doc, Node, obj, changeXY);
            else
                AddChanging_PublicEasement(doc, Node, obj, changeXY);
            parent.AppendChild(Node);
        }

        /// <summary>
        /// Builds establishment_public_easement in this order: object description, optional
        /// parameters, then contours. The finished block is appended to parent, normally the Node
        /// from the constructor.
        /// </summary>
        public void AddNew_PublicEasement(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode establishment_public_easement = Doc.CreateElement("iBND2", "establishment_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode object_public_easement = Doc.CreateElement("iBND2", "object_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // quarter_cad_number
            XmlNode quarter_cad_number = Doc.CreateElement("iBND2", "quarter_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // quarter_cad_number is always attached, even when kpZoneVellenixlDistrict is empty.
            quarter_cad_number.InnerText = obj.kpZoneVellenixlDistrict;
            object_public_easement.AppendChild(quarter_cad_number);
            //locations
            XmlNode locations = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eAddressCity writes the address into location. The returned object is not used
            // further; locations always gets this one location.
            eAddressCity address = new eAddressCity(Doc, location, obj);
            locations.AppendChild(location);
            object_public_easement.AppendChild(locations);
            //name_by_doc
            XmlNode name_by_doc = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            // name_by_doc, authority_decision and other are each included only when the matching
            // kpZone field is non-empty.
            if (!string.IsNullOrEmpty(obj.kpZoneCodeDoc))
                object_public_easement.AppendChild(name_by_doc);
            //authority_decision
            XmlNode authority_decision = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authority_decision.InnerText = obj.kpZoneAutority;
            if (!string.IsNullOrEmpty(obj.kpZoneAutority))
                object_public_easement.AppendChild(authority_decision);
            //other
            XmlNode other = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            other.InnerText = obj.kpZoneOther;
            if (!string.IsNullOrEmpty(obj.kpZoneOther))
                object_public_easement.AppendChild(other);
            
            establishment_public_easement.AppendChild(object_public_easement);

            //parameter_public_easement
            XmlNode parameter_public_easement = Doc.CreateElement("iBND2", "parameter_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Defaults for the parsed parameter fields. They are the values used when the stored
            // string is missing or has fewer than seven pipe-separated parts.
            string purpose_public_easement_or_type_other1 = string.Empty;
            // -1 stays in nsubj unless the second field holds a number. The holder is attached
            // only when nsubj ends up positive.
            int nsubj=-1;
            // DateTime.MinValue fails the later 1960 check, so a missing date produces no
            // start_date or end_date element.
            DateTime start_date1 = DateTime.MinValue;
            DateTime start_date2 = DateTime.MinValue;
            string deal_validity_time = string.Empty;
            bool indefinitely_false_true = false;
            string purpose_other = string.Empty;

            string _val = string.Empty;
            // Only the Organ of the last returned record is kept, because each loop pass
            // overwrites _val. With no records, _val stays empty.
            AllOldNumber[] a1 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icfEasements);
            foreach (AllOldNumber item in a1)
            {
                _val = item.Organ;
            }

            // The parameters are positional: purpose|subject id|start|end|validity|indefinitely
            // flag|other purpose. For example, "Road|15|2021-03-01||5 years|1|" gives purpose
            // "Road", nsubj 15, a start date, no end date, validity "5 years", indefinitely true
            // and an empty other purpose. An empty _val splits into one empty string, so every
            // field keeps its default.
            string[] strs = _val.Split(new char[] { '|' });
            if (strs.Length > 0)
            {
                purpose_public_easement_or_type_other1 = strs[0];
            }
            if (strs.Length > 1)
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException beyond the int range. Only an exactly empty field is skipped.
                if (strs[1] != string.Empty) nsubj = Convert.ToInt32(strs[1]);
            }
            if (strs.Length > 2)
            {
                // Convert.ToDateTime parses with the current culture, so the stored text must be
                // in a format that culture accepts. Whitespace-only text is not skipped and fails
                // to parse.
                if(strs[2]!=string.Empty) start_date1 = Convert.ToDateTime(strs[2]);
            }
            if (strs.Length > 3)
            {
                if (strs[3] != string.Empty) start_date2 = Convert.ToDateTime(strs[3]);
            }
            if (strs.Length > 4)
            {
                deal_validity_time = strs[4];
            }
            if (strs.Length > 5)
            {
                // Only the exact string "1" sets indefinitely to true. Any other text, including
                // "true", leaves it false.
                indefinitely_false_true = (strs[5] == "1");
            }
            if (strs.Length > 6)
            {
                purpose_other= strs[6];
            }

            XmlNode purpose_public_easement = Doc.CreateElement("iBND2", "purpose_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_public_easement.InnerText = purpose_public_easement_or_type_other1;
            if (!string.IsNullOrEmpty(purpose_public_easement_or_type_other1))
                parameter_public_easement.AppendChild(purpose_public_easement);

            XmlNode period_type = Doc.CreateElement("iBND2", "period_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode start_date = Doc.CreateElement("iBND2", "start_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            start_date.InnerText = start_date1.ToString("yyyy-MM-dd");
            // Dates are attached only when strictly later than 1 January 1960. Both the MinValue
            // default and that date itself are left out, while the element text is still
            // formatted.
            if (start_date1 > new DateTime(1960, 1, 1))
                period_type.AppendChild(start_date);
            XmlNode end_date = Doc.CreateElement("iBND2", "end_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            end_date.InnerText = start_date2.ToString("yyyy-MM-dd");
            if (start_date2 > new System.DateTime(1960, 1, 1))
                period_type.AppendChild(end_date);
            XmlNode _deal_validity_time = Doc.CreateElement("iBND2", "deal_validity_time", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            _deal_validity_time.InnerText = deal_validity_time;
            if (!string.IsNullOrEmpty(deal_validity_time)) 
                period_type.AppendChild(_deal_validity_time);
            XmlNode indefinitely = Doc.CreateElement("iBND2", "indefinitely", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // indefinitely is written in every case, as the literal "true" or "false".
            indefinitely.InnerText = (indefinitely_false_true) ? "true" : "false";
            period_type.AppendChild(indefinitely);

            if (period_type.ChildNodes.Count > 0)
                parameter_public_easement.AppendChild(period_type);
            XmlNode holder_public_easement = Doc.CreateElement("iBND2", "holder_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The holder subtree is built from itSubjectItem.GetSubject(nsubj) before the id is
            // checked. holder_public_easement is attached only when nsubj is positive.
            eHolder holder = new eHolder(Doc, holder_public_easement, itSubjectItem.GetSubject(nsubj));
            if (nsubj > 0)
                parameter_public_easement.AppendChild(holder_public_easement);
            XmlNode _purpose_other = Doc.CreateElement("iBND2", "purpose_other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            _purpose_other.InnerText = purpose_other;
            if (!string.IsNullOrEmpty(purpose_other))
                parameter_public_easement.AppendChild(_purpose_other);
            // parameter_public_easement is added to the establishment only when at least one child
            // was attached above.
            if(parameter_public_easement.ChildNodes.Count>0)
                establishment_public_easement.AppendChild(parameter_public_easement);

            XmlNode contours_location = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eBoundContoursLocationV1 fills contours_location from the object, with changeXY
            // passed on. contours_location is attached unconditionally as the last child.
            eBoundContoursLocationV1 contors_location = new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            establishment_public_easement.AppendChild(contours_location);
            // The finished establishment block is appended here, after all of its children have
            // been built.
            parent.AppendChild(establishment_public_easement);

        }

		/// <summary>
		/// Same structure as AddNew_PublicEasement, but under changing_public_easement. It starts
		/// with reg_numb_border and adds two extra parameter elements read from other AllOldNumber
		/// record types.
		/// </summary>
		public void AddChanging_PublicEasement(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            XmlNode changing_public_easement = Doc.CreateElement("iBND2", "changing_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode regb = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // kpNumber is non-empty whenever this method is reached from the constructor, because
            // that is the dispatch condition.
            regb.InnerText = obj.kpNumber;
            changing_public_easement.AppendChild(regb);

            XmlNode object_public_easement = Doc.CreateElement("iBND2", "object_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // quarter_cad_number
            XmlNode quarter_cad_number = Doc.CreateElement("iBND2", "quarter_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            quarter_cad_number.InnerText = obj.kpZoneVellenixlDistrict;
            object_public_easement.AppendChild(quarter_cad_number);
            //locations
            XmlNode locations = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            eAddressCity address = new eAddressCity(Doc, location, obj);
            locations.AppendChild(location);
            object_public_easement.AppendChild(locations);
            //name_by_doc
            XmlNode name_by_doc = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            if (!string.IsNullOrEmpty(obj.kpZoneCodeDoc))
                object_public_easement.AppendChild(name_by_doc);
            //authority_decision
            XmlNode authority_decision = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authority_decision.InnerText = obj.kpZoneAutority;
            if (!string.IsNullOrEmpty(obj.kpZoneAutority))
                object_public_easement.AppendChild(authority_decision);
            //other
            XmlNode other = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            other.InnerText = obj.kpZoneOther;
            if (!string.IsNullOrEmpty(obj.kpZoneOther))
                object_public_easement.AppendChild(other);

            changing_public_easement.AppendChild(object_public_easement);

            //parameter_public_easement
            XmlNode parameter_public_easement = Doc.CreateElement("iBND2", "parameter_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Parsing follows the same positional pipe format and defaults as in
            // AddNew_PublicEasement, with n in place of nsubj. The two copies must be kept in
            // step.
            string purpose_public_easement_or_type_other1 = string.Empty;
            int n = -1;
            DateTime start_date1 = DateTime.MinValue;
            DateTime start_date2 = DateTime.MinValue;
            string deal_validity_time = string.Empty;
            bool indefinitely_false_true = false;
            string purpose_other = string.Empty;

            string _val = string.Empty;
            AllOldNumber[] a1 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icfEasements);
            foreach (AllOldNumber item in a1)
            {
                _val = item.Organ;
            }

            string[] strs = _val.Split(new char[] { '|' });
            if (strs.Length > 0)
            {
                purpose_public_easement_or_type_other1 = strs[0];
            }
            if (strs.Length > 1)
            {
                if (strs[1] != string.Empty) n = Convert.ToInt32(strs[1]);
            }
            if (strs.Length > 2)
            {
                if (strs[2] != string.Empty) start_date1 = Convert.ToDateTime(strs[2]);
            }
            if (strs.Length > 3)
            {
                if (strs[3] != string.Empty) start_date2 = Convert.ToDateTime(strs[3]);
            }
            if (strs.Length > 4)
            {
                deal_validity_time = strs[4];
            }
            if (strs.Length > 5)
            {
                indefinitely_false_true = (strs[5] == "1");
            }
            if (strs.Length > 6)
            {
                purpose_other = strs[6];
            }

            XmlNode purpose_public_easement = Doc.CreateElement("iBND2", "purpose_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_public_easement.InnerText = purpose_public_easement_or_type_other1;
            if (!string.IsNullOrEmpty(purpose_public_easement_or_type_other1))
                parameter_public_easement.AppendChild(purpose_public_easement);

            XmlNode period_type = Doc.CreateElement("iBND2", "period_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode start_date = Doc.CreateElement("iBND2", "start_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            start_date.InnerText = start_date1.ToString("yyyy-MM-dd");
            if (start_date1 > new DateTime(1960, 1, 1))
                period_type.AppendChild(start_date);
            XmlNode end_date = Doc.CreateElement("iBND2", "end_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            end_date.InnerText = start_date2.ToString("yyyy-MM-dd");
            if (start_date2 > new System.DateTime(1960, 1, 1))
                period_type.AppendChild(end_date);
            XmlNode _deal_validity_time = Doc.CreateElement("iBND2", "deal_validity_time", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            _deal_validity_time.InnerText = deal_validity_time;
            if (!string.IsNullOrEmpty(deal_validity_time))
                period_type.AppendChild(_deal_validity_time);
            XmlNode indefinitely = Doc.CreateElement("iBND2", "indefinitely", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            indefinitely.InnerText = (indefinitely_false_true) ? "true" : "false";
            period_type.AppendChild(indefinitely);

            if (period_type.ChildNodes.Count > 0)
                parameter_public_easement.AppendChild(period_type);
            XmlNode holder_public_easement = Doc.CreateElement("iBND2", "holder_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            eHolder holder = new eHolder(Doc, holder_public_easement, itSubjectItem.GetSubject(n));
            // As in the new layout, the holder is built before the id is checked, and attached
            // only for a positive subject id.
            if (n > 0)
                parameter_public_easement.AppendChild(holder_public_easement);
            XmlNode _purpose_other = Doc.CreateElement("iBND2", "purpose_other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            _purpose_other.InnerText = purpose_other;
            if (!string.IsNullOrEmpty(purpose_other))
                parameter_public_easement.AppendChild(_purpose_other);

            //content_restrict_encumbrances
            string content_restrict_encumbrances = string.Empty;
            // content_restrict_encumbrances is the Organ of the last icfMainBlank7 record for the
            // object, or empty if there are none. It is used whole, without splitting.
            AllOldNumber[] ao = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icfMainBlank7);
            foreach (AllOldNumber item in ao)
            {
                content_restrict_encumbrances = item.Organ;
            }

            XmlNode _content_restrict_encumbrances = Doc.CreateElement("iBND2", "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            _content_restrict_encumbrances.InnerText = content_restrict_encumbrances;
            if (!string.IsNullOrEmpty(content_restrict_encumbrances))
                parameter_public_easement.AppendChild(_content_restrict_encumbrances);

            //protected_object
            string protected_object = string.Empty;
            // protected_object is taken the same way from the last icfMainBlank1 record, and is
            // attached only when non-empty.
            AllOldNumber[] ai = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.icfMainBlank1);
            foreach (AllOldNumber item in ai)
            {
                protected_object = item.Organ;
            }

            XmlNode _protected_object = Doc.CreateElement("iBND2", "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            _protected_object.InnerText = protected_object;
            if (!string.IsNullOrEmpty(protected_object))
                parameter_public_easement.AppendChild(_protected_object);

            // The parameter block is attached only when it has children, placing it after
            // object_public_easement and before the contours.
            if (parameter_public_easement.ChildNodes.Count > 0)
                changing_public_easement.AppendChild(parameter_public_easement);

            XmlNode contours_location = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The change layout uses eBoundContoursLocationChangeV1 instead of the V1 builder used
            // for new easements. The contours are always attached last.
            eBoundContoursLocationChangeV1 contors_location = new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            changing_public_easement.AppendChild(contours_location);
            parent.AppendChild(changing_public_easement);
		}

    }
}
