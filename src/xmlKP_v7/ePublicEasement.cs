/*
 * Builds the public_easement element of a boundaries-entry XML document for one object. The
 * constructor picks establishment or change from kpNumber, fills the new element through the
 * chosen method, and appends it to the parent last. Both methods write an object block, then a
 * parameter block parsed from the object's last ZoneOtherDocument record, then contours from a
 * separate writer. The object block holds the quarter number, an address location, and optional
 * document name, authority and other text. The change path also puts the registration number
 * first. Inside the parameters it adds text from the last EncumbrancesDocument and ProtectedObject
 * records.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;

namespace xmlKP_v7
{
    /// <summary>
    /// After construction the inherited Node field holds the public_easement element that was
    /// appended to the parent.
    /// </summary>
    public class ePublicEasement : BaseXML
    {
        /// <summary>
        /// An empty kpNumber means the easement is not yet registered, so an establishment block is
        /// written. Otherwise a changing block is written that carries kpNumber as its registration
        /// number.
        /// </summary>
        public ePublicEasement(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            string prefix = "iBND2";            
            // Node is created before the branch so that either method can append its block into
            // it.
            Node = Doc.CreateElement(prefix, "public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            if (string.IsNullOrEmpty(obj.kpNumber))
                AddNew_PublicEasement(doc, Node, obj, changeXY);
            else
                AddChanging_PublicEasement(doc, Node, obj, changeXY);

            // Attaching after the fill means an exception during parsing leaves parent without a
            // public_easement child.
            parent.AppendChild(Node);
        }

        /// <summary>
        /// Builds establishment_public_easement in this order: object, parameters, then contours.
        /// Parameters are omitted when none of their children qualify.
        /// </summary>
        public void AddNew_PublicEasement(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            string prefix = "iBND2";
            // establishment_public_easement is appended to parent only at the end of the method.
            XmlNode public_easement_establishment = Doc.CreateElement(prefix, "establishment_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            #region public_easement_object
            // object_public_easement is always appended, because quarter_cad_number and locations
            // are unconditional children.
            XmlNode object_public_easement = Doc.CreateElement(prefix, "object_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode quarter_cad_number = Doc.CreateElement(prefix, "quarter_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The quarter number is always written, even when empty, unlike the optional fields
            // after it.
            quarter_cad_number.InnerText = obj.kpZoneVellenixlDistrict;
            object_public_easement.AppendChild(quarter_cad_number);

            // locations always holds exactly one location, which eAddressCity fills from obj.
            XmlNode public_easement_locations = Doc.CreateElement(prefix, "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode public_easement_location = Doc.CreateElement(prefix, "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eAddressCity(Doc, public_easement_location, obj);
            public_easement_locations.AppendChild(public_easement_location);
            object_public_easement.AppendChild(public_easement_locations);

            // name_by_doc, authority_decision and other each carry their obj text. Each is
            // appended only when that text is non-empty.
            XmlNode name_by_doc = Doc.CreateElement(prefix, "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            if (!string.IsNullOrEmpty(obj.kpZoneCodeDoc))
                object_public_easement.AppendChild(name_by_doc);

            XmlNode authority_decision  = Doc.CreateElement(prefix, "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authority_decision.InnerText = obj.kpZoneAutority;
            if (!string.IsNullOrEmpty(obj.kpZoneAutority))
                object_public_easement.AppendChild(authority_decision);

            XmlNode other = Doc.CreateElement(prefix, "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            other.InnerText = obj.kpZoneOther;
            if (!string.IsNullOrEmpty(obj.kpZoneOther))
                object_public_easement.AppendChild(other);

            // Appended before the parameters so that the object block comes first in the output.
            public_easement_establishment.AppendChild(object_public_easement);
            #endregion

            #region public_easement_parameter
            XmlNode parameter_public_easement = Doc.CreateElement(prefix, "parameter_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                       
            // These defaults stand for fields missing from the record. Holder -1 keeps the holder
            // element out, and MinValue dates fall under the 1960 cutoff.
            string organ = string.Empty;
            int holder = -1;
            DateTime dateFirst = DateTime.MinValue;
            DateTime dateSecond = DateTime.MinValue;
            string dateSrock = string.Empty;
            bool dateNoneTerm = false;
            string organOth = string.Empty;


            // Only the last record returned is kept, because each pass overwrites organ. With no
            // records, organ stays empty and every parsed field keeps its default.
            foreach (AllOldNumber oldNum in AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ZoneOtherDocument))
            {
                organ = oldNum.Organ;
            }

            // Organ is a '|'-separated record of
            // purpose|holderId|startDate|endDate|term|indefinite flag|other purpose. For example,
            // "Road|12|2020-01-01||5 years|0|" gives holder 12, a start date, no end date and
            // indefinite false. Trailing fields may be missing, and each length check guards its
            // index.
            string[] substr = organ.Split('|');
            if (substr.Length >= 1)
            {
                organ = substr[0];
            }
            if (substr.Length >= 2)
            {
                // Convert.ToInt32 throws on non-numeric text, so a malformed holder field stops
                // the whole build.
                if (substr[1] != string.Empty) holder = Convert.ToInt32(substr[1]);
            }
            if (substr.Length >= 3)
            {
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read.
                if (substr[2] != string.Empty) dateFirst = Convert.ToDateTime(substr[2]);
            }
            if (substr.Length >= 4)
            {
                if (substr[3] != string.Empty) dateSecond = Convert.ToDateTime(substr[3]);
            }
            if (substr.Length >= 5)
            {
                dateSrock = substr[4];
            }
            if (substr.Length >= 6)
            {
                dateNoneTerm = substr[5] == "1";
            }
            if (substr.Length >= 7)
            {
                organOth = substr[6];
            }

            // purpose_public_easement comes first in the parameter block. It holds only the first
            // record field, because organ was overwritten above.
            XmlNode purpose_public_easement = Doc.CreateElement(prefix, "purpose_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_public_easement.InnerText = organ;
            if (!string.IsNullOrEmpty(organ))
                parameter_public_easement.AppendChild(purpose_public_easement);

            // period_type gathers start date, end date, term and the indefinitely flag, in that
            // order.
            XmlNode period_type = Doc.CreateElement(prefix, "period_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1" );

                XmlNode start_date = Doc.CreateElement(prefix, "start_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                start_date.InnerText = dateFirst.ToString("yyyy-MM-dd");
                // The 1960 cutoff treats the DateTime.MinValue default, and any earlier date, as
                // "not set".
                if (dateFirst > new DateTime(1960, 1, 1))
                    period_type.AppendChild(start_date);

                XmlNode end_date = Doc.CreateElement(prefix, "end_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                end_date.InnerText = dateSecond.ToString("yyyy-MM-dd");
                // The end date is tested separately, so a record with only an end date still
                // writes end_date.
                if (dateSecond > new DateTime(1960, 1, 1))
                    period_type.AppendChild(end_date);

                XmlNode deal_validity_time = Doc.CreateElement(prefix, "deal_validity_time", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // The term is free text copied from the fifth field without parsing.
                deal_validity_time.InnerText = dateSrock;
                if (!string.IsNullOrEmpty(dateSrock))
                    period_type.AppendChild(deal_validity_time);

                XmlNode indefinitely = Doc.CreateElement(prefix, "indefinitely", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // Only the exact text "1" in the sixth field gives true. "true", "yes" or a
                // missing field all give false.
                indefinitely.InnerText = dateNoneTerm ? "true" : "false";
                // indefinitely is always appended, so period_type is never empty and the count
                // check below always passes.
                period_type.AppendChild(indefinitely);

            if (period_type.ChildNodes.Count > 0)
                parameter_public_easement.AppendChild(period_type);

            // The holder element is built in full before the id test decides whether it is
            // attached.
            XmlNode holder_public_easement = Doc.CreateElement(prefix, "holder_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eHolder runs even for holder -1, but its node is attached only for a positive id, so
            // GetSubject(-1) must be tolerated.
            new eHolder(Doc, holder_public_easement, itSubjectItem.GetSubject(holder));
            // Example: a holder field of "12" attaches the element built for subject 12. An empty
            // field leaves holder at -1, and "0" is also left out.
            if (holder > 0)
                parameter_public_easement.AppendChild(holder_public_easement);

            // purpose_other takes the seventh field and comes after the holder in the parameter
            // block.
            XmlNode purpose_other = Doc.CreateElement(prefix, "purpose_other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_other.InnerText = organOth;
            if (!string.IsNullOrEmpty(organOth))
                parameter_public_easement.AppendChild(purpose_other);

            // Because period_type is always attached, this check always passes and the parameter
            // block is always written.
            if (parameter_public_easement.ChildNodes.Count > 0)
                public_easement_establishment.AppendChild(parameter_public_easement);
            #endregion

            XmlNode contours_location = Doc.CreateElement(prefix, "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eBoundContoursLocationV1 fills contours_location from obj. The wrapper is appended
            // whether or not it gets children.
            new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            public_easement_establishment.AppendChild(contours_location);

            // Appending last keeps parent untouched if the parsing above throws.
            parent.AppendChild(public_easement_establishment);
        }

        /// <summary>
        /// Same as AddNew_PublicEasement, but reg_numb_border comes first. The contours use the
        /// change writer, and the parameters also take restriction and protected-object text from
        /// two other document types.
        /// </summary>
        public void AddChanging_PublicEasement(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            string prefix = "iBND2";
            // changing_public_easement orders its children as reg_numb_border, object block,
            // parameters, then contours.
            XmlNode public_easement_changing = Doc.CreateElement(prefix, "changing_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode reg_numb = Doc.CreateElement(prefix, "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // kpNumber is written as given. On the constructor's path it is non-empty here.
            reg_numb.InnerText = obj.kpNumber;
            public_easement_changing.AppendChild(reg_numb);

            #region public_easement_object
            // The object block is built exactly as in AddNew_PublicEasement, including the
            // always-written quarter number and single location.
            XmlNode object_public_easement = Doc.CreateElement(prefix, "object_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode quarter_cad_number = Doc.CreateElement(prefix, "quarter_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            quarter_cad_number.InnerText = obj.kpZoneVellenixlDistrict;
            object_public_easement.AppendChild(quarter_cad_number);

            XmlNode public_easement_locations = Doc.CreateElement(prefix, "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode public_easement_location = Doc.CreateElement(prefix, "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eAddressCity(Doc, public_easement_location, obj);
            public_easement_locations.AppendChild(public_easement_location);
            object_public_easement.AppendChild(public_easement_locations);

            XmlNode name_by_doc = Doc.CreateElement(prefix, "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            if (!string.IsNullOrEmpty(obj.kpZoneCodeDoc))
                object_public_easement.AppendChild(name_by_doc);

            XmlNode authority_decision = Doc.CreateElement(prefix, "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authority_decision.InnerText = obj.kpZoneAutority;
            if (!string.IsNullOrEmpty(obj.kpZoneAutority))
                object_public_easement.AppendChild(authority_decision);

            XmlNode other = Doc.CreateElement(prefix, "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            other.InnerText = obj.kpZoneOther;
            if (!string.IsNullOrEmpty(obj.kpZoneOther))
                object_public_easement.AppendChild(other);

            public_easement_changing.AppendChild(object_public_easement);
            #endregion

            #region public_easement_parameter
            XmlNode parameter_public_easement = Doc.CreateElement(prefix, "parameter_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            string organ = string.Empty;
            int holder = -1;
            DateTime dateFirst = DateTime.MinValue;
            DateTime dateSecond = DateTime.MinValue;
            string dateSrock = string.Empty;
            bool dateNoneTerm = false;
            string organOth = string.Empty;

            // The ZoneOtherDocument record is read and split exactly as in AddNew_PublicEasement.
            // It has the same field order and throws on the same bad holder or date text.
            foreach (AllOldNumber oldNum in AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ZoneOtherDocument))
            {
                organ = oldNum.Organ;
            }

            string[] substr = organ.Split('|');
            if (substr.Length >= 1)
            {
                organ = substr[0];
            }
            if (substr.Length >= 2)
            {
                if (substr[1] != string.Empty) holder = Convert.ToInt32(substr[1]);
            }
            if (substr.Length >= 3)
            {
                if (substr[2] != string.Empty) dateFirst = Convert.ToDateTime(substr[2]);
            }
            if (substr.Length >= 4)
            {
                if (substr[3] != string.Empty) dateSecond = Convert.ToDateTime(substr[3]);
            }
            if (substr.Length >= 5)
            {
                dateSrock = substr[4];
            }
            if (substr.Length >= 6)
            {
                dateNoneTerm = substr[5] == "1";
            }
            if (substr.Length >= 7)
            {
                organOth = substr[6];
            }

            XmlNode purpose_public_easement = Doc.CreateElement(prefix, "purpose_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_public_easement.InnerText = organ;
            if (!string.IsNullOrEmpty(organ))
                parameter_public_easement.AppendChild(purpose_public_easement);

            // As in establishment, the always-added indefinitely child guarantees period_type is
            // attached.
            XmlNode period_type = Doc.CreateElement(prefix, "period_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode start_date = Doc.CreateElement(prefix, "start_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            start_date.InnerText = dateFirst.ToString("yyyy-MM-dd");
            if ( dateFirst > new DateTime(1960, 1, 1) )
                period_type.AppendChild(start_date);

            XmlNode end_date = Doc.CreateElement(prefix, "end_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            end_date.InnerText = dateSecond.ToString("yyyy-MM-dd");
            if ( dateSecond > new DateTime(1960, 1, 1) )
                period_type.AppendChild(end_date);

            XmlNode deal_validity_time = Doc.CreateElement(prefix, "deal_validity_time", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            deal_validity_time.InnerText = dateSrock;
            if ( !string.IsNullOrEmpty(dateSrock) )
                period_type.AppendChild(deal_validity_time);

            XmlNode indefinitely = Doc.CreateElement(prefix, "indefinitely", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            indefinitely.InnerText = dateNoneTerm ? "true" : "false";
            period_type.AppendChild(indefinitely);

            if (period_type.ChildNodes.Count > 0)
                parameter_public_easement.AppendChild(period_type);

            XmlNode holder_public_easement = Doc.CreateElement(prefix, "holder_public_easement", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eHolder runs for every holder value. Its node is attached only for a positive id.
            new eHolder(Doc, holder_public_easement, itSubjectItem.GetSubject(holder));
            if (holder > 0)
                parameter_public_easement.AppendChild(holder_public_easement);

            XmlNode purpose_other = Doc.CreateElement(prefix, "purpose_other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_other.InnerText = organOth;
            if (!string.IsNullOrEmpty(organOth))
                parameter_public_easement.AppendChild(purpose_other);

            // organ is reset before each lookup so a value from the previous document type cannot
            // leak into these elements. Each lookup again keeps only the last record.
            organ = string.Empty;
            // The EncumbrancesDocument text is written whole, not split on '|'.
            foreach (AllOldNumber oldNum in AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.EncumbrancesDocument))
            {
                organ = oldNum.Organ;
            }

            // Here content_restrict_encumbrances comes after purpose_other, while the land-reserve
            // writer places it first in its parameters.
            XmlNode content_restrict_encumbrances  = Doc.CreateElement(prefix, "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrances.InnerText = organ;
            if (!string.IsNullOrEmpty(organ))
                parameter_public_easement.AppendChild(content_restrict_encumbrances);

            organ = string.Empty;
            // The ProtectedObject lookup also keeps only its last record and writes that text
            // unsplit.
            foreach (AllOldNumber oldNum in AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ProtectedObject))
            {
                organ = oldNum.Organ;
            }

            XmlNode protected_object = Doc.CreateElement(prefix, "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            protected_object.InnerText = organ;
            if (!string.IsNullOrEmpty(organ))
                parameter_public_easement.AppendChild(protected_object);

            // This is always true, for the same reason as in establishment: period_type is always
            // attached.
            if (parameter_public_easement.ChildNodes.Count > 0)
                public_easement_changing.AppendChild(parameter_public_easement);
            #endregion

            XmlNode contours_location = Doc.CreateElement(prefix, "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The change contour writer is used instead of eBoundContoursLocationV1, and
            // contours_location is appended unconditionally.
            new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            public_easement_changing.AppendChild(contours_location);

            // The finished changing block goes under parent, which on the constructor's path is
            // public_easement.
            parent.AppendChild(public_easement_changing);
        }
    }
}
