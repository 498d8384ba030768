/*
 * Builds the zones_and_territories element in the iBND2 namespace for one ALLObjectInfoItem and
 * appends it to a parent node. The constructor chooses the mode from obj.kpNumber. When it is
 * empty, AddNew_ZonesAndTerritories builds an establishment_zones_and_territories record;
 * otherwise AddChanging_ZonesAndTerritories builds changing_zones_and_territories, headed by
 * reg_numb_border with that number. Both paths emit the same object description, then a
 * zone_parameter built from ALLTerritorialZone entries and AllOldNumber records, then
 * contours_location. changeXY is only passed through to the contour builder. Each method sets the
 * inherited Doc itself, and the constructor keeps the wrapper element in the inherited Node.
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
    /// Its only state is the inherited Doc and Node. Node holds the zones_and_territories wrapper
    /// for the instance built by the constructor.
    /// </summary>
    public class eZonesAndTerritories : BaseXML
    {
        /// <summary>
        /// Node is created before the mode is chosen and passed as the parent of the selected
        /// method, so the establishment or changing element becomes its single child. Node is then
        /// attached to parent as the final step.
        /// </summary>
        public eZonesAndTerritories(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            Node = Doc.CreateElement("iBND2", "zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // IsNullOrEmpty treats a null kpNumber the same as an empty one, so both take the
            // new-record path. Any non-empty text, even a single space, selects the changing path.
            if (String.IsNullOrEmpty(obj.kpNumber))
                AddNew_ZonesAndTerritories(doc, Node, obj, changeXY);
            else
                AddChanging_ZonesAndTerritories(doc, Node, obj, changeXY);

            parent.AppendChild(Node);
        }
        /// <summary>
        /// Builds establishment_zones_and_territories under parent, with children in a fixed order:
        /// object_zones_and_territories, then zone_parameter if it gathered anything, then
        /// contours_location. It sets Doc but neither reads nor writes Node, so it can be called
        /// directly with any parent belonging to doc.
        /// </summary>
        public void AddNew_ZonesAndTerritories(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            XmlNode Establishment_BZNode = Doc.CreateElement("iBND2", "establishment_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode Object_BZNode = Doc.CreateElement("iBND2", "object_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // vellenixl_district is always written, even when empty. The optional fields that
            // follow are created in every case but appended only when their source value is
            // non-empty.
            XmlNode district_BZNode = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            district_BZNode.InnerText = obj.kpZoneVellenixlDistrict;
            Object_BZNode.AppendChild(district_BZNode);

            // Each optional field from here to other reads one kpZone property of obj and follows
            // the same create-then-maybe-append pattern. Their order in Object_BZNode is the order
            // of these blocks.
            XmlNode codeDoc_BZNode = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            codeDoc_BZNode.InnerText = obj.kpZoneCodeDoc;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeDoc))
                Object_BZNode.AppendChild(codeDoc_BZNode);

            XmlNode codeXML7_BZZNode = Doc.CreateElement("iBND2", "type_zone", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            codeXML7_BZZNode.InnerText = obj.kpZoneCodeXML7;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeXML7))
                Object_BZNode.AppendChild(codeXML7_BZZNode);

            XmlNode zoneNumber_BZNode = Doc.CreateElement("iBND2", "number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneNumber_BZNode.InnerText = obj.kpZoneNumber;
            if (!String.IsNullOrEmpty(obj.kpZoneNumber))
                Object_BZNode.AppendChild(zoneNumber_BZNode);

            XmlNode zoneIndex_BZNode = Doc.CreateElement("iBND2", "index", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneIndex_BZNode.InnerText = obj.kpZoneIndex;
            if (!String.IsNullOrEmpty(obj.kpZoneIndex))
                Object_BZNode.AppendChild(zoneIndex_BZNode);

            XmlNode zoneAutority_BZNode = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneAutority_BZNode.InnerText = obj.kpZoneAutority;
            if (!String.IsNullOrEmpty(obj.kpZoneAutority))
                Object_BZNode.AppendChild(zoneAutority_BZNode);

            XmlNode zoneOther_BZNode = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneOther_BZNode.InnerText = obj.kpZoneOther;
            if (!String.IsNullOrEmpty(obj.kpZoneOther))
                Object_BZNode.AppendChild(zoneOther_BZNode);

            // locations always holds exactly one location, which is passed to the eAddressCity
            // constructor together with obj. The constructed object is discarded, and the node is
            // appended whatever it then holds.
            XmlNode locations_BZNode = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location_BZNode = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eAddressCity(Doc, location_BZNode, obj);
            locations_BZNode.AppendChild(location_BZNode);
            Object_BZNode.AppendChild(locations_BZNode);

            Establishment_BZNode.AppendChild(Object_BZNode);

            #region zone_parameter
            // zone_parameter can collect permitted_uses, content_restrict_encumbrances and
            // protected_object, in that order. It is attached only if at least one of them was
            // added, which is checked at the end of the region.
            XmlNode zone_parameterNode = Doc.CreateElement("iBND2", "zone_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            dictTypeUse dictUse = new dictTypeUse();
            // When GetList returns null, permitted uses are skipped entirely. An empty array
            // passes the null check, but both flags stay false, so nothing is added either.
            ALLTerritorialZone[] arrTSZ = ALLTerritorialZone.GetList(obj);
            if (arrTSZ != null)
            {
                // Both group containers are created before the loop and receive entries as they
                // are built. The flags record whether each group got at least one entry, so that
                // an empty group is never emitted.
                XmlNode permitted_usesNode = Doc.CreateElement("iBND2", "permitted_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                bool is_permited_primary = false;
                bool is_permited_conditionally = false;
                XmlNode permited_primaryNode = Doc.CreateElement("iBND2", "permited_primary_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                XmlNode permited_conditionallyNode = Doc.CreateElement("iBND2", "permited_conditionally_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                foreach (ALLTerritorialZone tsz in arrTSZ)
                {
                    // The flags must be tested before str_use is renamed, because the renaming
                    // overwrites the "01" and "02" codes they compare against. Any other TypeUse
                    // value is used unchanged as the element name, and its element is later
                    // attached to neither group, so that entry is dropped.
                    string str_use = tsz.TypeUse;
                    if (str_use == "01")
                        is_permited_primary = true;
                    if (str_use == "02")
                        is_permited_conditionally = true;
                    if (str_use == "01")
                        str_use = "permited_primary_use";
                    if (str_use == "02")
                        str_use = "permited_conditionally_use";
                    XmlNode typeUseNode = Doc.CreateElement("iBND2", str_use, "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    
                        // permitted_use_text is always present and comes from tsz.Use.
                        XmlNode textUseNode = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        textUseNode.InnerText = tsz.Use;
                    typeUseNode.AppendChild(textUseNode);
                    
                        XmlNode codeUseNode = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        codeUseNode.InnerText = tsz.UseCodeNew;
                    // land_use is left out only when UseCodeNew is the empty string.
                    if (tsz.UseCodeNew != String.Empty)
                        typeUseNode.AppendChild(codeUseNode);

                    if (tsz.Dop != null)
                        if (tsz.Dop != String.Empty)
                        {
                            bool isPermittedAncillariesNode = false;
                            XmlNode permittedAncillariesNode = Doc.CreateElement("iBND2", "permitted_ancillaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            // Worked example: Dop "a*1.2|Text A##b|Text B" splits into three
                            // pieces, and the empty middle piece is skipped. The first piece gives
                            // permitted_use_text "Text A" and land_use "1.2". The third gives
                            // permitted_use_text "Text B" but no land_use, because "b" has no '*'
                            // and leaves codeUse2 empty. The result is two permitted_ancillary
                            // elements.
                            string[] arrDop = tsz.Dop.Split('#');
                            foreach (string dop in arrDop)
                            {
                                if (dop != String.Empty)
                                {
                                    // An entry without a '|' gets an empty permitted_use_text.
                                    string[] arrDop2 = dop.Split('|');
                                    XmlNode permittedAncillaryNode = Doc.CreateElement("iBND2", "permitted_ancillary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    XmlNode textUseNode2 = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    textUseNode2.InnerText = arrDop2.Length > 1 ? arrDop2[1] : String.Empty;
                                    permittedAncillaryNode.AppendChild(textUseNode2);
                                    if (arrDop2[0] != String.Empty)
                                    {
                                        XmlNode codeUseNode2 = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                        string textCode2 = String.Empty;
                                        string codeUse2 = String.Empty;
                                        string[] arrDop3 = arrDop2[0].Split('*');
                                        textCode2 = arrDop3[0];
                                        if (arrDop3.Length > 1)
                                            codeUse2 = arrDop3[1];
                                        codeUseNode2.InnerText = codeUse2;
                                        if (codeUse2 != String.Empty)
                                            permittedAncillaryNode.AppendChild(codeUseNode2);
                                    }
                                    permittedAncillariesNode.AppendChild(permittedAncillaryNode);
                                    isPermittedAncillariesNode = true;
                                }
                            }
                            // The permitted_ancillaries wrapper is attached only if some non-empty
                            // piece produced a child, so a Dop made only of '#' separators adds
                            // nothing.
                            if (isPermittedAncillariesNode)
                                typeUseNode.AppendChild(permittedAncillariesNode);
                        }

                    // Double.MinValue marks Min and Max as not set. limit_size is emitted when
                    // either is set, and contains only the set values, max first. ToString follows
                    // the current culture, and replacing ',' with '.' gives a dot decimal
                    // separator, so 2,5 under a comma culture is written as 2.5.
                    if ((tsz.Min > Double.MinValue) || (tsz.Max > Double.MinValue))
                    {
                        XmlNode limitSizeNode = Doc.CreateElement("iBND2", "limit_size", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        XmlNode maxSizeNode = Doc.CreateElement("iBND2", "max", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        maxSizeNode.InnerText = tsz.Max.ToString().Replace(',', '.');
                        XmlNode minSizeNode = Doc.CreateElement("iBND2", "min", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        minSizeNode.InnerText = tsz.Min.ToString().Replace(',', '.');
                        if (tsz.Max > Double.MinValue)
                            limitSizeNode.AppendChild(maxSizeNode);
                        if (tsz.Min > Double.MinValue)
                            limitSizeNode.AppendChild(minSizeNode);
                        typeUseNode.AppendChild(limitSizeNode);
                    }

                    // Entries are placed in their group in input order, after all their children
                    // are complete.
                    if (tsz.TypeUse == "01")
                        permited_primaryNode.AppendChild(typeUseNode);

                    if (tsz.TypeUse == "02")
                        permited_conditionallyNode.AppendChild(typeUseNode);
                }

                // Inside permitted_uses the primary group always comes before the conditional
                // group, whatever order the entries arrived in.
                if (is_permited_primary)
                    permitted_usesNode.AppendChild(permited_primaryNode);
                if (is_permited_conditionally)
                    permitted_usesNode.AppendChild(permited_conditionallyNode);

                // The non-short-circuit | gives the same result as || here, because both operands
                // are plain flags.
                if (is_permited_primary | is_permited_conditionally)
                    zone_parameterNode.AppendChild(permitted_usesNode);
            }

            // Only the last record's Organ survives the loop. With three records, the third one's
            // Organ is written; with none, data stays empty and the element is left out. The
            // result of GetOldNumber is iterated directly, so it must not be null.
            string data = string.Empty;
            AllOldNumber[] arrOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.AEF002_00000018);
            foreach (AllOldNumber ion in arrOldNumber)
            {
                data = ion.Organ;
            }
            XmlNode content_restrict_encumbrancesNode = Doc.CreateElement("iBND2", "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrancesNode.InnerText = data;
            if (!String.IsNullOrEmpty(data))
                zone_parameterNode.AppendChild(content_restrict_encumbrancesNode);

            // Защищаемые объекты и (или) природные территории
            string data2 = string.Empty;
            // protected_object uses the same last-record-wins rule, reading records of the other
            // file type passed to GetOldNumber.
            AllOldNumber[] arrOldNumber2 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.AEF002_00000001);
            foreach (AllOldNumber ion in arrOldNumber2)
            {
                data2 = ion.Organ;
            }
            XmlNode protected_objectNode = Doc.CreateElement("iBND2", "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            protected_objectNode.InnerText = data2;
            if (!String.IsNullOrEmpty(data2))
                zone_parameterNode.AppendChild(protected_objectNode);

            // Checking ChildNodes keeps an empty zone_parameter out of the output when none of its
            // three parts produced anything.
            if (zone_parameterNode.ChildNodes.Count > 0)
                Establishment_BZNode.AppendChild(zone_parameterNode);
            #endregion

            #region contours_location
            XmlNode contours_locationNode = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // contours_location is always appended. Its content comes from
            // eBoundContoursLocationV1, which receives obj and changeXY, while the changing path
            // uses eBoundContoursLocationChangeV1 instead.
            new eBoundContoursLocationV1(Doc, contours_locationNode, obj, changeXY);

            Establishment_BZNode.AppendChild(contours_locationNode);

            #endregion

            // The establishment record is attached to parent only after all of its parts are
            // complete.
            parent.AppendChild(Establishment_BZNode);
        }
        /// <summary>
        /// Follows AddNew_ZonesAndTerritories step for step, with two differences: the wrapper is
        /// changing_zones_and_territories, whose first child is reg_numb_border, and the contours
        /// come from eBoundContoursLocationChangeV1. The zone_parameter logic is a separate copy,
        /// so an edit to one method does not reach the other.
        /// </summary>
        public void AddChanging_ZonesAndTerritories(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            XmlNode Changing_BZNode = Doc.CreateElement("iBND2", "changing_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            #region reg_numb_border
            // reg_numb_border is written unconditionally. When this method is reached through the
            // constructor, kpNumber is known to be non-empty, so the element always has text on
            // that path.
            XmlNode reg_numb_borderNode = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            reg_numb_borderNode.InnerText = obj.kpNumber;
            Changing_BZNode.AppendChild(reg_numb_borderNode);
            #endregion

            // The object description below matches the establishment case field for field and in
            // the same order.
            XmlNode Object_BZNode = Doc.CreateElement("iBND2", "object_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // vellenixl_district is always written. The optional fields below are appended only
            // when non-empty, the same as in the establishment case.
            XmlNode district_BZNode = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            district_BZNode.InnerText = obj.kpZoneVellenixlDistrict;
            Object_BZNode.AppendChild(district_BZNode);

            XmlNode codeDoc_BZNode = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            codeDoc_BZNode.InnerText = obj.kpZoneCodeDoc;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeDoc))
                Object_BZNode.AppendChild(codeDoc_BZNode);

            XmlNode codeXML7_BZZNode = Doc.CreateElement("iBND2", "type_zone", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            codeXML7_BZZNode.InnerText = obj.kpZoneCodeXML7;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeXML7))
                Object_BZNode.AppendChild(codeXML7_BZZNode);

            XmlNode zoneNumber_BZNode = Doc.CreateElement("iBND2", "number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneNumber_BZNode.InnerText = obj.kpZoneNumber;
            if (!String.IsNullOrEmpty(obj.kpZoneNumber))
                Object_BZNode.AppendChild(zoneNumber_BZNode);

            XmlNode zoneIndex_BZNode = Doc.CreateElement("iBND2", "index", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneIndex_BZNode.InnerText = obj.kpZoneIndex;
            if (!String.IsNullOrEmpty(obj.kpZoneIndex))
                Object_BZNode.AppendChild(zoneIndex_BZNode);

            XmlNode zoneAutority_BZNode = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneAutority_BZNode.InnerText = obj.kpZoneAutority;
            if (!String.IsNullOrEmpty(obj.kpZoneAutority))
                Object_BZNode.AppendChild(zoneAutority_BZNode);

            XmlNode zoneOther_BZNode = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            zoneOther_BZNode.InnerText = obj.kpZoneOther;
            if (!String.IsNullOrEmpty(obj.kpZoneOther))
                Object_BZNode.AppendChild(zoneOther_BZNode);

            XmlNode locations_BZNode = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location_BZNode = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // As in the establishment case, location is filled by the eAddressCity constructor and
            // the object it creates is discarded.
            new eAddressCity(Doc, location_BZNode, obj);
            locations_BZNode.AppendChild(location_BZNode);
            Object_BZNode.AppendChild(locations_BZNode);

            Changing_BZNode.AppendChild(Object_BZNode);

            #region zone_parameter
            XmlNode zone_parameterNode = Doc.CreateElement("iBND2", "zone_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            dictTypeUse dictUse = new dictTypeUse();
            // A null list skips permitted uses; an empty list adds nothing because both flags stay
            // false.
            ALLTerritorialZone[] arrTSZ = ALLTerritorialZone.GetList(obj);
            if (arrTSZ != null)
            {
                XmlNode permitted_usesNode = Doc.CreateElement("iBND2", "permitted_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                bool is_permited_primary = false;
                bool is_permited_conditionally = false;
                XmlNode permited_primaryNode = Doc.CreateElement("iBND2", "permited_primary_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                XmlNode permited_conditionallyNode = Doc.CreateElement("iBND2", "permited_conditionally_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                foreach (ALLTerritorialZone tsz in arrTSZ)
                {
                    // As above, the flags are set from the raw codes before the renaming, and any
                    // code other than "01" or "02" produces an element that is never attached.
                    string str_use = tsz.TypeUse;
                    if (str_use == "01")
                        is_permited_primary = true;
                    if (str_use == "02")
                        is_permited_conditionally = true;
                    if (str_use == "01")
                        str_use = "permited_primary_use";
                    if (str_use == "02")
                        str_use = "permited_conditionally_use";
                    XmlNode typeUseNode = Doc.CreateElement("iBND2", str_use, "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    
                    XmlNode textUseNode = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    textUseNode.InnerText = tsz.Use;
                    typeUseNode.AppendChild(textUseNode);
                    
                    XmlNode codeUseNode = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    codeUseNode.InnerText = tsz.UseCodeNew;
                    if (tsz.UseCodeNew != String.Empty)
                        typeUseNode.AppendChild(codeUseNode);

                    if (tsz.Dop != null)
                        if (tsz.Dop != String.Empty)
                        {
                            bool isPermittedAncillariesNode = false;
                            XmlNode permittedAncillariesNode = Doc.CreateElement("iBND2", "permitted_ancillaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            // The Dop format is "text*code|description" entries joined by '#'.
                            string[] arrDop = tsz.Dop.Split('#');
                            foreach (string dop in arrDop)
                            {
                                if (dop != String.Empty)
                                {
                                    string[] arrDop2 = dop.Split('|');
                                    XmlNode permittedAncillaryNode = Doc.CreateElement("iBND2", "permitted_ancillary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    XmlNode textUseNode2 = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    textUseNode2.InnerText = arrDop2.Length > 1 ? arrDop2[1] : String.Empty;
                                    permittedAncillaryNode.AppendChild(textUseNode2);
                                    // A piece with nothing before '|' skips the '*' split and
                                    // carries only permitted_use_text. For example, "|Text" gives
                                    // the text "Text" and no land_use.
                                    if (arrDop2[0] != String.Empty)
                                    {
                                        XmlNode codeUseNode2 = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                        string textCode2 = String.Empty;
                                        string codeUse2 = String.Empty;
                                        string[] arrDop3 = arrDop2[0].Split('*');
                                        textCode2 = arrDop3[0];
                                        if (arrDop3.Length > 1)
                                            codeUse2 = arrDop3[1];
                                        codeUseNode2.InnerText = codeUse2;
                                        if (codeUse2 != String.Empty)
                                            permittedAncillaryNode.AppendChild(codeUseNode2);
                                    }
                                    permittedAncillariesNode.AppendChild(permittedAncillaryNode);
                                    isPermittedAncillariesNode = true;
                                }
                            }
                            if (isPermittedAncillariesNode)
                                typeUseNode.AppendChild(permittedAncillariesNode);
                        }

                    // For example, Min set to 100 with Max left at Double.MinValue gives a
                    // limit_size holding only min with the text 100.
                    if ((tsz.Min > Double.MinValue) || (tsz.Max > Double.MinValue))
                    {
                        XmlNode limitSizeNode = Doc.CreateElement("iBND2", "limit_size", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        XmlNode maxSizeNode = Doc.CreateElement("iBND2", "max", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        maxSizeNode.InnerText = tsz.Max.ToString().Replace(',', '.');
                        XmlNode minSizeNode = Doc.CreateElement("iBND2", "min", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        minSizeNode.InnerText = tsz.Min.ToString().Replace(',', '.');
                        if (tsz.Max > Double.MinValue)
                            limitSizeNode.AppendChild(maxSizeNode);
                        if (tsz.Min > Double.MinValue)
                            limitSizeNode.AppendChild(minSizeNode);
                        typeUseNode.AppendChild(limitSizeNode);
                    }

                    // Placing the entry last keeps its group unchanged if building any of its
                    // children throws.
                    if (tsz.TypeUse == "01")
                        permited_primaryNode.AppendChild(typeUseNode);

                    if (tsz.TypeUse == "02")
                        permited_conditionallyNode.AppendChild(typeUseNode);
                }

                if (is_permited_primary)
                    permitted_usesNode.AppendChild(permited_primaryNode);
                if (is_permited_conditionally)
                    permitted_usesNode.AppendChild(permited_conditionallyNode);

                if (is_permited_primary | is_permited_conditionally)
                    zone_parameterNode.AppendChild(permitted_usesNode);
            }

            string data = string.Empty;
            // Here too the last AllOldNumber record decides the text, and no records leave the
            // element out.
            AllOldNumber[] arrOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.AEF002_00000018);
            foreach (AllOldNumber ion in arrOldNumber)
            {
                data = ion.Organ;
            }
            XmlNode content_restrict_encumbrancesNode = Doc.CreateElement("iBND2", "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrancesNode.InnerText = data;
            if (!String.IsNullOrEmpty(data))
                zone_parameterNode.AppendChild(content_restrict_encumbrancesNode);

            // Защищаемые объекты и (или) природные территории
            string data2 = string.Empty;
            AllOldNumber[] arrOldNumber2 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.AEF002_00000001);
            foreach (AllOldNumber ion in arrOldNumber2)
            {
                data2 = ion.Organ;
            }
            XmlNode protected_objectNode = Doc.CreateElement("iBND2", "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            protected_objectNode.InnerText = data2;
            if (!String.IsNullOrEmpty(data2))
                zone_parameterNode.AppendChild(protected_objectNode);

            // An empty zone_parameter is dropped, so the changing record then goes straight from
            // object_zones_and_territories to contours_location.
            if (zone_parameterNode.ChildNodes.Count > 0)
                Changing_BZNode.AppendChild(zone_parameterNode);
            #endregion

            #region contours_location
            XmlNode contours_locationNode = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // The contour content comes from the change variant of the builder, which receives the
            // same obj and changeXY as the establishment variant.
            new eBoundContoursLocationChangeV1(Doc, contours_locationNode, obj, changeXY);

            Changing_BZNode.AppendChild(contours_locationNode);
            #endregion

            // The changing record joins parent only once reg_numb_border, the object description,
            // zone_parameter and contours are all in place.
            parent.AppendChild(Changing_BZNode);
        }
    }
}
