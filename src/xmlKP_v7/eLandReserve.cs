/*
 * Builds the land_reserve element of a boundaries-entry XML document for one object and attaches
 * it to a given parent node. The constructor creates land_reserve and fills it through one of two
 * methods, chosen by whether the object's kpNumber is empty. Only then does it append land_reserve
 * to the parent. Both methods read the object's last ZoneOtherDocument record, split it on '|',
 * and turn the fields into optional reserve parameters. They then pass contours_location to a
 * separate contour writer. Each method sets the inherited Doc field first, since every element is
 * created through it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;

namespace xmlKP_v7
{
    /// <summary>
    /// After construction the inherited Node field holds the land_reserve element that was appended
    /// to the parent.
    /// </summary>
    public class eLandReserve : BaseXML
    {
        /// <summary>
        /// Chooses between establishment and change the same way as the easement: an empty kpNumber
        /// means a new reserve.
        /// </summary>
        public eLandReserve(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc has to be set before Node is created, because CreateElement is called on it.
            Doc = doc;
            string prefix = "iBND2";
            // Every element in this class repeats this prefix and namespace URI. A new element
            // needs the same URI to share its siblings' namespace.
            Node = Doc.CreateElement(prefix, "land_reserve", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // A kpNumber of null or "" leads to establishment. Any other text, even whitespace,
            // leads to change and becomes reg_numb_border.
            if (string.IsNullOrEmpty(obj.kpNumber))
                AddNew_LandReserve(doc, Node, obj, changeXY);
            else
                AddChanging_LandReserve(doc, Node, obj, changeXY);

            // Node is attached only after it is filled. If parsing throws, for example on a bad
            // date in the record, parent is left without a land_reserve child.
            parent.AppendChild(Node);
        }

        /// <summary>
        /// The land-reserve parameters use the same '|' record as the easement, but the holder and
        /// indefinite flag are parsed and never written. The 7th field fills
        /// content_restrict_encumbrances instead of a purpose_other element.
        /// </summary>
        public void AddNew_LandReserve(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc is set again here because the method is public and works on the shared field,
            // not only when reached through the constructor.
            Doc = doc;
            string prefix = "iBND2";
            // establishment_land_reserve receives the district, the parameters and the contours,
            // in that order. It is appended to parent as the last step.
            XmlNode land_reserve_establishment = Doc.CreateElement(prefix, "establishment_land_reserve", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                       
            #region land_reserve_parameter
            XmlNode vellenixl_district = Doc.CreateElement(prefix, "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The same obj field fills quarter_cad_number in AddChanging_LandReserve.
            vellenixl_district.InnerText = obj.kpZoneVellenixlDistrict;
            // vellenixl_district is always written, even when empty.
            land_reserve_establishment.AppendChild(vellenixl_district);

            // reserve_parameter is filled from the parsed record and attached only if at least one
            // child qualifies.
            XmlNode reserve_parameter = Doc.CreateElement(prefix, "reserve_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // These defaults stand for fields missing from the record: empty text, holder -1,
            // DateTime.MinValue dates (dropped later by the 1960 cutoff) and false.
            string organ = string.Empty;
            int holder = -1;
            DateTime dateFirst = DateTime.MinValue;
            DateTime dateSecond = DateTime.MinValue;
            string dateSrock = string.Empty;
            bool dateNoneDate = false;
            string organOth = string.Empty;


            // If the lookup yields nothing, organ stays empty and Split gives a single empty
            // field. Then no parameter child is written and reserve_parameter is left out.
            foreach (AllOldNumber oldNum in AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ZoneOtherDocument))
            {
                organ = oldNum.Organ;
            }

            // Field layout matches the easement record:
            // purpose|holderId|start|end|term|flag|other. A bad holder or date text throws here,
            // even though those values are not all used.
            string[] substr = organ.Split('|');
            // Example: "Reserve|||2030-12-31" has four fields, so only organ and the end date are
            // set. The start date stays MinValue, and the term, flag and seventh field keep their
            // defaults.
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
                dateNoneDate = substr[5] == "1";
            }
            if (substr.Length >= 7)
            {
                organOth = substr[6];
            }

            // content_restrict_encumbrances is placed before purpose_land_reserve, so the element
            // order differs from the easement.
            XmlNode content_restrict_encumbrances = Doc.CreateElement(prefix, "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // InnerText is set before the check. When the text is empty the element is never
            // attached and does not appear in the output.
            content_restrict_encumbrances.InnerText = organOth;
            if (!string.IsNullOrEmpty(organOth))
                reserve_parameter.AppendChild(content_restrict_encumbrances);

            // By now organ holds only the first record field, not the whole '|' record.
            XmlNode purpose_land_reserve = Doc.CreateElement(prefix, "purpose_land_reserve", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_land_reserve.InnerText = organ;
            if (!string.IsNullOrEmpty(organ))
                reserve_parameter.AppendChild(purpose_land_reserve);

            // period_type gathers start date, end date and term. Unlike the easement version, it
            // has no indefinitely child.
            XmlNode period_type = Doc.CreateElement(prefix, "period_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                XmlNode start_date = Doc.CreateElement(prefix, "start_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // Whatever format the record used, a parsed date such as 5 March 2021 is written
                // as 2021-03-05 by this pattern.
                start_date.InnerText = dateFirst.ToString("yyyy-MM-dd");
                // Dates at or before 1960-01-01, including the unset MinValue, are left out.
                if (dateFirst > new DateTime(1960, 1, 1))
                    period_type.AppendChild(start_date);

                XmlNode end_date = Doc.CreateElement(prefix, "end_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                end_date.InnerText = dateSecond.ToString("yyyy-MM-dd");
                // The end date is checked against the cutoff on its own, so either date can be
                // written without the other.
                if (dateSecond > new DateTime(1960, 1, 1))
                    period_type.AppendChild(end_date);

                XmlNode deal_validity_time = Doc.CreateElement(prefix, "deal_validity_time", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // The term text is copied as it is, with no parsing.
                deal_validity_time.InnerText = dateSrock;
                if (!string.IsNullOrEmpty(dateSrock))
                    period_type.AppendChild(deal_validity_time);

            // period_type has no always-written child here, so it is dropped entirely when no date
            // or term is given.
            if (period_type.ChildNodes.Count > 0)
                reserve_parameter.AppendChild(period_type);

            // When nothing qualified, reserve_parameter is left out, so the establishment holds
            // only the district and the contours.
            if ( reserve_parameter.ChildNodes.Count > 0 )
                land_reserve_establishment.AppendChild(reserve_parameter);
            #endregion

            XmlNode contours_location = Doc.CreateElement(prefix, "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eBoundContoursLocationV1 fills contours_location from obj, and changeXY is passed
            // through unchanged.
            new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            // contours_location is appended without a check, even if the writer added no children.
            land_reserve_establishment.AppendChild(contours_location);

            // Appending last keeps parent untouched when the parsing above throws.
            parent.AppendChild(land_reserve_establishment);
        }

        /// <summary>
        /// Writes reg_numb_border and quarter_cad_number directly under changing_land_reserve, with
        /// no object wrapper. The contours come from the change writer.
        /// </summary>
        public void AddChanging_LandReserve(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;
            string prefix = "iBND2";
            // changing_land_reserve orders its children as registration number, quarter number,
            // parameters, then contours.
            XmlNode land_reserve_changing = Doc.CreateElement(prefix, "changing_land_reserve", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode reg_numb = Doc.CreateElement(prefix, "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // On the constructor's path kpNumber is non-empty here, since that is what selects
            // this method.
            reg_numb.InnerText = obj.kpNumber;
            land_reserve_changing.AppendChild(reg_numb);

            #region public_easement_object
            XmlNode quarter_cad_number = Doc.CreateElement(prefix, "quarter_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Written even when empty, unlike the optional parameter elements below.
            quarter_cad_number.InnerText = obj.kpZoneVellenixlDistrict;
            land_reserve_changing.AppendChild(quarter_cad_number);
            #endregion

            #region public_easement_parameter
            XmlNode reserve_parameter = Doc.CreateElement(prefix, "reserve_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            string organ = string.Empty;
            int holder = -1;
            DateTime dateFirst = DateTime.MinValue;
            DateTime dateSecond = DateTime.MinValue;
            string dateSrock = string.Empty;
            bool dateNoneDate = false;
            string organOth = string.Empty;

            // Same lookup as in establishment. An empty result leaves organ empty, and the
            // parameters are then omitted.
            foreach (AllOldNumber oldNum in AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ZoneOtherDocument))
            {
                organ = oldNum.Organ;
            }

            // The parsing is identical to AddNew_LandReserve; a change to the record layout must
            // be made in all four copies.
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
                dateNoneDate = substr[5] == "1";
            }
            if (substr.Length >= 7)
            {
                organOth = substr[6];
            }

            // Inside reserve_parameter the order matches AddNew_LandReserve: restriction text,
            // purpose, then period.
            XmlNode content_restrict_encumbrances = Doc.CreateElement(prefix, "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrances.InnerText = organOth;
            if (!string.IsNullOrEmpty(organOth))
                reserve_parameter.AppendChild(content_restrict_encumbrances);

            XmlNode purpose_land_reserve = Doc.CreateElement(prefix, "purpose_land_reserve", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            purpose_land_reserve.InnerText = organ;
            if (!string.IsNullOrEmpty(organ))
                reserve_parameter.AppendChild(purpose_land_reserve);

            XmlNode period_type = Doc.CreateElement(prefix, "period_type", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                XmlNode start_date = Doc.CreateElement(prefix, "start_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                start_date.InnerText = dateFirst.ToString("yyyy-MM-dd");
                if (dateFirst > new DateTime(1960, 1, 1))
                    period_type.AppendChild(start_date);

                XmlNode end_date = Doc.CreateElement(prefix, "end_date", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                end_date.InnerText = dateSecond.ToString("yyyy-MM-dd");
                if (dateSecond > new DateTime(1960, 1, 1))
                    period_type.AppendChild(end_date);

                XmlNode deal_validity_time = Doc.CreateElement(prefix, "deal_validity_time", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                deal_validity_time.InnerText = dateSrock;
                if (!string.IsNullOrEmpty(dateSrock))
                    period_type.AppendChild(deal_validity_time);

            // As in establishment, period_type is dropped when start date, end date and term are
            // all absent.
            if (period_type.ChildNodes.Count > 0)
                reserve_parameter.AppendChild(period_type);

            if (reserve_parameter.ChildNodes.Count > 0)
                land_reserve_changing.AppendChild(reserve_parameter);
            #endregion

            XmlNode contours_location = Doc.CreateElement(prefix, "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The change contour writer is used here instead of eBoundContoursLocationV1.
            // contours_location is still appended unconditionally.
            new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            land_reserve_changing.AppendChild(contours_location);

            // The finished changing block goes under parent, which on the constructor's path is
            // land_reserve.
            parent.AppendChild(land_reserve_changing);
        }
    }
}
